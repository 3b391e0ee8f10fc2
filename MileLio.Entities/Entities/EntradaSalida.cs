/*
 * Holds one EntradaSalida record with audit fields, Entrada and Salida text, a FechaHora, and the
 * IDSucursal and IDUsuario keys, each setter reporting to a ChangeTracker. Scalar setters pass the
 * old value to RecordOriginalValue and then call OnPropertyChanged, which marks the entity
 * Modified unless it is Added or Deleted. There are no reference properties, so no fixup keeps
 * IDSucursal or IDUsuario in step with an object, and the delete handler calls an empty
 * ClearNavigationProperties. Deserialization sets IsDeserializing and then turns tracking on.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class EntradaSalida : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of IDEntradaSalida, used by GetHashCode. The members below name
        /// "IDEntradaSalida" as the single key column.
        /// </summary>
        public long ID { get { return _iDEntradaSalida; } }
        public static string StaticIDPropertyName { get { return "IDEntradaSalida"; } }
        public string IDPropertyName { get { return "IDEntradaSalida"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDEntradaSalida;
        [DataMember]
        public long IDEntradaSalida
        {
            get { return _iDEntradaSalida; }
            set
            {
                if (_iDEntradaSalida != value)
                {
                    // With tracking on, the key may change only while the entity is Added. For
                    // example, a tracked Unchanged record with key 10 throws when set to 11. No
                    // original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDEntradaSalida' is part of the object's key and cannot be changed.");
                    _iDEntradaSalida = value;
                    OnPropertyChanged("IDEntradaSalida");
                }
            }
        }

        private long _usrCreacion;
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    // The old value is handed to the tracker before the field is overwritten, so
                    // the tracker records what was replaced. An equal value returns early with no
                    // event.
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }

        private DateTime _fechaCreacion;
        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        private long? _usrModificacion;
        [DataMember]
        public long? UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                // The nullable comparison is lifted, so null to 4 counts as a change and null to
                // null does not.
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

        private DateTime? _fechaModificacion;
        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }

        private string _entrada;
        [DataMember]
        public string Entrada
        {
            get { return _entrada; }
            set
            {
                // String != compares contents, so assigning an equal string again is ignored.
                // Entrada and Salida may each be null.
                if (_entrada != value)
                {
                    ChangeTracker.RecordOriginalValue("Entrada", _entrada);
                    _entrada = value;
                    OnPropertyChanged("Entrada");
                }
            }
        }

        private DateTime _fechaHora;
        [DataMember]
        public DateTime FechaHora
        {
            get { return _fechaHora; }
            set
            {
                // DateTime != compares ticks only, so assigning the same instant with a different
                // Kind is ignored.
                if (_fechaHora != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }

        private long? _iDSucursal;
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                // IDSucursal only stores a number; nothing here checks it against a Sucursal or
                // raises a reference event.
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long _iDUsuario;
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                // IDUsuario is not nullable, so a new record holds 0 until it is set.
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
                }
            }
        }

        private string _salida;
        [DataMember]
        public string Salida
        {
            get { return _salida; }
            set
            {
                if (_salida != value)
                {
                    ChangeTracker.RecordOriginalValue("Salida", _salida);
                    _salida = value;
                    OnPropertyChanged("Salida");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A scalar change moves Unchanged to Modified and leaves Added and Deleted as they are,
        /// then raises PropertyChanged.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This is an explicit implementation, so subscribers must reach the event through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // A tracker is created on first read and hooked to HandleObjectStateChanging, so
                // reading ChangeTracker never returns null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the handler, so the delete handler follows the new
                // tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// IsDeserializing is true only between this callback and OnDeserializedMethod.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on after deserialization whatever its earlier state. From then
            // on the key setter throws unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted calls ClearNavigationProperties, which here has nothing to
            // clear.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Association Fixup

        #endregion

        /// <summary>
        /// Validate does nothing, and GetUniqueKeyProperties returns null, so callers get no rules
        /// from this class.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is used as the hash, cut to 32 bits. Key 10 hashes to 10, and so does
            // 4294967306. Key 0 uses the object hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

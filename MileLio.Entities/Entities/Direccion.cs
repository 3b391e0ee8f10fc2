/*
 * Holds an address entity with audit fields, a soft-delete flag and text address parts, serialized
 * by data contract with object references preserved. Each setter skips unchanged values. Otherwise
 * it passes the old value to the ChangeTracker, stores the new one and calls OnPropertyChanged,
 * which moves the tracker's state to Modified and raises PropertyChanged. The key IDDireccion
 * records no original value and refuses changes once tracking is on and the entity is not Added.
 * The tracker is created on first use and is wired to a handler that clears navigation properties
 * on deletion, which here clears nothing, and the deserialization callbacks switch tracking on
 * after a stream is read.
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
    public partial class Direccion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes the IDDireccion backing field without a setter, so generic code can read the
        /// key through ISTEntity. Both name properties return "IDDireccion", and the
        /// HasOnePropertyID pair reports a single-column key.
        /// </summary>
        public long ID { get { return _iDDireccion; } }
        public static string StaticIDPropertyName { get { return "IDDireccion"; } }
        public string IDPropertyName { get { return "IDDireccion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDDireccion;
        [DataMember]
        public long IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    // Key changes are accepted while tracking is off or the entity is still Added.
                    // Once the entity is tracked in any other state, a different value throws.
                    // Unlike the other setters, nothing is recorded as the original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDireccion' is part of the object's key and cannot be changed.");
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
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
                    // The old value goes to the tracker before the field is overwritten; after the
                    // assignment it would no longer be available.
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

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private string _apartamento;
        [DataMember]
        public string Apartamento
        {
            get { return _apartamento; }
            set
            {
                // String != compares by value and is case-sensitive. Reassigning an equal string
                // does nothing, while "calle" against "Calle" counts as a change, and null and ""
                // are different values.
                if (_apartamento != value)
                {
                    ChangeTracker.RecordOriginalValue("Apartamento", _apartamento);
                    _apartamento = value;
                    OnPropertyChanged("Apartamento");
                }
            }
        }

        private string _calle;
        [DataMember]
        public string Calle
        {
            get { return _calle; }
            set
            {
                if (_calle != value)
                {
                    ChangeTracker.RecordOriginalValue("Calle", _calle);
                    _calle = value;
                    OnPropertyChanged("Calle");
                }
            }
        }

        private string _ciudad;
        [DataMember]
        public string Ciudad
        {
            get { return _ciudad; }
            set
            {
                if (_ciudad != value)
                {
                    ChangeTracker.RecordOriginalValue("Ciudad", _ciudad);
                    _ciudad = value;
                    OnPropertyChanged("Ciudad");
                }
            }
        }

        private string _codigoPostal;
        [DataMember]
        public string CodigoPostal
        {
            get { return _codigoPostal; }
            set
            {
                if (_codigoPostal != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoPostal", _codigoPostal);
                    _codigoPostal = value;
                    OnPropertyChanged("CodigoPostal");
                }
            }
        }

        private string _estado;
        [DataMember]
        public string Estado
        {
            get { return _estado; }
            set
            {
                if (_estado != value)
                {
                    ChangeTracker.RecordOriginalValue("Estado", _estado);
                    _estado = value;
                    OnPropertyChanged("Estado");
                }
            }
        }

        private string _localidad;
        [DataMember]
        public string Localidad
        {
            get { return _localidad; }
            set
            {
                if (_localidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Localidad", _localidad);
                    _localidad = value;
                    OnPropertyChanged("Localidad");
                }
            }
        }

        private string _numero;
        [DataMember]
        public string Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }

        private string _pais;
        [DataMember]
        public string Pais
        {
            get { return _pais; }
            set
            {
                if (_pais != value)
                {
                    ChangeTracker.RecordOriginalValue("Pais", _pais);
                    _pais = value;
                    OnPropertyChanged("Pais");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A scalar change moves an Unchanged or Modified entity to Modified. Added and Deleted are
        /// kept, so editing a new address before saving leaves it Added, and editing a deleted one
        /// leaves it Deleted.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Notifies subscribers without touching the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through
        /// INotifyPropertyChanged; handlers live in the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, so every setter can use it without a
                // null check, and the state-changing handler is attached at the same moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // When the tracker is replaced, for example by the serializer through this
                // DataMember, the handler moves from the old instance to the new one. Deletion
                // handling then follows whichever tracker is current.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Tracking is switched on only after every member has been read. From then on, the key
            // setter rejects changes unless the state is Added.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted triggers clearing; other state changes pass through
            // untouched.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// There are no navigation properties here, so nothing is cleared; the method stays virtual
        /// so it can be overridden.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Association Fixup

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must read null as "no unique
            // keys".
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension from the utilities namespace.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is the hash, so ID 42 hashes to 42. An entity with ID 0 uses the
            // reference-based hash instead. The cast keeps only the low 32 bits of the long.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

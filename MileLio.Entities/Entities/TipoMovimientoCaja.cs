/*
 * A data-contract entity with one long key, audit fields, several plain values and one nullable
 * foreign key, IDRolAutoriza, paired with the RolAutoriza reference. Each scalar setter records
 * the old value with the change tracker and then marks the object Modified unless it is Added or
 * Deleted. Setting RolAutoriza runs FixupRolAutoriza, which copies IDRol into IDRolAutoriza or
 * clears it, records the previous reference and starts tracking on the new role. Setting
 * IDRolAutoriza to a key that does not match the loaded role drops the reference. Fixups are
 * skipped during deserialization, tracking is enabled afterwards, and a change to Deleted clears
 * the reference.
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
    public partial class TipoMovimientoCaja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the key field directly, so it is 0 until a key is assigned; the static and
        /// instance name properties below both return the key property's name.
        /// </summary>
        public long ID { get { return _iDTipoMovimientoCaja; } }
        public static string StaticIDPropertyName { get { return "IDTipoMovimientoCaja"; } }
        public string IDPropertyName { get { return "IDTipoMovimientoCaja"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDTipoMovimientoCaja;
        [DataMember]
        public long IDTipoMovimientoCaja
        {
            get { return _iDTipoMovimientoCaja; }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    // Changing the key is allowed only while tracking is off or the object is
                    // still Added; otherwise a different value throws InvalidOperationException.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTipoMovimientoCaja' is part of the object's key and cannot be changed.");
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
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

        private int _tSigno;
        [DataMember]
        public int tSigno
        {
            get { return _tSigno; }
            set
            {
                if (_tSigno != value)
                {
                    // The previous value is recorded before it is overwritten.
                    ChangeTracker.RecordOriginalValue("tSigno", _tSigno);
                    _tSigno = value;
                    OnPropertyChanged("tSigno");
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

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // String != compares by value, so an equal string in another instance is not a
                // change, but switching between null and an empty string is.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private bool _internoSistema;
        [DataMember]
        public bool InternoSistema
        {
            get { return _internoSistema; }
            set
            {
                if (_internoSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("InternoSistema", _internoSistema);
                    _internoSistema = value;
                    OnPropertyChanged("InternoSistema");
                }
            }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private long? _iDRolAutoriza;
        [DataMember]
        public long? IDRolAutoriza
        {
            get { return _iDRolAutoriza; }
            set
            {
                if (_iDRolAutoriza != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRolAutoriza", _iDRolAutoriza);
                    // Drops a loaded role whose IDRol differs from the new value. The resulting
                    // FixupRolAutoriza re-enters this setter with null before the outer call
                    // stores value. Example: 3 with role 3 loaded, then set to 8: the reference
                    // becomes null, and IDRolAutoriza goes 3, then null, then 8.
                    if (!IsDeserializing && RolAutoriza != null && RolAutoriza.IDRol != value) RolAutoriza = null;
                    _iDRolAutoriza = value;
                    OnPropertyChanged("IDRolAutoriza");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Rol _rolAutoriza;
        [DataMember]
        public Rol RolAutoriza
        {
            get { return _rolAutoriza; }
            set
            {
                // Reference comparison, so a different instance of the same role still runs the
                // fixup.
                if (!ReferenceEquals(_rolAutoriza, value))
                {
                    var previousValue = _rolAutoriza;
                    _rolAutoriza = value;
                    FixupRolAutoriza(previousValue);
                    // Raises PropertyChanged without touching the state; the state change comes
                    // from the IDRolAutoriza write inside the fixup when the key differs.
                    OnNavigationPropertyChanged("RolAutoriza");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified on a scalar change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily created, with the Deleted handler attached at the same time, so setters
                // always have a tracker.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the handler to the replacement tracker so the old one no longer reaches
                // this object.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set only during DataContract deserialization callbacks; it suppresses reference clearing
        /// and fixups while members arrive.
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
            IsDeserializing = false;
            // Tracking starts once deserialization is complete, so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move into Deleted clears the reference.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setter, so FixupRolAutoriza also sets IDRolAutoriza to null.
            RolAutoriza = null;
        }

        #endregion
        #region Association Fixup

        private void FixupRolAutoriza(Rol previousValue)
        {
            if (IsDeserializing) return;
            // The key follows the reference: a role copies its IDRol, and null clears the nullable
            // key.
            if (RolAutoriza != null)
            {
                IDRolAutoriza = RolAutoriza.IDRol;
            }
            else
            {
                IDRolAutoriza = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original removes the entry; otherwise
                // the previous role is recorded. Example: with original R1, setting R2 records R1,
                // and setting R1 again removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("RolAutoriza") && ChangeTracker.OriginalValues["RolAutoriza"] == RolAutoriza)
                    ChangeTracker.OriginalValues.Remove("RolAutoriza");
                else
                    ChangeTracker.RecordOriginalValue("RolAutoriza", previousValue);
                // A newly attached role that is not tracking yet is started.
                if (RolAutoriza != null && !RolAutoriza.ChangeTracker.ChangeTrackingEnabled) RolAutoriza.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, when no unique constraints are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is used as the hash: ID 7 gives 7. ID 0 falls back to the
            // reference-based hash, and keys above int.MaxValue wrap in the unchecked cast.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

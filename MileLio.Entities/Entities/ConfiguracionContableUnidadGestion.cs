/*
 * Entity with a long key, scalar fields, a bool flag and three references (Calidad, UnidadGestion,
 * CuentaContable), wired to a per-object change tracker. Each non-key setter skips equal values,
 * records the old value, stores the new one and marks the entity Modified unless it is Added or
 * Deleted. Each reference setter runs its own Fixup method, which copies the referenced key into
 * the matching nullable foreign key or sets it to null. Each of those three key setters drops a
 * reference whose key no longer matches. Deserialization pauses this syncing and then enables
 * tracking, and a move to Deleted clears all three references.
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
    public partial class ConfiguracionContableUnidadGestion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and GetHashCode read the key field; the name strings below must stay equal to the key
        /// property's name and to its exception text.
        /// </summary>
        public long ID { get { return _iDConfiguracionContableUnidadGestion; } }
        public static string StaticIDPropertyName { get { return "IDConfiguracionContableUnidadGestion"; } }
        public string IDPropertyName { get { return "IDConfiguracionContableUnidadGestion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConfiguracionContableUnidadGestion;
        [DataMember]
        public long IDConfiguracionContableUnidadGestion
        {
            get { return _iDConfiguracionContableUnidadGestion; }
            set
            {
                if (_iDConfiguracionContableUnidadGestion != value)
                {
                    // The key is fixed once tracking is on and the entity is not Added: a tracked
                    // Unchanged entity with key 12 throws when set to 13, while an Added one may
                    // still get its key. The key's original value is not recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConfiguracionContableUnidadGestion' is part of the object's key and cannot be changed.");
                    _iDConfiguracionContableUnidadGestion = value;
                    OnPropertyChanged("IDConfiguracionContableUnidadGestion");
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
                    // Records the earlier value before overwriting it; an equal value is stopped
                    // by the check above, so the state stays as it was.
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
                // DateTime equality compares ticks only, so a value differing just in Kind is not
                // stored.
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
                // Nullable comparison: null to null is no change, null to 0 is.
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

        private bool _esSaldo;
        [DataMember]
        public bool EsSaldo
        {
            get { return _esSaldo; }
            set
            {
                if (_esSaldo != value)
                {
                    // A bool with no reference attached; tracked like any other scalar.
                    ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
                    _esSaldo = value;
                    OnPropertyChanged("EsSaldo");
                }
            }
        }

        private long? _iDUnidadGestion;
        [DataMember]
        public long? IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    // Clears a mismatched reference: with UnidadGestion keyed 4 and a new value 5,
                    // FixupUnidadGestion runs a nested set to null, then this call stores 5,
                    // leaving key 5 and no reference. Skipped during deserialization.
                    if (!IsDeserializing && UnidadGestion != null && UnidadGestion.IDUnidadGestion != value) UnidadGestion = null;
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }

        private long? _iDEmpresa;
        [DataMember]
        public long? IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    // IDEmpresa has no reference property here, so no reference syncing happens.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private long? _iDCalidad;
        [DataMember]
        public long? IDCalidad
        {
            get { return _iDCalidad; }
            set
            {
                if (_iDCalidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCalidad", _iDCalidad);
                    // Same rule for Calidad: setting null while a Calidad is attached clears the
                    // reference, its fixup also writes null, and the key ends as null.
                    if (!IsDeserializing && Calidad != null && Calidad.IDCalidad != value) Calidad = null;
                    _iDCalidad = value;
                    OnPropertyChanged("IDCalidad");
                }
            }
        }

        private long? _iDCuentaContable;
        [DataMember]
        public long? IDCuentaContable
        {
            get { return _iDCuentaContable; }
            set
            {
                if (_iDCuentaContable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaContable", _iDCuentaContable);
                    // Same rule for CuentaContable; assigning the key the attached account already
                    // has does not clear it.
                    if (!IsDeserializing && CuentaContable != null && CuentaContable.IDCuentaContable != value) CuentaContable = null;
                    _iDCuentaContable = value;
                    OnPropertyChanged("IDCuentaContable");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Calidad _calidad;
        [DataMember]
        public Calidad Calidad
        {
            get { return _calidad; }
            set
            {
                // Compared by reference, so a different instance with the same key still counts as
                // a change.
                if (!ReferenceEquals(_calidad, value))
                {
                    var previousValue = _calidad;
                    _calidad = value;
                    // Fixup runs before notification so listeners see IDCalidad already updated.
                    FixupCalidad(previousValue);
                    OnNavigationPropertyChanged("Calidad");
                }
            }
        }

        private UnidadGestion _unidadGestion;
        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get { return _unidadGestion; }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    var previousValue = _unidadGestion;
                    _unidadGestion = value;
                    FixupUnidadGestion(previousValue);
                    OnNavigationPropertyChanged("UnidadGestion");
                }
            }
        }

        private CuentaContable _cuentaContable;
        [DataMember]
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    var previousValue = _cuentaContable;
                    _cuentaContable = value;
                    FixupCuentaContable(previousValue);
                    OnNavigationPropertyChanged("CuentaContable");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept so a pending insert or delete is not turned into an update;
        /// other states become Modified.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reference changes leave the state alone; the key setters called by the fixups change it
        /// when a key differs.
        /// </summary>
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
                // Created on first read, so the getter never returns null, with the Deleted
                // handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the Deleted handler to a replacing tracker, such as one set during
                // deserialization.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serializer callbacks; while set, key setters and fixups skip
        /// reference syncing.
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
            // Every deserialized instance ends with tracking enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move into Deleted triggers clearing.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup, so the three foreign keys become null along with the
            // references.
            Calidad = null;
            UnidadGestion = null;
            CuentaContable = null;
        }

        #endregion
        #region Association Fixup

        private void FixupCalidad(Calidad previousValue)
        {
            // Leaves reference and key as read during deserialization.
            if (IsDeserializing) return;
            if (Calidad != null)
            {
                IDCalidad = Calidad.IDCalidad;
            }
            else
            {
                IDCalidad = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the recorded original reference removes the entry: original X, set
                // to Y records X; back to X removes it, so an undone change leaves no trace.
                if (ChangeTracker.OriginalValues.ContainsKey("Calidad") && ChangeTracker.OriginalValues["Calidad"] == Calidad)
                    ChangeTracker.OriginalValues.Remove("Calidad");
                else
                    ChangeTracker.RecordOriginalValue("Calidad", previousValue);
                // Starts tracking a newly attached object that is not yet tracking.
                if (Calidad != null && !Calidad.ChangeTracker.ChangeTrackingEnabled) Calidad.StartTracking();
            }
        }

        private void FixupUnidadGestion(UnidadGestion previousValue)
        {
            if (IsDeserializing) return;
            // Mirrors the reference into IDUnidadGestion: a UnidadGestion keyed 8 gives 8, and
            // null gives null.
            if (UnidadGestion != null)
            {
                IDUnidadGestion = UnidadGestion.IDUnidadGestion;
            }
            else
            {
                IDUnidadGestion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion") && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                else
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled) UnidadGestion.StartTracking();
            }
        }

        private void FixupCuentaContable(CuentaContable previousValue)
        {
            if (IsDeserializing) return;
            // Mirrors the reference into IDCuentaContable the same way, null included.
            if (CuentaContable != null)
            {
                IDCuentaContable = CuentaContable.IDCuentaContable;
            }
            else
            {
                IDCuentaContable = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable") && ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable)
                    ChangeTracker.OriginalValues.Remove("CuentaContable");
                else
                    ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled) CuentaContable.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// No unique constraints are declared; the result is null, not an empty list.
        /// </summary>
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
            // Saved entities hash by key cast to int, wrapping above int range; with key 0 the
            // identity hash is used, so the hash changes once the key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

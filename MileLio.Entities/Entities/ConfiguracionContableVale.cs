/*
 * Holds one ConfiguracionContableVale record: audit fields, three nullable foreign keys, and the
 * TipoDocumento and two CuentaContable references those keys point to. Every primitive setter
 * passes the old value to ChangeTracker.RecordOriginalValue and then calls OnPropertyChanged,
 * which marks the entity Modified. Setting a reference runs its Fixup method, which copies the
 * referenced entity's ID into the matching key and records the previous reference. Setting a key
 * clears a reference whose ID no longer matches. While IsDeserializing is true, the fixups and
 * key-driven clearing are skipped, and once deserialization ends, tracking is switched on.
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
    public partial class ConfiguracionContableVale : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the key field directly, so it always equals IDConfiguracionContableVale;
        /// GetHashCode depends on it.
        /// </summary>
        public long ID { get { return _iDConfiguracionContableVale; } }
        /// <summary>
        /// The key column name is exposed both statically and per instance, with the same string in
        /// each case, and HasOnePropertyID reports a single-column key.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDConfiguracionContableVale"; } }
        public string IDPropertyName { get { return "IDConfiguracionContableVale"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConfiguracionContableVale;
        [DataMember]
        public long IDConfiguracionContableVale
        {
            get { return _iDConfiguracionContableVale; }
            set
            {
                // Assigning the value the key already has is a no-op, so it never throws and never
                // marks the entity Modified.
                if (_iDConfiguracionContableVale != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added; for
                    // an Unchanged or Modified entity, assigning 5 over 3 throws instead.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConfiguracionContableVale' is part of the object's key and cannot be changed.");
                    _iDConfiguracionContableVale = value;
                    OnPropertyChanged("IDConfiguracionContableVale");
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
                // The equality guard keeps an unchanged assignment from recording an original
                // value or flipping the state to Modified.
                if (_usrCreacion != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps the value that was there before this change.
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
                // With nullable types, != is lifted: null against null counts as equal and skips
                // the update, while null against 5 counts as different.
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

        private long? _iDEmpresa;
        [DataMember]
        public long? IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private long? _iDTipoDocumento;
        [DataMember]
        public long? IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    // For example, with IDTipoDocumento 3 and TipoDocumento holding ID 3,
                    // assigning 7 clears the reference. That fixup briefly sets the key to null
                    // through this same setter, and then the outer call stores 7.
                    if (!IsDeserializing && TipoDocumento != null && TipoDocumento.IDTipoDocumento != value) TipoDocumento = null;
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }

        private long? _iDCuentaCobro;
        [DataMember]
        public long? IDCuentaCobro
        {
            get { return _iDCuentaCobro; }
            set
            {
                if (_iDCuentaCobro != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaCobro", _iDCuentaCobro);
                    // The reference is compared through its IDCuentaContable, so a CuentaCobro
                    // whose ID differs from the new key is dropped rather than left inconsistent.
                    if (!IsDeserializing && CuentaCobro != null && CuentaCobro.IDCuentaContable != value) CuentaCobro = null;
                    _iDCuentaCobro = value;
                    OnPropertyChanged("IDCuentaCobro");
                }
            }
        }

        private long? _iDCuentaEmision;
        [DataMember]
        public long? IDCuentaEmision
        {
            get { return _iDCuentaEmision; }
            set
            {
                if (_iDCuentaEmision != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaEmision", _iDCuentaEmision);
                    // This mirrors the CuentaCobro case; the two account keys are checked
                    // independently, even when both point at the same CuentaContable.
                    if (!IsDeserializing && CuentaEmision != null && CuentaEmision.IDCuentaContable != value) CuentaEmision = null;
                    _iDCuentaEmision = value;
                    OnPropertyChanged("IDCuentaEmision");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TipoDocumento _tipoDocumento;
        [DataMember]
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                // The references are compared with ReferenceEquals, so a different instance that
                // holds the same ID still counts as a change and runs the fixup.
                if (!ReferenceEquals(_tipoDocumento, value))
                {
                    var previousValue = _tipoDocumento;
                    // The field is assigned before the fixup runs, because the fixup reads
                    // TipoDocumento to derive the key.
                    _tipoDocumento = value;
                    FixupTipoDocumento(previousValue);
                    // Changing a reference does not alter the state itself; the state change comes
                    // from the key setter that the fixup calls.
                    OnNavigationPropertyChanged("TipoDocumento");
                }
            }
        }

        private CuentaContable _cuentaCobro;
        [DataMember]
        public CuentaContable CuentaCobro
        {
            get { return _cuentaCobro; }
            set
            {
                if (!ReferenceEquals(_cuentaCobro, value))
                {
                    var previousValue = _cuentaCobro;
                    _cuentaCobro = value;
                    FixupCuentaCobro(previousValue);
                    OnNavigationPropertyChanged("CuentaCobro");
                }
            }
        }

        private CuentaContable _cuentaEmision;
        [DataMember]
        public CuentaContable CuentaEmision
        {
            get { return _cuentaEmision; }
            set
            {
                if (!ReferenceEquals(_cuentaEmision, value))
                {
                    var previousValue = _cuentaEmision;
                    _cuentaEmision = value;
                    FixupCuentaEmision(previousValue);
                    OnNavigationPropertyChanged("CuentaEmision");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so editing a new or deleted entity does not
            // turn it into Modified; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through
        /// INotifyPropertyChanged, while the class raises the private backing event itself.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, and its state-change handler is wired at
                // the same moment, so every tracker this entity owns reports deletions back to it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is moved from the old tracker to the new one, so only the current
                // tracker can trigger ClearNavigationProperties.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// This is true between the OnDeserializing and OnDeserialized callbacks, so that keys and
        /// references arriving separately do not clear or overwrite each other.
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
            // A deserialized entity comes back with tracking enabled, so later key changes throw
            // and reference changes are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move into Deleted clears the references; other state changes leave them in
            // place.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment runs its fixup, so the matching key also becomes null and the
            // previous reference is recorded.
            TipoDocumento = null;
            CuentaCobro = null;
            CuentaEmision = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTipoDocumento(TipoDocumento previousValue)
        {
            // During deserialization the key is taken from the stream as it arrives, not derived
            // from the reference.
            if (IsDeserializing) return;
            if (TipoDocumento != null)
            {
                // The key is derived from the reference, so a null reference gives a null key.
                IDTipoDocumento = TipoDocumento.IDTipoDocumento;
            }
            else
            {
                IDTipoDocumento = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference recorded as original is assigned back, its entry is removed
                // rather than recorded again, so a round trip such as A to B to A leaves no
                // original value for TipoDocumento.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumento") && ChangeTracker.OriginalValues["TipoDocumento"] == TipoDocumento)
                    ChangeTracker.OriginalValues.Remove("TipoDocumento");
                else
                    ChangeTracker.RecordOriginalValue("TipoDocumento", previousValue);
                // A newly attached TipoDocumento that is not yet tracking has StartTracking called
                // on it, so its own changes are tracked too.
                if (TipoDocumento != null && !TipoDocumento.ChangeTracker.ChangeTrackingEnabled) TipoDocumento.StartTracking();
            }
        }

        private void FixupCuentaCobro(CuentaContable previousValue)
        {
            if (IsDeserializing) return;
            if (CuentaCobro != null)
            {
                // This follows FixupTipoDocumento but reads IDCuentaContable from the referenced
                // account.
                IDCuentaCobro = CuentaCobro.IDCuentaContable;
            }
            else
            {
                IDCuentaCobro = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaCobro") && ChangeTracker.OriginalValues["CuentaCobro"] == CuentaCobro)
                    ChangeTracker.OriginalValues.Remove("CuentaCobro");
                else
                    ChangeTracker.RecordOriginalValue("CuentaCobro", previousValue);
                if (CuentaCobro != null && !CuentaCobro.ChangeTracker.ChangeTrackingEnabled) CuentaCobro.StartTracking();
            }
        }

        private void FixupCuentaEmision(CuentaContable previousValue)
        {
            if (IsDeserializing) return;
            if (CuentaEmision != null)
            {
                IDCuentaEmision = CuentaEmision.IDCuentaContable;
            }
            else
            {
                IDCuentaEmision = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The original value for CuentaEmision is kept under its own key, separate from
                // CuentaCobro, even when both hold the same account.
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaEmision") && ChangeTracker.OriginalValues["CuentaEmision"] == CuentaEmision)
                    ChangeTracker.OriginalValues.Remove("CuentaEmision");
                else
                    ChangeTracker.RecordOriginalValue("CuentaEmision", previousValue);
                if (CuentaEmision != null && !CuentaEmision.ChangeTracker.ChangeTrackingEnabled) CuentaEmision.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// This is an empty virtual hook, so calling it has no effect on this class.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Callers get null rather than an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is its own hash, so ID 42 hashes to 42; an ID of 0 or below falls back
            // to the reference-based hash. Because of the int cast, only the low 32 bits of a
            // larger ID are kept.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

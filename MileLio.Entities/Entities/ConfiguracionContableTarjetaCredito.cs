/*
 * Entity with a long key, several scalar fields and one CuentaContable reference, wired to a
 * per-object change tracker. Each non-key setter skips equal values, records the old value, stores
 * the new one and marks the entity Modified unless it is Added or Deleted. Setting CuentaContable
 * copies its key into IDCuentaContable, and setting IDCuentaContable to a different key drops a
 * reference that no longer matches. Deserialization pauses that syncing and then enables tracking,
 * and a move to Deleted clears the reference.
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
    public partial class ConfiguracionContableTarjetaCredito : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and GetHashCode both read the key field; the name strings below must stay equal to
        /// the key property's name.
        /// </summary>
        public long ID { get { return _iDConfiguracionContableTarjetaCredito; } }
        public static string StaticIDPropertyName { get { return "IDConfiguracionContableTarjetaCredito"; } }
        public string IDPropertyName { get { return "IDConfiguracionContableTarjetaCredito"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConfiguracionContableTarjetaCredito;
        [DataMember]
        public long IDConfiguracionContableTarjetaCredito
        {
            get { return _iDConfiguracionContableTarjetaCredito; }
            set
            {
                if (_iDConfiguracionContableTarjetaCredito != value)
                {
                    // Key changes throw once tracking is on unless the entity is Added: a tracked
                    // Modified entity with key 10 cannot be set to 11. No original value is
                    // recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConfiguracionContableTarjetaCredito' is part of the object's key and cannot be changed.");
                    _iDConfiguracionContableTarjetaCredito = value;
                    OnPropertyChanged("IDConfiguracionContableTarjetaCredito");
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
                    // Recorded before overwriting so the tracker keeps the earlier value; equal
                    // assignments stop at the check above and leave the state alone.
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
                // DateTime equality compares ticks only, so a change in Kind alone is ignored.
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
                // Nullable comparison: null to null is no change, but null to 0 is.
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
                    // IDEmpresa has no reference property here, so its setter does nothing beyond
                    // tracking; the same holds for IDTarjetaCredito and IDMoneda.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private long _iDTarjetaCredito;
        [DataMember]
        public long IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }

        private long? _iDMoneda;
        [DataMember]
        public long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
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
                    // Clears a reference whose key differs: with CuentaContable keyed 2 and a new
                    // value 9, the cleared reference's fixup sets this property to null in a
                    // nested call, then this call stores 9. Skipped during deserialization, when
                    // reference and key are read separately.
                    if (!IsDeserializing && CuentaContable != null && CuentaContable.IDCuentaContable != value) CuentaContable = null;
                    _iDCuentaContable = value;
                    OnPropertyChanged("IDCuentaContable");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private CuentaContable _cuentaContable;
        [DataMember]
        public CuentaContable CuentaContable
        {
            get { return _cuentaContable; }
            set
            {
                // Compared by reference, so another instance with the same key still triggers
                // fixup.
                if (!ReferenceEquals(_cuentaContable, value))
                {
                    var previousValue = _cuentaContable;
                    _cuentaContable = value;
                    // Fixup runs before notification so listeners see IDCuentaContable already
                    // updated.
                    FixupCuentaContable(previousValue);
                    OnNavigationPropertyChanged("CuentaContable");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // A pending insert or delete keeps its state; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Does not touch the state; the key setter called by the fixup does that when the key
        /// differs.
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
                // Created lazily so the getter never returns null, and the Deleted handler is
                // attached at the same time.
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
        /// Set only by the serializer callbacks below and read by the setters and fixup to skip
        /// syncing.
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
            // Every deserialized instance comes out with tracking switched on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to the move into Deleted, clearing the reference through its setter.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            CuentaContable = null;
        }

        #endregion
        #region Association Fixup

        private void FixupCuentaContable(CuentaContable previousValue)
        {
            // While deserializing, the reference and key are left exactly as read.
            if (IsDeserializing) return;
            // Mirrors the reference into the nullable key: an account keyed 6 gives 6, and null
            // gives null.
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
                // Reassigning the recorded original reference removes the entry instead of
                // recording over it, so undoing a change leaves no trace in OriginalValues.
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContable") && ChangeTracker.OriginalValues["CuentaContable"] == CuentaContable)
                    ChangeTracker.OriginalValues.Remove("CuentaContable");
                else
                    ChangeTracker.RecordOriginalValue("CuentaContable", previousValue);
                // Starts tracking a newly attached object that is not yet tracking.
                if (CuentaContable != null && !CuentaContable.ChangeTracker.ChangeTrackingEnabled) CuentaContable.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // No unique constraints are declared; the result is null, not an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved entities hash by key cast to int, wrapping for keys above int range; with key
            // 0 the identity hash is used, so the hash changes when the key is set.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

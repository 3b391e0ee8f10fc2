/*
 * A data-contract entity with one long key, four audit fields and four foreign keys. Each foreign
 * key is paired with a navigation reference that is kept consistent with it. Scalar setters pass
 * the old value to ChangeTracker.RecordOriginalValue and then call OnPropertyChanged, which marks
 * the object Modified unless it is Added or Deleted. Navigation setters run a Fixup method that
 * copies the related key into the foreign-key field, records the previous reference and starts
 * tracking on the new related object; for TipoMedioPago the fixup also keeps this object in that
 * object's TiposMediosPagoEmpresa collection. While DataContract deserialization runs, fixups and
 * reference clearing are skipped, and tracking is switched on afterwards; a tracker state change
 * to Deleted clears all four references.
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
    public partial class TipoMedioPagoEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Exposes the key through the common entity interface by reading the backing field
        /// directly, so it is 0 until a key is assigned.
        /// </summary>
        public long ID { get { return _iDTipoMedioPagoEmpresa; } }
        /// <summary>
        /// Name of the key property as a string, matching IDTipoMedioPagoEmpresa below; the static
        /// and instance forms return the same value, so it can be read with or without an instance.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDTipoMedioPagoEmpresa"; } }
        public string IDPropertyName { get { return "IDTipoMedioPagoEmpresa"; } }
        /// <summary>
        /// True because the key is the single IDTipoMedioPagoEmpresa property.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDTipoMedioPagoEmpresa;
        [DataMember]
        public long IDTipoMedioPagoEmpresa
        {
            get { return _iDTipoMedioPagoEmpresa; }
            set
            {
                if (_iDTipoMedioPagoEmpresa != value)
                {
                    // The key may change only while tracking is off or the object is still Added;
                    // on any other tracked object a different value throws
                    // InvalidOperationException, while assigning the same value is a no-op because
                    // of the check above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTipoMedioPagoEmpresa' is part of the object's key and cannot be changed.");
                    _iDTipoMedioPagoEmpresa = value;
                    OnPropertyChanged("IDTipoMedioPagoEmpresa");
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
                    // The old value goes to the tracker before the field is overwritten, so it is
                    // the pre-change value that gets recorded.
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
                    // Drops a loaded Empresa whose key no longer matches, so the reference and the
                    // key cannot disagree; this is skipped during deserialization, where both
                    // arrive independently. Clearing it runs FixupEmpresa, which re-enters this
                    // setter with null. Example: IDEmpresa 5 with Empresa 5 loaded, then set to 7:
                    // Empresa becomes null, and IDEmpresa goes 5, then null, then 7, raising a
                    // notification for each step.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private long _iDTipoMedioPago;
        [DataMember]
        public long IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    // Same mismatch check for TipoMedioPago, and the fixup also removes this
                    // object from the old TipoMedioPago's collection. FixupTipoMedioPago does not
                    // reset this non-nullable key when the reference becomes null, so there is no
                    // nested write and the new value is stored directly.
                    if (!IsDeserializing && TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value) TipoMedioPago = null;
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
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
                    // Same mismatch check for Moneda; clearing it briefly sets IDMoneda to null
                    // through FixupMoneda before the new value is stored.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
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
                    // Same mismatch check for CuentaContable, with the same brief null step
                    // through FixupCuentaContable.
                    if (!IsDeserializing && CuentaContable != null && CuentaContable.IDCuentaContable != value) CuentaContable = null;
                    _iDCuentaContable = value;
                    OnPropertyChanged("IDCuentaContable");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TipoMedioPago _tipoMedioPago;
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                // Compares by reference, not by Equals, so assigning another instance with the
                // same key still counts as a change and runs the fixup.
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    var previousValue = _tipoMedioPago;
                    _tipoMedioPago = value;
                    // The fixup runs after the field is set, so it sees the new reference; it also
                    // needs the previous one to detach it and record it as the original.
                    FixupTipoMedioPago(previousValue);
                    // Navigation changes only raise PropertyChanged. The move to Modified comes
                    // from the foreign-key setter that the fixup calls when the key actually
                    // changes.
                    OnNavigationPropertyChanged("TipoMedioPago");
                }
            }
        }

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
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

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept so that a new object stays new and a deleted one stays
            // deleted; any other state becomes Modified on the first scalar change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event that forwards to the private handler, so PropertyChanged can be
        /// reached only through an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily on first access so every setter has a tracker to use; the Deleted
                // handler is attached at the same moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the state-change handler from the old tracker to the new one, so a
                // replaced tracker stops calling into this object and the new one starts.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; setters check it to
        /// skip reference clearing and fixups while members are filled in any order.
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
            // Tracking is switched on only once all members are in place, so changes made after
            // the object arrives are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition into Deleted triggers clearing; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup. This object is removed from the
            // old TipoMedioPago's collection, and the three nullable foreign keys become null,
            // while IDTipoMedioPago keeps its value.
            TipoMedioPago = null;
            Empresa = null;
            Moneda = null;
            CuentaContable = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTipoMedioPago(TipoMedioPago previousValue)
        {
            if (IsDeserializing) return;
            // Removes this object from the collection of the parent it is leaving, so the old
            // parent no longer lists it.
            if (previousValue != null && previousValue.TiposMediosPagoEmpresa.Contains(this)) previousValue.TiposMediosPagoEmpresa.Remove(this);
            if (TipoMedioPago != null)
            {
                // The Contains check avoids a duplicate entry when the collection already holds
                // this object, for example when the parent added it first.
                if (!TipoMedioPago.TiposMediosPagoEmpresa.Contains(this)) TipoMedioPago.TiposMediosPagoEmpresa.Add(this);
                // Copies the parent's key through the key setter; its mismatch check then sees a
                // matching reference and leaves it in place.
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the value stored as original, the entry is
                // removed and the change counts as undone; otherwise the previous reference is
                // recorded. Example: with original A, setting B records A, and setting A again
                // finds A and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago") && ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago)
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                else
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                // A newly attached related object that is not tracking yet is started, so its own
                // changes are recorded too.
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled) TipoMedioPago.StartTracking();
            }
        }

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            // Unlike TipoMedioPago, a null reference here also nulls the nullable foreign key, and
            // no reverse collection is maintained.
            if (Empresa != null)
            {
                IDEmpresa = Empresa.IDEmpresa;
            }
            else
            {
                IDEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        private void FixupCuentaContable(CuentaContable previousValue)
        {
            if (IsDeserializing) return;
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

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Declares no unique constraints and returns null rather than an empty list, so
            // callers have to handle null.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is its own hash: ID 42 gives 42. ID 0, meaning no key assigned yet,
            // falls back to the reference-based hash, so the hash changes once a key is set. Keys
            // above int.MaxValue wrap in the unchecked cast: 4294967298 gives 2.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Defines a dated buy and sell quote for a currency, with an optional branch id and an optional
 * link to a Moneda. The link is kept both as the IDMoneda key and as the Moneda reference. Setting
 * Moneda runs FixupMoneda, which copies the referenced key into IDMoneda and records the previous
 * reference with the change tracker. Setting IDMoneda to a key that differs from the loaded Moneda
 * first drops that reference. Value setters share one pattern: record the old value, store the new
 * one and call OnPropertyChanged, which marks the entity Modified. The tracker is created on first
 * access, and a move to Deleted clears the Moneda link.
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
    public partial class MonedaCotizacion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the same field as IDMonedaCotizacion, which GetHashCode also uses.
        /// </summary>
        public long ID { get { return _iDMonedaCotizacion; } }
        public static string StaticIDPropertyName { get { return "IDMonedaCotizacion"; } }
        public string IDPropertyName { get { return "IDMonedaCotizacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDMonedaCotizacion;
        [DataMember]
        public long IDMonedaCotizacion
        {
            get { return _iDMonedaCotizacion; }
            set
            {
                if (_iDMonedaCotizacion != value)
                {
                    // The key is writable only while tracking is off or the state is Added;
                    // otherwise the setter throws and stores nothing.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDMonedaCotizacion' is part of the object's key and cannot be changed.");
                    _iDMonedaCotizacion = value;
                    OnPropertyChanged("IDMonedaCotizacion");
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
                    // Records the old value before the overwrite, and only for a real change
                    // because of the guard.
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

        /// <summary>
        /// Compra and Venta are decimals, so the != guard compares exact values with no rounding.
        /// </summary>
        private decimal _compra;
        [DataMember]
        public decimal Compra
        {
            get { return _compra; }
            set
            {
                if (_compra != value)
                {
                    ChangeTracker.RecordOriginalValue("Compra", _compra);
                    _compra = value;
                    OnPropertyChanged("Compra");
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
                    // The original key is recorded before the reference check below can run a
                    // nested IDMoneda assignment.
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // This keeps the key and reference in line. With Moneda 3 loaded, setting
                    // IDMoneda to 5 sets Moneda to null, and FixupMoneda then assigns IDMoneda =
                    // null inside this setter. This setter then stores 5, so the result is key 5
                    // with no reference. The step is skipped while deserializing, so members read
                    // in any order do not wipe a reference.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        private decimal _venta;
        [DataMember]
        public decimal Venta
        {
            get { return _venta; }
            set
            {
                if (_venta != value)
                {
                    ChangeTracker.RecordOriginalValue("Venta", _venta);
                    _venta = value;
                    OnPropertyChanged("Venta");
                }
            }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }

        /// <summary>
        /// A plain nullable key with no navigation property, so no fixup runs when it changes.
        /// </summary>
        private long? _iDSucursal;
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Backing field for the reference that FixupMoneda keeps in line with IDMoneda.
        /// </summary>
        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                // Uses reference identity rather than Equals, which is overridden, so assigning a
                // different instance whose key is equal still counts as a change.
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    // Fixup runs after the field is stored, so FixupMoneda reads the new reference
                    // while receiving the old one as its argument.
                    FixupMoneda(previousValue);
                    // Does not by itself mark the entity Modified; the state changes only through
                    // the IDMoneda assignment made by FixupMoneda when the key differs.
                    OnNavigationPropertyChanged("Moneda");
                }
            }
        }

        #endregion
        #region ChangeTracking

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

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting the reference to null runs FixupMoneda, which also clears IDMoneda and
            // records the old reference.
            Moneda = null;
        }

        #endregion
        #region Association Fixup

        private void FixupMoneda(Moneda previousValue)
        {
            // While deserializing, the key and reference are read as stored and are not
            // reconciled.
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                // Copies the key from the new reference. Example: attaching a Moneda with IDMoneda
                // 7 sets IDMoneda to 7, and the IDMoneda setter leaves the reference alone because
                // the keys match.
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                // A null reference also nulls the key, so an unlinked quote has IDMoneda null.
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the change has been undone,
                // so the original entry is removed rather than overwritten.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                // Calls StartTracking on an attached Moneda whose tracking is not enabled yet.
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        #endregion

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
            // A positive key is truncated to int, and a key of 0 or less uses the reference hash,
            // so an unsaved quote's hash changes when its key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

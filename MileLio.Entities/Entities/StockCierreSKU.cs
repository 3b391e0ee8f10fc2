/*
 * Represents one SKU line of a stock closing, with its quantity, closing date and IDStockCierre
 * foreign key, and tracks its own edits. Scalar setters record old values and mark the line
 * Modified. The StockCierre reference is kept in step with both the foreign key and the owner's
 * SKUs collection. Assigning it removes the line from the previous closing, adds it to the new one
 * and copies the key, while StockCierre.FixupSKUs does the same from the collection side. Moving
 * to Deleted clears the reference, which takes the line out of its closing.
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
    public partial class StockCierreSKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDStockCierreSKU; } }
        public static string StaticIDPropertyName { get { return "IDStockCierreSKU"; } }
        public string IDPropertyName { get { return "IDStockCierreSKU"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDStockCierreSKU;
        [DataMember]
        public long IDStockCierreSKU
        {
            get { return _iDStockCierreSKU; }
            set
            {
                if (_iDStockCierreSKU != value)
                {
                    // Key changes are rejected once tracking is on, unless the line is still
                    // Added. No original is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDStockCierreSKU' is part of the object's key and cannot be changed.");
                    _iDStockCierreSKU = value;
                    OnPropertyChanged("IDStockCierreSKU");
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
                // Assigning the current value records nothing and leaves the state unchanged.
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

        private long _iDSKUEmpresa;
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    // IDSKUEmpresa has no navigation property here, so only the value and its
                    // original are tracked.
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        private long _iDStockCierre;
        [DataMember]
        public long IDStockCierre
        {
            get { return _iDStockCierre; }
            set
            {
                if (_iDStockCierre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDStockCierre", _iDStockCierre);
                    // A loaded StockCierre whose key differs is dropped, which also removes this
                    // line from that closing's SKUs. Example: StockCierre has key 3 and
                    // IDStockCierre is set to 4. The reference becomes null, the line leaves
                    // closing 3, and the outer assignment then stores 4. The check is skipped
                    // during deserialization.
                    if (!IsDeserializing && StockCierre != null && StockCierre.IDStockCierre != value) StockCierre = null;
                    _iDStockCierre = value;
                    OnPropertyChanged("IDStockCierre");
                }
            }
        }

        private double _cantidad;
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                // Exact double comparison: any different value, however small the difference,
                // counts as a change.
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }

        private DateTime _fechaCierre;
        [DataMember]
        public DateTime FechaCierre
        {
            get { return _fechaCierre; }
            set
            {
                if (_fechaCierre != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCierre", _fechaCierre);
                    _fechaCierre = value;
                    OnPropertyChanged("FechaCierre");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private StockCierre _stockCierre;
        [DataMember]
        public StockCierre StockCierre
        {
            get { return _stockCierre; }
            set
            {
                // Compared by reference, so a different instance with the same ID still runs the
                // fixup.
                if (!ReferenceEquals(_stockCierre, value))
                {
                    var previousValue = _stockCierre;
                    // The field is set before the fixup, so both this line and the old closing's
                    // FixupSKUs already see the new reference.
                    _stockCierre = value;
                    FixupStockCierre(previousValue);
                    OnNavigationPropertyChanged("StockCierre");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept, and any other state becomes Modified. This method doesn't
        /// check ChangeTrackingEnabled.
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

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily and wired to HandleObjectStateChanging. The setter
                // rewires the handler for a tracker supplied by deserialization.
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

        /// <summary>
        /// True only between the deserialization callbacks. FixupStockCierre and the foreign key
        /// setter skip their syncing while it is set.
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
            // Tracking starts only after all members are read, so loading isn't counted as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing the reference on delete removes the line from its closing's SKUs through
            // FixupStockCierre.
            StockCierre = null;
        }

        #endregion
        #region Association Fixup

        private void FixupStockCierre(StockCierre previousValue)
        {
            if (IsDeserializing) return;
            // Removing the line from the previous closing runs that closing's FixupSKUs. It leaves
            // this line's reference alone because the reference already holds the new value, and
            // it records the removal there.
            if (previousValue != null && previousValue.SKUs.Contains(this)) previousValue.SKUs.Remove(this);
            if (StockCierre != null)
            {
                // The Contains check ends the loop with StockCierre.FixupSKUs, which sets this
                // property while the line is being added.
                if (!StockCierre.SKUs.Contains(this)) StockCierre.SKUs.Add(this);
                // When the reference is cleared, IDStockCierre keeps its last value, since the
                // long field can't be null.
                IDStockCierre = StockCierre.IDStockCierre;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Here == compares references. If the recorded original is the new closing, the
                // edit was undone and the entry is dropped. Otherwise the previous closing is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("StockCierre") && ChangeTracker.OriginalValues["StockCierre"] == StockCierre)
                    ChangeTracker.OriginalValues.Remove("StockCierre");
                else
                    ChangeTracker.RecordOriginalValue("StockCierre", previousValue);
                // A newly attached closing starts tracking too, so its later edits are recorded.
                if (StockCierre != null && !StockCierre.ChangeTracker.ChangeTrackingEnabled) StockCierre.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Empty and virtual, so a derived class can override it.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list, when no unique keys are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Same instance, or same type with the same ID above zero. Unsaved lines equal only
            // themselves.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved lines hash by ID, matching Equals. The cast keeps the low 32 bits. Unsaved
            // ones use the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Represents a stock closing for one deposit on a closing date and holds a collection of
 * StockCierreSKU lines, tracking its own edits. Scalar setters record old values and mark the
 * entity Modified. The SKUs collection is watched through CollectionChanged: adding or removing a
 * line sets or clears the line's StockCierre back-reference and records the change in this
 * tracker. StockCierreSKU.FixupStockCierre does the reverse, and Contains and reference checks on
 * both sides keep the two from calling each other without end. Moving to Deleted empties the
 * collection.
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
    public partial class StockCierre : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDStockCierre; } }
        public static string StaticIDPropertyName { get { return "IDStockCierre"; } }
        public string IDPropertyName { get { return "IDStockCierre"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDStockCierre;
        [DataMember]
        public long IDStockCierre
        {
            get { return _iDStockCierre; }
            set
            {
                // Key changes are rejected once tracking is on, unless the entity is still Added.
                // No original value is recorded for the key.
                if (_iDStockCierre != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDStockCierre' is part of the object's key and cannot be changed.");
                    _iDStockCierre = value;
                    OnPropertyChanged("IDStockCierre");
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

        private long _iDDeposito;
        [DataMember]
        public long IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                if (_iDDeposito != value)
                {
                    // IDDeposito has no navigation property here, so only the value and its
                    // original are tracked.
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TrackableCollection<StockCierreSKU> _sKUs;
        [DataMember]
        public TrackableCollection<StockCierreSKU> SKUs
        {
            get
            {
                // Created on first read and hooked to FixupSKUs, so reading SKUs never returns
                // null and every add or remove through it is handled.
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<StockCierreSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // The whole collection may be replaced only while tracking is off, as during
                    // deserialization, or in ManualPropertySet mode. Otherwise lines must be added
                    // and removed one by one, so that each change is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so later changes
                    // to the detached collection no longer affect this entity.
                    if (_sKUs != null) _sKUs.CollectionChanged -= FixupSKUs;
                    _sKUs = value;
                    if (_sKUs != null) _sKUs.CollectionChanged += FixupSKUs;
                    // In ManualPropertySet mode the replacement raises no PropertyChanged.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, and any other state becomes Modified. This method
            // doesn't check ChangeTrackingEnabled.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify listeners and don't change the state.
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
                // The tracker is created lazily and wired to HandleObjectStateChanging. The setter
                // rewires the handler, so a tracker assigned by deserialization still reacts.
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
        /// True only between the deserialization callbacks. During that time FixupSKUs does
        /// nothing.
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
            // Tracking starts only once all members are read, so loading isn't recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move to Deleted empties SKUs through ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each line is handed to FixupSKUs as it leaves the collection, where its
            // back-reference is cleared if it still points here.
            SKUs.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped during deserialization, since each line's StockCierre comes from the stream.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (StockCierreSKU item in e.NewItems)
                {
                    // Setting the back-reference runs StockCierreSKU.FixupStockCierre. That method
                    // takes the line out of its previous closing, finds it already in this
                    // collection so it doesn't add it again, and copies IDStockCierre into the
                    // line.
                    item.StockCierre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A line added to a tracked closing starts tracking too before the
                        // addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (StockCierreSKU item in e.OldItems)
                {
                    // The reference is cleared only if it still points here. When a line moves to
                    // another closing, its setter points it at the new closing before removing it
                    // from this collection, and this check keeps that new link.
                    if (ReferenceEquals(item.StockCierre, this)) item.StockCierre = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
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
            // Same instance, or same type with the same ID above zero. Unsaved closings equal only
            // themselves.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved closings hash by ID, matching Equals. The cast keeps the low 32 bits. Unsaved
            // ones use the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

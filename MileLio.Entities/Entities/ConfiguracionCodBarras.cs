/*
 * Self-tracking header entity, scoped by IDEmpresa and IDUnidadGestion and carrying the
 * IgnorarCodCalidadInicial flag, that owns a collection of ConfiguracionCodBarrasItem rows. Scalar
 * setters skip equal values, record the old value and mark the object Modified unless it is Added
 * or Deleted. Items is created lazily and hooked to FixupItems, which points each added item's
 * ConfiguracionCodBarras at this header, clears it on removal and logs both while tracking is on.
 * Deserialization suppresses that fixup and then enables tracking, and a move to Deleted empties
 * Items.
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
    public partial class ConfiguracionCodBarras : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Generic key accessor for ISTEntity users, reading the same field as IDConfigCodBarras.
        /// </summary>
        public long ID { get { return _iDConfigCodBarras; } }
        /// <summary>
        /// Static and instance forms of the key property's name; both must match IDConfigCodBarras
        /// for code that finds the key by name.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDConfigCodBarras"; } }
        public string IDPropertyName { get { return "IDConfigCodBarras"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConfigCodBarras;
        [DataMember]
        public long IDConfigCodBarras
        {
            get { return _iDConfigCodBarras; }
            set
            {
                if (_iDConfigCodBarras != value)
                {
                    // Once tracking is on, only an object still in the Added state may change its
                    // key; any other tracked state throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConfigCodBarras' is part of the object's key and cannot be changed.");
                    _iDConfigCodBarras = value;
                    OnPropertyChanged("IDConfigCodBarras");
                }
            }
        }

        /// <summary>
        /// Audit fields pass through the same tracked path, so assigning one on a tracked entity
        /// marks it Modified.
        /// </summary>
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

        /// <summary>
        /// Plain key with no reference property here, so changing it triggers no fixup.
        /// </summary>
        private long _iDEmpresa;
        [DataMember]
        public long IDEmpresa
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

        private long _iDUnidadGestion;
        [DataMember]
        public long IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }

        /// <summary>
        /// A tracked boolean like the other scalars; an assignment that does not change it is
        /// ignored.
        /// </summary>
        private bool _ignorarCodCalidadInicial;
        [DataMember]
        public bool IgnorarCodCalidadInicial
        {
            get { return _ignorarCodCalidadInicial; }
            set
            {
                if (_ignorarCodCalidadInicial != value)
                {
                    ChangeTracker.RecordOriginalValue("IgnorarCodCalidadInicial", _ignorarCodCalidadInicial);
                    _ignorarCodCalidadInicial = value;
                    OnPropertyChanged("IgnorarCodCalidadInicial");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TrackableCollection<ConfiguracionCodBarrasItem> _items;
        [DataMember]
        public TrackableCollection<ConfiguracionCodBarrasItem> Items
        {
            get
            {
                // Created on first read and hooked to FixupItems, so items can be added without
                // assigning the property.
                if (_items == null)
                {
                    _items = new TrackableCollection<ConfiguracionCodBarrasItem>();
                    _items.CollectionChanged += FixupItems;
                }
                return _items;
            }
            set
            {
                if (!ReferenceEquals(_items, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set, because items in a swapped-in collection would
                    // bypass the add and remove records.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler is moved from the old collection to the new one, so edits to the
                    // discarded collection no longer reach this header.
                    if (_items != null) _items.CollectionChanged -= FixupItems;
                    _items = value;
                    if (_items != null) _items.CollectionChanged += FixupItems;
                    // Under ManualPropertySet the replacement is silent and no notification is
                    // raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Items");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are preserved, so a new header stays an insert and a deleted one
            // stays deleted; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Collection replacement notifies listeners without changing State; additions and removals
        /// are recorded by FixupItems.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event over a private field, so subscribers go through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized with the entity so state and recorded changes travel with it. The getter
        /// creates a tracker on first access; the setter moves the state-change subscription so
        /// only the current tracker can trigger ClearNavigationProperties.
        /// </summary>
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

        /// <summary>
        /// True only between the two serialization callbacks; while set, FixupItems ignores
        /// collection changes.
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
            // Tracking is enabled only after the whole object has been read, so items added by the
            // serializer are not logged as additions.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to a move to Deleted; other state changes leave the items in place.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing Items detaches the rows from a deleted header; virtual so derived types can
            // clear more.
            Items.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Keeps each item's ConfiguracionCodBarras pointing at the header whose collection holds
        /// it.
        /// </summary>
        private void FixupItems(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ConfiguracionCodBarrasItem item in e.NewItems)
                {
                    // The back-reference is set even with tracking off; only the logging below
                    // depends on tracking.
                    item.ConfiguracionCodBarras = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added item is put under tracking if it is not already, then the
                        // addition is logged under the name Items.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Items", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ConfiguracionCodBarrasItem item in e.OldItems)
                {
                    // Cleared only if the removed item still points here, so an item already moved
                    // to another header keeps its new owner.
                    if (ReferenceEquals(item.ConfiguracionCodBarras, this)) item.ConfiguracionCodBarras = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Items", item);
                }
        }

        #endregion

        /// <summary>
        /// No rules are checked at this level; overrides may add them.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null rather than an empty list means no unique keys are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Delegated to IsEntityEqual; GetHashCode below is overridden with it.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Example: ID 5 hashes to 5; ID 0 uses the object hash, so the value changes once a
            // positive key is assigned; keys above int.MaxValue keep only their low 32 bits.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Links a price list (ListaPrecio) to the price lists built on it, and tracks its own changes.
 * Scalar setters record the old value in ChangeTracker, then call OnPropertyChanged, which marks
 * the entity Modified. Setting ListaPrecio runs FixupListaPrecio, which keeps the parent's
 * ListasBasadas collection and the IDListaPrecio key in step. Adding to or removing from
 * ListasHijas sets or clears each child's ListaBase. Data-contract deserialization turns fixups
 * off through IsDeserializing and then enables tracking, and a move to Deleted clears both
 * navigations.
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
    public partial class ListaPrecioBase : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the same backing field as IDListaPrecioBase; GetHashCode depends on it.
        /// </summary>
        public long ID { get { return _iDListaPrecioBase; } }
        /// <summary>
        /// Both name strings must match the key property's name exactly, so renaming
        /// IDListaPrecioBase means updating them too.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDListaPrecioBase"; } }
        public string IDPropertyName { get { return "IDListaPrecioBase"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDListaPrecioBase;
        [DataMember]
        public long IDListaPrecioBase
        {
            get { return _iDListaPrecioBase; }
            set
            {
                if (_iDListaPrecioBase != value)
                {
                    // Once tracking is on, the key can change only while the entity is Added;
                    // otherwise this throws. Before tracking starts, any value is accepted, and no
                    // original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDListaPrecioBase' is part of the object's key and cannot be changed.");
                    _iDListaPrecioBase = value;
                    OnPropertyChanged("IDListaPrecioBase");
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
                    // The old value is recorded before the field is overwritten, so the tracker
                    // sees the value from before the change.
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
                // Lifted comparison on the nullable, so a change between null and a value also
                // counts as a change.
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

        private long _iDListaPrecio;
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // If the new key differs from the attached parent's ID, the parent is dropped
                    // so the two cannot disagree. For example, with the parent's ID at 5, setting
                    // 7 clears ListaPrecio, and its fixup removes this entity from that parent's
                    // ListasBasadas. This is skipped while deserializing, so incoming values are
                    // kept as they arrive.
                    if (!IsDeserializing && ListaPrecio != null && ListaPrecio.IDListaPrecio != value) ListaPrecio = null;
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ListaPrecio _listaPrecio;
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = _listaPrecio;
                    _listaPrecio = value;
                    // The fixup runs after the assignment, so it reads the new parent through the
                    // property and gets the old one as an argument.
                    FixupListaPrecio(previousValue);
                    // Navigation changes only raise the notification; the state becomes Modified
                    // through the IDListaPrecio setter that the fixup calls.
                    OnNavigationPropertyChanged("ListaPrecio");
                }
            }
        }

        private TrackableCollection<ListaPrecio> _listasHijas;
        [DataMember]
        public TrackableCollection<ListaPrecio> ListasHijas
        {
            get
            {
                // Created on first access with the handler attached, so every Add and Remove goes
                // through FixupListasHijas.
                if (_listasHijas == null)
                {
                    _listasHijas = new TrackableCollection<ListaPrecio>();
                    _listasHijas.CollectionChanged += FixupListasHijas;
                }
                return _listasHijas;
            }
            set
            {
                if (!ReferenceEquals(_listasHijas, value))
                {
                    // Replacing the whole collection while tracking is on is allowed only under
                    // ManualPropertySet. The handler is moved from the old collection to the new
                    // one, and items already in the new one get no fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_listasHijas != null) _listasHijas.CollectionChanged -= FixupListasHijas;
                    _listasHijas = value;
                    if (_listasHijas != null) _listasHijas.CollectionChanged += FixupListasHijas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasHijas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted keep their state, and any other state becomes Modified. This
            // happens even when ChangeTrackingEnabled is false.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation, so subscribers must go through the INotifyPropertyChanged
        /// interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily and subscribed to state changes. The setter moves that
                // subscription, so a replaced tracker still clears navigations on delete.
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
            // Tracking is switched on after deserialization, so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            ListaPrecio = null;
            // Goes through the getter, so an empty collection is created if none existed.
            ListasHijas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            if (IsDeserializing) return;
            // The Contains checks make the fixup repeatable without adding or removing this entity
            // twice.
            if (previousValue != null && previousValue.ListasBasadas.Contains(this)) previousValue.ListasBasadas.Remove(this);
            if (ListaPrecio != null)
            {
                if (!ListaPrecio.ListasBasadas.Contains(this)) ListaPrecio.ListasBasadas.Add(this);
                // Copies the parent's ID into the key; because it equals the parent's ID, the key
                // setter does not clear the navigation again.
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the parent back to its recorded original removes the entry, so no
                // pending change remains. For example, going from A to B records A, and going back
                // to A finds A stored and removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio") && ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio)
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                else
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                // A newly attached parent starts tracking so its own changes are recorded.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled) ListaPrecio.StartTracking();
            }
        }

        private void FixupListasHijas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ListaPrecio item in e.NewItems)
                {
                    // Each added child points back to this entity as its base.
                    item.ListaBase = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The child starts tracking before its addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasHijas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ListaPrecio item in e.OldItems)
                {
                    // ListaBase is cleared only while it still points here, so a child already
                    // moved to another base keeps its new base.
                    if (ReferenceEquals(item.ListaBase, this)) item.ListaBase = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ListasHijas", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list; this method and Validate are virtual and can be
        /// overridden.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Positive IDs are truncated to int, so IDs that differ by 2^32 share a hash. Unsaved
            // entities (ID 0 or less) use the reference hash, so the hash changes once a positive
            // ID is set.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

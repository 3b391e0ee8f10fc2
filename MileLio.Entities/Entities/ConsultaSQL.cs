/*
 * Holds a ConsultaSQL record: audit fields, a Query string, and two tracked collections, Views and
 * RolesAutorizados. Primitive setters pass the old value to ChangeTracker.RecordOriginalValue and
 * call OnPropertyChanged, which marks the entity Modified. Each collection is created lazily with
 * a CollectionChanged handler. The Views handler points each added ConsultaSQLView back at this
 * object and detaches removed ones. Both handlers record additions and removals while tracking is
 * on, but RolesAutorizados keeps no back-reference. During deserialization the handlers do
 * nothing, and tracking is switched on afterwards.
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
    public partial class ConsultaSQL : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDConsultaSQL and is the value GetHashCode uses.
        /// </summary>
        public long ID { get { return _iDConsultaSQL; } }
        /// <summary>
        /// The key name is returned both statically and per instance, as the same string, and the
        /// entity reports a single-column key.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDConsultaSQL"; } }
        public string IDPropertyName { get { return "IDConsultaSQL"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConsultaSQL;
        [DataMember]
        public long IDConsultaSQL
        {
            get { return _iDConsultaSQL; }
            set
            {
                if (_iDConsultaSQL != value)
                {
                    // Once tracking is enabled, the key can change only while the entity is Added;
                    // any other state throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConsultaSQL' is part of the object's key and cannot be changed.");
                    _iDConsultaSQL = value;
                    OnPropertyChanged("IDConsultaSQL");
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
                    // The previous value is passed to RecordOriginalValue before it is
                    // overwritten.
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

        private string _query;
        [DataMember]
        public string Query
        {
            get { return _query; }
            set
            {
                // Strings are compared by value, so assigning equal text does nothing, while null
                // and an empty string count as different and trigger an update.
                if (_query != value)
                {
                    ChangeTracker.RecordOriginalValue("Query", _query);
                    _query = value;
                    OnPropertyChanged("Query");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TrackableCollection<ConsultaSQLView> _views;
        [DataMember]
        public TrackableCollection<ConsultaSQLView> Views
        {
            get
            {
                // The collection is created on first read, with FixupViews attached, so Views
                // never returns null and every change to it passes through the fixup.
                if (_views == null)
                {
                    _views = new TrackableCollection<ConsultaSQLView>();
                    _views.CollectionChanged += FixupViews;
                }
                return _views;
            }
            set
            {
                if (!ReferenceEquals(_views, value))
                {
                    // Replacing the whole collection is allowed only when tracking is off or
                    // ManualPropertySet is set; otherwise it throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler is moved from the old collection to the new one, so edits to the
                    // replaced collection no longer affect this entity.
                    if (_views != null) _views.CollectionChanged -= FixupViews;
                    _views = value;
                    if (_views != null) _views.CollectionChanged += FixupViews;
                    // No change notification is raised when ManualPropertySet is set.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Views");
                }
            }
        }

        private TrackableCollection<Rol> _rolesAutorizados;
        [DataMember]
        public TrackableCollection<Rol> RolesAutorizados
        {
            get
            {
                // This follows the Views getter, but the collection is wired to
                // FixupRolesAutorizados.
                if (_rolesAutorizados == null)
                {
                    _rolesAutorizados = new TrackableCollection<Rol>();
                    _rolesAutorizados.CollectionChanged += FixupRolesAutorizados;
                }
                return _rolesAutorizados;
            }
            set
            {
                if (!ReferenceEquals(_rolesAutorizados, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_rolesAutorizados != null) _rolesAutorizados.CollectionChanged -= FixupRolesAutorizados;
                    _rolesAutorizados = value;
                    if (_rolesAutorizados != null) _rolesAutorizados.CollectionChanged += FixupRolesAutorizados;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RolesAutorizados");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are; any other state becomes Modified on a
            // primitive change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // This only raises the event and leaves the tracking state untouched.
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
                // Creating the tracker also subscribes HandleObjectStateChanging, so a later move
                // to Deleted reaches this entity.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker, so only the current tracker drives the
                // clearing of the collections.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// This is true between the two serialization callbacks, and both collection fixups return
        /// at once while it is true.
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
            // Tracking is switched on once deserialization finishes, so later collection edits are
            // recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the transition into Deleted empties the collections.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Reading the properties creates empty collections if none exist, and any
            // CollectionChanged raised by Clear goes to the fixup handlers.
            Views.Clear();
            RolesAutorizados.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupViews(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ConsultaSQLView item in e.NewItems)
                {
                    // The back-reference is set whether or not tracking is on, so an added view
                    // always points to this ConsultaSQL.
                    item.ConsultaSQL = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added view that is not tracking has StartTracking called on it before
                        // its addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Views", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ConsultaSQLView item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a view
                    // already moved to another ConsultaSQL keeps its new parent.
                    if (ReferenceEquals(item.ConsultaSQL, this)) item.ConsultaSQL = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Views", item);
                }
        }

        private void FixupRolesAutorizados(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Unlike FixupViews, this handler does nothing at all while tracking is off, and it
            // never sets anything on the Rol items.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (Rol item in e.NewItems)
                {
                    // Each added Rol that is not tracking has StartTracking called on it, and then
                    // the addition is recorded against RolesAutorizados.
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("RolesAutorizados", item);
                }
            if (e.OldItems != null)
                foreach (Rol item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("RolesAutorizados", item);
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
            // A positive ID is used as the hash, so ID 7 gives 7; a zero or negative ID falls back
            // to the reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

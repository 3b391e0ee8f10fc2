/*
 * Holds one UnidadGestion row as a serializable, self-tracking entity. Scalar setters hand the old
 * value to ChangeTracker and mark the object Modified. Navigation setters and collection events
 * keep both ends of each link and the matching foreign-key id in step. A unit points to one parent
 * and one default Unidad, and owns child units and EstructuraUnidadGestion rows; changing either
 * side of a link runs a fixup that updates the other side, and reference checks stop the mutual
 * calls after one round. While deserialization runs, IsDeserializing suppresses the fixups; when
 * it ends, tracking is switched on, and moving the tracker to Deleted detaches every navigation
 * property.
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
    public partial class UnidadGestion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the IDUnidadGestion field; the members below report that the key is the
        /// single property named IDUnidadGestion.
        /// </summary>
        public long ID { get { return _iDUnidadGestion; } }
        public static string StaticIDPropertyName { get { return "IDUnidadGestion"; } }
        public string IDPropertyName { get { return "IDUnidadGestion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDUnidadGestion;
        [DataMember]
        public long IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    // The key may only change while tracking is off or the entity is still Added;
                    // for a tracked Unchanged or Modified entity the setter throws before the
                    // field is written. Assigning the same value never reaches this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDUnidadGestion' is part of the object's key and cannot be changed.");
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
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
                    // The old value goes to ChangeTracker before the field is overwritten, then
                    // listeners are told; every scalar setter here follows this
                    // record-assign-notify order, and the inequality test means an equal value
                    // neither records nor marks the entity Modified.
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

        private long? _iDUnidadMedidaDefault;
        [DataMember]
        public long? IDUnidadMedidaDefault
        {
            get { return _iDUnidadMedidaDefault; }
            set
            {
                if (_iDUnidadMedidaDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadMedidaDefault", _iDUnidadMedidaDefault);
                    // Keeps id and reference consistent: a loaded UnidadMedidaDefault whose
                    // IDUnidad differs from the new id is dropped. Example: with IDUnidad 5,
                    // setting 7 nulls the reference; its fixup briefly writes null into this
                    // property, then the outer call stores 7. Skipped while IsDeserializing, so
                    // values read from the stream are stored as they come.
                    if (!IsDeserializing && UnidadMedidaDefault != null && UnidadMedidaDefault.IDUnidad != value) UnidadMedidaDefault = null;
                    _iDUnidadMedidaDefault = value;
                    OnPropertyChanged("IDUnidadMedidaDefault");
                }
            }
        }

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private long _nivel;
        [DataMember]
        public long Nivel
        {
            get { return _nivel; }
            set
            {
                if (_nivel != value)
                {
                    ChangeTracker.RecordOriginalValue("Nivel", _nivel);
                    _nivel = value;
                    OnPropertyChanged("Nivel");
                }
            }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private int _largoMaxCodProd;
        [DataMember]
        public int LargoMaxCodProd
        {
            get { return _largoMaxCodProd; }
            set
            {
                if (_largoMaxCodProd != value)
                {
                    ChangeTracker.RecordOriginalValue("LargoMaxCodProd", _largoMaxCodProd);
                    _largoMaxCodProd = value;
                    OnPropertyChanged("LargoMaxCodProd");
                }
            }
        }

        private long? _iDUnidadGestionPadre;
        [DataMember]
        public long? IDUnidadGestionPadre
        {
            get { return _iDUnidadGestionPadre; }
            set
            {
                if (_iDUnidadGestionPadre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestionPadre", _iDUnidadGestionPadre);
                    // Same rule for the parent: an id other than the loaded parent's
                    // IDUnidadGestion detaches that parent, and its fixup also removes this unit
                    // from the old parent's SubUnidadesGestion.
                    if (!IsDeserializing && UnidadGestionPadre != null && UnidadGestionPadre.IDUnidadGestion != value) UnidadGestionPadre = null;
                    _iDUnidadGestionPadre = value;
                    OnPropertyChanged("IDUnidadGestionPadre");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Unidad _unidadMedidaDefault;
        [DataMember]
        public Unidad UnidadMedidaDefault
        {
            get { return _unidadMedidaDefault; }
            set
            {
                // Comparison is by reference, so a distinct Unidad object with equal data still
                // counts as a change. The field is written before the fixup so the fixup reads the
                // new value and receives the old one as its argument.
                if (!ReferenceEquals(_unidadMedidaDefault, value))
                {
                    var previousValue = _unidadMedidaDefault;
                    _unidadMedidaDefault = value;
                    FixupUnidadMedidaDefault(previousValue);
                    OnNavigationPropertyChanged("UnidadMedidaDefault");
                }
            }
        }

        private UnidadGestion _unidadGestionPadre;
        [DataMember]
        public UnidadGestion UnidadGestionPadre
        {
            get { return _unidadGestionPadre; }
            set
            {
                // Same pattern as UnidadMedidaDefault; this reference check is also what ends the
                // round trip with FixupSubUnidadesGestion on the parent.
                if (!ReferenceEquals(_unidadGestionPadre, value))
                {
                    var previousValue = _unidadGestionPadre;
                    _unidadGestionPadre = value;
                    FixupUnidadGestionPadre(previousValue);
                    OnNavigationPropertyChanged("UnidadGestionPadre");
                }
            }
        }

        private TrackableCollection<EstructuraUnidadGestion> _estructurasUnidadesGestion;
        [DataMember]
        public TrackableCollection<EstructuraUnidadGestion> EstructurasUnidadesGestion
        {
            get
            {
                // Created on first read and wired to its fixup handler, so the getter never
                // returns null and every Add or Remove runs FixupEstructurasUnidadesGestion.
                if (_estructurasUnidadesGestion == null)
                {
                    _estructurasUnidadesGestion = new TrackableCollection<EstructuraUnidadGestion>();
                    _estructurasUnidadesGestion.CollectionChanged += FixupEstructurasUnidadesGestion;
                }
                return _estructurasUnidadesGestion;
            }
            set
            {
                if (!ReferenceEquals(_estructurasUnidadesGestion, value))
                {
                    // Replacing the whole collection throws while tracking is on unless
                    // ManualPropertySet is set, since a swap raises no CollectionChanged for the
                    // items it brings. The handler moves from the old instance to the new one, and
                    // no notification is raised under ManualPropertySet.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_estructurasUnidadesGestion != null) _estructurasUnidadesGestion.CollectionChanged -= FixupEstructurasUnidadesGestion;
                    _estructurasUnidadesGestion = value;
                    if (_estructurasUnidadesGestion != null) _estructurasUnidadesGestion.CollectionChanged += FixupEstructurasUnidadesGestion;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EstructurasUnidadesGestion");
                }
            }
        }

        private TrackableCollection<UnidadGestion> _subUnidadesGestion;
        [DataMember]
        public TrackableCollection<UnidadGestion> SubUnidadesGestion
        {
            get
            {
                if (_subUnidadesGestion == null)
                {
                    _subUnidadesGestion = new TrackableCollection<UnidadGestion>();
                    _subUnidadesGestion.CollectionChanged += FixupSubUnidadesGestion;
                }
                return _subUnidadesGestion;
            }
            set
            {
                if (!ReferenceEquals(_subUnidadesGestion, value))
                {
                    // Same replacement rules as EstructurasUnidadesGestion.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_subUnidadesGestion != null) _subUnidadesGestion.CollectionChanged -= FixupSubUnidadesGestion;
                    _subUnidadesGestion = value;
                    if (_subUnidadesGestion != null) _subUnidadesGestion.CollectionChanged += FixupSubUnidadesGestion;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SubUnidadesGestion");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // A scalar change turns Unchanged into Modified; Added and Deleted are left as they
            // are. Listeners are raised after the state change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Navigation changes only notify; the state change for them comes through the
            // foreign-key setter the fixup writes, or through the collection records.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// PropertyChanged is reachable only through the INotifyPropertyChanged interface; both
        /// notifiers raise the private backing event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first use, so ChangeTracker is never null when read. The setter
                // detaches the state-change handler from a replaced tracker, so that tracker no
                // longer clears this entity's links.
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
        /// True only between OnDeserializingMethod and OnDeserializedMethod; meanwhile every fixup
        /// returns at once and the id setters keep their loaded references.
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
            // Tracking is turned on here, so an entity received through deserialization records
            // later changes without further calls.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches the entity: ClearNavigationProperties nulls both
            // references and empties both collections, and those changes run the fixups on the
            // related objects.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            UnidadMedidaDefault = null;
            UnidadGestionPadre = null;
            EstructurasUnidadesGestion.Clear();
            SubUnidadesGestion.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupUnidadMedidaDefault(Unidad previousValue)
        {
            if (IsDeserializing) return;
            // Removes this unit from the old Unidad's UnidadesGestionDefecto, adds it to the new
            // one's if absent, then copies the new IDUnidad into IDUnidadMedidaDefault, or null
            // when cleared. Because that id matches the reference, the id setter keeps the
            // reference.
            if (previousValue != null && previousValue.UnidadesGestionDefecto.Contains(this)) previousValue.UnidadesGestionDefecto.Remove(this);
            if (UnidadMedidaDefault != null)
            {
                if (!UnidadMedidaDefault.UnidadesGestionDefecto.Contains(this)) UnidadMedidaDefault.UnidadesGestionDefecto.Add(this);
                IDUnidadMedidaDefault = UnidadMedidaDefault.IDUnidad;
            }
            else
            {
                IDUnidadMedidaDefault = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // OriginalValues is compared with == on object, so by reference. Example: A to B
                // records A; B back to A finds A stored and removes the entry, since the change
                // has been undone. A linked Unidad not yet tracked is then started.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadMedidaDefault") && ChangeTracker.OriginalValues["UnidadMedidaDefault"] == UnidadMedidaDefault)
                    ChangeTracker.OriginalValues.Remove("UnidadMedidaDefault");
                else
                    ChangeTracker.RecordOriginalValue("UnidadMedidaDefault", previousValue);
                if (UnidadMedidaDefault != null && !UnidadMedidaDefault.ChangeTracker.ChangeTrackingEnabled) UnidadMedidaDefault.StartTracking();
            }
        }

        private void FixupUnidadGestionPadre(UnidadGestion previousValue)
        {
            if (IsDeserializing) return;
            // Trace of setting parent P: this unit is added to P.SubUnidadesGestion, whose handler
            // on P assigns this.UnidadGestionPadre = P again; that is the same reference, so the
            // setter returns at once. IDUnidadGestionPadre then takes P.IDUnidadGestion.
            if (previousValue != null && previousValue.SubUnidadesGestion.Contains(this)) previousValue.SubUnidadesGestion.Remove(this);
            if (UnidadGestionPadre != null)
            {
                if (!UnidadGestionPadre.SubUnidadesGestion.Contains(this)) UnidadGestionPadre.SubUnidadesGestion.Add(this);
                IDUnidadGestionPadre = UnidadGestionPadre.IDUnidadGestion;
            }
            else
            {
                IDUnidadGestionPadre = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestionPadre") && ChangeTracker.OriginalValues["UnidadGestionPadre"] == UnidadGestionPadre)
                    ChangeTracker.OriginalValues.Remove("UnidadGestionPadre");
                else
                    ChangeTracker.RecordOriginalValue("UnidadGestionPadre", previousValue);
                if (UnidadGestionPadre != null && !UnidadGestionPadre.ChangeTracker.ChangeTrackingEnabled) UnidadGestionPadre.StartTracking();
            }
        }

        private void FixupEstructurasUnidadesGestion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            // New items are pointed at this unit; with tracking on, an untracked item is started
            // and the addition is recorded under EstructurasUnidadesGestion.
            if (e.NewItems != null)
                foreach (EstructuraUnidadGestion item in e.NewItems)
                {
                    item.UnidadGestion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("EstructurasUnidadesGestion", item);
                    }
                }
            if (e.OldItems != null)
                foreach (EstructuraUnidadGestion item in e.OldItems)
                {
                    // A removed item is unlinked only if it still points here, so an item already
                    // moved to another unit keeps its new owner; the removal is recorded either
                    // way while tracking is on.
                    if (ReferenceEquals(item.UnidadGestion, this)) item.UnidadGestion = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("EstructurasUnidadesGestion", item);
                }
        }

        private void FixupSubUnidadesGestion(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (UnidadGestion item in e.NewItems)
                {
                    // Setting the child's parent runs the child's FixupUnidadGestionPadre, which
                    // removes it from any previous parent's SubUnidadesGestion and sets its
                    // IDUnidadGestionPadre.
                    item.UnidadGestionPadre = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SubUnidadesGestion", item);
                    }
                }
            if (e.OldItems != null)
                foreach (UnidadGestion item in e.OldItems)
                {
                    // Same ownership check as for the estructuras.
                    if (ReferenceEquals(item.UnidadGestionPadre, this)) item.UnidadGestionPadre = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SubUnidadesGestion", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Hashes by ID cast to int when ID is positive (ID 42 hashes to 42); with ID 0 or
            // below the object's reference hash is used.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Links a CategoriaProducto and an optional UnidadGestion, with a display order, a DefineSKU flag
 * and a tracked collection of ValorCategoria entries; the Logic part fixes TipoUnidad to a single
 * type. Primitive setters record the replaced value in the ChangeTracker and mark the entity
 * Modified unless it is Added or Deleted. Setting Categoria or UnidadGestion runs a fixup that
 * copies the related id into IDCategoria or IDUnidadGestion. The UnidadGestion fixup also keeps
 * the unit's EstructurasUnidadesGestion list in step. Changes to Valores are reported item by item
 * to the tracker. Fixups are suppressed while deserializing, and tracking is switched on
 * afterwards.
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
    public partial class EstructuraUnidadGestion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// The key is exposed in a generic way through ID and the two name strings. The literals
        /// must match the IDEstructuraUnidadGestion property by hand, because the compiler does not
        /// check them.
        /// </summary>
        public long ID { get { return _iDEstructuraUnidadGestion; } }
        public static string StaticIDPropertyName { get { return "IDEstructuraUnidadGestion"; } }
        public string IDPropertyName { get { return "IDEstructuraUnidadGestion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDEstructuraUnidadGestion;
        [DataMember]
        public long IDEstructuraUnidadGestion
        {
            get { return _iDEstructuraUnidadGestion; }
            set
            {
                if (_iDEstructuraUnidadGestion != value)
                {
                    // While tracking is enabled, the key can change only in the Added state;
                    // otherwise it throws. Before tracking starts, any value is taken.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDEstructuraUnidadGestion' is part of the object's key and cannot be changed.");
                    _iDEstructuraUnidadGestion = value;
                    OnPropertyChanged("IDEstructuraUnidadGestion");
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
                    // The replaced value goes to the tracker before the field changes; all
                    // primitive setters here use this order.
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
        /// A bool compares exactly, so setting the same flag again records nothing and raises no
        /// event.
        /// </summary>
        private bool _defineSKU;
        [DataMember]
        public bool DefineSKU
        {
            get { return _defineSKU; }
            set
            {
                if (_defineSKU != value)
                {
                    ChangeTracker.RecordOriginalValue("DefineSKU", _defineSKU);
                    _defineSKU = value;
                    OnPropertyChanged("DefineSKU");
                }
            }
        }

        /// <summary>
        /// Nullable key to the unit; null means the structure belongs to no UnidadGestion.
        /// </summary>
        private long? _iDUnidadGestion;
        [DataMember]
        public long? IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    // Example: the key is 3 with a loaded unit 3, and it is set to 8.
                    // UnidadGestion = null runs FixupUnidadGestion, which removes this entity from
                    // unit 3's EstructurasUnidadesGestion and stores null through a nested call to
                    // this setter. This call then stores 8, and no unit stays loaded. The check is
                    // skipped while deserializing.
                    if (!IsDeserializing && UnidadGestion != null && UnidadGestion.IDUnidadGestion != value) UnidadGestion = null;
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
                }
            }
        }

        /// <summary>
        /// Plain stored number; nothing in this class reorders or checks it.
        /// </summary>
        private long _ordenDespliegue;
        [DataMember]
        public long OrdenDespliegue
        {
            get { return _ordenDespliegue; }
            set
            {
                if (_ordenDespliegue != value)
                {
                    ChangeTracker.RecordOriginalValue("OrdenDespliegue", _ordenDespliegue);
                    _ordenDespliegue = value;
                    OnPropertyChanged("OrdenDespliegue");
                }
            }
        }

        /// <summary>
        /// Non-nullable key, so a structure always carries some category number, even 0 when
        /// nothing was set.
        /// </summary>
        private long _iDCategoria;
        [DataMember]
        public long IDCategoria
        {
            get { return _iDCategoria; }
            set
            {
                if (_iDCategoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoria", _iDCategoria);
                    // A mismatched Categoria is dropped, but FixupCategoria writes no key when the
                    // category is cleared. Example: the key is 4 with category 4, and it is set to
                    // 9. The fixup records the old category and leaves the key at 4, and this
                    // setter then stores 9.
                    if (!IsDeserializing && Categoria != null && Categoria.IDCategoriaProducto != value) Categoria = null;
                    _iDCategoria = value;
                    OnPropertyChanged("IDCategoria");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private CategoriaProducto _categoria;
        [DataMember]
        public CategoriaProducto Categoria
        {
            get { return _categoria; }
            set
            {
                // Reference comparison: assigning another instance of an equal category still runs
                // the fixup.
                if (!ReferenceEquals(_categoria, value))
                {
                    var previousValue = _categoria;
                    _categoria = value;
                    // The fixup runs after the field is set because it reads Categoria; the old
                    // object is passed for the tracker.
                    FixupCategoria(previousValue);
                    OnNavigationPropertyChanged("Categoria");
                }
            }
        }

        /// <summary>
        /// Backing field for the unit; FixupUnidadGestion keeps this structure in that unit's
        /// EstructurasUnidadesGestion list.
        /// </summary>
        private UnidadGestion _unidadGestion;
        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get { return _unidadGestion; }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    var previousValue = _unidadGestion;
                    _unidadGestion = value;
                    // Besides the key, this fixup moves the entity between the units'
                    // EstructurasUnidadesGestion lists.
                    FixupUnidadGestion(previousValue);
                    OnNavigationPropertyChanged("UnidadGestion");
                }
            }
        }

        /// <summary>
        /// Created lazily by the getter, so reading Valores never returns null unless null was
        /// assigned through the setter.
        /// </summary>
        private TrackableCollection<ValorCategoria> _valores;
        [DataMember]
        public TrackableCollection<ValorCategoria> Valores
        {
            get
            {
                // The handler is attached when the collection is created, so every later add or
                // remove reaches FixupValores.
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ValorCategoria>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    // Replacing the whole collection while tracking is on throws unless
                    // ManualPropertySet is set. A swap raises no per-item events, so the tracker
                    // would not see the items change. The handler then moves from the old
                    // collection to the new one.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_valores != null) _valores.CollectionChanged -= FixupValores;
                    _valores = value;
                    if (_valores != null) _valores.CollectionChanged += FixupValores;
                    // With ManualPropertySet on, the swap raises no PropertyChanged.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted keep their state; any other state becomes Modified when a
            // primitive value changes.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Navigation and collection changes only notify; they never change the tracker state
            // directly.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation: handlers attach only through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is built on first access and subscribed to state changes right away,
                // so setters never see null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription follows whichever tracker is current, including one assigned by
                // the serializer. Assigning null is allowed, and the getter then rebuilds the
                // tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set only by the two serialization callbacks below. It guards every fixup and key check
        /// in this class.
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
            // Tracking is enabled only after the flag is cleared, so the restored entity records
            // its next changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted detaches all related entities; the other states leave them alone.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing the category records the old object as an original value, but IDCategoria
            // keeps its number.
            Categoria = null;
            UnidadGestion = null;
            // Valores is emptied in place, not replaced, so the setter's tracking check is not
            // hit. What the tracker records depends on the events Clear raises to FixupValores.
            Valores.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCategoria(CategoriaProducto previousValue)
        {
            if (IsDeserializing) return;
            // No else branch: when Categoria is cleared, IDCategoria, a non-nullable long, keeps
            // its last value. The UnidadGestion fixup, by contrast, sets its key to null.
            if (Categoria != null)
            {
                IDCategoria = Categoria.IDCategoriaProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A category put back to its recorded original removes the entry; any other change
                // records the replaced object.
                if (ChangeTracker.OriginalValues.ContainsKey("Categoria") && ChangeTracker.OriginalValues["Categoria"] == Categoria)
                    ChangeTracker.OriginalValues.Remove("Categoria");
                else
                    ChangeTracker.RecordOriginalValue("Categoria", previousValue);
                // A newly attached untracked category starts tracking, so its own edits are
                // recorded.
                if (Categoria != null && !Categoria.ChangeTracker.ChangeTrackingEnabled) Categoria.StartTracking();
            }
        }

        private void FixupUnidadGestion(UnidadGestion previousValue)
        {
            if (IsDeserializing) return;
            // The entity leaves the previous unit's list before it joins the new one. The Contains
            // checks keep it from being removed twice or listed twice.
            if (previousValue != null && previousValue.EstructurasUnidadesGestion.Contains(this)) previousValue.EstructurasUnidadesGestion.Remove(this);
            if (UnidadGestion != null)
            {
                // Added only if it is missing, so re-running the fixup for the same unit leaves a
                // single entry.
                if (!UnidadGestion.EstructurasUnidadesGestion.Contains(this)) UnidadGestion.EstructurasUnidadesGestion.Add(this);
                IDUnidadGestion = UnidadGestion.IDUnidadGestion;
            }
            else
            {
                // A cleared unit sets the nullable key to null, unlike IDCategoria.
                IDUnidadGestion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion") && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                else
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled) UnidadGestion.StartTracking();
            }
        }

        /// <summary>
        /// Handles CollectionChanged for Valores; it receives both new and old items of a change.
        /// </summary>
        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Unlike the reference fixups, this one exits completely while tracking is off. It
            // sets no back-reference on ValorCategoria items and only records membership changes.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (ValorCategoria item in e.NewItems)
                {
                    // An added value is made to track before its addition is recorded.
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                }
            // Removed items are recorded as removals and are not otherwise changed.
            if (e.OldItems != null)
                foreach (ValorCategoria item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list; callers that iterate it need a null check.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Hashes by the key once it is positive, and by reference before that, so the hash
            // changes when the first key is assigned. A key above int.MaxValue is truncated in an
            // unchecked context.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

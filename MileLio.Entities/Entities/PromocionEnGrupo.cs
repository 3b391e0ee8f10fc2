/*
 * Holds one row that links a Promocion to a PromocionesGrupo, with an order value, an optional
 * TipoEmpleado and two optional decimal percentages, as a serializable entity that tracks its own
 * changes. Every scalar setter hands the old value to the ChangeTracker and then calls
 * OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted. Assigning a
 * reference property stores it first and then runs its Fixup method, which copies the related key
 * into the matching ID property and records the previous reference. Assigning an ID that no longer
 * matches the loaded reference drops that reference. All fixup is skipped between
 * OnDeserializingMethod and OnDeserializedMethod, and the second callback turns tracking on.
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
    public partial class PromocionEnGrupo : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDPromocionEnGrupo, and both name members return that
        /// property's name as a string. HasOnePropertyID is always true, so the key is this one
        /// column.
        /// </summary>
        public long ID { get { return _iDPromocionEnGrupo; } }
        public static string StaticIDPropertyName { get { return "IDPromocionEnGrupo"; } }
        public string IDPropertyName { get { return "IDPromocionEnGrupo"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPromocionEnGrupo;
        [DataMember]
        public long IDPromocionEnGrupo
        {
            get { return _iDPromocionEnGrupo; }
            set
            {
                if (_iDPromocionEnGrupo != value)
                {
                    // Once tracking is enabled, the key may change only while the entity is Added;
                    // in any other state the setter throws before assigning. Unlike the other
                    // columns, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPromocionEnGrupo' is part of the object's key and cannot be changed.");
                    _iDPromocionEnGrupo = value;
                    OnPropertyChanged("IDPromocionEnGrupo");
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
                    // Every data and audit setter follows the same order: return on an equal
                    // value, pass the old value to RecordOriginalValue, then overwrite it and
                    // notify. Swapping the middle two steps would record the new value as the
                    // original.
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
                // Lifted != on long? treats null as different from any number, so setting 5 over
                // null records null as the original and raises the change.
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

        private long _orden;
        [DataMember]
        public long Orden
        {
            get { return _orden; }
            set
            {
                if (_orden != value)
                {
                    ChangeTracker.RecordOriginalValue("Orden", _orden);
                    _orden = value;
                    OnPropertyChanged("Orden");
                }
            }
        }

        private long _iDPromocionesGrupo;
        [DataMember]
        public long IDPromocionesGrupo
        {
            get { return _iDPromocionesGrupo; }
            set
            {
                if (_iDPromocionesGrupo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocionesGrupo", _iDPromocionesGrupo);
                    // Keeps the reference in line with the key. If a different group id is
                    // assigned while a loaded PromocionesGrupo carries another id, the reference
                    // is set to null, and its fixup removes this row from that group's
                    // PromocionesEnGrupo. When FixupPromocionesGrupo itself sets this property,
                    // the ids already match, so the new reference is kept. The check is skipped
                    // during deserialization, while key and reference are both being read in.
                    if (!IsDeserializing && PromocionesGrupo != null && PromocionesGrupo.IDPromocionesGrupo != value) PromocionesGrupo = null;
                    _iDPromocionesGrupo = value;
                    OnPropertyChanged("IDPromocionesGrupo");
                }
            }
        }

        private long? _iDTipoEmpleado;
        [DataMember]
        public long? IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    // Applies the same mismatch rule to the optional TipoEmpleado key and its
                    // reference.
                    if (!IsDeserializing && TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value) TipoEmpleado = null;
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }

        private decimal? _ptajeComision;
        [DataMember]
        public decimal? PtajeComision
        {
            get { return _ptajeComision; }
            set
            {
                if (_ptajeComision != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajeComision", _ptajeComision);
                    _ptajeComision = value;
                    OnPropertyChanged("PtajeComision");
                }
            }
        }

        private decimal? _ptajePagaTercero;
        [DataMember]
        public decimal? PtajePagaTercero
        {
            get { return _ptajePagaTercero; }
            set
            {
                if (_ptajePagaTercero != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajePagaTercero", _ptajePagaTercero);
                    _ptajePagaTercero = value;
                    OnPropertyChanged("PtajePagaTercero");
                }
            }
        }

        private long _iDPromocion;
        [DataMember]
        public long IDPromocion
        {
            get { return _iDPromocion; }
            set
            {
                if (_iDPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocion", _iDPromocion);
                    // Applies the same mismatch rule to Promocion. Note that FixupPromocion writes
                    // this key only when a Promocion is assigned, never when the reference is
                    // cleared.
                    if (!IsDeserializing && Promocion != null && Promocion.IDPromocion != value) Promocion = null;
                    _iDPromocion = value;
                    OnPropertyChanged("IDPromocion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Promocion _promocion;
        [DataMember]
        public Promocion Promocion
        {
            get { return _promocion; }
            set
            {
                // Compares by reference, so a distinct instance counts as a change even if Equals
                // would match it. The field is assigned before FixupPromocion runs, so the fixup
                // reads the new value and receives the old one as its argument.
                if (!ReferenceEquals(_promocion, value))
                {
                    var previousValue = _promocion;
                    _promocion = value;
                    FixupPromocion(previousValue);
                    // Reference changes raise PropertyChanged without touching the entity state.
                    // The entity becomes Modified only when the fixup changes the key through its
                    // ID setter.
                    OnNavigationPropertyChanged("Promocion");
                }
            }
        }

        private PromocionesGrupo _promocionesGrupo;
        [DataMember]
        public PromocionesGrupo PromocionesGrupo
        {
            get { return _promocionesGrupo; }
            set
            {
                if (!ReferenceEquals(_promocionesGrupo, value))
                {
                    var previousValue = _promocionesGrupo;
                    _promocionesGrupo = value;
                    FixupPromocionesGrupo(previousValue);
                    OnNavigationPropertyChanged("PromocionesGrupo");
                }
            }
        }

        private TipoEmpleado _tipoEmpleado;
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    var previousValue = _tipoEmpleado;
                    _tipoEmpleado = value;
                    FixupTipoEmpleado(previousValue);
                    OnNavigationPropertyChanged("TipoEmpleado");
                }
            }
        }

        /// <summary>
        /// Holds other PromocionEnGrupo rows. Its fixup only records additions and removals and
        /// changes nothing on the items.
        /// </summary>
        private TrackableCollection<PromocionEnGrupo> _promocionesDeshabilita;
        [DataMember]
        public TrackableCollection<PromocionEnGrupo> PromocionesDeshabilita
        {
            get
            {
                // The collection is created on first read and wired to its fixup handler, so
                // ClearNavigationProperties and other callers never get null.
                if (_promocionesDeshabilita == null)
                {
                    _promocionesDeshabilita = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesDeshabilita.CollectionChanged += FixupPromocionesDeshabilita;
                }
                return _promocionesDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_promocionesDeshabilita, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is raised. The handler is moved from the old instance to
                    // the new one, so only the current collection's edits are recorded, and the
                    // PropertyChanged notice is suppressed under ManualPropertySet.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesDeshabilita != null) _promocionesDeshabilita.CollectionChanged -= FixupPromocionesDeshabilita;
                    _promocionesDeshabilita = value;
                    if (_promocionesDeshabilita != null) _promocionesDeshabilita.CollectionChanged += FixupPromocionesDeshabilita;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesDeshabilita");
                }
            }
        }

        private TrackableCollection<PlanPagos> _planesPagosDeshabilita;
        [DataMember]
        public TrackableCollection<PlanPagos> PlanesPagosDeshabilita
        {
            get
            {
                // Follows the same lazy creation and replacement rules as PromocionesDeshabilita,
                // for PlanPagos items.
                if (_planesPagosDeshabilita == null)
                {
                    _planesPagosDeshabilita = new TrackableCollection<PlanPagos>();
                    _planesPagosDeshabilita.CollectionChanged += FixupPlanesPagosDeshabilita;
                }
                return _planesPagosDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_planesPagosDeshabilita, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_planesPagosDeshabilita != null) _planesPagosDeshabilita.CollectionChanged -= FixupPlanesPagosDeshabilita;
                    _planesPagosDeshabilita = value;
                    if (_planesPagosDeshabilita != null) _planesPagosDeshabilita.CollectionChanged += FixupPlanesPagosDeshabilita;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PlanesPagosDeshabilita");
                }
            }
        }

        private TrackableCollection<PromocionFinanciera> _promocionesFinancieraDeshabilita;
        [DataMember]
        public TrackableCollection<PromocionFinanciera> PromocionesFinancieraDeshabilita
        {
            get
            {
                // Follows the same lazy creation and replacement rules as PromocionesDeshabilita,
                // for PromocionFinanciera items.
                if (_promocionesFinancieraDeshabilita == null)
                {
                    _promocionesFinancieraDeshabilita = new TrackableCollection<PromocionFinanciera>();
                    _promocionesFinancieraDeshabilita.CollectionChanged += FixupPromocionesFinancieraDeshabilita;
                }
                return _promocionesFinancieraDeshabilita;
            }
            set
            {
                if (!ReferenceEquals(_promocionesFinancieraDeshabilita, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesFinancieraDeshabilita != null) _promocionesFinancieraDeshabilita.CollectionChanged -= FixupPromocionesFinancieraDeshabilita;
                    _promocionesFinancieraDeshabilita = value;
                    if (_promocionesFinancieraDeshabilita != null) _promocionesFinancieraDeshabilita.CollectionChanged += FixupPromocionesFinancieraDeshabilita;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesFinancieraDeshabilita");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any state other than Added or Deleted becomes Modified, so a new row still reads as
            // an insert and a deleted row as a delete. For example, editing Orden on a loaded row
            // makes it Modified, while on a new row it stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The explicit interface event forwards to the private _propertyChanged, which both notify
        /// methods raise only when it has subscribers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first use and subscribed to HandleObjectStateChanging.
                // The setter moves that subscription when the tracker is replaced, for instance
                // when the serializer sets this DataMember, so a tracker no longer attached cannot
                // clear this entity's references.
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
        /// True only between the two serialization callbacks. Every fixup and the ID setters'
        /// reference checks test it, so references rebuilt by the serializer are left as read.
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
            // Clears the flag first so later assignments run their fixups. Turning tracking on
            // means key changes now throw unless the entity is Added, and collection edits are
            // recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted clears the references and collections; other state changes
            // are ignored here.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Setting PromocionesGrupo to null runs its fixup, which removes this row from the group's
        /// PromocionesEnGrupo. Clearing Promocion leaves IDPromocion unchanged, and clearing
        /// PromocionesGrupo leaves IDPromocionesGrupo unchanged, while clearing TipoEmpleado also
        /// sets IDTipoEmpleado to null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Promocion = null;
            PromocionesGrupo = null;
            TipoEmpleado = null;
            PromocionesDeshabilita.Clear();
            PlanesPagosDeshabilita.Clear();
            PromocionesFinancieraDeshabilita.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// With tracking on, the method compares the stored original for Promocion with the new
        /// reference. Trace: A→B finds no entry equal to B, so it records A; a later B→A finds A
        /// stored, so it removes the entry, which undoes the recorded change. It also starts
        /// tracking on a newly linked Promocion that is not tracked yet.
        /// </summary>
        private void FixupPromocion(Promocion previousValue)
        {
            if (IsDeserializing) return;
            if (Promocion != null)
            {
                IDPromocion = Promocion.IDPromocion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Promocion") && ChangeTracker.OriginalValues["Promocion"] == Promocion)
                    ChangeTracker.OriginalValues.Remove("Promocion");
                else
                    ChangeTracker.RecordOriginalValue("Promocion", previousValue);
                if (Promocion != null && !Promocion.ChangeTracker.ChangeTrackingEnabled) Promocion.StartTracking();
            }
        }

        /// <summary>
        /// Keeps both sides in step. The row leaves the previous group's PromocionesEnGrupo and
        /// joins the new group's, with the Contains checks preventing a double removal or a
        /// duplicate entry. IDPromocionesGrupo then takes the group's id.
        /// </summary>
        private void FixupPromocionesGrupo(PromocionesGrupo previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.PromocionesEnGrupo.Contains(this)) previousValue.PromocionesEnGrupo.Remove(this);
            if (PromocionesGrupo != null)
            {
                if (!PromocionesGrupo.PromocionesEnGrupo.Contains(this)) PromocionesGrupo.PromocionesEnGrupo.Add(this);
                IDPromocionesGrupo = PromocionesGrupo.IDPromocionesGrupo;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PromocionesGrupo") && ChangeTracker.OriginalValues["PromocionesGrupo"] == PromocionesGrupo)
                    ChangeTracker.OriginalValues.Remove("PromocionesGrupo");
                else
                    ChangeTracker.RecordOriginalValue("PromocionesGrupo", previousValue);
                if (PromocionesGrupo != null && !PromocionesGrupo.ChangeTracker.ChangeTrackingEnabled) PromocionesGrupo.StartTracking();
            }
        }

        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            if (IsDeserializing) return;
            // TipoEmpleado is optional, so a null reference also sets IDTipoEmpleado to null. The
            // ID setter then finds no loaded reference and leaves the reference untouched.
            if (TipoEmpleado != null)
            {
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
            else
            {
                IDTipoEmpleado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado") && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                else
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled) TipoEmpleado.StartTracking();
            }
        }

        private void FixupPromocionesDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returns early while deserializing or while tracking is off, so items added before
            // tracking starts are never recorded. Each added item starts tracking before it is
            // recorded.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("PromocionesDeshabilita", item);
                }
            if (e.OldItems != null)
                foreach (PromocionEnGrupo item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesDeshabilita", item);
        }

        private void FixupPlanesPagosDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Applies the same recording rules as FixupPromocionesDeshabilita, for PlanPagos
            // items.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (PlanPagos item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("PlanesPagosDeshabilita", item);
                }
            if (e.OldItems != null)
                foreach (PlanPagos item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("PlanesPagosDeshabilita", item);
        }

        private void FixupPromocionesFinancieraDeshabilita(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Applies the same recording rules as FixupPromocionesDeshabilita, for
            // PromocionFinanciera items.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (PromocionFinanciera item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("PromocionesFinancieraDeshabilita", item);
                }
            if (e.OldItems != null)
                foreach (PromocionFinanciera item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesFinancieraDeshabilita", item);
        }

        #endregion

        /// <summary>
        /// The method is virtual and empty. Calling it performs no checks and has no effect unless
        /// a subclass overrides it.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must handle null to mean that no
            // unique keys are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, not decided by reference.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A row with ID > 0 hashes to its ID cast to int, so ID 42 gives 42. A row with ID 0
            // uses base.GetHashCode() instead.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

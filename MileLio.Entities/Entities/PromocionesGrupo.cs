/*
 * Holds a promotion group record with audit fields, validity dates, a commission-type code and
 * links to one Empresa, its PromocionEnGrupo entries and its Sucursal list. It reports every edit
 * to a per-entity ObjectChangeTracker. Each scalar setter ignores unchanged values, passes the old
 * value to the tracker, stores the new one and calls OnPropertyChanged, which marks the entity
 * Modified unless it is Added or Deleted. Navigation setters and collection events go through the
 * Fixup methods, which keep the foreign key and back-references in step and record additions and
 * removals. During DataContract deserialization those fixups are skipped, and tracking is switched
 * on once it ends.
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
    public partial class PromocionesGrupo : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Single-column key: ID, IDPropertyName and the static members all point at
        /// IDPromocionesGrupo, so code working through the entity interfaces can find the key by
        /// name.
        /// </summary>
        public long ID { get { return _iDPromocionesGrupo; } }
        public static string StaticIDPropertyName { get { return "IDPromocionesGrupo"; } }
        public string IDPropertyName { get { return "IDPromocionesGrupo"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPromocionesGrupo;
        [DataMember]
        public long IDPromocionesGrupo
        {
            get { return _iDPromocionesGrupo; }
            set
            {
                if (_iDPromocionesGrupo != value)
                {
                    // Unlike the other setters, the key records no original value. Once tracking
                    // is on, it may change only while the entity is still Added; otherwise this
                    // throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPromocionesGrupo' is part of the object's key and cannot be changed.");
                    _iDPromocionesGrupo = value;
                    OnPropertyChanged("IDPromocionesGrupo");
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
                    // The value is recorded before the field is overwritten, so the tracker
                    // receives the pre-edit value. Every scalar setter below follows the same
                    // pattern.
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
                    // A loaded Empresa whose key differs from the new IDEmpresa is dropped, so the
                    // reference and foreign key never disagree. For example, if Empresa has
                    // IDEmpresa 3 and this is set to 7, Empresa becomes null. The check is skipped
                    // while deserializing.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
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

        private DateTime _vigenciaDesde;
        [DataMember]
        public DateTime VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                if (_vigenciaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }

        private DateTime? _vigenciaHasta;
        [DataMember]
        public DateTime? VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                if (_vigenciaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }

        /// <summary>
        /// This is the raw int storage of the commission type. TipoPromocionComision at the end
        /// exposes it as the enum and carries no DataMember, so only this int is serialized.
        /// </summary>
        private int _tTipoPromocionComision;
        [DataMember]
        public int tTipoPromocionComision
        {
            get { return _tTipoPromocionComision; }
            set
            {
                if (_tTipoPromocionComision != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoPromocionComision", _tTipoPromocionComision);
                    _tTipoPromocionComision = value;
                    OnPropertyChanged("tTipoPromocionComision");
                }
            }
        }

        #endregion
        #region Navigation Properties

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
                    // The field is assigned before FixupEmpresa runs. As a result, the key it
                    // copies into IDEmpresa matches Empresa, and the IDEmpresa setter's mismatch
                    // check keeps the new reference.
                    FixupEmpresa(previousValue);
                    // Navigation changes only raise PropertyChanged and do not mark the entity
                    // Modified themselves; an IDEmpresa change made by the fixup does.
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private TrackableCollection<PromocionEnGrupo> _promocionesEnGrupo;
        [DataMember]
        public TrackableCollection<PromocionEnGrupo> PromocionesEnGrupo
        {
            get
            {
                // The collection is created lazily and wired to FixupPromocionesEnGrupo, so
                // reading the property never yields null and later adds and removes are fixed up.
                if (_promocionesEnGrupo == null)
                {
                    _promocionesEnGrupo = new TrackableCollection<PromocionEnGrupo>();
                    _promocionesEnGrupo.CollectionChanged += FixupPromocionesEnGrupo;
                }
                return _promocionesEnGrupo;
            }
            set
            {
                if (!ReferenceEquals(_promocionesEnGrupo, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker's ManualPropertySet flag is raised. The handler is moved from the
                    // old collection to the new one, so only the current collection drives fixups.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesEnGrupo != null) _promocionesEnGrupo.CollectionChanged -= FixupPromocionesEnGrupo;
                    _promocionesEnGrupo = value;
                    if (_promocionesEnGrupo != null) _promocionesEnGrupo.CollectionChanged += FixupPromocionesEnGrupo;
                    // With ManualPropertySet raised, the swap happens without a change
                    // notification.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesEnGrupo");
                }
            }
        }

        private TrackableCollection<Sucursal> _sucursales;
        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                // Follows the same lazy creation and replacement rules as PromocionesEnGrupo, but
                // is wired to FixupSucursales.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<Sucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sucursales != null) _sucursales.CollectionChanged -= FixupSucursales;
                    _sucursales = value;
                    if (_sucursales != null) _sucursales.CollectionChanged += FixupSucursales;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted states are left untouched, so a pending insert or delete stays
            // one; any other state becomes Modified.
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
                // Created on first access and subscribed to HandleObjectStateChanging. The setter
                // moves that subscription when a tracker is supplied, for instance by the
                // serializer, so entering Deleted still clears navigation.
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
            // While this is true, the mismatch check in IDEmpresa and all three fixup methods do
            // nothing, so incoming data is stored as received.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // The flag is cleared first, then tracking is switched on so that edits to the
            // received entity are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches Empresa and empties both collections.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Empresa = null;
            PromocionesEnGrupo.Clear();
            Sucursales.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupEmpresa(Empresa previousValue)
        {
            // Returns early while deserializing. A non-null Empresa pushes its key into IDEmpresa;
            // a null Empresa leaves IDEmpresa as it was.
            if (IsDeserializing) return;
            if (Empresa != null)
            {
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the value already held as original, that entry
                // is removed, undoing the change; otherwise the replaced value is passed to
                // RecordOriginalValue. For example, changing A to B records A, and then changing B
                // back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                // A newly attached Empresa is put under tracking so that its own edits are
                // recorded too.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        private void FixupPromocionesEnGrupo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (PromocionEnGrupo item in e.NewItems)
                {
                    // Adding a child sets its PromocionesGrupo back-reference to this group, so
                    // both sides agree whichever side was edited.
                    item.PromocionesGrupo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesEnGrupo", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PromocionEnGrupo item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a child
                    // already moved to another group keeps its new parent.
                    if (ReferenceEquals(item.PromocionesGrupo, this)) item.PromocionesGrupo = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesEnGrupo", item);
                }
        }

        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Unlike PromocionesEnGrupo, Sucursal items get no back-reference, and nothing at all
            // happens while tracking is off. With tracking on, additions start tracking on the
            // item, and both additions and removals are recorded.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (Sucursal item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                }
            if (e.OldItems != null)
                foreach (Sucursal item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers get no unique constraints for
            // this entity unless a subclass overrides this.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is used as the hash, e.g. ID 42 gives 42; an ID of 0 or less falls
            // back to the default object hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public TipoPromocionComision TipoPromocionComision
        {
            // Casts the stored int in both directions. An int with no matching enum member still
            // converts and yields an unnamed enum value.
            get { return (TipoPromocionComision)tTipoPromocionComision; }
            set { tTipoPromocionComision = (int)value; }
        }
    }
}

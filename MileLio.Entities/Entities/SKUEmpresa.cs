/*
 * Defines a serializable, change-tracked entity keyed by IDSKUEmpresa with audit fields, EsSaldo
 * and Borrado flags, foreign-key ids, eight single references, five child collections, and static
 * helpers that build a display name from text parts. Each reference setter stores the new object
 * and calls a Fixup method. Where an inverse collection exists, that method moves this entity out
 * of the old object's collection and into the new one's, and it copies the referenced id into the
 * matching foreign-key property and records the previous reference with the ChangeTracker. Going
 * the other way, assigning a foreign-key id that differs from the loaded reference's id drops the
 * reference. Collection changes run their own Fixup handlers, which set the child's back-reference
 * and record additions and removals. Every Fixup does nothing while IsDeserializing is true, and a
 * move to the Deleted state detaches the references and empties the collections.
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
    public partial class SKUEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes the key without a setter, and the name properties let generic code find the
        /// key property by its string name.
        /// </summary>
        public long ID { get { return _iDSKUEmpresa; } }
        public static string StaticIDPropertyName { get { return "IDSKUEmpresa"; } }
        public string IDPropertyName { get { return "IDSKUEmpresa"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        /// <summary>
        /// Key field. Its setter records no original value and throws once tracking is enabled
        /// unless the entity is still Added, so the key must be set before tracking starts or while
        /// the entity is new.
        /// </summary>
        private long _iDSKUEmpresa;
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSKUEmpresa' is part of the object's key and cannot be changed.");
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        /// <summary>
        /// Each scalar setter below returns early for an equal value. Otherwise it hands the
        /// current value to the tracker before overwriting it, then calls OnPropertyChanged, which
        /// turns Unchanged into Modified.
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

        private bool _esSaldo;
        [DataMember]
        public bool EsSaldo
        {
            get { return _esSaldo; }
            set
            {
                if (_esSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
                    _esSaldo = value;
                    OnPropertyChanged("EsSaldo");
                }
            }
        }

        /// <summary>
        /// Foreign-key setters add one step before the write. If a ProductoEmpresa is loaded and
        /// its own id differs from the new value, the reference is set to null, which runs
        /// FixupProductoEmpresa and removes this entity from that object's SKUsEmpresa. For
        /// example, with ProductoEmpresa id 7 loaded, assigning 9 drops the reference and assigning
        /// 7 keeps it. While deserializing the step is skipped, so references restored by the
        /// serializer are never dropped here.
        /// </summary>
        private long _iDProductoEmpresa;
        [DataMember]
        public long IDProductoEmpresa
        {
            get { return _iDProductoEmpresa; }
            set
            {
                if (_iDProductoEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProductoEmpresa", _iDProductoEmpresa);
                    if (!IsDeserializing && ProductoEmpresa != null && ProductoEmpresa.IDProductoEmpresa != value) ProductoEmpresa = null;
                    _iDProductoEmpresa = value;
                    OnPropertyChanged("IDProductoEmpresa");
                }
            }
        }

        /// <summary>
        /// This applies the same rule against the loaded SKU's IDSKU. FixupSKU writes this id only
        /// when a SKU is attached, so clearing SKU leaves the id as it was.
        /// </summary>
        private long _iDSKU;
        [DataMember]
        public long IDSKU
        {
            get { return _iDSKU; }
            set
            {
                if (_iDSKU != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKU", _iDSKU);
                    if (!IsDeserializing && SKU != null && SKU.IDSKU != value) SKU = null;
                    _iDSKU = value;
                    OnPropertyChanged("IDSKU");
                }
            }
        }

        /// <summary>
        /// This applies the same rule against Calidad.IDCalidad. The id is not nullable, and
        /// FixupCalidad only writes it when a Calidad is assigned.
        /// </summary>
        private long _iDCalidad;
        [DataMember]
        public long IDCalidad
        {
            get { return _iDCalidad; }
            set
            {
                if (_iDCalidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCalidad", _iDCalidad);
                    if (!IsDeserializing && Calidad != null && Calidad.IDCalidad != value) Calidad = null;
                    _iDCalidad = value;
                    OnPropertyChanged("IDCalidad");
                }
            }
        }

        /// <summary>
        /// This nullable id is compared with the loaded unit's IDUnidad, so assigning null while a
        /// unit is loaded counts as a difference and drops the reference. When FixupUnidadStock
        /// writes this id itself, the unit's IDUnidad equals the new value, so the check keeps the
        /// reference and the two setters do not call each other again.
        /// </summary>
        private long? _iDUnidadStock;
        [DataMember]
        public long? IDUnidadStock
        {
            get { return _iDUnidadStock; }
            set
            {
                if (_iDUnidadStock != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadStock", _iDUnidadStock);
                    if (!IsDeserializing && UnidadStock != null && UnidadStock.IDUnidad != value) UnidadStock = null;
                    _iDUnidadStock = value;
                    OnPropertyChanged("IDUnidadStock");
                }
            }
        }

        /// <summary>
        /// This is the same pairing with UnidadVentas, which FixupUnidadVentas keeps in step,
        /// writing null when the unit is cleared.
        /// </summary>
        private long? _iDUnidadVentas;
        [DataMember]
        public long? IDUnidadVentas
        {
            get { return _iDUnidadVentas; }
            set
            {
                if (_iDUnidadVentas != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadVentas", _iDUnidadVentas);
                    if (!IsDeserializing && UnidadVentas != null && UnidadVentas.IDUnidad != value) UnidadVentas = null;
                    _iDUnidadVentas = value;
                    OnPropertyChanged("IDUnidadVentas");
                }
            }
        }

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        /// <summary>
        /// Like the unit ids, this is nullable, and FixupEmpresa writes null here when Empresa is
        /// cleared.
        /// </summary>
        private long? _iDEmpresa;
        [DataMember]
        public long? IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        /// <summary>
        /// This is checked against Lote.IDLote, and FixupLote writes null here when Lote is
        /// cleared.
        /// </summary>
        private long? _iDLote;
        [DataMember]
        public long? IDLote
        {
            get { return _iDLote; }
            set
            {
                if (_iDLote != value)
                {
                    ChangeTracker.RecordOriginalValue("IDLote", _iDLote);
                    if (!IsDeserializing && Lote != null && Lote.IDLote != value) Lote = null;
                    _iDLote = value;
                    OnPropertyChanged("IDLote");
                }
            }
        }

        /// <summary>
        /// This is checked against Costo.IDCosto, and FixupCosto writes null here when Costo is
        /// cleared.
        /// </summary>
        private long? _iDCosto;
        [DataMember]
        public long? IDCosto
        {
            get { return _iDCosto; }
            set
            {
                if (_iDCosto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCosto", _iDCosto);
                    if (!IsDeserializing && Costo != null && Costo.IDCosto != value) Costo = null;
                    _iDCosto = value;
                    OnPropertyChanged("IDCosto");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Reference setters compare by reference, so assigning a different instance that stands
        /// for the same unit still runs the fixup. The field is written before FixupUnidadStock
        /// runs because the fixup reads the new value through the property and receives only the
        /// old one as its argument. OnNavigationPropertyChanged then notifies listeners without
        /// touching the state.
        /// </summary>
        private Unidad _unidadStock;
        [DataMember]
        public Unidad UnidadStock
        {
            get { return _unidadStock; }
            set
            {
                if (!ReferenceEquals(_unidadStock, value))
                {
                    var previousValue = _unidadStock;
                    _unidadStock = value;
                    FixupUnidadStock(previousValue);
                    OnNavigationPropertyChanged("UnidadStock");
                }
            }
        }

        private Unidad _unidadVentas;
        [DataMember]
        public Unidad UnidadVentas
        {
            get { return _unidadVentas; }
            set
            {
                if (!ReferenceEquals(_unidadVentas, value))
                {
                    var previousValue = _unidadVentas;
                    _unidadVentas = value;
                    FixupUnidadVentas(previousValue);
                    OnNavigationPropertyChanged("UnidadVentas");
                }
            }
        }

        private ProductoEmpresa _productoEmpresa;
        [DataMember]
        public ProductoEmpresa ProductoEmpresa
        {
            get { return _productoEmpresa; }
            set
            {
                if (!ReferenceEquals(_productoEmpresa, value))
                {
                    var previousValue = _productoEmpresa;
                    _productoEmpresa = value;
                    FixupProductoEmpresa(previousValue);
                    OnNavigationPropertyChanged("ProductoEmpresa");
                }
            }
        }

        private SKU _sKU;
        [DataMember]
        public SKU SKU
        {
            get { return _sKU; }
            set
            {
                if (!ReferenceEquals(_sKU, value))
                {
                    var previousValue = _sKU;
                    _sKU = value;
                    FixupSKU(previousValue);
                    OnNavigationPropertyChanged("SKU");
                }
            }
        }

        /// <summary>
        /// The fixups for Calidad, Costo, Empresa and Lote touch only this side. They update the id
        /// and the tracker but add nothing to a collection on the referenced object.
        /// </summary>
        private Calidad _calidad;
        [DataMember]
        public Calidad Calidad
        {
            get { return _calidad; }
            set
            {
                if (!ReferenceEquals(_calidad, value))
                {
                    var previousValue = _calidad;
                    _calidad = value;
                    FixupCalidad(previousValue);
                    OnNavigationPropertyChanged("Calidad");
                }
            }
        }

        private Costo _costo;
        [DataMember]
        public Costo Costo
        {
            get { return _costo; }
            set
            {
                if (!ReferenceEquals(_costo, value))
                {
                    var previousValue = _costo;
                    _costo = value;
                    FixupCosto(previousValue);
                    OnNavigationPropertyChanged("Costo");
                }
            }
        }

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
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private Lote _lote;
        [DataMember]
        public Lote Lote
        {
            get { return _lote; }
            set
            {
                if (!ReferenceEquals(_lote, value))
                {
                    var previousValue = _lote;
                    _lote = value;
                    FixupLote(previousValue);
                    OnNavigationPropertyChanged("Lote");
                }
            }
        }

        /// <summary>
        /// Collections are created on first read with their Fixup handler attached, so
        /// CodigosBarras is never null to callers and every add or remove runs FixupCodigosBarras.
        /// </summary>
        private TrackableCollection<CodigoBarra> _codigosBarras;
        [DataMember]
        public TrackableCollection<CodigoBarra> CodigosBarras
        {
            get
            {
                if (_codigosBarras == null)
                {
                    _codigosBarras = new TrackableCollection<CodigoBarra>();
                    _codigosBarras.CollectionChanged += FixupCodigosBarras;
                }
                return _codigosBarras;
            }
            // Replacing the whole collection throws while tracking is enabled, unless the
            // tracker's ManualPropertySet flag is raised. The handler moves from the old
            // collection to the new one, so only the current collection drives fixups. Listeners
            // are notified only when ManualPropertySet is false. Items already inside the assigned
            // collection raise no add event, so no back-reference is set for them here.
            set
            {
                if (!ReferenceEquals(_codigosBarras, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_codigosBarras != null) _codigosBarras.CollectionChanged -= FixupCodigosBarras;
                    _codigosBarras = value;
                    if (_codigosBarras != null) _codigosBarras.CollectionChanged += FixupCodigosBarras;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CodigosBarras");
                }
            }
        }

        private TrackableCollection<PrecioSKU> _precios;
        [DataMember]
        public TrackableCollection<PrecioSKU> Precios
        {
            get
            {
                if (_precios == null)
                {
                    _precios = new TrackableCollection<PrecioSKU>();
                    _precios.CollectionChanged += FixupPrecios;
                }
                return _precios;
            }
            set
            {
                if (!ReferenceEquals(_precios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_precios != null) _precios.CollectionChanged -= FixupPrecios;
                    _precios = value;
                    if (_precios != null) _precios.CollectionChanged += FixupPrecios;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Precios");
                }
            }
        }

        /// <summary>
        /// The same creation and replacement rules apply here, but FixupPropiedades sets no
        /// back-reference on its items and only records changes with the tracker.
        /// </summary>
        private TrackableCollection<PropiedadProducto> _propiedades;
        [DataMember]
        public TrackableCollection<PropiedadProducto> Propiedades
        {
            get
            {
                if (_propiedades == null)
                {
                    _propiedades = new TrackableCollection<PropiedadProducto>();
                    _propiedades.CollectionChanged += FixupPropiedades;
                }
                return _propiedades;
            }
            set
            {
                if (!ReferenceEquals(_propiedades, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_propiedades != null) _propiedades.CollectionChanged -= FixupPropiedades;
                    _propiedades = value;
                    if (_propiedades != null) _propiedades.CollectionChanged += FixupPropiedades;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Propiedades");
                }
            }
        }

        private TrackableCollection<SKUSucursal> _sucursales;
        [DataMember]
        public TrackableCollection<SKUSucursal> Sucursales
        {
            get
            {
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<SKUSucursal>();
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

        private TrackableCollection<SKUEmpresaFalla> _fallas;
        [DataMember]
        public TrackableCollection<SKUEmpresaFalla> Fallas
        {
            get
            {
                if (_fallas == null)
                {
                    _fallas = new TrackableCollection<SKUEmpresaFalla>();
                    _fallas.CollectionChanged += FixupFallas;
                }
                return _fallas;
            }
            set
            {
                if (!ReferenceEquals(_fallas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_fallas != null) _fallas.CollectionChanged -= FixupFallas;
                    _fallas = value;
                    if (_fallas != null) _fallas.CollectionChanged += FixupFallas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Fallas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Scalar changes move the state to Modified unless it is Added or Deleted. For example, an
        /// Unchanged entity given a new EsSaldo becomes Modified, while an Added one stays Added.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reference and collection changes only raise PropertyChanged and do not set Modified by
        /// themselves. A fixup that writes a different foreign-key id does change the state,
        /// through that id's setter and OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The tracker is created lazily on first read and subscribed to HandleObjectStateChanging.
        /// Replacing it unsubscribes the old tracker first, so only the current tracker can trigger
        /// ClearNavigationProperties.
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
        /// This is true only between the serializer's OnDeserializing and OnDeserialized callbacks.
        /// While it is set, every Fixup method returns at once and the foreign-key setters stop
        /// dropping references.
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
            // Tracking is switched on only after every member has been read. From then on,
            // replacing a collection throws unless ManualPropertySet is raised, and the key can
            // change only while the entity is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Only a move to Deleted detaches references and collections; other transitions are
        /// ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Setting each reference to null runs its fixup, which removes this entity from the
        /// inverse collections on Unidad, ProductoEmpresa and SKU and nulls the nullable ids.
        /// IDProductoEmpresa, IDSKU and IDCalidad keep their values, because their fixups only
        /// write an id for a non-null reference. Each child collection is then emptied with Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            UnidadStock = null;
            UnidadVentas = null;
            ProductoEmpresa = null;
            SKU = null;
            Calidad = null;
            Costo = null;
            Empresa = null;
            Lote = null;
            CodigosBarras.Clear();
            Precios.Clear();
            Propiedades.Clear();
            Sucursales.Clear();
            Fallas.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Order matters here. This entity leaves the old unit's SKUsEmpresaUnidadStock, then joins
        /// the new unit's, where the Contains check avoids a duplicate if the entry is already
        /// there. Only after that is IDUnidadStock copied from the unit, or set to null.
        /// </summary>
        private void FixupUnidadStock(Unidad previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.SKUsEmpresaUnidadStock.Contains(this)) previousValue.SKUsEmpresaUnidadStock.Remove(this);
            if (UnidadStock != null)
            {
                if (!UnidadStock.SKUsEmpresaUnidadStock.Contains(this)) UnidadStock.SKUsEmpresaUnidadStock.Add(this);
                IDUnidadStock = UnidadStock.IDUnidad;
            }
            else
            {
                IDUnidadStock = null;
            }
            // If the reference now matches the value already stored as original, the entry is
            // removed because the change has been undone; otherwise the previous reference is
            // recorded. For example, replacing A with B records A, and setting A back finds A
            // stored and removes the record. A newly attached unit that is not yet tracked starts
            // tracking so it follows this entity.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadStock") && ChangeTracker.OriginalValues["UnidadStock"] == UnidadStock)
                    ChangeTracker.OriginalValues.Remove("UnidadStock");
                else
                    ChangeTracker.RecordOriginalValue("UnidadStock", previousValue);
                if (UnidadStock != null && !UnidadStock.ChangeTracker.ChangeTrackingEnabled) UnidadStock.StartTracking();
            }
        }

        /// <summary>
        /// This mirrors FixupUnidadStock for the sales unit and its SKUsEmpresaUnidadVenta
        /// collection.
        /// </summary>
        private void FixupUnidadVentas(Unidad previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.SKUsEmpresaUnidadVenta.Contains(this)) previousValue.SKUsEmpresaUnidadVenta.Remove(this);
            if (UnidadVentas != null)
            {
                if (!UnidadVentas.SKUsEmpresaUnidadVenta.Contains(this)) UnidadVentas.SKUsEmpresaUnidadVenta.Add(this);
                IDUnidadVentas = UnidadVentas.IDUnidad;
            }
            else
            {
                IDUnidadVentas = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadVentas") && ChangeTracker.OriginalValues["UnidadVentas"] == UnidadVentas)
                    ChangeTracker.OriginalValues.Remove("UnidadVentas");
                else
                    ChangeTracker.RecordOriginalValue("UnidadVentas", previousValue);
                if (UnidadVentas != null && !UnidadVentas.ChangeTracker.ChangeTrackingEnabled) UnidadVentas.StartTracking();
            }
        }

        /// <summary>
        /// Unlike the unit fixups, there is no else branch. IDProductoEmpresa is a non-nullable
        /// long, so clearing the reference leaves the old id in place.
        /// </summary>
        private void FixupProductoEmpresa(ProductoEmpresa previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.SKUsEmpresa.Contains(this)) previousValue.SKUsEmpresa.Remove(this);
            if (ProductoEmpresa != null)
            {
                if (!ProductoEmpresa.SKUsEmpresa.Contains(this)) ProductoEmpresa.SKUsEmpresa.Add(this);
                IDProductoEmpresa = ProductoEmpresa.IDProductoEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoEmpresa") && ChangeTracker.OriginalValues["ProductoEmpresa"] == ProductoEmpresa)
                    ChangeTracker.OriginalValues.Remove("ProductoEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("ProductoEmpresa", previousValue);
                if (ProductoEmpresa != null && !ProductoEmpresa.ChangeTracker.ChangeTrackingEnabled) ProductoEmpresa.StartTracking();
            }
        }

        /// <summary>
        /// This has the same shape as FixupProductoEmpresa, keeping SKU.SKUsEmpresa and IDSKU in
        /// step; a cleared SKU leaves IDSKU unchanged.
        /// </summary>
        private void FixupSKU(SKU previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.SKUsEmpresa.Contains(this)) previousValue.SKUsEmpresa.Remove(this);
            if (SKU != null)
            {
                if (!SKU.SKUsEmpresa.Contains(this)) SKU.SKUsEmpresa.Add(this);
                IDSKU = SKU.IDSKU;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKU") && ChangeTracker.OriginalValues["SKU"] == SKU)
                    ChangeTracker.OriginalValues.Remove("SKU");
                else
                    ChangeTracker.RecordOriginalValue("SKU", previousValue);
                if (SKU != null && !SKU.ChangeTracker.ChangeTrackingEnabled) SKU.StartTracking();
            }
        }

        /// <summary>
        /// Only this side is updated. No collection on Calidad is touched, and IDCalidad changes
        /// only when a Calidad is assigned.
        /// </summary>
        private void FixupCalidad(Calidad previousValue)
        {
            if (IsDeserializing) return;
            if (Calidad != null)
            {
                IDCalidad = Calidad.IDCalidad;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Calidad") && ChangeTracker.OriginalValues["Calidad"] == Calidad)
                    ChangeTracker.OriginalValues.Remove("Calidad");
                else
                    ChangeTracker.RecordOriginalValue("Calidad", previousValue);
                if (Calidad != null && !Calidad.ChangeTracker.ChangeTrackingEnabled) Calidad.StartTracking();
            }
        }

        /// <summary>
        /// Like FixupCalidad this is one-sided, but IDCosto is nullable, so clearing Costo also
        /// writes null to IDCosto.
        /// </summary>
        private void FixupCosto(Costo previousValue)
        {
            if (IsDeserializing) return;
            if (Costo != null)
            {
                IDCosto = Costo.IDCosto;
            }
            else
            {
                IDCosto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Costo") && ChangeTracker.OriginalValues["Costo"] == Costo)
                    ChangeTracker.OriginalValues.Remove("Costo");
                else
                    ChangeTracker.RecordOriginalValue("Costo", previousValue);
                if (Costo != null && !Costo.ChangeTracker.ChangeTrackingEnabled) Costo.StartTracking();
            }
        }

        /// <summary>
        /// Empresa and the nullable IDEmpresa get the same one-sided handling.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            if (Empresa != null)
            {
                IDEmpresa = Empresa.IDEmpresa;
            }
            else
            {
                IDEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        /// <summary>
        /// Lote and the nullable IDLote get the same one-sided handling.
        /// </summary>
        private void FixupLote(Lote previousValue)
        {
            if (IsDeserializing) return;
            if (Lote != null)
            {
                IDLote = Lote.IDLote;
            }
            else
            {
                IDLote = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Lote") && ChangeTracker.OriginalValues["Lote"] == Lote)
                    ChangeTracker.OriginalValues.Remove("Lote");
                else
                    ChangeTracker.RecordOriginalValue("Lote", previousValue);
                if (Lote != null && !Lote.ChangeTracker.ChangeTrackingEnabled) Lote.StartTracking();
            }
        }

        /// <summary>
        /// Each added barcode gets this entity as its SKUEmpresa. With tracking on, an untracked
        /// item starts tracking and the addition is recorded under CodigosBarras.
        /// </summary>
        private void FixupCodigosBarras(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (CodigoBarra item in e.NewItems)
                {
                    item.SKUEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("CodigosBarras", item);
                    }
                }
            // A removed item has its back-reference cleared only if it still points here, so an
            // item already moved to another SKUEmpresa keeps its new owner. Removals are recorded
            // only while tracking is on.
            if (e.OldItems != null)
                foreach (CodigoBarra item in e.OldItems)
                {
                    if (ReferenceEquals(item.SKUEmpresa, this)) item.SKUEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("CodigosBarras", item);
                }
        }

        /// <summary>
        /// Prices get the same handling as barcodes: back-reference on add, conditional clear on
        /// remove, with records under Precios.
        /// </summary>
        private void FixupPrecios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (PrecioSKU item in e.NewItems)
                {
                    item.SKUEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Precios", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PrecioSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.SKUEmpresa, this)) item.SKUEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Precios", item);
                }
        }

        /// <summary>
        /// This returns early when tracking is off, because PropiedadProducto items get no
        /// back-reference from this collection and the handler has nothing else to do.
        /// </summary>
        private void FixupPropiedades(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (PropiedadProducto item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Propiedades", item);
                }
            if (e.OldItems != null)
                foreach (PropiedadProducto item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Propiedades", item);
        }

        /// <summary>
        /// SKUSucursal rows get the same handling as barcodes, recorded under Sucursales.
        /// </summary>
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SKUSucursal item in e.NewItems)
                {
                    item.SKUEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SKUSucursal item in e.OldItems)
                {
                    if (ReferenceEquals(item.SKUEmpresa, this)) item.SKUEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                }
        }

        /// <summary>
        /// SKUEmpresaFalla rows get the same handling as barcodes, recorded under Fallas.
        /// </summary>
        private void FixupFallas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SKUEmpresaFalla item in e.NewItems)
                {
                    item.SKUEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Fallas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SKUEmpresaFalla item in e.OldItems)
                {
                    if (ReferenceEquals(item.SKUEmpresa, this)) item.SKUEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Fallas", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// This returns null, not an empty list, so callers must check before enumerating.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality comes from the IsEntityEqual extension, and GetHashCode below has to stay
        /// consistent with it.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Positive keys hash to themselves, so ID 15 gives 15. Unsaved entities with ID 0 use
            // the identity hash. In an unchecked context the cast keeps only the low 32 bits of
            // larger keys.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// This joins the SKU values, then talle, then calidad with single spaces, skipping a null
         /// or empty talle or calidad, and appends " (Saldo)" when esSaldo is true. For example,
         /// values ["Rojo"], talle "M", calidad "A" and esSaldo true give "Rojo M A (Saldo)". A
         /// null valoresSKU counts as empty, but empty entries inside it are kept and leave double
         /// spaces. With no parts and esSaldo true, the result starts with a space.
         /// </summary>
         public static string GetNombre(string calidad, IEnumerable<string> valoresSKU, string talle, bool esSaldo)
         {
             var partes = new List<string>(valoresSKU ?? new string[0]);
             if (!string.IsNullOrEmpty(talle)) partes.Add(talle);
             if (!string.IsNullOrEmpty(calidad)) partes.Add(calidad);
             return string.Join(" ", partes) + (esSaldo ? " (Saldo)" : "");
         }

         /// <summary>
         /// This puts the product values before the SKU values, treating either null list as empty,
         /// and builds the name with GetNombre. For example, product ["Remera"], SKU ["Rojo"],
         /// talle "M", no calidad and not saldo give "Remera Rojo M".
         /// </summary>
         public static string GetFullNombre(string calidad, IEnumerable<string> valoresSKU, IEnumerable<string> valoresProducto, string talle, bool esSaldo)
         {
             var valores = new List<string>(valoresProducto ?? new string[0]);
             valores.AddRange(valoresSKU ?? new string[0]);
             return GetNombre(calidad, valores, talle, esSaldo);
         }
    }
}

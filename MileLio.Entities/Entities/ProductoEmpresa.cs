/*
 * Holds a company-level product record as a self-tracking entity, with scalar fields, five single
 * references and four child collections, all serializable through DataContract. Each scalar setter
 * other than the key passes the old value to the ChangeTracker and calls OnPropertyChanged, which
 * moves the state to Modified unless the entity is Added or Deleted. Setting a reference runs its
 * Fixup method, which copies the related key into the matching ID property and records or cancels
 * the original reference. Setting a foreign-key ID to a value that disagrees with the loaded
 * reference drops that reference first. Collection changes go through Fixup handlers that set
 * back-references and log additions and removals. While IsDeserializing is true these
 * cross-updates are skipped, and deserialization ends by switching tracking on.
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
    public partial class ProductoEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same backing field as IDProductoEmpresa, so it returns the key without
        /// going through the tracked property.
        /// </summary>
        public long ID { get { return _iDProductoEmpresa; } }
        /// <summary>
        /// The key property's name as a string, offered both statically and per instance; it
        /// matches the name of the IDProductoEmpresa property declared below.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDProductoEmpresa"; } }
        public string IDPropertyName { get { return "IDProductoEmpresa"; } }
        /// <summary>
        /// The key is a single property, so this reports true both statically and per instance.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDProductoEmpresa;
        [DataMember]
        public long IDProductoEmpresa
        {
            get { return _iDProductoEmpresa; }
            set
            {
                if (_iDProductoEmpresa != value)
                {
                    // Once tracking is on, the key may change only while the entity is still
                    // Added; for any other state a different value throws. With tracking off, any
                    // value is accepted. Unlike the other scalars, no original value is recorded
                    // for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDProductoEmpresa' is part of the object's key and cannot be changed.");
                    _iDProductoEmpresa = value;
                    OnPropertyChanged("IDProductoEmpresa");
                }
            }
        }

        /// <summary>
        /// UsrCreacion and the scalar properties after it share one pattern: an unchanged value
        /// does nothing, the old value goes to RecordOriginalValue before the field is overwritten,
        /// and the change is then raised through OnPropertyChanged. Recording must come first
        /// because the old value is gone after the assignment.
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
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and is neither recorded nor announced.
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
                // Lifted comparison on long?: assigning null to a null field is equal and raises
                // nothing, while going from null to 5 is a change that is recorded.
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

        private bool _aLiquidar;
        [DataMember]
        public bool ALiquidar
        {
            get { return _aLiquidar; }
            set
            {
                if (_aLiquidar != value)
                {
                    ChangeTracker.RecordOriginalValue("ALiquidar", _aLiquidar);
                    _aLiquidar = value;
                    OnPropertyChanged("ALiquidar");
                }
            }
        }

        private long _iDProducto;
        [DataMember]
        public long IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    // A new key that disagrees with the loaded Producto drops the reference first,
                    // and FixupProducto then removes this entity from the old product's
                    // ProductosEmpresa. That fixup leaves IDProducto alone when Producto becomes
                    // null, so the assignment below stores the given value. Example: Producto has
                    // IDProducto 7 and the caller sets 9, so Producto becomes null, this entity
                    // leaves the old list, and IDProducto ends at 9. The check is skipped while
                    // deserializing.
                    if (!IsDeserializing && Producto != null && Producto.IDProducto != value) Producto = null;
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
                }
            }
        }

        private bool _importado;
        [DataMember]
        public bool Importado
        {
            get { return _importado; }
            set
            {
                if (_importado != value)
                {
                    ChangeTracker.RecordOriginalValue("Importado", _importado);
                    _importado = value;
                    OnPropertyChanged("Importado");
                }
            }
        }

        private bool _saldoNivelProducto;
        [DataMember]
        public bool SaldoNivelProducto
        {
            get { return _saldoNivelProducto; }
            set
            {
                if (_saldoNivelProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("SaldoNivelProducto", _saldoNivelProducto);
                    _saldoNivelProducto = value;
                    OnPropertyChanged("SaldoNivelProducto");
                }
            }
        }

        private bool _tagOn;
        [DataMember]
        public bool TagOn
        {
            get { return _tagOn; }
            set
            {
                if (_tagOn != value)
                {
                    ChangeTracker.RecordOriginalValue("TagOn", _tagOn);
                    _tagOn = value;
                    OnPropertyChanged("TagOn");
                }
            }
        }

        private long? _iDImpuesto;
        [DataMember]
        public long? IDImpuesto
        {
            get { return _iDImpuesto; }
            set
            {
                if (_iDImpuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuesto", _iDImpuesto);
                    // Dropping the reference re-enters this setter, because FixupImpuesto sets
                    // IDImpuesto to null. Example: Impuesto.IDImpuesto is 7 and the caller sets 9.
                    // The outer call passes 7 to RecordOriginalValue. The inner call also passes
                    // 7, stores null and raises a change. The outer call then stores 9 and raises
                    // again, so the field goes 7, null, 9.
                    if (!IsDeserializing && Impuesto != null && Impuesto.IDImpuesto != value) Impuesto = null;
                    _iDImpuesto = value;
                    OnPropertyChanged("IDImpuesto");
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

        private bool _costoNivelProducto;
        [DataMember]
        public bool CostoNivelProducto
        {
            get { return _costoNivelProducto; }
            set
            {
                if (_costoNivelProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("CostoNivelProducto", _costoNivelProducto);
                    _costoNivelProducto = value;
                    OnPropertyChanged("CostoNivelProducto");
                }
            }
        }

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
                    // Same rule as IDImpuesto: a mismatching Empresa is dropped, FixupEmpresa
                    // nulls IDEmpresa on the way, and this call then stores the requested value.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private bool _activo;
        [DataMember]
        public bool Activo
        {
            get { return _activo; }
            set
            {
                if (_activo != value)
                {
                    ChangeTracker.RecordOriginalValue("Activo", _activo);
                    _activo = value;
                    OnPropertyChanged("Activo");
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

        private bool _habilitadoVenta;
        [DataMember]
        public bool HabilitadoVenta
        {
            get { return _habilitadoVenta; }
            set
            {
                if (_habilitadoVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("HabilitadoVenta", _habilitadoVenta);
                    _habilitadoVenta = value;
                    OnPropertyChanged("HabilitadoVenta");
                }
            }
        }

        private int? _edadRequeridaVTA;
        [DataMember]
        public int? EdadRequeridaVTA
        {
            get { return _edadRequeridaVTA; }
            set
            {
                // No range check is applied, so zero, negative or null values are stored as given.
                if (_edadRequeridaVTA != value)
                {
                    ChangeTracker.RecordOriginalValue("EdadRequeridaVTA", _edadRequeridaVTA);
                    _edadRequeridaVTA = value;
                    OnPropertyChanged("EdadRequeridaVTA");
                }
            }
        }

        private int? _garantiaDias;
        [DataMember]
        public int? GarantiaDias
        {
            get { return _garantiaDias; }
            set
            {
                if (_garantiaDias != value)
                {
                    ChangeTracker.RecordOriginalValue("GarantiaDias", _garantiaDias);
                    _garantiaDias = value;
                    OnPropertyChanged("GarantiaDias");
                }
            }
        }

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
                    // Same rule as IDImpuesto, applied to Costo: a mismatching reference is
                    // dropped and IDCosto passes through null before taking the new value.
                    if (!IsDeserializing && Costo != null && Costo.IDCosto != value) Costo = null;
                    _iDCosto = value;
                    OnPropertyChanged("IDCosto");
                }
            }
        }

        private long? _iDCuentaContableVentas;
        [DataMember]
        public long? IDCuentaContableVentas
        {
            get { return _iDCuentaContableVentas; }
            set
            {
                if (_iDCuentaContableVentas != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaContableVentas", _iDCuentaContableVentas);
                    // The related key is read from CuentaContableVentas.IDCuentaContable, whose
                    // name differs from this foreign key's name. A mismatch drops the reference,
                    // and the fixup passes the key through null as for IDImpuesto.
                    if (!IsDeserializing && CuentaContableVentas != null && CuentaContableVentas.IDCuentaContable != value) CuentaContableVentas = null;
                    _iDCuentaContableVentas = value;
                    OnPropertyChanged("IDCuentaContableVentas");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Reference properties compare by reference rather than Equals, so assigning an equal but
        /// distinct instance still counts as a change and runs the fixup. The previous value is
        /// kept so the fixup can record it.
        /// </summary>
        private Impuesto _impuesto;
        [DataMember]
        public Impuesto Impuesto
        {
            get { return _impuesto; }
            set
            {
                if (!ReferenceEquals(_impuesto, value))
                {
                    var previousValue = _impuesto;
                    _impuesto = value;
                    // The field is assigned before the fixup runs, because FixupImpuesto reads the
                    // new reference through the property.
                    FixupImpuesto(previousValue);
                    // This only raises PropertyChanged; any move to Modified comes from the ID
                    // setter that the fixup calls, and only when the key actually changes.
                    OnNavigationPropertyChanged("Impuesto");
                }
            }
        }

        private Producto _producto;
        [DataMember]
        public Producto Producto
        {
            get { return _producto; }
            set
            {
                if (!ReferenceEquals(_producto, value))
                {
                    var previousValue = _producto;
                    _producto = value;
                    // Besides syncing IDProducto, FixupProducto keeps the old and new product's
                    // ProductosEmpresa lists in step with this reference.
                    FixupProducto(previousValue);
                    OnNavigationPropertyChanged("Producto");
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

        private CuentaContable _cuentaContableVentas;
        [DataMember]
        public CuentaContable CuentaContableVentas
        {
            get { return _cuentaContableVentas; }
            set
            {
                if (!ReferenceEquals(_cuentaContableVentas, value))
                {
                    var previousValue = _cuentaContableVentas;
                    _cuentaContableVentas = value;
                    FixupCuentaContableVentas(previousValue);
                    OnNavigationPropertyChanged("CuentaContableVentas");
                }
            }
        }

        /// <summary>
        /// Created on first read and wired to FixupSKUsEmpresa, so the getter never returns null
        /// and every later Add or Remove on it reaches the fixup.
        /// </summary>
        private TrackableCollection<SKUEmpresa> _sKUsEmpresa;
        [DataMember]
        public TrackableCollection<SKUEmpresa> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                return _sKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUsEmpresa, value))
                {
                    // While tracking is on, replacing the whole collection is allowed only with
                    // ManualPropertySet set; otherwise it throws. Items in a swapped-in list never
                    // pass through FixupSKUsEmpresa.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old instance to the new one, so a discarded list
                    // no longer affects this entity. Setting null unhooks the old list, and the
                    // next read of the getter creates a fresh empty one.
                    if (_sKUsEmpresa != null) _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                    _sKUsEmpresa = value;
                    if (_sKUsEmpresa != null) _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                    // With ManualPropertySet on, the replacement raises no PropertyChanged.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }

        /// <summary>
        /// Same lazy-creation and replacement rules as SKUsEmpresa, wired to FixupPropiedades.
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

        /// <summary>
        /// Same lazy-creation and replacement rules as SKUsEmpresa, wired to
        /// FixupPreciosCompetencia.
        /// </summary>
        private TrackableCollection<PrecioCompetencia> _preciosCompetencia;
        [DataMember]
        public TrackableCollection<PrecioCompetencia> PreciosCompetencia
        {
            get
            {
                if (_preciosCompetencia == null)
                {
                    _preciosCompetencia = new TrackableCollection<PrecioCompetencia>();
                    _preciosCompetencia.CollectionChanged += FixupPreciosCompetencia;
                }
                return _preciosCompetencia;
            }
            set
            {
                if (!ReferenceEquals(_preciosCompetencia, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_preciosCompetencia != null) _preciosCompetencia.CollectionChanged -= FixupPreciosCompetencia;
                    _preciosCompetencia = value;
                    if (_preciosCompetencia != null) _preciosCompetencia.CollectionChanged += FixupPreciosCompetencia;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosCompetencia");
                }
            }
        }

        /// <summary>
        /// Same lazy-creation and replacement rules as SKUsEmpresa, wired to
        /// FixupPreciosProveedores.
        /// </summary>
        private TrackableCollection<PrecioProveedor> _preciosProveedores;
        [DataMember]
        public TrackableCollection<PrecioProveedor> PreciosProveedores
        {
            get
            {
                if (_preciosProveedores == null)
                {
                    _preciosProveedores = new TrackableCollection<PrecioProveedor>();
                    _preciosProveedores.CollectionChanged += FixupPreciosProveedores;
                }
                return _preciosProveedores;
            }
            set
            {
                if (!ReferenceEquals(_preciosProveedores, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_preciosProveedores != null) _preciosProveedores.CollectionChanged -= FixupPreciosProveedores;
                    _preciosProveedores = value;
                    if (_preciosProveedores != null) _preciosProveedores.CollectionChanged += FixupPreciosProveedores;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosProveedores");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves the entity to Modified, but Added and Deleted are left as they
        /// are. This way an edit never turns a new or deleted entity into a modified one, including
        /// the key clearing done by ClearNavigationProperties after a delete.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify listeners; they leave the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// PropertyChanged is reachable only through the interface and forwards to the private
        /// event, so listeners subscribe through an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first access, so every setter here can call ChangeTracker at any time. Each
        /// tracker attached, whether lazily or by the setter, is wired to
        /// HandleObjectStateChanging.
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
                // Unhooks from the old tracker before attaching the new one, so a replaced
                // tracker's state changes no longer clear this entity's references. Setting null
                // detaches it, and the next read creates a new tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The foreign-key
        /// setters and all Fixup methods check it and skip their cross-updates while it is true, so
        /// keys and references are taken exactly as read.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Marked with OnDeserializing, so the serializer runs this before any member is read.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only once all members are in place, so every entity read
            // this way comes out tracking.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers cleanup; other state transitions leave references
            // and collections as they are.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Setting each reference to null runs its Fixup, which nulls the matching nullable ID, and
        /// for Producto also removes this entity from the product's list. IDProducto keeps its
        /// value because FixupProducto assigns it only for a non-null Producto. The four
        /// collections are then emptied with Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Impuesto = null;
            Producto = null;
            Costo = null;
            Empresa = null;
            CuentaContableVentas = null;
            SKUsEmpresa.Clear();
            Propiedades.Clear();
            PreciosCompetencia.Clear();
            PreciosProveedores.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Copies the referenced key into IDImpuesto, or null when the reference is cleared. With
        /// tracking on, the previous reference is recorded as original, unless the new reference is
        /// the one already stored as original, in which case that entry is removed. Example: with
        /// original A, setting B passes A to RecordOriginalValue, and setting A again finds A
        /// stored and removes the entry, cancelling the change.
        /// </summary>
        private void FixupImpuesto(Impuesto previousValue)
        {
            if (IsDeserializing) return;
            if (Impuesto != null)
            {
                IDImpuesto = Impuesto.IDImpuesto;
            }
            else
            {
                IDImpuesto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Impuesto") && ChangeTracker.OriginalValues["Impuesto"] == Impuesto)
                    ChangeTracker.OriginalValues.Remove("Impuesto");
                else
                    ChangeTracker.RecordOriginalValue("Impuesto", previousValue);
                // StartTracking is called on the related entity only when its tracker is off, so
                // an Impuesto that is already tracking keeps its current state.
                if (Impuesto != null && !Impuesto.ChangeTracker.ChangeTrackingEnabled) Impuesto.StartTracking();
            }
        }

        /// <summary>
        /// Besides the key sync, this keeps the inverse list: the entity is removed from the old
        /// product's ProductosEmpresa and added to the new one's if absent, and the Contains checks
        /// stop it from being listed twice. When Producto is null, IDProducto keeps its value since
        /// it is a non-nullable long.
        /// </summary>
        private void FixupProducto(Producto previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.ProductosEmpresa.Contains(this)) previousValue.ProductosEmpresa.Remove(this);
            if (Producto != null)
            {
                if (!Producto.ProductosEmpresa.Contains(this)) Producto.ProductosEmpresa.Add(this);
                IDProducto = Producto.IDProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Producto") && ChangeTracker.OriginalValues["Producto"] == Producto)
                    ChangeTracker.OriginalValues.Remove("Producto");
                else
                    ChangeTracker.RecordOriginalValue("Producto", previousValue);
                if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled) Producto.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupImpuesto, for Costo and IDCosto.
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
        /// Same steps as FixupImpuesto, for Empresa and IDEmpresa.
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
        /// Same steps as FixupImpuesto, for CuentaContableVentas and IDCuentaContableVentas,
        /// reading the related key from IDCuentaContable.
        /// </summary>
        private void FixupCuentaContableVentas(CuentaContable previousValue)
        {
            if (IsDeserializing) return;
            if (CuentaContableVentas != null)
            {
                IDCuentaContableVentas = CuentaContableVentas.IDCuentaContable;
            }
            else
            {
                IDCuentaContableVentas = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaContableVentas") && ChangeTracker.OriginalValues["CuentaContableVentas"] == CuentaContableVentas)
                    ChangeTracker.OriginalValues.Remove("CuentaContableVentas");
                else
                    ChangeTracker.RecordOriginalValue("CuentaContableVentas", previousValue);
                if (CuentaContableVentas != null && !CuentaContableVentas.ChangeTracker.ChangeTrackingEnabled) CuentaContableVentas.StartTracking();
            }
        }

        /// <summary>
        /// Each added SKUEmpresa gets this entity as its ProductoEmpresa, even with tracking off.
        /// With tracking on, the item is started if needed and the addition is logged. A removed
        /// item loses its back-reference only if it still points here, so an item already moved to
        /// another ProductoEmpresa is not detached. Removals are logged only while tracking.
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SKUEmpresa item in e.NewItems)
                {
                    item.ProductoEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SKUEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoEmpresa, this)) item.ProductoEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                }
        }

        /// <summary>
        /// Unlike the other collections, no back-reference is set on PropiedadProducto items. With
        /// tracking off, the handler returns at once, so adds and removals then change only the
        /// list.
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
        /// Same handling as FixupSKUsEmpresa: the back-reference is set on add, cleared on remove
        /// only if it still points here, and logged while tracking.
        /// </summary>
        private void FixupPreciosCompetencia(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (PrecioCompetencia item in e.NewItems)
                {
                    item.ProductoEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosCompetencia", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PrecioCompetencia item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoEmpresa, this)) item.ProductoEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("PreciosCompetencia", item);
                }
        }

        /// <summary>
        /// Same handling as FixupSKUsEmpresa, applied to PrecioProveedor items.
        /// </summary>
        private void FixupPreciosProveedores(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (PrecioProveedor item in e.NewItems)
                {
                    item.ProductoEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosProveedores", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PrecioProveedor item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoEmpresa, this)) item.ProductoEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("PreciosProveedores", item);
                }
        }

        #endregion

        /// <summary>
        /// Has an empty body here, so calling it performs no checks and never throws.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller that iterates the result has to
        /// check for null first.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, while GetHashCode below derives its value
            // from ID.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Positive IDs hash to the ID itself; zero or negative ones fall back to the object
            // hash. Example: ID 42 gives 42, while an entity with ID 0 gives its object hash until
            // a positive key is set. In the default unchecked context the cast keeps only the low
            // 32 bits, so 4294967338 (2^32 + 42) also gives 42.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

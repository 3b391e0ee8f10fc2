/*
 * Exposes the model's entity sets as ObjectQuery properties. Each one builds its query on first
 * read and keeps it in a private field for the life of the context instance. Each getter calls
 * CreateObjectSet with the entity set name, and many then narrow the result with the Entity SQL
 * predicate "it.Borrado = false" or add Include paths for eager loading. Several entities have
 * variants over one entity set; the underscore-prefixed ones skip the Borrado filter, so rows with
 * Borrado true stay visible there. Callers compose more filters, such as FilterEmpresa, onto a
 * returned query, which leaves the cached one unchanged.
 */
using System.Data.Entity.Core.Objects;

namespace MileLio.Entities
{
    public partial class MileLioEntities
    {
private ObjectQuery<Area> _All_areaSet;
        private ObjectQuery<Banco> _All_bancoSet;
        private ObjectQuery<Caja> _All_cajaSet;
        private ObjectQuery<CategoriaClienteRetailSucursal> _All_categoriaClienteRetailSucursalSet;
        private ObjectQuery<ClienteFinalRetail> _BorradosClienteFinalRetail;
        private ObjectQuery<ClienteMayorista> _BorradosClienteMayorista;
        private ObjectQuery<ClienteRetail> _BorradosClienteRetail;
        private ObjectQuery<Empleado> _BorradosEmpleado;
        private ObjectQuery<Factura> _BorradosFactura;
        private ObjectQuery<HojaRuta> _BorradosHojaRuta;
        private ObjectQuery<Pedido> _BorradosPedido;
        private ObjectQuery<Remito> _BorradosRemito;
        private ObjectQuery<Vale> _BorradosVale;
        private ObjectQuery<ClienteFinalRetail> _ClienteFinalRetailSet;
        private ObjectQuery<ClienteMayorista> _ClienteMayoristaSet;
        private ObjectQuery<ClienteRetail> _ClienteRetailSet;
        private ObjectQuery<Empleado> _EmpleadoSet;
        private ObjectQuery<Area> _EmptyAll_areaSet;
        private ObjectQuery<Banco> _EmptyAll_bancoSet;
        private ObjectQuery<Caja> _EmptyAll_cajaSet;
        private ObjectQuery<CategoriaClienteRetailSucursal> _EmptyAll_categoriaClienteRetailSucursalSet;
        private ObjectQuery<ClienteFinalRetail> _EmptyBorradosClienteFinalRetail;
        private ObjectQuery<ClienteMayorista> _EmptyBorradosClienteMayorista;
        private ObjectQuery<ClienteRetail> _EmptyBorradosClienteRetail;
        private ObjectQuery<Empleado> _EmptyBorradosEmpleado;
        private ObjectQuery<Factura> _EmptyBorradosFactura;
        private ObjectQuery<HojaRuta> _EmptyBorradosHojaRuta;
        private ObjectQuery<Pedido> _EmptyBorradosPedido;
        private ObjectQuery<Remito> _EmptyBorradosRemito;
        private ObjectQuery<Vale> _EmptyBorradosVale;
        private ObjectQuery<Factura> _FacturaSet;
        private ObjectQuery<HojaRuta> _HojaRutaSet;
        private ObjectQuery<Pedido> _PedidoSet;
        private ObjectQuery<Remito> _RemitoSet;
        private ObjectQuery<Vale> _ValeSet;
        private ObjectQuery<AdelantoSueldo> _adelantoSueldoSet;
        private ObjectQuery<Area> _areaSet;
        private ObjectQuery<ArqueoCaja> _arqueoCajaSet;
        private ObjectQuery<ArqueoValorCaja> _arqueoValorCajaSet;
        private ObjectQuery<AsuntoClienteEvento> _asuntoClienteEventoSet;
        private ObjectQuery<AsuntoCliente> _asuntoClienteSet;
        private ObjectQuery<Banco> _bancoSet;
        private ObjectQuery<Caja> _cajaSet;
        private ObjectQuery<CasoUsoGridView> _casoUsoGridViewSet;
        private ObjectQuery<CuentaCliente> _cuentaClienteSet;
        private ObjectQuery<CuponesConciliacion> _cuponesConciliacionSet;
        private ObjectQuery<ClienteFinalRetail> _emptyClienteFinalRetail;
        private ObjectQuery<ClienteMayorista> _emptyClienteMayorista;
        private ObjectQuery<ClienteRetail> _emptyClienteRetail;
        private ObjectQuery<Empleado> _emptyEmpleado;
        private ObjectQuery<Factura> _emptyFactura;
        private ObjectQuery<HojaRuta> _emptyHojaRuta;
        private ObjectQuery<Pedido> _emptyPedido;
        private ObjectQuery<Remito> _emptyRemito;
        private ObjectQuery<Vale> _emptyVale;
        private ObjectQuery<AdelantoSueldo> _empty_adelantoSueldoSet;
        private ObjectQuery<Area> _empty_areaSet;
        private ObjectQuery<ArqueoCaja> _empty_arqueoCajaSet;
        private ObjectQuery<ArqueoValorCaja> _empty_arqueoValorCajaSet;
        private ObjectQuery<AsuntoClienteEvento> _empty_asuntoClienteEventoSet;
        private ObjectQuery<AsuntoCliente> _empty_asuntoClienteSet;
        private ObjectQuery<Banco> _empty_bancoSet;
        private ObjectQuery<Caja> _empty_cajaSet;
        private ObjectQuery<CasoUsoGridView> _empty_casoUsoGridViewSet;
        private ObjectQuery<CuentaCliente> _empty_cuentaClienteSet;
        private ObjectQuery<CuponesConciliacion> _empty_cuponesConciliacionSet;
        private ObjectQuery<FacturaTerminoPago> _empty_facturaTerminoPagoSet;
        private ObjectQuery<MapeoCodigosSistema> _empty_mapeoCodigosSistemaSet;
        private ObjectQuery<PromocionAplicada> _empty_promocionAplicadaSet;
        private ObjectQuery<PromocionEnGrupo> _empty_promocionEnGrupoSet;
        private ObjectQuery<Promocion> _empty_promocionSet;
        private ObjectQuery<PromocionesGrupo> _empty_promocionesGrupoSet;
        private ObjectQuery<SistemaExterno> _empty_sistemaExternoSet;
        private ObjectQuery<TerminoPagoEmpresa> _empty_terminoPagoEmpresaSet;
        private ObjectQuery<TerminoPago> _empty_terminoPagoSet;
        private ObjectQuery<FacturaTerminoPago> _facturaTerminoPagoSet;
        private ObjectQuery<MapeoCodigosSistema> _mapeoCodigosSistemaSet;
        private ObjectQuery<PromocionAplicada> _promocionAplicadaSet;
        private ObjectQuery<PromocionEnGrupo> _promocionEnGrupoSet;
        private ObjectQuery<Promocion> _promocionSet;
        private ObjectQuery<PromocionesGrupo> _promocionesGrupoSet;
        private ObjectQuery<SistemaExterno> _sistemaExternoSet;
        private ObjectQuery<TerminoPagoEmpresa> _terminoPagoEmpresaSet;
        private ObjectQuery<TerminoPago> _terminoPagoSet;

        /// <summary>
        /// Caches the query definition, not rows. Every enumeration of the returned query still
        /// goes to the database.
        /// </summary>
        private ObjectQuery<ALL_SKU_INFO> _aLL_SKU_INFO;

        #region ALL_SKU_INFO
        /// <summary>
        /// This entity set name has no Set suffix. It must match the model exactly, or
        /// CreateObjectSet throws on first read.
        /// </summary>
        public ObjectQuery<ALL_SKU_INFO> ALL_SKU_INFO
        {
            get
            {
                if ((_aLL_SKU_INFO == null))
                {
                    // Runs only once per context. After this, every read returns the same
                    // instance, so a MergeOption set on it by one caller holds for all later
                    // callers.
                    _aLL_SKU_INFO = base.CreateObjectSet<ALL_SKU_INFO>("ALL_SKU_INFO");
                }
                return _aLL_SKU_INFO;
            }
        }
        #endregion

        private ObjectQuery<ALL_SKU_INFO_CON_CATEGORIAS> _aLL_SKU_INFO_CON_CATEGORIAS;

        #region ALL_SKU_INFO_CON_CATEGORIAS
        /// <summary>
        /// Has neither a filter nor an Include, so the cached object is the
        /// ObjectSet&lt;ALL_SKU_INFO_CON_CATEGORIAS&gt; itself; a cast from ObjectQuery reaches it.
        /// </summary>
        public ObjectQuery<ALL_SKU_INFO_CON_CATEGORIAS> ALL_SKU_INFO_CON_CATEGORIAS
        {
            get
            {
                if ((_aLL_SKU_INFO_CON_CATEGORIAS == null))
                {
                    // Like ALL_SKU_INFO, the set name equals the property name and carries no Set
                    // suffix.
                    _aLL_SKU_INFO_CON_CATEGORIAS = base.CreateObjectSet<ALL_SKU_INFO_CON_CATEGORIAS>("ALL_SKU_INFO_CON_CATEGORIAS");
                }
                return _aLL_SKU_INFO_CON_CATEGORIAS;
            }
        }
        #endregion

        private ObjectQuery<Producto> _empty_productoSet;

        #region EmptyProductoSet
        /// <summary>
        /// The first read creates the set and immediately replaces it with the Borrado-filtered
        /// query, so this field never holds the bare ObjectSet.
        /// </summary>
        public ObjectQuery<Producto> EmptyProductoSet
        {
            get
            {
                if ((_empty_productoSet == null))
                {
                    _empty_productoSet = base.CreateObjectSet<Producto>("ProductoSet");
                        // In this Entity SQL predicate, "it" is the default alias ObjectQuery
                        // gives each row. A Producto with Borrado true is left out of the results.
                        _empty_productoSet = _empty_productoSet.Where("it.Borrado = false");
                }
                return _empty_productoSet;
            }
        }
        #endregion

        private ObjectQuery<Producto> _productoSet;

        #region ProductoSet
        /// <summary>
        /// Builds the same filtered query as EmptyProductoSet but keeps it in its own field. The
        /// two properties return different objects that yield the same rows.
        /// </summary>
        public ObjectQuery<Producto> ProductoSet
        {
            get
            {
                if ((_productoSet == null))
                {
                    _productoSet = base.CreateObjectSet<Producto>("ProductoSet");
                        // Calling FilterEmpresaAndBorrados on this query adds a second, identical
                        // Borrado predicate, which leaves the rows unchanged.
                        _productoSet = _productoSet.Where("it.Borrado = false");
                }
                return _productoSet;
            }
        }
        #endregion

        private ObjectQuery<Producto> _All_productoSet;

        #region _ProductoSet
        /// <summary>
        /// Reads the same ProductoSet entity set with no Borrado filter. A product with Borrado
        /// true appears here, but not in ProductoSet or EmptyProductoSet.
        /// </summary>
        public ObjectQuery<Producto> _ProductoSet
        {
            get
            {
                if ((_All_productoSet == null))
                {
                    _All_productoSet = base.CreateObjectSet<Producto>("ProductoSet");
                }
                return _All_productoSet;
            }
        }
        #endregion

        private ObjectQuery<ProductoEmpresa> _empty_productoEmpresaSet;

        #region EmptyProductoEmpresaSet
        /// <summary>
        /// Filtered on Borrado like ProductoEmpresaSet, but without its Include paths, so related
        /// Empresa and Producto rows are not fetched with the results.
        /// </summary>
        public ObjectQuery<ProductoEmpresa> EmptyProductoEmpresaSet
        {
            get
            {
                if ((_empty_productoEmpresaSet == null))
                {
                    _empty_productoEmpresaSet = base.CreateObjectSet<ProductoEmpresa>("ProductoEmpresaSet");
                        _empty_productoEmpresaSet = _empty_productoEmpresaSet.Where("it.Borrado = false");
                }
                return _empty_productoEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<ProductoEmpresa> _productoEmpresaSet;

        #region ProductoEmpresaSet
        public ObjectQuery<ProductoEmpresa> ProductoEmpresaSet
        {
            get
            {
                if ((_productoEmpresaSet == null))
                {
                    // The dotted path loads every step of the chain in the same query as the
                    // ProductoEmpresa rows: Producto, its SKUs, their SKUsEmpresa and each
                    // Empresa.
                    _productoEmpresaSet = base.CreateObjectSet<ProductoEmpresa>("ProductoEmpresaSet").Include("Empresa").Include("Producto.SKUs.SKUsEmpresa.Empresa");
                        // Removes only ProductoEmpresa rows with Borrado true. Rows reached
                        // through the Include paths are loaded whatever their Borrado value.
                        _productoEmpresaSet = _productoEmpresaSet.Where("it.Borrado = false");
                }
                return _productoEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<SKUEmpresa> _empty_sKUEmpresaSet;

        #region EmptySKUEmpresaSet
        /// <summary>
        /// Filters SKUEmpresa rows on Borrado.
        /// EmptyPrecioSKUSetWithLoadedSKUEmpresaAndLoadedListaPrecio brings SKUEmpresa rows in
        /// through its Include, which does not apply this filter.
        /// </summary>
        public ObjectQuery<SKUEmpresa> EmptySKUEmpresaSet
        {
            get
            {
                if ((_empty_sKUEmpresaSet == null))
                {
                    _empty_sKUEmpresaSet = base.CreateObjectSet<SKUEmpresa>("SKUEmpresaSet");
                        _empty_sKUEmpresaSet = _empty_sKUEmpresaSet.Where("it.Borrado = false");
                }
                return _empty_sKUEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<SKUEmpresa> _sKUEmpresaSet;

        #region SKUEmpresaSet
        /// <summary>
        /// Same Borrado-filtered query as EmptySKUEmpresaSet, kept in a separate field. Changing
        /// one of them, for example its MergeOption, does not affect the other.
        /// </summary>
        public ObjectQuery<SKUEmpresa> SKUEmpresaSet
        {
            get
            {
                if ((_sKUEmpresaSet == null))
                {
                    _sKUEmpresaSet = base.CreateObjectSet<SKUEmpresa>("SKUEmpresaSet");
                        _sKUEmpresaSet = _sKUEmpresaSet.Where("it.Borrado = false");
                }
                return _sKUEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<SKUEmpresa> _All_sKUEmpresaSet;

        #region _SKUEmpresaSet
        /// <summary>
        /// Unfiltered. FilterEmpresaAndBorrados on this query and FilterEmpresa on SKUEmpresaSet
        /// select the same rows; only the order of the two predicates differs.
        /// </summary>
        public ObjectQuery<SKUEmpresa> _SKUEmpresaSet
        {
            get
            {
                if ((_All_sKUEmpresaSet == null))
                {
                    _All_sKUEmpresaSet = base.CreateObjectSet<SKUEmpresa>("SKUEmpresaSet");
                }
                return _All_sKUEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<SKU> _empty_sKUSet;

        #region EmptySKUSet
        /// <summary>
        /// Borrado-filtered SKU query without Include. The filter runs in the database when the
        /// query executes, not against SKU objects already in memory.
        /// </summary>
        public ObjectQuery<SKU> EmptySKUSet
        {
            get
            {
                if ((_empty_sKUSet == null))
                {
                    _empty_sKUSet = base.CreateObjectSet<SKU>("SKUSet");
                        _empty_sKUSet = _empty_sKUSet.Where("it.Borrado = false");
                }
                return _empty_sKUSet;
            }
        }
        #endregion

        private ObjectQuery<SKU> _sKUSet;

        #region SKUSet
        /// <summary>
        /// Same filtered query as EmptySKUSet. Each of the two is created only the first time it is
        /// read on a given context.
        /// </summary>
        public ObjectQuery<SKU> SKUSet
        {
            get
            {
                if ((_sKUSet == null))
                {
                    _sKUSet = base.CreateObjectSet<SKU>("SKUSet");
                        _sKUSet = _sKUSet.Where("it.Borrado = false");
                }
                return _sKUSet;
            }
        }
        #endregion

        private ObjectQuery<ValorCategoria> _empty_valorCategoriaSet;

        #region EmptyValorCategoriaSet
        /// <summary>
        /// Leaves out ValorCategoria rows whose Borrado is true, as stored in the database.
        /// </summary>
        public ObjectQuery<ValorCategoria> EmptyValorCategoriaSet
        {
            get
            {
                if ((_empty_valorCategoriaSet == null))
                {
                    _empty_valorCategoriaSet = base.CreateObjectSet<ValorCategoria>("ValorCategoriaSet");
                        _empty_valorCategoriaSet = _empty_valorCategoriaSet.Where("it.Borrado = false");
                }
                return _empty_valorCategoriaSet;
            }
        }
        #endregion

        private ObjectQuery<ValorCategoria> _valorCategoriaSet;

        #region ValorCategoriaSet
        /// <summary>
        /// Same filtered ValorCategoria query as EmptyValorCategoriaSet, cached separately.
        /// </summary>
        public ObjectQuery<ValorCategoria> ValorCategoriaSet
        {
            get
            {
                if ((_valorCategoriaSet == null))
                {
                    _valorCategoriaSet = base.CreateObjectSet<ValorCategoria>("ValorCategoriaSet");
                        _valorCategoriaSet = _valorCategoriaSet.Where("it.Borrado = false");
                }
                return _valorCategoriaSet;
            }
        }
        #endregion

        private ObjectQuery<EstructuraUnidadGestion> _empty_estructuraUnidadGestionSet;

        #region EmptyEstructuraUnidadGestionSet
        /// <summary>
        /// Neither EstructuraUnidadGestion property filters on Borrado. Both return every row and
        /// differ only in the field that caches them.
        /// </summary>
        public ObjectQuery<EstructuraUnidadGestion> EmptyEstructuraUnidadGestionSet
        {
            get
            {
                if ((_empty_estructuraUnidadGestionSet == null))
                {
                    _empty_estructuraUnidadGestionSet = base.CreateObjectSet<EstructuraUnidadGestion>("EstructuraUnidadGestionSet");
                }
                return _empty_estructuraUnidadGestionSet;
            }
        }
        #endregion

        private ObjectQuery<EstructuraUnidadGestion> _estructuraUnidadGestionSet;

        #region EstructuraUnidadGestionSet
        /// <summary>
        /// The field holds the ObjectSet itself, returned typed as
        /// ObjectQuery&lt;EstructuraUnidadGestion&gt;.
        /// </summary>
        public ObjectQuery<EstructuraUnidadGestion> EstructuraUnidadGestionSet
        {
            get
            {
                if ((_estructuraUnidadGestionSet == null))
                {
                    _estructuraUnidadGestionSet = base.CreateObjectSet<EstructuraUnidadGestion>("EstructuraUnidadGestionSet");
                }
                return _estructuraUnidadGestionSet;
            }
        }
        #endregion

        private ObjectQuery<UnidadGestion> _empty_unidadGestionSet;

        #region EmptyUnidadGestionSet
        /// <summary>
        /// Unfiltered UnidadGestion set. An UnidadGestion added to the context is not returned
        /// until SaveChanges has written it, because the query reads the database.
        /// </summary>
        public ObjectQuery<UnidadGestion> EmptyUnidadGestionSet
        {
            get
            {
                if ((_empty_unidadGestionSet == null))
                {
                    _empty_unidadGestionSet = base.CreateObjectSet<UnidadGestion>("UnidadGestionSet");
                }
                return _empty_unidadGestionSet;
            }
        }
        #endregion

        private ObjectQuery<UnidadGestion> _unidadGestionSet;

        #region UnidadGestionSet
        /// <summary>
        /// Same unfiltered UnidadGestion set as EmptyUnidadGestionSet, kept in _unidadGestionSet.
        /// </summary>
        public ObjectQuery<UnidadGestion> UnidadGestionSet
        {
            get
            {
                if ((_unidadGestionSet == null))
                {
                    _unidadGestionSet = base.CreateObjectSet<UnidadGestion>("UnidadGestionSet");
                }
                return _unidadGestionSet;
            }
        }
        #endregion

        private ObjectQuery<RemitoLinea> _empty_remitoLineaSet;

        #region EmptyRemitoLineaSet
        /// <summary>
        /// RemitoLinea rows are read with no Borrado filter and no Include.
        /// </summary>
        public ObjectQuery<RemitoLinea> EmptyRemitoLineaSet
        {
            get
            {
                if ((_empty_remitoLineaSet == null))
                {
                    _empty_remitoLineaSet = base.CreateObjectSet<RemitoLinea>("RemitoLineaSet");
                }
                return _empty_remitoLineaSet;
            }
        }
        #endregion

        private ObjectQuery<RemitoLinea> _remitoLineaSet;

        #region RemitoLineaSet
        /// <summary>
        /// Same unfiltered RemitoLinea set as EmptyRemitoLineaSet. Once built, every later read on
        /// this context returns this instance.
        /// </summary>
        public ObjectQuery<RemitoLinea> RemitoLineaSet
        {
            get
            {
                if ((_remitoLineaSet == null))
                {
                    _remitoLineaSet = base.CreateObjectSet<RemitoLinea>("RemitoLineaSet");
                }
                return _remitoLineaSet;
            }
        }
        #endregion

        private ObjectQuery<SKUEmpresaUbicacion> _empty_sKUEmpresaUbicacionSet;

        #region EmptySKUEmpresaUbicacionSet
        /// <summary>
        /// Unfiltered SKUEmpresaUbicacion set, built on first read and reused afterwards.
        /// </summary>
        public ObjectQuery<SKUEmpresaUbicacion> EmptySKUEmpresaUbicacionSet
        {
            get
            {
                if ((_empty_sKUEmpresaUbicacionSet == null))
                {
                    _empty_sKUEmpresaUbicacionSet = base.CreateObjectSet<SKUEmpresaUbicacion>("SKUEmpresaUbicacionSet");
                }
                return _empty_sKUEmpresaUbicacionSet;
            }
        }
        #endregion

        private ObjectQuery<SKUEmpresaUbicacion> _sKUEmpresaUbicacionSet;

        #region SKUEmpresaUbicacionSet
        /// <summary>
        /// Same SKUEmpresaUbicacion set as EmptySKUEmpresaUbicacionSet, with its own cache field.
        /// </summary>
        public ObjectQuery<SKUEmpresaUbicacion> SKUEmpresaUbicacionSet
        {
            get
            {
                if ((_sKUEmpresaUbicacionSet == null))
                {
                    _sKUEmpresaUbicacionSet = base.CreateObjectSet<SKUEmpresaUbicacion>("SKUEmpresaUbicacionSet");
                }
                return _sKUEmpresaUbicacionSet;
            }
        }
        #endregion

        private ObjectQuery<Sucursal> _empty_sucursalSet;

        #region EmptySucursalSet
        /// <summary>
        /// Borrado-filtered Sucursal query without the Empresa Include that SucursalSet adds.
        /// </summary>
        public ObjectQuery<Sucursal> EmptySucursalSet
        {
            get
            {
                if ((_empty_sucursalSet == null))
                {
                    _empty_sucursalSet = base.CreateObjectSet<Sucursal>("SucursalSet");
                        _empty_sucursalSet = _empty_sucursalSet.Where("it.Borrado = false");
                }
                return _empty_sucursalSet;
            }
        }
        #endregion

        private ObjectQuery<Sucursal> _sucursalSet;

        #region SucursalSet
        public ObjectQuery<Sucursal> SucursalSet
        {
            get
            {
                if ((_sucursalSet == null))
                {
                    // The Include comes before the Borrado predicate. The filter removes Sucursal
                    // rows only, not the Empresa loaded with each one.
                    _sucursalSet = base.CreateObjectSet<Sucursal>("SucursalSet").Include("Empresa");
                        _sucursalSet = _sucursalSet.Where("it.Borrado = false");
                }
                return _sucursalSet;
            }
        }
        #endregion

        private ObjectQuery<Sucursal> _All_sucursalSet;

        #region _SucursalSet
        public ObjectQuery<Sucursal> _SucursalSet
        {
            get
            {
                if ((_All_sucursalSet == null))
                {
                    // Keeps the Empresa Include but, unlike the other two Sucursal properties, has
                    // no Borrado filter. It returns every Sucursal together with its Empresa.
                    _All_sucursalSet = base.CreateObjectSet<Sucursal>("SucursalSet").Include("Empresa");
                }
                return _All_sucursalSet;
            }
        }
        #endregion

        private ObjectQuery<Notificacion> _empty_notificacionSet;

        #region EmptyNotificacionSet
        public ObjectQuery<Notificacion> EmptyNotificacionSet
        {
            get
            {
                if ((_empty_notificacionSet == null))
                {
                    // NotificacionSet with neither Include nor filter, so related rows are not
                    // fetched with the results.
                    _empty_notificacionSet = base.CreateObjectSet<Notificacion>("NotificacionSet");
                }
                return _empty_notificacionSet;
            }
        }
        #endregion

        private ObjectQuery<Notificacion> _notificacionSet;

        #region NotificacionSet
        public ObjectQuery<Notificacion> NotificacionSet
        {
            get
            {
                if ((_notificacionSet == null))
                {
                    // Six eager-load paths. The dotted Acciones.Usuario loads the Acciones
                    // collection and the Usuario of each item. Notificacion rows are not filtered
                    // on Borrado.
                    _notificacionSet = base.CreateObjectSet<Notificacion>("NotificacionSet").Include("Empresa").Include("SucursalOrigen").Include("SucursalDestino").Include("Area").Include("UsuarioAsignado").Include("Acciones.Usuario");
                }
                return _notificacionSet;
            }
        }
        #endregion

        private ObjectQuery<Empresa> _empty_empresaSet;

        #region EmptyEmpresaSet
        /// <summary>
        /// Borrado-filtered Empresa query without the GrupoComercial Include.
        /// </summary>
        public ObjectQuery<Empresa> EmptyEmpresaSet
        {
            get
            {
                if ((_empty_empresaSet == null))
                {
                    _empty_empresaSet = base.CreateObjectSet<Empresa>("EmpresaSet");
                        _empty_empresaSet = _empty_empresaSet.Where("it.Borrado = false");
                }
                return _empty_empresaSet;
            }
        }
        #endregion

        private ObjectQuery<Empresa> _empresaSet;

        #region EmpresaSet
        public ObjectQuery<Empresa> EmpresaSet
        {
            get
            {
                if ((_empresaSet == null))
                {
                    // Each Empresa is returned with its GrupoComercial. The Borrado filter applied
                    // after it acts on the Empresa rows.
                    _empresaSet = base.CreateObjectSet<Empresa>("EmpresaSet").Include("GrupoComercial");
                        _empresaSet = _empresaSet.Where("it.Borrado = false");
                }
                return _empresaSet;
            }
        }
        #endregion

        private ObjectQuery<GrupoComercial> _empty_grupoComercialSet;

        #region EmptyGrupoComercialSet
        /// <summary>
        /// Unfiltered GrupoComercial set. It is the query that EmpresaSet's Include does not need,
        /// since that Include loads groups through each Empresa.
        /// </summary>
        public ObjectQuery<GrupoComercial> EmptyGrupoComercialSet
        {
            get
            {
                if ((_empty_grupoComercialSet == null))
                {
                    _empty_grupoComercialSet = base.CreateObjectSet<GrupoComercial>("GrupoComercialSet");
                }
                return _empty_grupoComercialSet;
            }
        }
        #endregion

        private ObjectQuery<GrupoComercial> _grupoComercialSet;

        #region GrupoComercialSet
        /// <summary>
        /// Same GrupoComercial set as EmptyGrupoComercialSet, cached separately.
        /// </summary>
        public ObjectQuery<GrupoComercial> GrupoComercialSet
        {
            get
            {
                if ((_grupoComercialSet == null))
                {
                    _grupoComercialSet = base.CreateObjectSet<GrupoComercial>("GrupoComercialSet");
                }
                return _grupoComercialSet;
            }
        }
        #endregion

        private ObjectQuery<Usuario> _empty_usuarioSet;

        #region EmptyUsuarioSet
        /// <summary>
        /// Leaves out Usuario rows with Borrado true. _EmptyUsuarioSet reads the same entity set
        /// without this filter.
        /// </summary>
        public ObjectQuery<Usuario> EmptyUsuarioSet
        {
            get
            {
                if ((_empty_usuarioSet == null))
                {
                    _empty_usuarioSet = base.CreateObjectSet<Usuario>("UsuarioSet");
                        _empty_usuarioSet = _empty_usuarioSet.Where("it.Borrado = false");
                }
                return _empty_usuarioSet;
            }
        }
        #endregion

        private ObjectQuery<Usuario> _usuarioSet;

        #region UsuarioSet
        /// <summary>
        /// Same filtered Usuario query as EmptyUsuarioSet, kept in _usuarioSet.
        /// </summary>
        public ObjectQuery<Usuario> UsuarioSet
        {
            get
            {
                if ((_usuarioSet == null))
                {
                    _usuarioSet = base.CreateObjectSet<Usuario>("UsuarioSet");
                        _usuarioSet = _usuarioSet.Where("it.Borrado = false");
                }
                return _usuarioSet;
            }
        }
        #endregion

        private ObjectQuery<Usuario> _EmptyAll_usuarioSet;

        #region _EmptyUsuarioSet
        /// <summary>
        /// Unfiltered Usuario set. A Usuario with Borrado true is found here, but not through
        /// EmptyUsuarioSet or UsuarioSet.
        /// </summary>
        public ObjectQuery<Usuario> _EmptyUsuarioSet
        {
            get
            {
                if ((_EmptyAll_usuarioSet == null))
                {
                    _EmptyAll_usuarioSet = base.CreateObjectSet<Usuario>("UsuarioSet");
                }
                return _EmptyAll_usuarioSet;
            }
        }
        #endregion

        private ObjectQuery<AnulacionFormulario> _empty_anulacionFormularioSet;

        #region EmptyAnulacionFormularioSet
        /// <summary>
        /// Neither AnulacionFormulario property filters on Borrado.
        /// </summary>
        public ObjectQuery<AnulacionFormulario> EmptyAnulacionFormularioSet
        {
            get
            {
                if ((_empty_anulacionFormularioSet == null))
                {
                    _empty_anulacionFormularioSet = base.CreateObjectSet<AnulacionFormulario>("AnulacionFormularioSet");
                }
                return _empty_anulacionFormularioSet;
            }
        }
        #endregion

        private ObjectQuery<AnulacionFormulario> _anulacionFormularioSet;

        #region AnulacionFormularioSet
        /// <summary>
        /// Same AnulacionFormulario set as EmptyAnulacionFormularioSet, built and cached on its
        /// own.
        /// </summary>
        public ObjectQuery<AnulacionFormulario> AnulacionFormularioSet
        {
            get
            {
                if ((_anulacionFormularioSet == null))
                {
                    _anulacionFormularioSet = base.CreateObjectSet<AnulacionFormulario>("AnulacionFormularioSet");
                }
                return _anulacionFormularioSet;
            }
        }
        #endregion

        private ObjectQuery<Calidad> _empty_calidadSet;

        #region EmptyCalidadSet
        /// <summary>
        /// Returns only Calidad rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<Calidad> EmptyCalidadSet
        {
            get
            {
                if ((_empty_calidadSet == null))
                {
                    _empty_calidadSet = base.CreateObjectSet<Calidad>("CalidadSet");
                        _empty_calidadSet = _empty_calidadSet.Where("it.Borrado = false");
                }
                return _empty_calidadSet;
            }
        }
        #endregion

        private ObjectQuery<Calidad> _calidadSet;

        #region CalidadSet
        /// <summary>
        /// Same filtered Calidad query as EmptyCalidadSet, in a separate field.
        /// </summary>
        public ObjectQuery<Calidad> CalidadSet
        {
            get
            {
                if ((_calidadSet == null))
                {
                    _calidadSet = base.CreateObjectSet<Calidad>("CalidadSet");
                        _calidadSet = _calidadSet.Where("it.Borrado = false");
                }
                return _calidadSet;
            }
        }
        #endregion

        private ObjectQuery<CategoriaProducto> _empty_categoriaProductoSet;

        #region EmptyCategoriaProductoSet
        /// <summary>
        /// Returns only CategoriaProducto rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<CategoriaProducto> EmptyCategoriaProductoSet
        {
            get
            {
                if ((_empty_categoriaProductoSet == null))
                {
                    _empty_categoriaProductoSet = base.CreateObjectSet<CategoriaProducto>("CategoriaProductoSet");
                        _empty_categoriaProductoSet = _empty_categoriaProductoSet.Where("it.Borrado = false");
                }
                return _empty_categoriaProductoSet;
            }
        }
        #endregion

        private ObjectQuery<CategoriaProducto> _categoriaProductoSet;

        #region CategoriaProductoSet
        /// <summary>
        /// Same filtered CategoriaProducto query as EmptyCategoriaProductoSet.
        /// </summary>
        public ObjectQuery<CategoriaProducto> CategoriaProductoSet
        {
            get
            {
                if ((_categoriaProductoSet == null))
                {
                    _categoriaProductoSet = base.CreateObjectSet<CategoriaProducto>("CategoriaProductoSet");
                        _categoriaProductoSet = _categoriaProductoSet.Where("it.Borrado = false");
                }
                return _categoriaProductoSet;
            }
        }
        #endregion

        private ObjectQuery<Cliente> _empty_clienteSet;

        #region EmptyClienteSet
        /// <summary>
        /// Cliente rows with Borrado false. _EmptyClienteSet gives the unfiltered view of the same
        /// entity set.
        /// </summary>
        public ObjectQuery<Cliente> EmptyClienteSet
        {
            get
            {
                if ((_empty_clienteSet == null))
                {
                    _empty_clienteSet = base.CreateObjectSet<Cliente>("ClienteSet");
                        _empty_clienteSet = _empty_clienteSet.Where("it.Borrado = false");
                }
                return _empty_clienteSet;
            }
        }
        #endregion

        private ObjectQuery<Cliente> _clienteSet;

        #region ClienteSet
        /// <summary>
        /// Built the same way as EmptyClienteSet and cached in _clienteSet.
        /// </summary>
        public ObjectQuery<Cliente> ClienteSet
        {
            get
            {
                if ((_clienteSet == null))
                {
                    _clienteSet = base.CreateObjectSet<Cliente>("ClienteSet");
                        _clienteSet = _clienteSet.Where("it.Borrado = false");
                }
                return _clienteSet;
            }
        }
        #endregion

        private ObjectQuery<Cliente> _EmptyAll_clienteSet;

        #region _EmptyClienteSet
        /// <summary>
        /// Every Cliente row, including those with Borrado true. Chaining FilterEmpresaAndBorrados
        /// onto it gives the same rows as FilterEmpresa on ClienteSet.
        /// </summary>
        public ObjectQuery<Cliente> _EmptyClienteSet
        {
            get
            {
                if ((_EmptyAll_clienteSet == null))
                {
                    _EmptyAll_clienteSet = base.CreateObjectSet<Cliente>("ClienteSet");
                }
                return _EmptyAll_clienteSet;
            }
        }
        #endregion

        private ObjectQuery<CodigoBarra> _empty_codigoBarraSet;

        #region EmptyCodigoBarraSet
        /// <summary>
        /// CodigoBarra set with no filter.
        /// </summary>
        public ObjectQuery<CodigoBarra> EmptyCodigoBarraSet
        {
            get
            {
                if ((_empty_codigoBarraSet == null))
                {
                    _empty_codigoBarraSet = base.CreateObjectSet<CodigoBarra>("CodigoBarraSet");
                }
                return _empty_codigoBarraSet;
            }
        }
        #endregion

        private ObjectQuery<CodigoBarra> _codigoBarraSet;

        #region CodigoBarraSet
        /// <summary>
        /// Same CodigoBarra set as EmptyCodigoBarraSet, under its own field.
        /// </summary>
        public ObjectQuery<CodigoBarra> CodigoBarraSet
        {
            get
            {
                if ((_codigoBarraSet == null))
                {
                    _codigoBarraSet = base.CreateObjectSet<CodigoBarra>("CodigoBarraSet");
                }
                return _codigoBarraSet;
            }
        }
        #endregion

        private ObjectQuery<ConfiguracionContableEmpresa> _configuracionContableEmpresaSet;

        #region ConfiguracionContableEmpresaSet
        /// <summary>
        /// The whole ConfiguracionContableEmpresa set, with no Borrado filter, so the cached object
        /// is the ObjectSet itself.
        /// </summary>
        public ObjectQuery<ConfiguracionContableEmpresa> ConfiguracionContableEmpresaSet
        {
            get
            {
                if ((_configuracionContableEmpresaSet == null))
                {
                    _configuracionContableEmpresaSet = base.CreateObjectSet<ConfiguracionContableEmpresa>("ConfiguracionContableEmpresaSet");
                }
                return _configuracionContableEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<ConfiguracionContableTarjetaCredito> _configuracionContableTarjetaCreditoSet;

        #region ConfiguracionContableTarjetaCreditoSet
        /// <summary>
        /// The whole ConfiguracionContableTarjetaCredito set, unfiltered.
        /// </summary>
        public ObjectQuery<ConfiguracionContableTarjetaCredito> ConfiguracionContableTarjetaCreditoSet
        {
            get
            {
                if ((_configuracionContableTarjetaCreditoSet == null))
                {
                    _configuracionContableTarjetaCreditoSet = base.CreateObjectSet<ConfiguracionContableTarjetaCredito>("ConfiguracionContableTarjetaCreditoSet");
                }
                return _configuracionContableTarjetaCreditoSet;
            }
        }
        #endregion

        private ObjectQuery<ConfiguracionContableUnidadGestion> _configuracionContableUnidadGestionSet;

        #region ConfiguracionContableUnidadGestionSet
        /// <summary>
        /// The whole ConfiguracionContableUnidadGestion set, unfiltered.
        /// </summary>
        public ObjectQuery<ConfiguracionContableUnidadGestion> ConfiguracionContableUnidadGestionSet
        {
            get
            {
                if ((_configuracionContableUnidadGestionSet == null))
                {
                    _configuracionContableUnidadGestionSet = base.CreateObjectSet<ConfiguracionContableUnidadGestion>("ConfiguracionContableUnidadGestionSet");
                }
                return _configuracionContableUnidadGestionSet;
            }
        }
        #endregion

        private ObjectQuery<ConfiguracionContableVale> _configuracionContableValeSet;

        #region ConfiguracionContableValeSet
        /// <summary>
        /// The whole ConfiguracionContableVale set, unfiltered.
        /// </summary>
        public ObjectQuery<ConfiguracionContableVale> ConfiguracionContableValeSet
        {
            get
            {
                if ((_configuracionContableValeSet == null))
                {
                    _configuracionContableValeSet = base.CreateObjectSet<ConfiguracionContableVale>("ConfiguracionContableValeSet");
                }
                return _configuracionContableValeSet;
            }
        }
        #endregion

        private ObjectQuery<ConsultaSQL> _empty_consultaSQLSet;

        #region EmptyConsultaSQLSet
        /// <summary>
        /// ConsultaSQL rows with no filter.
        /// </summary>
        public ObjectQuery<ConsultaSQL> EmptyConsultaSQLSet
        {
            get
            {
                if ((_empty_consultaSQLSet == null))
                {
                    _empty_consultaSQLSet = base.CreateObjectSet<ConsultaSQL>("ConsultaSQLSet");
                }
                return _empty_consultaSQLSet;
            }
        }
        #endregion

        private ObjectQuery<ConsultaSQL> _consultaSQLSet;

        #region ConsultaSQLSet
        /// <summary>
        /// Same ConsultaSQL set as EmptyConsultaSQLSet, cached separately.
        /// </summary>
        public ObjectQuery<ConsultaSQL> ConsultaSQLSet
        {
            get
            {
                if ((_consultaSQLSet == null))
                {
                    _consultaSQLSet = base.CreateObjectSet<ConsultaSQL>("ConsultaSQLSet");
                }
                return _consultaSQLSet;
            }
        }
        #endregion

        private ObjectQuery<ConsultaSQLView> _empty_consultaSQLViewSet;

        #region EmptyConsultaSQLViewSet
        /// <summary>
        /// ConsultaSQLView rows with no filter.
        /// </summary>
        public ObjectQuery<ConsultaSQLView> EmptyConsultaSQLViewSet
        {
            get
            {
                if ((_empty_consultaSQLViewSet == null))
                {
                    _empty_consultaSQLViewSet = base.CreateObjectSet<ConsultaSQLView>("ConsultaSQLViewSet");
                }
                return _empty_consultaSQLViewSet;
            }
        }
        #endregion

        private ObjectQuery<ConsultaSQLView> _consultaSQLViewSet;

        #region ConsultaSQLViewSet
        /// <summary>
        /// Same ConsultaSQLView set as EmptyConsultaSQLViewSet, cached separately.
        /// </summary>
        public ObjectQuery<ConsultaSQLView> ConsultaSQLViewSet
        {
            get
            {
                if ((_consultaSQLViewSet == null))
                {
                    _consultaSQLViewSet = base.CreateObjectSet<ConsultaSQLView>("ConsultaSQLViewSet");
                }
                return _consultaSQLViewSet;
            }
        }
        #endregion

        private ObjectQuery<CuentaContable> _empty_cuentaContableSet;

        #region EmptyCuentaContableSet
        /// <summary>
        /// Returns only CuentaContable rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<CuentaContable> EmptyCuentaContableSet
        {
            get
            {
                if ((_empty_cuentaContableSet == null))
                {
                    _empty_cuentaContableSet = base.CreateObjectSet<CuentaContable>("CuentaContableSet");
                        _empty_cuentaContableSet = _empty_cuentaContableSet.Where("it.Borrado = false");
                }
                return _empty_cuentaContableSet;
            }
        }
        #endregion

        private ObjectQuery<CuentaContable> _cuentaContableSet;

        #region CuentaContableSet
        /// <summary>
        /// Same filtered CuentaContable query as EmptyCuentaContableSet.
        /// </summary>
        public ObjectQuery<CuentaContable> CuentaContableSet
        {
            get
            {
                if ((_cuentaContableSet == null))
                {
                    _cuentaContableSet = base.CreateObjectSet<CuentaContable>("CuentaContableSet");
                        _cuentaContableSet = _cuentaContableSet.Where("it.Borrado = false");
                }
                return _cuentaContableSet;
            }
        }
        #endregion

        private ObjectQuery<DataImportFormat> _empty_dataImportFormatSet;

        #region EmptyDataImportFormatSet
        /// <summary>
        /// Unfiltered DataImportFormat set.
        /// </summary>
        public ObjectQuery<DataImportFormat> EmptyDataImportFormatSet
        {
            get
            {
                if ((_empty_dataImportFormatSet == null))
                {
                    _empty_dataImportFormatSet = base.CreateObjectSet<DataImportFormat>("DataImportFormatSet");
                }
                return _empty_dataImportFormatSet;
            }
        }
        #endregion

        private ObjectQuery<DataImportFormat> _dataImportFormatSet;

        #region DataImportFormatSet
        /// <summary>
        /// Same DataImportFormat set as EmptyDataImportFormatSet, in its own field.
        /// </summary>
        public ObjectQuery<DataImportFormat> DataImportFormatSet
        {
            get
            {
                if ((_dataImportFormatSet == null))
                {
                    _dataImportFormatSet = base.CreateObjectSet<DataImportFormat>("DataImportFormatSet");
                }
                return _dataImportFormatSet;
            }
        }
        #endregion

        private ObjectQuery<Deposito> _empty_depositoSet;

        #region EmptyDepositoSet
        /// <summary>
        /// Deposito rows with Borrado false. _EmptyDepositoSet returns the rest as well.
        /// </summary>
        public ObjectQuery<Deposito> EmptyDepositoSet
        {
            get
            {
                if ((_empty_depositoSet == null))
                {
                    _empty_depositoSet = base.CreateObjectSet<Deposito>("DepositoSet");
                        _empty_depositoSet = _empty_depositoSet.Where("it.Borrado = false");
                }
                return _empty_depositoSet;
            }
        }
        #endregion

        private ObjectQuery<Deposito> _depositoSet;

        #region DepositoSet
        /// <summary>
        /// Same filtered Deposito query as EmptyDepositoSet.
        /// </summary>
        public ObjectQuery<Deposito> DepositoSet
        {
            get
            {
                if ((_depositoSet == null))
                {
                    _depositoSet = base.CreateObjectSet<Deposito>("DepositoSet");
                        _depositoSet = _depositoSet.Where("it.Borrado = false");
                }
                return _depositoSet;
            }
        }
        #endregion

        private ObjectQuery<Deposito> _EmptyAll_depositoSet;

        #region _EmptyDepositoSet
        /// <summary>
        /// All Deposito rows, whatever their Borrado value.
        /// </summary>
        public ObjectQuery<Deposito> _EmptyDepositoSet
        {
            get
            {
                if ((_EmptyAll_depositoSet == null))
                {
                    _EmptyAll_depositoSet = base.CreateObjectSet<Deposito>("DepositoSet");
                }
                return _EmptyAll_depositoSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoEstante> _empty_depositoEstanteSet;

        #region EmptyDepositoEstanteSet
        /// <summary>
        /// Returns only DepositoEstante rows whose Borrado is false. The Deposito rows they belong
        /// to are not fetched with them.
        /// </summary>
        public ObjectQuery<DepositoEstante> EmptyDepositoEstanteSet
        {
            get
            {
                if ((_empty_depositoEstanteSet == null))
                {
                    _empty_depositoEstanteSet = base.CreateObjectSet<DepositoEstante>("DepositoEstanteSet");
                        _empty_depositoEstanteSet = _empty_depositoEstanteSet.Where("it.Borrado = false");
                }
                return _empty_depositoEstanteSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoEstante> _depositoEstanteSet;

        #region DepositoEstanteSet
        /// <summary>
        /// Same filtered DepositoEstante query as EmptyDepositoEstanteSet.
        /// </summary>
        public ObjectQuery<DepositoEstante> DepositoEstanteSet
        {
            get
            {
                if ((_depositoEstanteSet == null))
                {
                    _depositoEstanteSet = base.CreateObjectSet<DepositoEstante>("DepositoEstanteSet");
                        _depositoEstanteSet = _depositoEstanteSet.Where("it.Borrado = false");
                }
                return _depositoEstanteSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoEstanteria> _empty_depositoEstanteriaSet;

        #region EmptyDepositoEstanteriaSet
        /// <summary>
        /// Returns only DepositoEstanteria rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<DepositoEstanteria> EmptyDepositoEstanteriaSet
        {
            get
            {
                if ((_empty_depositoEstanteriaSet == null))
                {
                    _empty_depositoEstanteriaSet = base.CreateObjectSet<DepositoEstanteria>("DepositoEstanteriaSet");
                        _empty_depositoEstanteriaSet = _empty_depositoEstanteriaSet.Where("it.Borrado = false");
                }
                return _empty_depositoEstanteriaSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoEstanteria> _depositoEstanteriaSet;

        #region DepositoEstanteriaSet
        /// <summary>
        /// Same filtered DepositoEstanteria query as EmptyDepositoEstanteriaSet.
        /// </summary>
        public ObjectQuery<DepositoEstanteria> DepositoEstanteriaSet
        {
            get
            {
                if ((_depositoEstanteriaSet == null))
                {
                    _depositoEstanteriaSet = base.CreateObjectSet<DepositoEstanteria>("DepositoEstanteriaSet");
                        _depositoEstanteriaSet = _depositoEstanteriaSet.Where("it.Borrado = false");
                }
                return _depositoEstanteriaSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoPasillo> _empty_depositoPasilloSet;

        #region EmptyDepositoPasilloSet
        /// <summary>
        /// Returns only DepositoPasillo rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<DepositoPasillo> EmptyDepositoPasilloSet
        {
            get
            {
                if ((_empty_depositoPasilloSet == null))
                {
                    _empty_depositoPasilloSet = base.CreateObjectSet<DepositoPasillo>("DepositoPasilloSet");
                        _empty_depositoPasilloSet = _empty_depositoPasilloSet.Where("it.Borrado = false");
                }
                return _empty_depositoPasilloSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoPasillo> _depositoPasilloSet;

        #region DepositoPasilloSet
        /// <summary>
        /// Same filtered DepositoPasillo query as EmptyDepositoPasilloSet.
        /// </summary>
        public ObjectQuery<DepositoPasillo> DepositoPasilloSet
        {
            get
            {
                if ((_depositoPasilloSet == null))
                {
                    _depositoPasilloSet = base.CreateObjectSet<DepositoPasillo>("DepositoPasilloSet");
                        _depositoPasilloSet = _depositoPasilloSet.Where("it.Borrado = false");
                }
                return _depositoPasilloSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoUbicacion> _empty_depositoUbicacionSet;

        #region EmptyDepositoUbicacionSet
        /// <summary>
        /// Returns only DepositoUbicacion rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<DepositoUbicacion> EmptyDepositoUbicacionSet
        {
            get
            {
                if ((_empty_depositoUbicacionSet == null))
                {
                    _empty_depositoUbicacionSet = base.CreateObjectSet<DepositoUbicacion>("DepositoUbicacionSet");
                        _empty_depositoUbicacionSet = _empty_depositoUbicacionSet.Where("it.Borrado = false");
                }
                return _empty_depositoUbicacionSet;
            }
        }
        #endregion

        private ObjectQuery<DepositoUbicacion> _depositoUbicacionSet;

        #region DepositoUbicacionSet
        /// <summary>
        /// Same filtered DepositoUbicacion query as EmptyDepositoUbicacionSet.
        /// </summary>
        public ObjectQuery<DepositoUbicacion> DepositoUbicacionSet
        {
            get
            {
                if ((_depositoUbicacionSet == null))
                {
                    _depositoUbicacionSet = base.CreateObjectSet<DepositoUbicacion>("DepositoUbicacionSet");
                        _depositoUbicacionSet = _depositoUbicacionSet.Where("it.Borrado = false");
                }
                return _depositoUbicacionSet;
            }
        }
        #endregion

        private ObjectQuery<Direccion> _direccionSet;

        #region DireccionSet
        /// <summary>
        /// Borrado-filtered Direccion query. The unfiltered view of this entity set is
        /// _EmptyDireccionSet.
        /// </summary>
        public ObjectQuery<Direccion> DireccionSet
        {
            get
            {
                if ((_direccionSet == null))
                {
                    _direccionSet = base.CreateObjectSet<Direccion>("DireccionSet");
                        _direccionSet = _direccionSet.Where("it.Borrado = false");
                }
                return _direccionSet;
            }
        }
        #endregion

        private ObjectQuery<Direccion> _EmptyAll_direccionSet;

        #region _EmptyDireccionSet
        /// <summary>
        /// Every Direccion row, whether Borrado is true or false.
        /// </summary>
        public ObjectQuery<Direccion> _EmptyDireccionSet
        {
            get
            {
                if ((_EmptyAll_direccionSet == null))
                {
                    _EmptyAll_direccionSet = base.CreateObjectSet<Direccion>("DireccionSet");
                }
                return _EmptyAll_direccionSet;
            }
        }
        #endregion

        private ObjectQuery<Documento> _empty_documentoSet;

        #region EmptyDocumentoSet
        /// <summary>
        /// Returns only Documento rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<Documento> EmptyDocumentoSet
        {
            get
            {
                if ((_empty_documentoSet == null))
                {
                    _empty_documentoSet = base.CreateObjectSet<Documento>("DocumentoSet");
                        _empty_documentoSet = _empty_documentoSet.Where("it.Borrado = false");
                }
                return _empty_documentoSet;
            }
        }
        #endregion

        private ObjectQuery<Documento> _documentoSet;

        #region DocumentoSet
        /// <summary>
        /// Same filtered Documento query as EmptyDocumentoSet.
        /// </summary>
        public ObjectQuery<Documento> DocumentoSet
        {
            get
            {
                if ((_documentoSet == null))
                {
                    _documentoSet = base.CreateObjectSet<Documento>("DocumentoSet");
                        _documentoSet = _documentoSet.Where("it.Borrado = false");
                }
                return _documentoSet;
            }
        }
        #endregion

        private ObjectQuery<Documento> _EmptyAll_documentoSet;

        #region _EmptyDocumentoSet
        /// <summary>
        /// All Documento rows, including those with Borrado true.
        /// </summary>
        public ObjectQuery<Documento> _EmptyDocumentoSet
        {
            get
            {
                if ((_EmptyAll_documentoSet == null))
                {
                    _EmptyAll_documentoSet = base.CreateObjectSet<Documento>("DocumentoSet");
                }
                return _EmptyAll_documentoSet;
            }
        }
        #endregion

        private ObjectQuery<DocumentoFormulario> _empty_documentoFormularioSet;

        #region EmptyDocumentoFormularioSet
        /// <summary>
        /// Unfiltered DocumentoFormulario set.
        /// </summary>
        public ObjectQuery<DocumentoFormulario> EmptyDocumentoFormularioSet
        {
            get
            {
                if ((_empty_documentoFormularioSet == null))
                {
                    _empty_documentoFormularioSet = base.CreateObjectSet<DocumentoFormulario>("DocumentoFormularioSet");
                }
                return _empty_documentoFormularioSet;
            }
        }
        #endregion

        private ObjectQuery<DocumentoFormulario> _documentoFormularioSet;

        #region DocumentoFormularioSet
        /// <summary>
        /// Same DocumentoFormulario set as EmptyDocumentoFormularioSet.
        /// </summary>
        public ObjectQuery<DocumentoFormulario> DocumentoFormularioSet
        {
            get
            {
                if ((_documentoFormularioSet == null))
                {
                    _documentoFormularioSet = base.CreateObjectSet<DocumentoFormulario>("DocumentoFormularioSet");
                }
                return _documentoFormularioSet;
            }
        }
        #endregion

        private ObjectQuery<EntradaSalida> _empty_entradaSalidaSet;

        #region EmptyEntradaSalidaSet
        /// <summary>
        /// Unfiltered EntradaSalida set.
        /// </summary>
        public ObjectQuery<EntradaSalida> EmptyEntradaSalidaSet
        {
            get
            {
                if ((_empty_entradaSalidaSet == null))
                {
                    _empty_entradaSalidaSet = base.CreateObjectSet<EntradaSalida>("EntradaSalidaSet");
                }
                return _empty_entradaSalidaSet;
            }
        }
        #endregion

        private ObjectQuery<EntradaSalida> _entradaSalidaSet;

        #region EntradaSalidaSet
        /// <summary>
        /// Same EntradaSalida set as EmptyEntradaSalidaSet, cached separately.
        /// </summary>
        public ObjectQuery<EntradaSalida> EntradaSalidaSet
        {
            get
            {
                if ((_entradaSalidaSet == null))
                {
                    _entradaSalidaSet = base.CreateObjectSet<EntradaSalida>("EntradaSalidaSet");
                }
                return _entradaSalidaSet;
            }
        }
        #endregion

        private ObjectQuery<FacturaLinea> _empty_facturaLineaSet;

        #region EmptyFacturaLineaSet
        /// <summary>
        /// Unfiltered FacturaLinea set.
        /// </summary>
        public ObjectQuery<FacturaLinea> EmptyFacturaLineaSet
        {
            get
            {
                if ((_empty_facturaLineaSet == null))
                {
                    _empty_facturaLineaSet = base.CreateObjectSet<FacturaLinea>("FacturaLineaSet");
                }
                return _empty_facturaLineaSet;
            }
        }
        #endregion

        private ObjectQuery<FacturaLinea> _facturaLineaSet;

        #region FacturaLineaSet
        /// <summary>
        /// Same FacturaLinea set as EmptyFacturaLineaSet.
        /// </summary>
        public ObjectQuery<FacturaLinea> FacturaLineaSet
        {
            get
            {
                if ((_facturaLineaSet == null))
                {
                    _facturaLineaSet = base.CreateObjectSet<FacturaLinea>("FacturaLineaSet");
                }
                return _facturaLineaSet;
            }
        }
        #endregion

        private ObjectQuery<FallaMercaderia> _empty_fallaMercaderiaSet;

        #region EmptyFallaMercaderiaSet
        /// <summary>
        /// Returns only FallaMercaderia rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<FallaMercaderia> EmptyFallaMercaderiaSet
        {
            get
            {
                if ((_empty_fallaMercaderiaSet == null))
                {
                    _empty_fallaMercaderiaSet = base.CreateObjectSet<FallaMercaderia>("FallaMercaderiaSet");
                        _empty_fallaMercaderiaSet = _empty_fallaMercaderiaSet.Where("it.Borrado = false");
                }
                return _empty_fallaMercaderiaSet;
            }
        }
        #endregion

        private ObjectQuery<FallaMercaderia> _fallaMercaderiaSet;

        #region FallaMercaderiaSet
        /// <summary>
        /// Same filtered FallaMercaderia query as EmptyFallaMercaderiaSet.
        /// </summary>
        public ObjectQuery<FallaMercaderia> FallaMercaderiaSet
        {
            get
            {
                if ((_fallaMercaderiaSet == null))
                {
                    _fallaMercaderiaSet = base.CreateObjectSet<FallaMercaderia>("FallaMercaderiaSet");
                        _fallaMercaderiaSet = _fallaMercaderiaSet.Where("it.Borrado = false");
                }
                return _fallaMercaderiaSet;
            }
        }
        #endregion

        private ObjectQuery<FormularioNumerador> _empty_formularioNumeradorSet;

        #region EmptyFormularioNumeradorSet
        /// <summary>
        /// Unfiltered FormularioNumerador set.
        /// </summary>
        public ObjectQuery<FormularioNumerador> EmptyFormularioNumeradorSet
        {
            get
            {
                if ((_empty_formularioNumeradorSet == null))
                {
                    _empty_formularioNumeradorSet = base.CreateObjectSet<FormularioNumerador>("FormularioNumeradorSet");
                }
                return _empty_formularioNumeradorSet;
            }
        }
        #endregion

        private ObjectQuery<FormularioNumerador> _formularioNumeradorSet;

        #region FormularioNumeradorSet
        /// <summary>
        /// Same FormularioNumerador set as EmptyFormularioNumeradorSet.
        /// </summary>
        public ObjectQuery<FormularioNumerador> FormularioNumeradorSet
        {
            get
            {
                if ((_formularioNumeradorSet == null))
                {
                    _formularioNumeradorSet = base.CreateObjectSet<FormularioNumerador>("FormularioNumeradorSet");
                }
                return _formularioNumeradorSet;
            }
        }
        #endregion

        private ObjectQuery<GadgetUsuario> _empty_gadgetUsuarioSet;

        #region EmptyGadgetUsuarioSet
        /// <summary>
        /// Unfiltered GadgetUsuario set.
        /// </summary>
        public ObjectQuery<GadgetUsuario> EmptyGadgetUsuarioSet
        {
            get
            {
                if ((_empty_gadgetUsuarioSet == null))
                {
                    _empty_gadgetUsuarioSet = base.CreateObjectSet<GadgetUsuario>("GadgetUsuarioSet");
                }
                return _empty_gadgetUsuarioSet;
            }
        }
        #endregion

        private ObjectQuery<GadgetUsuario> _gadgetUsuarioSet;

        #region GadgetUsuarioSet
        /// <summary>
        /// Same GadgetUsuario set as EmptyGadgetUsuarioSet.
        /// </summary>
        public ObjectQuery<GadgetUsuario> GadgetUsuarioSet
        {
            get
            {
                if ((_gadgetUsuarioSet == null))
                {
                    _gadgetUsuarioSet = base.CreateObjectSet<GadgetUsuario>("GadgetUsuarioSet");
                }
                return _gadgetUsuarioSet;
            }
        }
        #endregion

        private ObjectQuery<GadgetWindowUsuario> _empty_gadgetWindowUsuarioSet;

        #region EmptyGadgetWindowUsuarioSet
        /// <summary>
        /// Unfiltered GadgetWindowUsuario set.
        /// </summary>
        public ObjectQuery<GadgetWindowUsuario> EmptyGadgetWindowUsuarioSet
        {
            get
            {
                if ((_empty_gadgetWindowUsuarioSet == null))
                {
                    _empty_gadgetWindowUsuarioSet = base.CreateObjectSet<GadgetWindowUsuario>("GadgetWindowUsuarioSet");
                }
                return _empty_gadgetWindowUsuarioSet;
            }
        }
        #endregion

        private ObjectQuery<GadgetWindowUsuario> _gadgetWindowUsuarioSet;

        #region GadgetWindowUsuarioSet
        /// <summary>
        /// Same GadgetWindowUsuario set as EmptyGadgetWindowUsuarioSet.
        /// </summary>
        public ObjectQuery<GadgetWindowUsuario> GadgetWindowUsuarioSet
        {
            get
            {
                if ((_gadgetWindowUsuarioSet == null))
                {
                    _gadgetWindowUsuarioSet = base.CreateObjectSet<GadgetWindowUsuario>("GadgetWindowUsuarioSet");
                }
                return _gadgetWindowUsuarioSet;
            }
        }
        #endregion

        private ObjectQuery<Imagen> _empty_imagenSet;

        #region EmptyImagenSet
        /// <summary>
        /// Unfiltered Imagen set.
        /// </summary>
        public ObjectQuery<Imagen> EmptyImagenSet
        {
            get
            {
                if ((_empty_imagenSet == null))
                {
                    _empty_imagenSet = base.CreateObjectSet<Imagen>("ImagenSet");
                }
                return _empty_imagenSet;
            }
        }
        #endregion

        private ObjectQuery<Imagen> _imagenSet;

        #region ImagenSet
        /// <summary>
        /// Same Imagen set as EmptyImagenSet.
        /// </summary>
        public ObjectQuery<Imagen> ImagenSet
        {
            get
            {
                if ((_imagenSet == null))
                {
                    _imagenSet = base.CreateObjectSet<Imagen>("ImagenSet");
                }
                return _imagenSet;
            }
        }
        #endregion

        private ObjectQuery<ImpuestoEmpresa> _impuestoEmpresaSet;

        #region ImpuestoEmpresaSet
        /// <summary>
        /// The whole ImpuestoEmpresa set. ImpuestoSet, by contrast, filters on Borrado.
        /// </summary>
        public ObjectQuery<ImpuestoEmpresa> ImpuestoEmpresaSet
        {
            get
            {
                if ((_impuestoEmpresaSet == null))
                {
                    _impuestoEmpresaSet = base.CreateObjectSet<ImpuestoEmpresa>("ImpuestoEmpresaSet");
                }
                return _impuestoEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<Inventario> _empty_inventarioSet;

        #region EmptyInventarioSet
        /// <summary>
        /// Unfiltered Inventario set.
        /// </summary>
        public ObjectQuery<Inventario> EmptyInventarioSet
        {
            get
            {
                if ((_empty_inventarioSet == null))
                {
                    _empty_inventarioSet = base.CreateObjectSet<Inventario>("InventarioSet");
                }
                return _empty_inventarioSet;
            }
        }
        #endregion

        private ObjectQuery<Inventario> _inventarioSet;

        #region InventarioSet
        /// <summary>
        /// Same Inventario set as EmptyInventarioSet.
        /// </summary>
        public ObjectQuery<Inventario> InventarioSet
        {
            get
            {
                if ((_inventarioSet == null))
                {
                    _inventarioSet = base.CreateObjectSet<Inventario>("InventarioSet");
                }
                return _inventarioSet;
            }
        }
        #endregion

        private ObjectQuery<ListaPrecio> _empty_listaPrecioSet;

        #region EmptyListaPrecioSet
        /// <summary>
        /// Returns only ListaPrecio rows whose Borrado is false. It has no Include, so related rows
        /// are not fetched with the results.
        /// </summary>
        public ObjectQuery<ListaPrecio> EmptyListaPrecioSet
        {
            get
            {
                if ((_empty_listaPrecioSet == null))
                {
                    _empty_listaPrecioSet = base.CreateObjectSet<ListaPrecio>("ListaPrecioSet");
                        _empty_listaPrecioSet = _empty_listaPrecioSet.Where("it.Borrado = false");
                }
                return _empty_listaPrecioSet;
            }
        }
        #endregion

        private ObjectQuery<ListaPrecio> _listaPrecioSet;

        #region ListaPrecioSet
        /// <summary>
        /// Same filtered ListaPrecio query as EmptyListaPrecioSet.
        /// </summary>
        public ObjectQuery<ListaPrecio> ListaPrecioSet
        {
            get
            {
                if ((_listaPrecioSet == null))
                {
                    _listaPrecioSet = base.CreateObjectSet<ListaPrecio>("ListaPrecioSet");
                        _listaPrecioSet = _listaPrecioSet.Where("it.Borrado = false");
                }
                return _listaPrecioSet;
            }
        }
        #endregion

        private ObjectQuery<ListaPrecio> _All_listaPrecioSet;

        #region _ListaPrecioSet
        /// <summary>
        /// Unfiltered ListaPrecio set: a list with Borrado true is returned here, but not by
        /// ListaPrecioSet.
        /// </summary>
        public ObjectQuery<ListaPrecio> _ListaPrecioSet
        {
            get
            {
                if ((_All_listaPrecioSet == null))
                {
                    _All_listaPrecioSet = base.CreateObjectSet<ListaPrecio>("ListaPrecioSet");
                }
                return _All_listaPrecioSet;
            }
        }
        #endregion

        private ObjectQuery<ListaPrecio> _EmptyAll_listaPrecioSet;

        #region _EmptyListaPrecioSet
        /// <summary>
        /// The same unfiltered ListaPrecio set as _ListaPrecioSet, kept in a fourth field of its
        /// own.
        /// </summary>
        public ObjectQuery<ListaPrecio> _EmptyListaPrecioSet
        {
            get
            {
                if ((_EmptyAll_listaPrecioSet == null))
                {
                    _EmptyAll_listaPrecioSet = base.CreateObjectSet<ListaPrecio>("ListaPrecioSet");
                }
                return _EmptyAll_listaPrecioSet;
            }
        }
        #endregion

        private ObjectQuery<ListaPrecioSucursal> _empty_listaPrecioSucursalSet;

        #region EmptyListaPrecioSucursalSet
        /// <summary>
        /// Unfiltered ListaPrecioSucursal set.
        /// </summary>
        public ObjectQuery<ListaPrecioSucursal> EmptyListaPrecioSucursalSet
        {
            get
            {
                if ((_empty_listaPrecioSucursalSet == null))
                {
                    _empty_listaPrecioSucursalSet = base.CreateObjectSet<ListaPrecioSucursal>("ListaPrecioSucursalSet");
                }
                return _empty_listaPrecioSucursalSet;
            }
        }
        #endregion

        private ObjectQuery<ListaPrecioSucursal> _listaPrecioSucursalSet;

        #region ListaPrecioSucursalSet
        /// <summary>
        /// Same ListaPrecioSucursal set as EmptyListaPrecioSucursalSet.
        /// </summary>
        public ObjectQuery<ListaPrecioSucursal> ListaPrecioSucursalSet
        {
            get
            {
                if ((_listaPrecioSucursalSet == null))
                {
                    _listaPrecioSucursalSet = base.CreateObjectSet<ListaPrecioSucursal>("ListaPrecioSucursalSet");
                }
                return _listaPrecioSucursalSet;
            }
        }
        #endregion

        private ObjectQuery<Moneda> _empty_monedaSet;

        #region EmptyMonedaSet
        /// <summary>
        /// Returns only Moneda rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<Moneda> EmptyMonedaSet
        {
            get
            {
                if ((_empty_monedaSet == null))
                {
                    _empty_monedaSet = base.CreateObjectSet<Moneda>("MonedaSet");
                        _empty_monedaSet = _empty_monedaSet.Where("it.Borrado = false");
                }
                return _empty_monedaSet;
            }
        }
        #endregion

        private ObjectQuery<Moneda> _monedaSet;

        #region MonedaSet
        /// <summary>
        /// Same filtered Moneda query as EmptyMonedaSet.
        /// </summary>
        public ObjectQuery<Moneda> MonedaSet
        {
            get
            {
                if ((_monedaSet == null))
                {
                    _monedaSet = base.CreateObjectSet<Moneda>("MonedaSet");
                        _monedaSet = _monedaSet.Where("it.Borrado = false");
                }
                return _monedaSet;
            }
        }
        #endregion

        private ObjectQuery<Moneda> _EmptyAll_monedaSet;

        #region _EmptyMonedaSet
        /// <summary>
        /// All Moneda rows, including those with Borrado true.
        /// </summary>
        public ObjectQuery<Moneda> _EmptyMonedaSet
        {
            get
            {
                if ((_EmptyAll_monedaSet == null))
                {
                    _EmptyAll_monedaSet = base.CreateObjectSet<Moneda>("MonedaSet");
                }
                return _EmptyAll_monedaSet;
            }
        }
        #endregion

        private ObjectQuery<MonedaCotizacion> _monedaCotizacionSet;

        #region MonedaCotizacionSet
        /// <summary>
        /// The whole MonedaCotizacion set, unfiltered.
        /// </summary>
        public ObjectQuery<MonedaCotizacion> MonedaCotizacionSet
        {
            get
            {
                if ((_monedaCotizacionSet == null))
                {
                    _monedaCotizacionSet = base.CreateObjectSet<MonedaCotizacion>("MonedaCotizacionSet");
                }
                return _monedaCotizacionSet;
            }
        }
        #endregion

        private ObjectQuery<MotivoReimpresionDocumento> _empty_motivoReimpresionDocumentoSet;

        #region EmptyMotivoReimpresionDocumentoSet
        /// <summary>
        /// Returns only MotivoReimpresionDocumento rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<MotivoReimpresionDocumento> EmptyMotivoReimpresionDocumentoSet
        {
            get
            {
                if ((_empty_motivoReimpresionDocumentoSet == null))
                {
                    _empty_motivoReimpresionDocumentoSet = base.CreateObjectSet<MotivoReimpresionDocumento>("MotivoReimpresionDocumentoSet");
                        _empty_motivoReimpresionDocumentoSet = _empty_motivoReimpresionDocumentoSet.Where("it.Borrado = false");
                }
                return _empty_motivoReimpresionDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<MotivoReimpresionDocumento> _motivoReimpresionDocumentoSet;

        #region MotivoReimpresionDocumentoSet
        /// <summary>
        /// Same filtered query as EmptyMotivoReimpresionDocumentoSet.
        /// </summary>
        public ObjectQuery<MotivoReimpresionDocumento> MotivoReimpresionDocumentoSet
        {
            get
            {
                if ((_motivoReimpresionDocumentoSet == null))
                {
                    _motivoReimpresionDocumentoSet = base.CreateObjectSet<MotivoReimpresionDocumento>("MotivoReimpresionDocumentoSet");
                        _motivoReimpresionDocumentoSet = _motivoReimpresionDocumentoSet.Where("it.Borrado = false");
                }
                return _motivoReimpresionDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<MovimientoCaja> _empty_movimientoCajaSet;

        #region EmptyMovimientoCajaSet
        /// <summary>
        /// Unfiltered MovimientoCaja set.
        /// </summary>
        public ObjectQuery<MovimientoCaja> EmptyMovimientoCajaSet
        {
            get
            {
                if ((_empty_movimientoCajaSet == null))
                {
                    _empty_movimientoCajaSet = base.CreateObjectSet<MovimientoCaja>("MovimientoCajaSet");
                }
                return _empty_movimientoCajaSet;
            }
        }
        #endregion

        private ObjectQuery<MovimientoCaja> _movimientoCajaSet;

        #region MovimientoCajaSet
        /// <summary>
        /// Same MovimientoCaja set as EmptyMovimientoCajaSet.
        /// </summary>
        public ObjectQuery<MovimientoCaja> MovimientoCajaSet
        {
            get
            {
                if ((_movimientoCajaSet == null))
                {
                    _movimientoCajaSet = base.CreateObjectSet<MovimientoCaja>("MovimientoCajaSet");
                }
                return _movimientoCajaSet;
            }
        }
        #endregion

        private ObjectQuery<MovimientoStock> _empty_movimientoStockSet;

        #region EmptyMovimientoStockSet
        /// <summary>
        /// Unfiltered MovimientoStock set.
        /// </summary>
        public ObjectQuery<MovimientoStock> EmptyMovimientoStockSet
        {
            get
            {
                if ((_empty_movimientoStockSet == null))
                {
                    _empty_movimientoStockSet = base.CreateObjectSet<MovimientoStock>("MovimientoStockSet");
                }
                return _empty_movimientoStockSet;
            }
        }
        #endregion

        private ObjectQuery<MovimientoStock> _movimientoStockSet;

        #region MovimientoStockSet
        /// <summary>
        /// Same MovimientoStock set as EmptyMovimientoStockSet.
        /// </summary>
        public ObjectQuery<MovimientoStock> MovimientoStockSet
        {
            get
            {
                if ((_movimientoStockSet == null))
                {
                    _movimientoStockSet = base.CreateObjectSet<MovimientoStock>("MovimientoStockSet");
                }
                return _movimientoStockSet;
            }
        }
        #endregion

        private ObjectQuery<Orden> _empty_ordenSet;

        #region EmptyOrdenSet
        /// <summary>
        /// Unfiltered Orden set.
        /// </summary>
        public ObjectQuery<Orden> EmptyOrdenSet
        {
            get
            {
                if ((_empty_ordenSet == null))
                {
                    _empty_ordenSet = base.CreateObjectSet<Orden>("OrdenSet");
                }
                return _empty_ordenSet;
            }
        }
        #endregion

        private ObjectQuery<Orden> _ordenSet;

        #region OrdenSet
        /// <summary>
        /// Same Orden set as EmptyOrdenSet.
        /// </summary>
        public ObjectQuery<Orden> OrdenSet
        {
            get
            {
                if ((_ordenSet == null))
                {
                    _ordenSet = base.CreateObjectSet<Orden>("OrdenSet");
                }
                return _ordenSet;
            }
        }
        #endregion

        private ObjectQuery<OrdenEntregaParcial> _empty_ordenEntregaParcialSet;

        #region EmptyOrdenEntregaParcialSet
        /// <summary>
        /// Unfiltered OrdenEntregaParcial set. An object passed to AddToOrdenEntregaParcialSet is
        /// not returned until SaveChanges has written it, because the query reads the database.
        /// </summary>
        public ObjectQuery<OrdenEntregaParcial> EmptyOrdenEntregaParcialSet
        {
            get
            {
                if ((_empty_ordenEntregaParcialSet == null))
                {
                    _empty_ordenEntregaParcialSet = base.CreateObjectSet<OrdenEntregaParcial>("OrdenEntregaParcialSet");
                }
                return _empty_ordenEntregaParcialSet;
            }
        }
        #endregion

        private ObjectQuery<OrdenEntregaParcial> _ordenEntregaParcialSet;

        #region OrdenEntregaParcialSet
        /// <summary>
        /// Same OrdenEntregaParcial set as EmptyOrdenEntregaParcialSet.
        /// </summary>
        public ObjectQuery<OrdenEntregaParcial> OrdenEntregaParcialSet
        {
            get
            {
                if ((_ordenEntregaParcialSet == null))
                {
                    _ordenEntregaParcialSet = base.CreateObjectSet<OrdenEntregaParcial>("OrdenEntregaParcialSet");
                }
                return _ordenEntregaParcialSet;
            }
        }
        #endregion

        private ObjectQuery<POS> _empty_pOSSet;

        #region EmptyPOSSet
        /// <summary>
        /// Returns only POS rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<POS> EmptyPOSSet
        {
            get
            {
                if ((_empty_pOSSet == null))
                {
                    _empty_pOSSet = base.CreateObjectSet<POS>("POSSet");
                        _empty_pOSSet = _empty_pOSSet.Where("it.Borrado = false");
                }
                return _empty_pOSSet;
            }
        }
        #endregion

        private ObjectQuery<POS> _pOSSet;

        #region POSSet
        /// <summary>
        /// Same filtered POS query as EmptyPOSSet.
        /// </summary>
        public ObjectQuery<POS> POSSet
        {
            get
            {
                if ((_pOSSet == null))
                {
                    _pOSSet = base.CreateObjectSet<POS>("POSSet");
                        _pOSSet = _pOSSet.Where("it.Borrado = false");
                }
                return _pOSSet;
            }
        }
        #endregion

        private ObjectQuery<Parametro> _parametroSet;

        #region ParametroSet
        /// <summary>
        /// The whole Parametro set, unfiltered.
        /// </summary>
        public ObjectQuery<Parametro> ParametroSet
        {
            get
            {
                if ((_parametroSet == null))
                {
                    _parametroSet = base.CreateObjectSet<Parametro>("ParametroSet");
                }
                return _parametroSet;
            }
        }
        #endregion

        private ObjectQuery<ParametroInst> _parametroInstSet;

        #region ParametroInstSet
        /// <summary>
        /// The whole ParametroInst set, unfiltered.
        /// </summary>
        public ObjectQuery<ParametroInst> ParametroInstSet
        {
            get
            {
                if ((_parametroInstSet == null))
                {
                    _parametroInstSet = base.CreateObjectSet<ParametroInst>("ParametroInstSet");
                }
                return _parametroInstSet;
            }
        }
        #endregion

        private ObjectQuery<PermisoSeguridad> _empty_permisoSeguridadSet;

        #region EmptyPermisoSeguridadSet
        /// <summary>
        /// Unfiltered PermisoSeguridad set.
        /// </summary>
        public ObjectQuery<PermisoSeguridad> EmptyPermisoSeguridadSet
        {
            get
            {
                if ((_empty_permisoSeguridadSet == null))
                {
                    _empty_permisoSeguridadSet = base.CreateObjectSet<PermisoSeguridad>("PermisoSeguridadSet");
                }
                return _empty_permisoSeguridadSet;
            }
        }
        #endregion

        private ObjectQuery<PermisoSeguridad> _permisoSeguridadSet;

        #region PermisoSeguridadSet
        /// <summary>
        /// Same PermisoSeguridad set as EmptyPermisoSeguridadSet.
        /// </summary>
        public ObjectQuery<PermisoSeguridad> PermisoSeguridadSet
        {
            get
            {
                if ((_permisoSeguridadSet == null))
                {
                    _permisoSeguridadSet = base.CreateObjectSet<PermisoSeguridad>("PermisoSeguridadSet");
                }
                return _permisoSeguridadSet;
            }
        }
        #endregion

        private ObjectQuery<PrecioSKU> _empty_precioSKUSet;

        #region EmptyPrecioSKUSet
        /// <summary>
        /// Unfiltered PrecioSKU set. EmptyPrecioSKUSetWithLoadedSKUEmpresaAndLoadedListaPrecio adds
        /// its Include paths to this query on every read.
        /// </summary>
        public ObjectQuery<PrecioSKU> EmptyPrecioSKUSet
        {
            get
            {
                if ((_empty_precioSKUSet == null))
                {
                    _empty_precioSKUSet = base.CreateObjectSet<PrecioSKU>("PrecioSKUSet");
                }
                return _empty_precioSKUSet;
            }
        }
        #endregion

        private ObjectQuery<PrecioSKU> _precioSKUSet;

        #region PrecioSKUSet
        /// <summary>
        /// Same PrecioSKU set as EmptyPrecioSKUSet, with no Include.
        /// </summary>
        public ObjectQuery<PrecioSKU> PrecioSKUSet
        {
            get
            {
                if ((_precioSKUSet == null))
                {
                    _precioSKUSet = base.CreateObjectSet<PrecioSKU>("PrecioSKUSet");
                }
                return _precioSKUSet;
            }
        }
        #endregion

        private ObjectQuery<PromocionFinanciera> _empty_promocionFinancieraSet;

        #region EmptyPromocionFinancieraSet
        /// <summary>
        /// Returns only PromocionFinanciera rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<PromocionFinanciera> EmptyPromocionFinancieraSet
        {
            get
            {
                if ((_empty_promocionFinancieraSet == null))
                {
                    _empty_promocionFinancieraSet = base.CreateObjectSet<PromocionFinanciera>("PromocionFinancieraSet");
                        _empty_promocionFinancieraSet = _empty_promocionFinancieraSet.Where("it.Borrado = false");
                }
                return _empty_promocionFinancieraSet;
            }
        }
        #endregion

        private ObjectQuery<PromocionFinanciera> _promocionFinancieraSet;

        #region PromocionFinancieraSet
        /// <summary>
        /// Same filtered PromocionFinanciera query as EmptyPromocionFinancieraSet.
        /// </summary>
        public ObjectQuery<PromocionFinanciera> PromocionFinancieraSet
        {
            get
            {
                if ((_promocionFinancieraSet == null))
                {
                    _promocionFinancieraSet = base.CreateObjectSet<PromocionFinanciera>("PromocionFinancieraSet");
                        _promocionFinancieraSet = _promocionFinancieraSet.Where("it.Borrado = false");
                }
                return _promocionFinancieraSet;
            }
        }
        #endregion

        private ObjectQuery<PropiedadProducto> _empty_propiedadProductoSet;

        #region EmptyPropiedadProductoSet
        /// <summary>
        /// Unfiltered PropiedadProducto set.
        /// </summary>
        public ObjectQuery<PropiedadProducto> EmptyPropiedadProductoSet
        {
            get
            {
                if ((_empty_propiedadProductoSet == null))
                {
                    _empty_propiedadProductoSet = base.CreateObjectSet<PropiedadProducto>("PropiedadProductoSet");
                }
                return _empty_propiedadProductoSet;
            }
        }
        #endregion

        private ObjectQuery<PropiedadProducto> _propiedadProductoSet;

        #region PropiedadProductoSet
        /// <summary>
        /// Same PropiedadProducto set as EmptyPropiedadProductoSet.
        /// </summary>
        public ObjectQuery<PropiedadProducto> PropiedadProductoSet
        {
            get
            {
                if ((_propiedadProductoSet == null))
                {
                    _propiedadProductoSet = base.CreateObjectSet<PropiedadProducto>("PropiedadProductoSet");
                }
                return _propiedadProductoSet;
            }
        }
        #endregion

        private ObjectQuery<Proveedor> _empty_proveedorSet;

        #region EmptyProveedorSet
        /// <summary>
        /// Returns only Proveedor rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<Proveedor> EmptyProveedorSet
        {
            get
            {
                if ((_empty_proveedorSet == null))
                {
                    _empty_proveedorSet = base.CreateObjectSet<Proveedor>("ProveedorSet");
                        _empty_proveedorSet = _empty_proveedorSet.Where("it.Borrado = false");
                }
                return _empty_proveedorSet;
            }
        }
        #endregion

        private ObjectQuery<Proveedor> _proveedorSet;

        #region ProveedorSet
        /// <summary>
        /// Same filtered Proveedor query as EmptyProveedorSet.
        /// </summary>
        public ObjectQuery<Proveedor> ProveedorSet
        {
            get
            {
                if ((_proveedorSet == null))
                {
                    _proveedorSet = base.CreateObjectSet<Proveedor>("ProveedorSet");
                        _proveedorSet = _proveedorSet.Where("it.Borrado = false");
                }
                return _proveedorSet;
            }
        }
        #endregion

        private ObjectQuery<ReporteLayout> _empty_reporteLayoutSet;

        #region EmptyReporteLayoutSet
        /// <summary>
        /// Unfiltered ReporteLayout set.
        /// </summary>
        public ObjectQuery<ReporteLayout> EmptyReporteLayoutSet
        {
            get
            {
                if ((_empty_reporteLayoutSet == null))
                {
                    _empty_reporteLayoutSet = base.CreateObjectSet<ReporteLayout>("ReporteLayoutSet");
                }
                return _empty_reporteLayoutSet;
            }
        }
        #endregion

        private ObjectQuery<ReporteLayout> _reporteLayoutSet;

        #region ReporteLayoutSet
        /// <summary>
        /// Same ReporteLayout set as EmptyReporteLayoutSet.
        /// </summary>
        public ObjectQuery<ReporteLayout> ReporteLayoutSet
        {
            get
            {
                if ((_reporteLayoutSet == null))
                {
                    _reporteLayoutSet = base.CreateObjectSet<ReporteLayout>("ReporteLayoutSet");
                }
                return _reporteLayoutSet;
            }
        }
        #endregion

        private ObjectQuery<SKUComponente> _empty_sKUComponenteSet;

        #region EmptySKUComponenteSet
        /// <summary>
        /// Unfiltered SKUComponente set. SKUSet, by contrast, does filter on Borrado.
        /// </summary>
        public ObjectQuery<SKUComponente> EmptySKUComponenteSet
        {
            get
            {
                if ((_empty_sKUComponenteSet == null))
                {
                    _empty_sKUComponenteSet = base.CreateObjectSet<SKUComponente>("SKUComponenteSet");
                }
                return _empty_sKUComponenteSet;
            }
        }
        #endregion

        private ObjectQuery<SKUComponente> _sKUComponenteSet;

        #region SKUComponenteSet
        /// <summary>
        /// Same SKUComponente set as EmptySKUComponenteSet.
        /// </summary>
        public ObjectQuery<SKUComponente> SKUComponenteSet
        {
            get
            {
                if ((_sKUComponenteSet == null))
                {
                    _sKUComponenteSet = base.CreateObjectSet<SKUComponente>("SKUComponenteSet");
                }
                return _sKUComponenteSet;
            }
        }
        #endregion

        private ObjectQuery<SucursalEmpleadosFijos> _empty_sucursalEmpleadosFijosSet;

        #region EmptySucursalEmpleadosFijosSet
        /// <summary>
        /// Unfiltered SucursalEmpleadosFijos set.
        /// </summary>
        public ObjectQuery<SucursalEmpleadosFijos> EmptySucursalEmpleadosFijosSet
        {
            get
            {
                if ((_empty_sucursalEmpleadosFijosSet == null))
                {
                    _empty_sucursalEmpleadosFijosSet = base.CreateObjectSet<SucursalEmpleadosFijos>("SucursalEmpleadosFijosSet");
                }
                return _empty_sucursalEmpleadosFijosSet;
            }
        }
        #endregion

        private ObjectQuery<SucursalEmpleadosFijos> _sucursalEmpleadosFijosSet;

        #region SucursalEmpleadosFijosSet
        /// <summary>
        /// Same SucursalEmpleadosFijos set as EmptySucursalEmpleadosFijosSet.
        /// </summary>
        public ObjectQuery<SucursalEmpleadosFijos> SucursalEmpleadosFijosSet
        {
            get
            {
                if ((_sucursalEmpleadosFijosSet == null))
                {
                    _sucursalEmpleadosFijosSet = base.CreateObjectSet<SucursalEmpleadosFijos>("SucursalEmpleadosFijosSet");
                }
                return _sucursalEmpleadosFijosSet;
            }
        }
        #endregion

        private ObjectQuery<SucursalEmpleadosVar> _empty_sucursalEmpleadosVarSet;

        #region EmptySucursalEmpleadosVarSet
        /// <summary>
        /// Unfiltered SucursalEmpleadosVar set.
        /// </summary>
        public ObjectQuery<SucursalEmpleadosVar> EmptySucursalEmpleadosVarSet
        {
            get
            {
                if ((_empty_sucursalEmpleadosVarSet == null))
                {
                    _empty_sucursalEmpleadosVarSet = base.CreateObjectSet<SucursalEmpleadosVar>("SucursalEmpleadosVarSet");
                }
                return _empty_sucursalEmpleadosVarSet;
            }
        }
        #endregion

        private ObjectQuery<SucursalEmpleadosVar> _sucursalEmpleadosVarSet;

        #region SucursalEmpleadosVarSet
        /// <summary>
        /// Same SucursalEmpleadosVar set as EmptySucursalEmpleadosVarSet.
        /// </summary>
        public ObjectQuery<SucursalEmpleadosVar> SucursalEmpleadosVarSet
        {
            get
            {
                if ((_sucursalEmpleadosVarSet == null))
                {
                    _sucursalEmpleadosVarSet = base.CreateObjectSet<SucursalEmpleadosVar>("SucursalEmpleadosVarSet");
                }
                return _sucursalEmpleadosVarSet;
            }
        }
        #endregion

        private ObjectQuery<SucursalNumeradorDoc> _sucursalNumeradorDocSet;

        #region SucursalNumeradorDocSet
        /// <summary>
        /// The whole SucursalNumeradorDoc set, unfiltered.
        /// </summary>
        public ObjectQuery<SucursalNumeradorDoc> SucursalNumeradorDocSet
        {
            get
            {
                if ((_sucursalNumeradorDocSet == null))
                {
                    _sucursalNumeradorDocSet = base.CreateObjectSet<SucursalNumeradorDoc>("SucursalNumeradorDocSet");
                }
                return _sucursalNumeradorDocSet;
            }
        }
        #endregion

        private ObjectQuery<Talle> _empty_talleSet;

        #region EmptyTalleSet
        /// <summary>
        /// Returns only Talle rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<Talle> EmptyTalleSet
        {
            get
            {
                if ((_empty_talleSet == null))
                {
                    _empty_talleSet = base.CreateObjectSet<Talle>("TalleSet");
                        _empty_talleSet = _empty_talleSet.Where("it.Borrado = false");
                }
                return _empty_talleSet;
            }
        }
        #endregion

        private ObjectQuery<Talle> _talleSet;

        #region TalleSet
        /// <summary>
        /// Same filtered Talle query as EmptyTalleSet.
        /// </summary>
        public ObjectQuery<Talle> TalleSet
        {
            get
            {
                if ((_talleSet == null))
                {
                    _talleSet = base.CreateObjectSet<Talle>("TalleSet");
                        _talleSet = _talleSet.Where("it.Borrado = false");
                }
                return _talleSet;
            }
        }
        #endregion

        private ObjectQuery<Talle> _EmptyAll_talleSet;

        #region _EmptyTalleSet
        /// <summary>
        /// All Talle rows, including those with Borrado true.
        /// </summary>
        public ObjectQuery<Talle> _EmptyTalleSet
        {
            get
            {
                if ((_EmptyAll_talleSet == null))
                {
                    _EmptyAll_talleSet = base.CreateObjectSet<Talle>("TalleSet");
                }
                return _EmptyAll_talleSet;
            }
        }
        #endregion

        private ObjectQuery<TalleriaProducto> _empty_talleriaProductoSet;

        #region EmptyTalleriaProductoSet
        /// <summary>
        /// Unfiltered TalleriaProducto set.
        /// </summary>
        public ObjectQuery<TalleriaProducto> EmptyTalleriaProductoSet
        {
            get
            {
                if ((_empty_talleriaProductoSet == null))
                {
                    _empty_talleriaProductoSet = base.CreateObjectSet<TalleriaProducto>("TalleriaProductoSet");
                }
                return _empty_talleriaProductoSet;
            }
        }
        #endregion

        private ObjectQuery<TalleriaProducto> _talleriaProductoSet;

        #region TalleriaProductoSet
        /// <summary>
        /// Same TalleriaProducto set as EmptyTalleriaProductoSet.
        /// </summary>
        public ObjectQuery<TalleriaProducto> TalleriaProductoSet
        {
            get
            {
                if ((_talleriaProductoSet == null))
                {
                    _talleriaProductoSet = base.CreateObjectSet<TalleriaProducto>("TalleriaProductoSet");
                }
                return _talleriaProductoSet;
            }
        }
        #endregion

        private ObjectQuery<Temporada> _empty_temporadaSet;

        #region EmptyTemporadaSet
        /// <summary>
        /// Unfiltered Temporada set.
        /// </summary>
        public ObjectQuery<Temporada> EmptyTemporadaSet
        {
            get
            {
                if ((_empty_temporadaSet == null))
                {
                    _empty_temporadaSet = base.CreateObjectSet<Temporada>("TemporadaSet");
                }
                return _empty_temporadaSet;
            }
        }
        #endregion

        private ObjectQuery<Temporada> _temporadaSet;

        #region TemporadaSet
        /// <summary>
        /// Same Temporada set as EmptyTemporadaSet.
        /// </summary>
        public ObjectQuery<Temporada> TemporadaSet
        {
            get
            {
                if ((_temporadaSet == null))
                {
                    _temporadaSet = base.CreateObjectSet<Temporada>("TemporadaSet");
                }
                return _temporadaSet;
            }
        }
        #endregion

        private ObjectQuery<TipoDocumento> _empty_tipoDocumentoSet;

        #region EmptyTipoDocumentoSet
        /// <summary>
        /// Returns only TipoDocumento rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<TipoDocumento> EmptyTipoDocumentoSet
        {
            get
            {
                if ((_empty_tipoDocumentoSet == null))
                {
                    _empty_tipoDocumentoSet = base.CreateObjectSet<TipoDocumento>("TipoDocumentoSet");
                        _empty_tipoDocumentoSet = _empty_tipoDocumentoSet.Where("it.Borrado = false");
                }
                return _empty_tipoDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoDocumento> _tipoDocumentoSet;

        #region TipoDocumentoSet
        /// <summary>
        /// Same filtered TipoDocumento query as EmptyTipoDocumentoSet.
        /// </summary>
        public ObjectQuery<TipoDocumento> TipoDocumentoSet
        {
            get
            {
                if ((_tipoDocumentoSet == null))
                {
                    _tipoDocumentoSet = base.CreateObjectSet<TipoDocumento>("TipoDocumentoSet");
                        _tipoDocumentoSet = _tipoDocumentoSet.Where("it.Borrado = false");
                }
                return _tipoDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoDocumento> _EmptyAll_tipoDocumentoSet;

        #region _EmptyTipoDocumentoSet
        /// <summary>
        /// All TipoDocumento rows, whatever their Borrado value.
        /// </summary>
        public ObjectQuery<TipoDocumento> _EmptyTipoDocumentoSet
        {
            get
            {
                if ((_EmptyAll_tipoDocumentoSet == null))
                {
                    _EmptyAll_tipoDocumentoSet = base.CreateObjectSet<TipoDocumento>("TipoDocumentoSet");
                }
                return _EmptyAll_tipoDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoEmpleado> _empty_tipoEmpleadoSet;

        #region EmptyTipoEmpleadoSet
        /// <summary>
        /// Returns only TipoEmpleado rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<TipoEmpleado> EmptyTipoEmpleadoSet
        {
            get
            {
                if ((_empty_tipoEmpleadoSet == null))
                {
                    _empty_tipoEmpleadoSet = base.CreateObjectSet<TipoEmpleado>("TipoEmpleadoSet");
                        _empty_tipoEmpleadoSet = _empty_tipoEmpleadoSet.Where("it.Borrado = false");
                }
                return _empty_tipoEmpleadoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoEmpleado> _tipoEmpleadoSet;

        #region TipoEmpleadoSet
        /// <summary>
        /// Same filtered TipoEmpleado query as EmptyTipoEmpleadoSet.
        /// </summary>
        public ObjectQuery<TipoEmpleado> TipoEmpleadoSet
        {
            get
            {
                if ((_tipoEmpleadoSet == null))
                {
                    _tipoEmpleadoSet = base.CreateObjectSet<TipoEmpleado>("TipoEmpleadoSet");
                        _tipoEmpleadoSet = _tipoEmpleadoSet.Where("it.Borrado = false");
                }
                return _tipoEmpleadoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMedioPago> _empty_tipoMedioPagoSet;

        #region EmptyTipoMedioPagoSet
        /// <summary>
        /// Returns only TipoMedioPago rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<TipoMedioPago> EmptyTipoMedioPagoSet
        {
            get
            {
                if ((_empty_tipoMedioPagoSet == null))
                {
                    _empty_tipoMedioPagoSet = base.CreateObjectSet<TipoMedioPago>("TipoMedioPagoSet");
                        _empty_tipoMedioPagoSet = _empty_tipoMedioPagoSet.Where("it.Borrado = false");
                }
                return _empty_tipoMedioPagoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMedioPago> _tipoMedioPagoSet;

        #region TipoMedioPagoSet
        /// <summary>
        /// Same filtered TipoMedioPago query as EmptyTipoMedioPagoSet.
        /// </summary>
        public ObjectQuery<TipoMedioPago> TipoMedioPagoSet
        {
            get
            {
                if ((_tipoMedioPagoSet == null))
                {
                    _tipoMedioPagoSet = base.CreateObjectSet<TipoMedioPago>("TipoMedioPagoSet");
                        _tipoMedioPagoSet = _tipoMedioPagoSet.Where("it.Borrado = false");
                }
                return _tipoMedioPagoSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMedioPagoEmpresa> _tipoMedioPagoEmpresaSet;

        #region TipoMedioPagoEmpresaSet
        /// <summary>
        /// The whole TipoMedioPagoEmpresa set, with no Borrado filter.
        /// </summary>
        public ObjectQuery<TipoMedioPagoEmpresa> TipoMedioPagoEmpresaSet
        {
            get
            {
                if ((_tipoMedioPagoEmpresaSet == null))
                {
                    _tipoMedioPagoEmpresaSet = base.CreateObjectSet<TipoMedioPagoEmpresa>("TipoMedioPagoEmpresaSet");
                }
                return _tipoMedioPagoEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMovimientoCaja> _empty_tipoMovimientoCajaSet;

        #region EmptyTipoMovimientoCajaSet
        /// <summary>
        /// Returns only TipoMovimientoCaja rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<TipoMovimientoCaja> EmptyTipoMovimientoCajaSet
        {
            get
            {
                if ((_empty_tipoMovimientoCajaSet == null))
                {
                    _empty_tipoMovimientoCajaSet = base.CreateObjectSet<TipoMovimientoCaja>("TipoMovimientoCajaSet");
                        _empty_tipoMovimientoCajaSet = _empty_tipoMovimientoCajaSet.Where("it.Borrado = false");
                }
                return _empty_tipoMovimientoCajaSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMovimientoCaja> _tipoMovimientoCajaSet;

        #region TipoMovimientoCajaSet
        /// <summary>
        /// Same filtered TipoMovimientoCaja query as EmptyTipoMovimientoCajaSet.
        /// </summary>
        public ObjectQuery<TipoMovimientoCaja> TipoMovimientoCajaSet
        {
            get
            {
                if ((_tipoMovimientoCajaSet == null))
                {
                    _tipoMovimientoCajaSet = base.CreateObjectSet<TipoMovimientoCaja>("TipoMovimientoCajaSet");
                        _tipoMovimientoCajaSet = _tipoMovimientoCajaSet.Where("it.Borrado = false");
                }
                return _tipoMovimientoCajaSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMovimientoCajaEmpresa> _tipoMovimientoCajaEmpresaSet;

        #region TipoMovimientoCajaEmpresaSet
        /// <summary>
        /// The whole TipoMovimientoCajaEmpresa set, with no Borrado filter.
        /// </summary>
        public ObjectQuery<TipoMovimientoCajaEmpresa> TipoMovimientoCajaEmpresaSet
        {
            get
            {
                if ((_tipoMovimientoCajaEmpresaSet == null))
                {
                    _tipoMovimientoCajaEmpresaSet = base.CreateObjectSet<TipoMovimientoCajaEmpresa>("TipoMovimientoCajaEmpresaSet");
                }
                return _tipoMovimientoCajaEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMovimientoStock> _empty_tipoMovimientoStockSet;

        #region EmptyTipoMovimientoStockSet
        /// <summary>
        /// Returns only TipoMovimientoStock rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<TipoMovimientoStock> EmptyTipoMovimientoStockSet
        {
            get
            {
                if ((_empty_tipoMovimientoStockSet == null))
                {
                    _empty_tipoMovimientoStockSet = base.CreateObjectSet<TipoMovimientoStock>("TipoMovimientoStockSet");
                        _empty_tipoMovimientoStockSet = _empty_tipoMovimientoStockSet.Where("it.Borrado = false");
                }
                return _empty_tipoMovimientoStockSet;
            }
        }
        #endregion

        private ObjectQuery<TipoMovimientoStock> _tipoMovimientoStockSet;

        #region TipoMovimientoStockSet
        /// <summary>
        /// Same filtered TipoMovimientoStock query as EmptyTipoMovimientoStockSet.
        /// </summary>
        public ObjectQuery<TipoMovimientoStock> TipoMovimientoStockSet
        {
            get
            {
                if ((_tipoMovimientoStockSet == null))
                {
                    _tipoMovimientoStockSet = base.CreateObjectSet<TipoMovimientoStock>("TipoMovimientoStockSet");
                        _tipoMovimientoStockSet = _tipoMovimientoStockSet.Where("it.Borrado = false");
                }
                return _tipoMovimientoStockSet;
            }
        }
        #endregion

        private ObjectQuery<Unidad> _empty_unidadSet;

        #region EmptyUnidadSet
        /// <summary>
        /// Unfiltered Unidad set.
        /// </summary>
        public ObjectQuery<Unidad> EmptyUnidadSet
        {
            get
            {
                if ((_empty_unidadSet == null))
                {
                    _empty_unidadSet = base.CreateObjectSet<Unidad>("UnidadSet");
                }
                return _empty_unidadSet;
            }
        }
        #endregion

        private ObjectQuery<Unidad> _unidadSet;

        #region UnidadSet
        /// <summary>
        /// Same Unidad set as EmptyUnidadSet. ConversionUnidadSet loads Unidad rows through its own
        /// Include paths instead.
        /// </summary>
        public ObjectQuery<Unidad> UnidadSet
        {
            get
            {
                if ((_unidadSet == null))
                {
                    _unidadSet = base.CreateObjectSet<Unidad>("UnidadSet");
                }
                return _unidadSet;
            }
        }
        #endregion

        private ObjectQuery<VWControlFormularios> _vWControlFormulariosSet;

        #region VWControlFormulariosSet
        /// <summary>
        /// The whole VWControlFormulariosSet entity set, unfiltered.
        /// </summary>
        public ObjectQuery<VWControlFormularios> VWControlFormulariosSet
        {
            get
            {
                if ((_vWControlFormulariosSet == null))
                {
                    _vWControlFormulariosSet = base.CreateObjectSet<VWControlFormularios>("VWControlFormulariosSet");
                }
                return _vWControlFormulariosSet;
            }
        }
        #endregion

        private ObjectQuery<VW_Movimientos_Caja> _vW_Movimientos_Caja;

        #region VW_Movimientos_Caja
        /// <summary>
        /// The set name has no Set suffix and must match the model as written.
        /// </summary>
        public ObjectQuery<VW_Movimientos_Caja> VW_Movimientos_Caja
        {
            get
            {
                if ((_vW_Movimientos_Caja == null))
                {
                    _vW_Movimientos_Caja = base.CreateObjectSet<VW_Movimientos_Caja>("VW_Movimientos_Caja");
                }
                return _vW_Movimientos_Caja;
            }
        }
        #endregion

        private ObjectQuery<VariableNegocio> _empty_variableNegocioSet;

        #region EmptyVariableNegocioSet
        /// <summary>
        /// Returns only VariableNegocio rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<VariableNegocio> EmptyVariableNegocioSet
        {
            get
            {
                if ((_empty_variableNegocioSet == null))
                {
                    _empty_variableNegocioSet = base.CreateObjectSet<VariableNegocio>("VariableNegocioSet");
                        _empty_variableNegocioSet = _empty_variableNegocioSet.Where("it.Borrado = false");
                }
                return _empty_variableNegocioSet;
            }
        }
        #endregion

        private ObjectQuery<VariableNegocio> _variableNegocioSet;

        #region VariableNegocioSet
        /// <summary>
        /// Same filtered VariableNegocio query as EmptyVariableNegocioSet.
        /// </summary>
        public ObjectQuery<VariableNegocio> VariableNegocioSet
        {
            get
            {
                if ((_variableNegocioSet == null))
                {
                    _variableNegocioSet = base.CreateObjectSet<VariableNegocio>("VariableNegocioSet");
                        _variableNegocioSet = _variableNegocioSet.Where("it.Borrado = false");
                }
                return _variableNegocioSet;
            }
        }
        #endregion

        private ObjectQuery<Rol> _empty_rolSet;

        #region EmptyRolSet
        /// <summary>
        /// Unfiltered Rol set.
        /// </summary>
        public ObjectQuery<Rol> EmptyRolSet
        {
            get
            {
                if ((_empty_rolSet == null))
                {
                    _empty_rolSet = base.CreateObjectSet<Rol>("RolSet");
                }
                return _empty_rolSet;
            }
        }
        #endregion

        private ObjectQuery<Rol> _rolSet;

        #region RolSet
        /// <summary>
        /// Same Rol set as EmptyRolSet.
        /// </summary>
        public ObjectQuery<Rol> RolSet
        {
            get
            {
                if ((_rolSet == null))
                {
                    _rolSet = base.CreateObjectSet<Rol>("RolSet");
                }
                return _rolSet;
            }
        }
        #endregion

        private ObjectQuery<ObjetivoSucursal> _empty_objetivoSucursalSet;

        #region EmptyObjetivoSucursalSet
        /// <summary>
        /// Unfiltered ObjetivoSucursal set.
        /// </summary>
        public ObjectQuery<ObjetivoSucursal> EmptyObjetivoSucursalSet
        {
            get
            {
                if ((_empty_objetivoSucursalSet == null))
                {
                    _empty_objetivoSucursalSet = base.CreateObjectSet<ObjetivoSucursal>("ObjetivoSucursalSet");
                }
                return _empty_objetivoSucursalSet;
            }
        }
        #endregion

        private ObjectQuery<ObjetivoSucursal> _objetivoSucursalSet;

        #region ObjetivoSucursalSet
        /// <summary>
        /// Same ObjetivoSucursal set as EmptyObjetivoSucursalSet.
        /// </summary>
        public ObjectQuery<ObjetivoSucursal> ObjetivoSucursalSet
        {
            get
            {
                if ((_objetivoSucursalSet == null))
                {
                    _objetivoSucursalSet = base.CreateObjectSet<ObjetivoSucursal>("ObjetivoSucursalSet");
                }
                return _objetivoSucursalSet;
            }
        }
        #endregion

        private ObjectQuery<VendedorMayorista> _empty_vendedorMayoristaSet;

        #region EmptyVendedorMayoristaSet
        /// <summary>
        /// Returns only VendedorMayorista rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<VendedorMayorista> EmptyVendedorMayoristaSet
        {
            get
            {
                if ((_empty_vendedorMayoristaSet == null))
                {
                    _empty_vendedorMayoristaSet = base.CreateObjectSet<VendedorMayorista>("VendedorMayoristaSet");
                        _empty_vendedorMayoristaSet = _empty_vendedorMayoristaSet.Where("it.Borrado = false");
                }
                return _empty_vendedorMayoristaSet;
            }
        }
        #endregion

        private ObjectQuery<VendedorMayorista> _vendedorMayoristaSet;

        #region VendedorMayoristaSet
        /// <summary>
        /// Same filtered VendedorMayorista query as EmptyVendedorMayoristaSet.
        /// </summary>
        public ObjectQuery<VendedorMayorista> VendedorMayoristaSet
        {
            get
            {
                if ((_vendedorMayoristaSet == null))
                {
                    _vendedorMayoristaSet = base.CreateObjectSet<VendedorMayorista>("VendedorMayoristaSet");
                        _vendedorMayoristaSet = _vendedorMayoristaSet.Where("it.Borrado = false");
                }
                return _vendedorMayoristaSet;
            }
        }
        #endregion

        private ObjectQuery<StockCierre> _empty_stockCierreSet;

        #region EmptyStockCierreSet
        /// <summary>
        /// Unfiltered StockCierre set.
        /// </summary>
        public ObjectQuery<StockCierre> EmptyStockCierreSet
        {
            get
            {
                if ((_empty_stockCierreSet == null))
                {
                    _empty_stockCierreSet = base.CreateObjectSet<StockCierre>("StockCierreSet");
                }
                return _empty_stockCierreSet;
            }
        }
        #endregion

        private ObjectQuery<StockCierre> _stockCierreSet;

        #region StockCierreSet
        /// <summary>
        /// Same StockCierre set as EmptyStockCierreSet.
        /// </summary>
        public ObjectQuery<StockCierre> StockCierreSet
        {
            get
            {
                if ((_stockCierreSet == null))
                {
                    _stockCierreSet = base.CreateObjectSet<StockCierre>("StockCierreSet");
                }
                return _stockCierreSet;
            }
        }
        #endregion

        private ObjectQuery<InventarioSKU> _empty_inventarioSKUSet;

        #region EmptyInventarioSKUSet
        /// <summary>
        /// Unfiltered InventarioSKU set.
        /// </summary>
        public ObjectQuery<InventarioSKU> EmptyInventarioSKUSet
        {
            get
            {
                if ((_empty_inventarioSKUSet == null))
                {
                    _empty_inventarioSKUSet = base.CreateObjectSet<InventarioSKU>("InventarioSKUSet");
                }
                return _empty_inventarioSKUSet;
            }
        }
        #endregion

        private ObjectQuery<InventarioSKU> _inventarioSKUSet;

        #region InventarioSKUSet
        /// <summary>
        /// Same InventarioSKU set as EmptyInventarioSKUSet.
        /// </summary>
        public ObjectQuery<InventarioSKU> InventarioSKUSet
        {
            get
            {
                if ((_inventarioSKUSet == null))
                {
                    _inventarioSKUSet = base.CreateObjectSet<InventarioSKU>("InventarioSKUSet");
                }
                return _inventarioSKUSet;
            }
        }
        #endregion

        private ObjectQuery<FidelizacionCliente> _fidelizacionClienteSet;

        #region FidelizacionClienteSet
        /// <summary>
        /// A single property for FidelizacionCliente, filtered on Borrado. There is no view of this
        /// entity set that includes rows with Borrado true.
        /// </summary>
        public ObjectQuery<FidelizacionCliente> FidelizacionClienteSet
        {
            get
            {
                if ((_fidelizacionClienteSet == null))
                {
                    _fidelizacionClienteSet = base.CreateObjectSet<FidelizacionCliente>("FidelizacionClienteSet");
                        _fidelizacionClienteSet = _fidelizacionClienteSet.Where("it.Borrado = false");
                }
                return _fidelizacionClienteSet;
            }
        }
        #endregion

        private ObjectQuery<PedidoSKU> _empty_pedidoSKUSet;

        #region EmptyPedidoSKUSet
        /// <summary>
        /// Unfiltered PedidoSKU set.
        /// </summary>
        public ObjectQuery<PedidoSKU> EmptyPedidoSKUSet
        {
            get
            {
                if ((_empty_pedidoSKUSet == null))
                {
                    _empty_pedidoSKUSet = base.CreateObjectSet<PedidoSKU>("PedidoSKUSet");
                }
                return _empty_pedidoSKUSet;
            }
        }
        #endregion

        private ObjectQuery<PedidoSKU> _pedidoSKUSet;

        #region PedidoSKUSet
        /// <summary>
        /// Same PedidoSKU set as EmptyPedidoSKUSet.
        /// </summary>
        public ObjectQuery<PedidoSKU> PedidoSKUSet
        {
            get
            {
                if ((_pedidoSKUSet == null))
                {
                    _pedidoSKUSet = base.CreateObjectSet<PedidoSKU>("PedidoSKUSet");
                }
                return _pedidoSKUSet;
            }
        }
        #endregion

        private ObjectQuery<ReimpresionDocumento> _empty_reimpresionDocumentoSet;

        #region EmptyReimpresionDocumentoSet
        /// <summary>
        /// Unfiltered ReimpresionDocumento set.
        /// </summary>
        public ObjectQuery<ReimpresionDocumento> EmptyReimpresionDocumentoSet
        {
            get
            {
                if ((_empty_reimpresionDocumentoSet == null))
                {
                    _empty_reimpresionDocumentoSet = base.CreateObjectSet<ReimpresionDocumento>("ReimpresionDocumentoSet");
                }
                return _empty_reimpresionDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<ReimpresionDocumento> _reimpresionDocumentoSet;

        #region ReimpresionDocumentoSet
        /// <summary>
        /// Same ReimpresionDocumento set as EmptyReimpresionDocumentoSet.
        /// </summary>
        public ObjectQuery<ReimpresionDocumento> ReimpresionDocumentoSet
        {
            get
            {
                if ((_reimpresionDocumentoSet == null))
                {
                    _reimpresionDocumentoSet = base.CreateObjectSet<ReimpresionDocumento>("ReimpresionDocumentoSet");
                }
                return _reimpresionDocumentoSet;
            }
        }
        #endregion

        private ObjectQuery<FacturaMedioPago> _empty_facturaMedioPagoSet;

        #region EmptyFacturaMedioPagoSet
        /// <summary>
        /// Unfiltered FacturaMedioPago set.
        /// </summary>
        public ObjectQuery<FacturaMedioPago> EmptyFacturaMedioPagoSet
        {
            get
            {
                if ((_empty_facturaMedioPagoSet == null))
                {
                    _empty_facturaMedioPagoSet = base.CreateObjectSet<FacturaMedioPago>("FacturaMedioPagoSet");
                }
                return _empty_facturaMedioPagoSet;
            }
        }
        #endregion

        private ObjectQuery<FacturaMedioPago> _facturaMedioPagoSet;

        #region FacturaMedioPagoSet
        /// <summary>
        /// Same FacturaMedioPago set as EmptyFacturaMedioPagoSet.
        /// </summary>
        public ObjectQuery<FacturaMedioPago> FacturaMedioPagoSet
        {
            get
            {
                if ((_facturaMedioPagoSet == null))
                {
                    _facturaMedioPagoSet = base.CreateObjectSet<FacturaMedioPago>("FacturaMedioPagoSet");
                }
                return _facturaMedioPagoSet;
            }
        }
        #endregion

        private ObjectQuery<Impuesto> _empty_impuestoSet;

        #region EmptyImpuestoSet
        /// <summary>
        /// Returns only Impuesto rows whose Borrado is false.
        /// </summary>
        public ObjectQuery<Impuesto> EmptyImpuestoSet
        {
            get
            {
                if ((_empty_impuestoSet == null))
                {
                    _empty_impuestoSet = base.CreateObjectSet<Impuesto>("ImpuestoSet");
                        _empty_impuestoSet = _empty_impuestoSet.Where("it.Borrado = false");
                }
                return _empty_impuestoSet;
            }
        }
        #endregion

        private ObjectQuery<Impuesto> _impuestoSet;

        #region ImpuestoSet
        /// <summary>
        /// Same filtered Impuesto query as EmptyImpuestoSet.
        /// </summary>
        public ObjectQuery<Impuesto> ImpuestoSet
        {
            get
            {
                if ((_impuestoSet == null))
                {
                    _impuestoSet = base.CreateObjectSet<Impuesto>("ImpuestoSet");
                        _impuestoSet = _impuestoSet.Where("it.Borrado = false");
                }
                return _impuestoSet;
            }
        }
        #endregion

        private ObjectQuery<ConfiguracionCodBarras> _empty_configuracionCodBarrasSet;

        #region EmptyConfiguracionCodBarrasSet
        /// <summary>
        /// Unfiltered ConfiguracionCodBarras set.
        /// </summary>
        public ObjectQuery<ConfiguracionCodBarras> EmptyConfiguracionCodBarrasSet
        {
            get
            {
                if ((_empty_configuracionCodBarrasSet == null))
                {
                    _empty_configuracionCodBarrasSet = base.CreateObjectSet<ConfiguracionCodBarras>("ConfiguracionCodBarrasSet");
                }
                return _empty_configuracionCodBarrasSet;
            }
        }
        #endregion

        private ObjectQuery<ConfiguracionCodBarras> _configuracionCodBarrasSet;

        #region ConfiguracionCodBarrasSet
        /// <summary>
        /// Same ConfiguracionCodBarras set as EmptyConfiguracionCodBarrasSet.
        /// </summary>
        public ObjectQuery<ConfiguracionCodBarras> ConfiguracionCodBarrasSet
        {
            get
            {
                if ((_configuracionCodBarrasSet == null))
                {
                    _configuracionCodBarrasSet = base.CreateObjectSet<ConfiguracionCodBarras>("ConfiguracionCodBarrasSet");
                }
                return _configuracionCodBarrasSet;
            }
        }
        #endregion

        private ObjectQuery<Lote> _loteSet;

        #region LoteSet
        /// <summary>
        /// The whole Lote set, unfiltered.
        /// </summary>
        public ObjectQuery<Lote> LoteSet
        {
            get
            {
                if ((_loteSet == null))
                {
                    _loteSet = base.CreateObjectSet<Lote>("LoteSet");
                }
                return _loteSet;
            }
        }
        #endregion

        private ObjectQuery<PlanPagos> _empty_planPagosSet;

        #region EmptyPlanPagosSet
        /// <summary>
        /// Returns only PlanPagos rows whose Borrado is false. PlanPagos loaded through an Include
        /// path such as "Valores.PlanPagos" do not go through this filter.
        /// </summary>
        public ObjectQuery<PlanPagos> EmptyPlanPagosSet
        {
            get
            {
                if ((_empty_planPagosSet == null))
                {
                    _empty_planPagosSet = base.CreateObjectSet<PlanPagos>("PlanPagosSet");
                        _empty_planPagosSet = _empty_planPagosSet.Where("it.Borrado = false");
                }
                return _empty_planPagosSet;
            }
        }
        #endregion

        private ObjectQuery<PlanPagos> _planPagosSet;

        #region PlanPagosSet
        /// <summary>
        /// Same filtered PlanPagos query as EmptyPlanPagosSet.
        /// </summary>
        public ObjectQuery<PlanPagos> PlanPagosSet
        {
            get
            {
                if ((_planPagosSet == null))
                {
                    _planPagosSet = base.CreateObjectSet<PlanPagos>("PlanPagosSet");
                        _planPagosSet = _planPagosSet.Where("it.Borrado = false");
                }
                return _planPagosSet;
            }
        }
        #endregion

        private ObjectQuery<ConversionUnidad> _conversionUnidadSet;

        #region ConversionUnidadSet
        /// <summary>
        /// Each ConversionUnidad comes with both UnidadOrigen and UnidadDestino. The rows are not
        /// filtered on Borrado.
        /// </summary>
        public ObjectQuery<ConversionUnidad> ConversionUnidadSet
        {
            get
            {
                if ((_conversionUnidadSet == null))
                {
                    // Because of the two Include calls, the field holds a composed ObjectQuery
                    // rather than the ObjectSet returned by CreateObjectSet.
                    _conversionUnidadSet = base.CreateObjectSet<ConversionUnidad>("ConversionUnidadSet").Include("UnidadOrigen").Include("UnidadDestino");
                }
                return _conversionUnidadSet;
            }
        }
        #endregion

    }
}

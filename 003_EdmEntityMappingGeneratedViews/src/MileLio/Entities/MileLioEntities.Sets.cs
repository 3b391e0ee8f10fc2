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

        private ObjectQuery<ALL_SKU_INFO> _aLL_SKU_INFO;

        #region ALL_SKU_INFO
        public ObjectQuery<ALL_SKU_INFO> ALL_SKU_INFO
        {
            get
            {
                if ((_aLL_SKU_INFO == null))
                {
                    _aLL_SKU_INFO = base.CreateObjectSet<ALL_SKU_INFO>("ALL_SKU_INFO");
                }
                return _aLL_SKU_INFO;
            }
        }
        #endregion

        private ObjectQuery<ALL_SKU_INFO_CON_CATEGORIAS> _aLL_SKU_INFO_CON_CATEGORIAS;

        #region ALL_SKU_INFO_CON_CATEGORIAS
        public ObjectQuery<ALL_SKU_INFO_CON_CATEGORIAS> ALL_SKU_INFO_CON_CATEGORIAS
        {
            get
            {
                if ((_aLL_SKU_INFO_CON_CATEGORIAS == null))
                {
                    _aLL_SKU_INFO_CON_CATEGORIAS = base.CreateObjectSet<ALL_SKU_INFO_CON_CATEGORIAS>("ALL_SKU_INFO_CON_CATEGORIAS");
                }
                return _aLL_SKU_INFO_CON_CATEGORIAS;
            }
        }
        #endregion

        private ObjectQuery<Producto> _empty_productoSet;

        #region EmptyProductoSet
        public ObjectQuery<Producto> EmptyProductoSet
        {
            get
            {
                if ((_empty_productoSet == null))
                {
                    _empty_productoSet = base.CreateObjectSet<Producto>("ProductoSet");
                        _empty_productoSet = _empty_productoSet.Where("it.Borrado = false");
                }
                return _empty_productoSet;
            }
        }
        #endregion

        private ObjectQuery<Producto> _productoSet;

        #region ProductoSet
        public ObjectQuery<Producto> ProductoSet
        {
            get
            {
                if ((_productoSet == null))
                {
                    _productoSet = base.CreateObjectSet<Producto>("ProductoSet");
                        _productoSet = _productoSet.Where("it.Borrado = false");
                }
                return _productoSet;
            }
        }
        #endregion

        private ObjectQuery<ProductoEmpresa> _empty_productoEmpresaSet;

        #region EmptyProductoEmpresaSet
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
                    _productoEmpresaSet = base.CreateObjectSet<ProductoEmpresa>("ProductoEmpresaSet");
                        _productoEmpresaSet = _productoEmpresaSet.Where("it.Borrado = false");
                }
                return _productoEmpresaSet;
            }
        }
        #endregion

        private ObjectQuery<SKUEmpresa> _empty_sKUEmpresaSet;

        #region EmptySKUEmpresaSet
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

        private ObjectQuery<SKU> _empty_sKUSet;

        #region EmptySKUSet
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
                    _sucursalSet = base.CreateObjectSet<Sucursal>("SucursalSet").Include("Empresa");
                        _sucursalSet = _sucursalSet.Where("it.Borrado = false");
                }
                return _sucursalSet;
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
                    _notificacionSet = base.CreateObjectSet<Notificacion>("NotificacionSet");
                }
                return _notificacionSet;
            }
        }
        #endregion

        private ObjectQuery<Empresa> _empty_empresaSet;

        #region EmptyEmpresaSet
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
                    _empresaSet = base.CreateObjectSet<Empresa>("EmpresaSet").Include("GrupoComercial");
                        _empresaSet = _empresaSet.Where("it.Borrado = false");
                }
                return _empresaSet;
            }
        }
        #endregion

        private ObjectQuery<GrupoComercial> _empty_grupoComercialSet;

        #region EmptyGrupoComercialSet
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

    }
}

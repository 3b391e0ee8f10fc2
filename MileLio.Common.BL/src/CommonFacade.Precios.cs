/*
 * Exposes client, employee, sales, price, invoice-line, currency, rounding, tax, cash and
 * price-list operations as facade methods. These methods delegate to ClienteCommonMgr,
 * SeguridadCommonMgr, FacturacionCommonMgr, ProductoCommonMgr and DocumentoCommonMgr, each built
 * with CallerUser, Empresa and Sucursal. Methods that take a QueryHelper get their context from
 * GetContext and hand it back to DisposeIfNeeded in finally, which lets a caller run several
 * lookups on one context. The others open a context with CreateNewContext in a using block, and a
 * few need no context because they call static helpers. Only DeleteListaPrecio calls SaveChanges,
 * and each try block rethrows what BLExceptionHandler.HandleException returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using System.Data.Entity.Core.Objects;


namespace MileLio.Common.BL
{

    public partial class CommonFacade
    {
        #region Generic

        /// <summary>
        /// Loads one retail client in a single query, with company, category, identity document
        /// type, addresses, creating branch and the Fidelizaciones card navigation all included.
        /// Returns null when no client matches the id.
        /// </summary>
        public ClienteFinalRetail GetClienteByID(long id, QueryHelper qHelper = null)
        {
            MileLioEntities entities = GetContext(qHelper);
            try
            {
                // OfType narrows ClienteSet to ClienteFinalRetail rows, so an id that belongs to
                // another Cliente subtype also yields null.
                var clientes = entities.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>()
                    .Include(attrs => attrs.Empresa).Include(attrs => attrs.CategoriaCliente)
                            .Include(attrs => attrs.TipoDocIdentidad).Include(attrs => attrs.Direcciones)
                            .Include(attrs => attrs.SucursalCreacion).Include(attrs => attrs.Fidelizaciones.FirstOrDefault().TarjetaFidelizacion)
                            .Where(x => x.IDCliente == id).FirstOrDefault();

                return clientes;
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        #endregion

        #region Clientes

        #region Get

        public List<SistemaExterno> GetSistemasExternos()
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // ToList runs the query before the using block disposes the context. Returning
                    // the query itself would leave it bound to a context that is already disposed.
                    return context.SistemaExternoSet.ToList();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }


        }
        public List<CuentaCliente> GetSistemasExternosCliente(EntityID<ClienteFinalRetail> cliente)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {

                    // Opens a context just for this call and returns the manager's CuentaCliente
                    // list for the given retail client.
                    ClienteCommonMgr mgr = new ClienteCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);
                    return mgr.GetSistemasExternosCliente(cliente);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #endregion

        #region Empleados

        #region Get
        public virtual void SaveEmpleado(Empleado e)
        {

        }
        /// <summary>
        /// By default photos are excluded (incluirFoto false) and soloHabilitados is true. Every
        /// filter, nulls included, is forwarded to SeguridadCommonMgr.GetEmpleadosByFilter in the
        /// same order.
        /// </summary>
        public List<EmpleadoSelectionData> GetEmpleadosByFilter(string codigoBarrasOrNumeroEmpleado, string nombre,
            string apellido, string user, long? idTipoEmpleado,
            bool? esVendedorMayorista, Zona zona, bool incluirFoto = false, bool soloHabilitados = true, QueryHelper qHelper = null)
        {
            MileLioEntities entities = GetContext(qHelper);
            try
            {
                return (new SeguridadCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal).GetEmpleadosByFilter(codigoBarrasOrNumeroEmpleado,
                    nombre, apellido, user, idTipoEmpleado, esVendedorMayorista, zona, incluirFoto, soloHabilitados));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        #endregion

        #endregion

        #region Ventas

        /// <summary>
        /// The return type is object, so callers have to cast it to whatever the manager's
        /// GetVentasEmpleados returns for the given start date.
        /// </summary>
        public object GetVentasEmpleados(DateTime filtroDesde)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    return (new FacturacionCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal).GetVentasEmpleados(filtroDesde));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region SucursalEmpleado (Puesto)

        #region Get

        /// <summary>
        /// Returns the manager's pair of SucursalEmpleadosVar and SucursalEmpleadosFijos for the
        /// employee. sucursalOverride is passed through unchanged, null included, and the facade's
        /// own Sucursal goes only into the manager's constructor.
        /// </summary>
        public Tuple<SucursalEmpleadosVar, SucursalEmpleadosFijos> GetPuestoEmpleadoPorDefectoOExcepcionEnSucursal(EntityID<Empleado> empleadoID, Sucursal sucursalOverride = null, QueryHelper qHelper = null)
        {
            MileLioEntities entities = this.GetContext(qHelper);
            try
            {
                return (new SeguridadCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetPuestoEmpleadoPorDefectoOExcepcionEnSucursal(empleadoID, sucursalOverride));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        #endregion

        #endregion

        #region Productos

        #region Get

        /// <summary>
        /// Return the price of a product for a client
        /// </summary>
        /// <param name="idSKUEmpresa">id of the product item</param>
        /// <param name="idClienteRetail">id of the client</param>
        /// <param name="moneda">currency of the price</param>
        /// <param name="listaOverride">price list to use instead of the default one</param>
        /// <param name="sucursalAConsultar">branch to query</param>
        /// <returns>The price of the selected product for the selected client</returns>
        public decimal GetPrecioSKUEmpresaRetail(long idSKUEmpresa, long? idClienteRetail, Moneda moneda, ListaPrecio listaOverride, Sucursal sucursalAConsultar, QueryHelper qHelper = null)
        {
            // Calls GetPrecioSKUEmpresaForFacturacion, the same manager method that the shorter
            // overload calls with client, currency and list left null.
            MileLioEntities entities = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetPrecioSKUEmpresaForFacturacion(idSKUEmpresa, idClienteRetail, moneda, listaOverride, sucursalAConsultar));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        /// <summary>
        /// Gets the price with no client, currency or price-list override: those three arguments
        /// are passed as null to the same manager method the full overload uses. Only the SKU id
        /// and the branch come from the caller.
        /// </summary>
        public decimal GetPrecioSKUEmpresaRetail(long idSKUEmpresa, Sucursal sucursalAConsultar, QueryHelper qHelper = null)
        {
            MileLioEntities entities = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetPrecioSKUEmpresaForFacturacion(idSKUEmpresa, null, null, null, sucursalAConsultar));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        /// <summary>
        /// Batch form of the price lookup, with client, currency and list passed as null. The whole
        /// id list goes to GetPreciosSKUsEmpresaForSales in one call, and the key/value pairs come
        /// back from it.
        /// </summary>
        public List<KeyValuePair<long, decimal>> GetPreciosSKUsEmpresaForSales(List<long> skusEmpresa, Sucursal sucursalAConsultar, QueryHelper qHelper = null)
        {
            MileLioEntities entities = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal).GetPreciosSKUsEmpresaForSales(
                    skusEmpresa, null, null, null, sucursalAConsultar));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        public List<KeyValuePair<long, decimal>> GetPreciosSKUsEmpresaForSales(List<long> skusEmpresa, long? idClienteRetail, Moneda moneda, ListaPrecio listaOverride, Sucursal sucursalAConsultar, QueryHelper qHelper = null)
        {
            MileLioEntities entities = GetContext(qHelper);
            try
            {
                // Full batch overload; client, currency, optional list override and branch are
                // forwarded together with the id list.
                return (new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal).GetPreciosSKUsEmpresaForSales(
                    skusEmpresa, idClienteRetail, moneda, listaOverride, sucursalAConsultar));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        #endregion

        #endregion

        #region Documento

        #region Create

        public FacturaLinea CreateLineaFacturaRetail(SKUEmpresa sku, int cantidad, Cliente cliente, Moneda moneda, ListaPrecio listaOverride, Sucursal sucursalFactura, string formatoTextoFacturaLinea, List<CategoriaProducto> allCategorias, bool tipoDocumentoCalculaImpuestos, QueryHelper qHelper = null)
        {
            MileLioEntities entities = this.GetContext(qHelper);
            try
            {
                // The manager builds the invoice line, pricing it from the client, currency and
                // optional list. The formatting text, the category list and the tax flag are
                // forwarded unchanged.
                return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .CreateLineaFacturaRetail(sku, cantidad, cliente, moneda, listaOverride, sucursalFactura, formatoTextoFacturaLinea, allCategorias, tipoDocumentoCalculaImpuestos));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        /// <summary>
        /// This overload takes caller-supplied unit prices, with and without list, so no price
        /// lookup argument is involved. It takes no QueryHelper, so it calls GetContext with no
        /// arguments and passes null to DisposeIfNeeded.
        /// </summary>
        public FacturaLinea CreateLineaFacturaRetail(SKUEmpresa sku, int cantidad, Moneda moneda, decimal precioUnitarioSinImpuestos
            , decimal precioUnitarioListaSinImpuestos, Sucursal sucursalFactura, string formatoTextoFacturaLinea, List<CategoriaProducto> allCategorias, bool tipoDocumentoCalculaImpuestos)
        {
            MileLioEntities entities = this.GetContext();
            try
            {
                return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .CreateLineaFacturaRetail(sku, cantidad, moneda, precioUnitarioSinImpuestos, precioUnitarioListaSinImpuestos, sucursalFactura, formatoTextoFacturaLinea, allCategorias, tipoDocumentoCalculaImpuestos));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(null, entities);
            }
        }

        #endregion

        #endregion


        #region Generales
        #region Edit

        public void CalculateFacturaTotals(Factura factura, bool calculateMedioPagoVale = true)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    // Runs on a context created and disposed here and returns nothing, so whatever
                    // the manager computes is left on the factura passed in. This method calls no
                    // SaveChanges.
                    new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .CalculateFacturaTotals(factura, calculateMedioPagoVale);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        #endregion
        #region Get

        public decimal ConvertPrecio(decimal precio, Moneda monedaOrigen, Moneda monedaDestino, bool invertirValoresCompraVentaAUtilizar = false)
        {
            try
            {
                // A same-currency request returns early without opening a context. Example: both
                // monedas have ID 3 and precio is 150, so 150 comes back as it is. If either
                // moneda is null the check is false and the conversion path runs.
                if (monedaOrigen != null && monedaDestino != null && monedaOrigen.ID == monedaDestino.ID)
                    return precio;

                using (MileLioEntities entities = CreateNewContext())
                {
                    return (new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .ConvertPrecio(precio, monedaOrigen.GetEntityID(), monedaDestino.GetEntityID(), invertirValoresCompraVentaAUtilizar));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// This EntityID overload has no same-currency shortcut. Every call opens a context and
        /// asks the manager, even when origin and destination match.
        /// </summary>
        public decimal ConvertPrecio(decimal precio, EntityID<Moneda> monedaOrigen, EntityID<Moneda> monedaDestino, bool invertirValoresCompraVentaAUtilizar = false)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    return (new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .ConvertPrecio(precio, monedaOrigen, monedaDestino, invertirValoresCompraVentaAUtilizar));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
        #endregion
        #endregion

        #region Sistema

        #region Get

        public decimal[] RoundDecimal(decimal value, TipoRedondeo tipoRedondeo)
        {
            try
            {
                // This is pure computation, so no context is created. The try block only routes
                // MathUtils exceptions through the handler.
                return MathUtils.RoundDecimal(value, tipoRedondeo);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        #endregion

        #endregion

        #region Impuestos

        #region Get

        public decimal CalculateImpuesto(Factura factura, FacturaLinea linea, decimal precio)
        {
            try
            {
                // The tax for one line at the given price is computed by
                // DocumentoCommonMgr.CalcularImpuesto on a context opened only for this call.
                using (MileLioEntities entities = CreateNewContext())
                {
                    return (new DocumentoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .CalcularImpuesto(factura, linea, precio));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #endregion

        #region Documento

        #region Get

        public List<FacturaSelectionData> GetFacturas(TipoFactura? tipo, EntityID<Factura> facturaID, EntityID<ArqueoCaja> aperturaID,
            bool? suspendidas, TipoDocumento tipoDoc = null, Moneda moneda = null, DateTime? fechaDesde = null,
            DateTime? fechaHasta = null, string serieInterna = null, long? numeroInterno = null,
            string seriePreImpresa = null, long? numeroPreImpreso = null, EntityID<Sucursal> sucursal = null,
            Cliente cliente = null, POS pos = null, Caja caja = null)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    // The manager takes pos before sucursal and receives caja as a named argument.
                    // The positional order therefore differs from this method's own parameters,
                    // which matters when either signature changes.
                    return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetFacturas(tipo, facturaID, aperturaID, suspendidas, tipoDoc, moneda, fechaDesde, fechaHasta, serieInterna,
                            numeroInterno, seriePreImpresa, numeroPreImpreso, pos, sucursal, cliente, caja: caja));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<FacturaSelectionData> GetUltimasFacturasCliente(Cliente cliente, int lastNfacturas, TipoIncluirImagen incluirImagenProd, TipoIncluirImagen incluirImagenVendedores)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetUltimasFacturasCliente(cliente, lastNfacturas, incluirImagenProd, incluirImagenVendedores));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Delete

        #endregion
        #endregion

        #region Facturación

        #region Get

        public List<VW_Movimientos_Caja> GetMovimientosCajaByFilter(DateTime? fechaDesde, DateTime? fechaHasta, EntityID<TipoMovimientoCaja> tipoMovCaja, EntityID<TipoMedioPago> tipoMedioPago, EntityID<Moneda> moneda, EntityID<Sucursal> sucursal, EntityID<Caja> caja)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    //Esto se tiene que hacer porque la función de base de datos recibe el sucursal como parametro y la caja de un POS, por lo que si el POS no tiene caja, retornamos una lista vacia.
                    if (sucursal == null && Pos != null) sucursal = Sucursal.GetEntityID();
                    // Example: a Pos whose IDCajaAcumula is 7, queried with no caja filter,
                    // searches cash box 7. A Pos without an accumulating cash box gets an empty
                    // list without a query being run. With no Pos, sucursal and caja are passed
                    // exactly as given, nulls included.
                    if (caja == null && Pos != null)
                    {
                        if (Pos.IDCajaAcumula == null) return new List<VW_Movimientos_Caja>();
                        else
                            caja = new EntityID<Caja>(Pos.IDCajaAcumula.Value);
                    }

                    return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetMovimientosCajaByFilter(fechaDesde, fechaHasta, tipoMovCaja, tipoMedioPago, moneda, sucursal, caja));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public Tuple<decimal, DateTime> GetSaldoInicialCaja(DateTime? fechaDesde, EntityID<TipoMedioPago> tipoMedioPago, EntityID<Moneda> moneda, Caja caja)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    // The branch is always the facade's own Sucursal. Only the date, payment type,
                    // currency and cash box come from the caller, and the decimal and date pair is
                    // returned as the manager computes it.
                    return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetSaldoInicialCaja(fechaDesde, tipoMedioPago, moneda, this.Sucursal.GetEntityID(), caja));
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        #endregion

        #endregion

        #region TipoMedioPago

        #region GetST

        public List<TipoMedioPago> GetTiposMedioPagoSucursalHabilitados(QueryHelper qHelper = null, Sucursal sucursal = null)
        {
            var entities = GetContext(qHelper);
            try
            {
                // The sucursal argument, null by default, is forwarded to the manager as it is and
                // is not replaced with the facade's Sucursal.
                return (new FacturacionCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetTiposMedioPagoSucursalHabilitados(sucursal));
            }
            catch (Exception ec)
            {
                throw BLExceptionHandler.HandleException(ec);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        #endregion

        #endregion

        #region ListaPrecios

        #region Get

        public decimal? GetPrecioRealSKUEmpresa(long skuID,  ListaPrecio listaPrecio, QueryHelper qHelper = null)
        {
            var entities = GetContext(qHelper);
            try
            {
                // The nullable price for the SKU in the given list comes straight from the
                // manager.
                return new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetPrecioRealSKUEmpresa(skuID, listaPrecio);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        public List<Tuple<string, string, PrecioRealSKU>> GetPreciosProducto(ProductoEmpresa productoEmpresa)
        {
            try
            {
                using (var entities = CreateNewContext())
                {
                    // Each tuple pairs two strings with a PrecioRealSKU for the product, as the
                    // manager builds them, on a context opened for this call.
                    return new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                        .GetPreciosProducto(productoEmpresa);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<ListaPrecioSelectionData> GetListasPreciosByFilters(string nombre, string descripcion, QueryHelper qHelper = null)
        {
            var entities = GetContext(qHelper);
            try
            {
                // Name and description filters go to the manager unchanged, and the selection data
                // list comes back from it.
                return new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetListasPreciosByFilters(nombre, descripcion);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        public ListaPrecio GetListaPreciosByID(long id, QueryHelper qHelper = null)
        {
            var entities = GetContext(qHelper);

            try
            {
                // Returns the manager's ListaPrecio for the id on the shared or owned context.
                return new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetListaPreciosByID(id);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }



        /// <summary>
        /// Unlike the methods around it, qHelper has no default here, so callers must always pass
        /// it, null included. recursivo is forwarded to the manager.
        /// </summary>
        public ListaPrecioSelectionData GetListaPrecios(long idListaPrecios, bool recursivo, QueryHelper qHelper)
        {
            var entities = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(entities, CallerUser, Empresa, Sucursal).GetListaPrecios(idListaPrecios, recursivo));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }

        #endregion

        #region Edit

        public void DeleteListaPrecio(EntityID<ListaPrecio> entityId)
        {
            try
            {
                using (MileLioEntities entities = CreateNewContext())
                {
                    // The manager stages the deletion and SaveChanges on the next line persists
                    // it. Failures are reported under the ListaPrecio type name.
                    new ProductoCommonMgr(entities, CallerUser, Empresa, Sucursal).DeleteListaPrecio(entityId);
                    entities.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(ListaPrecio).Name);
            }
        }
        #endregion

        #endregion

        #region ProductoEmpresa

        #region Get

        /// <summary>
        /// Recibe un la lista de precio y el id del producto Empresa,
        /// que nos devolvera el precio Real de ese producto con respecto
        /// a la lista de precio;
        /// </summary>
        /// <param name="listaPrecio">objeto listaPrecio</param>
        /// <param name="idSKUEmpresa">objeto idSKUEmpresa</param>
        /// <returns>precio del producto</returns>
        public decimal? GetPrecioRealSKUEmpresa(ListaPrecioSelectionData listaPrecio, long idSKUEmpresa)
        {
            try
            {
                // Works only on selection data that is already loaded, through a static manager
                // method, so no context is opened.
                return ProductoCommonMgr.GetPrecioRealSKUEmpresa(listaPrecio, idSKUEmpresa);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Busqueda recursiva entre las listas de precio y actualizar precios cuando uno de sus padres se cambio
        /// </summary>
        /// <param name="listaPrecio">Cualquiera de las listas de precio involucradas en la operacion</param>
        /// <returns></returns>
        public static ListaPrecioSelectionData GetPreciosListaCompleta(ListaPrecioSelectionData listaPrecio)
        {
            try
            {
                // This method is static, so it cannot use instance state such as CallerUser or
                // Sucursal. It relies only on the selection data it receives.
                return ProductoCommonMgr.GetPreciosListaCompleta(listaPrecio);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #endregion

        #region ListaPrecioSucursal

        #region Get

        public ListaPrecioSucursal GetListaPrecioSucursal(long idSucursal, long idListaPrecio, QueryHelper qHelper = null)
        {
            var entities = GetContext(qHelper);
            try
            {
                // Looks up the ListaPrecioSucursal that links one branch id to one price-list id,
                // using the shared or owned context.
                return new ProductoCommonMgr(entities, this.CallerUser, this.Empresa, this.Sucursal)
                    .GetListaPrecioSucursal(idSucursal, idListaPrecio);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, entities);
            }
        }
        #endregion

        #endregion
    }
}

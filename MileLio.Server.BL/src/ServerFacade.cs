/*
 * Exposes the server operations one call at a time. Each call opens its own context with
 * CreateNewContext, builds a manager with the facade's CallerUser, Empresa and Sucursal, and
 * disposes the context when done. Reads return the manager's result. Most writes call SaveChanges
 * after the manager stages its changes and then call AcceptChanges on the entities passed in, so
 * those entities are reset only after a successful save. Every method sends any exception through
 * BLExceptionHandler.HandleException and throws what it returns, some passing along the entity
 * involved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Server.BL
{
    /// <summary>
    /// La fachada del servidor: la de CommonFacade más los reportes de ventas y objetivos de los tableros y
    /// los servicios de los managers del servidor (ProductoMgr, ConfiguracionMgr).
    /// </summary>
    public class ServerFacade : CommonFacade
    {
        /// <summary>
        /// Company and branch are optional; the CallerUser, Empresa and Sucursal handed to every
        /// manager below are inherited members.
        /// </summary>
        public ServerFacade(long idUsuario, long? idEmpresa, long? idSucursal)
            : base(idUsuario, idEmpresa, idSucursal)
        {
        }

        /// <summary>
        /// Read only; fechaHasta may be null, and the rows are built by FacturacionCommonMgr.
        /// </summary>
        public List<RptResumenVentas> GetResumenVentas(DateTime fechaDesde, DateTime? fechaHasta, Moneda moneda)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetResumenVentas(fechaDesde, fechaHasta, moneda);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read only; unlike GetResumenVentas it takes no end date, only the parent management unit
        /// under which sales are grouped.
        /// </summary>
        public List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(DateTime fechaDesde, EntityID<UnidadGestion> idUnidadGestionPadre, Moneda moneda)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetResumenVentasPorUnidadGestion(fechaDesde, idUnidadGestionPadre, moneda);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Los objetivos vigentes de esas sucursales; codigoObjetivo y descripcionObjetivo, si se dan, los filtran.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosSucursales(string codigoObjetivo, string descripcionObjetivo, EntityID<Sucursal>[] sucursales, bool includeObjetivoDiario)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // Objectives are gathered branch by branch in array order, then filtered by
                    // exact match. A null filter is ignored, while an empty string keeps only
                    // empty values. Example: codigo "A" with descripcion null keeps every branch's
                    // objectives whose Codigo is "A". ToList runs the query while the context is
                    // still open, and a null array fails here and goes to the handler.
                    return sucursales.SelectMany(s => mgr.GetObjetivosActualesSucursal(s, includeObjetivoDiario))
                        .Where(x => (codigoObjetivo == null || x.Codigo == codigoObjetivo)
                            && (descripcionObjetivo == null || x.Descripcion == descripcionObjetivo))
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #region Productos (ProductoMgr)

        /// <summary>
        /// The context is saved before e.AcceptChanges, so a failed save leaves e's tracked changes
        /// intact and hands e to the handler. The optional arguments default to no prices, esSaldo
        /// false and no cost for added SKUs.
        /// </summary>
        public void SaveProducto(Producto e, List<SKUPrecioEdit> precios = null, bool esSaldo = false, decimal? costoSKUsAdded = null)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).SaveProducto(e, precios, esSaldo, costoSKUsAdded);
                    ctx.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Read only; the manager throws for a missing quality, company or barcode configuration,
        /// and those errors pass through the handler like any other.
        /// </summary>
        public string GenerateCodigoInternoSKU(EntityID<Empresa> idEmpresa, EntityID<Talle> idTalle, EntityID<Calidad> idCalidad, EntityID<UnidadGestion> idUnidadGestion, EntityID<Temporada> idTemporada, string codigoInternoProducto, List<ValorCategoria> valoresCategoriaProducto, List<ValorCategoria> valoresCategoriaSKU)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).GenerateCodigoInternoSKU(idEmpresa, idTalle, idCalidad, idUnidadGestion, idTemporada, codigoInternoProducto, valoresCategoriaProducto, valoresCategoriaSKU);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns null when this facade has no company, because the manager works with the
        /// facade's Empresa rather than the product's.
        /// </summary>
        public Dictionary<SKU, string> GenerateCodigosInternosSKUs(List<SKU> skus, Producto p)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).GenerateCodigosInternosSKUs(skus, p);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// One SaveChanges follows the whole batch, so a product refused for being in use leaves
        /// every other link and unlink of the call unsaved.
        /// </summary>
        public Tuple<int, int> AsignarProductosAEmpresa(List<ProductoSelectionData> productosAsignados, List<ProductoSelectionData> productosDesAsignados, EntityID<Empresa> emp, EntityID<Impuesto> imp, bool agregarCodigosEmpresas)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var res = new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).AsignarProductosAEmpresa(productosAsignados, productosDesAsignados, emp, imp, agregarCodigosEmpresas);
                    ctx.SaveChanges();
                    return res;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// A size still used by SKUs is refused in the manager before anything is saved, and the
        /// entity goes to the handler.
        /// </summary>
        public void DeleteTalle(Talle e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).DeleteTalle(e);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Same shape as DeleteTalle, for a size range still used by products.
        /// </summary>
        public void DeleteTalleriaProducto(TalleriaProducto e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).DeleteTalleriaProducto(e);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// All price changes are saved together; the edit objects themselves get no AcceptChanges.
        /// </summary>
        public void SaveEdicionPrecios(List<SKUPrecioEdit> changes)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).SaveEdicionPrecios(changes);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read only; filtered by the facade's company when it has one.
        /// </summary>
        public List<ListaPrecio> GetListasPreciosForProductoEdit()
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ProductoMgr(ctx, CallerUser, Empresa, Sucursal).GetListasPreciosForProductoEdit();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #region Configuración (ConfiguracionMgr)

        /// <summary>
        /// Saved first and accepted afterwards, as in SaveProducto.
        /// </summary>
        public void SaveTipoMovimientoCaja(TipoMovimientoCaja e)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).SaveTipoMovimientoCaja(e);
                    ctx.SaveChanges();
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        /// <summary>
        /// Each list element is accepted only after the single SaveChanges succeeds.
        /// </summary>
        public void SaveConversionUnidadList(List<ConversionUnidad> list)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).SaveConversionUnidadList(list);
                    ctx.SaveChanges();
                    list.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same pattern as SaveConversionUnidadList.
        /// </summary>
        public void SaveMapeoCodigosSistemaList(List<MapeoCodigosSistema> list)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).SaveMapeoCodigosSistemaList(list);
                    ctx.SaveChanges();
                    list.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read only; the result can be null, which GenerateCodigoInternoSKU treats as a missing
        /// configuration.
        /// </summary>
        public ConfiguracionCodBarras GetConfiguracionCodBarras(EntityID<Empresa> idEmpresa, EntityID<UnidadGestion> idUnidadGestion)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetConfiguracionCodBarras(idEmpresa, idUnidadGestion);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read only, as are GetGadget and GetAllAvailableGadgets below.
        /// </summary>
        public IGadget GetGadgetCotizaciones()
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetGadgetCotizaciones();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// implGadget is passed to the manager unchanged.
        /// </summary>
        public IGadget GetGadget(long implGadget)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetGadget(implGadget);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<IGadget> GetAllAvailableGadgets()
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetAllAvailableGadgets();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read only; returns IConcileableTC instances, the type that LeerArchivosConciliacion
        /// takes as formato.
        /// </summary>
        public List<IConcileableTC> GetDllsConciliacionTC()
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetDllsConciliacionTC();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// dir is passed as given, and whatever the manager stages while reading the files is saved
        /// in one call.
        /// </summary>
        public void LeerArchivosConciliacion(TarjetaCredito tarjeta, IConcileableTC formato, string dir)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).LeerArchivosConciliacion(tarjeta, formato, dir);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Promotions are accepted only after the save, as in the other list saves.
        /// </summary>
        public void SavePromocionesFinancieras(TarjetaCredito tarjeta, List<PromocionFinanciera> promociones)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).SavePromocionesFinancieras(tarjeta, promociones);
                    ctx.SaveChanges();
                    promociones.ForEach(x => x.AcceptChanges());
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Every argument goes through unchanged; the nullable ones are left for the manager to
        /// interpret.
        /// </summary>
        public void CreatePromocionesFinancieras(List<EntityID<PlanPagos>> planes, string nombre, EntityID<Banco> banco, double? ptjeInteresAbsBanco,
            double? ptjeInteresAbsEmpresa, int? diasCobro, double? ptjeAbsPromo, double? descEnFactura, double? descEstadoCuenta,
            List<DayOfWeek> diasDisponible, DateTime vigenciaDesde, DateTime? vigenciaHasta, decimal? importeDesde, decimal? importeHasta)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).CreatePromocionesFinancieras(planes, nombre, banco, ptjeInteresAbsBanco, ptjeInteresAbsEmpresa, diasCobro, ptjeAbsPromo,
                        descEnFactura, descEstadoCuenta, diasDisponible, vigenciaDesde, vigenciaHasta, importeDesde, importeHasta);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// No SaveChanges follows the manager call, so any change tracked in this context is
        /// discarded when the context is disposed.
        /// </summary>
        public void SetIsUsedMarkToPromocionesFinancieras(IEnumerable<PromocionFinanciera> promociones)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).SetIsUsedMarkToPromocionesFinancieras(promociones);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same as SetIsUsedMarkToPromocionesFinancieras, for payment plans.
        /// </summary>
        public void SetIsUsedMarkToPlanPagos(IEnumerable<PlanPagos> planes)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).SetIsUsedMarkToPlanPagos(planes);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Read only; nombre selects the business variable whose values are returned.
        /// </summary>
        public List<VariableNegocio> GetValoresVariablesNegocio(string nombre)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).GetValoresVariablesNegocio(nombre);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion
    }
}

/*
 * Exposes billing, stock, inventory, accounting-entry, report and promotion operations as facade
 * methods. Most methods open a fresh MileLioEntities context per call, build a manager such as
 * FacturacionCommonMgr, StockCommonMgr, AsientosMgr or PromocionesCommonMgr with the facade's
 * CallerUser, Empresa and Sucursal, and delegate to it. Write methods commit with SaveChanges
 * inside the same using block and, when an entity was passed in, call AcceptChanges on it only
 * after the commit succeeds. Every failure inside a try is routed through
 * BLExceptionHandler.HandleException and whatever it returns is thrown. Promotion rules are
 * compiled before being saved, so a parser error stops the save before anything reaches the
 * database.
 */
using System;

#region Using
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Utils;
using MileLio.Reports;
using System.Collections.Generic;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Interfaces;
using MileLio.ParserReglas;
using Brilania.PromocionesCommons.Exceptions;
#endregion

namespace MileLio.Common.BL
{
    #region Class CommonFacade
    /// <summary>
    /// Facade for the Common.
    /// </summary>
    public partial class CommonFacade
    {
        #region ConsultaSQLView

        /// <summary>
        /// Delete a ConsultaSQLView
        /// </summary>
        public void DeleteConsultaSQLView(EntityID<ConsultaSQLView> viewID)
        {
            // The null check sits inside the try, so the ArgumentNullException is also passed
            // through HandleException.
            try
            {
                if (viewID == null) throw new ArgumentNullException("viewID");

                using (MileLioEntities context = CreateNewContext())
                {
                    // FirstOrDefault yields null when no row matches, which the next line turns
                    // into an early return.
                    var view = context.EmptyConsultaSQLViewSet.FirstOrDefault(x => x.IDConsultaSQLView == viewID.ID);

                    // A missing view is a silent no-op here, whereas DeleteInventario throws
                    // EntityNotFoundException for a missing row.
                    if (view == null) return; //Si no existe, no hace falta eliminarlo

                    // DeleteObject only marks the entity as deleted; SaveChanges must run before
                    // the context is disposed for the delete to reach the database.
                    context.DeleteObject(view);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Callers receive the exception returned by HandleException, not ex itself.
                throw BLExceptionHandler.HandleException(ex);
            }

        }

        #endregion

        /// <summary>
        /// Ejecuta la funcion para afectar stock y cta cte al crear una factura.
        /// </summary>
        /// <returns>Error de stock sin stocks resultado de esta ejecucion.<br />
        ///          Vacio o null si no se produjeron errores.</returns>
        public string ExecuteAfterFactura(FacturaSelectionData factura, bool isRollbackFactura = false)
        {
            try
            {
                // Each call gets its own context, and the manager has to finish its work before
                // the using block disposes it.
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The rollback flag is forwarded by name, and the manager's string is returned
                    // unchanged.
                    return mgr.ExecuteAfterFactura(factura, isRollbackFactura: isRollbackFactura);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Delegates to DocumentoCommonMgr and returns its string unchanged; the facade calls no
        /// SaveChanges here, so any persistence happens inside the manager.
        /// </summary>
        public string ExecuteAfterAnulacionFormulario(AnulacionFormularioSelectionData anulacion)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.ExecuteAfterAnulacionFormulario(anulacion);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Ejecuta la funcion para afectar valores despues de cerrar una caja. Tambien ejecuta la funcion que cierra los
        /// movimientos de cuentas corrientes 
        /// desde la ultimo fecha de ejecucion de procesos (quitando fecha para siempre)
        /// </summary>
        public void ExecuteAfterCierreCaja(EntityID<ArqueoCaja> cierre)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // No SaveChanges is called by the facade, so whatever the manager writes must
                    // be committed by the manager itself.
                    mgr.ExecuteAfterCierreCaja(cierre);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }

        }

        /// <summary>
        /// codeName is passed through to ConfiguracionCommonMgr, and the context used for the
        /// lookup is disposed before the caller receives the returned IShopping.
        /// </summary>
        public Commons.Interfaces.IShopping GetInterfazShopping(string codeName)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return mgr.GetInterfazShopping(codeName);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void SaveInventarioNoFinalizado(Inventario e, List<InventarioSKUSelectionData> lineas)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);

                    // The manager records the inventory and its lines in the context; nothing is
                    // written until the SaveChanges below.
                    mgr.SaveInventarioNoFinalizado(e, lineas);

                    context.SaveChanges();

                    // AcceptChanges runs only after a successful SaveChanges. If the commit
                    // throws, e keeps its pending change state.
                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {

                // The entity is handed to HandleException together with the exception.
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        public List<InventarioSelectionData> GetInventariosByFilter(string usuario, EntityID<Sucursal> idSucursal, EntityID<Deposito> idDeposito, bool soloNoFinalizados)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);

                    // All four filters, including soloNoFinalizados, are forwarded unchanged, and
                    // the query runs before the context is disposed.
                    return mgr.GetInventariosByFilter(usuario, idSucursal, idDeposito, soloNoFinalizados);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<InventarioSKUSelectionData> GetInvetarioSKUs(EntityID<Inventario> idInventario)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);

                    // Returns the lines of one inventory as produced by the manager.
                    return mgr.GetInvetarioSKUs(idInventario);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public bool ExisteInventarioNoFinalizado(EntityID<Deposito> deposito)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The manager decides whether the given deposito has an unfinished inventory;
                    // the facade only returns its answer.
                    return mgr.ExisteInventarioNoFinalizado(deposito);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }


        public void RegularizarInventario(EntityID<Inventario> inventario, List<InventarioSKUSelectionData> diferencias, string comentarios)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new StockCommonMgr(context, CallerUser, Empresa, Sucursal);

                    // The manager applies the difference lines and comments, then a single
                    // SaveChanges commits them. No AcceptChanges follows because no entity object
                    // was passed in.
                    mgr.RegularizarInventario(inventario, diferencias, comentarios);

                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Delete a Inventario
        /// </summary>
        public void DeleteInventario(EntityID<Inventario> inventario)
        {
            try
            {
                // The null check is inside the try, so this error also goes through
                // HandleException.
                if (inventario == null) throw new ArgumentNullException("inventario");

                using (MileLioEntities context = CreateNewContext())
                {
                    Inventario inv = context.EmptyInventarioSet.Where(x => x.IDInventario == inventario.ID).FirstOrDefault();
                    // Unlike DeleteConsultaSQLView, a missing inventory is an error carrying the
                    // entity type and the requested ID.
                    if (inv == null)
                        throw new EntityNotFoundException(typeof(Inventario), inventario.ID);

                    // The delete is committed in the same context before it is disposed.
                    context.DeleteObject(inv);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }


        }

        /// <summary>
        /// Metodo para regenerar el asiento puntual de un arqueo.
        /// </summary>
        /// <param name="idArqueoCierreDeCaja"></param>
        /// <param name="outputDir"></param>
        /// <param name="logfile"></param>
        /// <returns></returns>
        public bool GenerarAsiento(EntityID<ArqueoCaja> idArqueoCierreDeCaja, string outputDir, string logfile, bool actualizarFechaPasajeContabilidad)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new AsientosMgr(context, CallerUser, Empresa, Sucursal);

                    // The second argument is true, which is the forzarRegeneracion position in the
                    // GenerarAsientos overload below, so this call always forces regeneration for
                    // the single arqueo.
                    Tuple<int, int> dbret = mgr.GenerarAsientos(idArqueoCierreDeCaja, true, outputDir, logfile, actualizarFechaPasajeContabilidad);
                    // A null tuple from the manager is reported as not generated.
                    if (dbret == null)
                        return false;
                    else
                    {
                        var nluego = dbret.Item1;   // generado si es 1... si es 2 hubo error pero queda en la cola
                        // Only Item1 equal to 1 yields true. For example, Item1 = 2 returns false,
                        // and Item2 is never read.
                        return nluego == 1;
                    }
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Lanza el proceso de procesamiento de tareas de Asiento para el arqueo enviado como parametro.
        /// </summary>
        /// <param name="idArqueo"></param>
        /// <param name="forzarRegeneracion"></param>
        public Tuple<int, int> GenerarAsientos(EntityID<ArqueoCaja> idArqueo, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new AsientosMgr(context, CallerUser, Empresa, Sucursal);

                    // The tuple is returned exactly as the manager produced it, including null.
                    return mgr.GenerarAsientos(idArqueo, forzarRegeneracion, outputDir, logFile, actualizarFechaPasajeContabilidad);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }

        }

        ///<summary>
        /// Lanza el proceso de procesamiento de tareas de Asiento para la fecha procesar enviada como parámetro de los arqueos de la empresa 
        ///</summary>
        ///<param name="idEmpresa"></param>
        ///<param name="fechaProcesar"></param>
        ///<param name="forzarRegeneracion"></param>
        public Tuple<int, int> GenerarAsientos(EntityID<Empresa> idEmpresa, DateTime? fechaProcesar, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new AsientosMgr(context, CallerUser, Empresa, Sucursal);
                    // Same manager call as above but scoped by empresa; a null fechaProcesar is
                    // forwarded as is.
                    return mgr.GenerarAsientos(idEmpresa, fechaProcesar, forzarRegeneracion, outputDir, logFile, actualizarFechaPasajeContabilidad);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #region Reportes

        public List<ConsultaMediosPagoData> ConsultaMediosPago(DateTime FechaDesde, DateTime FechaHasta, EntityID<Sucursal> sucursal,
           EntityID<Caja> caja, EntityID<Cliente> cliente, EntityID<TarjetaCredito> tarjeta, bool incluirVales ,
           List<string> selectedPromocionesFinancieras )
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The manager takes incluirVales before tarjeta, the reverse of this method's
                    // own parameter order, so both are passed by position in the manager's order.
                    return mgr.ConsultaMediosPago(FechaDesde, FechaHasta, sucursal, caja, cliente, incluirVales, tarjeta, selectedPromocionesFinancieras);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }
        public List<ConsultaMediosPagoData> ConsultaMediosPagoPromociones(DateTime FechaDesde, DateTime FechaHasta, EntityID<Sucursal> sucursal,
           EntityID<Caja> caja, EntityID<TarjetaCredito> tarjeta, List<string> selectedPromocionesFinancieras, bool SoloPendientesDevolverIVA)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    var mgr = new FacturacionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // Same manager method as ConsultaMediosPago, but with cliente fixed to null,
                    // incluirVales fixed to false, and two extra trailing arguments:
                    // SoloPendientesDevolverIVA and a constant true.
                    return mgr.ConsultaMediosPago(FechaDesde, FechaHasta, sucursal, caja, null, false,
                                                    tarjeta, selectedPromocionesFinancieras, SoloPendientesDevolverIVA, true);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        #endregion Reportes

        #region Promociones v2

        #region Grupo Promociones

        /// <summary>
        /// Obtiene o Crea el Grupo de Promociones para la Sucursal actual
        /// </summary>
        /// <param name="sucursal"></param>
        /// <returns></returns>
        public PromocionesGrupo GetGrupoPromocionesSucursal(Sucursal sucursal)
        {
            // Uses GetContext instead of CreateNewContext, so disposal is handled in the finally
            // block through DisposeIfNeeded rather than by a using block.
            MileLioEntities context = GetContext();
            try
            {
                PromocionesCommonMgr mgr = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal);
                return mgr.GetGrupoPromocionesSucursal(sucursal);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // A null helper is passed, so DisposeIfNeeded decides on the context alone.
                DisposeIfNeeded(null, context);
            }

        }

        public List<PromocionEnGrupo> GetPromocionesEnGrupo(QueryHelper qHelper = null)
        {
            // The context comes from qHelper when one is given, and the finally block passes the
            // same helper to DisposeIfNeeded so that method can decide whether to release it.
            MileLioEntities context = GetContext(qHelper);
            List<PromocionEnGrupo> items;
            try
            {
                // With an Empresa set, only groups whose Promocion belongs to that empresa are
                // returned; otherwise every row in the set is returned.
                if (this.Empresa != null)
                {
                    // The Include calls eager-load the promotion and the three "Deshabilita"
                    // collections, and ToList materializes the results before the finally block
                    // runs.
                    items = context.EmptyPromocionEnGrupoSet.Include(x => x.Promocion).
                                                        Include(x => x.PlanesPagosDeshabilita).
                                                        Include(x => x.PromocionesDeshabilita).
                                                        Include(x => x.PromocionesFinancieraDeshabilita).
                                                        Where(x => x.Promocion.IDEmpresa == this.Empresa.ID).
                                                        ToList();
                }
                else
                {
                    items = context.EmptyPromocionEnGrupoSet.Include(x => x.Promocion).
                                                         Include(x => x.PlanesPagosDeshabilita).
                                                         Include(x => x.PromocionesDeshabilita).
                                                         Include(x => x.PromocionesFinancieraDeshabilita).
                                                         ToList();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
            // items is always assigned at this point because the catch block always throws.
            return items;
        }

        #endregion Grupo Promociones

        #region Promociones y Comisiones

        public ParamObjects.EjecucionPromosResult EjecutarPromociones(Factura factura,
                                                                List<PromocionEnGrupo> promociones, List<VariableNegocio> variablesNegocio)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    var mgr = new PromocionesCommonMgr(context, this.CallerUser, this.Empresa, this.Sucursal);
                    // The factura, promotions and business variables are passed through, and the
                    // manager's result object is returned as is.
                    return mgr.EjecutarPromociones(factura, promociones, variablesNegocio);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }


        #endregion Promociones y Comisiones


        /// <summary>
        /// Metodo que Guarda una promcion y la compila.
        /// </summary>
        public void SaveReglaPromocion(Promocion e)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    // Compilation runs before ApplyChanges, so a rule that fails to parse never
                    // reaches SaveChanges.
                    try //compilar
                    {
                        // true is passed in the chequearFuncionesValidas position used by
                        // CompilarPromocion below, so the check for valid functions is always on
                        // when saving.
                        var parsedRule = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).CompilarPromocion(e, true);
                    }
                    catch (RulesParserMainException ex)
                    {
                        // The parser's message is kept inside a BusinessError BusinessException,
                        // which the outer catch then passes to HandleException together with e.
                        throw new BusinessException(ex.Message, ex, Commons.Exceptions.ExceptionType.BusinessError);
                    }

                    // ApplyChanges attaches e and its tracked changes to the fresh context so that
                    // SaveChanges can persist them.
                    context.ApplyChanges<Promocion>(e);

                    context.SaveChanges();

                    // Change tracking on e is reset only after the commit succeeds.
                    e.AcceptChanges();

                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        public void DeletePromocion(EntityID<Promocion> idPromocion)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // The manager performs the deletion in the context, and the facade commits it
                    // with SaveChanges.
                    new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).DeletePromocion(idPromocion);
                    context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Compiles without saving. The context exists only so the manager can be built, and
        /// nothing is committed.
        /// </summary>
        public void CompilarPromocion(Promocion e, bool chequearFuncionesValidas)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    try //compilar
                    {
                        var parsedRule = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).CompilarPromocion(e, chequearFuncionesValidas);
                    }
                    catch (RulesParserMainException ex)
                    {
                        // Parser failures become BusinessError exceptions, the same way as in
                        // SaveReglaPromocion.
                        throw new BusinessException(ex.Message, ex, Commons.Exceptions.ExceptionType.BusinessError);
                    }
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        public void SaveGrupoPromociones(PromocionesGrupo e)
        {

            try
            {
                using (var context = CreateNewContext())
                {
                    // The manager prepares the group in the context, SaveChanges commits it, and
                    // AcceptChanges then resets e's tracking.
                    new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).SaveGrupoPromociones(e);

                    context.SaveChanges();

                    e.AcceptChanges();
                }
            }
            catch (Exception ex)
            {

                // e is included when the failure is passed to HandleException.
                throw BLExceptionHandler.HandleException(ex, e);
            }

        }

        /// <summary>
        /// Select Promociones by filters.
        /// </summary>
        /// <returns>List of Promocion.</returns>
        public List<PromocionSelectionData> GetPromocionesByFilters(string nombre, TipoPromocionComision tipo)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // nombre and tipo are forwarded unchanged to PromocionesCommonMgr.
                    return new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).GetPromocionesByFilters(nombre, tipo);

                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }


        /// <summary>
        /// Seleccionar Variables de Negocio type by filters.
        /// </summary>
        /// <returns>List of VariableNegocioSelectionData.</returns>
        public List<VariableNegocioSelectionData> GetVariablesNegocioByFilters(string nombre)
        {
            try
            {
                using (var context = CreateNewContext())
                {
                    // Business variables are queried through ConfiguracionCommonMgr, not the
                    // promotions manager.
                    return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).GetVariablesNegocioByFilters(nombre);

                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public string[] GetPromocionesOperacionesValidas()
        {
            // Reads from the parser member without opening a context or using a try block, so any
            // exception reaches the caller without going through BLExceptionHandler.
            return parser.GetOperacionesValidas();
        }
        #endregion Promociones v2
    }
    #endregion
}

/*
 * Exposes product prices and costs, print configuration, currency and stock queries as facade
 * methods, most of which hand the work to ProductoCommonMgr, ConfiguracionCommonMgr or
 * StockCommonMgr. Every method except GetMonedasByFilters gets its data context from GetContext
 * with the optional QueryHelper, and in a finally block passes that same helper and context to
 * DisposeIfNeeded. Each manager is built per call from that context and the facade's CallerUser,
 * Empresa and Sucursal. Any exception is given to BLExceptionHandler.HandleException and its
 * result is thrown. Single-item overloads wrap their item in a one-element list, call the batch
 * manager method and take the first result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        #region Producto

        /// <summary>
        /// Returns the manager's price lists for the given sucursal id. The id argument is passed
        /// on unchanged, separately from the facade's own Sucursal, which only goes to the manager
        /// constructor.
        /// </summary>
        public List<ListaPrecioSucursal> GetListasPreciosSucursal(long idSucursal, QueryHelper qHelper = null)
        {
            // The context is obtained before the try so that the finally block can always hand it
            // to DisposeIfNeeded. If GetContext itself throws, neither the catch nor the finally
            // below runs.
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetListasPreciosSucursal(idSucursal);
            }
            catch (Exception e)
            {
                // The value returned by HandleException is what gets thrown, so callers see
                // whatever exception the handler maps e to, not necessarily e itself.
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                // This runs on both normal return and exception, and gets the same qHelper that
                // GetContext received, so both calls work from matching inputs.
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// The skus sequence is handed over as given, so a deferred sequence is enumerated only
        /// when the manager reads it, while the context is still open.
        /// </summary>
        public Dictionary<long, Tuple<EntityID<SKUEmpresa>, decimal, string>> GetCostosSKUs
            (IEnumerable<long> skus, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetCostosSKUs(skus);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// This overload takes ListaPrecio entities that the caller has already loaded. The facade
        /// takes the unidades de gestión before the lists, but the manager call below expects
        /// filter, lists, unidades, so the order is swapped when passing them on.
        /// </summary>
        public List<SKUPrecioEdit> GetPreciosSKU(ProductoFilterParam filter,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            List<ListaPrecio> selectedListas,
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                 return x.GetPreciosSKU(filter, selectedListas,allUnidadesGestionFiltradas);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// This overload takes selection data. It turns the selected IDs into ListaPrecio entities
        /// on this context and then calls the same manager method as the entity overload.
        /// </summary>
        public List<SKUPrecioEdit> GetPreciosSKU(ProductoFilterParam filter,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            List<ListaPrecioSelectionData> selectedListas,
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                // A null selection is treated as empty, so the query below matches no lists and
                // the manager receives an empty list, instead of Select failing on null.
                if(selectedListas == null) selectedListas = new List<ListaPrecioSelectionData>();
                // This is a deferred projection that is evaluated only when the query below runs,
                // where Contains becomes a membership test on IDListaPrecio.
                var ids = selectedListas.Select(x => x.ID);
                // Include eagerly loads each list's ListaBase, and ToList runs the query now,
                // while the context is open. Each matching row comes back once, so duplicate or
                // unknown IDs add nothing; for example, IDs 3, 3 and 99 with only 3 existing yield
                // a single list.
                var listas = milelioEntities.EmptyListaPrecioSet.Include(x => x.ListaBase).Where(x => ids.Contains(x.IDListaPrecio)).ToList();
                var mgr = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                 // The lists passed here were loaded on the same context the manager is built on.
                 return mgr.GetPreciosSKU(filter,listas, allUnidadesGestionFiltradas);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        #endregion

        #region Configuracion

        /// <summary>
        /// The manager assigns reason through the out parameter. idPos is wrapped into an
        /// EntityID&lt;POS&gt; because the manager's CanPrint takes the typed ID.
        /// </summary>
        public bool CanPrint(TipoDocumento tipoDocumento, out string reason, long idPos, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.CanPrint(tipoDocumento, out reason, new EntityID<POS>(idPos));
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Unlike CanPrint, the POS goes to the manager as a raw long, and only the boolean comes
        /// back, with no reason.
        /// </summary>
        public bool CanPrintTicketCambio(long idPos, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.CanPrintTicketCambio(idPos);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// No check is made here, so the manager's result, including an absent mapping, is returned
        /// as is.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraTicketCambio(long idPos, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetMapeoImpresoraTicketCambio(idPos);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Has the same shape as CanPrintTicketCambio, but asks about voucher printing for the
        /// given POS.
        /// </summary>
        public bool CanPrintVoucherTC(long idPos, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.CanPrintVoucherTC(idPos);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Pairs with CanPrintVoucherTC and returns the manager's printer mapping for vouchers at
        /// the same raw POS id.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraVouchersTC(long idPos,QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetMapeoImpresoraVouchersTC(idPos);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Both raw ids are wrapped into typed EntityIDs before the lookup. The order, tipo de
        /// documento then POS, must match the manager's FindMapeoImpresoraLocal.
        /// </summary>
        public MapeoImpresoraLocal FindMapeoImpresora(long idTipoDoc, long idPos, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(idTipoDoc), new EntityID<POS>(idPos));
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Reads only the document's IDTipoDocumento column instead of loading the whole Documento,
        /// and uses this call's context directly without a manager.
        /// </summary>
        public EntityID<TipoDocumento> GetTipoDocumentoIDOfDocumento(EntityID<Documento> doc, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                // The cast to long? makes FirstOrDefault yield null when no document has this ID,
                // instead of 0, so a missing document can be told apart from a real id. For
                // example, an unknown doc returns null, while a match with tipo 5 returns an
                // EntityID holding 5.
                var tdIDnull = milelioEntities.EmptyDocumentoSet.Where(x => x.IDDocumento == doc.ID).Select(x => (long?)x.IDTipoDocumento).FirstOrDefault();
                if (tdIDnull.HasValue)
                    return new EntityID<TipoDocumento>(tdIDnull.Value);
                else
                    return null;
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        #endregion

        #region Moneda

        /// <summary>
        /// Each call builds a new ConfiguracionCommonMgr on the context it obtains and returns
        /// whatever that manager gives as the local currency.
        /// </summary>
        public Moneda GetMonedaLocal(QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetMonedaLocal();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// This is the only method here without a QueryHelper. It always opens a fresh context from
        /// CreateNewContext and never joins a context supplied by the caller.
        /// </summary>
        public List<MonedaSelectionData> GetMonedasByFilters(string codigo, string nombre)
        {
            try
            {
                // The using sits inside the try, so the context is disposed as the exception
                // leaves the block, before the catch hands it to HandleException.
                using (var milelioEntities = this.CreateNewContext())
                {
                    var x = new ConfiguracionCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                    return x.GetMonedasByFilters(codigo, nombre);
                }
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
        }

        #endregion

        #region Stock
        
        /// <summary>
        /// Every filter, including usarHoras, which defaults to false, is passed on unchanged and
        /// in the same order. Any change to this signature must keep the manager call's order in
        /// step.
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosDeStock(ProductoFilterParam productoFilter, bool incluirCategorias, EntityID<Sucursal> idSucursal,
            EntityID<Deposito> idDeposito, DateTime fechaDesde, DateTime fechaHasta,List<UnidadGestion> allUnidadesGestionFiltradas,
            bool usarHoras = false,
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetAllMovimientosDeStock(productoFilter, incluirCategorias, idSucursal, idDeposito, fechaDesde, fechaHasta, allUnidadesGestionFiltradas,
                    usarHoras);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// This overload works on a single SKUEmpresa id instead of a product filter, and takes
        /// only a deposito, with no sucursal or category argument.
        /// </summary>
        public List<MovimientoStockSelectionData> GetAllMovimientosDeStock(EntityID<SKUEmpresa> idSKUEmpresa,
            EntityID<Deposito> idDeposito, DateTime fechaDesde, DateTime fechaHasta, List<UnidadGestion> allUnidadesGestionFiltradas,
            bool usarHoras = false,QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetAllMovimientosDeStock(idSKUEmpresa, idDeposito, fechaDesde, fechaHasta, allUnidadesGestionFiltradas, usarHoras);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        } 

        /// <summary>
        /// The product id is a raw long, not an EntityID, and calcularStockTeorico is forwarded
        /// unchanged.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockProducto(long idProductoEmpresa, bool calcularStockTeorico, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return  x.GetConsultaStockProducto(idProductoEmpresa,calcularStockTeorico);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Follows the same context, manager and cleanup steps as its neighbours. The ids list is
        /// handed to the manager unchanged.
        /// </summary>
        public Dictionary<long,StockSKUSucursales> GetFotoStockOtrasSucursales(List<EntityID<Producto>> idsProductos, QueryHelper qHelper = null)
            {
                var milelioEntities = this.GetContext(qHelper);
                try
                {
                    var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                    return x.GetFotoStockOtrasSucursales(idsProductos);
                }
                catch (Exception e)
                {
                    throw BLExceptionHandler.HandleException(e);
                }
                finally
                {
                    this.DisposeIfNeeded(qHelper, milelioEntities);
                }
            }

        /// <summary>
        /// The entity is first converted to selection data with a ProductoCommonMgr on the same
        /// context, then looked up through the batch stock method.
        /// </summary>
        public ConsultaStock GetConsultaStockSKUEmpresaEnDeposito(SKUEmpresa skuEmpresa, long idDeposito, bool calcularReservados, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                SKUEmpresaSelectionData data = null;
                // A null skuEmpresa skips the conversion, so the list built below holds one null
                // element rather than being empty.
                if(skuEmpresa != null)
                    data = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal).CreateSKUEmpresaSelectionDataFromEntity(skuEmpresa);

                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                // Wrapping the single SKU in a list reuses the batch method. FirstOrDefault
                // returns null when the manager yields no rows, and ignoreStockZero is left out of
                // this call.
                return x.GetConsultaStockSKUEmpresaEnDeposito(new List<SKUEmpresaSelectionData>{ data }, idDeposito, calcularReservados)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// This overload takes data already in selection form, so there is no conversion step. A
        /// null skuEmpresa reaches the manager as a single null list element.
        /// </summary>
        public ConsultaStock GetConsultaStockSKUEmpresaEnDeposito(SKUEmpresaSelectionData skuEmpresa, long idDeposito, bool calcularReservados, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetConsultaStockSKUEmpresaEnDeposito(new List<SKUEmpresaSelectionData> { skuEmpresa }, idDeposito, calcularReservados)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Batch form that returns the manager's whole list. Of the deposito lookups in this file,
        /// it is the only one that forwards ignoreStockZero.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockSKUsEmpresaEnDeposito(List<SKUEmpresaSelectionData> skusEmpresa, long idDeposito, bool calcularReservados,bool ignoreStockZero,
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetConsultaStockSKUEmpresaEnDeposito(skusEmpresa, idDeposito, calcularReservados, ignoreStockZero);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Carga el stock real a una fecha que se le pasa. Si se le pasa una fecha en el futuro funciona como el stock actual.
        /// </summary>
        public ConsultaStock GetStockRealAFecha(SKUEmpresa skuEmpresa, EntityID<Deposito> idDeposito, DateTime fecha,bool fromCierreStock, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                // Same conversion as the deposito lookup: a null skuEmpresa leaves data null, and
                // the manager receives a one-element list holding null.
                SKUEmpresaSelectionData data = null;
                if(skuEmpresa != null)
                    data = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal).CreateSKUEmpresaSelectionDataFromEntity(skuEmpresa);
                
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                // fromCierreStock is passed through unchanged to the plural GetStocksRealAFecha,
                // and FirstOrDefault returns null when that call yields nothing.
                return x.GetStocksRealAFecha(new List<SKUEmpresaSelectionData>{data}, idDeposito, fecha,fromCierreStock)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }
        /// <summary>
        /// Entity-list overload. A null list becomes an empty selection list, unlike the
        /// single-entity overload, which sends one null element.
        /// </summary>
        public List<ConsultaStock> GetStockRealAFecha(List<SKUEmpresa> skusEmpresa, EntityID<Deposito> idDeposito, DateTime fecha,bool fromCierreStock,
            bool ignoreStockZero, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var data = new List<SKUEmpresaSelectionData>();
                if (skusEmpresa != null)
                {
                    // One ProductoCommonMgr is shared for all conversions, and results keep the
                    // input order because each one is appended in turn. A null element inside the
                    // list is passed to the converter as is.
                    var mgr = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                    skusEmpresa.ForEach(x => data.Add(mgr.CreateSKUEmpresaSelectionDataFromEntity(x)));
                }

                var xx = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                // ignoreStockZero has no default in this overload, so every caller must choose it
                // explicitly.
                return xx.GetStocksRealAFecha(data, idDeposito, fecha, fromCierreStock,ignoreStockZero);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Carga el stock real a una fecha que se le pasa. Si se le pasa una fecha en el futuro funciona como el stock actual.
        /// </summary>
        public ConsultaStock GetStockRealAFecha(SKUEmpresaSelectionData skuEmpresa, EntityID<Deposito> idDeposito, DateTime fecha,bool fromCierreStock, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                // Takes selection data directly, so it skips the entity conversion used by the
                // overload above, and it also leaves ignoreStockZero out of the call.
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetStocksRealAFecha(new List<SKUEmpresaSelectionData>{skuEmpresa}, idDeposito, fecha,fromCierreStock)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }
        /// <summary>
        /// Here ignoreStockZero defaults to false, and the list, null or not, goes to the manager
        /// without any conversion.
        /// </summary>
        public List<ConsultaStock> GetStockRealAFecha(List<SKUEmpresaSelectionData> skusEmpresa,EntityID<Deposito> idDeposito, DateTime fecha,bool fromCierreStock,
            bool ignoreStockZero =false,QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetStocksRealAFecha(skusEmpresa,idDeposito,fecha,fromCierreStock,ignoreStockZero);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// The SKUs are first chosen through GetSKUsEmpresaByFilter, using the calidades, unidades
        /// de gestión and product filter. The stock manager then reads stock for exactly that set
        /// at the given ubicación.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockSKUsEmpresaEnUbicacion(ProductoFilterParam productoFilter, long idDepositoUbicacion,
            List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas, 
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                // The check is inside the try, so its ErrorDeProgramacionException also goes
                // through HandleException. Any id of 0 or below, such as 0 or -1, fails before the
                // SKU lookup runs.
                if(idDepositoUbicacion <= 0)
                    throw new ErrorDeProgramacionException("No se paso el DepositoUbicación en GetConsultaStockSKUEmpresaEnUbicacion");

                // The two boolean flags are passed by position, so their order must match
                // GetSKUsEmpresaByFilter's parameters.
                var skus = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal).GetSKUsEmpresaByFilter(calidadesFiltrar
                    , allUnidadesGestionFiltradas
                    , true, false, productoFilter);
  
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetConsultaStockSKUEmpresaEnUbicacion(skus, idDepositoUbicacion);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Returns one ConsultaStock for one SKU in one sucursal. loadSkuData and qHelper together
        /// decide how the SKU's selection data is built before the stock query.
        /// </summary>
        public ConsultaStock GetConsultaStockSKUEmpresa(SKUEmpresa skuEmpresa, long idSucursal, bool calcularStockTeorico, QueryHelper qHelper = null,bool loadSkuData = true)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                // A null entity is refused at once. The ArgumentNullException is thrown inside the
                // try, so callers get whatever HandleException makes of it.
                if(skuEmpresa == null)
                    throw new ArgumentNullException("skuEmpresa");

                SKUEmpresaSelectionData data;
                if(loadSkuData)
                {
                    // Without a QueryHelper, the data comes from the facade's own
                    // GetSKUsEmpresaSelectionByIDSinCategorias, looked up by the entity's ID. With
                    // one, it is built from the entity on the current context.
                    if(qHelper == null)
                    {
                        data = GetSKUsEmpresaSelectionByIDSinCategorias(IDsHelper.GetEntityID(skuEmpresa));
                    }
                    else
                        data = new ProductoCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal).CreateSKUEmpresaSelectionDataFromEntity(skuEmpresa);
                }
                else
                {
                    // When loadSkuData is false, only the ID is filled in and every other property
                    // keeps its default, and the manager receives it that way.
                    data = new SKUEmpresaSelectionData {ID = skuEmpresa.ID};
                }

                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                // .First() throws InvalidOperationException when the manager returns nothing,
                // unlike the FirstOrDefault overloads above, and that exception also passes
                // through HandleException.
                return x.GetConsultaStockSKUsEmpresa(new List<SKUEmpresaSelectionData>{data}, new List<long>{ idSucursal }, calcularStockTeorico)
                    .First();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        public ConsultaStock GetConsultaStockSKUEmpresa(SKUEmpresaSelectionData skuEmpresa, long idSucursal, bool calcularStockTeorico, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                // This selection-data overload has no loading step but follows the same .First()
                // rule, so an empty manager result becomes an exception rather than null.
                return x.GetConsultaStockSKUsEmpresa(new List<SKUEmpresaSelectionData>{skuEmpresa}, new List<long>{ idSucursal }, calcularStockTeorico)
                    .First();
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Works from raw product ids across several sucursales at once and returns the manager's
        /// whole list.
        /// </summary>
        public List<ConsultaStock> GetConsultaStockSKUsEmpresa(List<long> idsProductos, List<long> idsSucursales, bool calcularStockTeorico, 
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetConsultaStockSKUsEmpresa(idsProductos, idsSucursales, calcularStockTeorico);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        public List<ConsultaStock> GetConsultaStockSKUsEmpresa(List<SKUEmpresaSelectionData> skusEmpresa, List<long> idsSucursales,
            bool calcularStockTeorico, DateTime? fechaDesde = null, DateTime? fechaHasta = null,bool ignoreStockZero = false,
            bool usarFechaHastaComoColumnaStockEnDeposito=false,
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                // The optional dates and flags are forwarded by name, so each one binds to the
                // manager parameter with the same name whatever its position. Omitted ones arrive
                // as null or false.
                return x.GetConsultaStockSKUsEmpresa(skusEmpresa, idsSucursales, calcularStockTeorico, fechaDesde:
                    fechaDesde, fechaHasta: fechaHasta, ignoreStockZero: ignoreStockZero,
                    usarFechaHastaComoColumnaStockEnDeposito: usarFechaHastaComoColumnaStockEnDeposito);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Both sucursal ids are nullable, and null values reach the manager unchanged along with
        /// includeConfirmado.
        /// </summary>
        public List<SKUsARecibirSelectionData> GetSKUsPendientesRecibir(long? idSucursalOrigen, long? idSucursalDestio, 
            bool includeConfirmado,
            QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetSKUsPendientesRecibir(idSucursalOrigen, idSucursalDestio, includeConfirmado);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }

        /// <summary>
        /// Returns the manager's StockCierre for the deposito. includeSKUs is forwarded unchanged,
        /// and any null result is returned as is.
        /// </summary>
        public StockCierre GetUltimoCierreStock(long idDeposito, bool includeSKUs, QueryHelper qHelper = null)
        {
            var milelioEntities = this.GetContext(qHelper);
            try
            {
                var x = new StockCommonMgr(milelioEntities, this.CallerUser, this.Empresa, this.Sucursal);
                return x.GetUltimoCierreStock(idDeposito, includeSKUs);
            }
            catch (Exception e)
            {
                throw BLExceptionHandler.HandleException(e);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, milelioEntities);
            }
        }
        
        #endregion

    }
}

/*
 * Handles the order operations of the business facade: cancelling and reactivating a Pedido, and
 * querying orders for selection and for serving by product. Each public method opens its own
 * context with CreateNewContext, builds a StockCommonMgr over that context and the caller's user,
 * company and branch, and hands it the stock work. Cancel and reactivate follow one sequence: load
 * the stored order with its SKUs, copy the UI changes onto it, let the manager record movements,
 * save once, then copy the saved state back into the caller's object. Every exception is passed to
 * BLExceptionHandler.HandleException, and the exception it returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using ErrorDeProgramacionException = MileLio.Commons.Exceptions.ErrorDeProgramacionException;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Expects an order that is already persisted. pedidoUI is both input and output, because
        /// it is overwritten with the saved state at the end.
        /// </summary>
        public void CancelarPedido(Pedido pedidoUI) {
            try {
                if (pedidoUI == null)
                    throw new ArgumentNullException("pedidoUI");
                if (pedidoUI.IsNewEntity())
                    throw new ErrorDeProgramacionException(
                        "No se puede cancelar un pedido nuevo.");
                using (MileLioEntities ctx = CreateNewContext()) {
                    // Single throws when no stored order, or more than one, matches the
                    // IDDocumento. The SKUs are loaded eagerly so CopyTo and the manager see the
                    // order's lines.
                    Pedido pedidoToSave = ctx.EmptyPedidoSet
                        .Include(x => x.SKUs)
                        .Single(x => x.IDDocumento == pedidoUI.IDDocumento);
                    if (pedidoToSave == null)
                        throw new EntityNotFoundException(typeof (Remito), pedidoUI.ID);
                    // Modificar pedido.
                    var updateResult = pedidoUI.CopyTo(pedidoToSave);
                    // CopyTo returns three sets of changed entities. Each entry of the two lists,
                    // and the third item when present, goes to ApplyChanges so the context tracks
                    // it before the manager computes movements.
                    updateResult.Item1.ForEach(ctx.ApplyChanges);
                    updateResult.Item2.ForEach(ctx.ApplyChanges);
                    if (updateResult.Item3 != null)
                        ctx.ApplyChanges(updateResult.Item3);
                    // Movimientos.
                    var mgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The movements are added to the same context, so the single SaveChanges below
                    // persists the order edits and the stock movements together.
                    mgr.CancelarPedido(pedidoToSave);
                    // Aplicar cambios.
                    ctx.SaveChanges();
                    // Modificar datos de Impresion en el UI.
                    var data = ctx.EmptyPedidoSet
                        .Where(x => x.IDDocumento == pedidoToSave.ID)
                        .Select(x => new {
                            x.NumeroInterno,
                            x.SerieInterna,
                            x.FechaImpresion,
                            x.IDPOS
                        })
                        .First();
                    // These four print fields are read back from the store after saving. The
                    // projection matches IDDocumento against the saved order's ID, and First
                    // throws if no row comes back.
                    pedidoToSave.SerieInterna = data.SerieInterna;
                    pedidoToSave.NumeroInterno = data.NumeroInterno;
                    pedidoToSave.FechaImpresion = data.FechaImpresion;
                    pedidoToSave.IDPOS = data.IDPOS;
                    // Copying the tracked order back lets the caller see the stored values without
                    // reloading the order.
                    pedidoToSave.CopyTo(pedidoUI);
                }
            }
            catch (Exception exception) {
                // The Pedido type name is passed along with the exception, and the handler returns
                // the exception that is thrown.
                throw BLExceptionHandler.HandleException(exception, typeof(Pedido).Name);
            }
        }
        /// <summary>
        /// Repeats CancelarPedido step for step, and only the manager call differs, so the two
        /// sequences should be kept in step.
        /// </summary>
        public void ReactivarPedido(Pedido pedidoUI)
        {
            try
            {
                if (pedidoUI == null)
                    throw new ArgumentNullException("pedidoUI");
                if (pedidoUI.IsNewEntity())
                    throw new ErrorDeProgramacionException(
                        "No se puede reactivar un pedido nuevo.");
                using (MileLioEntities ctx = CreateNewContext())
                {
                    Pedido pedidoToSave = ctx.EmptyPedidoSet
                        .Include(x => x.SKUs)
                        .Single(x => x.IDDocumento == pedidoUI.IDDocumento);
                    if (pedidoToSave == null)
                        throw new EntityNotFoundException(typeof(Remito), pedidoUI.ID);
                    // Modificar pedido.
                    var updateResult = pedidoUI.CopyTo(pedidoToSave);
                    updateResult.Item1.ForEach(ctx.ApplyChanges);
                    updateResult.Item2.ForEach(ctx.ApplyChanges);
                    if (updateResult.Item3 != null)
                        ctx.ApplyChanges(updateResult.Item3);
                    // Movimientos.
                    var mgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The manager records the reactivation movements in the same context before
                    // the single save.
                    mgr.ReactivarPedido(pedidoToSave);
                    // Aplicar cambios.
                    ctx.SaveChanges();
                    // Modificar datos de Impresion en el UI.
                    var data = ctx.EmptyPedidoSet
                        .Where(x => x.IDDocumento == pedidoToSave.ID)
                        .Select(x => new
                        {
                            x.NumeroInterno,
                            x.SerieInterna,
                            x.FechaImpresion,
                            x.IDPOS
                        })
                        .First();
                    pedidoToSave.SerieInterna = data.SerieInterna;
                    pedidoToSave.NumeroInterno = data.NumeroInterno;
                    pedidoToSave.FechaImpresion = data.FechaImpresion;
                    pedidoToSave.IDPOS = data.IDPOS;
                    pedidoToSave.CopyTo(pedidoUI);
                }
            }
            catch (Exception exception)
            {
                throw BLExceptionHandler.HandleException(exception, typeof(Pedido).Name);
            }
        }
        /// <summary>
        /// The filter arguments, including nulls, go to the manager unchanged. The result is a
        /// List, so it is already materialized before the context is disposed.
        /// </summary>
        public List<PedidoSelectionData> GetPedidosByFilter(EntityID<Sucursal> idSucursalOrigen, EntityID<Sucursal> idSucursalDestino, EntityID<ClienteMayorista> idClienteMayorista, EstadoPedido? estado, DateTime? desde, DateTime? hasta, DateTime? limiteDesde, DateTime? limiteHasta, bool mostrarCancelados) {
            try {
                using(MileLioEntities ctx = CreateNewContext()) {
                    StockCommonMgr mgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetPedidosByFilter(idSucursalOrigen, idSucursalDestino, idClienteMayorista, estado,
                        desde, hasta, limiteDesde, limiteHasta, mostrarCancelados);
                }
            }
            catch (Exception exception) {
                // Unlike the order updates, the queries pass no entity name to the handler.
                throw BLExceptionHandler.HandleException(exception);
            }
        }
        /// <summary>
        /// Passes the filter, the flag and both dates straight to the manager within a fresh
        /// context, and returns its list.
        /// </summary>
        public List<ParamObjects.ServirPedidoPorProductoItem> GetItemsForServirPedidoPorProducto(ParamObjects.ProductoFilterParam filter, bool mostrarSuspendidosPorCredito, DateTime fechaEntregaAnteriorA, DateTime fechaStock) {
            try {                
                using(MileLioEntities ctx = CreateNewContext()) {
                    var mgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetItemsForServirPedidoPorProducto(filter, mostrarSuspendidosPorCredito, fechaEntregaAnteriorA, fechaStock);
                }
            }
            catch (Exception exception) {
                throw BLExceptionHandler.HandleException(exception);
            }
        }
    }
}

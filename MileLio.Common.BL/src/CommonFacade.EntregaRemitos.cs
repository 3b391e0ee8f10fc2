/*
 * Receives, confirms and creates inter-branch delivery notes; each method opens its own entity
 * context and hands the stock work to StockCommonMgr. EntregarRemito and ConfirmarRemito share one
 * path: load the stored Remito with its lines, merge the caller's copy into it, reconcile added
 * and removed lines, update balances, save and commit. They then reread the numbering fields and
 * copy the stored entity back onto the caller's object. CrearRemitoDePedido builds a note from an
 * order inside a transaction and returns it, while the per-product-item variant relies on a single
 * SaveChanges. Every exception goes through BLExceptionHandler and its result is rethrown.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.EntityClient;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Common.BL;
using MileLio.Entities;
using System;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.Contracts;
using MileLio.Reports;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq.Expressions;
using MileLio.Commons.Properties;
using System.Data.Entity.Core.Metadata.Edm;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Recibe un remito y modifica la base suya y la local sumando los saldos.
        /// </summary>
        public void EntregarRemito(Remito remitoUI, List<ArticuloRemito> ubicaciones)
        {
            try
            {
                // The guards run inside the try, so even these argument errors reach the caller
                // through BLExceptionHandler rather than raw.
                if (remitoUI is null) throw new ArgumentNullException(nameof(remitoUI));
                // Only a note that already exists can be received, because the stored entity is
                // looked up by IDDocumento below.
                if (remitoUI.IsNewEntity()) throw new ErrorDeProgramacionException("No se puede recepcionar un remito nuevo.");

                using (var ctx = this.CreateNewContext())
                {
                    // The connection is opened by hand so the transaction begun on it covers
                    // SaveChanges and the rereading query; leaving the using block without Commit
                    // discards the work.
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    var transaction = ctx.Connection.BeginTransaction();
                    using (transaction)
                    {
                        // Lines are eagerly loaded so CopyTo can compare them with the caller's
                        // lines; SingleOrDefault throws if two notes share the IDDocumento.
                        var remitoToSave = ctx
                                .EmptyRemitoSet
                                .Include(x => x.Lineas)
                                .SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave is null) throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);


                        // CopyTo merges the caller's values into the tracked entity and returns
                        // three results: Item1 holds lines to add, Item2 lines to remove, and
                        // Item3, when not null, an object whose changes are applied to the
                        // context.
                        var deletedAndInsertedLines = remitoUI.CopyTo(remitoToSave);
                        deletedAndInsertedLines.Item1.ForEach((line) =>
                        {
                            if (!ctx.RemitoLineaSet.Any(x => x.IDSKUEmpresa == line.IDSKUEmpresa && x.IDRemito == line.IDRemito && x.IDRemitoLinea == line.IDRemitoLinea))
                            {
                                ctx.AddObject("RemitoLineaSet", line);
                            }
                        });
                        // Removed lines are only marked for deletion here; the delete reaches the
                        // database at SaveChanges.
                        deletedAndInsertedLines.Item2.ForEach(ctx.DeleteObject);
                        if (deletedAndInsertedLines.Item3 != null) ctx.ApplyChanges(deletedAndInsertedLines.Item3);

                        //-----------------------------------------------
                        var stockMgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);

                        // The stock manager receives the merged entity after line reconciliation,
                        // plus each ArticuloRemito location converted by ToTuple, so line changes
                        // and balance changes are saved together.
                        stockMgr.EntregarRemito(remitoToSave, ubicaciones.Select(x => x.ToTuple()).ToList());
                        //------------------------------------------------

                        ctx.SaveChanges();

                        // Commit comes before the reread, so the numbering values read next are
                        // the ones stored by this save.
                        transaction.Commit();

                        //Recuperación de datos
                        var fillingData = ctx.EmptyRemitoSet
                                .Where(x => x.IDDocumento == remitoToSave.ID)
                                .Select(x => new { x.NumeroInterno, x.SerieInterna, x.FechaImpresion, x.IDPOS })
                                .First();

                        // The projection query goes to the database instead of the tracked entity,
                        // so serie, number, print date and IDPOS as stored are copied onto
                        // remitoToSave and then, through CopyTo, onto the caller's object.
                        remitoToSave.SerieInterna = fillingData.SerieInterna;
                        remitoToSave.NumeroInterno = fillingData.NumeroInterno;
                        remitoToSave.FechaImpresion = fillingData.FechaImpresion;
                        remitoToSave.IDPOS = fillingData.IDPOS;
                        remitoToSave.CopyTo(remitoUI);
                    }
                }

            }
            catch (Exception ex)
            {
                // HandleException returns the exception to throw; the original is not rethrown
                // directly.
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Dado un pedido y un tipo de docuemnto gerena un remito de todos los articulos que fueron pedidos.
        /// </summary>
        /// <param name="pedidoUI">El pedido que se quiere despachar.</param>
        /// <param name="tipoDocID">El tipo de documneto que se usará para  realizar el pedido.El tipo de documento sera de salida y no podrá ser null.</param>
        /// <returns></returns>
        public Remito CrearRemitoDePedido(Pedido pedidoUI, EntityID<TipoDocumento> tipoDocID)
        {
            try
            {
                // Both arguments must be given; the order is reloaded by ID, so only pedidoUI.ID
                // is used from the caller's object.
                if (pedidoUI is null) throw new ArgumentNullException(nameof(pedidoUI));
                if (tipoDocID is null) throw new ArgumentNullException(nameof(tipoDocID));



                using (var ctx = this.CreateNewContext())
                {
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    using (var transaction = ctx.Connection.BeginTransaction())
                    {

                        // Origin and destination branches and the origin's depots are included
                        // because the depot choice and the error message both read them.
                        var pedido = this.GetEmptyObjectByID<Pedido>(pedidoUI.ID, null, true,
                            //includes:
                            x => x.SucursalDestino,
                            x => x.SucursalOrigen,
                            x => x.SucursalOrigen.Depositos
                            );

                        // The first depot of the origin branch becomes the source; with no depots,
                        // the business error names the branch.
                        var depositoInicial = pedido.SucursalOrigen.Depositos.FirstOrDefault();
                        if (depositoInicial is null) throw new BusinessException(
                            string.Format(ExceptionsMsgs.SucursalSinDepositos, pedido.SucursalOrigen.Nombre)
                            );

                        var stockMgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);

                        // validarStock: true asks the stock manager to check stock while building
                        // the note from the order's ID, the document type and the chosen depot.
                        var remito = stockMgr.CrearRemitoDePedido(pedido.GetEntityID(), tipoDocID, depositoInicial.GetEntityID(), validarStock: true);







                        // The note is saved through DocumentoCommonMgr in the same context, and
                        // SaveChanges plus Commit persist it with the stock changes as one unit;
                        // the caller gets the created entity only after Commit.
                        new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).SaveRemito(remito);

                        ctx.SaveChanges();

                        transaction.Commit();

                        return remito;
                    }
                }



            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }


        /// <summary>
        /// Dado un producto item genera un remito de todos los artículos pedidos.
        /// El pedido se obtiene automaticamente de la sucursal origen del pedido.
        /// </summary>
        /// <param name="item">El producto item que se quiere despachar.</param>
        /// <param name="tipodoc">El tipo de documento del documento que se va a generar.</param>
        /// <param name="depositoOrigen">El deposito origen.</param>
        public void CrearRemitoDePedidoPorProductoItem(ServirPedidoPorProductoItem item, EntityID<TipoDocumento> tipodoc, EntityID<Deposito> depositoOrigen)
        {
            try
            {
                // No connection is opened and no transaction begun here, so persistence depends on
                // the single SaveChanges after the stock manager has done its work; nothing is
                // returned.
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    var stockMgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);

                    stockMgr.CrearRemitoDePedidoPorProductoItem(item, tipodoc, depositoOrigen);

                    ctx.SaveChanges();
                }




            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Recibe un remito y modifica la base suya y la local sumando los saldos.
        /// </summary>
        public void ConfirmarRemito(Remito remitoUI)
        {
            try
            {
                if (remitoUI is null) throw new ArgumentNullException(nameof(remitoUI));
                // Confirmation also needs a note that is already stored.
                if (remitoUI.IsNewEntity()) throw new ErrorDeProgramacionException("No se puede confirmar un remito nuevo.");

                using (var ctx = this.CreateNewContext())
                {
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    var transaction = ctx.Connection.BeginTransaction();
                    using (transaction)
                    {
                        // TipoDocumento is included as well as Lineas, unlike on receipt, so the
                        // stock manager gets the document type already loaded.
                        var remitoToSave = ctx
                                .EmptyRemitoSet
                                .Include(x => x.Lineas)
                                .Include(x => x.TipoDocumento)
                                .SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave is null) throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);


                        // Same reconciliation as in EntregarRemito: new lines are added unless
                        // already stored, removed lines are marked for deletion, and Item3 is
                        // applied when present.
                        var deletedAndInsertedLines = remitoUI.CopyTo(remitoToSave);
                        deletedAndInsertedLines.Item1.ForEach((line) =>
                        {
                            if (!ctx.RemitoLineaSet.Any(x => x.IDSKUEmpresa == line.IDSKUEmpresa && x.IDRemito == line.IDRemito && x.IDRemitoLinea == line.IDRemitoLinea))
                                ctx.AddObject("RemitoLineaSet", line);
                        });
                        deletedAndInsertedLines.Item2.ForEach(ctx.DeleteObject);
                        if (deletedAndInsertedLines.Item3 != null) ctx.ApplyChanges(deletedAndInsertedLines.Item3);

                        //-----------------------------------------------
                        var stockMgr = new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal);

                        // Confirmation takes no location list; only the merged note is passed.
                        stockMgr.ConfirmarRemito(remitoToSave);
                        //------------------------------------------------

                        ctx.SaveChanges();

                        transaction.Commit();

                        //Recuperación de datos
                        var fillingData = ctx.EmptyRemitoSet
                                .Where(x => x.IDDocumento == remitoToSave.ID)
                                .Select(x => new { x.NumeroInterno, x.SerieInterna, x.FechaImpresion, x.IDPOS })
                                .First();

                        // Stored numbering fields are read back after Commit and copied to the
                        // caller, as in EntregarRemito.
                        remitoToSave.SerieInterna = fillingData.SerieInterna;
                        remitoToSave.NumeroInterno = fillingData.NumeroInterno;
                        remitoToSave.FechaImpresion = fillingData.FechaImpresion;
                        remitoToSave.IDPOS = fillingData.IDPOS;
                        remitoToSave.CopyTo(remitoUI);
                    }
                }

            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one passes the caller's note to the handler along
                // with the exception.
                throw BLExceptionHandler.HandleException(ex, remitoUI);
            }
        }
    }
}

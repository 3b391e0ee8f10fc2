/*
 * Each public method runs on an Entity Framework context, builds StockCommonMgr or
 * DocumentoCommonMgr over it with the caller's user, company and branch, hands it the domain work,
 * then saves. Write methods create their own context and dispose it at the end of a using block.
 * Read methods take their context from a QueryHelper. Every caught exception goes through
 * BLExceptionHandler.HandleException, and what that returns is thrown. ImportRemitos alone wraps
 * its saves in an explicit connection transaction, so creating and dispatching the imported notes
 * commit together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Transactions;
using MileLio.Commons.Interfaces;
using System.Net.Mail;
using System.Data.Common;
using RuleFunctions;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Requires a QueryHelper because the context comes from it and is not disposed here, so
        /// the returned note stays tracked by the caller's context. Returns null when no note has
        /// the given ID.
        /// </summary>
        public Remito GetRemitoForEdit(EntityID<Remito> remitoID, QueryHelper qHelper)
        {
            if (qHelper == null)
                throw new ErrorDeProgramacionException("Se debe pasar un query helper a 'GetRemitoForEdit'");

            MileLioEntities ctx = qHelper.GetContext();

            // The includes bring both warehouses with their default locations and the document
            // type in one query. SingleOrDefault throws if more than one row matches.
            Remito remito = ctx.EmptyRemitoSet    
                               .Include(x => x.DepositoOrigen.UbicacionDefault)
                               .Include(x => x.DepositoDestino.UbicacionDefault)
                               .Include(x => x.TipoDocumento)
                               .Where(x => x.IDDocumento == remitoID.ID)
                               .SingleOrDefault();

            if (remito == null)
                return null;

            // Loads every Calidad and Talle into the same context, so relationship fixup can link
            // them to the line entities loaded below without more queries.
            var productos = ctx.EmptyCalidadSet.ToList();
            var talles = ctx.EmptyTalleSet.ToList();

            // Fills the branch, client, destination address, destination branch and the order's
            // client, plus the path from each line to its SKU, barcodes and supplying order.
            ctx.LoadPropertiesIfNull(remito,
                                    x => x.Sucursal,
                                    x => x.Cliente,
                                    x => x.DireccionDestino,
                                    x => x.DepositoDestino.Sucursal,
                                    x => x.Pedido.Cliente,
                                    x => x.Lineas[0].SKUEmpresa.SKU.Producto.ValoresCategoria, //Trae propiedades del producto
                                    x => x.Lineas[0].SKUEmpresa.CodigosBarras,
                                    x => x.Lineas[0].PedidoSKUAbastece.Pedido);

            return remito;
        }

        /// <summary>
        /// All notes share one context and a single SaveChanges, so if any ID is missing the
        /// EntityNotFoundException stops the loop before anything is saved. A null or empty list is
        /// rejected up front.
        /// </summary>
        public void EnviarRemitos(List<EntityID<Remito>> remitos, DateTime fechaEnvio, string comentarios)
        {
            try
            {
                if (remitos == null || !remitos.Any()) throw new ArgumentNullException("remitos");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    foreach (var remitoID in remitos)
                    {
                        var remito = ctx.EmptyRemitoSet.FirstOrDefault(x => x.IDDocumento == remitoID.ID);
                        if (remito == null)
                            throw new EntityNotFoundException(typeof(Remito), remitoID.ID);

                        remito.FechaEnviar = (DateTime?)fechaEnvio;
                        // New comments are appended after a " - " separator. Example: Descripcion
                        // "Urgente" with comentarios "Flete" becomes "Urgente - Flete"; with null
                        // comentarios it becomes "Urgente - ".
                        if (remito.Descripcion == null)
                            remito.Descripcion = comentarios;
                        else
                            remito.Descripcion = remito.Descripcion + " - " + comentarios;

                        // A fresh manager per note, but all of them over the same context, so
                        // their changes go out in the one save below.
                        var facade = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                        facade.EnviarRemito(remito);
                    }

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The context comes from GetContext with the optional helper. The finally block passes
        /// both to DisposeIfNeeded on success and on failure.
        /// </summary>
        public List<PedidoSKU> GetUnidadesPendienteCliente(Cliente cliente, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                DocumentoCommonMgr docMgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                return docMgr.GetUnidadesPendienteCliente(cliente);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                this.DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// The entity name "Remito" is given to the exception handler for its message.
        /// </summary>
        public void BorrarRemito(EntityID<Remito> remitoID, EntityID<Usuario> idUsuarioAutorizacion)
        {
            try
            {
                if (remitoID == null)
                    throw new ArgumentNullException("remitoID");

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    StockCommonMgr stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    stockMgr.BorrarRemito(remitoID, idUsuarioAutorizacion);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Remito).Name);
            }
        }

        /// <summary>
        /// Only Enviado is accepted as the target state; any other value throws before a context is
        /// opened.
        /// </summary>
        public void ImportRemitos(List<RemitoSelectionData> remitosToImport, EstadoRemito estadoADejarRemitos, EntityID<TipoDocumento> tipoDocumento)
        {
            try
            {
                if (estadoADejarRemitos != EstadoRemito.Enviado)
                    throw new NotImplementedException("No se ha implementado generar remitos en un estado diferente a ENVIADO");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    // BeginTransaction needs an open connection. Opening it here also keeps it
                    // open across both SaveChanges calls, so they share the transaction.
                    if(ctx.Connection.State != ConnectionState.Open)
                        ctx.Connection.Open();

                    using (var transaction = ctx.Connection.BeginTransaction())
                    {
                        DocumentoCommonMgr docMgr = new DocumentoCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                        StockCommonMgr stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);

                        // Given the guard above, this always requests Pendiente: notes are created
                        // pending and dispatched only after they are persisted.
                        var remitosCreados = stockMgr.ImportRemitos(remitosToImport, (estadoADejarRemitos == EstadoRemito.Enviado) ? EstadoRemito.Pendiente : estadoADejarRemitos, tipoDocumento);
                        foreach (Remito remito in remitosCreados)
                        {
                            docMgr.SaveRemito(remito);
                        }

                        // The first save stores the created notes before EnviarRemito runs on
                        // them; the second save stores the dispatch changes.
                        ctx.SaveChanges();

                        if (estadoADejarRemitos == EstadoRemito.Enviado)
                        {
                            foreach (Remito remito in remitosCreados)
                                stockMgr.EnviarRemito(remito);

                            ctx.SaveChanges();
                        }
                        // Commit comes only after both saves. An exception earlier leaves the
                        // transaction uncommitted, and disposing it rolls the work back.
                        transaction.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void SavePedido(Pedido pedidoUI)
        {
            try
            {
                if (pedidoUI == null)
                    throw new ArgumentNullException("pedidoUI");

                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    // A new order gets a fresh entity. An existing one is loaded with its SKU
                    // lines, and Single throws if the ID is missing.
                    var pedidoToSave = pedidoUI.IsNewEntity() ? new Pedido() :
                                            ctx.EmptyPedidoSet.Include(x => x.SKUs).Single(x => x.IDDocumento == pedidoUI.IDDocumento);

                    // From the states set next, Item1 holds lines to insert and Item2 lines to
                    // remove. Item3 is an address that may be null.
                    Tuple<List<PedidoSKU>, List<PedidoSKU>, Direccion> ret = pedidoUI.CopyTo(pedidoToSave);
                    ret.Item1.ForEach(x => x.EntityState = EntityState.Added);
                    ret.Item2.ForEach(x => x.EntityState = EntityState.Deleted);

                    //Las direcciones se guardan aplicando cambios
                    if (ret.Item3 != null)
                        ctx.ApplyChanges(ret.Item3);

                    StockCommonMgr stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    stockMgr.SavePedido(pedidoToSave);

                    ctx.SaveChanges();

                    // After saving, the order is read back for the internal number, series, print
                    // date and IDPOS. These are copied onto the saved entity and then onto
                    // pedidoUI, so the caller sees them.
                    var pedido = ctx.EmptyPedidoSet.Where(x => x.IDDocumento == pedidoToSave.ID)
                                            .Select(x => new { x.NumeroInterno, x.SerieInterna, x.FechaImpresion, x.IDPOS })
                                            .First();

                    pedidoToSave.SerieInterna = pedido.SerieInterna;
                    pedidoToSave.NumeroInterno = pedido.NumeroInterno;
                    pedidoToSave.FechaImpresion = pedido.FechaImpresion;
                    pedidoToSave.IDPOS = pedido.IDPOS;

                    pedidoToSave.CopyTo(pedidoUI);
                }
            }
            catch (Exception ex)
            {
                // The handler receives the UI order along with the exception.
                throw BLExceptionHandler.HandleException(ex, pedidoUI);
            }
        }

        /// <summary>
        /// The manager applies the confirmation and one SaveChanges persists it; the handler is
        /// given the entity name "Pedido".
        /// </summary>
        public void ConfirmarPedidoPorSolicitante(EntityID<Pedido> idPedido)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    StockCommonMgr stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    stockMgr.ConfirmarPedidoPorSolicitante(idPedido);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Pedido).Name);
            }
        }

        /// <summary>
        /// Same shape as the confirmation above, for the acceptance step.
        /// </summary>
        public void AceptarPedido(EntityID<Pedido> idPedido)
        {
            try
            {
                using (MileLioEntities ctx = this.CreateNewContext())
                {
                    StockCommonMgr stockMgr = new StockCommonMgr(ctx, this.CallerUser, this.Empresa, this.Sucursal);
                    stockMgr.AceptarPedido(idPedido);

                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Pedido).Name);
            }
        }
    }
}

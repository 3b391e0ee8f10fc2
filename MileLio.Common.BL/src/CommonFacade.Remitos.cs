/*
 * Saves delivery notes (remitos) and receives them into stock, each in one database transaction on
 * a fresh context. SaveRemito copies the caller's remito onto a new or loaded entity and runs the
 * header handlers on the lines that CopyTo reports. It then saves the remito and, when the
 * conditions hold, ties it to the open cash register and prepares its printing. RecepcionarRemito
 * follows the same copy-and-save path, but only for existing remitos, and books stock into a
 * location first. After commit, both re-read the numbering and print fields from the database and
 * copy the entity back onto the caller's object.
 */
using System;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions;
using System.Collections.Generic;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Properties;
using MileLio.Commons;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Saves the "facturacion" case remito passed in.
        /// </summary>
        /// <param name="remitoUI">Remito to save.</param>
        public void SaveRemito(Remito remitoUI)
        {
            // The delegates are created on first use in the ForEach calls below and run once per
            // listed line; an empty list calls nothing.
            Action<RemitoLinea> removeHeadersAction = null;
            Action<RemitoLinea> setHeadersAction = null;

            try
            {
                if (remitoUI == null) throw new ArgumentNullException("remitoUI");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    if (ctx.Connection.State != System.Data.ConnectionState.Open) ctx.Connection.Open();

                    // Every SaveChanges below runs inside this transaction, so an exception before
                    // Commit undoes the remito save, the cash-register assignment and the print
                    // preparation together.
                    using (var tr = ctx.Connection.BeginTransaction())
                    {
                        // A new remito starts from an empty entity; an existing one is loaded with
                        // its lines, document type and print forms so CopyTo can compare them.
                        Remito remitoToSave = remitoUI.IsNewEntity()
                            ? new Remito()
                            : ctx.EmptyRemitoSet
                            .Include(x => x.Lineas)
                            .Include(x => x.TipoDocumento)
                            .Include(x => x.Formularios)
                            .SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        // Only an existing remito can reach this throw, when no row matches its
                        // IDDocumento; the exception reports remitoUI.ID.
                        if (remitoToSave == null) throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);

                        // An empty snapshot here is later read as the remito having no print form
                        // yet, which is the Sales printing condition.
                        var oldFormularios = remitoToSave.Formularios.ToList(); // Antes de copiar se guardan estos para saber si existian o no

                        // Copiar el UI en el de bd y obtener los headers de 
                        var result = remitoUI.CopyTo(remitoToSave);

                        // CopyTo returns a tuple: Item1 holds removed lines, Item2 holds lines
                        // carrying new headers, and Item3, when not null, is handed to
                        // ApplyChanges.
                        var pendingRemove = result.Item1;
                        var pendingSetHeader = result.Item2;

                        // borrar promociones a desaplicar y aplicar nuevas promociones.                        
                        // Me fijo si en las lineas removidas borradas llegan las promociones
                        // de cabezal
                        pendingRemove.ForEach(removeHeadersAction ?? (removeHeadersAction = CasheadorHeaders.RemovedLinea));
                        // Me fijo si en las lineas nuevas llegan promociones nuevas de cabezal
                        pendingSetHeader.ForEach(setHeadersAction ?? (setHeadersAction = CasheadorHeaders.NewLinea));

                        if(result.Item3 != null) ctx.ApplyChanges(result.Item3);

                        new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).SaveRemito(remitoToSave);

                        ctx.SaveChanges(); // guardar antes de imprimir, ya que llama a sp que lee de la BD

                        // Prepara la info de impresion si es un caso de facturacion
                        if (Pos != null && remitoToSave.IDSucursal == Sucursal.ID && !remitoToSave.IDArqueoApertura.HasValue && !remitoUI.IsNewEntity())
                        {
                            var documentPos = ctx.EmptyPOSSet
                                .Where(x => x.IDPOS == Pos.ID)
                                .FirstOrDefault();

                            // The POS row must exist in the database, or the whole transaction is
                            // abandoned.
                            if (documentPos == null) throw new EntityNotFoundException(typeof(POS), Pos.ID);

                            var apertura = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetAperturaCajaActual(documentPos);

                            // If no opening is current, the register is closed, so the save fails
                            // with a business error and nothing is committed.
                            if (apertura == null) throw new BusinessException(ExceptionsMsgs.Caja_Cerrada);

                            // Tracking is switched on so that the assignment below is recorded as
                            // a change and written by the next SaveChanges.
                            remitoToSave.StartTracking();
                            remitoToSave.IDArqueoApertura = apertura.Item1.ID;
                            ctx.SaveChanges();
                        }

                        if (ApplicationHelper.GetCurrentApplication() == ApplicationID.Sales  // si es en sales
                            && remitoToSave.IDSucursal == Sucursal.IDSucursal   // si es emitido por esta sucursal
                            && !oldFormularios.Any()) // si es nuevo
                        {
                            // si el Remito es de tipo preventa tiene asociado un formulario de impresion
                            if (Pos == null) throw new ErrorDeProgramacionException("Pos no puede ser NULL en Sales");

                            // First throws if the remito's document type is missing; the stored
                            // mode is cast to ModoTipoDocumento to choose the print case.
                            var tipoDocumento = ctx.EmptyTipoDocumentoSet
                                                    .Where(x => x.IDTipoDocumento == remitoToSave.IDTipoDocumento)
                                                    .Select(x => (ModoTipoDocumento)x.tModo).First();

                            if (tipoDocumento == ModoTipoDocumento.Remito)
                            {
                                var arq = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                                // Printing is prepared for this POS with the remito's line count,
                                // date, series and internal number as they stand after the save.
                                arq.PreparePrintDocument(new EntityID<Documento>(remitoToSave.ID),
                                    remitoToSave.GetReferenceEntityID(x => x.TipoDocumento),
                                    new EntityID<POS>(Pos.ID), remitoToSave.CantLineas, remitoToSave.FechaDocumento,
                                    remitoToSave.SerieInterna, remitoToSave.NumeroInterno,
                                    false);

                                ctx.SaveChanges();
                            }
                        }
                        // The query after Commit re-reads the stored numbering, print date and
                        // POS, so the returned entity carries the database's values rather than
                        // those copied from the UI.
                        tr.Commit();
                        // prepara la info de cache's
                        var unremito = (from x in ctx.EmptyRemitoSet
                                        where x.IDDocumento == remitoToSave.ID
                                        select new
                                        {
                                            x.NumeroInterno,
                                            x.SerieInterna,
                                            x.FechaImpresion,
                                            x.IDPOS
                                        }).First();

                        remitoToSave.SerieInterna = unremito.SerieInterna;
                        remitoToSave.NumeroInterno = unremito.NumeroInterno;
                        remitoToSave.FechaImpresion = unremito.FechaImpresion;
                        remitoToSave.IDPOS = unremito.IDPOS;

                        // Copying back onto remitoUI lets the caller see the saved ID and the
                        // re-read fields without a second load.
                        remitoToSave.CopyTo(remitoUI);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure, including the null and not-found checks, leaves through the
                // handler with the remito as context.
                throw BLExceptionHandler.HandleException(ex, remitoUI);
            }
        }

        /// <summary>
        /// This uses no explicit transaction: the stock manager's changes are written by the single
        /// SaveChanges, and exceptions are not passed to BLExceptionHandler.
        /// </summary>
        public void RecepcionarRemitoCompleto(EntityID<Remito> remitoID)
        {
            using (MileLioEntities ctx = CreateNewContext())
            {
                new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal)
                    .RecepcionarRemitoCompleto(remitoID);

                ctx.SaveChanges();
            }
        }

        /// <summary>
        /// Saves the "recepcion" case remito passed in.
        /// </summary>
        /// <param name="remitoUI">Remito to save.</param>
        public void RecepcionarRemito(Remito remitoUI, EntityID<DepositoUbicacion> idDepositoUbicacion)
        {
            Action<RemitoLinea> removeHeadersAction = null;
            Action<RemitoLinea> setHeadersAction = null;


            try
            {
                if (remitoUI == null) throw new ArgumentNullException("remitoUI");
                // Reception needs a remito that is already stored; a new one is refused before a
                // context is opened.
                if (remitoUI.IsNewEntity())
                    throw new ErrorDeProgramacionException("No se puede recepcionar un remito nuevo.");

                using (MileLioEntities ctx = CreateNewContext())
                {
                    if (ctx.Connection.State != System.Data.ConnectionState.Open) ctx.Connection.Open();

                    using (var tr = ctx.Connection.BeginTransaction())
                    {
                        // Only the lines are loaded here, unlike SaveRemito, because this path
                        // neither checks print forms nor reads the document type.
                        var remitoToSave = ctx.EmptyRemitoSet.Include(x => x.Lineas)
                                                     .SingleOrDefault(x => x.IDDocumento == remitoUI.IDDocumento);

                        if (remitoToSave == null) throw new EntityNotFoundException(typeof(Remito), remitoUI.ID);

                        // Copiar el UI en el de bd y obtener los headers de 
                        var result = remitoUI.CopyTo(remitoToSave);

                        var pendingRemove = result.Item1;
                        var pendingSetHeader = result.Item2;

                        // borrar promociones a desaplicar y aplicar nuevas promociones.                        
                        // Me fijo si en las lineas removidas borradas llegan las promociones
                        // de cabezal
                        pendingRemove.ForEach(removeHeadersAction ?? (removeHeadersAction = CasheadorHeaders.RemovedLinea));
                        // Me fijo si en las lineas nuevas llegan promociones nuevas de cabezal
                        pendingSetHeader.ForEach(setHeadersAction ?? (setHeadersAction = CasheadorHeaders.NewLinea));

                        if (result.Item3 != null) ctx.ApplyChanges(result.Item3);

                        // Stock is booked into the given location before the document save, and
                        // both sets of changes are written by the one SaveChanges below; this path
                        // never assigns a cash register or prepares printing.
                        new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal).RecepcionarRemito(remitoToSave, idDepositoUbicacion);
                        
                        new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).SaveRemito(remitoToSave);

                        ctx.SaveChanges();

                        tr.Commit();

                        // prepara la info de cache's
                        var unremito = (from x in ctx.EmptyRemitoSet
                                        where x.IDDocumento == remitoToSave.ID
                                        select new
                                        {
                                            x.NumeroInterno,
                                            x.SerieInterna,
                                            x.FechaImpresion,
                                            x.IDPOS
                                        }).First();

                        remitoToSave.SerieInterna = unremito.SerieInterna;
                        remitoToSave.NumeroInterno = unremito.NumeroInterno;
                        remitoToSave.FechaImpresion = unremito.FechaImpresion;
                        remitoToSave.IDPOS = unremito.IDPOS;

                        remitoToSave.CopyTo(remitoUI);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike SaveRemito, the remito is not passed to the handler, only the exception.
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}

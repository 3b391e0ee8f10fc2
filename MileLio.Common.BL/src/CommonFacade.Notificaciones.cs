/*
 * Provides entry points for reprinting documents, looking up preprinted numbers, maintaining
 * report layouts, running the notification workflow and querying branch and warehouse data. Each
 * entry point builds a manager over an Entity Framework context bound to CallerUser, Empresa and
 * Sucursal. Write methods open a fresh context with CreateNewContext and call SaveChanges after
 * the manager has staged its changes. Read methods that take a QueryHelper get their context from
 * GetContext and release it through DisposeIfNeeded with the same helper, so a caller can share
 * one context across several calls. Every method rethrows whatever
 * BLExceptionHandler.HandleException returns, and reprinting is the only path that runs under an
 * explicit database transaction and drives printer implementations.
 */
using MileLio.Common.BL.ParamObjects;
using System.Data;
using System.Data.SqlClient;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Interfaces;
using System.Linq;
using System.Data.Entity;
using System.Collections.Generic;
using System;
using MileLio.Common.BL.Model;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Reprints a document inside one transaction. The manager records the reprint and returns
        /// the document together with a printer mapping that may be null. Those changes are saved,
        /// and then the document type chooses the print route. Invoices can go through a custom
        /// implementation that reports the number it printed. Pedidos and vales are reloaded and
        /// printed from the entity, and internal remitos are printed from their selection data.
        /// Commit comes only after printing, so an exception at any earlier step leaves the
        /// transaction uncommitted and reaches HandleException.
        /// </summary>
        public void ReimprimirDocumento(long idDocumento, long idMotivo, long idPos, string comentarios)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    // BeginTransaction needs an open connection. Opening the connection here also
                    // keeps it open across the several SaveChanges calls below, so they all run on
                    // the connection that owns dbTrans.
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    // If dbTrans is disposed without reaching Commit, it rolls back, which is what
                    // happens when any step below throws.
                    using (var dbTrans = ctx.Connection.BeginTransaction())
                    {
                        DocumentoCommonMgr mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                        // Item1 is the document being reprinted and Item2 the printer mapping.
                        // Item2 can be null, and the invoice branch then looks the mapping up
                        // itself.
                        var retorno = mgr.ReimprimirDocumento(idDocumento, idMotivo, idPos, comentarios);
                        Documento d = retorno.Item1;
                        MapeoImpresoraLocal mapeoImpresora = retorno.Item2;
                        ctx.SaveChanges();
                        // Resets the document's change tracking right after the save, so the
                        // branches below start from the state that was just written.
                        d.AcceptChanges();
                        // Any document type other than the four handled below prints nothing but
                        // still reaches Commit, keeping the saved reprint record.
                        switch (d.TipoDocumento.Tipo)
                        {
                            case TipoDoc.Factura:
                                // When no mapping came back, falls back to the one configured for
                                // this document type on this POS. If that lookup also returns
                                // null, the next line stops the reprint with a BusinessException.
                                if (mapeoImpresora == null) mapeoImpresora = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).FindMapeoImpresoraLocal(new EntityID<TipoDocumento>(((TipoDocumento)d.TipoDocumento).ID), new EntityID<POS>(idPos));
                                if (mapeoImpresora == null) throw new BusinessException(Messages.BadPrinterConfiguration_MapeoNotFound.FormatString(d.TipoDocumento.Nombre));
                                // Custom printing uses an implementation selected by
                                // ImplImprimible. When printing is not custom, or the
                                // implementation does not return the invoice number, the invoice
                                // goes through RealPrintDocument instead.
                                if (mapeoImpresora.IsImpresionCustomizada)
                                {
                                    var implementacion = GetImprimible((long)mapeoImpresora.ImplImprimible);
                                    if (implementacion == null) throw new BusinessException(Messages.ImpresionDocumento_Customizada_DLLImplNotFound.FormatString(mapeoImpresora.ImplImprimible));
                                    // These implementations report the series and number the
                                    // printer actually used. That result is what gets passed to
                                    // PreparePrintDocument.
                                    if (implementacion.PrintFacturaRetornaNroFactura)
                                    {
                                        // First throws when no POS has this id, which aborts the
                                        // reprint before anything is sent to the printer.
                                        POS pos = ctx.EmptyPOSSet.Where(x => x.IDPOS == idPos).First();
                                        FacturaSelectionData f = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFactura(new EntityID<Factura>(d.ID));
                                        RetornoPrintFactura printResult = null;
                                        // A true status selects the reconciliation path, which
                                        // compares the printer's last document with the system
                                        // counter. A false status leads to the plain print in the
                                        // else branch.
                                        bool impresoraST2000 = implementacion.GetStatus(mapeoImpresora.ModeloImpresora, mapeoImpresora.PuertoImpresora);
                                        if (impresoraST2000)//significa que tengo habilitada políticas de facturación electrónica
                                        {
                                            bool lastDocumentPrintedOK = implementacion.LastDocumentPrintedOK(mapeoImpresora.ModeloImpresora, mapeoImpresora.PuertoImpresora);
                                            if (!pos.NumeroFiscal.HasValue) throw new BusinessException(ExceptionsMsgs.ImpresionFiscal_NumeroFiscalPosNull);
                                            var lastPrintedFromPrinter = implementacion.GetLastPrintedDocument(d.TipoDocumento.CondicionIVA, d.TipoDocumento.EsDevolucion, mapeoImpresora.ModeloImpresora, mapeoImpresora.PuertoImpresora, pos.NumeroFiscal.Value);
                                            // This is the last number the system recorded as
                                            // printed for this virtual printer. Reading Value
                                            // assumes the counter row exists and holds a number.
                                            var ultimolImpresoEnSistemaNoAnulado = ctx.EmptyFormularioNumeradorSet.Where(x => x.IDImpresora == mapeoImpresora.IDImpresoraVirtual).Select(x => x.UltimoNumeroImpreso).First().Value;
                                            // Example: the system counter says 120 and the printer
                                            // reports 121 printed OK. The printer therefore issued
                                            // a document the system never recorded, so its result
                                            // is reused and nothing is printed again. If both
                                            // sides say 120, printResult stays null and a fresh
                                            // print follows.
                                            if (lastDocumentPrintedOK)
                                            {
                                                if (ultimolImpresoEnSistemaNoAnulado != lastPrintedFromPrinter.NumeroLong)
                                                {
                                                    printResult = lastPrintedFromPrinter;
                                                }

                                            }
                                            //si ultimo numero imprimió mal, con certesa lo anulo (también podría directamente anular si no llegó a imprimir)
                                            if (printResult == null) //quiere decir que ultima impresión falló, o no imprimió, o imprimió pero quedó en error en el sistema. En los tres casos debería anular ultimo formulario.
                                            {
                                                // Only a failed last print triggers an annulment.
                                                // The number annulled is the system counter plus
                                                // one, so 121 when the counter is 120, given as a
                                                // one-number range and only for fiscal document
                                                // types.
                                                if (!lastDocumentPrintedOK)
                                                {
                                                    try
                                                    {
                                                        if (d.TipoDocumento.Fiscal)
                                                        {
                                                            // The annulment reason is the first
                                                            // MotivoReimpresionDocumento id the query returns,
                                                            // not the idMotivo passed to this method.
                                                            var idMotivoAnulacion = ctx.EmptyMotivoReimpresionDocumentoSet.Select(x => x.IDMotivoReimpDoc).FirstOrDefault();
                                                            //si salta excepcion no importa, ya que lo maneja un supervisor.
                                                            mgr.AnularFormulario(System.DateTime.Now, lastPrintedFromPrinter.Serie, ultimolImpresoEnSistemaNoAnulado + 1, ultimolImpresoEnSistemaNoAnulado + 1, new EntityID<MotivoReimpresionDocumento>(idMotivoAnulacion), new EntityID<FormularioNumerador>(mapeoImpresora.IDImpresoraVirtual), pos.GetEntityID(), "ANULACION AUTOMATICA", null, false, true);
                                                        }
                                                    }
                                                    catch (System.Exception e2)
                                                    {
                                                        // A failed annulment is logged and mailed to support
                                                        // instead of being rethrown, so the reprint still
                                                        // goes on to print the invoice.
                                                        var msgTuple = LogHelper.LogUnhandledException(e2);
                                                        MailUtils.SendMailToSupport(msgTuple.Item1, "Anular Formulario Automatico\n" + msgTuple.Item2 + " INFO MAIL");
                                                    }
                                                }

                                                var facturaLineas = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFacturaFooterLines();
                                                if (!pos.NumeroFiscal.HasValue) throw new BusinessException(ExceptionsMsgs.ImpresionFiscal_NumeroFiscalPosNull);
                                                // Prints the invoice, and the series and number it
                                                // returns become printResult for the
                                                // PreparePrintDocument call that follows.
                                                printResult = implementacion.PrintFactura(f, 0, "", mapeoImpresora.NombreImpresoraSistema,
                                                    facturaLineas, mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora, pos.NumeroFiscal.Value);
                                            }

                                            //Los valores NumeroAsignado, ReturnFormularioNumeradorActual y FormularioNumeradorSiguiente corresponden
                                            //al último formulario reservado, los cuales si estan ok, no hará falta anularlos.
                                            mapeoImpresora = mgr.PreparePrintDocument(d.GetEntityID(), d.GetReferenceEntityID<Documento, TipoDocumento>(x => x.TipoDocumento), new EntityID<POS>(idPos), d.CantLineas, null, printResult.Serie, printResult.NumeroLong, false);
                                        }
                                        else
                                        {
                                            // When the status check is false there is no
                                            // reconciliation: the invoice is printed right away
                                            // and the returned number is assigned through
                                            // PreparePrintDocument.
                                            var facturaLineas = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFacturaFooterLines();
                                            if (!pos.NumeroFiscal.HasValue) throw new BusinessException(ExceptionsMsgs.ImpresionFiscal_NumeroFiscalPosNull);
                                            printResult = implementacion.PrintFactura(f, 0, "", mapeoImpresora.NombreImpresoraSistema,
                                                facturaLineas, mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora, pos.NumeroFiscal.Value);
                                            mapeoImpresora = mgr.PreparePrintDocument(d.GetEntityID(), d.GetReferenceEntityID<Documento, TipoDocumento>(x => x.TipoDocumento), new EntityID<POS>(idPos), d.CantLineas, null, printResult.Serie, printResult.NumeroLong, false);
                                        }
                                        // Saves the changes made while assigning the printed
                                        // number. This still runs inside dbTrans, so it only
                                        // becomes permanent at Commit.
                                        ctx.SaveChanges();
                                    }
                                    else
                                    {
                                        // This route is for implementations that do not return an
                                        // invoice number. Like the non-custom route below, it
                                        // hands the invoice selection data and the mapping to
                                        // RealPrintDocument.
                                        FacturaSelectionData f = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFactura(new EntityID<Factura>(d.ID));
                                        mgr.RealPrintDocument(f, d.TipoDocumento, mapeoImpresora);
                                    }
                                }
                                else
                                {
                                    FacturaSelectionData f = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFactura(new EntityID<Factura>(d.ID));
                                    mgr.RealPrintDocument(f, d.TipoDocumento, mapeoImpresora);
                                }
                                break;
                            case TipoDoc.Pedido:
                                // StoreWins overwrites the pedido's values with what is stored in
                                // the database. Its print properties are then loaded before it is
                                // printed.
                                ctx.Refresh(RefreshMode.StoreWins, d);
                                LoadDocumentoPropertiesForImpresion<Pedido>(ctx, d);
                                mgr.RealPrintDocument(d, mapeoImpresora);
                                break;
                            case TipoDoc.RemitoInterno:
                                // Uses a second DocumentoCommonMgr on the same context to read the
                                // remito data. If no remito matches, FirstOrDefault gives null,
                                // and that null is passed on to RealPrintDocument.
                                RemitoSelectionData r = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetRemitoByID(new EntityID<Remito>(d.ID)).FirstOrDefault();
                                mgr.RealPrintDocument(r, d.TipoDocumento, mapeoImpresora);
                                break;
                            case TipoDoc.Vale:
                                ctx.Refresh(RefreshMode.StoreWins, d);
                                LoadDocumentoPropertiesForImpresion<Vale>(ctx, d);
                                mgr.RealPrintDocument(d, mapeoImpresora);
                                break;
                        }
                        // Commit is the last step, after all printing, so everything saved above
                        // stays pending until the chosen branch has finished.
                        dbTrans.Commit();
                    }
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns the manager's next preprinted series and number for a document type on a POS.
        /// The context is shared with, or owned by, this call according to qHelper.
        /// </summary>
        public SerieNumero GetSiguienteNumeroPreimpreso(EntityID<TipoDocumento> idTipoDocumento, EntityID<POS> idPos, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                DocumentoCommonMgr mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetSiguienteNumeroPreimpreso(idTipoDocumento, idPos);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// This overload is keyed by a virtual printer plus the roll-printing flag. The manager's
        /// third argument is fixed to false here.
        /// </summary>
        public SerieNumero GetSiguienteNumeroPreimpreso(FormularioNumerador impresora, bool impresionEnRollo, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                DocumentoCommonMgr mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return mgr.GetSiguienteNumeroPreimpreso(impresora, impresionEnRollo, false);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

        /// <summary>
        /// A read-only lookup on a context it creates and disposes itself; name, type and soloDB
        /// are passed to the manager unchanged.
        /// </summary>
        public List<IReporteLayout> GetAllReprteLayout(string nombre, TipoReporte? tipoReporte, bool soloDB)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetAllReprteLayout(nombre, tipoReporte, soloDB);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void SaveReporteLayout(ReporteLayout e)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    ReporteLayout actual;
                    // An existing layout is not attached as given. The stored row is loaded, e's
                    // values are copied onto it, and that tracked instance is applied, so only
                    // rows that still exist can be updated. A new layout is applied as it is.
                    if (!e.IsNewEntity())
                    {
                        actual = ctx.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout ==e.IDReporteLayout).FirstOrDefault();
                        // Throws when no stored layout has e's id, for example because it was
                        // deleted meanwhile.
                        if (actual == null) throw new EntityNotFoundException(typeof(ReporteLayout), e.ID);
                        e.CopyTo(actual);
                        ctx.ApplyChanges(actual);
                    }
                    else
                    {
                        ctx.ApplyChanges(e);
                    }
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, e);
            }
        }

        public void DeleteReporteLayout(ReporteLayout reporte )
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    var mgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The manager only stages the deletion. Nothing is removed until SaveChanges
                    // on the next line.
                    mgr.DeleteReporteLayout(reporte);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void TomarNotificacion(long idNotificacion)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The manager updates the notification and this method saves it. Nothing is
                    // returned to the caller.
                    mgr.TomarNotificacion(idNotificacion);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The notification workflow methods share one shape. The manager changes the notification,
        /// SaveChanges persists it, AcceptChanges resets its tracking, and a selection-data copy is
        /// returned. Errors are reported with the Notificacion type name.
        /// </summary>
        public NotificacionSelectionData CerrarNotificacion(long idNotificacion, string comentarios)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    Notificacion n = mgr.CerrarNotificacion(idNotificacion, comentarios);
                    ctx.SaveChanges();
                    n.AcceptChanges();
                    return NotificacionesCommonMgr.CreateSelectionDataFromNotificacion(n);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Notificacion).Name);
            }
        }

        /// <summary>
        /// A null idUsuario is passed to the manager unchanged, together with the comment recorded
        /// for the change.
        /// </summary>
        public NotificacionSelectionData NotificationUsuarioAsignadoChanged(long idNotification, long? idUsuario, string comentarios)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    Notificacion n = mgr.NotificationUsuarioAsignadoChanged(idNotification, idUsuario, comentarios);
                    ctx.SaveChanges();
                    n.AcceptChanges();
                    return NotificacionesCommonMgr.CreateSelectionDataFromNotificacion(n);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Notificacion).Name);
            }
        }

        public NotificacionSelectionData ReabrirNotificacion(long idNotificacion, string comentarios)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    Notificacion n = mgr.ReabrirNotificacion(idNotificacion, comentarios);
                    ctx.SaveChanges();
                    n.AcceptChanges();
                    return NotificacionesCommonMgr.CreateSelectionDataFromNotificacion(n);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Notificacion).Name);
            }
        }

        /// <summary>
        /// The filter type, the optional date bounds and the mostrarCerradas flag all go to the
        /// manager unchanged, and the list comes back from it.
        /// </summary>
        public List<NotificacionSelectionData> GetNotificacionesInbox(NotificationFilterType filterType, DateTime? fechaDesde, DateTime? fechaHasta, bool mostrarCerradas)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetNotificacionesInbox(filterType, fechaDesde, fechaHasta, mostrarCerradas);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The outbox takes the same filter and date bounds as the inbox but has no
        /// closed-notification flag.
        /// </summary>
        public List<NotificacionSelectionData> GetNotificacionesOutbox(NotificationFilterType filterType, DateTime? fechaDesde, DateTime? fechaHasta)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return mgr.GetNotificacionesOutbox(filterType, fechaDesde, fechaHasta);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public void CreateNotificacionMensaje(TipoDestinatarioMensaje tipoDestinatario, string titulo, string mensaje, long idEmpresa,
            long idSucursalOrigen, long? idSucursalDestino, long? idUsuarioAsignado, long? idArea, DateTime? fechaLimite)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The manager builds the notification from these values, and SaveChanges
                    // persists it within this same call.
                    mgr.CreateNotifiacionMensaje(tipoDestinatario, titulo, mensaje, idEmpresa, idSucursalOrigen, idSucursalDestino, idUsuarioAsignado, idArea, fechaLimite);
                    ctx.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex, typeof(Notificacion).Name);
            }
        }

        public int CountNewNotifications()
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // The count comes from the manager's inbox count for the context built with
                    // CallerUser, Empresa and Sucursal.
                    return mgr.GetNotificacionesInboxCount();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<NotificacionSelectionData> GetLastNNotificaciones(int n)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    NotificacionesCommonMgr mgr = new NotificacionesCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    // n is passed to the manager as given, and the manager decides how many
                    // notifications to return.
                    return mgr.GetLastNNotificaciones(n);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<DepositoUbicacion> GetAllDepositoUbicacionesActivas(long idDeposito, List<long> idsSKusToInclude, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var mgr = new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                // The deposit id and the list idsSKusToInclude are forwarded to the manager
                // unchanged.
                return mgr.GetAllDepositoUbicacionesActivas(idDeposito, idsSKusToInclude);    
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }



        public List<SucursalSelectionData> GetSucursalesByFilters(EntityID<Sucursal> id, string codigo, string nombre, bool incluirBorrados, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
                var mgr = new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                // Searches only by id, code and name. The two filters that follow are passed as
                // null, the next flag as false, and incluirBorrados is passed through.
                return mgr.SearchSucursales(id, codigo, nombre, null, null, false, incluirBorrados);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, ctx);
            }
        }

    }
}

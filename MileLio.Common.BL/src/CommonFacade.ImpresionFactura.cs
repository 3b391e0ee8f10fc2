/*
 * Prints a document whose type is set to the Impresora print mode and records its internal
 * numbering. PrintFactura works on a context it is given: it checks the type and printer mapping,
 * may hand printing to a custom Imprimible implementation, has DocumentoCommonMgr prepare the
 * print, saves, reloads series, number and dates onto the selection, and can run the after-invoice
 * program before printing. PrintVale opens its own context and transaction and follows the same
 * prepare, save, refresh, print and commit order.
 */
using System;
using System.Linq;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Entities;
using System.Data;
using MileLio.Common.BL.Model;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL.Utils;
using System.Data.Common;
using MileLio.Commons.Utils;
using System.Data.Entity.Core.Objects;


namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Nothing here begins or commits a transaction or disposes ctx; those stay with the
        /// caller. With callIShopping left at false, the after-invoice program step is skipped.
        /// </summary>
        protected void PrintFactura(MileLioEntities ctx, long idFactura, EntityID<POS> idPos, bool callIShopping = false)
        {
            if (idFactura == 0) throw new ArgumentNullException("idFactura");

            var docMgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);

            var facturaSel = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFactura(new EntityID<Factura>(idFactura));
            // GetFactura giving null surfaces as EntityNotFoundException before any type or
            // printer lookup.
            if (facturaSel == null) throw new EntityNotFoundException(typeof(Factura), idFactura);

            var tipoDoc = ctx.EmptyTipoDocumentoSet.SingleOrDefault(x => x.IDTipoDocumento == facturaSel.IDTipoDocumento);
            // Only the Impresora mode is accepted here; any other mode stops before numbering.
            if (tipoDoc.ModoImpresion != ModoImpresion.Impresora) throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDoc.Nombre), ExceptionType.BusinessException);

            // A fiscal type that already has a print date cannot be printed again; a non-fiscal
            // type may be reprinted.
            if (facturaSel.FechaImpresion != null && tipoDoc.Fiscal)
            {
                throw new BusinessException(
                    string.Format(Messages.ImpresionDocumento_DocumentoYaImpreso, tipoDoc.Nombre),
                    ExceptionType.BusinessException);
            }

            var imprSel = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).FindMapeoImpresoraLocal(tipoDoc.GetEntityID(), idPos);
            // Without a mapping for this document type and POS the call stops before Prepare, so
            // no numbering is saved.
            if (imprSel == null) throw new BusinessException(string.Format(Messages.BadPrinterConfiguration_MapeoNotFound, tipoDoc.Nombre), ExceptionType.DataLayerException);

            Imprimible imprDto = null;

            // For a customised mapping, ImplImprimible.Value selects the implementation;
            // GetImprimible returning null stops the print.
            if (imprSel.IsImpresionCustomizada)
            {
                imprDto = GetImprimible(imprSel.ImplImprimible.Value);
                if (imprDto == null) throw new BusinessException(StringUtils.FormatString(Messages.ImpresionDocumento_Customizada_DLLImplNotFound, imprSel.ImplImprimible.Value), ExceptionType.BusinessException);

                // When the implementation returns the invoice number, it prints first and its
                // returned Serie and NumeroLong are handed to Prepare, so the stored numbering is
                // the one the implementation produced. The POS must have a NumeroFiscal for this
                // path.
                if (imprDto.PrintFacturaRetornaNroFactura)
                {
                    var pos = ctx.EmptyPOSSet.Where(x => x.IDPOS == idPos.ID).First();
                    RetornoPrintFactura retVal = null;

                    var lines = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetFacturaFooterLines();

                    if (!pos.NumeroFiscal.HasValue)
                    {
                        throw new BusinessException(ExceptionsMsgs.ImpresionFiscal_NumeroFiscalPosNull, ExceptionType.DataLayerException);
                    }

                    retVal = imprDto.PrintFactura(facturaSel, 0, "", imprSel.NombreImpresoraSistema, lines
                        , imprSel.ModeloImpresora, imprSel.NumeroSerieImpresora, imprSel.PuertoImpresora
                        , pos.NumeroFiscal.Value);

                    // imprSel is replaced by the mapping Prepare returns, and that mapping is the
                    // one used for printing below.
                    imprSel = docMgr.PreparePrintDocument(new EntityID<Documento>(idFactura), tipoDoc.GetEntityID(), idPos,
                    facturaSel.CantLineas, null,
                                                   retVal.Serie, retVal.NumeroLong, false);
                }
                else
                {
                    // A custom implementation that does not return a number goes through Prepare
                    // with null series and number, like the plain path.
                    imprSel = docMgr.PreparePrintDocument(new EntityID<Documento>(idFactura), tipoDoc.GetEntityID(), idPos,
                    facturaSel.CantLineas, null,
                    null, null, false);
                }
            }
            else
            {
                imprSel = docMgr.PreparePrintDocument(new EntityID<Documento>(idFactura), tipoDoc.GetEntityID(), idPos,
                facturaSel.CantLineas, null,
                null, null, false);
            }

            // Prepare's changes are saved first so the query below reads them back from the
            // database.
            ctx.SaveChanges();

            var docOriginal = ctx.EmptyDocumentoSet.Where(x => x.IDDocumento == idFactura);
            var result = docOriginal.Select(x => new { x.SerieInterna, x.NumeroInterno, x.FechaDocumento, x.FechaImpresion })
                .FirstOrDefault();

            // The selection object, not the entity, is what gets printed, so the reloaded values
            // are copied onto it.
            facturaSel.SerieInterna = result.SerieInterna;
            facturaSel.NumeroInterno = result.NumeroInterno;
            facturaSel.FechaDocumento = result.FechaDocumento;
            facturaSel.FechaImpresion = result.FechaImpresion;

            // Each linked vale gets its own series and number read from its document row; Single
            // throws if there is no row with that ID.
            if (facturaSel.ValeAutoGenerado != null)
            {
                var valeq = ctx.EmptyValeSet
                    .Where(x => x.IDDocumento == facturaSel.ValeAutoGenerado.ID);

                var vale = valeq
                    .Select(x => new SerieNumero { Serie = x.SerieInterna, Numero = x.NumeroInterno })
                    .Single();

                facturaSel.ValeAutoGenerado.SerieInternaVale = vale.Serie;
                facturaSel.ValeAutoGenerado.NumeroInternoVale = vale.Numero;
            }

            if (facturaSel.ValeVendido != null)
            {
                var valeq = ctx.EmptyValeSet
                    .Where(x => x.IDDocumento == facturaSel.ValeVendido.ID);

                var vale = valeq
                    .Select(x => new SerieNumero { Serie = x.SerieInterna, Numero = x.NumeroInterno })
                    .Single();

                facturaSel.ValeVendido.SerieInternaVale = vale.Serie;
                facturaSel.ValeVendido.NumeroInternoVale = vale.Numero;
            }

            // A failure of the after-invoice program is logged, mailed to support with the
            // configured EXEC_PROG_AFTER_FACTURA value, and then swallowed, so printing still goes
            // ahead.
            if (callIShopping)
            {
                string retVal = null;
                try
                {
                    retVal = new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).ExecuteAfterFactura(facturaSel, false);
                }
                catch (Exception ex)
                {
                    var ppServer = new ConfiguracionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetValorParametro(Sucursal,
                            ParametrosCodes.EXEC_PROG_AFTER_FACTURA, true);

                    var err = LogHelper.LogUnhandledException(new Exception(
                        StringUtils.FormatString(Messages.InterfazShopping_Error, ppServer.GetLOV().Valor, ex.Message), ex));
                    MailUtils.SendMailToSupport(err.Item1, "INFO:" + err.Item2, true);
                }

                // A non-blank result is appended to the observations of both the stored invoice
                // and the selection. A newline goes in only when text is already there: "A" plus
                // "B" gives "A", newline, "B"; blank text plus "B" gives "B".
                if (!StringUtils.IsNullOrWhiteSpace(retVal))
                {
                    var fac = ctx.EmptyFacturaSet.Where(x => x.IDDocumento == idFactura).First();
                    // Tracking starts before the edit so that ApplyChanges sees the appended
                    // observations as a change to save.
                    fac.StartTracking();

                    if (!StringUtils.IsNullOrWhiteSpace(fac.Observaciones)) fac.Observaciones += Environment.NewLine;
                    fac.Observaciones += retVal;

					if(!StringUtils.IsNullOrWhiteSpace(facturaSel.Observaciones)) facturaSel.Observaciones += Environment.NewLine;
					facturaSel.Observaciones += retVal;
                    ctx.ApplyChanges(fac);

                    ctx.SaveChanges();
                }
            }

            // When the custom implementation returned the number it has already printed, so
            // RealPrintDocument runs only in the other cases.
            if(imprDto == null || !imprDto.PrintFacturaRetornaNroFactura) docMgr.RealPrintDocument(facturaSel, tipoDoc, imprSel);
        }

        public void PrintVale(long idVale, long idPos)
        {
            //NO SE EJECUTA EN EL CONTEXTO CORRIENTE
            try
            {
                var ctx = CreateNewContext();
                try
                {
                    if (ctx.Connection.State != ConnectionState.Open) ctx.Connection.Open();
                    // The transaction spans the save, the refresh and the print. Commit is the
                    // last step, so if printing throws, the finally below disposes the transaction
                    // without committing it.
                    DbTransaction tran = ctx.Connection.BeginTransaction();
                    try
                    {
                        MapeoImpresoraLocal imprSel = null;
                        if (idVale == 0) throw new ArgumentNullException("idVale");

                        var docMgr = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);

                        var valeSel = ctx.EmptyValeSet.SingleOrDefault(x => x.IDDocumento == idVale);

                        if (valeSel == null)
                        {
                            throw new EntityNotFoundException(typeof(Vale), idVale);
                        }

                        // This runs before TipoDocumento is read from the vale, which the mode
                        // check and Prepare both use.
                        LoadDocumentoPropertiesForImpresion<Vale>(ctx, valeSel);

                        var tipoDoc = valeSel.TipoDocumento;

                        if (tipoDoc.ModoImpresion != ModoImpresion.Impresora) throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDoc.Nombre), ExceptionType.BusinessException);

                        imprSel = docMgr.PreparePrintDocument(new EntityID<Documento>(idVale), tipoDoc.GetEntityID(), new EntityID<POS>(idPos),
                           valeSel.CantLineas, null, null, null, false);

                        ctx.SaveChanges();

                        // AcceptChanges and then Refresh with StoreWins load the saved values into
                        // the tracked vale, so the printed vale carries what Prepare assigned.
                        valeSel.AcceptChanges();

                        ctx.Refresh(RefreshMode.StoreWins, valeSel);

                        // A null mapping aborts before printing, so the transaction is never
                        // committed.
                        if (imprSel == null) throw new ErrorDeProgramacionException("Mapeo de Impresora es NULL");

                        docMgr.RealPrintDocument(valeSel, imprSel);

                        tran.Commit();
                    }
                    finally
                    {
                        if (tran != null) tran.Dispose();
                    }
                }
                finally
                {
                    if (ctx != null) ctx.Dispose();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

        }
    }
}

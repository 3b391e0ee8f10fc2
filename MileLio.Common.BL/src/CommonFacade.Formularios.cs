/*
 * Renumbers pre-printed fiscal forms and re-dates their voids inside one database transaction, and
 * serves filtered lists of purchase orders and partial deliveries. The renumbering path loads the
 * affected form rows and their documents, saves the new numbers with a temporary Renumerando flag
 * set, then saves again with the flag cleared. After that it re-dates matching voids and deletes
 * removed ones, and commits only when every step succeeds. The two query methods each open a
 * short-lived context and hand the filter to StockCommonMgr together with the caller's user,
 * company and branch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.Utils;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        public void RenumararFormularios(List<VWControlFormularios> forms, List<VWControlFormularios> anulacionesRemoved)
        {
            try
            {
                // When both lists are empty it returns before any context or connection is
                // created.
                if (!forms.Any() && !anulacionesRemoved.Any()) return;

                using (var ctx = CreateNewContext())
                {
                    // The connection is opened explicitly so that the transaction below covers all
                    // SaveChanges calls; if any step throws before Commit, disposing the
                    // uncommitted transaction rolls back every save.
                    if (ctx.Connection.State != System.Data.ConnectionState.Open) ctx.Connection.Open();
                    using (var transaction = ctx.Connection.BeginTransaction())
                    {
                        if (forms.Any())
                        {
                            // Only entries of type DocumentoFormulario are used here; void entries
                            // share the same ID column and are handled further down.
                            var formsDocNormalID = forms.Where(x => x.TipoRegistro == TipoRegistroControl.DocumentoFormulario).Select(x => x.IDDocFormularioOAnulacion).ToList();
                            var docs = ctx.EmptyDocumentoFormularioSet.Where(x => formsDocNormalID.Contains(x.IDDocumentoFormulario)).ToList();
                            // A second load of the same rows, limited to those whose document type
                            // has a non-zero tModo; only these also get their Documento's internal
                            // series and number changed.
                            var docsCambio = ctx.EmptyDocumentoFormularioSet.Include(x => x.Documento.TipoDocumento).Where(x => formsDocNormalID.Contains(x.IDDocumentoFormulario) && x.Documento.TipoDocumento.tModo != 0).ToList();
                            foreach (var df in docs)
                            {
                                // The first entry with this ID wins, so duplicate entries for one
                                // form are ignored.
                                var form = forms.Where(x => x.TipoRegistro == TipoRegistroControl.DocumentoFormulario && x.IDDocFormularioOAnulacion == df.IDDocumentoFormulario).FirstOrDefault();
                                if (form == null) continue;

                                df.StartTracking();
                                df.Renumerando = true;
                                df.SeriePreImp = form.SeriePreImpresa;
                                df.NumeroPreImp = form.NumeroPreImpreso;
                                ctx.ApplyChanges(df);

                                var dfCambio = docsCambio.Where(d => d.IDDocumentoFormulario == df.IDDocumentoFormulario).FirstOrDefault();
                                if (dfCambio != null)
                                {
                                    var doc = dfCambio.Documento;
                                    doc.StartTracking();
                                    doc.Renumerando = true;
                                    // For example, a form entry with series A and number 120 on a
                                    // document of non-zero tModo gives SerieInterna A,
                                    // NumeroInterno 120 and Dato4 FACTURA_MANUAL in the first
                                    // save.
                                    doc.Dato4 = "FACTURA_MANUAL";
                                    doc.SerieInterna = form.SeriePreImpresa;
                                    doc.NumeroInterno = form.NumeroPreImpreso;
                                    ctx.ApplyChanges(doc);
                                }
                            }
                            ctx.SaveChanges();
                            // The saved documents are accepted so that the second pass tracks only
                            // the flag and Dato4 changes.
                            docsCambio.ForEach(x =>
                            {
                                if (x.Documento != null) { x.Documento.AcceptChanges(); };
                            });

                            // In the second pass the renumbered rows are saved again with
                            // Renumerando false and Dato4 null, so after commit the flag is set
                            // only during the first save.
                            foreach (var df in docs)
                            {
                                df.AcceptChanges();
                                df.StartTracking();
                                df.Renumerando = false;
                                ctx.ApplyChanges(df);

                                var dfCambio = docsCambio.Where(d => d.IDDocumentoFormulario == df.IDDocumentoFormulario).FirstOrDefault();
                                if (dfCambio != null)
                                {
                                    var doc = dfCambio.Documento;
                                    doc.StartTracking();
                                    doc.Renumerando = false;
                                    doc.Dato4 = null;
                                    ctx.ApplyChanges(doc);
                                }
                            }
                            ctx.SaveChanges();


                            var formsAnulacionesIds = forms.Where(x => x.TipoRegistro == TipoRegistroControl.AnulacionFormulario).Select(x => x.IDDocFormularioOAnulacion).ToList();
                            // Voids are re-dated only when the forms list is non-empty, because
                            // this block sits inside that check.
                            var anuls = ctx.EmptyAnulacionFormularioSet.Where(x => formsAnulacionesIds.Contains(x.IDAnulacionFormulario)).ToList();
                            foreach (var af in anuls)
                            {
                                var form = forms.Where(x => x.TipoRegistro == TipoRegistroControl.AnulacionFormulario && x.IDDocFormularioOAnulacion == af.IDAnulacionFormulario).FirstOrDefault();
                                if (form == null) continue;

                                af.StartTracking();
                                // FechaHora takes the value of the entry's FechaImpresion.
                                af.FechaHora = form.FechaImpresion.Value;
                                ctx.ApplyChanges(af);
                            }
                            ctx.SaveChanges();
                        }

                        //Buscamos las anulaciones que corresponden a los formularios borrados y las borramos
                        if (anulacionesRemoved.Any())
                        {
                            // Each removed entry is looked up by ID on its own; IDs with no
                            // matching row are skipped and do not fail the transaction.
                            foreach (var anulacion in anulacionesRemoved)
                            {
                                var anu = ctx.EmptyAnulacionFormularioSet.Where(x => x.IDAnulacionFormulario == anulacion.IDDocFormularioOAnulacion).FirstOrDefault();
                                if (anu != null) ctx.DeleteObject(anu);
                            }
                            ctx.SaveChanges();
                        }

                        // Commit is reached only if both blocks finished; any exception is passed
                        // through HandleException and rethrown.
                        transaction.Commit();
                    }
                }
            }
            catch (Exception e) { throw e.HandleException(); }
        }

        public List<OrdenSelectionData> GetOrdenesByFilter(TipoOrden tipoOrden, bool mostrarFinalizadas, EntityID<Proveedor> proveedor, EntityID<Sucursal> sucursal, DateTime? ordenDesde, DateTime? ordenHasta)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // The result list is returned before the context is disposed; filtering by
                    // order type, finished status, supplier, branch and date range happens in
                    // StockCommonMgr.
                    return new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetOrdenesByFilter(tipoOrden, mostrarFinalizadas, proveedor, sucursal, ordenDesde, ordenHasta);
                }
            }
            catch (Exception e) { throw e.HandleException(); }
        }

        public List<OrdenEntregaParcialSelectionData> GetOrdenEntregasParcialesByFilter(TipoOrden tipoOrden, bool mostrarFinalizadas, EntityID<Proveedor> proveedor, EntityID<Sucursal> sucursal, DateTime? ordenDesde, DateTime? ordenHasta)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    // Works like GetOrdenesByFilter but returns partial-delivery rows from
                    // StockCommonMgr.
                    return new StockCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetOrdenEntregasParcialesByFilter(tipoOrden, mostrarFinalizadas, proveedor, sucursal, ordenDesde, ordenHasta);
                }
            }
            catch (Exception e) { throw e.HandleException(); }
        }
    }
}

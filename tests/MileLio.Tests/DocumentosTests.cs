/*
 * Covers document printing, reprints, numbering and voiding of preprinted forms, report layouts
 * and printer maps, fiscal forms, form control and renumbering, and branch notifications, through
 * DocumentoCommonMgr and CommonFacade. NuevoTipo and NuevoRemito save the document types and
 * delivery notes the tests need, inside the caller's context. The ImpresoraFiscal plug-in exposes
 * its prints in the static Impresiones list, so tests filter it by a unique port from Store.Unique
 * to see only their own prints. Every test starts from a fresh Store.Instalacion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Printing;
using Xunit;

namespace MileLio.Tests
{
    public class DocumentosTests
    {
        /// <summary>
        /// Each call saves a new print type with a unique name, so one test can hold several types
        /// side by side. vias sets how many copies are printed, and textoVias names them.
        /// </summary>
        private static TipoDocumento NuevoTipo(MileLioEntities ctx, TipoDoc tipo, ModoImpresion modo, int vias = 1, string textoVias = null)
        {
            var t = new TipoDocumento { Nombre = Store.Unique("T"), Tipo = tipo, ModoImpresion = modo, Modo = ModoTipoDocumento.TipoDocImpresion, CantViasImprimir = vias, TextoVias = textoVias };
            ctx.ApplyChanges(t);
            ctx.SaveChanges();
            return t;
        }

        /// <summary>A delivery note of the branch, with its order and source depot, made at a POS that accumulates into a cash register.</summary>
        private static Remito NuevoRemito(MileLioEntities ctx, Sucursal sucursal, TipoDocumento tipo)
        {
            // The POS is saved first so that its generated IDPOS can be used by the order and by
            // the delivery note.
            var caja = new Caja { Sucursal = sucursal, NombreCaja = Store.Unique("Caja") };
            var pos = new POS { Numero = 1, Sucursal = sucursal, CajaAcumula = caja };
            ctx.ApplyChanges(pos);
            ctx.SaveChanges();
            var pedido = new Pedido { IDEmpresa = sucursal.IDEmpresa, IDSucursal = sucursal.IDSucursal, IDPOS = pos.IDPOS, IDTipoDocumento = tipo.IDTipoDocumento, IDSucursalOrigen = sucursal.IDSucursal, IDSucursalDestino = sucursal.IDSucursal, FechaDocumento = DateTime.Today, FechaPedido = DateTime.Today };
            var deposito = new Deposito { IDSucursal = sucursal.IDSucursal, Nombre = "Central", Codigo = "D1" };
            // The order and the depot are saved before the delivery note, because the note refers
            // to both by id.
            ctx.ApplyChanges(pedido);
            ctx.ApplyChanges(deposito);
            ctx.SaveChanges();
            // SerieInterna "R" and NumeroInterno 7 are the values that later listings, reprint
            // lookups and form control rows are checked against.
            var remito = new Remito { IDEmpresa = sucursal.IDEmpresa, IDSucursal = sucursal.IDSucursal, IDPOS = pos.IDPOS, IDTipoDocumento = tipo.IDTipoDocumento, IDPedido = pedido.IDDocumento, FechaDocumento = DateTime.Today, SerieInterna = "R", NumeroInterno = 7, IDDepositoOrigen = deposito.IDDeposito };
            ctx.ApplyChanges(remito);
            ctx.SaveChanges();
            return remito;
        }

        [Fact]
        public void InvoiceIsPrintedOnTheFiscalPrinterPlugInOncePerCopyWithTheBranchFooter()
        {
            var ids = Store.Instalacion();
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // The footer message is split at the newline into two footer lines.
                sucursal.MensajeImpresion = "Gracias\nVuelva pronto";
                ctx.SaveChanges();
                // Two copies, named by splitting "Original;Duplicado" at the semicolon.
                var tipo = NuevoTipo(ctx, TipoDoc.Factura, ModoImpresion.Impresora, 2, "Original;Duplicado");
                // The manager works inside the test's context, with its caller user, company and
                // branch.
                var mgr = new DocumentoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);
                var factura = new FacturaSelectionData { IDTipoDocumento = tipo.IDTipoDocumento };
                var puerto = Store.Unique("COM");
                // IsImpresionCustomizada with ImpresoraFiscal.ID sends the print to the plug-in.
                // The options string is split into name and value pairs at ; and =.
                var mapeo = new MapeoImpresoraLocal { IsImpresionCustomizada = true, ImplImprimible = ImpresoraFiscal.ID, ImprimibleOpciones = "Serie=B;Corte=si", NombreImpresoraSistema = "Fiscal", PuertoImpresora = puerto };

                mgr.RealPrintDocument(factura, tipo, mapeo);

                // Filtering by this test's port gives just these prints, one per copy and in copy
                // order.
                var impresas = ImpresoraFiscal.Impresiones.Where(i => i.Puerto == puerto).ToList();
                Assert.Equal(new[] { "Original", "Duplicado" }, impresas.Select(i => i.TextoVia));
                // Every copy hands the plug-in the same selection object.
                Assert.All(impresas, i => Assert.Same(factura, i.Documento));
                Assert.Equal(new[] { "Gracias", "Vuelva pronto" }, impresas[0].LineasPie);
                // The option pairs keep the order in which they were written.
                Assert.Equal(new[] { Tuple.Create("Serie", "B"), Tuple.Create("Corte", "si") }, impresas[0].Opciones);

                // The two-argument overload takes the print type from the voucher itself. Its two
                // copies bring this port's total to 4.
                var vale = new Vale { TipoDocumento = NuevoTipo(ctx, TipoDoc.Vale, ModoImpresion.Impresora, 2) };
                mgr.RealPrintDocument(vale, mapeo);
                Assert.Same(vale, ImpresoraFiscal.Impresiones.Last(i => i.Puerto == puerto).Documento);
                Assert.Equal(4, ImpresoraFiscal.Impresiones.Count(i => i.Puerto == puerto));

                // An unknown plug-in id and a type whose printing is disabled are each refused
                // with a BusinessException.
                mapeo.ImplImprimible = 999;
                Assert.Throws<BusinessException>(() => mgr.RealPrintDocument(factura, tipo, mapeo));
                tipo.ModoImpresion = ModoImpresion.Disabled;
                Assert.Throws<BusinessException>(() => mgr.RealPrintDocument(factura, tipo, mapeo));
            }
        }

        [Fact]
        public void DeliveryNoteIsPrintedOnThePlugInAndOnlyWhenItsTypePrintsLocally()
        {
            var ids = Store.Instalacion();
            Remito remito;
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // With a LocalWindows type the note prints through the plug-in. Further down, the
                // same note under an Impresora type is refused by PrintRemito.
                var tipo = NuevoTipo(ctx, TipoDoc.Remito, ModoImpresion.LocalWindows);
                remito = NuevoRemito(ctx, sucursal, tipo);
                var mgr = new DocumentoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);
                // GetRemitoByID returns the selection data that gets printed, which holds the
                // internal number and the source depot's name.
                var remitoSel = mgr.GetRemitoByID(new EntityID<Remito>(remito.IDDocumento)).Single();
                var puerto = Store.Unique("LPT");

                // The type keeps the default of one copy, so the plug-in prints once on this port.
                mgr.RealPrintDocument(remitoSel, tipo, new MapeoImpresoraLocal { IsImpresionCustomizada = true, ImplImprimible = ImpresoraFiscal.ID, PuertoImpresora = puerto });

                var impresa = Assert.Single(ImpresoraFiscal.Impresiones, i => i.Puerto == puerto);
                Assert.Equal(7, ((RemitoSelectionData)impresa.Documento).NumeroInterno);
                Assert.Equal("Central", ((RemitoSelectionData)impresa.Documento).DepositoOrigen);
                // A report mapping whose layout id does not exist is refused.
                Assert.Throws<BusinessException>(() => mgr.RealPrintDocument(remitoSel, tipo, new MapeoImpresoraLocal { IsImpresionReporte = true, IDReporteLayout = -1 }));
            }
            var otroTipo = new TipoDocumento { Nombre = Store.Unique("T"), Tipo = TipoDoc.Remito, ModoImpresion = ModoImpresion.Impresora };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(otroTipo);
                ctx.SaveChanges();
                // Only the saved note's type changes, through a fresh context, so the facade has
                // to reload the note to see it.
                var r = ctx.EmptyRemitoSet.Single(x => x.IDDocumento == remito.IDDocumento);
                r.IDTipoDocumento = otroTipo.IDTipoDocumento;
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            // The refusal message names the type that is not set to print locally.
            Assert.Contains(otroTipo.Nombre, Assert.Throws<BusinessException>(() => facade.PrintRemito(remito.IDDocumento, remito.IDPOS.Value)).Message);
        }

        [Fact]
        public void ReprintsAreListedAndANewOneIsRefusedForAnUnknownDocumentMotiveOrPosOrWithTheRegisterClosed()
        {
            var ids = Store.Instalacion();
            Remito remito;
            MotivoReimpresionDocumento motivo;
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                var tipo = NuevoTipo(ctx, TipoDoc.Remito, ModoImpresion.Fiscal);
                // The note's type prints in Fiscal mode.
                remito = NuevoRemito(ctx, sucursal, tipo);
                var form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = sucursal.IDSucursal };
                motivo = new MotivoReimpresionDocumento { Motivo = "Papel trabado" };
                ctx.ApplyChanges(motivo);
                // Two copies of the note were printed on preprinted forms A-40 and A-41.
                ctx.ApplyChanges(new DocumentoFormulario { IDDocumento = remito.IDDocumento, Formulario = form, SeriePreImp = "A", NumeroPreImp = 40, NroVia = 1 });
                ctx.ApplyChanges(new DocumentoFormulario { IDDocumento = remito.IDDocumento, Formulario = form, SeriePreImp = "A", NumeroPreImp = 41, NroVia = 2 });
                ctx.SaveChanges();
            }
            // The context's user is the installation's user, so the reprint below is stamped with
            // the name the listing later shows.
            using (var ctx = Store.NewContext(new Usuario { IDUsuario = ids.Item1 }))
            {
                // A reprint record is written directly with original form number 39, for the
                // listing to read back.
                ctx.ApplyChanges(new ReimpresionDocumento { IDDocumento = remito.IDDocumento, IDPos = remito.IDPOS.Value, IDMotivo = motivo.IDMotivoReimpDoc, FechaHora = DateTime.Now, SeriePreImpOriginal = "A", NumeroPreImpOriginal = 39 });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            // Today's range, the branch, the POS and the note's type select exactly this reprint.
            // The note's series and number come back as "R" and 7, together with the motive, the
            // original 39 and the user's name.
            var reimpresion = Assert.Single(facade.GetReimprecionesdocumentos(DateTime.Today, DateTime.Today, ids.Item3, remito.IDPOS, remito.IDTipoDocumento));
            Assert.Equal(new object[] { "Papel trabado", "R", 7L, 39L, facade.CallerUser.NombreUsuario },
                new object[] { reimpresion.Motivo, reimpresion.SerieDocumento, reimpresion.NumeroDocumento, reimpresion.NumeroOriginal, reimpresion.UsuarioNombre });
            // Null dates with a type id that does not exist give no rows.
            Assert.Empty(facade.GetReimprecionesdocumentos(null, null, ids.Item3, remito.IDPOS, remito.IDTipoDocumento + 1000));
            // No note of that type is numbered 8, so a reprint by type, series and number is
            // refused.
            Assert.Throws<BusinessException>(() => facade.ReimprimirDocumento(remito.IDTipoDocumento, "r", 8, motivo.IDMotivoReimpDoc, remito.IDPOS.Value, "x"));
            // An unknown motive and an unknown POS are each refused as well.
            Assert.Throws<BusinessException>(() => facade.ReimprimirDocumento(remito.IDDocumento, motivo.IDMotivoReimpDoc + 1000, remito.IDPOS.Value, "x"));
            Assert.Throws<BusinessException>(() => facade.ReimprimirDocumento(remito.IDDocumento, motivo.IDMotivoReimpDoc, remito.IDPOS.Value + 1000, "x"));

            // The register of the POS has no opening: the reprint is refused and its voids are rolled back.
            var cerrada = Assert.Throws<BusinessException>(() => facade.ReimprimirDocumento(remito.IDTipoDocumento, "r", 7, motivo.IDMotivoReimpDoc, remito.IDPOS.Value, "Se trabó"));
            Assert.Equal(MileLio.Commons.Properties.ExceptionsMsgs.Caja_Cerrada, cerrada.Message);

            // The rollback is checked three ways: no form voids for the branch, both printed form
            // rows still present, and no last-reprint stamp on the note.
            Assert.Empty(facade.GetAnulacionesFormularios(null, null, new EntityID<Sucursal>(ids.Item3), null));
            using (var ctx = Store.NewContext())
            {
                Assert.Equal(2, ctx.DocumentoFormularioSet.Count(x => x.IDDocumento == remito.IDDocumento));
                Assert.Null(ctx.EmptyRemitoSet.Single(x => x.IDDocumento == remito.IDDocumento).UltimaReimpresion);
            }
        }

        [Fact]
        public void ReportLayoutsAndPrinterMapsAreConfigured()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var nombre = Store.Unique("Layout");
            var layout = new ReporteLayout { Nombre = nombre, Layout = new byte[] { 1, 2, 3 } };

            // The second layout's name extends the first's, and the lookup by nombre returns both,
            // the first then the second.
            facade.SaveReporteLayout(layout);
            facade.SaveReporteLayout(new ReporteLayout { Nombre = nombre + "b", Layout = new byte[] { 9 } });
            // StartTracking before the edit makes the next save an update of the stored bytes.
            var editado = (ReporteLayout)facade.GetAllReprteLayout(nombre, null, true).First();
            editado.StartTracking();
            editado.Layout = new byte[] { 4 };
            facade.SaveReporteLayout(editado);
            var guardados = facade.GetAllReprteLayout(nombre, null, true).Cast<ReporteLayout>().ToList();
            Assert.Equal(new[] { nombre, nombre + "b" }, guardados.Select(l => l.Nombre));
            Assert.Equal(new byte[] { 4 }, guardados[0].Layout);
            // The second layout is marked deleted and then handed to DeleteReporteLayout, which
            // leaves only the first.
            guardados[1].MarkAsDeleted();
            facade.DeleteReporteLayout(guardados[1]);
            Assert.Single(facade.GetAllReprteLayout(nombre, null, true));

            // A known plug-in id gives an ImpresoraFiscal instance; an unknown id gives null.
            Assert.IsType<ImpresoraFiscal>(facade.GetImprimible(ImpresoraFiscal.ID));
            Assert.Null(facade.GetImprimible(999));

            TipoDocumento tipo, manual;
            FormularioNumerador form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = ids.Item3 };
            POS pos = new POS { Numero = 1, IDSucursal = ids.Item3 };
            using (var ctx = Store.NewContext())
            {
                tipo = NuevoTipo(ctx, TipoDoc.Factura, ModoImpresion.Impresora);
                manual = NuevoTipo(ctx, TipoDoc.Factura, ModoImpresion.Disabled);
                ctx.ApplyChanges(pos);
                ctx.SaveChanges();
                // A document's report is built from the configured layout, whatever the document's type.
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // Built from the edited layout, the report for a RemitoInterno document holds the
                // layout's current bytes, { 4 }.
                var interno = new Remito { TipoDocumento = NuevoTipo(ctx, TipoDoc.RemitoInterno, ModoImpresion.Impresora) };
                Assert.Equal(new byte[] { 4 }, new DocumentoCommonMgr(ctx, null, sucursal.Empresa, sucursal).CreateDocumentReport(guardados[0], interno).Layout);
            }
            facade.SaveFormularioNumerador(form);
            string motivo;
            // A type whose printing is Disabled cannot print, and the reason names the type.
            Assert.False(facade.CanPrint(manual, out motivo, pos.IDPOS));
            Assert.Contains(manual.Nombre, motivo);

            // completo has a type, a stored layout and an existing virtual printer. sinReporte
            // asks for report printing with no layout.
            var completo = new MapeoImpresoraLocal { IDTipoDocumento = tipo.IDTipoDocumento, NombreImpresoraSistema = "Caja", IsImpresionReporte = true, IDReporteLayout = layout.IDReporteLayout, IDImpresoraVirtual = form.IDImpresora };
            var sinReporte = new MapeoImpresoraLocal { IsTicketCambio = true, NombreImpresoraSistema = "Ticket", IsImpresionReporte = true };
            // Only sinReporte comes back as a problem. The check adds no entry of its own for
            // either of the two types.
            var problemas = facade.CheckConfiguracionImpresoras(pos.GetEntityID(), new List<MapeoImpresoraLocal> { completo, sinReporte });
            Assert.Contains(sinReporte, problemas);
            Assert.DoesNotContain(completo, problemas);
            Assert.DoesNotContain(problemas, m => m.IDTipoDocumento == manual.IDTipoDocumento || m.IDTipoDocumento == tipo.IDTipoDocumento);
            // Pointing completo at a virtual printer id that does not exist makes it a problem.
            completo.IDImpresoraVirtual = -1;
            Assert.Contains(completo, facade.CheckConfiguracionImpresoras(pos.GetEntityID(), new List<MapeoImpresoraLocal> { completo }));
        }

        [Fact]
        public void FiscalFormsAreCreatedOncePerFiscalDocumentType()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            TipoDocumento fiscal;
            using (var ctx = Store.NewContext())
            {
                fiscal = NuevoTipo(ctx, TipoDoc.Factura, ModoImpresion.Fiscal);
                NuevoTipo(ctx, TipoDoc.Factura, ModoImpresion.Impresora);
            }

            // Running twice with number 3 still leaves one form for the fiscal type, named after
            // it plus " Fiscal 3", with NroUnicoEmpresa 3.
            facade.CreateFormulariosFiscales(new EntityID<Sucursal>(ids.Item3), 3);
            facade.CreateFormulariosFiscales(new EntityID<Sucursal>(ids.Item3), 3);
            // Two empty numerators are saved, then the first is passed in the second list to be
            // deleted. Only the second's id remains.
            var numeradores = new List<SucursalNumeradorDoc> { new SucursalNumeradorDoc(), new SucursalNumeradorDoc() };
            facade.SaveListaSucursalNumeradorDoc(numeradores, new List<SucursalNumeradorDoc>());
            facade.SaveListaSucursalNumeradorDoc(new List<SucursalNumeradorDoc>(), numeradores.Take(1).ToList());

            using (var ctx = Store.NewContext())
            {
                var forms = ctx.FormularioNumeradorSet.Where(x => x.IDSucursal == ids.Item3).ToList();
                var form = Assert.Single(forms, f => f.Nombre.StartsWith(fiscal.Nombre));
                Assert.Equal(fiscal.Nombre + " Fiscal 3", form.Nombre);
                Assert.Equal(3, form.NroUnicoEmpresa);
                // Every form of the branch is expected to be marked InternoSistema.
                Assert.DoesNotContain(forms, f => !f.InternoSistema);
                var ids2 = numeradores.Select(n => n.IDNumeradorSucursal).ToList();
                Assert.Equal(new[] { ids2[1] }, ctx.SucursalNumeradorDocSet.Where(n => ids2.Contains(n.IDNumeradorSucursal)).Select(n => n.IDNumeradorSucursal));
            }
        }

        [Fact]
        public void FormsAreVoidedByRangeOnceAndFoundByTheirNumber()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = ids.Item3 };
            facade.SaveFormularioNumerador(form);
            var pos = new POS { Numero = 2, IDSucursal = ids.Item3 };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pos);
                ctx.SaveChanges();
            }
            var serie = Store.Unique("S");

            // Voids numbers 5 to 7 of the series, both ends included, which gives three void
            // records made by the caller user.
            facade.AnularFormulario(DateTime.Now, serie, 5, 7, null, form.GetEntityID(), pos.GetEntityID(), "Rotos", null, false, false);

            var anuladas = facade.GetAnulacionesFormularios(null, null, null, pos.GetEntityID());
            Assert.Equal(new long[] { 5, 6, 7 }, anuladas.Select(a => a.NumeroOriginal));
            Assert.All(anuladas, a => Assert.Equal(facade.CallerUser.NombreUsuario, a.UsuarioNombre));
            // Number 6 lies inside the voided range and maps back to the form; 8 lies outside it
            // and gives null.
            Assert.Equal(form.IDImpresora, facade.GetFormularioNumerador(serie, 6).IDImpresora);
            Assert.Null(facade.GetFormularioNumerador(serie, 8));
            // A range that overlaps the already voided 7, and a range whose start is above its
            // end, are both refused. Neither adds a record, so the count stays 3.
            Assert.Throws<BusinessException>(() => facade.AnularFormulario(DateTime.Now, serie, 7, 9, null, form.GetEntityID(), pos.GetEntityID(), "", null, false, false));
            Assert.Throws<BusinessException>(() => facade.AnularFormulario(DateTime.Now, serie, 9, 8, null, form.GetEntityID(), pos.GetEntityID(), "", null, false, false));
            Assert.Equal(3, facade.GetAnulacionesFormularios(null, null, null, pos.GetEntityID()).Count);
        }

        [Fact]
        public void FormControlListsPrintedAndVoidedFormsOfTheBranch()
        {
            var ids = Store.Instalacion();
            Sucursal sucursal;
            Remito remito;
            FormularioNumerador form;
            DocumentoFormulario impreso;
            AnulacionFormulario anulada;
            using (var ctx = Store.NewContext())
            {
                sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                remito = NuevoRemito(ctx, sucursal, NuevoTipo(ctx, TipoDoc.Remito, ModoImpresion.Impresora));
                form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = sucursal.IDSucursal };
                // The note was printed as copy 2 on form C-7, and form C-8 was voided at its POS
                // today.
                impreso = new DocumentoFormulario { IDDocumento = remito.IDDocumento, Formulario = form, SeriePreImp = "C", NumeroPreImp = 7, NroVia = 2 };
                anulada = new AnulacionFormulario { Formulario = form, IDPOS = remito.IDPOS.Value, SeriePreImpOriginal = "C", NumeroPreImpOriginal = 8, FechaHora = DateTime.Today };
                ctx.ApplyChanges(impreso); ctx.ApplyChanges(anulada);
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // Filtering by branch, form and series "C" gives the printed row first and the void
            // second.
            var filas = facade.GetControlFormularios(sucursal.GetEntityID(), form.GetEntityID(), null, null, "C", null, null);
            Assert.Equal(new[] { TipoRegistroControl.Registrado, TipoRegistroControl.Anulado }, filas.Select(f => f.TipoRegistro).ToArray());
            Assert.Equal(new[] { impreso.IDDocumentoFormulario, anulada.IDAnulacionFormulario }, filas.Select(f => f.IDDocFormularioOAnulacion));
            Assert.Equal(remito.IDTipoDocumento, filas[0].IDTipoDocumento);
            Assert.Equal(2, filas[0].NumeroVia);
            // The printed row carries the note's internal series and number, formatted by
            // Documento.GetSerieYNumero.
            Assert.Equal(Documento.GetSerieYNumero(remito.SerieInterna, remito.NumeroInterno), filas[0].SerieYNumeroInterno);
            Assert.Equal(DateTime.Today, filas[1].FechaImpresion);
            // Filtering by today's date and number 8 finds only the void.
            Assert.Equal(anulada.IDAnulacionFormulario, Assert.Single(facade.GetControlFormularios(null, form.GetEntityID(), DateTime.Today, null, null, 8, null)).IDDocFormularioOAnulacion);
            // A branch of another installation sees none of this form's rows.
            Assert.Empty(facade.GetControlFormularios(new EntityID<Sucursal>(Store.Instalacion().Item3), form.GetEntityID(), null, null, null, null, null));
        }

        [Fact]
        public void FormsAreRenumberedVoidsRedatedAndRemovedVoidsDeleted()
        {
            var ids = Store.Instalacion();
            DocumentoFormulario impreso, manual;
            AnulacionFormulario anulada, quitada;
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // The two notes share one form but differ in type mode. The first keeps
                // TipoDocImpresion from NuevoTipo, while the second's type is switched to Remito
                // before the next save in this context.
                var tipo = NuevoTipo(ctx, TipoDoc.Remito, ModoImpresion.Impresora);
                var tipoRemito = NuevoTipo(ctx, TipoDoc.Remito, ModoImpresion.Impresora);
                tipoRemito.Modo = ModoTipoDocumento.Remito;
                var remito = NuevoRemito(ctx, sucursal, tipo);
                var otro = NuevoRemito(ctx, sucursal, tipoRemito);
                var form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = sucursal.IDSucursal };
                impreso = new DocumentoFormulario { IDDocumento = remito.IDDocumento, Formulario = form, SeriePreImp = "A", NumeroPreImp = 1, NroVia = 1 };
                manual = new DocumentoFormulario { IDDocumento = otro.IDDocumento, Formulario = form, SeriePreImp = "A", NumeroPreImp = 2, NroVia = 1 };
                anulada = new AnulacionFormulario { Formulario = form, IDPOS = remito.IDPOS.Value, SeriePreImpOriginal = "A", NumeroPreImpOriginal = 3, FechaHora = DateTime.Today };
                quitada = new AnulacionFormulario { Formulario = form, IDPOS = remito.IDPOS.Value, SeriePreImpOriginal = "A", NumeroPreImpOriginal = 4, FechaHora = DateTime.Today };
                ctx.ApplyChanges(impreso); ctx.ApplyChanges(manual); ctx.ApplyChanges(anulada); ctx.ApplyChanges(quitada);
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var ayer = DateTime.Today.AddDays(-1);

            // Both printed forms move to series B, as numbers 11 and 12, and the void is re-dated
            // to yesterday.
            facade.RenumararFormularios(new List<VWControlFormularios>
            {
                new VWControlFormularios { TipoRegistro = TipoRegistroControl.DocumentoFormulario, IDDocFormularioOAnulacion = impreso.IDDocumentoFormulario, SeriePreImpresa = "B", NumeroPreImpreso = 11 },
                new VWControlFormularios { TipoRegistro = TipoRegistroControl.DocumentoFormulario, IDDocFormularioOAnulacion = manual.IDDocumentoFormulario, SeriePreImpresa = "B", NumeroPreImpreso = 12 },
                new VWControlFormularios { TipoRegistro = TipoRegistroControl.AnulacionFormulario, IDDocFormularioOAnulacion = anulada.IDAnulacionFormulario, FechaImpresion = ayer },
            }, new List<VWControlFormularios>());
            // Apart: Effort 1.1.4 blocks a read of a table that the same transaction has written (re-dated voids, then removed ones).
            facade.RenumararFormularios(new List<VWControlFormularios>(), new List<VWControlFormularios> { new VWControlFormularios { IDDocFormularioOAnulacion = quitada.IDAnulacionFormulario } });

            using (var ctx = Store.NewContext())
            {
                // Include loads each form row's document, so the form's numbering can be compared
                // with the document's internal numbering.
                var f1 = ctx.EmptyDocumentoFormularioSet.Include("Documento").Single(x => x.IDDocumentoFormulario == impreso.IDDocumentoFormulario);
                var f2 = ctx.EmptyDocumentoFormularioSet.Include("Documento").Single(x => x.IDDocumentoFormulario == manual.IDDocumentoFormulario);
                Assert.Equal("B-11", Documento.GetSerieYNumero(f1.SeriePreImp, f1.NumeroPreImp));
                // For the print-mode type the document's internal series and number follow the
                // form to B-11, and both renumbering flags end cleared.
                Assert.Equal("B-11", Documento.GetSerieYNumero(f1.Documento.SerieInterna, f1.Documento.NumeroInterno));
                Assert.False(f1.Renumerando || f1.Documento.Renumerando);
                Assert.Null(f1.Documento.Dato4);
                // The Remito-mode note gets form number 12 but keeps its internal number 7.
                Assert.Equal(12, f2.NumeroPreImp);
                Assert.Equal(7, f2.Documento.NumeroInterno);
                // The re-dated void now holds yesterday's date, and the void passed in the second
                // list is gone.
                Assert.Equal(ayer, ctx.AnulacionFormularioSet.Single(x => x.IDAnulacionFormulario == anulada.IDAnulacionFormulario).FechaHora);
                Assert.False(ctx.AnulacionFormularioSet.Any(x => x.IDAnulacionFormulario == quitada.IDAnulacionFormulario));
            }
        }

        [Fact]
        public void NotificationIsTakenClosedReopenedAndReassignedByTheReceivingBranch()
        {
            var origen = Store.Instalacion();
            var destino = Store.Instalacion();
            var otro = Store.Instalacion();
            var emisor = new CommonFacade(origen.Item1, origen.Item2, origen.Item3);
            var receptor = new CommonFacade(destino.Item1, destino.Item2, destino.Item3);
            var titulo = Store.Unique("Aviso");
            // The message goes from the origin installation's branch to the destination
            // installation's branch.
            emisor.CreateNotificacionMensaje(TipoDestinatarioMensaje.Sucursal, titulo, "Llegó mercadería", origen.Item2, origen.Item3, destino.Item3, null, null, null);
            // The same title with an empty body and no destination branch is refused.
            Assert.Throws<BusinessException>(() => emisor.CreateNotificacionMensaje(TipoDestinatarioMensaje.Sucursal, titulo, "", origen.Item2, origen.Item3, null, null, null, null));

            // The receiving branch counts one new message until it takes it. Taking it assigns the
            // message to that caller user.
            Assert.Equal(1, receptor.CountNewNotifications());
            var id = Assert.Single(emisor.GetNotificacionesOutbox(NotificationFilterType.ALL, null, null)).ID;
            receptor.TomarNotificacion(id);
            Assert.Equal(0, receptor.CountNewNotifications());
            var fila = Assert.Single(receptor.GetNotificacionesInbox(NotificationFilterType.ASIGNADAS_A_MI, null, null, false));
            var usuario = receptor.CallerUser.NombreUsuario;
            // Each installation's company is named "Empresa" and its branch "Sucursal", so origin
            // and destination show the same name. The one action so far belongs to the taking
            // user.
            Assert.Equal(new[] { "Empresa", "Sucursal", "Sucursal", usuario, usuario }, new[] { fila.Empresa, fila.SucursalOrigen, fila.SucursalDestino, fila.UsuarioAsignado, fila.Acciones.Single().Usuario });

            // A closed message leaves the last-N list and cannot be closed again; reopening it
            // sets Reabierta.
            var cerrada = receptor.CerrarNotificacion(id, "Recibida");
            Assert.Equal(EstadoNotificacion.Cerrada, cerrada.EstadoNotificacion);
            Assert.Empty(receptor.GetLastNNotificaciones(5));
            Assert.Throws<BusinessException>(() => receptor.CerrarNotificacion(id, "otra vez"));
            Assert.Equal(EstadoNotificacion.Reabierta, receptor.ReabrirNotificacion(id, "Faltó algo").EstadoNotificacion);

            // Reassigning to the third installation's user keeps the message Reabierta and removes
            // it from this user's assigned inbox.
            var reasignada = receptor.NotificationUsuarioAsignadoChanged(id, otro.Item1, "Para vos");
            Assert.Equal(EstadoNotificacion.Reabierta, reasignada.EstadoNotificacion);
            Assert.Empty(receptor.GetNotificacionesInbox(NotificationFilterType.ASIGNADAS_A_MI, null, null, false));
            // The actions that carry a comment come back in the order they were made: close,
            // reopen, reassign.
            Assert.Equal(new[] { "Recibida", "Faltó algo", "Para vos" }, reasignada.Acciones.Select(a => a.Comentarios).Where(c => c != null));
        }
    }
}

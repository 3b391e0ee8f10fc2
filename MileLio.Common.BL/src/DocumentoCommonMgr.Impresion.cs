/*
 * Prepares documents for printing and sends them to a printer, either through a stored report
 * layout rendered with XtraReport or through an Imprimible implementation chosen by ID.
 * PreparePrintDocument runs first. It resolves the local printer mapping for the document type,
 * checks the numerator setup, optionally stores a manual series and number, and calls the
 * PrepareForPrint stored procedure. The mapping it returns is what the print methods take. Each
 * RealPrintDocument overload picks the report or custom path from the mapping's flags. Both paths
 * repeat the output once per copy up to CantViasImprimir, passing the copy number and that copy's
 * label from the ';'-separated TextoVias.
 */
using System;
using System.Linq;
using DevExpress.XtraReports.UI;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Properties;
using MileLio.Reports;
using MileLio.Reports.Documentos;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
	public partial class DocumentoCommonMgr : BLManager
	{
		#region Public methods
		/// <summary>
		/// Returns the mapping found for the document type, which can be null when the print mode
		/// is Disabled and no mapping exists. After the checks pass, PrepareForPrint is called
		/// whether or not the document will be physically printed.
		/// </summary>
		public MapeoImpresoraLocal PreparePrintDocument(EntityID<Documento> documento,
			EntityID<TipoDocumento> tipoDocumento, EntityID<POS> idPos, int cantLineas,
			DateTime? fechaDocumentoManual = null, string serieInternaManual = null, long? numeroInternoManual = null,
			bool doNotUpdateNumerador = false)
		{
			if (documento == null)
				throw new ArgumentNullException("documento");
			if (tipoDocumento == null)
				throw new ArgumentNullException("tipoDocumento");

			//Buscamos el MapeoImpresora Local que tenga seteado ProximaImpresion
			var mapeoImpresora = new ConfiguracionCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).FindMapeoImpresoraLocal(tipoDocumento);

			//Verificar que el tipo de documento sea de impresión REPORTE o CUSTOMIZADA. Si no, no se permite imprimir.
			var modoImpresion = (ModoImpresion)Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == tipoDocumento.ID)
				.Select(x => x.tModoImpresion).Single();
			// Any mode other than Disabled needs both a printer mapping and a FormularioNumerador
			// for the mapping's virtual printer. If either is missing, the method stops before
			// anything is written. The Single above throws when the document type ID does not
			// exist.
			if (modoImpresion != ModoImpresion.Disabled) {
				if (mapeoImpresora == null) {
					var tipoDocNombre = Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == tipoDocumento.ID)
						.Select(x => x.Nombre).FirstOrDefault();
					throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound,
						tipoDocNombre), ExceptionType.Local);
				}
				//Lo mismo para Numerador
				var formularioNumerador = Context.EmptyFormularioNumeradorSet.Where(x => x.IDImpresora == mapeoImpresora.IDImpresoraVirtual).FirstOrDefault();
				if (formularioNumerador == null)
					throw new BusinessException(Messages.ConfiguracionImpresoras_Error, ExceptionType.Local);
			}

			// A manual date replaces both the print date and the document date. Otherwise the
			// print date is the clock time and the document date comes from
			// CommonFacade.FechaActual.
			var fechaImpresion = DateTime.Now;
			var fechaDocumento = CommonFacade.FechaActual();
			if (fechaDocumentoManual.HasValue) {
				fechaImpresion = fechaDocumentoManual.Value;
				fechaDocumento = fechaDocumentoManual.Value;
			}
			// The manual series and number are used only when both are supplied and
			// doNotUpdateNumerador is false. For example, serie "B" with a null number is ignored
			// entirely.
			bool mustUpdateSerieNumero = !doNotUpdateNumerador
				&& !serieInternaManual.IsNullOrWhiteSpace() && numeroInternoManual.HasValue;
			// Writing the manual number to the numerator later needs the mapping's virtual
			// printer, so a missing mapping is rejected here even when the print mode is Disabled.
			if (mustUpdateSerieNumero && mapeoImpresora == null) {
				var tipoDocNombre = Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == tipoDocumento.ID)
						.Select(x => x.Nombre).FirstOrDefault();
				throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_MapeoImpresoraNotFound,
						tipoDocNombre), ExceptionType.Local);
			}
			// The document row is saved with the manual series and number before the stored
			// procedure is called.
			if (mustUpdateSerieNumero) {
				var doc = Context.EmptyDocumentoSet.Where(x => x.IDDocumento == documento.ID).First();
				doc.StartTracking();
				doc.SerieInterna = serieInternaManual;
				doc.NumeroInterno = numeroInternoManual.Value;
				Context.ApplyChanges(doc);
				Context.SaveChanges();
			}

			// Without a mapping, the procedure receives -1 as ID_Impresora.
			Context.ExecuteStoreProcedure("PrepareForPrint", 30,
				 new StoredProcedureParameter("ID_Documento", documento.ID),
				 new StoredProcedureParameter("ID_POS", idPos.ID),
				 new StoredProcedureParameter("Fecha_Impresion", fechaImpresion),
				 new StoredProcedureParameter("Fecha_Documento", fechaDocumento),
				 new StoredProcedureParameter("ID_Impresora", mapeoImpresora != null ? mapeoImpresora.IDImpresoraVirtual : -1),
				 new StoredProcedureParameter("ID_Usuario_Creacion", this.CallerUser.ID),
				 new StoredProcedureParameter("Fecha_Creacion", DateTime.Now),
				 new StoredProcedureParameter("Cant_Lineas_Doc", cantLineas));

			// Records the manual series and number as the last printed values on the printer's
			// numerator. The change is applied to the context, but SaveChanges is not called in
			// this method.
			if (mustUpdateSerieNumero) {
				var fn = Context.FormularioNumeradorSet.Where(x => x.IDImpresora == mapeoImpresora.IDImpresoraVirtual).First();
				fn.StartTracking();
				fn.UltimaSerieImpresa = serieInternaManual;
				fn.UltimoNumeroImpreso = numeroInternoManual;
				Context.ApplyChanges(fn);
			}

			return mapeoImpresora;
		}

		/// <summary>
		/// Prints only when the document type's Modo is TipoDocImpresion; for any other Modo it
		/// returns without printing. A Disabled print mode is rejected before that check, and a
		/// mapping that is neither report nor custom is rejected inside it.
		/// </summary>
		public void RealPrintDocument(IDocumentoSelectionData documento, TipoDocumento tipoDoc, MapeoImpresoraLocal mapeoImpresora)
		{
			if (tipoDoc == null)
				throw new ArgumentNullException("tipoDoc");
			if (documento == null)
				throw new ArgumentNullException("documento");
			if (tipoDoc.ModoImpresion == ModoImpresion.Disabled)
				throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDoc.Nombre),
					ExceptionType.SellItem);
			if (tipoDoc.Modo == ModoTipoDocumento.TipoDocImpresion) {
				// The report path needs IDReporteLayout to have a value and a matching
				// ReporteLayout row. A missing row raises an error that names the layout ID.
				if (mapeoImpresora.IsImpresionReporte) {
					var reporteLayout = Context.EmptyReporteLayoutSet
						.Where(x => x.IDReporteLayout == mapeoImpresora.IDReporteLayout.Value).FirstOrDefault();
					if (reporteLayout == null)
						throw new BusinessException(
							string.Format("!!! Error al Imprimir el Documento. No se encontró el Reporte {0}. Vaya a la configuración de Impresoras y configure el reporte de impresión correspondiente.", mapeoImpresora.IDReporteLayout), ExceptionType.SellItem);
					PrintDocumentWithReporteLayout(reporteLayout, documento, tipoDoc, mapeoImpresora);
				} else if (mapeoImpresora.IsImpresionCustomizada) {
					PrintDocumentWithCustomDll(documento, tipoDoc, mapeoImpresora);
				} else {
					throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, tipoDoc.Nombre),
						ExceptionType.SellItem);
				}
			}
		}
		/// <summary>
		/// Builds the report once and prints it again for each copy from 1 to CantViasImprimir, so
		/// a count of zero prints nothing. The using block disposes the report after the last copy.
		/// </summary>
		private void PrintDocumentWithReporteLayout(ReporteLayout reporteLayout, IDocumentoSelectionData documento,
			TipoDocumento tipoDoc, MapeoImpresoraLocal mapeoImpresora)
		{
			if (mapeoImpresora == null)
				throw new ArgumentNullException("mapeoImpresora");
			using (var reporte = CreateDocumentReport(reporteLayout, documento, tipoDoc)) {
				// With TextoVias "ORIGINAL;COPIA" and three copies, copy 1 gets "ORIGINAL", copy 2
				// gets "COPIA" and copy 3 gets an empty label. A null TextoVias gives every copy
				// an empty label.
				var textoVias = tipoDoc.TextoVias != null ? tipoDoc.TextoVias.Split(';') : null;
				for (int c = 1; c <= tipoDoc.CantViasImprimir; c++) {
					if (reporte.Parameters["NroVia"] != null)
						reporte.Parameters["NroVia"].Value = c;
					// Any exception while setting TextoVia is swallowed, so the copy still prints
					// without its label.
					try {
						if (reporte.Parameters["TextoVia"] != null)
							reporte.Parameters["TextoVia"].Value = textoVias != null && textoVias.Length >= c ? textoVias[c - 1] : "";
					} catch {}
					// CreateDocument is called for every copy so the pages are regenerated with
					// that copy's NroVia and TextoVia before printing.
					reporte.CreateDocument();
					reporte.Print(mapeoImpresora.NombreImpresoraSistema);
				}
			}
		}

		/// <summary>
		/// Loads the stored layout into a blank XtraReport and binds it to a one-item list holding
		/// the document, so the layout's fields read from that object. RequestParameters false
		/// suppresses the parameter prompt. Parameters the layout lacks are skipped.
		/// </summary>
		public XtraReport CreateDocumentReport(ReporteLayout reporteLayout, IDocumentoSelectionData documento, TipoDocumento tipoDoc)
		{
			XtraReport rep = null;
			rep = new XtraReport();
			ReportsUtils.LoadLayout(reporteLayout.Layout, rep);
			IList dataSource = new ArrayList();
			dataSource.Add(documento);
			rep.DataSource = dataSource;
			rep.RequestParameters = false;
			if (rep.Parameters["TextoLinea"] != null)
				rep.Parameters["TextoLinea"].Value = "";
			if (rep.Parameters["NroVia"] != null)
				rep.Parameters["NroVia"].Value = 1;
			if (rep.Parameters["TextoLinea"] != null)
				rep.Parameters["TextoLinea"].Value = "";
			return rep;
		}

		/// <summary>
		/// The Imprimible instance comes fresh from GetImprimible, so options set here apply only
		/// to this print. ImplImprimible must have a value.
		/// </summary>
		private void PrintDocumentWithCustomDll(IDocumentoSelectionData documento, TipoDocumento tipoDoc,
			MapeoImpresoraLocal mapeoImpresora)
		{
			if (mapeoImpresora == null)
				throw new ArgumentNullException("mapeoImpresora");
			var imprimible = GetImprimible(mapeoImpresora.ImplImprimible.Value);
			if (imprimible == null)
				throw new BusinessException(string.Format(Messages.ImpresionDocs_DLLNotFound,
					tipoDoc.Nombre, mapeoImpresora.ImplImprimible.Value),
					ExceptionType.SellItem);

			//Si está seteado ImprimibleOpciones, las seteamos
			if (!mapeoImpresora.ImprimibleOpciones.IsNullOrWhiteSpace()) {
				// Entries are split at the first '=': "Copias=2;Modo=a=b" gives (Copias, 2) and
				// (Modo, a=b). Empty entries are dropped, and every remaining entry must contain
				// '=', because Substring throws otherwise.
				var customOpciones = mapeoImpresora.ImprimibleOpciones.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				var customOpcionDict = new List<Tuple<string, string>>();
				foreach (var op in customOpciones) {
					var key = op.Substring(0, op.IndexOf('='));
					var value = op.Substring(op.IndexOf('=') + 1);
					customOpcionDict.Add(new Tuple<string, string>(key, value));
				}
				imprimible.SetCustomizableProperties(customOpcionDict);
			}

			//GET Footers de config
			var configCommons = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
			// Footer lines are read once and passed with every invoice copy.
			var footers = configCommons.GetFacturaFooterLines();
			var textoVias = tipoDoc.TextoVias != null ? tipoDoc.TextoVias.Split(';') : null;

			// Invoices and remitos receive the copy number and label. A vale prints once per copy
			// without either, and a document of any other kind prints nothing.
			for (int c = 1; c <= tipoDoc.CantViasImprimir; c++) {
				if (documento is IFactura)
					imprimible.PrintFactura(documento as IFactura, c, textoVias != null && textoVias.Length >= c ? textoVias[c - 1] : "", mapeoImpresora.NombreImpresoraSistema,
						footers, mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora, 1);
				else if (documento is IRemito)
					imprimible.PrintRemito(documento as IRemito, c, textoVias != null && textoVias.Length >= c ? textoVias[c - 1] : "", mapeoImpresora.NombreImpresoraSistema,
						mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora);
				else if (documento is IVale)
					imprimible.PrintVale(documento as IVale, mapeoImpresora.NombreImpresoraSistema,
						mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora);
			}
		}

		/// <summary>
		/// Imprime Documento
		/// </summary>
		public void RealPrintDocument(Documento documento, MapeoImpresoraLocal mapeoImpresora)
		{
			// If no layout row is found, reporteLayout stays null and CreateDocumentReport falls
			// back to the built-in report class for the document's type.
			if (mapeoImpresora.IsImpresionReporte) {
				var reporteLayout = Context.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == mapeoImpresora.IDReporteLayout).FirstOrDefault();
				PrintDocumentWithReporteLayout(reporteLayout, documento, mapeoImpresora);
			} else if (mapeoImpresora.IsImpresionCustomizada)
				PrintDocumentWithCustomDll(documento, mapeoImpresora);
			else
				throw new BusinessException(string.Format(Messages.ConfiguracionImpresoras_TipoDocNotConfiguredForPrinting, documento.TipoDocumento.Nombre), ExceptionType.SellItem);
		}

		/// <summary>
		/// Picks a built-in report class from the document type, but a non-null layout replaces it
		/// with a blank XtraReport loaded from that layout. The document is the only item of the
		/// data source.
		/// </summary>
		public XtraReport CreateDocumentReport(ReporteLayout reporteLayout, Documento documento)
		{
			XtraReport rep = null;
			if (documento.TipoDocumento.Tipo == TipoDoc.Factura)
				rep = new FacturaReport();
			if (documento.TipoDocumento.Tipo == TipoDoc.Vale)
				rep = new ValeReport();
			if (documento.TipoDocumento.Tipo == TipoDoc.Remito)
				rep = new RemitoReport();
			if (documento.TipoDocumento.Tipo == TipoDoc.Pedido)
				rep = new PedidoReport();
			if (reporteLayout != null) {
				rep = new XtraReport();
				ReportsUtils.LoadLayout(reporteLayout.Layout, rep);
			}

			IList dataSource = new ArrayList();
			dataSource.Add(documento);
			rep.DataSource = dataSource;
			rep.RequestParameters = false;
			if (rep.Parameters["NroVia"] != null)
				rep.Parameters["NroVia"].Value = 1;
			if (rep.Parameters["TextoLinea"] != null)
				rep.Parameters["TextoLinea"].Value = "";
			return rep;
		}

		/// <summary>
		/// Runs the same per-copy loop as the other overload, with the copy count and labels read
		/// from the document's own TipoDocumento.
		/// </summary>
		private void PrintDocumentWithReporteLayout(ReporteLayout reporteLayout, Documento documento, MapeoImpresoraLocal mapeoImpresora)
		{
			if (mapeoImpresora == null)
				throw new ArgumentNullException("mapeoImpresora");

			var reporte = CreateDocumentReport(reporteLayout, documento);
			var textoVias = documento.TipoDocumento.TextoVias != null ? documento.TipoDocumento.TextoVias.Split(';') : null;
			for (int c = 1; c <= documento.TipoDocumento.CantViasImprimir; c++) {
				if (reporte.Parameters["NroVia"] != null)
					reporte.Parameters["NroVia"].Value = c;
				try {
					if (reporte.Parameters["TextoVia"] != null)
						reporte.Parameters["TextoVia"].Value = textoVias != null && textoVias.Length >= c ? textoVias[c - 1] : "";
				} catch { }

				reporte.CreateDocument();
				reporte.Print(mapeoImpresora.NombreImpresoraSistema);
			}
		}

		/// <summary>
		/// Unlike the other overload, this one reloads the invoice footers for each copy inside the
		/// loop.
		/// </summary>
		private void PrintDocumentWithCustomDll(Documento documento, MapeoImpresoraLocal mapeoImpresora)
		{
			if (mapeoImpresora == null)
				throw new ArgumentNullException("mapeoImpresora");
			var imprimible = GetImprimible(mapeoImpresora.ImplImprimible.Value);
			if (imprimible == null)
				throw new BusinessException(string.Format(Messages.ImpresionDocs_DLLNotFound,
					documento.TipoDocumento.Nombre, mapeoImpresora.ImplImprimible.Value),
					ExceptionType.SellItem);

			//Si está seteado ImprimibleOpciones, las seteamos
			if (!mapeoImpresora.ImprimibleOpciones.IsNullOrWhiteSpace()) {
				var customOpciones = mapeoImpresora.ImprimibleOpciones.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				var customOpcionDict = new List<Tuple<string, string>>();
				foreach (var op in customOpciones) {
					var key = op.Substring(0, op.IndexOf('='));
					var value = op.Substring(op.IndexOf('=') + 1);
					customOpcionDict.Add(new Tuple<string, string>(key, value));
				}
				imprimible.SetCustomizableProperties(customOpcionDict);
			}

			var textoVias = documento.TipoDocumento.TextoVias != null ? documento.TipoDocumento.TextoVias.Split(';') : null;
			for (int c = 1; c <= documento.TipoDocumento.CantViasImprimir; c++) {
				if (documento is IFactura) {
					var configCommons = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);
					var footers = configCommons.GetFacturaFooterLines();
					imprimible.PrintFactura(documento as IFactura, c, textoVias != null && textoVias.Length >= c ? textoVias[c - 1] : "", mapeoImpresora.NombreImpresoraSistema,
						footers, mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora, 1);
				} else if (documento is IRemito)
					imprimible.PrintRemito(documento as IRemito, c, textoVias != null && textoVias.Length >= c ? textoVias[c - 1] : "", mapeoImpresora.NombreImpresoraSistema,
						mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora);
				else if (documento is IVale)
					imprimible.PrintVale(documento as IVale, mapeoImpresora.NombreImpresoraSistema,
						mapeoImpresora.ModeloImpresora, mapeoImpresora.NumeroSerieImpresora, mapeoImpresora.PuertoImpresora);
			}
		}

		#endregion

	}
}

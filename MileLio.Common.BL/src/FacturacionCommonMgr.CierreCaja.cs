using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Entities;
using MileLio.Reports.ListadosOperativos.Adapters;
using MileLio.Commons.Utils;
using System.Transactions;
using MileLio.Commons.Exceptions;
using MileLio.Commons;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
        #region Cierre de Caja Documentos Pre Impresos Control
        /// <summary>
        /// Throws if the ID is null or no count has that ID. The returned object shares the
        /// movement list that is built up here, so rows added after the list is assigned still
        /// reach the report.
        /// </summary>
        public CierreDeCajaData CreateCierreCajaDataForPrintArqueo(EntityID<ArqueoCaja> arqueoID)
        {
            #region Initial checks

            if (arqueoID == null)
                throw new ArgumentNullException("arqueoID");

            #endregion

            var monedasAux = Context.EmptyMonedaSet.ToList();
            var tipoMedioPagosAux = Context.EmptyTipoMedioPagoSet.ToList();

            // The eager includes load the count's values and the opening with its values, so the
            // loops near the end work on data that is already loaded.
            ArqueoCaja arqueo = Context.ArqueoCajaSet.Include(x => x.Valores).
                                                      Include(x => x.AperturaCaja).
                                                      Include(x => x.AperturaCaja.Valores).
                                                      Where(x => x.IDArqueoCaja == arqueoID.ID).FirstOrDefault();
            if (arqueo == null)
                throw new EntityNotFoundException(typeof(ArqueoCaja), arqueoID.ID);

            // Loads the opening user's employee and the register with its POS terminals only when
            // they are not loaded yet; the POS list is needed to filter voided forms.
            Context.LoadPropertiesIfNull(arqueo.AperturaCaja, x => x.Usuario.Empleado);
            Context.LoadPropertiesIfNull(arqueo, x => x.Caja);
            Context.LoadPropertiesIfNull(arqueo, x => x.Caja.POSs);

            var movimientosCaja = new List<VW_Movimientos_Caja>();
            // An opening count is itself the opening, so its movements are matched on its own ID.
            // Any other count uses its linked opening. Both cases keep only movements up to the
            // count's timestamp.
            if (arqueo.TipoArqueo == TipoArqueo.Apertura)
                movimientosCaja = Context.VW_Movimientos_Caja.Where(x => x.ID_Arqueo_Apertura == arqueo.ID && x.Fecha_Hora <= arqueo.Fecha).ToList();
            else
            {
                // Movements of the opening this count belongs to, cut off at the count's time.
                movimientosCaja = Context.VW_Movimientos_Caja.Where(x => x.ID_Arqueo_Apertura == arqueo.AperturaCaja.ID && x.Fecha_Hora <= arqueo.Fecha).ToList();
                // IDs of the register's POS terminals, used to keep only voids made on this
                // register.
                long[] idsPosCaja = arqueo.Caja.POSs.Select(x => x.IDPOS).ToArray();
                // A void qualifies if it is tied to this opening or falls between the opening time
                // and the count time, and in both cases it must come from one of the register's
                // terminals.
                var anulaciones = Context.EmptyAnulacionFormularioSet.Include(x => x.MotivoReimpresionDocumento).Include(x => x.POS.Sucursal)
                    .Where(x => x.IDArqueoApertura == arqueo.AperturaCaja.ID || (x.FechaHora >= arqueo.AperturaCaja.Fecha && x.FechaHora <= arqueo.Fecha))
                    .Where(x => idsPosCaja.Contains(x.IDPOS));

                // Each void becomes a movement row with no amount and the AF code. The description
                // joins the form serial/number, an optional reason extension, the comments (or the
                // reason name when the comments are empty) and the two IDs. For example, form "F1"
                // with no extension, comment "Roto", ID 45 and type 7 gives "F1 Roto (45-7)".
                // Manual is true only when both IDs are -1. The type is that of the document
                // printed on the voided form (same form, series and number), or -1 if none was.
                var anulacionesList = anulaciones.ToList();
                var idsFormAnulados = anulacionesList.Select(x => x.IDFormulario).Distinct().ToList();
                var nrosAnulados = anulacionesList.Select(x => x.NumeroPreImpOriginal).Distinct().ToList();
                var docsAnulados = Context.EmptyDocumentoFormularioSet
                    .Where(d => idsFormAnulados.Contains(d.IDFormulario) && nrosAnulados.Contains(d.NumeroPreImp))
                    .Select(d => new { d.IDFormulario, d.SeriePreImp, d.NumeroPreImp, d.Documento.IDTipoDocumento }).ToList();
                Func<AnulacionFormulario, long> tipoDocAnulado = a => docsAnulados
                    .Where(d => d.IDFormulario == a.IDFormulario && d.SeriePreImp == a.SeriePreImpOriginal && d.NumeroPreImp == a.NumeroPreImpOriginal)
                    .Select(d => d.IDTipoDocumento).DefaultIfEmpty(-1).First();
                anulacionesList.ForEach(x =>
                    movimientosCaja.Add(new VW_Movimientos_Caja
                    {
                        IDEmpresa = x.POS.Sucursal.IDEmpresa,
                        ID = x.IDAnulacionFormulario,
                        ID_Documento = x.IDAnulacionFormulario,
                        Nombre_Ticket = x.NombreTicket,
                        Tipo_Doc_Codigo = TipoMovimientoCaja_AF,
                        ID_Tipo_Mov_Caja = -1,
                        Tipo_Mov_Caja_Codigo = TipoMovimientoCaja_AF,
                        Tipo_Mov_Caja_Nombre = "Anulacion de Formulario",

                        Descripcion =
                            string.Format("{0} {1}{2} ({3}-{4})", x.FormularioSerieYNumero,
                                      string.IsNullOrEmpty(x.MotivoReimpresionDocumento.ExtMotivoAnulacion)
                                        ? string.Empty
                                        : string.Format("{0} ", x.MotivoReimpresionDocumento.ExtMotivoAnulacion),
                                      x.Comentarios.DefaultIfNullOrEmpty(x.MotivoReimpresionDocumento.Motivo),
                                      x.IDAnulacionFormulario, tipoDocAnulado(x)).Trim(),
                        Manual = x.IDAnulacionFormulario == -1 && tipoDocAnulado(x) == -1,
                        Fecha_Hora = x.FechaHora,
                        ReportGroup = "3 - Otros Movimientos"
                    }));

                var valesAutogenerados = Context.EmptyFacturaSet.Where(x =>
                                            x.IDArqueoApertura == arqueo.IDAperturaCaja && x.ValeAutoGenerado != null);


                // Runs as one query. The first linked form supplies the pre-printed number and
                // series, or defaults when the invoice has none.
                var valesAutoGeneradosList = valesAutogenerados.Select(x =>
                    new
                    {
                        Monto = x.ValeAutoGenerado.MontoIVAInc,
                        MonedaSimbolo = x.ValeAutoGenerado.Moneda.Simbolo,
                        TipoDoc = x.ValeAutoGenerado.TipoDocumento.Nombre,
                        FechaHora = x.FechaDocumento,
                        Descripcion = x.ValeAutoGenerado.Comentarios,
                        SerieInterna = x.ValeAutoGenerado.SerieInterna,
                        NumeroInterno = x.ValeAutoGenerado.NumeroInterno,
                        NumeroPreImp = x.Formularios.Take(1).Select(y => y.NumeroPreImp).FirstOrDefault(),
                        SeriePreImp = x.Formularios.Take(1).Select(y => y.SeriePreImp).FirstOrDefault()
                    }).ToList();


                // First() throws if no payment type of kind Vale exists. The name is read once and
                // reused for every voucher row.
                var tipoMPValeNombre = Context.EmptyTipoMedioPagoSet.Where(x => x.tMedioPago == (int)TipoMPago.Vale).Select(x => x.Nombre).First();

                // Voucher rows get -1 IDs and the voucher's amount and currency symbol. Their
                // group is preset to "2 - Recaudado", so the final grouping pass leaves them there
                // unless an earlier rule matches.
                valesAutoGeneradosList.ForEach(x =>
                    movimientosCaja.Add(new VW_Movimientos_Caja
                    {
                        IDEmpresa = -1,
                        ID = -1,
                        ID_Documento = -1,
                        Nombre_Ticket = "",
                        Tipo_Doc_Codigo = "VA",
                        ID_Tipo_Mov_Caja = -1,
                        Tipo_Mov_Caja_Codigo = "AE",
                        Tipo_Mov_Caja_Nombre = "Vale Autogenerado",
                        Descripcion =
                           x.TipoDoc + " " + x.NumeroInterno,
                        Monto = x.Monto,
                        Moneda_Simbolo = x.MonedaSimbolo,
                        Moneda = "",
                        Manual = false,
                        Fecha_Hora = x.FechaHora,
                        ReportGroup = "2 - Recaudado",
                        Tipo_Medio_Pago_Nombre = tipoMPValeNombre
                    }));

            }

            // Stays empty for any count that is not a closing, so only closings print the
            // form-control section.
            List<CierreCajaControlFormularioData> formulariosControl = new List<CierreCajaControlFormularioData>();
            if (arqueo.TipoArqueo == TipoArqueo.Cierre)
            {
                // All numerators and document types are loaded into memory once and looked up by
                // ID inside the loops.
                List<FormularioNumerador> formularios = Context.EmptyFormularioNumeradorSet.ToList();
                List<TipoDocumento> tiposDocControl = Context.EmptyTipoDocumentoSet.ToList();
                // Control rows of this opening, keeping only those with a positive pre-printed
                // number.
                var formulariosControlSetAux = Context.VWControlFormulariosSet.Where(x => x.ID_Apertura_Caja == arqueo.AperturaCaja.ID).
                                                                 Where(x => x.NumeroPreImpreso > 0).ToList();
                // Builds one summary per form ID. Forms with no matching numerator are skipped
                // silently.
                foreach (var form in formulariosControlSetAux.GroupBy(x => x.IDFormulario))
                {
                    FormularioNumerador fn = formularios.Where(x => x.IDImpresora == form.Key).FirstOrDefault();
                    if (fn == null)
                        continue;

                    // The first and last rows after sorting on the combined series-and-number give
                    // the pre-printed range used for this form.
                    var formMenMax = form.OrderBy(x => x.SerieYNumeroPreImpreso).ToList();
                    var listForm = formMenMax.First();
                    var listFormLast = formMenMax.Last();
                    CierreCajaControlFormularioData formReport = new CierreCajaControlFormularioData
                    {
                        Formulario = fn.Nombre,
                        FirstSerie = listForm.SeriePreImpresa,
                        FirstNumero = listForm.NumeroPreImpreso,
                        LastSerie = listFormLast.SeriePreImpresa,
                        LastNumero = listFormLast.NumeroPreImpreso
                    };
                    //Agregar AnuladosControl
                    var anulados = new CierreCajaControlFormularioDataTipoDoc
                    {
                        TipoDocumento = "ANULADOS",
                        Vias = 1,
                        SerieDesde = "---",
                        SerieHasta = "---",
                        TotalDocumentos = form.Where(x => x.TipoRegistro == TipoRegistroControl.Anulado).Count()
                    };
                    // The voided-count row is always added first, even when its total is zero, and
                    // it counts voided rows across all document types of the form.
                    formReport.Documentos.Add(anulados);

                    // One row per document type within the form, skipping unknown types. The
                    // internal range covers every row of that type, but the total counts only
                    // registered rows.
                    foreach (var formTipoDoc in form.ToList().GroupBy(x => x.IDTipoDocumento))
                    {
                        TipoDocumento td = tiposDocControl.Where(x => x.IDTipoDocumento == formTipoDoc.Key).FirstOrDefault();
                        if (td == null)
                            continue;

                        var formTDMenMax = formTipoDoc.OrderBy(x => x.SerieYNumeroInterno).ToList();
                        var listTDoc = formTDMenMax.First();
                        var listTDocLast = formTDMenMax.Last();

                        // Vias comes from the number of copies the document type prints.
                        formReport.Documentos.Add
                                (new CierreCajaControlFormularioDataTipoDoc
                                {
                                    TipoDocumento = td.Nombre,
                                    Vias = td.CantViasImprimir,
                                    SerieDesde = listTDoc.SerieInterna,
                                    NumeroDesde = listTDoc.NumeroInterno,
                                    SerieHasta = listTDocLast.SerieInterna,
                                    NumeroHasta = listTDocLast.NumeroInterno,
                                    TotalDocumentos = formTipoDoc.Where(x => x.TipoRegistro == TipoRegistroControl.Registrado).Count()
                                });
                    }


                    formulariosControl.Add(formReport);
                }


            }

            CierreDeCajaData data = new CierreDeCajaData();
            data.CierreActual = arqueo;
            data.AperturaActual = arqueo.AperturaCaja;
            data.Movimientos = movimientosCaja;
            data.ControlFormulatrios = formulariosControl;
            // The local currency is read through a configuration manager that shares this context,
            // user, company and branch.
            data.MonedaLocal = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetMonedaLocal();


            data.TipoArqueoTxt = new TipoArqueoLabelConverter().Convert(arqueo.TipoArqueo, null, null, null).ToString();
            data.IsApertura = arqueo.TipoArqueo == TipoArqueo.Apertura;
            data.IsCierre = arqueo.TipoArqueo == TipoArqueo.Cierre;
            // The label of the previous count is set only when an opening is linked.
            if (arqueo.AperturaCaja != null)
                data.TipoArqueoAntTxt = new TipoArqueoLabelConverter().Convert(arqueo.AperturaCaja.TipoArqueo, null, null, null).ToString();

            // Takes the branch from the register's reference when it is set. Otherwise it reads
            // the register's branch column by the count's register ID, throwing if the count has
            // no register. First() throws if that register row is missing.
            long idSucursalArqueo = 0;
            if (arqueo.Caja != null && arqueo.Caja.ReferenceNulleableID(x => x.Sucursal).HasValue)
                idSucursalArqueo = arqueo.Caja.ReferenceID(x => x.Sucursal);
            else
            {
                long? idCaja = arqueo.ReferenceNulleableID(x => x.Caja);
                if (!idCaja.HasValue)
                    throw new ArgumentNullException("arqueo.Caja");

                idSucursalArqueo = Context.EmptyCajaSet.Where(x => x.IDCaja == idCaja.Value).Select(x => x.IDSucursal).First();
            }


            // Exchange rates for that branch as of the count's time, fetched through a new manager
            // that shares the same context.
            data.Cotizaciones = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetCotizaciones(idSucursalArqueo,
                arqueo.Fecha);

            // Each counted value maps its expected amount to Recaudado and its counted amount to
            // Rendido.
            List<CierreDeCajaValorArqueado> valores = new List<CierreDeCajaValorArqueado>();
            foreach (ArqueoValorCaja valor in arqueo.Valores)
            {
                valores.Add(
                    new CierreDeCajaValorArqueado
                {
                    Moneda = valor.Moneda.Nombre,
                    Diferencia = valor.Diferencia,
                    DiferenciaML = valor.DiferenciaML,
                    Recaudado = valor.MontoTeorico,
                    Rendido = valor.MontoReal,
                    RendidoML = valor.MontoRealML,
                    NombreValorArqueo = valor.Nombre
                });
            }
            // For non-opening counts, each opening value is shown as an "Apertura" movement and
            // merged into the counted values.
            if (arqueo.AperturaCaja != null && arqueo.TipoArqueo != TipoArqueo.Apertura)
            {
                foreach (var valorArqueo in arqueo.AperturaCaja.Valores)
                {
                    var cotizacion = data.Cotizaciones.Where(x => x.IDMoneda == valorArqueo.IDMoneda).FirstOrDefault();

                    // The rates are all of the count's branch. When none exists for the currency, a rate of 1 is added to
                    // the shared list, so the opening amount is shown unconverted and later
                    // lookups find the same rate.
                    if (cotizacion == null)
                    {
                        cotizacion = new MonedaCotizacion { Moneda = valorArqueo.Moneda, Compra = 1, Venta = 1 };
                        data.Cotizaciones.Add(cotizacion);
                    }

                    // Values without a payment type are labelled "Comprobante". The row uses the
                    // opening's comments and date, plus the purchase rate.
                    movimientosCaja.Add(new VW_Movimientos_Caja
                        {
                            Tipo_Mov_Caja_Codigo = "AP",
                            Tipo_Mov_Caja_Nombre = "Apertura",
                            Descripcion = valorArqueo.ArqueoCaja.Comentarios,
                            Fecha_Hora = valorArqueo.ArqueoCaja.Fecha,
                            Cotizacion = cotizacion.Compra,
                            Moneda = valorArqueo.Moneda.Nombre,
                            Moneda_Simbolo = valorArqueo.Moneda.Simbolo,
                            ID_Moneda = valorArqueo.Moneda.IDMoneda,
                            Monto = valorArqueo.MontoReal,
                            Tipo_Medio_Pago_Nombre = valorArqueo.TipoMedioPago != null ? valorArqueo.TipoMedioPago.Nombre : "Comprobante",
                            Tipo_Medio_Pago_Medio_Pago = valorArqueo.TipoMedioPago != null ? (int)valorArqueo.TipoMedioPago.TipoMPago : (int)TipoMPago.Comprobante,
                            ReportGroup = "1 - Apertura"
                        });

                    // Matches on currency name and value name. For example, an opening of 500 with
                    // an expected closing amount of 1200 leaves Recaudado at 700 and
                    // RendidoApertura at 500. Several opening values with the same key accumulate.
                    var entry = valores.Where(x => x.Moneda == valorArqueo.Moneda.Nombre
                                   && x.NombreValorArqueo == valorArqueo.Nombre).FirstOrDefault();
                    // Nothing was counted under this key at the close, so the entry carries only
                    // the opening amount, and its differences are minus that amount: an opening of
                    // 500 gives -500.
                    if (entry == null)
                    {
                        entry = new CierreDeCajaValorArqueado
                        {
                            Moneda = valorArqueo.Moneda.Nombre,
                            NombreValorArqueo = valorArqueo.Nombre,
                            RendidoApertura = valorArqueo.MontoReal,
                            Diferencia = -valorArqueo.MontoReal,
                            DiferenciaML = -valorArqueo.MontoRealML,
                        };
                        valores.Add(entry);
                    }
                    else
                    {
                        entry.Recaudado -= valorArqueo.MontoReal;
                        entry.RendidoApertura += valorArqueo.MontoReal;
                    }
                }

            }

            //Buscar id de tipo de mov de caja remesa
            var idRemesa = Context.EmptyTipoMovimientoCajaSet.Where(x => x.Codigo == TipoMovimientoCaja_REMESA).Select(x => x.IDTipoMovimientoCaja).FirstOrDefault();
            // Regroups every row, including those added above, with this precedence: remittance,
            // cash difference, voucher payment type, manual, then the existing group or "2 -
            // Recaudado" when the group is blank. For example, an opening row paid by voucher ends
            // in "2.1 - Vales Recibidos", not "1 - Apertura".
            foreach (var r in movimientosCaja)
            {
                if (r.Tipo_Mov_Caja_Codigo == TipoMovimientoCaja_REMESA)
                {
                    r.ReportGroup = "4 - Remesas";
                }
                else
                    if (r.Tipo_Mov_Caja_Codigo == TipoMovimientoCaja_DIF_CAJA)
                    {
                        r.ReportGroup = "5 - Diferencias de Caja";
                    }
                    else
                        if (r.Tipo_Medio_Pago_Medio_Pago == (int)TipoMPago.Vale)
                        {
                            r.ReportGroup = "2.1 - Vales Recibidos";
                        }
                        else
                            if (r.Manual)
                            {
                                r.ReportGroup = "3 - Otros Movimientos";
                            }
                            else
                                if (MileLio.Commons.Utils.StringUtils.IsNullOrWhiteSpace(r.ReportGroup))
                                    r.ReportGroup = "2 - Recaudado";
            }

            //End REMESA assignment
            var tipoMedioPagoEfectivo = GetTipoMedioPagoEfectivo().Nombre;

            // Cash entries come first in their existing order, and the other entries follow sorted
            // by value name.
            var valoresArqueadosArqueoFirst = valores.Where(x => x.NombreValorArqueo == tipoMedioPagoEfectivo).ToList();
            var valoresArqueadosArqueoSecond = valores.Where(x => x.NombreValorArqueo != tipoMedioPagoEfectivo).OrderBy(x => x.NombreValorArqueo).ToList();

            data.ValoresArqueados.AddRange(valoresArqueadosArqueoFirst);
            data.ValoresArqueados.AddRange(valoresArqueadosArqueoSecond);

            return data;
        }
        #endregion
    }
}

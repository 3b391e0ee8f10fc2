/*
 * Computes an invoice's totals, discounts, taxes, surcharge and rounding from its lines and card
 * payments, writing them back onto the invoice, and builds retail invoice lines with their
 * formatted text. CalculateFacturaTotals makes one pass over the lines, applying line-level and
 * then invoice-level discounts, and a second pass over card payments for financial-promotion
 * discounts and interest. It then derives the invoice fields, the overall discount percentage and
 * the rounding. Currency conversions go through ProductoCommonMgr and configuration values through
 * ConfiguracionCommonMgr. The price-lookup overload of CreateLineaFacturaRetail delegates to the
 * explicit-price overload, which fills the line before CreateTextoLineaFactura resolves the text
 * template against it by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Entities;
using MileLio.Commons.Interfaces;
using System.Diagnostics;
using MileLio.Commons.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr: BLManager
    {
        /// <summary>
        /// Writes every total onto the invoice in place. factura.TipoDocumento must be loaded, and
        /// either Moneda or IDMoneda must be set. When calculateMedioPagoVale is false, voucher
        /// payment lines are skipped and the discount percentage is built from the invoice
        /// percentages instead of from amounts.
        /// </summary>
        public void CalculateFacturaTotals(Factura factura, bool calculateMedioPagoVale = true)
        {
            // A null invoice returns silently with nothing changed.
            if (factura == null)
                return;

            //Obtiene la empresa para obtener el IVA, pues todavia no se ha grabado la Sucursal y el IVA se define en base a la sucursal
            var empresa = factura.Empresa;
            if (empresa == null)
                empresa = this.Empresa;
            
            // The company IVA rate, or 0 when no company or tax is loaded. It is used only for the
            // zero-total fallback of the financial-promotion net discount and for the tax share of
            // Redondeo.
            var tasaIvaEmpresa = (empresa != null && empresa.ImpuestoIVA != null) ? empresa.ImpuestoIVA.Tasa : 0;
            var calculateImpuestos = factura.TipoDocumento.CalculaImpuestos;

            var productoMgr = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);//Convertir addedion monto de moneda factura a la moneda de sku
            // The accumulators mix bases regardless of their names. subtotal,
            // totalDescuentoPromoReglas, totalDescuentoUsuario and totalDescuentosAcumulados hold
            // net amounts. totalIVAInclito and the NoAcumulable, IVAInc and YPromoReglasSinIVA
            // totals are all computed from tax-inclusive amounts.
            decimal subtotal = new Decimal(0);
            decimal totalIVAInclito = new Decimal(0);
            decimal totalMontoImpuesto = new Decimal(0);
            decimal totalMontoImpuestoSinDescuentosNiValesNiPromos = new Decimal(0);
            decimal totalMontoImpuestoInteresPromosFinancieras = new Decimal(0);
            decimal totalDescuentoUsuario = new Decimal(0);
            decimal totalDescuentoPromoReglas = new Decimal(0);
            decimal totalDescuentoPromoReglasIVAInc = new Decimal(0);

            decimal totalDescuentoPromoReglasSinIVANoAcumulable = new Decimal(0);
            decimal totalDescuentoUsuarioSinIVANoAcumulable = new Decimal(0);

            decimal totalDescuentoPromoFinancieras = new Decimal(0);
            decimal totalDescuentoUsuarioYPromoReglasSinIVA = new Decimal(0);
            decimal totalDescuentosAcumulados = new Decimal(0);

            // The invoice currency, taken from the Moneda reference or else from IDMoneda, is the
            // target of every conversion below.
            var monedaFacturaMntoPromoFinLineas = IDsHelper.GetEntityID( factura.Moneda);
            if (monedaFacturaMntoPromoFinLineas == null)
                monedaFacturaMntoPromoFinLineas = new EntityID<Moneda>(factura.IDMoneda.Value);

            //Factura.TotalNeto
            foreach (IFacturaLinea linea in factura.LineasReales)
            {

                // A voucher used as payment lowers the invoice by the voucher's value instead of
                // adding a sale.
                if (linea.IsValeMedioPago)
                {
                    if (calculateMedioPagoVale)
                    {
                        // The line must be a FacturaMedioPago with its Vale loaded. The voucher
                        // amounts are converted from the payment's currency into the invoice
                        // currency. Its tax is the net amount times this line's Impuesto rate, and
                        // it is removed from both tax totals.
                        var fmp = linea as FacturaMedioPago;
                        var monedaFacturaVale = IDsHelper.GetEntityID(fmp.Moneda);
                        if (monedaFacturaVale == null)
                            monedaFacturaVale = new EntityID<Moneda>(fmp.IDMoneda.Value);
                        var valeMontoSinIVA = productoMgr.ConvertPrecio(fmp.Vale.MontoSinIVA,
                                                                                   monedaFacturaVale,
                                                                                   monedaFacturaMntoPromoFinLineas);
                        subtotal -= valeMontoSinIVA;
                        totalIVAInclito -= productoMgr.ConvertPrecio(fmp.Vale.MontoIVAInc, monedaFacturaVale, monedaFacturaMntoPromoFinLineas);
                        var iva = valeMontoSinIVA * (linea.Impuesto / 100);
                        totalMontoImpuesto -= iva;
                        totalMontoImpuestoSinDescuentosNiValesNiPromos -= iva;
                    }
                }
                else
                {
                    // Both amounts are rounded to cents first, and every discount below works from
                    // the rounded values.
                    var lineaImporteLinea = Math.Round(linea.ImporteLinea, 2);
                    var lineaTotalLineaConImpuesto = Math.Round(linea.PrecioLineaImpuestoInc, 2);

                    var dtoLineaMontoPromoReglasSinIVANoAcumulable = new Decimal(0);
                    var dtoLineaImporteLineaDescUsu = new Decimal(0);
                    var dtoLineaTotalLineaConImpuestoDescUsu = new Decimal(0);
                    var lineaImporteLineaDescUsu = new Decimal(0);

                    // The gross tax-inclusive amount is added before any discount. The discounts
                    // are subtracted later through totalDescuentosSinIVAInc.
                    totalIVAInclito += lineaTotalLineaConImpuesto;
                    
                    if (!linea.IsValeAutoGenerado)
                    {
                        // Example: tax-inclusive 118.00, net 100.00, DescuentoPromoReglas 10,
                        // Descuento 5. The promo takes 11.80 and 10.00, the user discount takes
                        // 5.31 and 4.50, and the line keeps 100.89 and 85.50.
                        dtoLineaMontoPromoReglasSinIVANoAcumulable = lineaTotalLineaConImpuesto * ( (decimal) linea.DescuentoPromoReglas / 100) ;
                        var dtoLineaMontoPromoReglasIVAInc = lineaImporteLinea * ( (decimal) linea.DescuentoPromoReglas / 100);
                        dtoLineaImporteLineaDescUsu = (lineaTotalLineaConImpuesto - dtoLineaMontoPromoReglasSinIVANoAcumulable) * (linea.Descuento / 100);
                        lineaImporteLineaDescUsu = (lineaImporteLinea - dtoLineaMontoPromoReglasIVAInc) * (linea.Descuento / 100);

                        // Line-level discounts go only into these tax-inclusive totals. The net
                        // line amount is already reduced before it enters subtotal, so these
                        // discounts stay out of totalDescuentosAcumulados.
                        totalDescuentoPromoReglasSinIVANoAcumulable += dtoLineaMontoPromoReglasSinIVANoAcumulable;
                        totalDescuentoUsuarioSinIVANoAcumulable += dtoLineaImporteLineaDescUsu;

                        lineaTotalLineaConImpuesto = lineaTotalLineaConImpuesto - dtoLineaMontoPromoReglasSinIVANoAcumulable - dtoLineaImporteLineaDescUsu;
                        lineaImporteLinea = lineaImporteLinea - dtoLineaMontoPromoReglasIVAInc - lineaImporteLineaDescUsu;

                        // The invoice-level promo-rule and user percentages apply on top of the
                        // line-discounted amounts. Continuing the example with invoice promo 20
                        // and user 10: the promo is 20.18 tax-inclusive and 17.10 net, and the
                        // user discount is 100.89×0.8×0.1 = 8.0712 tax-inclusive and 6.84 net.
                        totalDescuentoPromoReglasIVAInc += Math.Round(lineaTotalLineaConImpuesto * ((decimal)factura.DescuentoPromoReglas / 100),2);
                        var totalDescuentoPromoReglas4d = Math.Round(lineaImporteLinea * ((decimal)factura.DescuentoPromoReglas / 100), 4);
                        totalDescuentoPromoReglas += totalDescuentoPromoReglas4d;

                        totalDescuentoUsuarioYPromoReglasSinIVA += lineaTotalLineaConImpuesto *
                                       (1 - ((decimal) factura.DescuentoPromoReglas/100))*
                                       ((decimal) factura.Descuento/100);

                        var dtoLineaImporteLineaDescUsuYProPromRegSinIVA4d = lineaImporteLinea * (1 - ((decimal)factura.DescuentoPromoReglas / 100)) * ((decimal)factura.Descuento / 100);
                        totalDescuentoUsuario += dtoLineaImporteLineaDescUsuYProPromRegSinIVA4d;

                        // totalDescuentosAcumulados holds only invoice-level net discounts, which
                        // TotalNeto later subtracts from subtotal.
                        totalDescuentosAcumulados += dtoLineaImporteLineaDescUsuYProPromRegSinIVA4d + totalDescuentoPromoReglas4d;
                    }

                    // TotalLinea is tax-inclusive after line-level discounts only; invoice-level
                    // discounts are not in it.
                    linea.TotalLinea = lineaTotalLineaConImpuesto;

                    // Tax on the line-discounted net amount at four decimals. For example, 85.50
                    // at 18% gives 15.39.
                    var iva4 = Math.Round(lineaImporteLinea * (linea.Impuesto / 100),4);

                    var lineaIVANoAcumulable = iva4-(lineaTotalLineaConImpuesto - lineaImporteLinea);
 
                    // This total holds tax before invoice-level discounts and serves as part of
                    // the base for the discount percentage.
                    totalMontoImpuestoSinDescuentosNiValesNiPromos += iva4;

                    // Invoice-level discounts shrink a line's tax only for non-voucher lines, and
                    // only when either invoice percentage is positive. The tax is then scaled by
                    // factura.DescuentoUsuarioYPromoReglas percent.
                    if (linea.IsValeAutoGenerado || (factura.Descuento <= 0 && factura.DescuentoPromoReglas <= 0))
                        totalMontoImpuesto += iva4;
                    else
                        totalMontoImpuesto += iva4 * (1 - (factura.DescuentoUsuarioYPromoReglas / 100));

                    subtotal += lineaImporteLinea;
                }
            }

            // Reset first because the card loop only adds, so Recargo holds just this call's
            // interest.
            factura.Recargo = 0;

            //Se hace después de haber calculado totalDescuentosAcumulados, pues el recargo de las promos financieras
            //no se acumulan
            foreach (var fmp in factura.GetMediosPagoTarjeta())
            {
                // Here monedaFactura holds the payment's financial promotion, and the temporary
                // promotion wins over the stored one. The payment plan is chosen the same way.
                var monedaFactura = fmp.PromocionFinancieraTemp ?? fmp.TarjetaCredtioPromocionFinanciera;

                var planPagos = fmp.PlanPagosTemp ?? fmp.TarjetaCreditoPlanPagos;

                // The plan's interest tax must be loaded; without it the method stops with
                // ErrorDeProgramacionException.
                if (planPagos.ImpuestoIvaInteres == null)
                    throw new ErrorDeProgramacionException("No está cargado el ImpuestoIVAInteres del Plan de Pagos");

                var tasaIVA = planPagos.ImpuestoIvaInteres.Tasa;

                var valorPromocionInteresPagaCliente = 0D;
                var valorPromocionDescuentoEnFactura = 0D;

                if (monedaFactura != null)
                {
                    valorPromocionInteresPagaCliente = monedaFactura.InteresPagaCliente;
                    valorPromocionDescuentoEnFactura = monedaFactura.DescuentoEnFactura ?? 0;
                }
                else
                    valorPromocionInteresPagaCliente = planPagos.InteresPagaCliente;

                var EntityIDfmp = IDsHelper.GetEntityID(fmp.Moneda);
                if (EntityIDfmp == null)
                    EntityIDfmp = new EntityID<Moneda>(fmp.IDMoneda.Value);

                // The card discount on the invoice (null counts as 0) and the client's interest
                // are both converted from the payment currency into the invoice currency. The
                // interest, rounded to cents, accumulates as the surcharge.
                totalDescuentoPromoFinancieras += productoMgr.ConvertPrecio(fmp.TarjetaCreditoMontoDtoFactura??0,
                                                                                   EntityIDfmp,
                                                                                   monedaFacturaMntoPromoFinLineas);

                var montoAbsInteresCliente = productoMgr.ConvertPrecio(fmp.TarjetaCreditoMontoAbsInteresCliente,
                                                                               EntityIDfmp,
                                                                               monedaFacturaMntoPromoFinLineas);

                montoAbsInteresCliente = Math.Round(montoAbsInteresCliente,2);

                factura.Recargo += montoAbsInteresCliente;

                // This factor is the tax share inside a tax-inclusive amount. At 21%, interest of
                // 121 carries 21 of tax. It is counted only when the document calculates taxes.
                var dtoFactorLocal = (1 / (1 + tasaIVA / 100)) * ( tasaIVA / 100);

                //18%   (1/(1.18))*.18   = .15

                if (calculateImpuestos)
                    totalMontoImpuestoInteresPromosFinancieras += montoAbsInteresCliente * (decimal) dtoFactorLocal;
            }

            var vGen = factura.ValeAutoGenerado;

            var vGenMontoIVAInc = vGen != null ? vGen.MontoIVAInc : 0;
            var vGenPrecioUnitario = vGen != null ? vGen.PrecioUnitario : 0;


            // The rounding type of the invoice currency drives the rounding of the final
            // tax-inclusive amount.
            var tipoRedondeo = this.GetTipoRedondeoMonedaFactura(factura);

            // Promotion totals are rounded to cents. The net user discount is stored unrounded.
            factura.DescuentoTotalPromoReglasSinIVA = Math.Round(totalDescuentoPromoReglas, 2);
            factura.DescuentoTotalPromoReglasIVAInc = Math.Round(totalDescuentoPromoReglasIVAInc, 2);
            factura.DescuentoTotalPromoFinancierasIVAInc = Math.Round(totalDescuentoPromoFinancieras, 2);



            factura.Monto = Math.Round(subtotal,2);
            factura.DescuentoTotalUsuarioSinIVA = totalDescuentoUsuario;

            // The tax-inclusive discount sum covers line-level user and promo discounts plus
            // invoice-level promo (rounded) and user discounts. Financial promotions are kept
            // apart here and added only into TotalDescuentos.
            var totalDescuentosSinIVAInc = totalDescuentoUsuarioSinIVANoAcumulable +
                factura.DescuentoTotalPromoReglasIVAInc +
                totalDescuentoPromoReglasSinIVANoAcumulable
                + totalDescuentoUsuarioYPromoReglasSinIVA;

            var totalDescuentosSinIvaIncConDescuentoPromoFinancieras = totalDescuentosSinIVAInc + factura.DescuentoTotalPromoFinancierasIVAInc;

            factura.TotalDescuentos = Math.Round(totalDescuentosSinIvaIncConDescuentoPromoFinancieras, 2);
            factura.TotalImpuestos = totalMontoImpuesto;

            // The tax-inclusive amount after vouchers and rule or user discounts, but before
            // financial promotions and surcharge, is the base that gets rounded.
            var montoConDescIVAInc = totalIVAInclito - totalDescuentosSinIVAInc;

            // Element 0 is used as the rounded amount and element 1 is stored as Redondeo. The
            // final total then subtracts the financial-promotion discount and adds the card
            // interest.
            decimal[] roundResult = MileLio.Commons.Utils.MathUtils.RoundDecimal(montoConDescIVAInc, tipoRedondeo);
            factura.Redondeo = Math.Round(roundResult[1], 2);
            factura.TotalFinalIVAIncl = Math.Round(roundResult[0], 2) - factura.DescuentoTotalPromoFinancierasIVAInc + factura.Recargo;

            var dtoTarjetas = factura.DtoTarjetas;

            // When the total is non-zero and DtoTarjetas is anything other than 0 or 100, taxes
            // are scaled by (1 − DtoTarjetas/100). The interest tax is added afterwards, so this
            // scaling never reduces it.
            if (factura.TotalFinalIVAIncl != 0)
            {
                if (dtoTarjetas != 0 && dtoTarjetas != 100)
                    factura.TotalImpuestos = (factura.TotalImpuestos * (1 - dtoTarjetas / 100));
            }

            factura.TotalImpuestos += totalMontoImpuestoInteresPromosFinancieras;
            factura.TotalImpuestos = Math.Round(factura.TotalImpuestos, 2);

            // factorSinIVA is the net share of the discounted amount. With 118.00 and tax 18.00, a
            // financial discount of 11.80 becomes 10.00 net. With a zero amount, the company rate
            // is used instead, or no division when the document has no taxes.
            if (montoConDescIVAInc != 0)
            {
                var factorSinIVA = (montoConDescIVAInc - totalMontoImpuesto) / montoConDescIVAInc;
                factura.DescuentoTotalPromoFinancierasSinIVA = Math.Round(factura.DescuentoTotalPromoFinancierasIVAInc * factorSinIVA, 2);
            }
            else
            {
                factura.DescuentoTotalPromoFinancierasSinIVA = Math.Round(factura.DescuentoTotalPromoFinancierasIVAInc / (1 + (calculateImpuestos ? (decimal)tasaIvaEmpresa : 0) / 100), 2);
            }
                

            // subtotal is already net of line-level discounts, so only invoice-level and
            // financial-promotion net discounts are subtracted here.
            factura.TotalNeto = Math.Round(subtotal - totalDescuentosAcumulados - factura.DescuentoTotalPromoFinancierasSinIVA, 2);
            factura.TotalDescuentosSinIVA = Math.Round(totalDescuentoPromoReglas + totalDescuentoUsuario + factura.DescuentoTotalPromoFinancierasSinIVA, 2);


            // The percentage is computed only when |Monto| exceeds 0.1; otherwise it keeps its
            // previous value before the rounding below.
            if (calculateMedioPagoVale)
            {
                if (Math.Abs(factura.Monto) > 0.1m)
                {
                    // A zero total, or a total made up only of rounding, counts as 100% whenever
                    // Monto is non-zero.
                    if ((factura.TotalFinalIVAIncl == 0 || factura.TotalFinalIVAIncl == factura.Redondeo) && factura.Monto != 0)
                    {
                        factura.DescuentoTotalPorcentaje = 100;
                    }
                    else
                    {
                        // Example: Monto 100, tax before invoice discounts 18, montoConDescIVAInc
                        // 106.20, no financial promotion. The result is (1 − 106.20/118)×100 = 10.
                        factura.DescuentoTotalPorcentaje = (double)(1 -
                            ((montoConDescIVAInc - factura.DescuentoTotalPromoFinancierasIVAInc) / (factura.Monto + totalMontoImpuestoSinDescuentosNiValesNiPromos))) * 100;

                        // Values above 100 and up to 102 are clamped to 100, after breaking into
                        // an attached debugger.
                        if (!(factura.DescuentoTotalPorcentaje <= 100) && factura.DescuentoTotalPorcentaje <= 102)
                        {
                            if (Debugger.IsAttached)
                                Debugger.Break();
                            factura.DescuentoTotalPorcentaje = 100;
                        }

                        // Above 102, support is mailed with the stack trace and a
                        // BusinessException is thrown. Fields written earlier in this call stay
                        // set on the invoice.
                        if (!(factura.DescuentoTotalPorcentaje <= 100))
                        {
                            if (Debugger.IsAttached)
                                Debugger.Break();
                            var e = new BusinessException("Error en calculo de descuentos: Descuento total = {0}".
                                    FormatString( factura.DescuentoTotalPorcentaje) );

                            var mailBody = "Factura.DescuentoTotalPorcentaje > 100 en línea 868 FacturacionCommonMgr. Descuento{0} ".
                                FormatString(factura.DescuentoTotalPorcentaje) + Environment.StackTrace;
                            MailUtils.SendMailToSupport(mailBody, "Descuento > 100 en {0}".FormatString(Sucursal.Nombre), true);
                            throw e;
                        }
                    }
                }
            }
            else
            {
                // descFactor is the share of the pre-promotion total left after the financial
                // discount, and stays 1 when the denominator is zero. Example: factor 1, Descuento
                // 10, DescuentoPromoReglas 20 gives (1 − 0.9×0.8)×100 = 28.
                var descFactor = 1m;
                if (factura.DescuentoTotalPromoFinancierasIVAInc + factura.TotalFinalIVAIncl != 0)
                    descFactor = 1 - ((factura.DescuentoTotalPromoFinancierasIVAInc) / (factura.DescuentoTotalPromoFinancierasIVAInc + factura.TotalFinalIVAIncl));

                factura.DescuentoTotalPorcentaje =
                    (double)(1 - descFactor *
                    (1 - (decimal)factura.Descuento / 100) *
                    (1 - (decimal)factura.DescuentoPromoReglas / 100)
                    ) * 100;

                // This branch only clamps 100 to 102 down to 100; larger values are kept without
                // error.
                if (!(factura.DescuentoTotalPorcentaje <= 100) && factura.DescuentoTotalPorcentaje <= 102)
                    factura.DescuentoTotalPorcentaje = 100;
                
            }

            // Rounded to two decimals. Anything under 0.1, negatives included, becomes 0.
            factura.DescuentoTotalPorcentaje = Math.Round(factura.DescuentoTotalPorcentaje, 2);
            
            if (factura.DescuentoTotalPorcentaje < 0.1)
                factura.DescuentoTotalPorcentaje = 0;

            // A zero total on an invoice with lines gets the configured REDONDEO_WHEN_ZERO amount
            // added to Redondeo. The setting is read from the branch, else the company, else the
            // first commercial group.
            if (factura.TotalFinalIVAIncl == 0 && factura.LineasReales.Count != 0)
            {
                var configCategory = this.Sucursal ?? (ISTEntity)this.Empresa ?? Context.EmptyGrupoComercialSet.First() as ISTEntity;

                var configMgr = new ConfiguracionCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);

                var redondeoCeroParam = configMgr.GetValorParametro(configCategory, ParametrosCodes.REDONDEO_WHEN_ZERO);
                var redondeoCero = redondeoCeroParam.GetDecimal();
                factura.Redondeo += redondeoCero;
                // The recomputed total is montoConDescIVAInc plus the new Redondeo only, so the
                // financial discount and Recargo are not applied in this case.
                factura.TotalFinalIVAIncl = Math.Round(montoConDescIVAInc + factura.Redondeo, 2); 
            }
            
            

            // The tax share of the rounding at the company rate is added after TotalImpuestos was
            // rounded, so the total can carry more decimals. At 21%, a Redondeo of 0.05 adds about
            // 0.0087.
            if (factura.Redondeo != 0 && calculateImpuestos)    
                factura.TotalImpuestos = factura.TotalImpuestos + factura.Redondeo * (1 - (1 / (1 + ((decimal)tasaIvaEmpresa / 100))));    


            
        }

        /// <summary>
        /// Uses the loaded currency, otherwise queries its rounding type by IDMoneda. First throws
        /// when no currency matches.
        /// </summary>
        private TipoRedondeo GetTipoRedondeoMonedaFactura(Factura factura)
        {
            if (factura.Moneda != null)
                return factura.Moneda.TipoRedondeo;

            return ((TipoRedondeo)Context.EmptyMonedaSet.Where(x => x.IDMoneda == factura.IDMoneda).Select(x => x.tTipoRedondeo).First());
            
        }

        /// <summary>
        /// Builds an unsaved line. When the format is null, it reads TXT_LIN_FACTURA from
        /// sucursalFactura, so the branch is then required, and a missing parameter raises
        /// BusinessException.
        /// </summary>
        public FacturaLinea CreateLineaFacturaRetail(SKUEmpresa sku, int cantidad, Moneda moneda, 
                                                     decimal precioUnitarioSinImpuestos, decimal precioUnitarioListaSinImpuestos, 
                                                     Sucursal sucursalFactura,
                                                     string formatoTextoFacturaLinea, 
                                                     List<CategoriaProducto> allCategorias,
                                                    bool tipoDocumentoCalculaImpuestos)
        {
            if (formatoTextoFacturaLinea == null)
            {
                if (sucursalFactura == null)
                    throw new ArgumentNullException("sucursalFactura y formatoTexto");

                var configMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa,sucursalFactura);
                var prmFactLine = configMgr.GetValorParametro(sucursalFactura, 
                                                                ParametrosCodes.TXT_LIN_FACTURA);

                if (prmFactLine == null)
                    throw new BusinessException(ExceptionsMsgs.TXT_LIN_FACTURA_NotDefinedException);

                formatoTextoFacturaLinea = prmFactLine.GetString();
            }

            var linea = new FacturaLinea();

            Debug.Assert(sku != null, "sku != null");
            linea.SKUEmpresa = sku;

            linea.Cantidad = cantidad;
            
            // Documents that calculate no taxes get rate 0 and no tax id.
            linea.Impuesto = (tipoDocumentoCalculaImpuestos) ? (decimal)sku.ProductoEmpresa.Impuesto.Tasa : 0;

            linea.IDImpuestoIVA = (tipoDocumentoCalculaImpuestos) ? sku.ProductoEmpresa.IDImpuesto : (long?)null;
            linea.PrecioUnitario = precioUnitarioSinImpuestos;
            linea.PrecioUnitarioLista = precioUnitarioListaSinImpuestos;
            linea.EsSaldo = sku.EsSaldo;

            // Cost comes from the product when CostoNivelProducto is set, else from the SKU. It is
            // converted from its own currency into moneda for the invoice branch, and CostoSKU is
            // left unset when there is no cost.
            Costo costo = null;
            if (sku.ProductoEmpresa.CostoNivelProducto)
                costo = sku.ProductoEmpresa.Costo;
            else
                costo = sku.Costo;

            if (costo != null)
                linea.CostoSKU =
                    new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).ConvertPrecio(costo.CostoValor,
                        IDsHelper.GetReferenceEntityID(costo, x => x.Moneda),
                        IDsHelper.GetEntityID(moneda), false,
                        IDsHelper.GetEntityID(sucursalFactura));

            // The text is built only after prices, tax and cost are filled, because the format can
            // read any FacturaLinea property. TextoLineaOriginal keeps a copy of the generated
            // text.
            linea.TextoLinea = this.CreateTextoLineaFactura(linea, formatoTextoFacturaLinea);
            linea.TextoLineaOriginal = linea.TextoLinea;
            
            linea.UnidadVenta = linea.SKUEmpresa.UnidadVentas;

            // Tax-inclusive unit price times quantity, rounded to cents, then reduced by Descuento
            // percent when positive.
            var total = Math.Round(linea.PrecioUnitarioImpuestoInc * (decimal)linea.Cantidad,2);

            if (linea.Descuento > 0)
                total *= 1 - linea.Descuento / 100;

            linea.TotalLinea = Math.Round(total,2);

            // allCategorias must not be null. Each category copies the SKU's value for its
            // property into the line's record, after which rule properties are added and the SKU
            // properties are flattened with "-".
            allCategorias.ForEach(lCat =>
            {
                linea.SetPropiedadesProductoRecord(lCat.PropiedadProducto.PropiedadesProductoProp,
                                                   sku.GetPropiedadProducto(lCat.PropiedadProducto));
            });

            linea.AddPropiedadesProductoPropertiesForRules();
            linea.ProductoPropiedades = sku.Propiedades.Flatten<PropiedadProducto>("-");

            return linea;
        }

        /// <summary>
        /// Looks up one price for the SKU, optional client, currency, override list and branch, and
        /// passes it as both the unit price and the list price.
        /// </summary>
        public FacturaLinea CreateLineaFacturaRetail(SKUEmpresa sku, int cantidad,Cliente cliente, Moneda moneda, ListaPrecio listaOverride,
                                                                Sucursal sucursalFactura,
                                                                string formatoTextoFacturaLinea,
                                                                List<CategoriaProducto> allCategorias,
                                                                bool tipoDocumentoCalculaImpuestos)
        {
            var productoMgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);

            var idProducto = sku.ID;
            long? idCliente = (cliente != null) ? cliente.ID : (long?)null;

            var precio = productoMgr.GetPrecioSKUEmpresaForFacturacion(idProducto, idCliente, moneda, listaOverride, sucursalFactura);
            return CreateLineaFacturaRetail(
                            sku,cantidad,
                            moneda,
                            precio,
                            precio,
                            sucursalFactura,
                            formatoTextoFacturaLinea,
                            allCategorias,
                            tipoDocumentoCalculaImpuestos);
        }

        /// <summary>
        /// The format is a String.Format template followed by property paths, separated by "/\" or
        /// ";". For example, "{0} x {1};Cantidad;PrecioUnitario" formats the line's quantity and
        /// unit price.
        /// </summary>
        public string CreateTextoLineaFactura(FacturaLinea fl, string formatoTextoFacturaLinea)
        {
            if (formatoTextoFacturaLinea == null)
                throw new ArgumentNullException("formatoTextoFacturaLinea");

            try
            {
                var parsedCommands = formatoTextoFacturaLinea.Split(new string[] { "/\\",";" },StringSplitOptions.None);
                
                // A format with no property path after the template is rejected.
                if (parsedCommands == null || (parsedCommands.Length<2))
                    throw new Exception();

                string singleValueText = parsedCommands[0];
                var objectsToFormat = new List<object>();

                for (int i = 1; i < parsedCommands.Length;i++)
                {
                    string pName = parsedCommands[i].Trim();

                    Type type = typeof(FacturaLinea);
                    object propValue = fl;

                    // Dot-separated paths are resolved against each value's runtime type. A null
                    // along the way ends the walk, and null is formatted.
                    foreach (var propName in pName.Split(new char[] {'.'}))
                    {
                        if (type == null)
                            break;

                        // An unknown property name throws, and the handler below wraps that
                        // exception.
                        var prop = type.GetProperty(propName);
                        if (prop == null)
                            throw new Exception(propName + " No definido en " + type.GetType().Name);
                        propValue = prop.GetValue(propValue, null);
                        if (propValue != null)
                            type = propValue.GetType();
                        else type = null;
                    }

                    objectsToFormat.Add(propValue);
                }

                return String.Format(singleValueText, objectsToFormat.ToArray());
            }
            catch (Exception ex)
            {
                // Every failure, including a template index with no matching path, is rethrown as
                // a BusinessException carrying the original as its inner exception.
                throw new BusinessException(ExceptionsMsgs.TXT_LIN_FACTURA_InvalidFormatException, ex);
            }
        }
    }
}

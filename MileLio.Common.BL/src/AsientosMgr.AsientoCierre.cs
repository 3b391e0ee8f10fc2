/*
 * Builds the accounting entry (AsientoContable) for one cash closing. It takes the closing and its
 * matching opening, and gathers every invoice line, cash movement, rounding, surcharge, voucher
 * and discount recorded against that opening. Each of these becomes a debit or credit line in
 * original currency (ImporteMO) and local currency (ImporteML). Account configuration arrives as
 * preloaded lists, while invoice data is queried through Context, so the caller must load the
 * company's configuration first. Any missing account or configuration throws a BusinessException
 * and no entry is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using System.Transactions;
using System.Data;


using MileLio.Commons.Utils;

using MileLio.Entities;
using MileLio.Entities.Utils;
using MileLio.Commons.Exceptions;
using MileLio.AsientosCommon;
using MileLio.Common;

namespace MileLio.Common.BL
{
    internal partial class AsientosMgr : BLManager
    {        
        #region ACCIONES

        /// <summary>
        /// Returns the entry keyed by the closing ID, dated with the opening's date and tagged with
        /// the branch code. apertura must be the opening whose ID the invoices, movements and
        /// vouchers carry in IDArqueoApertura. Monedas must contain every currency used by those
        /// invoices, since the lookups use First and throw otherwise.
        /// </summary>
        private AsientoContable GenerarAsiento(
            List<Moneda> Monedas,
            ConfiguracionContableEmpresa confContEmpresa,
            List<ConfiguracionContableTarjetaCredito> confContTC,
            List<ConfiguracionContableUnidadGestion> confContUG,
            List<TipoMovimientoCajaEmpresa> confContMovCaja,
            List<TipoMedioPagoEmpresa> confContTipoMedioPago,
            List<ConfiguracionContableVale> confContVale,
            List<ImpuestoEmpresa> confContImpuesto,
            Impuesto ImpuestoIvaLocal,
            List<UnidadGestion> unidadesGestionAll,
            ArqueoCaja cierreCaja,
            ArqueoCaja apertura,
            
            List<string> cuentasANetear)
        {
            // Both branch accounting codes are checked up front, so a misconfigured branch fails
            // before the invoice queries run.
            if (StringUtils.IsNullOrWhiteSpace(cierreCaja.Caja.Sucursal.Cont_Nro_Aux))
                throw new BusinessException(StringUtils.FormatString("No se configuró el número auxiliar de la sucursal {0}", cierreCaja.Caja.Sucursal.Nombre));

            if (StringUtils.IsNullOrWhiteSpace(cierreCaja.Caja.Sucursal.Cont_Nro_CC))
                throw new BusinessException(StringUtils.FormatString("No se configuró el número centro de costos de la sucursal {0}", cierreCaja.Caja.Sucursal.Nombre));
            
            //ASIENTO
            AsientoContable asiento = new AsientoContable(cierreCaja.ID, apertura.Fecha, cierreCaja.Caja.Sucursal.Codigo);

            //LINEAS
            #region VENTAS
            var lineasFactura = (from x in Context.FacturaLineaSet where x.Factura.IDArqueoApertura == apertura.ID orderby x.IDFacura select x)
                                .Select(fl => new
                                {
                                    // The projection flattens each line with its invoice-level
                                    // discounts, currency, rate and document type, so the later
                                    // loops and groupings work on this in-memory list.
                                    fl.SKUEmpresa.ProductoEmpresa.Producto.IDUnidadGestion,
                                    UnidadGestionNombre = fl.SKUEmpresa.ProductoEmpresa.Producto.UnidadGestion.Nombre, 
                                    fl.SKUEmpresa.ProductoEmpresa.CuentaContableVentas,
                                    fl.SKUEmpresa.IDCalidad,
                                    CodigoCalidad = fl.SKUEmpresa.Calidad.Codigo,
                                    fl.PrecioUnitario,
                                    fl.EsSaldo,                                    
                                    fl.Cantidad,
                                    fl.Factura.IDMoneda,
                                    _DescuentoLineaUsuario = fl.Descuento,
                                    _DescuentoLineaPromos = fl.DescuentoPromoReglas,
                                    _DescuentoUsuarioFactura = fl.Factura.Descuento,
                                    _DescuentoPromoReglasFactura = fl.Factura.DescuentoPromoReglas,
                                    _DescuentoTotalPromoFinancierasIVAIncFactura = fl.Factura.DescuentoTotalPromoFinancierasIVAInc,
                                    fl.TotalLinea,
                                    ImpuestoTasa = fl.Impuesto,
                                    fl.Factura.ValorCotizacion,
                                    TipoDocumento_EsDevolucion = fl.Factura.TipoDocumento.EsDevolucion,
                                    fl.IDImpuestoIVA,
                                    fl.IDFacura
                                }
                ).ToList();

            // Turns each invoice's VAT-inclusive financial promotion discount into a fraction of
            // its summed line totals, rounded to four decimals. An invoice whose lines sum to zero
            // gets 0, avoiding a division by zero. Example: a discount of 50 over lines totalling
            // 1000 gives 0.05.
            var DescuentosFinancierosFacturas = (from fl in lineasFactura
                                             group fl by new
                                             {
                                                 // The discount is read from the invoice, so it is
                                                 // the same for every line of that invoice, and this
                                                 // key still yields one group per invoice.
                                                 fl.IDFacura,
                                                 fl._DescuentoTotalPromoFinancierasIVAIncFactura
                                             } into g
                                             select new
                                             {
                                                 IDFacura = g.Key.IDFacura,
                                                 DescuentoTotalPromoFinancierasIVAIncFactura = g.Sum(x => x.TotalLinea) != 0 ? Math.Round(g.Key._DescuentoTotalPromoFinancierasIVAIncFactura / g.Sum(x => x.TotalLinea), 4) : 0
                                             }).ToList();

            // Attaches that fraction to each line. First cannot fail here, because every IDFacura
            // in lineasFactura produced a group above.
            var lineasConDescuentoFinanciero = lineasFactura.Select(fl => new
                          {
                              Linea = fl,
                              DescuentosFinancierosFacturasSobreArticulos = DescuentosFinancierosFacturas.Where(x => x.IDFacura == fl.IDFacura).Select(x => x.DescuentoTotalPromoFinancierasIVAIncFactura).First()
                          })
                                .ToList();
            #endregion

            // The lines added by AgregarLineasAsientoRendicion come first in the entry, ahead of
            // everything built below.
            AgregarLineasAsientoRendicion(confContTC, confContVale, confContTipoMedioPago, confContMovCaja, confContImpuesto, apertura, cierreCaja, asiento, confContEmpresa, ImpuestoIvaLocal);

            AsientoContableLN LineaAsiento;
           
            #region MOVIMIENTOS CAJA
            // Only movements of this cash box and this opening are posted. Of those, only
            // movements with code DIF_CAJA, or manual ones whose type has tSigno 0, are included.
            var movs = Context.EmptyMovimientoCajaSet.Where(x => x.IDCaja == cierreCaja.IDCaja && (x.TipoMovimientoCaja.Codigo == "DIF_CAJA" || 
                                                                                (x.Manual && x.TipoMovimientoCaja.tSigno == 0))
                                                                                &&  x.IDArqueoApertura == apertura.ID).ToList();
            foreach (var mov in movs)
            {
                #region Cuentas Contables MovCaja
                LineaAsiento = new AsientoContableLN();

                //Tipos de Movimientos de Caja
                TipoMovimientoCajaEmpresa ltt = confContMovCaja.Where(fp =>
                    fp.TipoMovimientoCaja.Codigo == mov.TipoMovimientoCaja.Codigo).FirstOrDefault();
                // Configuration is matched by movement type code, and a movement without a
                // configured account aborts the entry.
                if (ltt == null || ltt.CuentaContable == null)
                    throw new BusinessException("No se encontró la cuenta contable para el Tipo de Movimiento de Caja " + mov.TipoMovimientoCaja + " en Moneda " + mov.Moneda);
                // The lines built directly in this method get their account through
                // SetCuentaToAsientoLinea, passing the branch and the company's auxiliary-name
                // setting.
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, ltt.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                LineaAsiento.Comentarios = mov.TipoMovimientoCaja.Nombre;
                // A negative signed amount goes to the debit side, and the amount itself is stored
                // as an absolute value. ImporteML converts it with the movement's own rate, so 100
                // at rate 40 gives 4000.
                LineaAsiento.EsDebe = mov.MontoConSigno < 0;
                LineaAsiento.CodMoneda = mov.Moneda.Codigo;
                LineaAsiento.ImporteMO = Math.Abs(mov.Monto);
                LineaAsiento.ImporteML = LineaAsiento.ImporteMO * mov.Cotizacion;

                // Zero-amount movements add no line.
                if (LineaAsiento.ImporteMO > 0)
                    asiento.Lineas.Add(LineaAsiento);
                #endregion
            }
            #endregion

            #region REDONDEOS Y RECARGOS
            // Only invoices of this opening with a nonzero rounding or surcharge are read, and
            // returns are recognised through the document type.
            var redondeos = Context.EmptyFacturaSet.Where(x => x.IDArqueoApertura == apertura.ID && ((x.Redondeo != 0 || (x.Recargo != 0))));
            var rdns = redondeos.Select(x => new { x.Redondeo, x.Recargo, x.IDMoneda, x.ValorCotizacion, x.TipoDocumento.EsDevolucion }).ToList();
            // Both accounts are required even when no invoice has a rounding or surcharge, because
            // these checks run before the loop.
            if (confContEmpresa.CuentaRedondeo == null)
                throw new BusinessException("No se definió la cuenta contable de redondeo");

            if (confContEmpresa.CuentaRecargos == null)
                throw new BusinessException("No se definió la cuenta contable de recargos");

            foreach (var rdn in rdns)
            {
                #region CUENTAS RED REC
                // Monedas must hold the invoice's currency; First throws otherwise.
                Moneda mk = Monedas.Where(x => x.ID == rdn.IDMoneda).First();
                // The IVA account is found by matching the local IVA rate, not a tax ID, so any
                // configured tax with that rate is accepted. The lookup does not depend on the
                // invoice, and it only throws when at least one rounding or surcharge exists.
                ImpuestoEmpresa imp = confContImpuesto.FirstOrDefault(imep => imep.Impuesto.Tasa == ImpuestoIvaLocal.Tasa);

                if (imp == null)
                    throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}", ImpuestoIvaLocal.Nombre, mk.Nombre));

                //Redondeos
                decimal r = rdn.Redondeo * (rdn.EsDevolucion ? -1 : 1);
                // The amount is treated as VAT-inclusive and split into net and tax: with a rate
                // of 22, 12.20 gives 10.00 net and 2.20 IVA. A return flips the sign first, so its
                // net goes to the debit side.
                decimal r_sin_iva = r / (1 + (decimal)ImpuestoIvaLocal.Tasa / 100);
                decimal r_iva = r_sin_iva * (decimal)ImpuestoIvaLocal.Tasa / 100;
                LineaAsiento = new AsientoContableLN();
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, confContEmpresa.CuentaRedondeo, confContEmpresa.NombreAuxiliarSucursales);
                LineaAsiento.Comentarios = "Redondeos";
                LineaAsiento.EsDebe = r_sin_iva < 0;
                LineaAsiento.CodMoneda = mk.Codigo;
                LineaAsiento.ImporteMO = Math.Abs(r_sin_iva);
                LineaAsiento.ImporteML = LineaAsiento.ImporteMO * rdn.ValorCotizacion;
                // Each of the four lines is skipped when its amount is zero, so an invoice with
                // only a rounding adds no surcharge lines.
                if (LineaAsiento.ImporteMO > 0)
                    asiento.Lineas.Add(LineaAsiento);

                LineaAsiento = new AsientoContableLN();
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, imp.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                LineaAsiento.Comentarios = "IVA Redondeos";
                LineaAsiento.EsDebe = r_iva < 0;
                LineaAsiento.CodMoneda = mk.Codigo;
                LineaAsiento.ImporteMO = Math.Abs(r_iva);
                LineaAsiento.ImporteML = LineaAsiento.ImporteMO * rdn.ValorCotizacion;
                if (LineaAsiento.ImporteMO > 0)
                    asiento.Lineas.Add(LineaAsiento);

                //Recargos

                decimal re = rdn.Recargo * (rdn.EsDevolucion ? -1 : 1);
                // Surcharges follow the same split and sign rule as roundings. The net goes to
                // CuentaRecargos and the tax goes to the same IVA account.
                decimal re_sin_iva = re / (1 + (decimal)ImpuestoIvaLocal.Tasa / 100);
                decimal re_iva = re_sin_iva * (decimal)ImpuestoIvaLocal.Tasa / 100;
                LineaAsiento = new AsientoContableLN();
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, confContEmpresa.CuentaRecargos, confContEmpresa.NombreAuxiliarSucursales);
                LineaAsiento.Comentarios = "Recargos";
                LineaAsiento.EsDebe = re_sin_iva < 0;
                LineaAsiento.CodMoneda = mk.Codigo;
                LineaAsiento.ImporteMO = Math.Abs(re_sin_iva);
                LineaAsiento.ImporteML = LineaAsiento.ImporteMO * rdn.ValorCotizacion;
                if (LineaAsiento.ImporteMO > 0)
                    asiento.Lineas.Add(LineaAsiento);

                LineaAsiento = new AsientoContableLN();
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, imp.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);
                LineaAsiento.Comentarios = "IVA Recargos";
                LineaAsiento.EsDebe = re_iva < 0;
                LineaAsiento.CodMoneda = mk.Codigo;
                LineaAsiento.ImporteMO = Math.Abs(re_iva);
                LineaAsiento.ImporteML = LineaAsiento.ImporteMO * rdn.ValorCotizacion;
                if (LineaAsiento.ImporteMO > 0)
                    asiento.Lineas.Add(LineaAsiento);
                #endregion
            }
            #endregion

            #region VENTAS
            // One sales line is posted per invoice line, at unit price times quantity. Discounts
            // are posted separately further down, so this amount is the gross before any discount.
            foreach (var lineaVta in lineasFactura)
            {
                #region CUENTAS VENTAS
                Moneda m = Monedas.Where(x => x.ID == lineaVta.IDMoneda).First();

                // The product's own sales account wins. Only when it is null is the account
                // derived from the management unit, quality and saldo flag.
                var cont = lineaVta.CuentaContableVentas;
                if (cont == null)
                {
                    // First throws if the line's management unit is missing from
                    // unidadesGestionAll, so that list must cover every unit sold in the opening.
                    var un = unidadesGestionAll.Where(x => x.IDUnidadGestion == lineaVta.IDUnidadGestion).First();
                    var confContUGLinea = confContUG.Where(x => x.IDUnidadGestion == lineaVta.IDUnidadGestion).ToList();
                    cont = GetConfiguracionUG(un, new EntityID<Calidad>(lineaVta.IDCalidad), lineaVta.EsSaldo, confContUGLinea);

                    // The quality name is queried only to build the error message.
                    if (cont == null)
                    {
                        throw new BusinessException(StringUtils.FormatString("No se encontró la configuración contable para la Unidad de Gestión {0}, Calidad {1} , Saldo: {2}",
                            un.Nombre,
                            Context.EmptyCalidadSet.Where(x => x.IDCalidad == lineaVta.IDCalidad).Select(x => x.Nombre).FirstOrDefault(),
                            lineaVta.EsSaldo ? "SI" : "NO"));
                    }
                }
                LineaAsiento = new AsientoContableLN();
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, cont, confContEmpresa.NombreAuxiliarSucursales);
                // A line is credited when a sale has positive quantity or a return has negative
                // quantity, and debited otherwise. For example, a return line with quantity 2 is
                // debited, and so is a sale line with quantity -1.
                LineaAsiento.EsDebe = !(lineaVta.Cantidad > 0 && !lineaVta.TipoDocumento_EsDevolucion || (lineaVta.Cantidad < 0 && lineaVta.TipoDocumento_EsDevolucion));
                LineaAsiento.Comentarios = "UG: " + lineaVta.UnidadGestionNombre + " Calidad: " + lineaVta.CodigoCalidad + (lineaVta.EsSaldo ? "(S)" : "");
                LineaAsiento.CodMoneda = m.Codigo;

                // The product keeps its sign, but only its absolute value is stored, because the
                // side already comes from EsDebe. Unlike the other sections, this line is added
                // even when the amount is zero.
                var lineaTotal = lineaVta.PrecioUnitario * (decimal)(lineaVta.Cantidad);
                LineaAsiento.ImporteMO = Math.Abs(lineaTotal);
                LineaAsiento.ImporteML = Math.Abs(lineaTotal) * lineaVta.ValorCotizacion;
                asiento.Lineas.Add(LineaAsiento);
                #endregion
            }
            #endregion

            #region IMPUESTOS
            // Output VAT is summed per currency, tax, return flag and exchange rate, so invoices
            // at different rates yield separate lines. Each line contributes price times quantity
            // times rate over 100, negated for returns: 2 units at 50 with a rate of 22 give 22.
            var imps = (from x in lineasFactura
                        group x by new
                        {
                            x.IDMoneda,
                            x.IDImpuestoIVA,
                            x.TipoDocumento_EsDevolucion,
                            x.ValorCotizacion
                        }
                            into g
                            select new
                            {
                                g.Key.IDMoneda,
                                g.Key.ValorCotizacion,
                                g.Key.IDImpuestoIVA,
                                Total = g.Sum(x =>
                                    x.PrecioUnitario
                                    * (decimal)x.Cantidad
                                    * (x.ImpuestoTasa/100)
                                    * (x.TipoDocumento_EsDevolucion ? -1 : 1))
                            }).ToList();
            // Positive totals go to credit and negative ones to debit, and a group totalling zero
            // still adds a line.
            foreach (var impuesto in imps)
            {
                // The line is appended before its fields are set and is filled in by reference
                // through the rest of the iteration.
                LineaAsiento = new AsientoContableLN();
                asiento.Lineas.Add(LineaAsiento);
                Moneda m = Monedas.Where(x => x.ID == impuesto.IDMoneda).First();
                LineaAsiento.EsDebe = impuesto.Total < 0;

                if (impuesto.IDImpuestoIVA == null)
                    throw new BusinessException("Error: Línea de Factura con IDImpuestoIVA en NULL");

                // Unlike the rounding section, the IVA account here is matched by tax ID.
                ImpuestoEmpresa imp = confContImpuesto.FirstOrDefault( imep => imep.IDImpuesto == impuesto.IDImpuestoIVA );

                if (imp == null)
                    throw new BusinessException(StringUtils.FormatString("No se definió la cuenta contable para el impuesto {0} y la moneda {1}", impuesto.IDImpuestoIVA, Monedas.Single(x => x.ID == impuesto.IDMoneda).Nombre));
                SetCuentaToAsientoLinea(LineaAsiento, cierreCaja.Caja.Sucursal, imp.CuentaContable, confContEmpresa.NombreAuxiliarSucursales);

                LineaAsiento.Comentarios = "IVA Ventas Total";
                LineaAsiento.CodMoneda = m.Codigo;
                LineaAsiento.ImporteMO = Math.Abs(impuesto.Total);
                LineaAsiento.ImporteML = LineaAsiento.ImporteMO * impuesto.ValorCotizacion;

            }
            #endregion

            #region VALES
                // Reads every invoice of the opening that generated or sold a voucher, with both
                // voucher entities and the invoice's rate, currency, return flag and discount
                // total. This list also feeds the user-discount grouping below.
                var lsVale = Context.EmptyFacturaSet.Include(x => x.ValeVendido).Include(x => x.ValeAutoGenerado).Where(x =>
                            ((x.IDValeAutoGenerado != null || (x.IDValeVendido != null))) && x.IDArqueoApertura == apertura.ID).
                            Select(x => new
                            {
                                x.ValeAutoGenerado,
                                x.ValeVendido,
                                x.ValorCotizacion,
                                x.IDMoneda,
                                x.TipoDocumento.EsDevolucion,
                                TotalDescuentosIvaInc = x.TotalDescuentosSinIVA
                            }).ToList();
                // An invoice carrying both vouchers posts four lines, two per voucher: the voucher
                // account and its IVA. The helpers build both with the invoice's rate and return
                // flag.
                foreach (var vale in lsVale)
                    {
                        if (vale.ValeAutoGenerado != null)
                        {
                            asiento.Lineas.Add(GetLineaAsientoVale(vale.ValeAutoGenerado, Monedas, confContVale, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                            asiento.Lineas.Add(GetLineaAsientoValeIVA(vale.ValeAutoGenerado, Monedas, confContImpuesto, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                        }
                        if (vale.ValeVendido != null)
                        {
                            asiento.Lineas.Add(GetLineaAsientoVale(vale.ValeVendido, Monedas, confContVale, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                            asiento.Lineas.Add(GetLineaAsientoValeIVA(vale.ValeVendido, Monedas, confContImpuesto, cierreCaja.Caja.Sucursal, vale.ValorCotizacion, confContEmpresa, vale.EsDevolucion));
                        }
                    }
            #endregion

            #region descuentos
            // Line discounts are regrouped by currency, return flag, rate and tax, so each group
            // yields one discount line and, when taxed, one IVA line.
            var descsFinancFacs = (from fl in lineasConDescuentoFinanciero
                                   group fl by new
                                   {
                                       fl.Linea.IDMoneda,
                                       fl.Linea.TipoDocumento_EsDevolucion,
                                       fl.Linea.ValorCotizacion,
                                       fl.Linea.ImpuestoTasa,
                                       fl.Linea.IDImpuestoIVA
                                   } into g
                                   select new
                                   {
                                       // TotalMontoDescuento is the gross minus what remains after
                                       // compounding all discounts. These are the combined line
                                       // discount from MultipicarDescuentos in percent, the
                                       // financial fraction from above (not divided by 100), and
                                       // the invoice's promotion-rule and user discounts in
                                       // percent. Example: 100 with a 10 percent line discount and
                                       // a 0.05 fraction leaves 100 × 0.9 × 0.95 = 85.5, a
                                       // discount of 14.5.
                                       IDMoneda = g.Key.IDMoneda,
                                       ValorCotizacion = g.Key.ValorCotizacion,
                                       ImpuestoTasa = g.Key.ImpuestoTasa,
                                       IDImpuestoIVA = g.Key.IDImpuestoIVA,
                                       TipoDocumento_EsDevolucion = g.Key.TipoDocumento_EsDevolucion,
                                       TotalMontoDescuento = g.Sum(x => x.Linea.PrecioUnitario * (decimal)x.Linea.Cantidad * (1 -
                                           (1 - Factura.MultipicarDescuentos((decimal)x.Linea._DescuentoLineaPromos, x.Linea._DescuentoLineaUsuario) / 100) *
                                           (1 - x.DescuentosFinancierosFacturasSobreArticulos) *
                                           (1 - (decimal)x.Linea._DescuentoPromoReglasFactura / 100) *
                                           (1 - (decimal)x.Linea._DescuentoUsuarioFactura / 100)))
                                   }).ToList();


            // For invoices that sold a voucher, the discount is taken from the invoice's own
            // discount total. It is grouped by the sold voucher's tax and rate together with
            // currency, return flag and exchange rate.
            var descsUserFacs = (from vale in lsVale
                                 where vale.ValeVendido != null
                                 group vale by new
                                 {
                                     vale.IDMoneda,
                                     vale.EsDevolucion,
                                     vale.ValorCotizacion,
                                     vale.ValeVendido.IDImpuestoIVA,
                                     vale.ValeVendido.ImpuestoIVA.Tasa
                                 } into g
                                 select new
                                 {
                                     g.Key.IDMoneda,
                                     g.Key.ValorCotizacion,
                                     ImpuestoTasa = g.Key.Tasa,
                                     g.Key.IDImpuestoIVA,
                                     TipoDocumento_EsDevolucion = g.Key.EsDevolucion,
                                     TotalMontoDescuento = g.Sum(x => x.TotalDescuentosIvaInc)
                                 }).ToList();


            // The discount account is required even when no discount exists, since the check runs
            // before both loops.
            if (confContEmpresa.CuentaDescuentos == null)
                throw new BusinessException("No se definió la cuenta contable para descuentos concedidos");
            #region "descuentos financieros"
            foreach (var t in descsFinancFacs)
            {

                // Groups whose discounts sum to zero add no lines.
                if (t.TotalMontoDescuento != 0)
                {
                    bool EsDevolucion = t.TipoDocumento_EsDevolucion;
                    decimal Total = t.TotalMontoDescuento;
                    decimal ValorCotizacion = t.ValorCotizacion;
                    long? IDMoneda = t.IDMoneda;
                    decimal impTasa = t.ImpuestoTasa;
                    long? impId = t.IDImpuestoIVA;
                    Moneda Moneda = Enumerable.First(Monedas.Where(x => x.ID == IDMoneda));

                    asiento.Lineas.Add(GenerarLineaDescuento(confContEmpresa, cierreCaja, EsDevolucion, Total, ValorCotizacion, Moneda));
                    // An IVA line is added only when the group has a tax ID; otherwise only the
                    // discount line is posted.
                    if (impId.HasValue)
                    {
                        asiento.Lineas.Add(GenerarLineaIVADescuento(Moneda, confContImpuesto, Total, ValorCotizacion, impTasa, impId.Value, EsDevolucion));
                    }
                }
            }
            #endregion
            #region "descuentos de usuario"

            // User discounts go through the same two helpers as financial ones. The tax rate is
            // cast to decimal because it comes from the voucher's tax entity.
            foreach (var t in descsUserFacs)
            {

                if (t.TotalMontoDescuento != 0)
                {
                    var EsDevolucion = t.TipoDocumento_EsDevolucion;
                    var Total = t.TotalMontoDescuento;
                    var ValorCotizacion = t.ValorCotizacion;
                    var IDMoneda = t.IDMoneda;
                    var impTasa = t.ImpuestoTasa;
                    var impId = t.IDImpuestoIVA;
                    var Moneda = Enumerable.First(Monedas.Where(x => x.ID == IDMoneda));
                    asiento.Lineas.Add(GenerarLineaDescuento(confContEmpresa, cierreCaja, EsDevolucion, Total, ValorCotizacion, Moneda));
                            if (impId.HasValue)
                            {
                                asiento.Lineas.Add(GenerarLineaIVADescuento(Moneda, confContImpuesto, Total, ValorCotizacion, (decimal)impTasa, impId.Value, EsDevolucion));
                            }
                }
            }
            #endregion
            #endregion

            // The finished line list is passed with cuentasANetear to SumarizarLineas before the
            // entry is returned.
            asiento.SumarizarLineas(cuentasANetear);

            return asiento;
        }

        #endregion
    }
}

/*
 * Tests invoicing, cash register and report logic through FacturacionCommonMgr and CommonFacade,
 * on a store built by Store.Instalacion. Private helpers write the setup straight through a
 * context. They build an unsaved SKU, store a one-line sale whose tax is 22/122 of its total,
 * store a branch parameter value, open a new cash register, and make pesos the local currency with
 * rates for the other stored currencies. Each test then reads through a new context or facade, so
 * the checks go back to the store. They check totals, ordering, filters, netting of returns, audit
 * state rules and the mall system hooks. Several tests install a second company to show its data
 * is left out.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports.ListadosOperativos.Adapters;
using MileLio.Server.BL.Model.ReportsDTO;
using Xunit;

namespace MileLio.Tests
{
    public class FacturacionTests
    {
        /// <summary>
        /// Builds an unsaved SKU graph whose unit, SKU and company product share one Producto; the
        /// tax rides on the ProductoEmpresa, and passing null gives a SKU with no tax.
        /// </summary>
        private static SKUEmpresa NewSku(Impuesto iva)
        {
            var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Unidad" } };
            return new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto, Impuesto = iva }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
        }

        /// <summary>A stored sale (or a return when <paramref name="signo"/> is 1) of the branch, in the given currency.</summary>
        private static Factura Venta(MileLioEntities ctx, Sucursal sucursal, Moneda moneda, decimal total, int signo = 0, Cliente cliente = null, Usuario vendedor = null, DateTime? fecha = null)
        {
            // signo 0 names the document Contado and 1 Devolución; the sign goes on the cash
            // movement type, and the summary test shows a signed document being netted as a
            // return.
            var tipo = new TipoDocumento { Nombre = signo == 0 ? "Contado" : "Devolución", CalculaImpuestos = true, TipoMovimientoCaja = new TipoMovimientoCaja { Codigo = "VTA", Nombre = "Venta", tSigno = signo } };
            // Tax is the VAT share of a VAT-inclusive total at 22 %: for 122 that is 122 × 22 /
            // 122 = 22, leaving 100 net.
            var factura = new Factura { IDEmpresa = sucursal.IDEmpresa, IDSucursal = sucursal.IDSucursal, POS = new POS { Numero = 1, IDSucursal = sucursal.IDSucursal }, TipoDocumento = tipo, Moneda = moneda, FechaDocumento = fecha ?? DateTime.Today, Cliente = cliente, Vendedor = vendedor, TotalFinalIVAIncl = total, TotalImpuestos = total * 22 / 122 };
            // The single line carries the whole total as its unit price, with quantity 1.
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = NewSku(null), Cantidad = 1, PrecioUnitario = total });
            ctx.ApplyChanges(factura);
            // Saving writes the whole graph, including the new document type, POS and currency,
            // and fills in IDDocumento, which callers read afterwards.
            ctx.SaveChanges();
            return factura;
        }

        /// <summary>Stores the branch's value of a parameter: a code from its list of values, or a plain value.</summary>
        private static void Parametro(MileLioEntities ctx, long idSucursal, string codigo, string lov, string valor = null)
        {
            // An existing definition with the same code is reused, so a later call for another
            // branch adds only a new instance.
            var parametro = ctx.ParametroSet.FirstOrDefault(p => p.Codigo == codigo);
            if (parametro == null)
            {
                ctx.ApplyChanges(parametro = new Parametro { Codigo = codigo });
                // Saved before the instance is built, because the instance needs the generated
                // IDParametro.
                ctx.SaveChanges();
            }
            // The instance belongs to the branch through tEntidad and IDEntidadSistema; a plain
            // value goes in ValorPrimitivo.
            var inst = new ParametroInst { IDParametro = parametro.IDParametro, tEntidad = (int)Entidad.Sucursal, IDEntidadSistema = idSucursal, ValorPrimitivo = valor };
            // A list code is stored as a new ParametroValor of the same parameter; a null lov
            // leaves Valor unset.
            if (lov != null) inst.Valor = new ParametroValor { IDParametro = parametro.IDParametro, Codigo = lov };
            ctx.ApplyChanges(inst);
            ctx.SaveChanges();
        }

        /// <summary>A stored opening of a new cash register of the branch.</summary>
        private static ArqueoCaja Apertura(MileLioEntities ctx, long idSucursal, long idUsuario, DateTime fecha)
        {
            // Each call creates a new Caja, so separate openings never share a register.
            var apertura = new ArqueoCaja { Caja = new Caja { NombreCaja = Store.Unique("Caja"), IDSucursal = idSucursal }, IDUsuarioAuditoria = idUsuario, Fecha = fecha, TipoArqueo = TipoArqueo.AperturaCaja };
            ctx.ApplyChanges(apertura);
            ctx.SaveChanges();
            return apertura;
        }

        /// <summary>Pesos, the local currency of the branch's company; every other currency of the store is rated at 40 at the branch.</summary>
        private static Moneda MonedaLocal(MileLioEntities ctx, long idSucursal)
        {
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            ctx.ApplyChanges(pesos);
            ctx.SaveChanges();
            // Done after the save so pesos.IDMoneda is already set when it becomes the company's
            // local currency.
            ctx.SucursalSet.Single(s => s.IDSucursal == idSucursal).Empresa.IDMonedaLocal = pesos.IDMoneda;
            // ToList materializes the currencies before more changes are applied in the loop; each
            // non-peso currency gets yesterday's rate, buy 40 and sell 42.
            foreach (var moneda in ctx.MonedaSet.Where(m => m.IDMoneda != pesos.IDMoneda).ToList())
                ctx.ApplyChanges(new MonedaCotizacion { IDMoneda = moneda.IDMoneda, IDSucursal = idSucursal, Fecha = DateTime.Today.AddDays(-1), Compra = 40, Venta = 42 });
            ctx.SaveChanges();
            return pesos;
        }

        [Fact]
        public void InvoiceTotalsAndTaxAreComputedAndTheInvoiceIsListed()
        {
            var ids = Store.Instalacion();
            Factura factura;
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                var mgr = new FacturacionCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);
                var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
                // Descuento 10 is a whole-invoice discount percentage, as DescuentoTotalPorcentaje
                // confirms below.
                factura = new Factura { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = new POS { Numero = 1, IDSucursal = ids.Item3 }, TipoDocumento = new TipoDocumento { Nombre = "Contado", CalculaImpuestos = true }, Moneda = pesos, FechaDocumento = DateTime.Today, Descuento = 10 };

                // Two units at 100 with a 22 % tax; the template's first part is a format string
                // and the parts after the semicolons are property paths filling {0} and {1},
                // giving "Remera x 2"; the final true asks for tax, while false in the last test
                // gives none.
                var linea = mgr.CreateLineaFacturaRetail(NewSku(new Impuesto { Nombre = "IVA", Tasa = 22 }), 2, pesos, 100, 100, sucursal, "{0} x {1};SKUEmpresa.SKU.Producto.Nombre;Cantidad", new List<CategoriaProducto>(), true);
                factura.Lineas.Add(linea);
                mgr.CalculateFacturaTotals(factura);

                Assert.Equal("Remera x 2", linea.TextoLinea);
                // Traced totals: Monto 2 × 100 = 200 and the line with tax 244; discount 10 % of
                // 244 = 24.4; net 200 − 20 = 180; tax on the net 180 × 0.22 = 39.6; final 180 +
                // 39.6 = 219.6.
                Assert.Equal(244m, linea.TotalLinea);
                Assert.Equal(200m, factura.Monto);
                Assert.Equal(39.6m, factura.TotalImpuestos);
                Assert.Equal(24.4m, factura.TotalDescuentos);
                Assert.Equal(219.6m, factura.TotalFinalIVAIncl);
                Assert.Equal(180m, factura.TotalNeto);
                Assert.Equal(10, factura.DescuentoTotalPorcentaje);
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
            }
            // A second context reads from the store, so the listing proves the computed totals and
            // line text were persisted.
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // With every filter null, the one invoice of this fresh installation is listed
                // with its lines.
                var listada = Assert.Single(new FacturacionCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal)
                    .GetFacturas(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null));
                Assert.Equal(factura.IDDocumento, listada.ID);
                Assert.Equal(219.6m, listada.TotalFinalIVAIncl);
                Assert.Equal("Remera x 2", Assert.Single(listada._Lineas).TextoLinea);
            }
        }

        [Fact]
        public void CustomersLastInvoicesComeNewestFirst()
        {
            var ids = Store.Instalacion();
            var cliente = new ClienteMayorista { Codigo = Store.Unique("C"), Nombre = "Mayorista", IDEmpresa = ids.Item2 };
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            Factura vieja, nueva;
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // The third sale has no customer, so only the two dated sales belong to the
                // customer.
                vieja = Venta(ctx, sucursal, pesos, 100, cliente: cliente, fecha: DateTime.Today.AddDays(-2));
                nueva = Venta(ctx, sucursal, pesos, 50, cliente: cliente, fecha: DateTime.Today.AddDays(-1));
                Venta(ctx, sucursal, pesos, 70);
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // Asked for one invoice, the call returns the newest, dated yesterday, and not the
            // older one worth 100.
            var ultima = Assert.Single(facade.GetUltimasFacturasCliente(cliente, 1, TipoIncluirImagen.NO_INCLUIR, TipoIncluirImagen.NO_INCLUIR));
            Assert.Equal(nueva.IDDocumento, ultima.ID);
            // The customer filter gives both of its invoices newest first, while the currency
            // filter alone counts all three sales.
            Assert.Equal(new[] { nueva.IDDocumento, vieja.IDDocumento }, facade.GetFacturas(null, null, null, false, cliente: cliente).Select(f => f.ID));
            Assert.Equal(3, facade.GetFacturas(null, null, null, null, moneda: pesos).Count);
        }

        [Fact]
        public void SalesSummariesNetReturnsPerBranchAndSalesperson()
        {
            var ids = Store.Instalacion();
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            // The seller is a new user with an employee record, stored with the first sale that
            // references it.
            var vendedor = new Usuario { NombreUsuario = Store.Unique("v"), Password = "x", Empleado = new Empleado { IDEmpresa = ids.Item2, Nombre = "Ana", Apellido = "Pérez", NumeroEmpleado = 7 } };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pesos);
                ctx.SaveChanges();
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // Pesos is made the local currency before the sales are stored.
                sucursal.Empresa.IDMonedaLocal = pesos.IDMoneda;
                ctx.SaveChanges();
                Venta(ctx, sucursal, pesos, 122, vendedor: vendedor);
                Venta(ctx, sucursal, pesos, 61, signo: 1, vendedor: vendedor);

                // The return is subtracted in a single summary row: 122 − 61 = 61 in amount and 1
                // − 1 = 0 units.
                var resumen = Assert.Single(new FacturacionCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal).GetResumenVentas(DateTime.Today, DateTime.Today, pesos));
                Assert.Equal(61m, resumen.Importe);
                Assert.Equal(0, resumen.Unidades);
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var ventas = Assert.Single((List<RptVentasEmpleado>)facade.GetVentasEmpleados(DateTime.Today));
            Assert.Equal("Ana Pérez", ventas.NombreApellidoEmpleado);
            // The same netting per employee gives 61, and without VAT 61 / 1.22 = 50; the name
            // joins first name and surname with a space.
            Assert.Equal(61m, ventas.VentaMonto);
            Assert.Equal(50m, ventas.VentaMontoSinIVA);
        }
    
        [Fact]
        public void SaleClosingAndVoidAreReportedToTheConfiguredMallSystem()
        {
            var ids = Store.Instalacion();
            var sinShopping = Store.Instalacion();
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            ArqueoCaja apertura;
            POS pos;
            using (var ctx = Store.NewContext())
            {
                // This branch reports invoices and cash closings to the mall system with
                // "local=12" as parameters; the second installation is set to report nothing.
                Parametro(ctx, ids.Item3, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, Shopping.SistemaShopping.Nombre);
                Parametro(ctx, ids.Item3, ParametrosCodes.EXEC_PROG_AFTER_FACTURA_PARAMS, null, "local=12");
                Parametro(ctx, ids.Item3, ParametrosCodes.EXEC_PROG_AFTER_CIERRE_CAJA, Shopping.SistemaShopping.Nombre);
                Parametro(ctx, sinShopping.Item3, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, ParametrosValues.EXEC_PROG_AFTER_FACTURA_NONE);
                pos = Venta(ctx, ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3), pesos, 100).POS;
                apertura = Apertura(ctx, ids.Item3, ids.Item1, DateTime.Today);
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var factura = facade.GetFacturas(null, null, null, null).Single();
            var anulacion = new AnulacionFormularioSelectionData { SerieOriginal = "A", NumeroOriginal = 7, Fecha = DateTime.Today, Motivo = "Rota" };

            // Each hook returns null; the data passed reaches the mall system, which keeps it with
            // a type tag in Recibidos.
            Assert.Null(facade.ExecuteAfterFactura(factura));
            Assert.Null(facade.ExecuteAfterAnulacionFormulario(anulacion));
            facade.ExecuteAfterCierreCaja(apertura.GetEntityID());
            // The branch set to NONE also gets null and records nothing, as the single VENTA
            // record asserted below shows.
            Assert.Null(new CommonFacade(sinShopping.Item1, sinShopping.Item2, sinShopping.Item3).ExecuteAfterFactura(factura));
            var form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = ids.Item3 };
            facade.SaveFormularioNumerador(form);
            // Voiding forms 5 to 7 of series S through the facade also reports the stored voids to
            // the mall system.
            facade.AnularFormulario(DateTime.Now, "S", 5, 7, null, form.GetEntityID(), pos.GetEntityID(), "Rotos", null, false, true);

            var recibidos = Shopping.SistemaShopping.Recibidos;
            // The invoice's record carries the branch's parameter string.
            Assert.Equal("local=12", recibidos.Single(r => r.Dato == factura && r.Tipo == "VENTA").Parametros);
            Assert.Contains(recibidos, r => r.Dato == anulacion && r.Tipo == "ANULACION_FORMULARIO");
            Assert.Contains(recibidos, r => r.Tipo == "CIERRE" && ((ArqueoCaja)r.Dato).IDArqueoCaja == apertura.IDArqueoCaja);
            // The voids listed for the POS, ordered by ID, match those reported for the form, in
            // the order they were reported.
            Assert.Equal(facade.GetAnulacionesFormularios(null, null, null, pos.GetEntityID()).Select(a => a.ID).OrderBy(x => x),
                recibidos.Select(r => r.Dato).OfType<AnulacionFormularioSelectionData>().Where(a => a.IDFormulario == form.IDImpresora).Select(a => a.ID));
        }
    
        [Fact]
        public void CashSessionGivesItsLastClosingMovementsAndOpeningBalance()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            var dolares = new Moneda { Codigo = "USD", Nombre = "Dólares", Simbolo = "U$S" };
            var efectivo = new TipoMedioPago { Nombre = "Efectivo", tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.EFECTIVO };
            ArqueoCaja apertura, cierre;
            POS pos;
            Moneda pesos;
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(dolares);
                // Dollars are applied but not yet saved; MonedaLocal's first save stores them, so
                // its query finds them and rates them at 40.
                pesos = MonedaLocal(ctx, ids.Item3);
                apertura = Apertura(ctx, ids.Item3, ids.Item1, DateTime.Today.AddHours(8));
                // The opening counts 10 dollars and 500 pesos in cash.
                apertura.Valores.Add(new ArqueoValorCaja { TipoMedioPago = efectivo, IDMoneda = dolares.IDMoneda, MontoTeorico = 10 });
                apertura.Valores.Add(new ArqueoValorCaja { TipoMedioPago = efectivo, IDMoneda = pesos.IDMoneda, MontoTeorico = 500 });
                // A range closing at 9:00 follows the 8:00 opening on the same register.
                cierre = new ArqueoCaja { IDCaja = apertura.IDCaja, IDAperturaCaja = apertura.IDArqueoCaja, IDUsuarioAuditoria = ids.Item1, Fecha = DateTime.Today.AddHours(9), TipoArqueo = TipoArqueo.CierreRangoDeFacturas };
                // The POS accumulates into the opening's register, which the facade uses to find
                // the session.
                pos = new POS { Numero = 1, IDSucursal = ids.Item3, IDCajaAcumula = apertura.IDCaja };
                ctx.ApplyChanges(apertura); ctx.ApplyChanges(cierre); ctx.ApplyChanges(pos);
                var otraCaja = Apertura(ctx, otra.Item3, otra.Item1, DateTime.Today).IDCaja;
                var ingreso = new TipoMovimientoCaja { Codigo = "ING", Nombre = "Ingreso" };
                // The same income is written to this register and to the other installation's;
                // only the first is expected in the listing.
                foreach (var caja in new[] { apertura.IDCaja, otraCaja })
                    ctx.ApplyChanges(new MovimientoCaja { IDCaja = caja, IDArqueoApertura = apertura.IDArqueoCaja, FechaHora = DateTime.Today.AddHours(10), Monto = 150, Cotizacion = 1, IDMoneda = pesos.IDMoneda, IDTipoMedioPago = efectivo.IDTipoMedioPago, TipoMovimientoCaja = ingreso });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3) { Pos = pos };
            // The POS was built with only the register ID, so its CajaAcumula object is filled in
            // for the facade's lookups.
            pos.CajaAcumula = apertura.Caja;

            // The last closing of the POS's register is the 9:00 range closing.
            Assert.Equal(cierre.IDArqueoCaja, facade.GetUltimoCierreCaja(null).IDArqueoCaja);
            Assert.Equal(apertura.IDCaja, Assert.Single(facade.GetMovimientosCajaByFilter(null, null, null, null, null, null, null)).ID_Caja);
            // The dollar opening of 10 at rate 40 gives 400, and the balance is dated at the
            // opening.
            var saldo = facade.GetSaldoInicialCaja(DateTime.Today.AddDays(1), efectivo.GetEntityID(), dolares.GetEntityID(), apertura.Caja);
            Assert.Equal(400m, saldo.Item1);
            Assert.Equal(apertura.Fecha, saldo.Item2);
            Assert.Equal(500m, facade.GetSaldoInicialCaja(DateTime.Today.AddDays(1), efectivo.GetEntityID(), pesos.GetEntityID(), apertura.Caja).Item1);
            // At midnight of today the 8:00 opening lies ahead, and the balance comes out 0.
            Assert.Equal(0m, facade.GetSaldoInicialCaja(DateTime.Today, efectivo.GetEntityID(), pesos.GetEntityID(), apertura.Caja).Item1);
            facade.Pos = new POS();
            // A POS with no register to accumulate into makes the closing lookup throw
            // BusinessException.
            Assert.Throws<BusinessException>(() => facade.GetUltimoCierreCaja(null));
        }

        [Fact]
        public void PaymentMethodsAreThoseOfTheCompanyAndBranch()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            var propio = new TipoMedioPago { Nombre = Store.Unique("Propio"), tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.EXTERNO };
            var ajeno = new TipoMedioPago { Nombre = Store.Unique("Ajeno"), tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.EXTERNO };
            using (var ctx = Store.NewContext())
            {
                // Each external type is linked to one company, ours and the other installation's.
                propio.TiposMediosPagoEmpresa.Add(new TipoMedioPagoEmpresa { IDEmpresa = ids.Item2 });
                ajeno.TiposMediosPagoEmpresa.Add(new TipoMedioPagoEmpresa { IDEmpresa = otra.Item2 });
                ctx.ApplyChanges(propio); ctx.ApplyChanges(ajeno);
                // Only propio is enabled at the branch.
                ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3).TiposMediosPagoHabilitados.Add(propio);
                // Cheque and compensation types are added only when none is stored yet, so a store
                // that already holds them gets no second one.
                if (!ctx.TipoMedioPagoSet.Any(t => t.tMedioPago == (short)TipoMedioPago.TIPO_MEDIO_PAGO.CHEQUE))
                    ctx.ApplyChanges(new TipoMedioPago { Nombre = "Cheque", tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.CHEQUE });
                if (!ctx.TipoMovimientoCajaSet.Any(t => t.InternoSistema && t.Codigo == FacturacionCommonMgr.TipoMovimientoCaja_COMP_MEDIO_PAGO))
                    ctx.ApplyChanges(new TipoMovimientoCaja { Nombre = "Compensación", InternoSistema = true, Codigo = FacturacionCommonMgr.TipoMovimientoCaja_COMP_MEDIO_PAGO });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var externos = facade.GetTiposMediosPagoExternos();
            Assert.Contains(externos, t => t.IDTipoMedioPago == propio.IDTipoMedioPago);
            Assert.DoesNotContain(externos, t => t.IDTipoMedioPago == ajeno.IDTipoMedioPago);
            // The enabled types are just the one added to the branch.
            Assert.Equal(propio.IDTipoMedioPago, Assert.Single(facade.GetTiposMedioPagoSucursalHabilitados()).IDTipoMedioPago);
            Assert.Equal((short)TipoMedioPago.TIPO_MEDIO_PAGO.CHEQUE, facade.GetTipoMedioPagoCheque().tMedioPago);
            Assert.Equal(FacturacionCommonMgr.TipoMovimientoCaja_COMP_MEDIO_PAGO, facade.GetTipoMovimientoCajaCompensasionMedioPago().Codigo);
        }

        [Fact]
        public void CashCountAuditMovesOnlyAlongTheAllowedStates()
        {
            var ids = Store.Instalacion();
            ArqueoCaja apertura, cierre;
            using (var ctx = Store.NewContext())
            {
                apertura = Apertura(ctx, ids.Item3, ids.Item1, DateTime.Today);
                // The closing starts in the ConError audit state; the opening has the state a new
                // count gets by default.
                cierre = new ArqueoCaja { IDCaja = apertura.IDCaja, IDAperturaCaja = apertura.IDArqueoCaja, IDUsuarioAuditoria = ids.Item1, Fecha = DateTime.Today, TipoArqueo = TipoArqueo.Cierre, EstadoAuditoria = EstadoAuditoria.ConError };
                ctx.ApplyChanges(cierre);
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // A new count can go to OK once; repeating OK or moving from OK to Cancelado throws.
            facade.AuditarArqueoCaja(apertura.GetEntityID(), EstadoAuditoria.OK, "Bien");
            Assert.Throws<BusinessException>(() => facade.AuditarArqueoCaja(apertura.GetEntityID(), EstadoAuditoria.OK, "Otra vez"));
            Assert.Throws<BusinessException>(() => facade.AuditarArqueoCaja(apertura.GetEntityID(), EstadoAuditoria.Cancelado, "No"));
            // A count in ConError may move to Cancelado.
            facade.AuditarArqueoCaja(cierre.GetEntityID(), EstadoAuditoria.Cancelado, "Anulado");

            var arqueos = facade.GetArqueosCaja(null, null, apertura.Caja, DateTime.Today, DateTime.Today, null, null);
            // Both counts of the day come back, opening first, with their new states.
            Assert.Equal(new[] { EstadoAuditoria.OK, EstadoAuditoria.Cancelado }, arqueos.Select(a => a.EstadoAuditoria).ToArray());
            // The audit comment is stored on the count, and the listing shows the auditing user by
            // user name.
            Assert.Equal("Bien", facade.GetObjectByID<ArqueoCaja>(apertura.IDArqueoCaja).ComentariosAuditoría);
            Assert.Equal(facade.CallerUser.NombreUsuario, arqueos[0].UsuarioAuditoria);
        }
    
        [Fact]
        public void CashClosingReportNetsTheOpeningAndIsPrinted()
        {
            var ids = Store.Instalacion();
            ArqueoCaja cierre;
            using (var ctx = Store.NewContext())
            {
                var pesos = MonedaLocal(ctx, ids.Item3);
                // Reuses a stored cash type if one exists, otherwise builds a new one.
                var efectivo = ctx.TipoMedioPagoSet.FirstOrDefault(t => t.tMedioPago == (short)TipoMedioPago.TIPO_MEDIO_PAGO.EFECTIVO) ?? new TipoMedioPago { Nombre = "Efectivo", tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.EFECTIVO };
                // A voucher type is added only if none is stored yet.
                if (!ctx.TipoMedioPagoSet.Any(t => t.tMedioPago == (int)TipoMPago.Vale))
                    ctx.ApplyChanges(new TipoMedioPago { Nombre = "Vale", tMedioPago = (int)TipoMPago.Vale });
                var apertura = Apertura(ctx, ids.Item3, ids.Item1, DateTime.Today.AddHours(8));
                apertura.Valores.Add(new ArqueoValorCaja { TipoMedioPago = efectivo, Nombre = efectivo.Nombre, IDMoneda = pesos.IDMoneda, MontoTeorico = 500, MontoReal = 500 });
                cierre = new ArqueoCaja { IDCaja = apertura.IDCaja, IDAperturaCaja = apertura.IDArqueoCaja, IDUsuarioAuditoria = ids.Item1, Fecha = DateTime.Today.AddHours(20), TipoArqueo = TipoArqueo.Cierre };
                // The closing expects 1200 in cash and counts 1190.
                cierre.Valores.Add(new ArqueoValorCaja { TipoMedioPago = efectivo, Nombre = efectivo.Nombre, IDMoneda = pesos.IDMoneda, MontoTeorico = 1200, MontoReal = 1190 });
                ctx.ApplyChanges(apertura); ctx.ApplyChanges(cierre);
                ctx.SaveChanges();
                var remesa = new TipoMovimientoCaja { Codigo = FacturacionCommonMgr.TipoMovimientoCaja_REMESA, Nombre = "Remesa" };
                // A 300 remittance falls inside the session.
                ctx.ApplyChanges(new MovimientoCaja { IDCaja = apertura.IDCaja, IDArqueoApertura = apertura.IDArqueoCaja, FechaHora = DateTime.Today.AddHours(10), Monto = 300, Cotizacion = 1, IDMoneda = pesos.IDMoneda, IDTipoMedioPago = efectivo.IDTipoMedioPago, TipoMovimientoCaja = remesa });
                var venta = Venta(ctx, ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3), pesos, 100);
                // The sale is tied to the opening after its save; the next SaveChanges stores the
                // link.
                venta.IDArqueoApertura = apertura.IDArqueoCaja;
                var form = new FormularioNumerador { Nombre = Store.Unique("F"), IDSucursal = ids.Item3 };
                // The sale was printed on pre-printed form A-5, and form A-6 is voided in the same
                // session.
                ctx.ApplyChanges(new DocumentoFormulario { IDDocumento = venta.IDDocumento, Formulario = form, SeriePreImp = "A", NumeroPreImp = 5, NroVia = 1 });
                ctx.ApplyChanges(new AnulacionFormulario { Formulario = form, IDPOS = venta.IDPOS.Value, IDArqueoApertura = apertura.IDArqueoCaja, SeriePreImpOriginal = "A", NumeroPreImpOriginal = 6, FechaHora = DateTime.Today.AddHours(11) });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var data = Assert.Single((List<CierreDeCajaData>)facade.CreateCierreCajaReport(cierre.GetEntityID()).DataSource);
            var valor = Assert.Single(data.ValoresArqueados);
            // Collected is the closing's expected amount less the opening's, 1200 − 500 = 700, and
            // the opening's 500 is reported separately.
            Assert.Equal(700m, valor.Recaudado);
            Assert.Equal(500m, valor.RendidoApertura);
            // The movements fall into an opening group and a remittance group, compared in name
            // order.
            Assert.Equal(new[] { "1 - Apertura", "4 - Remesas" }, data.Movimientos.Select(m => m.ReportGroup).OrderBy(g => g).ToArray());
            var control = Assert.Single(data.ControlFormulatrios);
            // The form control spans 5 to 6, the printed form and the voided one, counting one
            // void and one Contado invoice.
            Assert.Equal(new[] { 5L, 6L }, new[] { control.FirstNumero, control.LastNumero });
            Assert.Equal(new[] { "ANULADOS:1", "Contado:1" }, control.Documentos.Select(d => d.TipoDocumento + ":" + d.TotalDocumentos).ToArray());

            var impresora = Store.Unique("EPL");
            facade.PrintArqueoCambioCajero(cierre.GetEntityID(), impresora);
            // The cashier change ticket shows collected 700 against the 1190 counted at closing;
            // the raw print job is captured by printer name.
            Assert.Contains("Rec 700.00 Rend 1190.00", MileLio.Printing.RawPrinter.Trabajos.Single(t => t.Item1 == impresora).Item2);
        }
    
        [Fact]
        public void PaymentReportListsTheCompanysPaymentsAndCardPromotions()
        {
            var ids = Store.Instalacion();
            var promo = new PromocionFinanciera { Nombre = Store.Unique("Promo"), VigenciaDesde = DateTime.Today, DescuentoEnFactura = 5 };
            using (var ctx = Store.NewContext())
            {
                // A 3-installment plan for a new card, saved first so its ID can be set on the
                // promotion.
                var plan = new PlanPagos { Cuotas = 3, TarjetaCredito = new TarjetaCredito { Nombre = "Visa", Codigo = "V" } };
                ctx.ApplyChanges(plan);
                ctx.SaveChanges();
                promo.IDPlanPagos = plan.IDPlanPagos;
                var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
                var factura = Venta(ctx, ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3), pesos, 300);
                var tarjeta = new TipoMedioPago { Nombre = "Tarjeta", tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.TARJETA_CREDITO };
                // On a 300 invoice: 200 by card under the promotion, 50 by card without it, and 50
                // in vouchers.
                ctx.ApplyChanges(new FacturaMedioPago { IDFactura = factura.IDDocumento, TipoMedioPago = tarjeta, IDMoneda = pesos.IDMoneda, Monto = 200, TarjetaCreditoIDPlanPagos = plan.IDPlanPagos, TarjetaCredtioPromocionFinanciera = promo });
                ctx.ApplyChanges(new FacturaMedioPago { IDFactura = factura.IDDocumento, TipoMedioPago = tarjeta, IDMoneda = pesos.IDMoneda, Monto = 50, TarjetaCreditoIDPlanPagos = plan.IDPlanPagos });
                ctx.ApplyChanges(new FacturaMedioPago { IDFactura = factura.IDDocumento, TipoMedioPago = new TipoMedioPago { Nombre = "Vale", tMedioPago = (short)TipoMedioPago.TIPO_MEDIO_PAGO.VALE }, IDMoneda = pesos.IDMoneda, Monto = 50 });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var pagos = facade.ConsultaMediosPago(DateTime.Today, DateTime.Today, null, null, null, null, false, null);
            // With the flag false only the two card payments come back; true adds the voucher
            // payment, making 3.
            Assert.Equal(new[] { 50m, 200m }, pagos.Select(p => p.Venta).OrderBy(v => v).ToArray());
            Assert.Equal(3, facade.ConsultaMediosPago(DateTime.Today, DateTime.Today, null, null, null, null, true, null).Count);
            // Filtering by the promotion's name keeps only the 200 payment, with its card name and
            // installments.
            var promocionado = Assert.Single(facade.ConsultaMediosPagoPromociones(DateTime.Today, DateTime.Today, null, null, null, new List<string> { promo.Nombre }, true));
            Assert.Equal(200m, promocionado.Venta);
            Assert.Equal("Visa", promocionado.TarjetaCredito);
            Assert.Equal(3, promocionado.Cuotas);
            // The promotion's name is among the financial promotion names.
            Assert.Contains(promo.Nombre, facade.GetNombresPromocionesFinancieras(null));
        }
    
        [Fact]
        public void UntaxedDocumentsAndFullyDiscountedInvoicesFollowTheirRules()
        {
            var ids = Store.Instalacion();
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            using (var ctx = Store.NewContext())
                Parametro(ctx, ids.Item3, ParametrosCodes.REDONDEO_WHEN_ZERO, null, "0.01");
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var sku = NewSku(new Impuesto { Nombre = "IVA", Tasa = 22 });

            // With the final argument false the line carries no tax.
            var exenta = facade.CreateLineaFacturaRetail(sku, 1, pesos, 100, 100, facade.Sucursal, "x{0};Cantidad", new List<CategoriaProducto>(), false);
            Assert.Equal(0, exenta.Impuesto);
            // A document type that does not calculate taxes gives 0 tax for the line.
            Assert.Equal(0, facade.CalculateImpuesto(new Factura { TipoDocumento = new TipoDocumento { CalculaImpuestos = false } }, exenta, 100));
            // A template with no property paths after a semicolon throws BusinessException.
            Assert.Throws<BusinessException>(() => facade.CreateLineaFacturaRetail(sku, 1, pesos, 100, 100, facade.Sucursal, "sin campos", new List<CategoriaProducto>(), true));

            var factura = new Factura { TipoDocumento = new TipoDocumento { CalculaImpuestos = true }, Moneda = pesos, Descuento = 100 };
            factura.Lineas.Add(facade.CreateLineaFacturaRetail(sku, 1, pesos, 100, 100, facade.Sucursal, "x{0};Cantidad", new List<CategoriaProducto>(), true));
            // On a taxing document the tax on 100 is 22 % of it, 22.
            Assert.Equal(22m, facade.CalculateImpuesto(factura, factura.Lineas[0], 100));
            facade.CalculateFacturaTotals(factura);
            Assert.Equal(100, factura.DescuentoTotalPorcentaje);
            // A 100 % discount would leave a total of 0; the branch rounding value turns it into
            // 0.01.
            Assert.Equal(0.01m, factura.TotalFinalIVAIncl);

            // A total discount over 100 % is refused and mailed to support
            var pickup = ((SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).SpecifiedPickupDirectory.PickupDirectoryLocation;
            Directory.CreateDirectory(pickup);
            // Counting the files before and after shows that the refused discount writes one new
            // mail.
            var mails = Directory.GetFiles(pickup).Length;
            factura.Descuento = 150;
            Assert.Throws<BusinessException>(() => facade.CalculateFacturaTotals(factura));
            // The newest file in the pickup folder is taken as the mail just written, and its
            // subject names the branch.
            var mail = new DirectoryInfo(pickup).GetFiles().OrderBy(f => f.LastWriteTime).Last();
            Assert.Equal(mails + 1, Directory.GetFiles(pickup).Length);
            Assert.Contains("Subject: Descuento > 100 en " + facade.Sucursal.Nombre, File.ReadAllText(mail.FullName));
        }
    }
}

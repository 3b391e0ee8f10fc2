using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class FacturacionTests
    {
        private static SKUEmpresa NewSku(Impuesto iva)
        {
            var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Unidad" } };
            return new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto, Impuesto = iva }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
        }

        /// <summary>A stored sale (or a return when <paramref name="signo"/> is 1) of the branch, in the given currency.</summary>
        private static Factura Venta(MileLioEntities ctx, Sucursal sucursal, Moneda moneda, decimal total, int signo = 0, Cliente cliente = null, Usuario vendedor = null, DateTime? fecha = null)
        {
            var tipo = new TipoDocumento { Nombre = signo == 0 ? "Contado" : "Devolución", CalculaImpuestos = true, TipoMovimientoCaja = new TipoMovimientoCaja { Codigo = "VTA", Nombre = "Venta", tSigno = signo } };
            var factura = new Factura { IDEmpresa = sucursal.IDEmpresa, IDSucursal = sucursal.IDSucursal, POS = new POS { Numero = 1, IDSucursal = sucursal.IDSucursal }, TipoDocumento = tipo, Moneda = moneda, FechaDocumento = fecha ?? DateTime.Today, Cliente = cliente, Vendedor = vendedor, TotalFinalIVAIncl = total, TotalImpuestos = total * 22 / 122 };
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = NewSku(null), Cantidad = 1, PrecioUnitario = total });
            ctx.ApplyChanges(factura);
            ctx.SaveChanges();
            return factura;
        }

        /// <summary>Stores the branch's value of a parameter: a code from its list of values, or a plain value.</summary>
        private static void Parametro(MileLioEntities ctx, long idSucursal, string codigo, string lov, string valor = null)
        {
            var parametro = ctx.ParametroSet.FirstOrDefault(p => p.Codigo == codigo);
            if (parametro == null)
            {
                ctx.ApplyChanges(parametro = new Parametro { Codigo = codigo });
                ctx.SaveChanges();
            }
            var inst = new ParametroInst { IDParametro = parametro.IDParametro, tEntidad = (int)Entidad.Sucursal, IDEntidadSistema = idSucursal, ValorPrimitivo = valor };
            if (lov != null) inst.Valor = new ParametroValor { IDParametro = parametro.IDParametro, Codigo = lov };
            ctx.ApplyChanges(inst);
            ctx.SaveChanges();
        }

        /// <summary>A stored opening of a new cash register of the branch and, when asked, its closing.</summary>
        private static ArqueoCaja Apertura(MileLioEntities ctx, long idSucursal, long idUsuario, DateTime fecha)
        {
            var apertura = new ArqueoCaja { Caja = new Caja { NombreCaja = Store.Unique("Caja"), IDSucursal = idSucursal }, IDUsuarioAuditoria = idUsuario, Fecha = fecha, TipoArqueo = TipoArqueo.AperturaCaja, IDAperturaCaja = -1 };
            ctx.ApplyChanges(apertura);
            ctx.SaveChanges();
            apertura.IDAperturaCaja = apertura.IDArqueoCaja; // an opening is its own opening
            ctx.SaveChanges();
            return apertura;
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
                factura = new Factura { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = new POS { Numero = 1, IDSucursal = ids.Item3 }, TipoDocumento = new TipoDocumento { Nombre = "Contado", CalculaImpuestos = true }, Moneda = pesos, FechaDocumento = DateTime.Today, Descuento = 10 };

                var linea = mgr.CreateLineaFacturaRetail(NewSku(new Impuesto { Nombre = "IVA", Tasa = 22 }), 2, pesos, 100, 100, sucursal, "{0} x {1};SKUEmpresa.SKU.Producto.Nombre;Cantidad", new List<CategoriaProducto>(), true);
                factura.Lineas.Add(linea);
                mgr.CalculateFacturaTotals(factura);

                Assert.Equal("Remera x 2", linea.TextoLinea);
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
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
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
                vieja = Venta(ctx, sucursal, pesos, 100, cliente: cliente, fecha: DateTime.Today.AddDays(-2));
                nueva = Venta(ctx, sucursal, pesos, 50, cliente: cliente, fecha: DateTime.Today.AddDays(-1));
                Venta(ctx, sucursal, pesos, 70);
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var ultima = Assert.Single(facade.GetUltimasFacturasCliente(cliente, 1, TipoIncluirImagen.NO_INCLUIR, TipoIncluirImagen.NO_INCLUIR));
            Assert.Equal(nueva.IDDocumento, ultima.ID);
            Assert.Equal(new[] { nueva.IDDocumento, vieja.IDDocumento }, facade.GetFacturas(null, null, null, false, cliente: cliente).Select(f => f.ID));
            Assert.Equal(3, facade.GetFacturas(null, null, null, null, moneda: pesos).Count);
        }

        [Fact]
        public void SalesSummariesNetReturnsPerBranchAndSalesperson()
        {
            var ids = Store.Instalacion();
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            var vendedor = new Usuario { NombreUsuario = Store.Unique("v"), Password = "x", Empleado = new Empleado { IDEmpresa = ids.Item2, Nombre = "Ana", Apellido = "Pérez", NumeroEmpleado = 7 } };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pesos);
                ctx.SaveChanges();
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                sucursal.Empresa.IDMonedaLocal = pesos.IDMoneda;
                ctx.SaveChanges();
                Venta(ctx, sucursal, pesos, 122, vendedor: vendedor);
                Venta(ctx, sucursal, pesos, 61, signo: 1, vendedor: vendedor);

                var resumen = Assert.Single(new FacturacionCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal).GetResumenVentas(DateTime.Today, DateTime.Today, pesos));
                Assert.Equal(61m, resumen.Importe);
                Assert.Equal(0, resumen.Unidades);
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var ventas = Assert.Single((List<MileLio.Server.BL.Model.ReportsDTO.RptVentasEmpleado>)facade.GetVentasEmpleados(DateTime.Today));
            Assert.Equal("Ana Pérez", ventas.NombreApellidoEmpleado);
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
            using (var ctx = Store.NewContext())
            {
                Parametro(ctx, ids.Item3, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, Shopping.SistemaShopping.Nombre);
                Parametro(ctx, ids.Item3, ParametrosCodes.EXEC_PROG_AFTER_FACTURA_PARAMS, null, "local=12");
                Parametro(ctx, ids.Item3, ParametrosCodes.EXEC_PROG_AFTER_CIERRE_CAJA, Shopping.SistemaShopping.Nombre);
                Parametro(ctx, sinShopping.Item3, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, ParametrosValues.EXEC_PROG_AFTER_FACTURA_NONE);
                Venta(ctx, ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3), pesos, 100);
                apertura = Apertura(ctx, ids.Item3, ids.Item1, DateTime.Today);
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var factura = facade.GetFacturas(null, null, null, null).Single();
            var anulacion = new AnulacionFormularioSelectionData { SerieOriginal = "A", NumeroOriginal = 7, Fecha = DateTime.Today, Motivo = "Rota" };

            Assert.Null(facade.ExecuteAfterFactura(factura));
            Assert.Null(facade.ExecuteAfterAnulacionFormulario(anulacion));
            facade.ExecuteAfterCierreCaja(apertura.GetEntityID());
            Assert.Null(new CommonFacade(sinShopping.Item1, sinShopping.Item2, sinShopping.Item3).ExecuteAfterFactura(factura));

            var recibidos = Shopping.SistemaShopping.Recibidos;
            Assert.Equal("local=12", recibidos.Single(r => r.Dato == factura && r.Tipo == "VENTA").Parametros);
            Assert.Contains(recibidos, r => r.Dato == anulacion && r.Tipo == "ANULACION_FORMULARIO");
            Assert.Contains(recibidos, r => r.Tipo == "CIERRE" && ((ArqueoCaja)r.Dato).IDArqueoCaja == apertura.IDArqueoCaja);
        }
    }
}

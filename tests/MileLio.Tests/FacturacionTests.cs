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
    }
}

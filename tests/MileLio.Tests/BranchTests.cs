/*
 * Checks that BranchFacade.GetFacturaForFacturacion reloads an invoice saved through the store
 * together with its lines, its document type and each line's product. The invoice is saved in one
 * context, and the facade, set to the same POS, reads it back on its own.
 */
using System;
using System.Linq;
using MileLio.Branch.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class BranchTests
    {
        [Fact]
        public void GetFacturaForFacturacionLoadsASavedInvoiceWithItsLines()
        {
            var ids = Store.Instalacion();
            var pos = new POS { Numero = 1, IDSucursal = ids.Item3 };
            // Monto is set directly to 150, which is 2 × 75 plus the free second line. The facade
            // is expected to return that stored value.
            var factura = new Factura { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = pos, TipoDocumento = new TipoDocumento { Nombre = "Factura" }, FechaDocumento = DateTime.Today, Monto = 150 };
            var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Unidad" } };
            var sku = new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = 2, PrecioUnitario = 75 });
            // A zero-price line is kept as a line of its own on reload.
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = 1, PrecioUnitario = 0 });
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
            }

            // The facade's Pos is the same POS object the invoice was saved with.
            var facade = new BranchFacade(ids.Item1, ids.Item2, ids.Item3) { Pos = pos };
            var leida = facade.GetFacturaForFacturacion(new EntityID<Factura>(factura.IDDocumento));
            Assert.Equal(150, leida.Monto);
            // Cantidad is a double. The quantities, ordered by line id, are expected as 2 then 1.
            Assert.Equal(new double[] { 2, 1 }, leida.Lineas.OrderBy(l => l.IDFacturaLinea).Select(l => l.Cantidad));
            // Both lines share one SKU, so the whole chain from line through SKU to product name
            // must come back loaded.
            Assert.All(leida.Lineas, l => Assert.Equal("Remera", l.SKUEmpresa.SKU.Producto.Nombre));
            Assert.Equal("Factura", leida.TipoDocumento.Nombre);
        }
    }
}

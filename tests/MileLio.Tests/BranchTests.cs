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
            var empresa = new Empresa { Codigo = Store.Unique("E"), Nombre = "Empresa" };
            var sucursal = new Sucursal { Codigo = "S1", Nombre = "Uno", Empresa = empresa };
            var pos = new POS { Numero = 1, Sucursal = sucursal };
            var factura = new Factura { Empresa = empresa, Sucursal = sucursal, POS = pos, TipoDocumento = new TipoDocumento { Nombre = "Factura" }, FechaDocumento = DateTime.Today, Monto = 150 };
            var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Unidad" } };
            var sku = new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = 2, PrecioUnitario = 75 });
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
            }

            using (var ctx = Store.NewContext())
            {
                var leida = new FacturacionMgr(ctx, ctx.CallerUser, sucursal, pos).GetFacturaForFacturacion(new EntityID<Factura>(factura.IDDocumento));
                Assert.Equal(150, leida.Monto);
                Assert.Equal(75, leida.Lineas.Single().PrecioUnitario);
                Assert.Equal("Remera", leida.Lineas.Single().SKUEmpresa.SKU.Producto.Nombre);
                Assert.Equal("Factura", leida.TipoDocumento.Nombre);
            }
        }
    }
}

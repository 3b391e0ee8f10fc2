using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class ProductosTests
    {
        /// <summary>A product of the company with one SKU in first quality and its internal barcode, stored in one save.</summary>
        private static SKUEmpresa Articulo(long idEmpresa, string nombre, UnidadGestion ug = null)
        {
            var producto = new Producto
            {
                CodigoInterno = Store.Unique("P"), Nombre = nombre, UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("Unidad") },
                UnidadGestion = ug ?? new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Ropa"), Nivel = 1 }
            };
            var pe = new ProductoEmpresa { Producto = producto, IDEmpresa = idEmpresa, Activo = true, HabilitadoVenta = true, Impuesto = new Impuesto { Nombre = Store.Unique("IVA"), Tasa = 21 } };
            var sku = new SKU { Producto = producto };
            var se = new SKUEmpresa { SKU = sku, ProductoEmpresa = pe, IDEmpresa = idEmpresa, Calidad = new Calidad { Codigo = Store.Unique("C"), Nombre = Store.Unique("Primera") } };
            se.CodigosBarras.Add(new CodigoBarra { CodigoBarras = Store.Unique("779"), EsInterno = true });
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(se);
                ctx.SaveChanges();
            }
            return se;
        }

        [Fact]
        public void ProductAndItsSKUSavedAreFoundByFilter()
        {
            var ids = Store.Instalacion();
            var nombre = Store.Unique("Remera");
            var se = Articulo(ids.Item2, nombre);
            Articulo(Store.Instalacion().Item2, nombre);
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                var mgr = new ProductoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);

                var encontrado = Assert.Single(mgr.GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam { Nombre = nombre }));

                Assert.Equal(se.IDSKUEmpresa, encontrado.ID);
                Assert.Equal(nombre, encontrado.Producto);
                Assert.Equal(se.Calidad.Nombre, encontrado.Calidad);
                Assert.Equal(21d, encontrado.ImpuestoTasa);
                var porCodigo = mgr.GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam { CodigoBarraSKU = se.CodigosBarras[0].CodigoBarras });
                Assert.Equal(se.IDSKUEmpresa, Assert.Single(porCodigo).ID);
            }
        }
    }
}

/*
 * xUnit tests that run rule scenarios through CommonFacade, each on its own installation from
 * Store.Instalacion. Rows reach the database in two ways: through the facade's Save methods, which
 * write the new IDs back into the objects they are given, or directly through a Store.NewContext
 * with ApplyChanges and SaveChanges. Regla builds an enabled rule with a unique name, and EnGrupo
 * wraps one in an unsaved group entry for EjecutarPromociones. Venta builds a full retail sale, so
 * that every path the rule editor offers can be checked against real line and invoice data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brilania.PromocionesCommons.Exceptions;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    // Promotion and commission rules as the rule editor and the point of sale use them, through CommonFacade.
    public class ReglasFacadeTests
    {
        static CommonFacade Facade(Tuple<long, long, long> ids)
        {
            // The three values of the Store.Instalacion tuple are passed through unchanged and in
            // order, so a test's facade and any rows it stores by hand with ids.Item2 agree on the
            // company.
            return new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
        }

        static Promocion Regla(long idEmpresa, string condicion, string accion = null, TipoPromocionComision tipo = TipoPromocionComision.Promocion)
        {
            // The name comes from Store.Unique, so filters by name in GetPromocionesByFilters can
            // single out this rule. The enum is stored as an int, and the type defaults to
            // Promocion.
            return new Promocion { Nombre = Store.Unique("R"), IDEmpresa = idEmpresa, Habilitada = true, TextoCondicion = condicion, TextoAccion = accion, tTipoPromocionComision = (int)tipo };
        }

        static PromocionEnGrupo EnGrupo(long orden, string condicion, string accion)
        {
            // The order doubles as the entry's ID, so entries built with distinct orders have
            // distinct IDs without being saved. The company is 0, because these entries only go to
            // EjecutarPromociones in memory.
            return new PromocionEnGrupo { IDPromocionEnGrupo = orden, Orden = orden, Promocion = Regla(0, condicion, accion) };
        }

        [Fact]
        public void BranchPromotionGroupIsNewUntilSavedThenReadWithItsPromotions()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            // Before anything is saved, the branch's group comes back unsaved, with ID 0 and the
            // default name checked below.
            var grupo = facade.GetGrupoPromocionesSucursal(facade.Sucursal);
            Assert.Equal(0, grupo.IDPromocionesGrupo);
            Assert.Equal("Sucursal", grupo.Nombre);

            var primera = new PromocionEnGrupo { Orden = 1, Promocion = Regla(ids.Item2, "Factura.Monto > 100", "APPLYINVOICEDISCOUNT(5)") };
            var segunda = new PromocionEnGrupo { Orden = 2, Promocion = Regla(ids.Item2, "true", "APPLYINVOICEDISCOUNT(3)") };
            // The first entry turns off the second. After saving, that link must come back as the
            // second entry's new ID.
            primera.PromocionesDeshabilita.Add(segunda);
            grupo.PromocionesEnGrupo.Add(primera);
            grupo.PromocionesEnGrupo.Add(segunda);
            facade.SaveGrupoPromociones(grupo);

            var guardado = facade.GetGrupoPromocionesSucursal(facade.Sucursal);
            // The group's ID was written back into grupo by SaveGrupoPromociones, so the read
            // matches the saved row and not a fresh default.
            Assert.Equal(grupo.IDPromocionesGrupo, guardado.IDPromocionesGrupo);
            Assert.Equal(new[] { primera.Promocion.Nombre, segunda.Promocion.Nombre }, guardado.PromocionesEnGrupo.OrderBy(p => p.Orden).Select(p => p.Promocion.Nombre));
            var enGrupo = facade.GetPromocionesEnGrupo();
            Assert.Equal(2, enGrupo.Count);
            // The entry with Orden 1 still disables exactly one entry, and its ID is the one the
            // save gave the second entry.
            Assert.Equal(segunda.IDPromocionEnGrupo, enGrupo.Single(p => p.Orden == 1).PromocionesDeshabilita.Single().IDPromocionEnGrupo);
        }

        [Fact]
        public void DeletedPromotionIsNoLongerListedAndBusinessVariablesArePerCompany()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            var facade = Facade(ids);
            var promo = Regla(ids.Item2, "true", "APPLYINVOICEDISCOUNT(5)");
            facade.SaveReglaPromocion(promo);
            facade.DeletePromocion(new EntityID<Promocion>(promo.IDPromocion));
            // After the delete, a name filter that found the rule before finds nothing.
            Assert.Empty(facade.GetPromocionesByFilters(promo.Nombre, TipoPromocionComision.Promocion));

            var nombre = Store.Unique("VENTAS_");
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(new VariableNegocio { Nombre = nombre + "MES", ValorNum = 10, IDEmpresa = ids.Item2 });
                // The same name prefix is stored for a second installation's company, so the
                // single result below shows the filter is limited to the facade's company.
                ctx.ApplyChanges(new VariableNegocio { Nombre = nombre + "DIA", ValorNum = 20, IDEmpresa = otra.Item2 });
                ctx.SaveChanges();
            }
            Assert.Equal(nombre + "MES", Assert.Single(facade.GetVariablesNegocioByFilters(nombre)).Nombre);
        }

        [Fact]
        public void RuleWithoutActionCompilesOnlyWhenActionsAreNotChecked()
        {
            var facade = Facade(Store.Instalacion());
            var sinAccion = new Promocion { TextoCondicion = "Factura.Monto > 100 AND Func.IsWeekend(Factura.FechaDocumento)" };

            // With the action check off, a condition with no action compiles.
            facade.CompilarPromocion(sinAccion, false);

            var ex = Assert.Throws<BusinessException>(() => facade.CompilarPromocion(sinAccion, true));
            Assert.Equal("No se definió la función a aplicar", ex.Message);
            // The parser's own exception is kept as the inner exception under the user-facing
            // message.
            Assert.IsType<RulesParserMainException>(ex.InnerException);

            // Errors give the line of the text the user wrote, and name what is there.
            var enAccion = new Promocion { TextoCondicion = "Factura.Monto > 100\nAND true", TextoCADA = "cada(2, true)", TextoAccion = "APPLYINVOICEDISCOUNT(5,)" };
            Assert.Equal("Linea 1 : Se esperaba un valor y se encontró )", Assert.Throws<BusinessException>(() => facade.CompilarPromocion(enAccion, true)).Message);
            var sinOperando = new Promocion { TextoCondicion = "true AND\nFactura.Monto >", TextoAccion = "APPLYINVOICEDISCOUNT(5)" };
            Assert.Equal("Linea 2 : Se esperaba un valor y se encontró el fin de la condición", Assert.Throws<BusinessException>(() => facade.CompilarPromocion(sinOperando, true)).Message);
        }

        /// <summary>
        /// A sale of two lines of one product, built as the point of sale builds it (CreateLineaFacturaRetail with the
        /// given categories, CalculateFacturaTotals), with every record that the rule editor's paths go through.
        /// </summary>
        static Factura Venta(CommonFacade facade, List<CategoriaProducto> categorias)
        {
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            var temporada = new Temporada { Codigo = "V", Nombre = "Verano", Activo = true };
            var producto = new Producto { Nombre = "Remera", CodigoInterno = "REM", Temporada = temporada, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Ropa" } };
            var sku = new SKUEmpresa { SKU = new SKU { Producto = producto, Temporada = temporada, Talle = new Talle { Codigo = "M", Valor1 = "M" } },
                ProductoEmpresa = new ProductoEmpresa { Producto = producto, Impuesto = new Impuesto { Nombre = "IVA", Tasa = 22 } }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
            sku.CodigosBarras.Add(new CodigoBarra { CodigoBarras = "7790001", EsInterno = true });
            sku.Propiedades.Add(new PropiedadProducto { Nombre = "Talle Euro", Valor = "42" });
            var cajero = new Usuario { NombreUsuario = "caja", CodigoBarras = "111", Empleado = new Empleado { Nombre = "Eva", NumeroEmpleado = 7, FechaNacimiento = DateTime.Today.AddYears(-30).AddDays(3) } };
            var cliente = new ClienteFinalRetail { Nombre = "Ana", Apellido = "Paz", TipoDocIdentidad = new TipoDocumentoIdentidad { Nombre = "CI" }, CategoriaCliente = new CategoriaClienteRetail { Nombre = "Oro", Descuento = 5 } };
            cliente.Direcciones.Add(new Direccion { Calle = "Rambla", Numero = "1" });
            cliente.CuentasSistExterno.Add(new CuentaCliente { SistemaExterno = new SistemaExterno { Nombre = "Facebook" } });
            cliente.AddPropiedadExterna(new PropiedadExternaFactura { IDSistema = 4, Propiedad = "page_fan", Autorizado = true, Resultado = "2020" });
            var factura = new Factura { TipoDocumento = new TipoDocumento { Nombre = "Contado", CalculaImpuestos = true }, Moneda = pesos, FechaDocumento = DateTime.Today, Descuento = 10,
                Sucursal = facade.Sucursal, POS = new POS { Numero = 1 }, ListaPrecio = new ListaPrecio { Nombre = "Minorista", Moneda = pesos }, Cajero = cajero, Vendedor = cajero, Cliente = cliente };
            // Both lines use the same SKU and pass the given categories, so category values and
            // SKU properties such as "Talle Euro" are recorded on each line. The second line
            // differs in quantity and in its first price (50), which the rule in the group test
            // tells apart with Linea.PrecioUnitario < 80.
            factura.Lineas.Add(facade.CreateLineaFacturaRetail(sku, 2, pesos, 100, 100, facade.Sucursal, "{0} x {1};SKUEmpresa.SKU.Producto.Nombre;Cantidad", categorias, true));
            factura.Lineas.Add(facade.CreateLineaFacturaRetail(sku, 1, pesos, 50, 100, facade.Sucursal, "{0} x {1};SKUEmpresa.SKU.Producto.Nombre;Cantidad", categorias, true));
            // Venta saves nothing, so each line gets a distinct ID here by hand before totals are
            // calculated and rules run.
            factura.Lineas[0].IDFacturaLinea = 1;
            factura.Lineas[1].IDFacturaLinea = 2;
            facade.CalculateFacturaTotals(factura);
            return factura;
        }

        static IEnumerable<string> Hojas(ReglaPropiedad nodo)
        {
            // Depth-first walk that yields the codes of the leaf nodes only; a node with children
            // contributes its children's leaves, never its own code.
            return nodo.Hijos.Any() ? nodo.Hijos.SelectMany(Hojas) : new[] { nodo.Codigo };
        }

        [Fact]
        public void ArticleTreeOffersTheStoredCategoriesAndProductProperties()
        {
            var facade = Facade(Store.Instalacion());
            // Every code asserted below contains this suffix, so the checks pick out only the
            // nodes built from the rows stored here.
            var sufijo = Store.Unique("");
            var color = new CategoriaProducto { Nombre = "Color " + sufijo };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(color);
                // The value "40" is stored twice, and the tip below must still list it once.
                foreach (var valor in new[] { "40", "42", "40" })
                    ctx.ApplyChanges(new PropiedadProducto { Nombre = "Talle-Euro " + sufijo, Valor = valor });
                ctx.SaveChanges();
            }

            var hijos = facade.GetPromocionesPorpiedadesArticulo().Hijos;

            // A stored category yields two nodes, "_Codigo" and "_Valor", named without the
            // category's space; the bare category code must not appear.
            Assert.Contains(hijos, h => h.Codigo == "Linea.Color" + sufijo + "_Codigo" && h.Tip == "Color " + sufijo + " código");
            Assert.Contains(hijos, h => h.Codigo == "Linea.Color" + sufijo + "_Valor" && h.IsEnabled);
            Assert.DoesNotContain(hijos, h => h.Codigo == "Linea.Color" + sufijo);
            // The property name "Talle-Euro " loses its hyphen and space in the code. The tip is
            // the distinct values joined by commas, sorted here because their order is not
            // asserted.
            Assert.Equal(new[] { "40", "42" }, hijos.Single(h => h.Codigo == "Linea.TalleEuro" + sufijo).Tip.Split(',').OrderBy(v => v));
            Assert.Contains(hijos, h => h.Codigo == "Linea.SKUEmpresa");

            // Every path of the editor's fixed lists, and the stored category's, resolves on a sale built with that category.
            var factura = Venta(facade, new List<CategoriaProducto> { color });
            var linea = facade.GetPromocionesPorpiedadesArticulo();
            // Keeps the fixed list up to and including "Linea.TotalLinea", plus the stored
            // category's nodes, so categories from other tests' rows are left out.
            var fijas = linea.Hijos.Take(linea.Hijos.FindIndex(h => h.Codigo == "Linea.TotalLinea") + 1).Concat(linea.Hijos.Where(h => h.Codigo.Contains("Color" + sufijo + "_")));
            var externas = facade.GetPromocionesPropiedadesSistemasExternos().SelectMany(Hojas).ToList();
            // Paths with the "<Sistema>,<Propiedad>" placeholder are expanded once per
            // external-system leaf. In all other paths, "<sistema>" becomes "Facebook", the
            // external account that Venta gives the client.
            var rutas = Hojas(facade.GetPromocionesPorpiedadesFactura()).Concat(fijas.SelectMany(Hojas))
                .SelectMany(r => r.Contains("<Sistema>") ? externas.Select(e => r.Replace("<Sistema>,<Propiedad>", e)) : new[] { r.Replace("<sistema>", "\"Facebook\"") });
            var fallan = new List<string>();
            foreach (var ruta in rutas)
            {
                // "ruta = ruta" holds for any path that resolves. Line paths are tested inside
                // APPLYALLITEMDISCOUNT's line condition, and invoice paths in the rule's
                // condition.
                var regla = ruta.StartsWith("Linea.") ? EnGrupo(1, "true", "APPLYALLITEMDISCOUNT(1, " + ruta + " = " + ruta + ")") : EnGrupo(1, ruta + " = " + ruta, "APPLYINVOICEDISCOUNT(1)");
                try
                {
                    // A path fails if the single rule does not apply or if running it throws;
                    // failures are collected so that one run reports them all.
                    if (facade.EjecutarPromociones(factura, new List<PromocionEnGrupo> { regla }, new List<VariableNegocio>()).PromocionesAplicadas.Count != 1) fallan.Add(ruta);
                }
                catch (Exception ex) { fallan.Add(ruta + ": " + ex.Message); }
            }
            Assert.True(fallan.Count == 0, string.Join("\n", fallan));
        }

        [Fact]
        public void GroupPromotionsRunInOrderCompoundLineDiscountsAndKeepTheBestInvoiceDiscount()
        {
            var facade = Facade(Store.Instalacion());
            var factura = new Factura { Monto = 300, DescuentoPromoReglas = 50 };
            factura.Lineas.Add(new FacturaLinea { IDFacturaLinea = 1, Cantidad = 1, PrecioUnitario = 100, DescuentoPromoReglas = 30 });
            factura.Lineas.Add(new FacturaLinea { IDFacturaLinea = 2, Cantidad = 1, PrecioUnitario = 200 });
            var todas = EnGrupo(1, "Factura.Monto >= 300", "APPLYALLITEMDISCOUNT(10, true)");
            var cara = EnGrupo(2, "true", "APPLYALLITEMDISCOUNT(50, Linea.PrecioUnitario > 150)");
            var ocho = EnGrupo(3, "true", "APPLYINVOICEDISCOUNT(8)");
            var cinco = EnGrupo(4, "true", "APPLYINVOICEDISCOUNT(5)");
            var anulada = EnGrupo(5, "true", "APPLYINVOICEDISCOUNT(20)");
            var noCumple = EnGrupo(6, "Factura.Monto > 1000", "APPLYINVOICEDISCOUNT(30)");
            var apagada = EnGrupo(7, "true", "APPLYINVOICEDISCOUNT(40)");
            todas.PromocionesDeshabilita.Add(anulada);
            apagada.Promocion.Habilitada = false;
            ocho.Promocion.MensajePantalla = "8% de descuento";

            // The entries are passed out of order; the result below follows Orden 1, 2, 3, 4.
            var resultado = facade.EjecutarPromociones(factura, new List<PromocionEnGrupo> { cinco, noCumple, anulada, apagada, ocho, cara, todas }, new List<VariableNegocio>());

            // "anulada" is turned off by "todas", "noCumple" fails its condition and "apagada" is
            // disabled, so four of the seven entries apply.
            Assert.Equal(new[] { todas, cara, ocho, cinco }, resultado.PromocionesAplicadas);
            // A rule's MensajePantalla is shown in place of its name when it is set.
            Assert.Equal(new[] { todas.Promocion.Nombre, cara.Promocion.Nombre, "8% de descuento", cinco.Promocion.Nombre }, resultado.AccionesAMostrar);
            Assert.Equal(new[] { 10.0, 55.0 }, factura.Lineas.Select(l => Math.Round(l.DescuentoPromoReglas, 6)));
            // Both invoice discounts apply, but only the larger one, 8 rather than 5, is kept.
            Assert.Equal(8.0, factura.DescuentoPromoReglas);

            // A product property that the line recorded, and the editor's invoice total (244 + 61 with tax).
            var venta = Venta(facade, new List<CategoriaProducto> { new CategoriaProducto { Nombre = "Talle Euro" } });
            var talle = EnGrupo(1, "true", "APPLYALLITEMDISCOUNT(10, Linea.TalleEuro = \"42\" AND Linea.PrecioUnitario < 80)");
            var total = EnGrupo(2, "Factura.SumaPreciosLineasConDtoIvaInc > 300", "APPLYINVOICEDISCOUNT(7)");
            var mayor = EnGrupo(3, "Factura.SumaPreciosLineasConDtoIvaInc > 310", "APPLYINVOICEDISCOUNT(9)");
            // The total of 305 passes "> 300" but not "> 310", so "mayor" is not applied.
            Assert.Equal(new[] { talle, total }, facade.EjecutarPromociones(venta, new List<PromocionEnGrupo> { talle, total, mayor }, new List<VariableNegocio>()).PromocionesAplicadas);
            // Only the second line (price 50 < 80, Talle Euro "42") gets the 10%.
            Assert.Equal(new[] { 0.0, 10.0 }, venta.Lineas.Select(l => l.DescuentoPromoReglas));
            Assert.Equal(7.0, venta.DescuentoPromoReglas);
        }

        [Fact]
        public void CommissionComesFromTheFirstRuleThatAppliesInTheBranchsCurrentGroup()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var hoy = DateTime.Today;
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(new VariableNegocio { Nombre = "VENTAS_MES", ValorNum = 500, IDEmpresa = ids.Item2, ValidoDesde = hoy.AddDays(-1) });
                // One value starts yesterday and the other ended yesterday, so only the 500 is in
                // effect today.
                ctx.ApplyChanges(new VariableNegocio { Nombre = "VENTAS_MES", ValorNum = 5000, IDEmpresa = ids.Item2, ValidoHasta = hoy.AddDays(-1) });
                ctx.SaveChanges();
            }
            var porMes = Regla(ids.Item2, "VENTAS_MES > 1000", null, TipoPromocionComision.Comision);
            var porMonto = Regla(ids.Item2, "Factura.Monto >= 100 AND Factura.Cliente.Nombre <> \"\"", null, TipoPromocionComision.Comision);
            facade.SaveReglaComsion(porMes);
            facade.SaveReglaComsion(porMonto);
            // SaveReglaComsion rejects a condition on Factura.Importe with a BusinessException, so
            // the condition is checked on save.
            Assert.Throws<BusinessException>(() => facade.SaveReglaComsion(Regla(ids.Item2, "Factura.Importe > 1", null, TipoPromocionComision.Comision)));
            var grupo = new PromocionesGrupo { IDEmpresa = ids.Item2, Nombre = "Comisiones", TipoPromocionComision = TipoPromocionComision.Comision, VigenciaDesde = hoy.AddDays(-10) };
            grupo.Sucursales.Add(facade.Sucursal);
            // Entries point to the saved rules by IDPromocion alone, and each carries its own
            // commission percentage.
            grupo.PromocionesEnGrupo.Add(new PromocionEnGrupo { Orden = 1, IDPromocion = porMes.IDPromocion, PtajeComision = 5 });
            grupo.PromocionesEnGrupo.Add(new PromocionEnGrupo { Orden = 2, IDPromocion = porMonto.IDPromocion, PtajeComision = 3 });
            facade.SaveGrupoPromociones(grupo);

            // The group's validity starts 10 days ago, so a day before that finds no group.
            Assert.Null(facade.GetGrupoComisionesSucursal(hoy.AddDays(-11)));
            var vigente = facade.GetGrupoComisionesSucursal(hoy);
            var variables = facade.GetEffectiveVariablesNegocio(hoy);
            Assert.Equal(500m, Assert.Single(variables).ValorNum);
            var factura = new Factura { Monto = 150, Cliente = new ClienteMayorista { Nombre = "Ana" } };

            // VENTAS_MES is 500, so "porMes" fails. "porMonto" holds for an amount of 150 and a
            // non-empty client name, so its 3% is used.
            var comision = facade.GenerateComisionVendedor(factura, null, vigente, variables, false);

            Assert.Equal(porMonto.IDPromocion, comision.IDPromocion);
            Assert.Equal(3m, comision.DescuentoAplicado);
            // The commission returned is the same object that was added to the invoice's applied
            // promotions, and it is the only one there.
            Assert.Same(comision, Assert.Single(factura.PromocionesAplicadas));
        }
    }
}

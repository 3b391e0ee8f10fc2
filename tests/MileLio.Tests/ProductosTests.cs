/*
 * Exercises the product, SKU, barcode, price-list, cost, management-unit and parameter queries of
 * ProductoCommonMgr and CommonFacade against a store. Each test starts from its own
 * Store.Instalacion, whose Item1, Item2 and Item3 serve as user, company and branch ids. It builds
 * rows with the Articulo and Lista helpers or directly through a context's ApplyChanges and
 * SaveChanges. It then reads them back through a new context or through a facade built from those
 * ids. Names and codes come from Store.Unique, and the filters match on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class ProductosTests
    {
        /// <summary>A product of the company with one SKU in first quality and its internal barcode, stored in one save.</summary>
        private static SKUEmpresa Articulo(long idEmpresa, string nombre, UnidadGestion ug = null, string codigo = null, Talle talle = null)
        {
            // Every call makes a new unit of measure, quality and tax, and a new management unit
            // unless one is passed, so two articles never share those rows. The shared-barcode
            // test counts on this when it filters by quality or unit.
            var producto = new Producto
            {
                CodigoInterno = codigo ?? Store.Unique("P"), Nombre = nombre, UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("Unidad") },
                UnidadGestion = ug ?? new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Ropa"), Nivel = 1 }
            };
            var pe = new ProductoEmpresa { Producto = producto, IDEmpresa = idEmpresa, Activo = true, HabilitadoVenta = true, Impuesto = new Impuesto { Nombre = Store.Unique("IVA"), Tasa = 21 } };
            var sku = new SKU { Producto = producto, Talle = talle };
            var se = new SKUEmpresa { SKU = sku, ProductoEmpresa = pe, IDEmpresa = idEmpresa, Calidad = new Calidad { Codigo = Store.Unique("C"), Nombre = Store.Unique("Primera") } };
            // The one barcode is marked internal, and tests read it back as CodigosBarras[0].
            se.CodigosBarras.Add(new CodigoBarra { CodigoBarras = Store.Unique("779"), EsInterno = true });
            using (var ctx = Store.NewContext())
            {
                // ApplyChanges on the company SKU saves the whole graph, product included, so the
                // returned object carries the ids the tests read afterwards.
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
            // Only this article gets a size, which is read back later as Valor1 M.
            var se = Articulo(ids.Item2, nombre, talle: new Talle { Codigo = Store.Unique("T"), Valor1 = "M" });
            // Same name under another installation's company; the name filter below must still
            // return only this company's SKU.
            Articulo(Store.Instalacion().Item2, nombre);
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                var mgr = new ProductoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);

                var encontrado = Assert.Single(mgr.GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam { Nombre = nombre }));

                Assert.Equal(se.IDSKUEmpresa, encontrado.ID);
                // The result is a flat row: Producto and Calidad are names, and ImpuestoTasa is
                // the rate of 21 set by Articulo.
                Assert.Equal(nombre, encontrado.Producto);
                Assert.Equal(se.Calidad.Nombre, encontrado.Calidad);
                Assert.Equal(21d, encontrado.ImpuestoTasa);
                // Searching by the internal barcode must find the same single SKU.
                var porCodigo = mgr.GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam { CodigoBarraSKU = se.CodigosBarras[0].CodigoBarras });
                Assert.Equal(se.IDSKUEmpresa, Assert.Single(porCodigo).ID);
                // Deactivating the company product in this context and saving it makes the name
                // search that excludes inactives come back empty.
                ctx.ProductoEmpresaSet.Single(x => x.IDProductoEmpresa == se.IDProductoEmpresa).Activo = false;
                ctx.SaveChanges();
                Assert.Empty(mgr.GetSKUsEmpresaByFilter(null, null, false, false, new ProductoFilterParam { Nombre = nombre, IncluirInactivos = false }));
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            // The facade's product search is still expected to find the product by name, with its
            // one company product, even though that company product was made inactive above.
            var producto = Assert.Single(facade.GetProductosByFilter(new ProductoFilterParam { Nombre = nombre }, null));
            Assert.Equal(se.IDProductoEmpresa, Assert.Single(producto.ProductosEmpresa).ID);
            // Reads one SKU with its size and with its barcodes as tuples whose Item1 is the code.
            var porId = facade.GetSKUsEmpresaSelectionByIDSinCategorias(new EntityID<SKUEmpresa>(se.IDSKUEmpresa));
            Assert.Equal(se.IDSKUEmpresa, porId.ID);
            Assert.Equal(se.CodigosBarras[0].CodigoBarras, Assert.Single(porId.CodigosBarra).Item1);
            Assert.Equal("M", porId.Talle.Valor1);
        }
    
        /// <summary>A price list of the company in the given currency, with a price for each SKU given.</summary>
        private static ListaPrecio Lista(MileLioEntities ctx, long idEmpresa, Moneda moneda, TipoPreciosLista tipo, ListaPrecio listaBase, params Tuple<SKUEmpresa, decimal>[] precios)
        {
            var lista = new ListaPrecio { Nombre = Store.Unique("Lista"), Descripcion = "Precios", IDEmpresa = idEmpresa, TipoPreciosLista = tipo, Moneda = moneda,
                Temporada = new Temporada { Codigo = Store.Unique("T"), Nombre = Store.Unique("Verano"), Activo = true } };
            // Only the base list's id is set, so the base list must already be saved; Lista saves
            // every list it makes before returning.
            if (listaBase != null) lista.ListaBase = new ListaPrecioBase { IDListaPrecio = listaBase.IDListaPrecio };
            // For fixed lists the number is the price. For variable lists the price stays 0 and
            // the number is a percentage. Porcentaje receives the number in both cases.
            foreach (var p in precios)
                lista.PreciosSKUs.Add(new PrecioSKU { IDSKUEmpresa = p.Item1.IDSKUEmpresa, Precio = tipo == TipoPreciosLista.Fijos ? p.Item2 : 0, Porcentaje = (double)p.Item2 });
            ctx.ApplyChanges(lista);
            ctx.SaveChanges();
            return lista;
        }

        [Fact]
        public void SKUForInvoicingIsFoundByBarcodeOfTheCompanyOnly()
        {
            var ids = Store.Instalacion();
            var se = Articulo(ids.Item2, Store.Unique("Buzo"));
            var ajeno = Articulo(Store.Instalacion().Item2, Store.Unique("Buzo"));
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // The barcode is upper-cased before the lookup and is still expected to match.
            var encontrado = facade.GetSKUEmpersaForFacturacion(null, se.CodigosBarras[0].CodigoBarras.ToUpper(), null, null);

            Assert.Equal(se.IDSKUEmpresa, encontrado.IDSKUEmpresa);
            Assert.Equal(21d, encontrado.ProductoEmpresa.Impuesto.Tasa);
            Assert.Equal(se.SKU.Producto.Nombre, encontrado.ProductoEmpresa.Producto.Nombre);
            // A barcode of another installation's company is not found for this one: the result is
            // null, not an exception.
            Assert.Null(facade.GetSKUEmpersaForFacturacion(null, ajeno.CodigosBarras[0].CodigoBarras, null, null));
            Assert.Equal(se.SKU.Producto.CodigoInterno, facade.GetProductoEmpresaByCodigo(se.SKU.Producto.CodigoInterno).Producto.CodigoInterno);
            using (var ctx = Store.NewContext())
            {
                // Marking the SKU deleted makes the read by id below throw BusinessException
                // instead of returning it.
                ctx.SKUEmpresaSet.Single(x => x.IDSKUEmpresa == se.IDSKUEmpresa).Borrado = true;
                ctx.SaveChanges();
            }
            Assert.Throws<BusinessException>(() => facade.GetSKUEmpresaByID(new EntityID<SKUEmpresa>(se.IDSKUEmpresa), false));
        }

        [Fact]
        public void SharedBarcodePicksTheSuppliersSKUThenTheGeneralOneWithinTheFilters()
        {
            var ids = Store.Instalacion();
            var delProveedor = Articulo(ids.Item2, Store.Unique("Pelota"));
            var general = Articulo(ids.Item2, Store.Unique("Pelota"));
            var codigo = Store.Unique("EAN");
            using (var ctx = Store.NewContext())
            {
                // The same code is given to two SKUs, once tied to supplier 77 and once with no
                // supplier.
                ctx.ApplyChanges(new CodigoBarra { CodigoBarras = codigo, IDSKUEmpresa = delProveedor.IDSKUEmpresa, IDProveedor = 77 });
                ctx.ApplyChanges(new CodigoBarra { CodigoBarras = codigo, IDSKUEmpresa = general.IDSKUEmpresa });
                ctx.SaveChanges();
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                var mgr = new ProductoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);

                // With supplier 77 the supplier's SKU wins; with any other supplier, here 5, the
                // lookup falls back to the general one.
                Assert.Equal(delProveedor.IDSKUEmpresa, mgr.GetSKUEmpresaByCodigoBarras(codigo, null, null, 77).IDSKUEmpresa);
                Assert.Equal(general.IDSKUEmpresa, mgr.GetSKUEmpresaByCodigoBarras(codigo, null, null, 5).IDSKUEmpresa);
                // Each Articulo call made its own quality and management unit. This quality
                // therefore belongs only to the general SKU, and this unit only to the supplier's
                // product.
                var calidad = new List<Calidad> { ctx.CalidadSet.Single(c => c.IDCalidad == general.IDCalidad) };
                var ug = new List<UnidadGestion> { ctx.UnidadGestionSet.Single(u => u.IDUnidadGestion == delProveedor.SKU.Producto.IDUnidadGestion) };
                Assert.NotNull(mgr.GetSKUEmpresaByCodigoBarras(codigo, calidad, null));
                // The supplier's SKU is not returned even though its unit matches, and the general
                // SKU's unit does not match, so with this unit filter the expected result is null.
                Assert.Null(mgr.GetSKUEmpresaByCodigoBarras(codigo, null, ug));
            }
        }

        [Fact]
        public void SameSKUOfTheCompanyIsFoundInAnotherQuality()
        {
            var ids = Store.Instalacion();
            var primera = Articulo(ids.Item2, Store.Unique("Camisa"));
            // Same SKU and company product as primera but with another quality and flagged
            // EsSaldo, which gives two company SKUs of one product.
            var segunda = new SKUEmpresa { IDSKU = primera.IDSKU, IDProductoEmpresa = primera.IDProductoEmpresa, IDEmpresa = ids.Item2, EsSaldo = true,
                Calidad = new Calidad { Codigo = Store.Unique("C"), Nombre = Store.Unique("Segunda") } };
            segunda.CodigosBarras.Add(new CodigoBarra { CodigoBarras = Store.Unique("779"), EsInterno = true });
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(segunda);
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var otra = facade.GetOtherCalidadFromSKU(new EntityID<SKUEmpresa>(primera.IDSKUEmpresa), new EntityID<Calidad>(segunda.IDCalidad));

            Assert.Equal(segunda.IDSKUEmpresa, otra.IDSKUEmpresa);
            // The SKU found carries only its own barcode, not primera's.
            Assert.Equal(segunda.CodigosBarras[0].CodigoBarras, otra.CodigosBarras.Single().CodigoBarras);
            // An id of -1 for the quality matches nothing and yields null.
            Assert.Null(facade.GetOtherCalidadFromSKU(new EntityID<SKUEmpresa>(primera.IDSKUEmpresa), new EntityID<Calidad>(-1)));
            // Both company SKUs of the product are returned; sorting makes the comparison
            // independent of the order they come in.
            Assert.Equal(new[] { primera.IDSKUEmpresa, segunda.IDSKUEmpresa }, facade.GetAllIdSKUEmpresaOfProductos(new List<EntityID<Producto>> { new EntityID<Producto>(primera.SKU.IDProducto) }).OrderBy(x => x));
        }

        [Fact]
        public void ProductGraphForEditAndSheetHoldsSKUsBarcodesAndPrices()
        {
            var ids = Store.Instalacion();
            var se = Articulo(ids.Item2, Store.Unique("Campera"));
            ListaPrecio lista;
            using (var ctx = Store.NewContext())
                lista = Lista(ctx, ids.Item2, new Moneda { Codigo = Store.Unique("M"), Nombre = "Pesos", Simbolo = "$" }, TipoPreciosLista.Fijos, null, Tuple.Create(se, 990m));
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var producto = facade.GetProductoForEdit(new EntityID<Producto>(se.SKU.IDProducto));
            var ficha = facade.GetProductoEmpresaForFicha(new EntityID<ProductoEmpresa>(se.IDProductoEmpresa));
            var fichaProducto = facade.GetProductoForFicha(new EntityID<Producto>(se.SKU.IDProducto));

            // The edit and sheet graphs each hold one SKU with one company SKU and one barcode, so
            // any extra or missing level makes Single throw.
            Assert.Equal(se.CodigosBarras[0].CodigoBarras, producto.SKUs.Single().SKUsEmpresa.Single().CodigosBarras.Single().CodigoBarras);
            Assert.Equal(se.CodigosBarras[0].CodigoBarras, fichaProducto.SKUs.Single().SKUsEmpresa.Single().CodigosBarras.Single().CodigoBarras);
            var skuFicha = ficha.SKUsEmpresa.Single();
            Assert.Equal(se.CodigosBarras[0].CodigoBarras, skuFicha.CodigosBarras.Single().CodigoBarras);
            // The company-product sheet also carries the price, with its list loaded so that the
            // list's name can be read.
            Assert.Equal(990m, skuFicha.Precios.Single().Precio);
            Assert.Equal(lista.Nombre, skuFicha.Precios.Single().ListaPrecio.Nombre);
        }

        [Fact]
        public void VariablePriceIsTakenOverItsBaseList()
        {
            var ids = Store.Instalacion();
            var se = Articulo(ids.Item2, Store.Unique("Short"));
            var otro = Articulo(ids.Item2, Store.Unique("Media"));
            ListaPrecio oferta, nieta;
            using (var ctx = Store.NewContext())
            {
                var pesos = new Moneda { Codigo = Store.Unique("M"), Nombre = "Pesos", Simbolo = "$" };
                // general prices se at 100 and otro at 30. oferta varies se by -10 percent over
                // general, and nieta prices only otro, resting on intermedia.
                var general = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, null, Tuple.Create(se, 100m), Tuple.Create(otro, 30m));
                oferta = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Variables, general, Tuple.Create(se, -10m));
                // A list with no prices of its own in the middle of the chain.
                var intermedia = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, general);
                nieta = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, intermedia, Tuple.Create(otro, 25m));
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var lista = facade.GetListaPrecios(oferta.IDListaPrecio, true, null);

            // se has a -10 row in oferta over 100 in general: 100 less 10 percent gives 90.
            Assert.Equal(90m, facade.GetPrecioRealSKUEmpresa(lista, se.IDSKUEmpresa));
            // otro has no row in oferta, so its price of 30 is taken unchanged from the base list.
            Assert.Equal(30m, facade.GetPrecioRealSKUEmpresa(lista, otro.IDSKUEmpresa));
            var completa = CommonFacade.GetPreciosListaCompleta(lista);
            // The full price set merges the list with its base, so it holds both SKUs even though
            // oferta itself prices only one.
            Assert.Equal(new[] { otro.IDSKUEmpresa, se.IDSKUEmpresa }.OrderBy(x => x), completa.Precios.Keys.OrderBy(x => x));
            var completaNieta = CommonFacade.GetPreciosListaCompleta(facade.GetListaPrecios(nieta.IDListaPrecio, true, null));
            // se appears in neither nieta nor intermedia, so its 100 comes from general, two
            // levels up.
            Assert.Equal(100m, completaNieta.Precios[se.IDSKUEmpresa].Precio);
        }

        [Fact]
        public void SalePriceComesFromTheBranchListsAndAMissingOneIsRefused()
        {
            var ids = Store.Instalacion();
            var se = Articulo(ids.Item2, Store.Unique("Short"));
            var sinPrecio = Articulo(ids.Item2, Store.Unique("Media"));
            var enDolares = Articulo(ids.Item2, Store.Unique("Gorro"));
            ListaPrecio general, oferta, mayorista, vencida, dolar;
            var categoria = new CategoriaClienteRetail { Habilitado = true };
            using (var ctx = Store.NewContext())
            {
                var pesos = new Moneda { Codigo = Store.Unique("M"), Nombre = "Pesos", Simbolo = "$" };
                var dolares = new Moneda { Codigo = Store.Unique("M"), Nombre = "Dólares", Simbolo = "U$S" };
                general = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, null, Tuple.Create(se, 520m));
                oferta = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Variables, general, Tuple.Create(se, -10m));
                // Lists that no other list is based on: the customer's category list, an expired one and one in dollars.
                mayorista = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, null, Tuple.Create(se, 400m));
                vencida = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, null, Tuple.Create(se, 500m));
                dolar = Lista(ctx, ids.Item2, dolares, TipoPreciosLista.Fijos, null, Tuple.Create(enDolares, 20m));
                // mayorista was already saved by Lista, so its id is available for the category
                // here.
                categoria.IDListaPrecio = mayorista.IDListaPrecio;
                ctx.ApplyChanges(categoria);
                // The dollar currency already has its id because Lista saved it with the dollar
                // list. The quote is dated yesterday for this branch, with Compra 40 and Venta 42.
                ctx.ApplyChanges(new MonedaCotizacion { IDMoneda = dolares.IDMoneda, IDSucursal = ids.Item3, Fecha = DateTime.Today.AddDays(-1), Compra = 40, Venta = 42 });
                // Pesos become the company's local currency, so prices in the dollar list must be
                // converted.
                ctx.EmpresaSet.Single(x => x.IDEmpresa == ids.Item2).IDMonedaLocal = pesos.IDMoneda;
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            // The branch has no price list yet.
            Assert.Throws<PrecioNotFoundException>(() => facade.GetPrecioSKUEmpresaRetail(se.IDSKUEmpresa, facade.Sucursal));
            using (var ctx = Store.NewContext())
            {
                // In search order, 1 is a list that expired yesterday, 2 is general and 3 is the
                // dollar list.
                ctx.ApplyChanges(new ListaPrecioSucursal { IDListaPrecio = vencida.IDListaPrecio, IDSucursal = ids.Item3, Ordenbusqueda = 1, VigenciaHasta = DateTime.Today.AddDays(-1) });
                ctx.ApplyChanges(new ListaPrecioSucursal { IDListaPrecio = general.IDListaPrecio, IDSucursal = ids.Item3, Ordenbusqueda = 2 });
                ctx.ApplyChanges(new ListaPrecioSucursal { IDListaPrecio = dolar.IDListaPrecio, IDSucursal = ids.Item3, Ordenbusqueda = 3 });
                ctx.SaveChanges();
            }
            var ana = new ClienteFinalRetail { Nombre = "Ana", Apellido = Store.Unique("Ruiz"), IDEmpresa = ids.Item2, IDCategoriaCliente = categoria.IDCategoriaClienteRetail };
            // Saving the customer through the facade gives it the IDCliente used below.
            facade.SaveClienteFinalRetail(ana);

            // The expired list at order 1 is skipped, so general's 520 is used.
            Assert.Equal(520m, facade.GetPrecioSKUEmpresaRetail(se.IDSKUEmpresa, facade.Sucursal));
            // The cap is priced only in the dollar list: 20 times the Compra rate of 40 gives the
            // expected 800, not the 840 that Venta would give.
            Assert.Equal(800m, facade.GetPrecioSKUEmpresaRetail(enDolares.IDSKUEmpresa, facade.Sucursal));
            // With a customer given, its category's list wins over the branch lists: 400 instead
            // of 520.
            Assert.Equal(400m, facade.GetPrecioSKUEmpresaRetail(se.IDSKUEmpresa, ana.IDCliente, null, null, facade.Sucursal));
            // The override list as a caller reads it (from another context).
            oferta = facade.GetListaPreciosByID(oferta.IDListaPrecio);
            // oferta lowers general's 520 by 10 percent: 520 times 0.9 gives 468.
            Assert.Equal(468m, facade.GetPrecioSKUEmpresaRetail(se.IDSKUEmpresa, null, null, oferta, facade.Sucursal));
            Assert.Equal(468m, facade.GetPrecioRealSKUEmpresa(se.IDSKUEmpresa, oferta));
            // An article in no list that the branch reaches has no price, and the call throws
            // PrecioNotFoundException.
            Assert.Throws<PrecioNotFoundException>(() => facade.GetPrecioSKUEmpresaRetail(sinPrecio.IDSKUEmpresa, facade.Sucursal));
            // Passing the expired list as the override is refused with BusinessException rather
            // than a missing-price error.
            Assert.Throws<BusinessException>(() => facade.GetPrecioSKUEmpresaRetail(se.IDSKUEmpresa, null, null, vencida, facade.Sucursal));
        }

        [Fact]
        public void SuggestedProductsAreThoseInStockAndWithImage()
        {
            var ids = Store.Instalacion();
            // The three articles share the start of the internal code built here and differ only
            // in the last digit.
            var codigo = "0050502" + Store.Unique("");
            var conStock = Articulo(ids.Item2, Store.Unique("Jean"), codigo: codigo + "1");
            var sinStock = Articulo(ids.Item2, Store.Unique("Jean"), codigo: codigo + "2");
            var sinImagen = Articulo(ids.Item2, Store.Unique("Jean"), codigo: codigo + "3");
            using (var ctx = Store.NewContext())
            {
                // Images go to conStock and sinStock, and stock of 5 goes below to conStock and
                // sinImagen, so only conStock has both.
                foreach (var se in new[] { conStock, sinStock })
                    ctx.ProductoSet.Single(x => x.IDProducto == se.SKU.IDProducto).ImagenPrincipal = new Imagen { Nombre = Store.Unique("img"), Thumbnail = new byte[] { 1, 2 } };
                var ubicacion = new DepositoUbicacion { Deposito = new Deposito { IDSucursal = ids.Item3, Codigo = Store.Unique("D"), Nombre = "Depósito" }, CodigoBarras = Store.Unique("U") };
                ctx.ApplyChanges(new SKUEmpresaUbicacion { IDSKUEmpresa = conStock.IDSKUEmpresa, Ubicacion = ubicacion, Cantidad = 5 });
                ctx.ApplyChanges(new SKUEmpresaUbicacion { IDSKUEmpresa = sinImagen.IDSKUEmpresa, Ubicacion = ubicacion, Cantidad = 5 });
                ctx.SaveChanges();
                // Lista saves on its own, after the stock rows above are stored; this price list
                // is not assigned to the branch.
                Lista(ctx, ids.Item2, new Moneda { Codigo = Store.Unique("M"), Nombre = "Pesos", Simbolo = "$" }, TipoPreciosLista.Fijos, null, Tuple.Create(conStock, 1200m));
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // An empty new customer is enough to get suggestions.
            var sugeridos = facade.GetProductosSugeridosCliente(new ClienteFinalRetail(), null);

            var sugerido = Assert.Single(sugeridos);
            Assert.Equal(conStock.IDSKUEmpresa, sugerido.ID);
            // The suggestion carries the stock of 5, the list price of 1200 and the image's
            // thumbnail bytes.
            Assert.Equal(5d, sugerido.StockSucursal);
            Assert.Equal(1200m, sugerido.Precio);
            Assert.Equal(new byte[] { 1, 2 }, sugerido.Thumbnail);
        }

        [Fact]
        public void PriceListsAreFoundByNameAndOnlyUnusedOnesDeleted()
        {
            var ids = Store.Instalacion();
            ListaPrecio usada, libre, vencida;
            using (var ctx = Store.NewContext())
            {
                var pesos = new Moneda { Codigo = Store.Unique("M"), Nombre = "Pesos", Simbolo = "$" };
                // vencida and usada have no prices; libre is a variable list based on usada, with
                // one price.
                vencida = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, null);
                usada = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Fijos, null);
                libre = Lista(ctx, ids.Item2, pesos, TipoPreciosLista.Variables, usada, Tuple.Create(Articulo(ids.Item2, Store.Unique("Gorro")), 10m));
                // vencida comes first in the branch's search order but expired yesterday; usada
                // comes second, with no end date.
                ctx.ApplyChanges(new ListaPrecioSucursal { IDListaPrecio = vencida.IDListaPrecio, IDSucursal = ids.Item3, Ordenbusqueda = 1, VigenciaHasta = DateTime.Today.AddDays(-1) });
                ctx.ApplyChanges(new ListaPrecioSucursal { IDListaPrecio = usada.IDListaPrecio, IDSucursal = ids.Item3, Ordenbusqueda = 2 });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            var encontrada = Assert.Single(facade.GetListasPreciosByFilters(libre.Nombre, null));
            Assert.Equal(libre.IDListaPrecio, encontrada.ID);
            // The filtered row exposes the id of the base list.
            Assert.Equal(usada.IDListaPrecio, encontrada.IDListaPrecioBase);
            // With no filters, all three lists of this company are counted.
            Assert.Equal(3, facade.GetListasPreciosByFilters(null, null).Count);
            Assert.All(facade.GetListasPreciosSucursal(ids.Item3), x => Assert.Equal("Pesos", x.ListaPrecio.Moneda.Nombre));
            // The first list in force skips the expired vencida and returns usada.
            Assert.Equal(usada.IDListaPrecio, facade.GetPrimeraListaPrecioSucursalVigente(new EntityID<Sucursal>(ids.Item3)).IDListaPrecio);
            // usada is assigned to the branch and is libre's base, and deleting it throws
            // BusinessException. libre is neither, so it is deleted, which drops the count to 2.
            Assert.Throws<BusinessException>(() => facade.DeleteListaPrecio(new EntityID<ListaPrecio>(usada.IDListaPrecio)));
            facade.DeleteListaPrecio(new EntityID<ListaPrecio>(libre.IDListaPrecio));
            Assert.Equal(2, facade.GetListasPreciosByFilters(null, null).Count);
        }

        [Fact]
        public void SKUCostIsTakenAtProductOrSKULevel()
        {
            var ids = Store.Instalacion();
            var porSKU = Articulo(ids.Item2, Store.Unique("Gorro"));
            var porProducto = Articulo(ids.Item2, Store.Unique("Guante"));
            using (var ctx = Store.NewContext())
            {
                var dolares = new Moneda { Codigo = Store.Unique("M"), Nombre = "Dólares", Simbolo = "U$S" };
                // porSKU gets a cost of 7 dollars on the company SKU itself.
                ctx.SKUEmpresaSet.Single(x => x.IDSKUEmpresa == porSKU.IDSKUEmpresa).Costo = new Costo { CostoValor = 7, Moneda = dolares };
                var pe = ctx.ProductoEmpresaSet.Single(x => x.IDProductoEmpresa == porProducto.IDProductoEmpresa);
                // With CostoNivelProducto set, porProducto's cost of 12 is kept on the company
                // product instead of on its SKU.
                pe.CostoNivelProducto = true;
                pe.Costo = new Costo { CostoValor = 12, Moneda = dolares };
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // Costs come back keyed by company SKU id, as tuples whose Item2 is the amount and
            // Item3 the currency symbol.
            var costos = facade.GetCostosSKUs(new[] { porSKU.IDSKUEmpresa, porProducto.IDSKUEmpresa });

            Assert.Equal(7m, costos[porSKU.IDSKUEmpresa].Item2);
            Assert.Equal("U$S", costos[porSKU.IDSKUEmpresa].Item3);
            // The product-level 12 is reported for porProducto's SKU.
            Assert.Equal(12m, costos[porProducto.IDSKUEmpresa].Item2);
        }

        [Fact]
        public void ManagementUnitsListTheirOwnAndInheritedCategories()
        {
            var ids = Store.Instalacion();
            var raiz = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Ropa"), Nivel = 1 };
            // Two levels: raiz at level 1 lists color, and hija at level 2 under raiz lists largo.
            var hija = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Pantalones"), Nivel = 2, UnidadGestionPadre = raiz };
            var color = new CategoriaProducto { Nombre = Store.Unique("Color") };
            var largo = new CategoriaProducto { Nombre = Store.Unique("Largo") };
            raiz.EstructurasUnidadesGestion.Add(new EstructuraUnidadGestion { Categoria = color, OrdenDespliegue = 1 });
            hija.EstructurasUnidadesGestion.Add(new EstructuraUnidadGestion { Categoria = largo, OrdenDespliegue = 1 });
            using (var ctx = Store.NewContext())
            {
                // Saving hija also saves raiz, which it reaches through UnidadGestionPadre.
                ctx.ApplyChanges(hija);
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // Only first-level units are listed: raiz is, hija is not.
            Assert.Contains(facade.GetFirstLevelUnidadesGestion(), u => u.IDUnidadGestion == raiz.IDUnidadGestion);
            Assert.DoesNotContain(facade.GetFirstLevelUnidadesGestion(), u => u.IDUnidadGestion == hija.IDUnidadGestion);
            // hija gets color from raiz along with its own largo. raiz is expected to list its
            // child's largo as well, so both calls give the same two names.
            Assert.Equal(new[] { color.Nombre, largo.Nombre }, facade.GetCategoriasDeUnidadGestion(new EntityID<UnidadGestion>(hija.IDUnidadGestion)).Select(c => c.Nombre).OrderBy(n => n));
            Assert.Equal(new[] { color.Nombre, largo.Nombre }, facade.GetCategoriasDeUnidadGestion(new EntityID<UnidadGestion>(raiz.IDUnidadGestion)).Select(c => c.Nombre).OrderBy(n => n));
        }

        [Fact]
        public void ParametersOfTheCompanyApplyToItsBranchAndFilterQualitiesAndManagementUnits()
        {
            var ids = Store.Instalacion();
            var primera = new Calidad { Codigo = Store.Unique("c"), Nombre = Store.Unique("Primera") };
            var segunda = new Calidad { Codigo = Store.Unique("c"), Nombre = Store.Unique("Segunda") };
            var area = new Area { Codigo = Store.Unique("A"), Nombre = Store.Unique("Ventas") };
            var raiz = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Ropa"), Nivel = 1 };
            var hija = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Pantalones"), Nivel = 2, UnidadGestionPadre = raiz };
            var nieta = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Jeans"), Nivel = 3, UnidadGestionPadre = hija };
            var otra = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = Store.Unique("Hogar"), Nivel = 1 };
            using (var ctx = Store.NewContext())
            {
                // The parameter row is reused when the store already has it and created otherwise;
                // either way an instance for this company is added.
                var param = ctx.ParametroSet.FirstOrDefault(x => x.Codigo == ParametrosCodes.SKUFILTER_CALIDADES) ?? new Parametro { Codigo = ParametrosCodes.SKUFILTER_CALIDADES };
                // Stored as primera's code in capitals, followed by an empty entry and ZZ.
                param.Instancias.Add(new ParametroInst { tEntidad = (int)Entidad.Empresa, IDEntidadSistema = ids.Item2, ValorPrimitivo = primera.Codigo.ToUpper() + ",,ZZ" });
                var paramUG = ctx.ParametroSet.FirstOrDefault(x => x.Codigo == ParametrosCodes.SKUFILTER_UNIDADES_GESTION) ?? new Parametro { Codigo = ParametrosCodes.SKUFILTER_UNIDADES_GESTION };
                // The management-unit filter names only hija, by its code.
                paramUG.Instancias.Add(new ParametroInst { tEntidad = (int)Entidad.Empresa, IDEntidadSistema = ids.Item2, ValorPrimitivo = hija.Codigo });
                ctx.ApplyChanges(param); ctx.ApplyChanges(paramUG); ctx.ApplyChanges(primera); ctx.ApplyChanges(segunda); ctx.ApplyChanges(area);
                // Saving nieta also saves hija and raiz through the parent chain.
                ctx.ApplyChanges(nieta); ctx.ApplyChanges(otra);
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // The company's value reaches the branch when the last argument is true; with false,
            // the same call returns null.
            Assert.Equal(primera.Codigo.ToUpper(), facade.GetValorParametro(facade.Sucursal, ParametrosCodes.SKUFILTER_CALIDADES, true).GetString().Split(',')[0]);
            Assert.Null(facade.GetValorParametro(facade.Sucursal, ParametrosCodes.SKUFILTER_CALIDADES, false));
            // Of the qualities, only primera, which the list names, comes back as enabled, and
            // segunda is left out.
            Assert.Equal(primera.IDCalidad, Assert.Single(facade.GetAllCalidadesHabilitadas()).IDCalidad);
            Assert.Equal(area.Nombre, Assert.Single(facade.GetAreasByFilters(area.Codigo, null)).Nombre);
            // The unit named in the parameter brings its ancestors and descendants along.
            var ugs = facade.GetAllUnidadGestionYHabilitadas();
            // Item1 holds all units, here including otra, which is outside the parameter's tree.
            Assert.Contains(ugs.Item1, u => u.IDUnidadGestion == otra.IDUnidadGestion);
            Assert.Equal(new[] { raiz.IDUnidadGestion, hija.IDUnidadGestion, nieta.IDUnidadGestion }, ugs.Item2.Select(u => u.IDUnidadGestion).OrderBy(x => x));
        }
    }
}

/*
 * Integration tests of ServerFacade and GadgetServerFacade over the store opened by
 * Store.NewContext. Each test makes its own installation with Store.Instalacion, seeds entities in
 * a short-lived context, calls the facade, then opens a new context to check what was stored. The
 * installation tuple supplies the three IDs the facades are built from; Item2 serves as the
 * company and Item3 as the branch. Covered areas: product saving with generated barcodes, product
 * assignment to companies, deletion guards, price editing, configuration lists, financial
 * promotions, card reconciliation files, business variables, sales and objective gadgets, discount
 * control rows and the exchange-rate gadget.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL;
using MileLio.Server.BL.ParamObjects;
using Xunit;

namespace MileLio.Tests
{
    public class ServidorTests
    {
        /// <summary>A product with one size, of a management unit whose barcode (for these companies) is the
        /// product code (6, zero-padded on the left) and the size code (2, padded with X on the right).</summary>
        private static Producto Producto(MileLioEntities ctx, long idEmpresa, string codigo, params long[] otras)
        {
            // LargoMaxCodProd 6 is the code length that the seven-character code in the refusal
            // test exceeds.
            var ug = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = "Remeras", LargoMaxCodProd = 6 };
            var unidad = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") };
            var talle = new Talle { Codigo = "M" };
            // The management unit, unit and size are saved before the configurations and the
            // product so their generated IDs exist; a Calidad is inserted only when none exists
            // yet.
            ctx.ApplyChanges(ug); ctx.ApplyChanges(unidad); ctx.ApplyChanges(talle);
            if (!ctx.CalidadSet.Any()) ctx.ApplyChanges(new Calidad { Codigo = "P", Nombre = "Primera" });
            ctx.SaveChanges();
            // The saved management unit is marked unchanged, since the returned product still
            // references it.
            ug.AcceptChanges();
            // Each extra company in otras, and the owning company last, gets a two-item barcode
            // configuration for this management unit; extra companies get no ProductoEmpresa here.
            foreach (var emp in otras.Concat(new[] { idEmpresa }))
            {
                var conf = new ConfiguracionCodBarras { IDEmpresa = emp, IDUnidadGestion = ug.IDUnidadGestion };
                conf.Items.Add(new ConfiguracionCodBarrasItem { Posicion = 1, TipoItemCodigo = TipoItemCodigo.CodigoProducto, DigitosDesde = 1, Digitos = 6, CaracterRelleno = "0", TipoRelleno = ConfigCodBarraTipoRelleno.Izquierda });
                conf.Items.Add(new ConfiguracionCodBarrasItem { Posicion = 2, TipoItemCodigo = TipoItemCodigo.CodigoTalle, DigitosDesde = 1, Digitos = 2, CaracterRelleno = "X", TipoRelleno = ConfigCodBarraTipoRelleno.Derecha });
                ctx.ApplyChanges(conf);
            }
            ctx.SaveChanges();
            // The product and its single size-M SKU are returned unsaved; callers save them
            // through the facade.
            var p = new Producto { CodigoInterno = codigo, Nombre = "Remera", IDUnidadMedida = unidad.IDUnidad, IDUnidadStockDefecto = unidad.IDUnidad, IDUnidadVtaDefecto = unidad.IDUnidad, UnidadGestion = ug, RequiereTalle = true };
            p.SKUs.Add(new SKU { IDTalle = talle.IDTalle });
            p.ProductosEmpresa.Add(new ProductoEmpresa { IDEmpresa = idEmpresa });
            return p;
        }

        [Fact]
        public void SavedProductGetsACompanySkuWithItsGeneratedInternalBarcode()
        {
            var ids = Store.Instalacion();
            Producto p;
            using (var ctx = Store.NewContext())
                p = Producto(ctx, ids.Item2, "AB1");
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);

            // Code AB1 padded on the left with 0 to six characters gives 000AB1, and size M padded
            // on the right with X to two gives MX, so the barcode is 000AB1MX.
            Assert.Equal("000AB1MX", facade.GenerateCodigosInternosSKUs(p.SKUs.ToList(), p).Values.Single());
            facade.SaveProducto(p);

            using (var ctx = Store.NewContext())
            {
                // Exactly one barcode row exists for the product; it is internal and belongs to
                // the SKU of the saving company.
                var cb = ctx.CodigoBarraSet.Where(x => x.SKUEmpresa.SKU.IDProducto == p.IDProducto).Select(x => new { x.CodigoBarras, x.EsInterno, x.SKUEmpresa.IDEmpresa }).Single();
                Assert.Equal(new { CodigoBarras = "000AB1MX", EsInterno = true, IDEmpresa = (long?)ids.Item2 }, cb);
            }
        }

        [Fact]
        public void ProductIsRefusedWithATooLongCodeASkuWithoutSizeOrNoBarcodeConfiguration()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            Producto largo, sinTalle, sinConfig;
            using (var ctx = Store.NewContext())
            {
                // ABCDEFG has seven characters, above the unit's limit of 6.
                largo = Producto(ctx, ids.Item2, "ABCDEFG");
                sinTalle = Producto(ctx, ids.Item2, "AB2");
                // Extra SKU with no IDTalle although RequiereTalle is true.
                sinTalle.SKUs.Add(new SKU());
                // Configured only for the other installation's company; moving its ProductoEmpresa
                // to this company leaves it with no barcode configuration.
                sinConfig = Producto(ctx, otra.Item2, "AB3");
                sinConfig.ProductosEmpresa.Single().IDEmpresa = ids.Item2;
            }

            Assert.Throws<BusinessException>(() => facade.SaveProducto(largo));
            Assert.Throws<BusinessException>(() => facade.SaveProducto(sinTalle));
            Assert.Throws<BusinessException>(() => facade.SaveProducto(sinConfig));
        }

        [Fact]
        public void CatalogueProductAssignedToAnotherCompanyGetsItsOwnSkuAndBarcode()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            Producto p;
            Impuesto iva = new Impuesto { Nombre = "IVA", Tasa = 22 };
            using (var ctx = Store.NewContext())
            {
                // Barcode configuration exists for both companies, but only the first owns the
                // product.
                p = Producto(ctx, ids.Item2, "AB4", otra.Item2);
                ctx.ApplyChanges(iva);
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            facade.SaveProducto(p);
            var sel = new List<ProductoSelectionData> { new ProductoSelectionData { ID = p.IDProducto, CodigoInterno = "AB4" } };

            // Arguments are products to add, products to remove, the target company, the tax and a
            // flag left false; the tuple counts additions, then removals.
            var res = facade.AsignarProductosAEmpresa(sel, new List<ProductoSelectionData>(), new EntityID<Empresa>(otra.Item2), iva.GetEntityID(), false);

            Assert.Equal(Tuple.Create(1, 0), res);
            using (var ctx = Store.NewContext())
            {
                var pe = ctx.ProductoEmpresaSet.Single(x => x.IDProducto == p.IDProducto && x.IDEmpresa == otra.Item2);
                // The new ProductoEmpresa takes the given tax, and the second company's SKU
                // receives the same text 000AB4MX, so the product has two such barcode rows.
                Assert.Equal(iva.IDImpuesto, pe.IDImpuesto);
                Assert.Equal(2, ctx.CodigoBarraSet.Count(x => x.SKUEmpresa.SKU.IDProducto == p.IDProducto && x.CodigoBarras == "000AB4MX"));
            }
            // A null company, or a null tax, is refused.
            Assert.Throws<BusinessException>(() => facade.AsignarProductosAEmpresa(sel, sel, null, iva.GetEntityID(), false));
            Assert.Throws<BusinessException>(() => facade.AsignarProductosAEmpresa(sel, sel, new EntityID<Empresa>(otra.Item2), null, false));
        }

        [Fact]
        public void ProductIsUnassignedFromACompanyUnlessItsInvoicesUseIt()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            Producto p;
            Impuesto iva = new Impuesto { Nombre = "IVA", Tasa = 22 };
            using (var ctx = Store.NewContext())
            {
                p = Producto(ctx, ids.Item2, "AB5", otra.Item2);
                ctx.ApplyChanges(iva);
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            facade.SaveProducto(p);
            var sel = new List<ProductoSelectionData> { new ProductoSelectionData { ID = p.IDProducto, CodigoInterno = "AB5" } };
            var ninguno = new List<ProductoSelectionData>();
            var empresa = new EntityID<Empresa>(otra.Item2);
            facade.AsignarProductosAEmpresa(sel, ninguno, empresa, iva.GetEntityID(), false);

            // Removing with nothing to add returns (0, 1) and drops both the ProductoEmpresa and
            // the SKUEmpresa rows of that company.
            Assert.Equal(Tuple.Create(0, 1), facade.AsignarProductosAEmpresa(ninguno, sel, empresa, iva.GetEntityID(), false));
            using (var ctx = Store.NewContext())
            {
                Assert.False(ctx.ProductoEmpresaSet.Any(x => x.IDProducto == p.IDProducto && x.IDEmpresa == otra.Item2));
                Assert.False(ctx.SKUEmpresaSet.Any(x => x.SKU.IDProducto == p.IDProducto && x.IDEmpresa == otra.Item2));
            }

            // Reassigned, then used on an invoice line of that company through its SKU.
            facade.AsignarProductosAEmpresa(sel, ninguno, empresa, iva.GetEntityID(), false);
            using (var ctx = Store.NewContext())
            {
                var factura = new Factura { IDEmpresa = otra.Item2, IDSucursal = otra.Item3, POS = new POS { Numero = 1, IDSucursal = otra.Item3 }, TipoDocumento = new TipoDocumento { Nombre = "Contado" }, FechaDocumento = DateTime.Today };
                factura.Lineas.Add(new FacturaLinea { IDSKUEmpresa = ctx.SKUEmpresaSet.Single(x => x.SKU.IDProducto == p.IDProducto && x.IDEmpresa == otra.Item2).IDSKUEmpresa, Cantidad = 1 });
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
            }
            // With the invoice in place, removal fails with EntityInUse and the assignment
            // remains.
            var ex = Assert.Throws<BusinessException>(() => facade.AsignarProductosAEmpresa(ninguno, sel, empresa, iva.GetEntityID(), false));
            Assert.Equal(ExceptionType.EntityInUse, ex.Type);
            using (var ctx = Store.NewContext())
                Assert.True(ctx.ProductoEmpresaSet.Any(x => x.IDProducto == p.IDProducto && x.IDEmpresa == otra.Item2));
        }

        [Fact]
        public void SizeAndSizeChartAreDeletedOnlyWhenUnusedAndACompanyProductIsFlaggedDeleted()
        {
            var ids = Store.Instalacion();
            Producto p;
            // libre is a size no SKU uses and talleria a chart no product uses, while usada
            // becomes the product's chart.
            var libre = new Talle { Codigo = "XL" };
            var talleria = new TalleriaProducto { Nombre = Store.Unique("T") };
            var usada = new TalleriaProducto { Nombre = Store.Unique("T") };
            using (var ctx = Store.NewContext())
            {
                p = Producto(ctx, ids.Item2, "AB5");
                p.Talleria = usada;
                ctx.ApplyChanges(libre); ctx.ApplyChanges(talleria);
                ctx.SaveChanges();
                libre.AcceptChanges(); talleria.AcceptChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            facade.SaveProducto(p);
            // Rebuilt by ID as an unchanged entity pointing at the size the saved SKU uses.
            var usado = new Talle { IDTalle = p.SKUs.Single().IDTalle.Value, Codigo = "M" };
            usado.AcceptChanges(); usada.AcceptChanges();

            // The size in use and the chart in use are both refused; the unused ones delete below.
            Assert.Throws<BusinessException>(() => facade.DeleteTalle(usado));
            Assert.Throws<BusinessException>(() => facade.DeleteTalleriaProducto(usada));
            facade.DeleteTalle(libre);
            facade.DeleteTalleriaProducto(talleria);
            // Deleting the company product only flags it: both the ProductoEmpresa and its
            // SKUEmpresa remain with Borrado true.
            facade.DeleteProductoEmpesa(p.ProductosEmpresa.Single().GetEntityID());

            using (var ctx = Store.NewContext())
            {
                Assert.False(ctx.TalleSet.Any(x => x.IDTalle == libre.IDTalle));
                Assert.False(ctx.TalleriaProductoSet.Any(x => x.IDTalleria == talleria.IDTalleria));
                Assert.True(ctx.CreateObjectSet<ProductoEmpresa>("ProductoEmpresaSet").Single(x => x.IDProducto == p.IDProducto).Borrado);
                Assert.True(ctx.CreateObjectSet<SKUEmpresa>("SKUEmpresaSet").Single(x => x.SKU.IDProducto == p.IDProducto).Borrado);
            }
        }

        [Fact]
        public void PriceEditAddsNewAndInheritedPricesAndUpdatesOwnOnes()
        {
            var ids = Store.Instalacion();
            Producto p;
            // lista and hija share the active season; vieja's season is not marked active.
            var activa = new Temporada { Nombre = "Verano", Codigo = Store.Unique("T"), Activo = true };
            var lista = new ListaPrecio { Nombre = Store.Unique("L"), IDEmpresa = ids.Item2, Temporada = activa };
            var hija = new ListaPrecio { Nombre = Store.Unique("L"), IDEmpresa = ids.Item2, Temporada = activa };
            var vieja = new ListaPrecio { Nombre = Store.Unique("L"), IDEmpresa = ids.Item2, Temporada = new Temporada { Nombre = "Otoño", Codigo = Store.Unique("T") } };
            using (var ctx = Store.NewContext())
            {
                p = Producto(ctx, ids.Item2, "AB6");
                ctx.ApplyChanges(lista); ctx.ApplyChanges(hija); ctx.ApplyChanges(vieja);
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            facade.SaveProducto(p);
            // The generated ID is read from the same object graph that SaveProducto received.
            var idSku = p.ProductosEmpresa.Single().SKUsEmpresa.Single().IDSKUEmpresa;

            // No IDPrecioSKU, so a new price of 100 is added on lista.
            facade.SaveEdicionPrecios(new List<SKUPrecioEdit> { new SKUPrecioEdit { IDListaPrecio = lista.IDListaPrecio, IDSKUEmpresa = idSku, Precio = 100 } });
            long idPrecio;
            using (var ctx = Store.NewContext())
                idPrecio = ctx.PrecioSKUSet.Single(x => x.IDSKUEmpresa == idSku).IDPrecioSKU;
            // Both edits carry the stored ID. On lista, 100 becomes 120; on hija, flagged
            // EsHeredado, a second row of 90 is added, leaving the lista row untouched.
            facade.SaveEdicionPrecios(new List<SKUPrecioEdit> {
                new SKUPrecioEdit { IDPrecioSKU = idPrecio, IDListaPrecio = lista.IDListaPrecio, IDSKUEmpresa = idSku, Precio = 120 },
                new SKUPrecioEdit { IDPrecioSKU = idPrecio, EsHeredado = true, IDListaPrecio = hija.IDListaPrecio, IDSKUEmpresa = idSku, Precio = 90 } });

            using (var ctx = Store.NewContext())
            {
                var precios = ctx.PrecioSKUSet.Where(x => x.IDSKUEmpresa == idSku).OrderBy(x => x.IDPrecioSKU).Select(x => new { x.IDListaPrecio, x.Precio }).ToList();
                Assert.Equal(new[] { new { lista.IDListaPrecio, Precio = 120m }, new { hija.IDListaPrecio, Precio = 90m } }, precios);
            }
            // Only lista and hija are offered for product editing; vieja, whose season is not
            // active, is left out.
            var listas = facade.GetListasPreciosForProductoEdit().Select(x => x.IDListaPrecio).ToList();
            Assert.Equal(new[] { lista.IDListaPrecio, hija.IDListaPrecio }, listas.OrderBy(x => x));
        }

        [Fact]
        public void ConfigurationListsRefuseChangingASystemCashMovementTypeAndSameOrRepeatedUnitConversions()
        {
            var ids = Store.Instalacion();
            var sistema = new TipoMovimientoCaja { Codigo = "TM", Nombre = "Venta", InternoSistema = true };
            var kg = new Unidad { Codigo = Store.Unique("KG"), Nombre = Store.Unique("Kilo") };
            var gr = new Unidad { Codigo = Store.Unique("GR"), Nombre = Store.Unique("Gramo") };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(sistema); ctx.ApplyChanges(kg); ctx.ApplyChanges(gr);
                ctx.SaveChanges();
                sistema.AcceptChanges(); kg.AcceptChanges(); gr.AcceptChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);

            // Renaming the system cash movement type is saved, but changing its Codigo is refused.
            sistema.StartTracking();
            sistema.Nombre = "Ventas";
            facade.SaveTipoMovimientoCaja(sistema);
            sistema.Codigo = "TM2";
            Assert.Throws<BusinessException>(() => facade.SaveTipoMovimientoCaja(sistema));
            // A kg to gr conversion is stored, then the same row is reversed to gr to kg and saved
            // again.
            var conversion = new ConversionUnidad { UnidadOrigen = kg, UnidadDestino = gr };
            facade.SaveConversionUnidadList(new List<ConversionUnidad> { conversion });
            conversion.StartTracking();
            conversion.UnidadOrigen = gr; conversion.UnidadDestino = kg;
            facade.SaveConversionUnidadList(new List<ConversionUnidad> { conversion });
            // A new gr to kg duplicates the stored row and is refused, as is a unit converted to
            // itself.
            Assert.Throws<BusinessException>(() => facade.SaveConversionUnidadList(new List<ConversionUnidad> { new ConversionUnidad { UnidadOrigen = gr, UnidadDestino = kg } }));
            Assert.Throws<BusinessException>(() => facade.SaveConversionUnidadList(new List<ConversionUnidad> { new ConversionUnidad { UnidadOrigen = kg, UnidadDestino = kg } }));
            // Saving the reversed row once more still passes, so it is not counted as its own
            // duplicate.
            facade.SaveConversionUnidadList(new List<ConversionUnidad> { conversion });
            var mapeo = new MapeoCodigosSistema { SistemaExterno = new SistemaExterno { Nombre = Store.Unique("Sis") } };
            facade.SaveMapeoCodigosSistemaList(new List<MapeoCodigosSistema> { mapeo });

            using (var ctx = Store.NewContext())
            {
                Assert.Equal("Ventas", ctx.TipoMovimientoCajaSet.Single(x => x.IDTipoMovimientoCaja == sistema.IDTipoMovimientoCaja).Nombre);
                // Only one conversion touches kg, so the reversal updated the row rather than
                // adding another.
                Assert.Equal(1, ctx.ConversionUnidadSet.Count(x => x.IDUnidadOrigen == kg.IDUnidad || x.IDUnidadDestino == kg.IDUnidad));
                Assert.Equal(gr.IDUnidad, ctx.ConversionUnidadSet.Single(x => x.IDConversionUnidad == conversion.IDConversionUnidad).IDUnidadOrigen);
                Assert.True(ctx.MapeoCodigosSistemaSet.Any(x => x.IDMapeo == mapeo.IDMapeo));
            }
        }

        [Fact]
        public void FinancialPromotionsAreCreatedPerPlanAndMarkedUsedWhenAPaymentUsesThem()
        {
            var ids = Store.Instalacion();
            var visa = new TarjetaCredito { Nombre = "Visa", Codigo = Store.Unique("V") };
            var tres = new PlanPagos { TarjetaCredito = visa, Cuotas = 3 };
            var seis = new PlanPagos { TarjetaCredito = visa, Cuotas = 6 };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(tres); ctx.ApplyChanges(seis);
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            var nombre = Store.Unique("Promo");

            // Of the positional arguments, 30 comes back as DiasParaCobro and 100 as ImporteDesde;
            // Monday and Friday set the matching availability flags, and one promotion is created
            // per plan.
            facade.CreatePromocionesFinancieras(new List<EntityID<PlanPagos>> { tres.GetEntityID(), seis.GetEntityID() }, nombre, null, null, null, 30, 5, 10, null,
                new List<DayOfWeek> { DayOfWeek.Monday, DayOfWeek.Friday }, DateTime.Today, null, 100, null);

            List<PromocionFinanciera> promos;
            using (var ctx = Store.NewContext())
            {
                // Ordered by plan ID, so promos[0] belongs to the three-installment plan and
                // promos[1] to the six.
                promos = ctx.PromocionFinancieraSet.Where(x => x.Nombre == nombre).OrderBy(x => x.IDPlanPagos).ToList();
                var sucursal = ctx.SucursalSet.Single(x => x.IDSucursal == ids.Item3);
                var factura = new Factura { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = new POS { Numero = 1, IDSucursal = ids.Item3 }, TipoDocumento = new TipoDocumento { Nombre = "Contado" }, FechaDocumento = DateTime.Today };
                // A payment on the six-installment plan with its promotion is what marks both as
                // used.
                factura.MediosPago.Add(new FacturaMedioPago { Monto = 100, TarjetaCreditoIDPlanPagos = seis.IDPlanPagos, TarjetaCreditoIDPromocion = promos[1].IDPromocionFinanciera });
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
            }
            Assert.Equal(new[] { tres.IDPlanPagos, seis.IDPlanPagos }, promos.Select(x => x.IDPlanPagos));
            Assert.All(promos, x => Assert.True(x.DisponibleLunes && x.DisponibleViernes && !x.DisponibleMartes && x.DiasParaCobro == 30 && x.ImporteDesde == 100));
            var planes = new[] { tres, seis };
            facade.SetIsUsedMarkToPlanPagos(planes);
            facade.SetIsUsedMarkToPromocionesFinancieras(promos);
            // Only the six-installment plan and its promotion are flagged used.
            Assert.Equal(new[] { false, true }, planes.Select(x => x.IsUsed));
            Assert.Equal(new[] { false, true }, promos.Select(x => x.IsUsed));

            promos[0].StartTracking();
            // A changed VigenciaHasta, saved through the card, is persisted.
            promos[0].VigenciaHasta = DateTime.Today.AddDays(30);
            facade.SavePromocionesFinancieras(visa, promos);
            var id = promos[0].IDPromocionFinanciera;
            using (var ctx = Store.NewContext())
                Assert.Equal(DateTime.Today.AddDays(30), ctx.PromocionFinancieraSet.Single(x => x.IDPromocionFinanciera == id).VigenciaHasta);
        }

        [Fact]
        public void CardReconciliationFileIsReadByTheInstalledReaderIntoCouponsOfItsCurrency()
        {
            var ids = Store.Instalacion();
            var moneda = new Moneda { Codigo = Store.Unique("M"), Nombre = "Pesos", Simbolo = "$" };
            var visa = new TarjetaCredito { Nombre = "Visa", Codigo = Store.Unique("V") };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(moneda); ctx.ApplyChanges(visa);
                ctx.SaveChanges();
            }
            var dir = Path.Combine(Path.GetTempPath(), Store.Unique("conc"));
            Directory.CreateDirectory(dir);
            var archivo = Store.Unique("visa") + ".txt";
            // One file: a line with the lowercase currency code, a blank line, and a line with the
            // code as stored.
            File.WriteAllLines(Path.Combine(dir, archivo), new[] { moneda.Codigo.ToLower() + ";1234;250.00", "", moneda.Codigo + ";1235;100.00" });
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);

            // Exactly one reconciliation reader is installed.
            var lector = Assert.Single(facade.GetDllsConciliacionTC());
            facade.LeerArchivosConciliacion(visa, lector, dir);

            using (var ctx = Store.NewContext())
            {
                var cupones = ctx.EmptyCuponesConciliacionSet.Where(x => x.IDTarjetaCredito == visa.IDTarjetaCredito).ToList();
                // Both data lines become coupons of the created currency, so the lowercase code
                // matched and the blank line added none; ArchivoImportacion starts with the file
                // name and a space.
                Assert.Equal(2, cupones.Count);
                Assert.All(cupones, x => Assert.True(x.IDMoneda == moneda.IDMoneda && x.ArchivoImportacion.StartsWith(archivo + " ")));
            }
            // Replacing the content with a line for code XXX makes the read fail.
            File.WriteAllText(Path.Combine(dir, archivo), "XXX;1;1");
            Assert.Throws<BusinessException>(() => facade.LeerArchivosConciliacion(visa, lector, dir));
            // A blank directory path throws ArgumentNullException; the folder is removed only when
            // every assertion above passed.
            Assert.Throws<ArgumentNullException>(() => facade.LeerArchivosConciliacion(visa, lector, " "));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void BusinessVariableValuesOfEveryCompanyAreFoundByNameIgnoringCase()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            var nombre = Store.Unique("Meta");
            using (var ctx = Store.NewContext())
            {
                // Same name in two companies, differing in case.
                ctx.ApplyChanges(new VariableNegocio { Nombre = nombre, IDEmpresa = ids.Item2, ValorNum = 10 });
                ctx.ApplyChanges(new VariableNegocio { Nombre = nombre.ToUpper(), IDEmpresa = otra.Item2, ValorNum = 20 });
                ctx.SaveChanges();
            }

            // Querying the lowercase name returns both values, each with its own company.
            var valores = new ServerFacade(ids.Item1, ids.Item2, ids.Item3).GetValoresVariablesNegocio(nombre.ToLower());

            Assert.Equal(new[] { 10m, 20m }, valores.OrderBy(x => x.ValorNum).Select(x => x.ValorNum.Value));
            Assert.Equal(new[] { ids.Item2, otra.Item2 }, valores.OrderBy(x => x.ValorNum).Select(x => x.Empresa.IDEmpresa));
        }

        /// <summary>A stored sale (a return when <paramref name="signo"/> is 1) of the branch: one line of a product of that management unit.</summary>
        private static void Venta(MileLioEntities ctx, Tuple<long, long, long> ids, Moneda moneda, decimal total, UnidadGestion ug, double cantidad = 1, int signo = 0)
        {
            // Each sale gets its own document type and a new cash movement type whose tSigno
            // carries signo.
            var tipo = new TipoDocumento { Nombre = "Contado", TipoMovimientoCaja = new TipoMovimientoCaja { Codigo = "VTA", Nombre = "Venta", tSigno = signo } };
            var factura = new Factura { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = new POS { Numero = 1, IDSucursal = ids.Item3 }, TipoDocumento = tipo, IDMoneda = moneda.IDMoneda, FechaDocumento = DateTime.Today, TotalFinalIVAIncl = total };
            // A fresh product of the given management unit, with its company SKU and quality, is
            // created for every sale.
            var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, IDUnidadGestion = ug.IDUnidadGestion };
            var sku = new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
            // Unit price and line total both equal the sale total, so that amount is the line
            // amount whatever the quantity.
            factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = cantidad, PrecioUnitario = total, TotalLinea = total });
            ctx.ApplyChanges(factura);
            ctx.SaveChanges();
        }

        [Fact]
        public void GadgetSalesSummariesNetReturnsConvertToOneCurrencyAndRollUpManagementUnits()
        {
            var ids = Store.Instalacion();
            var pesos = new Moneda { Codigo = Store.Unique("P"), Nombre = "Pesos", Simbolo = "$" };
            var dolares = new Moneda { Codigo = Store.Unique("D"), Nombre = "Dólares", Simbolo = "U$S" };
            var padre = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = "Ropa" };
            var a = new UnidadGestion { Codigo = Store.Unique("A"), Nombre = "Remeras", UnidadGestionPadre = padre };
            var b = new UnidadGestion { Codigo = Store.Unique("B"), Nombre = "Pantalones", UnidadGestionPadre = padre };
            var a1 = new UnidadGestion { Codigo = Store.Unique("UG"), Nombre = "Remeras lisas", UnidadGestionPadre = a };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pesos); ctx.ApplyChanges(dolares); ctx.ApplyChanges(a1); ctx.ApplyChanges(b);
                ctx.SaveChanges();
                ctx.EmpresaSet.Single(e => e.IDEmpresa == ids.Item2).IDMonedaLocal = pesos.IDMoneda;
                // Dollar rate from the previous day: Compra 40, Venta 42.
                ctx.ApplyChanges(new MonedaCotizacion { IDMoneda = dolares.IDMoneda, IDSucursal = ids.Item3, Fecha = DateTime.Today.AddDays(-1), Compra = 40, Venta = 42 });
                ctx.SaveChanges();
                Venta(ctx, ids, pesos, 122, a1, 2);
                Venta(ctx, ids, pesos, 22, a, 1, signo: 1);
                Venta(ctx, ids, dolares, 10, b);
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            var gadgets = new GadgetServerFacade(facade.CallerUser, facade.Empresa, facade.Sucursal);

            var resumen = Assert.Single(gadgets.GetResumenVentas(DateTime.Today, DateTime.Today, pesos));
            var porUnidad = gadgets.GetResumenVentasPorUnidadGestion(DateTime.Today, padre.GetEntityID(), pesos);

            // Net amount: 122 - 22 from the return gives 100 pesos, and 10 dollars at 40 gives
            // 400, so the total is 500; units are 2 - 1 + 1 = 2.
            Assert.Equal(new { Importe = 500m, Unidades = 2L, Moneda = pesos.IDMoneda }, new { resumen.Importe, Unidades = (long)resumen.Unidades, Moneda = resumen.MonedaID });
            // Children of padre only: Remeras includes its child a1 (100 pesos, 2 - 1 units), and
            // Pantalones has 400 pesos and 1 unit.
            Assert.Equal(new[] { "Remeras 100 1", "Pantalones 400 1" }, porUnidad.Select(x => x.AtributoNombre + " " + x.Importe.ToString("0") + " " + x.Unidades));
            // A range starting tomorrow with no end finds no sales.
            Assert.Empty(gadgets.GetResumenVentas(DateTime.Today.AddDays(1), null, pesos));
        }

        [Fact]
        public void GadgetBranchObjectivesAreTheCurrentOnesFilteredByCodeWithTheirDailyShare()
        {
            var ids = Store.Instalacion();
            var codigo = Store.Unique("OBJ");
            using (var ctx = Store.NewContext())
            {
                // Current objective: 3000 amount and 30 units over 30 sale days.
                ctx.ApplyChanges(new ObjetivoSucursal { IDSucursal = ids.Item3, Codigo = codigo, Descripcion = "Ventas", ObjetivoMonto = 3000, ObjetivoUnidades = 30, CantidadDiasVenta = 30, VigenciaDesde = DateTime.Today.AddDays(-1), VigenciaHasta = DateTime.Today.AddDays(28) });
                // Same code, but its validity ended ten days ago.
                ctx.ApplyChanges(new ObjetivoSucursal { IDSucursal = ids.Item3, Codigo = codigo, Descripcion = "Vencido", ObjetivoMonto = 1, VigenciaDesde = DateTime.Today.AddDays(-40), VigenciaHasta = DateTime.Today.AddDays(-10) });
                ctx.ApplyChanges(new ObjetivoSucursal { IDSucursal = ids.Item3, Codigo = Store.Unique("OBJ"), Descripcion = "Otro", ObjetivoMonto = 1, VigenciaDesde = DateTime.Today, VigenciaHasta = DateTime.Today });
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            var gadgets = new GadgetServerFacade(facade.CallerUser, facade.Empresa, facade.Sucursal);
            var sucursales = new[] { new EntityID<Sucursal>(ids.Item3) };

            // The expired objective and the one with another code are excluded, leaving one.
            var objetivo = Assert.Single(gadgets.GetObjetivosSucursales(codigo, null, sucursales, true));

            // Daily shares are 3000 / 30 = 100 in amount and 30 / 30 = 1 in units.
            Assert.Equal(new decimal?[] { 3000, 100, 1 }, new[] { objetivo.ObjetivoMonto, objetivo.ObjetivoDiarioMonto, objetivo.ObjetivoDiarioUnidades });
            // The Otro objective, found by description with a null code and false as the last
            // argument, has a null ObjetivoDiarioMonto; it has no CantidadDiasVenta set either.
            Assert.Null(Assert.Single(gadgets.GetObjetivosSucursales(null, "Otro", sucursales, false)).ObjetivoDiarioMonto);
        }

        [Fact]
        public void DiscountChecksSignReturnsAndSplitDocumentCardAndArticleDiscounts()
        {
            var doc = new ControlDescuentosPorDocumento { EsDevolucion = true, TotalFinalIVAInc = 90, Recargo = 10, ImporteProductos = 100, TotalDescuentosDocumentoYArticulos = 30, MontoDtoTarjetas = 10 };
            var art = new ControlDescuentosPorArticulos { DocEsDevolucion = true, DtoUsuario = 10, DtoPromociones = 10, CantArticulos = 2, PrecioUnitario = 50, ImpuestoTasa = 22, TotalLineaIVAInc = 100 };

            // Because both rows are returns, every signed figure comes out negative.
            Assert.Equal(new decimal?[] { -90, -20, -30, -10 }, new[] { doc.TotalFinalIVAIncConSigno, doc.TotalDescuentosMontoConSigno, doc.TotalDescuentosDocumentoYArticulosConSigno, doc.TotalDescuentosArticulosConSigno });
            Assert.Equal(11.11, doc.DtoTarjetas);
            doc.ImporteProductos = null;
            // With ImporteProductos null, the signed article discount falls to 0.
            Assert.Equal(0, doc.TotalDescuentosArticulosConSigno);
            Assert.Equal(new[] { 19m, -22m }, new[] { (decimal)art.DtoTotal, art.TotalDescuentosMontoConSigno });
        }

        [Fact]
        public void CompanysExchangeRateGadgetIsTheInstalledGadgetItNames()
        {
            var ids = Store.Instalacion();
            var sin = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);
            using (var ctx = Store.NewContext())
            {
                // The company names gadget 1 for exchange rates after sin was built.
                ctx.EmpresaSet.Single(e => e.IDEmpresa == ids.Item2).ImplGadgetCotizaciones = 1;
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);

            // Exactly one gadget is installed, with ID 1, and the facade built after the change
            // returns that gadget's type for exchange rates.
            var gadget = Assert.Single(facade.GetAllAvailableGadgets());
            Assert.Equal(1, gadget.GetGadgetID());
            Assert.Equal(gadget.GetType(), facade.GetGadgetCotizaciones().GetType());
            // sin, built before the setting changed, still returns null, and no gadget has ID 2.
            Assert.Null(sin.GetGadgetCotizaciones());
            Assert.Null(facade.GetGadget(2));
        }
    }
}

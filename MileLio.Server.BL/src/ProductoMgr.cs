/*
 * Saves a product and makes sure each of its SKUs has a SKUEmpresa row for every company attached
 * to the product. SaveProducto first adds or checks the required SKUs and checks the length of the
 * internal code. It then loads the SKU/company pairs that already exist and calls CreateSKUEmpresa
 * for each missing pair. CreateSKUEmpresa only builds the entity, with an optional cost, the
 * shared EmptyLote and a generated internal barcode. SaveProducto applies each new SKUEmpresa to
 * Context, tidies costs and season references, saves any prices, and applies the product itself
 * last.
 */
using System; 
using System.Collections.Generic; 
using System.Linq; 
using MileLio.Entities; 
using MileLio.Commons.Utils; 
using MileLio.Common.BL; 
using MileLio.Common.BL.ParamObjects; 
using MileLio.Commons.Exceptions; 
using System.Linq.Expressions; 

namespace MileLio.Server.BL 
{ 
    internal partial class ProductoMgr : ServerBLManager 
    { 
        #region Crear productos 

        #region CreateSKUEmpresa 
        /// <summary> 
        /// Servicio que crea (pero no guarda en BD) un SKUEmpresa 
        /// </summary> 
        /// <param name="generateCodigoInterno">If true, se genera el código interno.</param> 
        private SKUEmpresa CreateSKUEmpresa(SKU sku, EntityID<Calidad> idCalidad, ProductoEmpresa pe, 
            EntityID<Unidad> idUndStockDefecto, EntityID<Unidad> idUndVentasDefecto, 
            bool generateCodigoInterno, bool esSaldo = false, decimal? costoSKU = null) 
        { 
            // A missing unit or quality ID raises ArgumentNullException, while a null sku or pe
            // below is reported as a programming error instead.
            if (idUndVentasDefecto == null) throw new ArgumentNullException("idUndVentasDefecto"); 
            if (idUndStockDefecto == null) throw new ArgumentNullException("idUndStockDefecto"); 
            if (idCalidad == null) throw new ArgumentNullException("idCalidad"); 

            if (sku == null) throw new ErrorDeProgramacionException("El sku no puede ser null"); 
            if (pe == null) throw new ErrorDeProgramacionException("El pe no puede ser null"); 
            // A company reference ID of 0 counts as no company, which would leave the new
            // SKUEmpresa without an owner.
            if (IDsHelper.ReferenceID(pe, x => x.Empresa) == 0) throw new ErrorDeProgramacionException("El pe.Empresa no puede ser null"); 

            SKUEmpresa skue = new SKUEmpresa(); 
            skue.SKU = sku; 
            skue.ProductoEmpresa = pe; 
            skue.Empresa = pe.Empresa; 
            skue.IDEmpresa = pe.IDEmpresa; 
            skue.IDCalidad = idCalidad.ID; 
            skue.IDUnidadStock = idUndStockDefecto.ID; 
            skue.IDUnidadVentas = idUndVentasDefecto.ID; 
            skue.EsSaldo = esSaldo; 

            // A per-SKU cost is set only when the value is positive and the company does not cost
            // at product level, so a null or 0 costoSKU leaves Costo unset.
            if (costoSKU.HasValue && costoSKU > 0 && !pe.CostoNivelProducto) 
            { 
                // The currency is the company's local currency, falling back to the manager's base
                // Empresa when pe.Empresa is not loaded; .Value throws if that company has no
                // local currency.
                skue.Costo = new Costo() 
                { 
                    IDMoneda = pe.Empresa == null ? base.Empresa.IDMonedaLocal.Value : pe.Empresa.IDMonedaLocal.Value, 
                    IDEmpresa = pe.IDEmpresa, 
                    CostoValor = costoSKU.Value 
                }; 
            } 


            // The product comes from the SKU first, then from the ProductoEmpresa, and only then
            // from the database with its category values; First throws if no product has that
            // IDProducto.
            Producto prod = null; 
            bool usaLote = false; 
            if (sku.Producto != null) 
                prod = sku.Producto; 
            else if (pe.Producto != null) 
                prod = pe.Producto; 
            else 
                prod = Context.EmptyProductoSet.Include(x => x.ValoresCategoria).Where(x => x.IDProducto == sku.IDProducto).First(); 

            usaLote = prod.UsaLote; 

            // For lot-tracked products a new EmptyLote is attached as an entity so it is inserted
            // with the SKUEmpresa; an existing one is linked by ID only.
            if (usaLote) 
            { 
                if (EmptyLote.IsNewEntity()) 
                    skue.Lote = EmptyLote; 
                else 
                    skue.IDLote = EmptyLote.ID; 
            } 

            if (generateCodigoInterno) 
            { 
                // The season comes from the SKU, with the product's season used when the SKU has
                // none.
                EntityID<Temporada> idTemporada = skue.SKU.GetReferenceEntityID(x => x.Temporada); 
                if (idTemporada == null) 
                    idTemporada = prod.GetReferenceEntityID(x => x.Temporada); 

                TrackableCollection<ValorCategoria> catSKU = prod.ValoresCategoria; 
                // When no category values are in memory they are queried; FirstOrDefault can yield
                // null, which reaches the generator as a null list.
                if (!(catSKU.Any())) 
                    catSKU = Context.EmptyProductoSet 
                        .Where(x => x.IDProducto == prod.IDProducto) 
                        .Select(x => x.ValoresCategoria).FirstOrDefault(); 

                // The SKU's own values get the same fallback, queried by the SKUEmpresa's IDSKU.
                TrackableCollection<ValorCategoria> catSKUEmpresa = skue.SKU.Valores; 
                if (!(catSKUEmpresa.Any())) 
                    catSKUEmpresa = Context.EmptySKUSet 
                        .Where(x => x.IDSKU == skue.IDSKU) 
                        .Select(x => x.Valores).FirstOrDefault(); 


                // The code is built from the company, talle, quality, management unit, season, the
                // product's internal code and both category lists.
                string codigoInterno = GenerateCodigoInternoSKU( 
                    skue.GetReferenceEntityID(x => x.Empresa), 
                    skue.SKU.GetReferenceEntityID(x => x.Talle), 
                    skue.GetReferenceEntityID(x => x.Calidad), 
                    prod.GetReferenceEntityID(x => x.UnidadGestion), 
                    idTemporada, 
                    prod.CodigoInterno, 
                    (catSKU != null ? catSKU.ToList() : null), 
                    (catSKUEmpresa != null) ? (catSKUEmpresa.ToList()) : null); 

                // The generated code is stored as an internal barcode of the new SKUEmpresa.
                CodigoBarra cb = new CodigoBarra() 
                { 
                    CodigoBarras = codigoInterno, 
                    EsInterno = true 
                }; 
                skue.CodigosBarras.Add(cb); 
            } 

            // Nothing is persisted here; the caller must apply the returned entity to the context.
            return skue; 
        } 
        #endregion CreateSKUEmpresa 

        /// <summary>
        /// Validates and saves a product graph. esSaldo and costoSKUsAdded are passed to every
        /// SKUEmpresa created, and precios, when given, is saved before the product is applied.
        /// </summary>
        internal void SaveProducto(Producto e, List<SKUPrecioEdit> precios = null, bool esSaldo = false, decimal? costoSKUsAdded = null) 
        { 
            #region SKUs requeridas 
            if (e.RequiereTalle) // Tiene talle 
            { 
                // A SKU lacks a talle only if both the navigation and its ID are null.
                if (e.SKUs.Where(x => x.Talle == null && x.IDTalle == null).Any()) 
                { 
                    throw new BusinessException( 
                        ResourceHelper.GetExceptionMsg( 
                        "Producto_SKUSinTalle", 
                        e.CodigoInterno), 
                        Commons.Exceptions.ExceptionType.Semantic); 
                } 
            } 
            else 
            { 
                // si no requiere talle y no tiene SKUs, se crea un SKU por defecto 
                // salvo que la unidad gestion ya defina el SKU 

                if (!(e.SKUs.Any())) 
                { 
                    // Se revisa primero en unidadgestion 
                    bool existSKU = Context.EmptyEstructuraUnidadGestionSet 
                        .Where(x => x.IDUnidadGestion == e.IDUnidadGestion && x.DefineSKU == true) 
                        .Any(); 
                    // The default SKU is added only when no structure of the management unit
                    // defines SKUs; IDTalle -1 marks it as having no real talle.
                    if (!existSKU) 
                    { 
                        SKU skuDefault = new SKU() 
                        { 
                            ContabilizaStock = e.ContabilizaStockDefecto, 
                            IDTalle = -1, 
                            IDTemporada = e.IDTemporada, 
                        }; 
                        e.SKUs.Add(skuDefault); 
                    } 
                } 
            } 
            #endregion SKUs requeridas 
            #region Validación de codigoInterno 
                 // UnidadGestion must be loaded and CodigoInterno non-null here, or this line
                 // throws before any validation message.
                 if (e.CodigoInterno.Length > e.UnidadGestion.LargoMaxCodProd) 
                 { 
                     throw new BusinessException( 
                         ResourceHelper.GetExceptionMsg("productoEmpresa_CodigoTooLong", e.UnidadGestion.LargoMaxCodProd), 
                         Commons.Exceptions.ExceptionType.Semantic); 
                 } 
            #endregion 
            #region Asignación IDs de SKU existentes. 
                // Se recuperan los SKUEmpresa ya existentes de los SKUs. 
                // Para el resto de SKUEmpresa que se agreguen, hay que generar el 
                // código interno. 
             List<long> idsSKU = e.SKUs.Select(x => x.IDSKU).ToList(); 

             // Only the (IDSKU, IDEmpresa) pairs are projected, because existence is all the loop
             // below needs.
             var skus = from x in 
                         Context.EmptySKUEmpresaSet 
                       where idsSKU.Contains(x.IDSKU) 
                       select new { x.IDSKU, x.IDEmpresa }; 


             // The pairs are loaded once, so the nested loop checks them in memory instead of
             // querying per pair.
             var existSKUE = skus.ToList(); 
            #endregion 

            #region Crear SKUs 
            // Every SKUEmpresa created in this save gets the first-quality ID.
            EntityID<Calidad> calidadPrimeraID = GetCalidadPrimeraID(); 
            foreach (SKU sku in e.SKUs) 
            { 
                foreach (ProductoEmpresa pe in e.ProductosEmpresa) 
                { 
                    // Existing pairs are skipped; for example, 2 SKUs and 3 companies with 1
                    // existing pair produce 5 new SKUEmpresa.
                    if (existSKUE.Where(x => x.IDSKU == sku.IDSKU && x.IDEmpresa == pe.IDEmpresa).Any()) 
                    { 
                        // ya existe el SKUEmpresa para esta empresa; no hay nada que hacer. 
                    } 
                    else 
                    { 
                        // crear SKUEmpresa 
                        SKUEmpresa skue = CreateSKUEmpresa(
                            sku,  
                            calidadPrimeraID,  
                            pe,  
                            sku.Producto.GetReferenceEntityID(x => x.UnidadStockDefecto), 
                            sku.Producto.GetReferenceEntityID(x => x.UnidadVtaDefecto), 
                            true, esSaldo, costoSKUsAdded); 
                        // Each new SKUEmpresa is applied separately because CreateSKUEmpresa only
                        // builds it.
                        Context.ApplyChanges<SKUEmpresa>(skue); 
                    } 

                } 

                #region Activación de Temporadas en SKU 
                // si la temporada se registra a nivel Producto y la del SKU es distinta, 
                // entonces se aplica la temporada del Producto al SKU. 
                if (e.TemporadaANivelProducto) 
                { 
                    // When the season is kept at product level, any SKU whose season differs is
                    // overwritten with the product's season.
                    if (sku.IDTemporada != e.ReferenceNulleableID(x => x.Temporada)) 
                    { 
                        // Tracking starts before the change so the new IDTemporada is recorded as
                        // a modification when applied.
                        sku.StartTracking(); 
                        sku.IDTemporada = e.ReferenceNulleableID(x => x.Temporada); 
                        Context.ApplyChanges<SKU>(sku); 
                    } 
                } 
                #endregion 
            } 

            #endregion Crear SKUs 

            #region Inicializar ICost nulos 
            foreach (ProductoEmpresa pe in e.ProductosEmpresa) 
            { 
                if (pe.Costo != null) 
                { 
                    // A new cost of 0 is dropped so no empty cost row is inserted; existing costs
                    // are kept even when 0.
                    if ((pe.Costo.CostoValor == 0) && pe.Costo.IsNewEntity()) 
                    { 
                        pe.Costo = null; 
                    } 
                } 
            } 
            #endregion 

            #region Inicializar RefTemporada 
            // Si la temp. se registra a nivel unidad gestion, entonces se inicializa 
            // en producto la referencia a Temporada. 
            if (!e.TemporadaANivelProducto) 
                e.Temporada = null; 
            #endregion Inicializar RefTemporada 

            // Prices are saved before the product graph is applied.
            if (precios != null) 
            { 
                SaveEdicionPrecios(precios); 
            } 

            // The product graph is applied last, after its SKUs, costs and season reference have
            // been adjusted.
            Context.ApplyChanges<Producto>(e); 
        } 


        #endregion Crear productos 
    } 
} 

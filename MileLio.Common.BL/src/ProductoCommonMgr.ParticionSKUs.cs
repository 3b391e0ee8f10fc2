/*
 * Searches the current Empresa's SKU-empresa rows in ALL_SKU_INFO using the criteria of a
 * ProductoFilterParam, and returns them as SKUEmpresaSelectionData without loading category data.
 * One LINQ query is built from the text prefixes, the company, the deletion flags, the required
 * category values and each optional filter. The filter's lists of SKU-empresa ids and barcodes are
 * then cut into pages of at most ContainsQueryMax items. The query runs once for each pair of
 * pages, and the results are appended. Whether a list is paged or left out of the query depends on
 * how many rows the query would match compared with the list's length.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MileLio.Common.BL;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// A null filter is replaced by a default ProductoFilterParam. A null
        /// allUnidadesGestionFiltradas means no unit filter. A non-null list limits rows to the ids
        /// from GetDescendingIDsUnidadGestionArray, so an empty list matches nothing.
        /// </summary>
        private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterSinCategorias(List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas, ProductoFilterParam filter = null)
        {
            //Porcentaje que se considera muy grande y no conveniente la lista a filtrar
            double thresholdPorcentaje = 2.5;
            // This is the largest number of values sent in one Contains filter, and it is also the
            // page size used below. int.Parse throws if the property is not an integer.
            int ContainsQueryMax = int.Parse(PropertiesManager.GetStaticApplicationProperty("ContainsQueryMax"));

            #region Control de parametros
            if (filter == null) { filter = new ProductoFilterParam(); }
            // Without the list, the unit filter further down would be skipped and
            // filter.UnidadGestion silently ignored, so this combination is rejected.
            if (allUnidadesGestionFiltradas == null && filter.UnidadGestion != null) { throw new ErrorDeProgramacionException("allUnidadesGestionFiltradas debe ser distinto de NULL, si no se desea filtrar, se deben pasar todas"); }
            if (calidadesFiltrar == null) { calidadesFiltrar = new List<Calidad>(); }
            #endregion

            #region Inicializaciones
            bool nIsNUllOrEmpty = String.IsNullOrEmpty(filter.Nombre);
            bool ciNIsNUllOrEmpty = String.IsNullOrEmpty(filter.CodigoInternoProducto);
            bool cbIsNUllOrEmpty = String.IsNullOrEmpty(filter.CodigoBarraSKU);
            // These are the category value ids every returned SKU must carry, checked by the
            // Except test in the main query.
            List<long> idValoresFilters = (from x in filter.Filters select x.IDValorCategoria).ToList();
            // With filter.UnidadGestion set, only the ids of its direct children are kept, not the
            // unit itself. With it null, every unit in the list is kept.
            long[] idsUnidadesGestion = GetDescendingIDsUnidadGestionArray(filter.UnidadGestion, allUnidadesGestionFiltradas).ToArray();
            var idsCalidadesFiltrar = (from y in calidadesFiltrar select y.ID).ToList();
            bool isTalleNUll = filter.Talle == null;
            bool isCalidadNUll = filter.Calidad == null;
            bool isTemporadaNUll = filter.Temporada == null;
            var allTalles = (Context._EmptyTalleSet as IEnumerable<Talle>).ToDictionary(x => x.IDTalle);
            #endregion

            // The barcode, name and internal code each narrow ALL_SKU_INFO through
            // PropertyStartsWithUsingLikeIgnoreCase on the named column before the join.
            var allSKUInfo = Context.ALL_SKU_INFO.PropertyStartsWithUsingLikeIgnoreCase("Codigo_Barras", filter.CodigoBarraSKU)
                                                 .PropertyStartsWithUsingLikeIgnoreCase("Nombre_Producto", filter.Nombre)
                                                 .PropertyStartsWithUsingLikeIgnoreCase("Codigo_Interno", filter.CodigoInternoProducto);
            // The Except chain removes from the required category ids those found on the SKU's own
            // Valores, then those on its product's ValoresCategoria; a row passes only when
            // nothing is left. Example: required {5, 9}, SKU {5}, product {9, 12} leaves nothing,
            // so the row passes; a product with only {12} leaves {9}, so the row is excluded. An
            // empty required list passes every row.
            var q = from p in allSKUInfo
                    join sku in Context.CreateObjectSet<SKU>()
                    on p.ID_SKU equals sku.IDSKU
                    where
                    p.ID_Empresa == this.Empresa.IDEmpresa
                    && p.Borrado_Producto == false
                    && p.Borrado_SKU_EMPRESA == false
                    && !(
                           idValoresFilters.Except(
                           (from y in sku.Valores select y.IDValorCategoria)).Except(
                           (from x in sku.Producto.ValoresCategoria select x.IDValorCategoria)).Any()
                    )
                    select p;
            // Each optional criterion below adds its own Where only when it is set. The query is
            // only composed here and is not sent until Count or ToList.
            if (filter.IDProducto != null)
            {
                q = q.Where(x => x.ID_Producto == filter.IDProducto.Value);
            }
            if (allUnidadesGestionFiltradas !=null)
            {
                q = q.Where(x => idsUnidadesGestion.Contains(x.ID_Unidad_Gestion));
            }

            if (!StringUtils.IsEmpty(calidadesFiltrar))
            {
                q = q.Where(x => idsCalidadesFiltrar.Contains(x.ID_Calidad));
            }

            if (!isTalleNUll)
            {
                q = q.Where(skuEmp => skuEmp.ID_Talle == filter.Talle.IDTalle);
            }

            if (!isCalidadNUll)
            {
                q = q.Where(skuEmp => skuEmp.ID_Calidad == filter.Calidad.IDCalidad);
            }

            if (!isTemporadaNUll)
            {
                q = q.Where(skuEmp => skuEmp.ID_Temporada == filter.Temporada.IDTemporada);
            }

            // Inactive rows are excluded unless IncluirInactivos is true.
            if (!filter.IncluirInactivos)
            {
                q = q.Where(skuEmp => skuEmp.Activo == true);
            }

            if (filter.ALiquidar != null)
            {
                q = q.Where(skuEmp => skuEmp.A_Liquidar == filter.ALiquidar.Value);
            }
            // Duplicates are removed in the caller's filter object itself, so page counts and
            // Contains lists have no repeats.
            filter.IdsSKUsEmpresa = filter.IdsSKUsEmpresa.Distinct().ToList();
            filter.CodigosBarras = filter.CodigosBarras.Distinct().ToList();

            var resultFinal = new List<SKUEmpresaSelectionData>();
            int skuEmpIterCount = 0;
            int codIterCount = 0;
            List<long> idsSkuEmpresaToFilter = null;
            List<string> codBarrasToFilter = null;
            bool skuEmpExecuted = true;
            bool codBarrasExecuted = true;
            bool forceCountInExpressible = false;

            int exactExpressibleCount = 0;

            //Si cantidad de codigos de barra o IDSKUEmpresas supera el contanisMax, contamos la cantidad exacta de elementos

            if (filter.IdsSKUsEmpresa.Count > ContainsQueryMax || filter.CodigosBarras.Count > ContainsQueryMax)
            {
                // The row count is queried only when a list exceeds ContainsQueryMax. Otherwise it
                // stays 0, which forces both lists into pages below.
                exactExpressibleCount = q.Count();
            }

            //Controlamos si la lista a filtrar supera el porcentaje aceptable
            bool forceSkuTolO2003 = exactExpressibleCount == 0 || (((double)(exactExpressibleCount)) / ((double)filter.IdsSKUsEmpresa.Count) ) > thresholdPorcentaje;
            // A list is sent as Contains pages when the count is 0 or when the matching rows
            // exceed 2.5 times the list's length; otherwise that list is not applied as a filter.
            // Example: 3000 ids and 9000 rows gives 3 > 2.5, so the ids are paged; 6000 rows gives
            // 2, so the ids are not sent. An empty list with a nonzero count divides by zero,
            // giving infinity, so it counts as paged.
            bool forceCodBarrasTo2003 = exactExpressibleCount == 0 || (((double)(exactExpressibleCount)) / ((double)filter.CodigosBarras.Count) ) > thresholdPorcentaje;
            // This is a ceiling division: 4500 barcodes with ContainsQueryMax 2000 gives (4500 +
            // 1999) / 2000 = 3 pages. An unpaged or empty list counts as one page.
            int codPages = (forceCodBarrasTo2003 && filter.CodigosBarras.Any()) ? (filter.CodigosBarras.Count + ContainsQueryMax - 1) / ContainsQueryMax : 1;
            int skuPages = (forceSkuTolO2003 && filter.IdsSKUsEmpresa.Any()) ? (filter.IdsSKUsEmpresa.Count + ContainsQueryMax - 1) / ContainsQueryMax : 1;

            #region LewPartition
            // Each pass runs one query for one pair of pages. The SKU-empresa page is the pass
            // number divided by codPages, and the barcode page is its remainder, so all skuPages ×
            // codPages pairs are visited. Example: skuPages 3 and codPages 2 give the passes
            // (0,0), (0,1), (1,0), (1,1), (2,0), (2,1).
            while (true)
            {
                // Each pass starts again from the shared base query, so the page filters of
                // earlier passes do not pile up.
                var query = q;

                if (forceSkuTolO2003)
                {
                    //La propiedad por la que más variedad de elementos hay es SKU_Empresa, y además para mandar más de 2000 se hace partición,
                    //con lo que resulta preferible hacer particiones por SKU_Empresa, para evitar hacer muchos submensajes con repeticiones
                    idsSkuEmpresaToFilter = filter.IdsSKUsEmpresa.Skip((skuEmpIterCount / codPages) * ContainsQueryMax).Take(ContainsQueryMax).ToList();
                }
                skuEmpIterCount++;

                if (idsSkuEmpresaToFilter != null && idsSkuEmpresaToFilter.Any())
                {
                    query = query.Where(x => idsSkuEmpresaToFilter.Contains(x.ID_SKU_Empresa));
                }
                else
                {
                    // Once cleared, this flag and codBarrasExecuted are never set back, so they
                    // record that a list has run out of values.
                    skuEmpExecuted = false;
                }

                if (forceCodBarrasTo2003)
                {
                    codBarrasToFilter = filter.CodigosBarras.Skip((codIterCount % codPages) * ContainsQueryMax).Take(ContainsQueryMax).ToList();
                }
                codIterCount++;

                if (codBarrasToFilter != null && codBarrasToFilter.Any())
                {
                    query = query.Where(x => codBarrasToFilter.Contains(x.Codigo_Barras));
                }
                else
                {
                    codBarrasExecuted = false;
                }

                //Si no se están mandando partes del code de barras ni del SKUEmpresa, y ya se hizo al menos una consulta, salgo.
                if (((!codBarrasExecuted && !skuEmpExecuted) || skuEmpIterCount > skuPages * codPages) && forceCountInExpressible)
                {
                    // The loop exits when both lists have nothing left to send, or after the last
                    // page pair, when skuEmpIterCount exceeds skuPages × codPages. With both lists
                    // empty, the first pass still runs one unfiltered query and the second pass
                    // exits.
                    break;
                }
                // This is set after the exit check so the first pass always reaches the database.
                forceCountInExpressible = true;
                // ToList sends the query, and one row comes back per barcode of each matching
                // SKU-empresa.
                var q2 = query.Select(
                            p => new
                            {
                                ID_SKU = p.ID_SKU,
                                ID_Calidad = p.ID_Calidad,
                                ID_Producto = p.ID_Producto,
                                ID_Producto_Empresa = p.ID_Producto_Empresa,
                                ID_SKU_Empresa = p.ID_SKU_Empresa,
                                Nombre_Producto = p.Nombre_Producto,
                                ID_Unidad_Gestion = p.ID_Unidad_Gestion,
                                Codigo_Interno = p.Codigo_Interno,
                                CALIDAD_COD = p.CALIDAD_COD,
                                Calidad_Nombre = p.Calidad_Nombre,
                                ID_Talle = p.ID_Talle,
                                Es_Saldo = p.Es_Saldo,
                                A_Liquidar = p.A_Liquidar,
                                Saldo_Nivel_Producto = p.Saldo_Nivel_Producto,
                                Codigo_Barras = p.Codigo_Barras,
                                ID_Codigo_Barra = p.ID_Codigo_Barra,
                                COD_BARRA_ES_INTERNO = p.COD_BARRA_ES_INTERNO
                                , TEMPORADA_NOMBRE = p.TEMPORADA_NOMBRE
                                , Impuesto_Tasa = p.Impuesto_Tasa
                                , ID_Imagen_Principal = p.ID_Imagen_Principal
                                , Importado = p.Importado,
                                TAG_ON = p.TAG_ON
                            }).ToList();
                // The group key leaves out the barcode columns, so one SKU-empresa's barcode rows
                // become a single result with no barcode list. Groups are formed per pass, so a
                // SKU-empresa whose barcodes match in different barcode pages is added once for
                // each such pass.
                resultFinal.AddRange(q2.GroupBy(Prod => new
                            {
                                ID_SKU = Prod.ID_SKU,
                                ID_Calidad = Prod.ID_Calidad,
                                ID_Producto = Prod.ID_Producto,
                                ID_Producto_Empresa = Prod.ID_Producto_Empresa,
                                ID_SKU_Empresa = Prod.ID_SKU_Empresa,
                                Nombre_Producto = Prod.Nombre_Producto,
                                ID_Unidad_Gestion = Prod.ID_Unidad_Gestion,
                                Codigo_Interno = Prod.Codigo_Interno,
                                Calidad_Cod = Prod.CALIDAD_COD,
                                Calidad_Nombre = Prod.Calidad_Nombre,
                                ID_Talle = Prod.ID_Talle,
                                Es_Saldo = Prod.Es_Saldo,
                                A_Liquidar = Prod.A_Liquidar,
                                Saldo_Nivel_Producto = Prod.Saldo_Nivel_Producto,
                                Temporada_Nombre = Prod.TEMPORADA_NOMBRE,
                                Impuesto_Tasa = Prod.Impuesto_Tasa,
                                ID_Imagen_Principal = Prod.ID_Imagen_Principal,
                                Importado = Prod.Importado,
                                TAG_ON = Prod.TAG_ON
                            }).Select(Prod => new SKUEmpresaSelectionData()
                            {
                                IDSKU = Prod.Key.ID_SKU,
                                IDCalidad = Prod.Key.ID_Calidad,
                                IDProducto = Prod.Key.ID_Producto,
                                IDProductoEmpresa = Prod.Key.ID_Producto_Empresa,
                                ID = Prod.Key.ID_SKU_Empresa,
                                Producto = Prod.Key.Nombre_Producto,
                                IDUnidadGestion = Prod.Key.ID_Unidad_Gestion,
                                ProductoCodigo = Prod.Key.Codigo_Interno,
                                CalidadCod = Prod.Key.Calidad_Cod,
                                Calidad = Prod.Key.Calidad_Nombre,
                                IDTalle = Prod.Key.ID_Talle,
                                EsSaldo = Prod.Key.Es_Saldo,
                                ProductoEmpresaALiquedar = Prod.Key.A_Liquidar,
                                SaldoANivelProducto = Prod.Key.Saldo_Nivel_Producto,
                                TemporadaNombre = Prod.Key.Temporada_Nombre,
                                ImpuestoTasa = (double)Prod.Key.Impuesto_Tasa,
                                IDImagen = Prod.Key.ID_Imagen_Principal,
                                Importado = Prod.Key.Importado,
                                TagOn = Prod.Key.TAG_ON
                            }).ToList());
            }
            // This holds the results of all passes, in pass order.
            return resultFinal;
            #endregion
        }

    }
}

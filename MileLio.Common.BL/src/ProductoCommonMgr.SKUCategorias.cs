/*
 * Reads selection data for product variants and finds sibling variants.
 * GetSKUsEmpresaSelectionByIDConCategorias loads the ALL_SKU_INFO rows of one SKU-empresa and
 * groups them by every non-barcode column. It hands the group to BuildSKUEmpresaSelectionData,
 * which resolves the size from an in-memory dictionary and turns the group's rows into the barcode
 * list. GetDescendingIDsUnidadGestionArray turns a unit and a unit list into ids used for
 * filtering. The two GetOtherCalidadFromSKU overloads find the SKU-empresa with the same SKU and
 * company and a given quality, loading its barcodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Xml.Serialization;
using System.Linq.Expressions;
using System.Data.SqlClient;
using MileLio.Commons;
using System.Data;


namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// A null id throws. The method returns null when no ALL_SKU_INFO row has the id.
        /// </summary>
        internal SKUEmpresaSelectionData GetSKUsEmpresaSelectionByIDConCategorias(EntityID<SKUEmpresa> idSkuEmpresa)
        {
            if (idSkuEmpresa == null)
                throw new ArgumentNullException("idSkuEmpresa");

            var conBarrasQuery = Context.ALL_SKU_INFO.Where(p => p.ID_SKU_Empresa == idSkuEmpresa.ID);

            // Every Talle is read into memory, keyed by IDTalle, so BuildSKUEmpresaSelectionData
            // can resolve ID_Talle without further queries.
            var allTalles = Context._EmptyTalleSet.ToDictionary(x => x.IDTalle);

            var flatList = conBarrasQuery.Select(p => new
            {
                p.ID_SKU,
                p.ID_Calidad,
                p.ID_Producto,
                p.ID_Producto_Empresa,
                p.ID_SKU_Empresa,
                p.Nombre_Producto,
                p.ID_Unidad_Gestion,
                p.Codigo_Interno,
                p.CALIDAD_COD,
                p.Calidad_Nombre,
                p.ID_Talle,
                p.Es_Saldo,
                p.A_Liquidar,
                p.Saldo_Nivel_Producto,
                p.Codigo_Barras,
                p.ID_Codigo_Barra,
                p.COD_BARRA_ES_INTERNO,
                p.TEMPORADA_NOMBRE,

                p.Impuesto_Tasa,
                p.ID_Imagen_Principal,

                p.TAG_ON   ,
                p.Importado
            }).ToList();

            // The barcode columns are left out of the key, so each group holds one row per barcode
            // of the same SKU-empresa.
            var listGroup = flatList.GroupBy(p => new
            {
                p.ID_SKU,
                p.ID_Calidad,
                p.ID_SKU_Empresa,
                p.ID_Producto,
                p.ID_Producto_Empresa,
                p.Nombre_Producto,
                p.ID_Unidad_Gestion,
                p.Codigo_Interno,
                p.CALIDAD_COD,
                p.Calidad_Nombre,
                p.ID_Talle,
                p.Es_Saldo,
                p.A_Liquidar,
                p.Saldo_Nivel_Producto,
                p.TEMPORADA_NOMBRE,
                p.Impuesto_Tasa,
                p.ID_Imagen_Principal,
                p.TAG_ON,
                p.Importado
            }).ToList();

            // The anonymous groups pass as IGrouping<dynamic, dynamic> through interface
            // covariance. Only the first group is used.
            var ret = listGroup.Select(Prod => BuildSKUEmpresaSelectionData(Prod, allTalles)).FirstOrDefault();

            return ret;
        }

        /// <summary>
        /// Arma el SKUEmpresaSelectionData de un SKU de empresa a partir de sus filas de ALL_SKU_INFO (una por código de barras),
        /// agrupadas por los datos del SKU, y de los talles
        /// </summary>
        private static SKUEmpresaSelectionData BuildSKUEmpresaSelectionData(IGrouping<dynamic, dynamic> Prod, Dictionary<long, Talle> allTalles)
        {
            // The members of Prod are bound at run time through dynamic, so a mismatched column
            // name fails only when this runs. An ID_Talle of 0 means no size and gives null. Any
            // other id missing from allTalles throws KeyNotFoundException.
            return new SKUEmpresaSelectionData
            {
                ID                      = new EntityID<SKUEmpresa>(Prod.Key.ID_SKU_Empresa),
                IDProducto              = Prod.Key.ID_Producto,
                IDProductoEmpresa       = Prod.Key.ID_Producto_Empresa,
                IDSKU                   = new EntityID<SKU>(Prod.Key.ID_SKU),
                Producto                = Prod.Key.Nombre_Producto,
                IDUnidadGestion         = Prod.Key.ID_Unidad_Gestion,
                ProductoCodigo          = Prod.Key.Codigo_Interno,
                CalidadCod              = Prod.Key.CALIDAD_COD,
                Calidad                 = Prod.Key.Calidad_Nombre,
                Talle                   = Prod.Key.ID_Talle == 0 ? (Talle)null : allTalles[Prod.Key.ID_Talle],
                EsSaldo                 = Prod.Key.Es_Saldo,
                ProductoEmpresaALiquedar = Prod.Key.A_Liquidar,
                SaldoANivelProducto     = Prod.Key.Saldo_Nivel_Producto,
                TemporadaNombre         = Prod.Key.TEMPORADA_NOMBRE,

                IDImagen                = Prod.Key.ID_Imagen_Principal,
                ImpuestoTasa            = (double)Prod.Key.Impuesto_Tasa,
                TagOn                   = Prod.Key.TAG_ON,
                CodigosBarras           =
                    Prod.Select(
                        cb =>
                        new SKUEmpresaSelectionCodigosBarraData()
                        {
                            EsInterno = cb.COD_BARRA_ES_INTERNO,
                            Codigo_Barra = cb.Codigo_Barras,
                            ID_Codigo_Barra = cb.ID_Codigo_Barra
                        }).ToList(),
                Importado = Prod.Key.Importado
            };
        }

        /// <summary>
        /// Obtiene el listado de UG a partir de un listado de UG padre
        /// </summary>
        /// <param name="unidadGestion">UG padre de la cual obtener sus hijas directas; si es nula se devuelven todas</param>
        /// <param name="allUG">Listado de UG</param>
        public static List<long> GetDescendingIDsUnidadGestionArray(UnidadGestion unidadGestion, List<UnidadGestion> allUG)
        {
            if (allUG == null)
                return new List<long>();

            // Only direct children match, not grandchildren and not the parent itself. Example:
            // parent 1 has children 2 and 3, and 4 sits under 2; passing unit 1 gives [2, 3].
            var lugs = unidadGestion == null ? allUG : allUG.Where(x => x.IDParent == unidadGestion.ID).ToList();

            return lugs.Select(x => x.ID).ToList();
        }

        /// <summary>
        /// Obtiene uno de los SKUEmpresa de un SKU, Empresa, Calidad distinto
        /// </summary>
        public SKUEmpresa GetOtherCalidadFromSKU(EntityID<SKUEmpresa> idSkuEmpresa, EntityID<Calidad> idCalidad)
        {
            if (idSkuEmpresa == null)
                throw new ArgumentNullException("idSkuEmpresa");

            if (idCalidad == null)
                throw new ArgumentNullException("idCalidad");

            // Only the SKU and company ids of the starting row are read.
            var skuemp = Context.EmptySKUEmpresaSet.Where(x => x.IDSKUEmpresa == idSkuEmpresa.ID).Select(x => new { x.IDSKU, x.IDEmpresa }).FirstOrDefault();

            // A missing row also throws ArgumentNullException, named after skuemp.
            if (skuemp == null)
                throw new ArgumentNullException("skuemp");

            // Nothing excludes the starting row, so passing its own quality returns that row. With
            // no variant of that quality, the result is null.
            return Context.SKUEmpresaSet
                .Include(x => x.CodigosBarras)
                .Where(s => s.IDSKU == skuemp.IDSKU && s.IDEmpresa == skuemp.IDEmpresa && s.IDCalidad == idCalidad.ID).FirstOrDefault();
        }

        /// <summary>
        /// This runs the same lookup when the SKU and company ids are already known. Each of the
        /// three ids must be non-null.
        /// </summary>
        public SKUEmpresa GetOtherCalidadFromSKU(EntityID<SKU> idSKU, EntityID<Empresa> idEmpresa ,EntityID<Calidad> idCalidad)
        {
            if (idSKU == null)
                throw new ArgumentNullException("idSKU");

            if (idEmpresa == null)
                throw new ArgumentNullException("idEmpresa");

            if (idCalidad == null)
                throw new ArgumentNullException("idCalidad");
            
            return Context.SKUEmpresaSet
                .Include(x => x.CodigosBarras)
                .Where(s => s.IDSKU == idSKU.ID && s.IDEmpresa == idEmpresa.ID && s.IDCalidad == idCalidad.ID).FirstOrDefault();
        }
    }
}

/*
 * Answers product and price-list searches for the current company. The two private SKU helpers run
 * the category-aware SKU filters and then pass the result through CargarPrecios, which loads the
 * chosen price list once and sets each SKU's price. GetListasPreciosByFilters and
 * GetProductosEmpresaByFilter each build one database query from the optional filter fields,
 * project only the columns they need, and finish the mapping in memory. GetProductosByFilter
 * groups the company rows from the latter into one entry per product. The public searches need a
 * logged-in Empresa, since they read Empresa.IDEmpresa directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr
    {
        #region SKUs con precio

        /// <summary>
        /// Same SKU search as GetSKUsEmpresaByFilterConCategorias with prices added; a null
        /// listaPrecio returns the SKUs without prices.
        /// </summary>
        private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterConCategoriasConPrecio(List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas,
            EntityID<ListaPrecio> listaPrecio, ProductoFilterParam filter = null)
        {
            return CargarPrecios(GetSKUsEmpresaByFilterConCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter), listaPrecio);
        }

        /// <summary>
        /// Counterpart of the method above without categories, with prices filled the same way.
        /// </summary>
        private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterSinCategoriasConPrecio(List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas,
            EntityID<ListaPrecio> listaPrecio, ProductoFilterParam filter = null)
        {
            return CargarPrecios(GetSKUsEmpresaByFilterSinCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter), listaPrecio);
        }

        /// <summary>
        /// Pone en cada SKU su precio (sin IVA) en la lista dada, buscado también en las listas base.
        /// </summary>
        private List<SKUEmpresaSelectionData> CargarPrecios(List<SKUEmpresaSelectionData> skus, EntityID<ListaPrecio> listaPrecio)
        {
            // A null SKU list or a null list id returns the input unchanged, so the SKUs keep
            // whatever Precio they already had.
            if (skus == null || listaPrecio == null) return skus;
            // The list is read once and reused for every SKU instead of once per item.
            ListaPrecioSelectionData lista = GetListaPrecios(listaPrecio.ID, true);
            // Prices are written onto the objects passed in, and that same list is returned.
            foreach (var sku in skus)
                sku.Precio = GetPrecioRealSKUEmpresa(lista, sku.ID);
            return skus;
        }

        #endregion

        #region Listas de precios

        /// <summary>
        /// Listas de precios de la empresa cuyo nombre y descripción contienen los textos dados (vacío: no filtra).
        /// </summary>
        public List<ListaPrecioSelectionData> GetListasPreciosByFilters(string nombre, string descripcion)
        {
            // Empresa must be set because its id is read directly. Deleted lists are excluded.
            long idEmpresa = Empresa.IDEmpresa;
            IQueryable<ListaPrecio> q = Context.EmptyListaPrecioSet.Where(x => x.IDEmpresa == idEmpresa && !x.Borrado);
            // These filters match the text anywhere in the field, and a null or empty argument
            // skips the filter.
            if (!string.IsNullOrEmpty(nombre)) q = q.Where(x => x.Nombre.Contains(nombre));
            if (!string.IsNullOrEmpty(descripcion)) q = q.Where(x => x.Descripcion.Contains(descripcion));

            // The projection runs in SQL and the enum casts happen after ToList. IDListaBase is
            // cast to long? so that a list without a base gives null instead of failing the
            // projection. Results are ordered by name.
            return q.OrderBy(x => x.Nombre).Select(x => new
            {
                x.IDListaPrecio, x.Nombre, x.Descripcion, x.tTipoPrecios, x.tTipoLista, x.tTipoRedondeo, x.ColorFuente, x.ColorFondo, IDListaBase = (long?)x.ListaBase.IDListaPrecio,
                Moneda = x.Moneda.Nombre, MonedaSimbolo = x.Moneda.Simbolo, Temporada = x.Temporada.Nombre
            }).ToList()
            .Select(x => new ListaPrecioSelectionData
            {
                ID = x.IDListaPrecio,
                Nombre = x.Nombre,
                Descripcion = x.Descripcion,
                TipoPreciosLista = (TipoPreciosLista)x.tTipoPrecios,
                TipoListaPrecios = (TipoListaPrecios)x.tTipoLista,
                TipoRedondeo = (TipoRedondeo)x.tTipoRedondeo,
                Moneda = x.Moneda,
                MonedaSimbolo = x.MonedaSimbolo,
                Temporada = x.Temporada,
                ColorFuente = x.ColorFuente,
                ColorFondo = x.ColorFondo,
                IDListaPrecioBase = x.IDListaBase
            }).ToList();
        }

        #endregion

        #region Productos

        /// <summary>
        /// Productos de la empresa que cumplen el filtro, con los datos de la empresa de cada uno.
        /// </summary>
        public List<ProductoSelectionData> GetProductosByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar)
        {
            // GroupBy in memory keeps the order in which products first appear, so the name order
            // from GetProductosEmpresaByFilter is preserved.
            return GetProductosEmpresaByFilter(filter, unidadesGestionFiltrar)
                .GroupBy(x => x.IDProducto)
                .Select(g =>
                {
                    // Product-level fields come from the first company row of each group, and
                    // every row of the group goes into ProductosEmpresa.
                    var pe = g.First();
                    return new ProductoSelectionData
                    {
                        ID = pe.IDProducto,
                        UnidadGestion = pe.UnidadGestion,
                        CodigoInterno = pe.CodigoInterno,
                        Nombre = pe.Nombre,
                        Descripcion = pe.Descripcion,
                        TipoProducto = pe.TipoProducto,
                        Temporada = pe.Temporada,
                        IDImagenPrincipal = pe.IDImagen,
                        Thumbnail = pe.Thumbnail,
                        ProductosEmpresa = g.ToList()
                    };
                }).ToList();
        }

        /// <summary>
        /// Productos de la empresa actual que cumplen el filtro: unidad de gestión (y sus hijas entre
        /// <paramref name="unidadesGestionFiltrar"/>), código interno y nombre (comienzo), temporada,
        /// producto, a liquidar, valores de categoría y, salvo que se pidan, sólo los activos.
        /// </summary>
        public List<ProductoEmpresaSelectionData> GetProductosEmpresaByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar)
        {
            // A null filter acts as an empty one, which leaves only the active, undeleted rows of
            // the company.
            if (filter == null) filter = new ProductoFilterParam();
            long idEmpresa = Empresa.IDEmpresa;
            // A row is excluded when either its company row or the product itself is deleted.
            IQueryable<ProductoEmpresa> q = Context.EmptyProductoEmpresaSet.Where(x => x.IDEmpresa == idEmpresa && !x.Borrado && !x.Producto.Borrado);

            if (unidadesGestionFiltrar != null)
            {
                // When a list of allowed units is given, the chosen unit and its descendants
                // within that list are accepted. If the resulting id list is empty, no product
                // passes.
                List<long> idsUnidadesGestion = GetDescendingIDsUnidadGestionArray(filter.UnidadGestion, unidadesGestionFiltrar);
                if (filter.UnidadGestion != null) idsUnidadesGestion.Add(filter.UnidadGestion.ID);
                q = q.Where(x => idsUnidadesGestion.Contains(x.Producto.IDUnidadGestion));
            }
            else if (filter.UnidadGestion != null)
            {
                // Without the list of allowed units, only the exact unit matches and its children
                // do not.
                long idUG = filter.UnidadGestion.ID;
                q = q.Where(x => x.Producto.IDUnidadGestion == idUG);
            }
            // Code and name match by prefix: "CAM" matches "CAMISA" but not "LACAMISA".
            if (!string.IsNullOrEmpty(filter.CodigoInternoProducto)) q = q.Where(x => x.Producto.CodigoInterno.StartsWith(filter.CodigoInternoProducto));
            if (!string.IsNullOrEmpty(filter.Nombre)) q = q.Where(x => x.Producto.Nombre.StartsWith(filter.Nombre));
            // These values are copied into locals so the query compares against plain values.
            if (filter.Temporada != null) { long idTemporada = filter.Temporada.IDTemporada; q = q.Where(x => x.Producto.IDTemporada == idTemporada); }
            if (filter.IDProducto != null) { long idProducto = filter.IDProducto.Value; q = q.Where(x => x.IDProducto == idProducto); }
            if (filter.ALiquidar != null) { bool aLiquidar = filter.ALiquidar.Value; q = q.Where(x => x.ALiquidar == aLiquidar); }
            // Inactive company rows are dropped unless IncluirInactivos is set.
            if (!filter.IncluirInactivos) q = q.Where(x => x.Activo);
            if (filter.Filters != null && filter.Filters.Any())
            {
                List<long> idValores = filter.Filters.Select(x => x.IDValorCategoria).ToList();
                // A product passes only if it has every requested category value. For example,
                // filter values {5, 8} accept a product with {5, 8, 9} and reject one with only
                // {5}.
                q = q.Where(x => !idValores.Except(x.Producto.ValoresCategoria.Select(v => v.IDValorCategoria)).Any());
            }

            // A single query reads only the needed columns, ordered by product name, and the
            // result is materialized before the lookups below.
            var list = q.Select(x => new
            {
                x.IDProductoEmpresa, x.IDProducto, x.IDEmpresa, x.HabilitadoVenta, x.Activo, x.ALiquidar, x.SaldoNivelProducto, x.EsSaldo, x.TagOn,
                Empresa = x.Empresa.Nombre, x.Producto.IDUnidadGestion, x.Producto.CodigoInterno, x.Producto.Nombre, x.Producto.Descripcion,
                TipoProducto = x.Producto.TipoProducto.Nombre, x.Producto.TemporadaANivelProducto, Temporada = x.Producto.Temporada.Nombre,
                x.Producto.IDImagenPrincipal
            }).OrderBy(x => x.Nombre).ToList();

            var idsUG = list.Select(x => x.IDUnidadGestion).Distinct().ToList();
            // Units are fetched in one query for the distinct ids. The mapping below indexes this
            // dictionary, so every product's unit must be present in it.
            var unidadesGestion = Context.EmptyUnidadGestionSet.Where(x => idsUG.Contains(x.IDUnidadGestion)).ToDictionary(x => x.IDUnidadGestion);
            // Without IncluirImagen this dictionary stays empty and every Thumbnail is null.
            Dictionary<long, byte[]> thumbnails = new Dictionary<long, byte[]>();
            if (filter.IncluirImagen)
            {
                // Only distinct image ids are requested, and only their Thumbnail column is read.
                var idsImagenes = list.Where(x => x.IDImagenPrincipal.HasValue).Select(x => x.IDImagenPrincipal.Value).Distinct().ToList();
                thumbnails = Context.EmptyImagenSet.Where(x => idsImagenes.Contains(x.IDImagen)).Select(x => new { x.IDImagen, x.Thumbnail })
                    .ToDictionary(x => x.IDImagen, x => x.Thumbnail);
            }

            // GetValueOrDefault turns a null IDEmpresa into 0. ALiquidarOriginal and
            // EsSaldoOriginal hold the loaded values next to the editable ones. A product whose
            // image has no thumbnail row gets a null Thumbnail.
            return list.Select(x => new ProductoEmpresaSelectionData
            {
                ID = x.IDProductoEmpresa,
                IDProducto = x.IDProducto,
                IDEmpresa = x.IDEmpresa.GetValueOrDefault(),
                Empresa = x.Empresa,
                UnidadGestion = unidadesGestion[x.IDUnidadGestion],
                CodigoInterno = x.CodigoInterno,
                Nombre = x.Nombre,
                Descripcion = x.Descripcion,
                TipoProducto = x.TipoProducto,
                TemporadaNivelProducto = x.TemporadaANivelProducto,
                Temporada = x.Temporada,
                HabilitadoVenta = x.HabilitadoVenta,
                Activo = x.Activo,
                ALiquidar = x.ALiquidar,
                ALiquidarOriginal = x.ALiquidar,
                EsSaldo = x.EsSaldo,
                EsSaldoOriginal = x.EsSaldo,
                SaldoANivelProducto = x.SaldoNivelProducto,
                TagOn = x.TagOn,
                IDImagen = x.IDImagenPrincipal,
                Thumbnail = x.IDImagenPrincipal.HasValue && thumbnails.ContainsKey(x.IDImagenPrincipal.Value) ? thumbnails[x.IDImagenPrincipal.Value] : null
            }).ToList();
        }

        #endregion
    }
}

/*
 * Reads product data through Context: SKU costs and SKU ids filtered by the manager's Empresa, and
 * the tree of management units (UnidadGestion) with their category structures. LoadEstructuras
 * builds the unit list with structures, categories and values loaded, and
 * GetAllEstructurasDeUnidadGestionConValores returns it for callers that pass it on to the static
 * helpers. Category collection recurses down SubUnidadesGestion, takes each unit's inherited
 * structures, and removes duplicates at every level. The two static structure getters differ only
 * in the flag they pass to a shared helper that fills the list.
 */
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace MileLio.Common.BL {
    public partial class ProductoCommonMgr : BLManager {

        /// <summary>
        /// Maps each SKU id to its id wrapper, cost and currency symbol. Rows come from the SKUs
        /// left by FilterEmpresaAndBorrados for Empresa where the SKU or its product has a nonzero
        /// cost; a missing Costo yields cost 0 and a null symbol.
        /// </summary>
        internal Dictionary<long, Tuple<EntityID<SKUEmpresa>, decimal, string>> GetCostosSKUs(IEnumerable<long> idsSKUs) {
            var lstCostos = Context.EmptySKUEmpresaSet.FilterEmpresaAndBorrados(Empresa).Where(x => x.Costo.CostoValor != 0 || x.ProductoEmpresa.Costo.CostoValor != 0)
                .Select(x => new {
                    x.IDSKUEmpresa,
                    x.ProductoEmpresa.CostoNivelProducto,
                    CostoSKU = x.Costo != null ? x.Costo.CostoValor : 0,
                    CostoProducto = x.ProductoEmpresa.Costo != null ? x.ProductoEmpresa.Costo.CostoValor : 0,
                    MonedaSKU = x.Costo != null ? x.Costo.Moneda.Simbolo : null,
                    MonedaProducto = x.ProductoEmpresa.Costo != null ? x.ProductoEmpresa.Costo.Moneda.Simbolo : null,
                });
            // Count() runs its own query before ToList. Only when more than 1000 rows match is the
            // set narrowed to idsSKUs; with 1000 or fewer, every matching SKU of the company is
            // returned, whatever idsSKUs holds.
            if (lstCostos.Count() > 1000) {
                lstCostos = lstCostos.GetMultipleWhere(idsSKUs, (x, a) => a.Contains(x.IDSKUEmpresa));
            }
            var listado = lstCostos.ToList();
            var ret = new Dictionary<long, Tuple<EntityID<SKUEmpresa>, decimal, string>>(listado.Count);
            foreach (var item in listado) {
                // CostoNivelProducto picks the cost level: true takes the product's cost and
                // currency, false the SKU's own. For example, a SKU costing 5 under a product
                // costing 8 with the flag true maps to 8. Add throws if an id appears twice.
                if (item.CostoNivelProducto)
                    ret.Add(item.IDSKUEmpresa, new Tuple<EntityID<SKUEmpresa>, decimal, string>(new EntityID<SKUEmpresa>(item.IDSKUEmpresa), item.CostoProducto, item.MonedaProducto));
                else
                    ret.Add(item.IDSKUEmpresa, new Tuple<EntityID<SKUEmpresa>, decimal, string>(new EntityID<SKUEmpresa>(item.IDSKUEmpresa), item.CostoSKU, item.MonedaSKU));
            }
            return ret;
        }

        internal List<long> GetAllIdSKUEmpresaOfProductos(List<EntityID<Producto>> idsProducto) {
            // -1 stands for no company; the query then skips the IDEmpresa test and matches the
            // listed products in every company.
            long idEmpresa = Empresa.IdOrMenos1IfNull(); ;
            var listIdsProductos = idsProducto.Select(x => x.ID).ToList();
            // SelectMany flattens each product row into one pair per SKU, so a product with three
            // SKUs gives three ids. listIdsProductos is built first so the query tests membership
            // against plain longs.
            IQueryable<long> ret = Context.EmptyProductoEmpresaSet
                .SelectMany(p => p.SKUsEmpresa, (p, s) => new {
                    p,
                    s
                })
                .Where(h => (idEmpresa == -1 || h.p.IDEmpresa == idEmpresa) && listIdsProductos.Contains(h.p.IDProducto))
                .Select(h => h.s.IDSKUEmpresa);
            return ret.ToList();
        }
        public List<UnidadGestion> GetFirstLevelUnidadesGestion() {
            // ToList loads every unit before Nivel is tested, so the filter runs in memory, not in
            // the database.
            return Context.UnidadGestionSet.ToList().Where(x => x.Nivel == 1).ToList();
        }

        /// <summary>
        /// Carga todas las categorias de todas las unidades de gestion de la aplicacion.
        /// No carga los padres
        /// </summary>
        public List<UnidadGestion> LoadEstructuras(bool loadValoresCategorias = false) {
            // Without values, returns each unit with only its EstructurasUnidadesGestion included.
            if (loadValoresCategorias == false) {
                return Context.UnidadGestionSet.Include(x => x.EstructurasUnidadesGestion).ToList();
            } else {
                // Loads all structures with their category, the parent category's values, their
                // unit and their values in one query, so the units reached through them carry
                // these graphs.
                List<EstructuraUnidadGestion> allEstructurasUnidadesGestion = Context.EmptyEstructuraUnidadGestionSet.Include(x => x.Categoria)
                    .Include(x => x.Categoria.CategoriaPadre.Valores)
                    .Include(x => x.UnidadGestion)
                    .Include(x => x.Valores).ToList();
                List<ValorCategoria> allValoresCategoria = Context.EmptyValorCategoriaSet.ToList();

                // Units with no structure would not be reached through
                // allEstructurasUnidadesGestion, so they are fetched separately and appended.
                // Since one list holds units with structures and the other units with none, no
                // unit appears in both.
                List<UnidadGestion> todasLasUnidadesGestionYSusPadres = Context.EmptyUnidadGestionSet.Where(x => !x.EstructurasUnidadesGestion.Any()).ToList();
                List<UnidadGestion> todasLasUnidadesGestion = allEstructurasUnidadesGestion.Select(x => x.UnidadGestion).Distinct().ToList();
                todasLasUnidadesGestion.AddRange(todasLasUnidadesGestionYSusPadres);
                return todasLasUnidadesGestion;
            }
        }

        /// <summary>
        /// Devuelve Todas las categorias de una UnidadGestion y sus UnidadesGestion padres
        /// </summary>
        /// <param name="idUnidadGestion"></param>
        /// <returns></returns>
        public List<CategoriaProducto> GetCategoriasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, bool estructurasLoaded) {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            List<UnidadGestion> allUnidadesGestionConEstructurasCargadas = LoadEstructuras(true);
            UnidadGestion unidadGestion = Context.UnidadGestionSet.Where(x => x.IDUnidadGestion == idUnidadGestion.ID).FirstOrDefault();
            List<CategoriaProducto> lista = new List<CategoriaProducto>();
            // Takes the categories of the unit's inherited structures, then recurses into every
            // sub-unit by id; Distinct drops categories met at more than one level.
            foreach (EstructuraUnidadGestion es in unidadGestion.EstructurasUnidadesGestionHeredadas) {
                lista.Add(es.Categoria);
            }
            foreach (UnidadGestion un in unidadGestion.SubUnidadesGestion) {
                lista.AddRange(GetCategoriasDeUnidadGestion(un.GetEntityID(), true));
            }
            return lista.Distinct().ToList();
        }


        /// <summary>
        /// Devuelve Todas las categorias de una UnidadGestion y sus UnidadesGestion padres
        /// </summary>
        /// <param name="unidadGestion"></param>
        /// <returns></returns>
        public static List<CategoriaProducto> GetCategoriasDeUnidadGestion(UnidadGestion unidadGestion, List<UnidadGestion> allUnidadesGestionConEstructurasCargadas) {
            // Same walk as the overload above, but over the unit objects passed in instead of
            // looking each unit up by id; allUnidadesGestionConEstructurasCargadas is only passed
            // down the recursion.
            if (unidadGestion == null)
                throw new ArgumentNullException("UnidadGestion");
            List<CategoriaProducto> lista = new List<CategoriaProducto>();
            foreach (EstructuraUnidadGestion es in unidadGestion.EstructurasUnidadesGestionHeredadas) {
                lista.Add(es.Categoria);
            }
            foreach (UnidadGestion un in unidadGestion.SubUnidadesGestion) {
                lista.AddRange(GetCategoriasDeUnidadGestion(un, allUnidadesGestionConEstructurasCargadas));
            }
            return lista.Distinct().ToList();
        }

        /// <summary>
        /// Devuelve todas las estructuras con UnidadGestion, Categoria y Valores cargados
        /// </summary>
        /// <returns></returns>
        public List<UnidadGestion> GetAllEstructurasDeUnidadGestionConValores() {
            return LoadEstructuras(true);
        }


        public static List<EstructuraUnidadGestion> GetAllEstructurasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas) {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            List<EstructuraUnidadGestion> lista = new List<EstructuraUnidadGestion>();
            // false keeps structures inherited from parent units, unlike
            // GetAllEstructurasUnidadGestionForSKU, which passes true; lista.ToList() returns a
            // copy of the filled list.
            AddEstructurasUnidadGestionForSKUToList(lista, AllUnidadesGestionConEstructurasCargadas, idUnidadGestion, false);
            return lista.ToList();
        }

        /// <summary>
        /// Solo devuelve la la estructura que corresponde a la unidad de gestion indicada, ignorando la heredada de las unidades de gestion padre.
        /// Usado para encontrar la medida de un SKU
        /// </summary>
        /// <param name="idUnidadGestion"></param>
        /// <param name="AllUnidadesGestionConEstructurasCargadas"></param>
        /// <returns></returns>
        public static List<EstructuraUnidadGestion> GetAllEstructurasUnidadGestionForSKU(EntityID<UnidadGestion> idUnidadGestion, List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas) {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            List<EstructuraUnidadGestion> lista = new List<EstructuraUnidadGestion>();
            // true limits the result to the unit's own structure, as the summary states; here the
            // filled list itself is returned.
            AddEstructurasUnidadGestionForSKUToList(lista, AllUnidadesGestionConEstructurasCargadas, idUnidadGestion, true);
            return lista;
        }

    }
}

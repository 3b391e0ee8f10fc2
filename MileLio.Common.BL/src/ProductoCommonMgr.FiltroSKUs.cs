/*
 * Builds the company's SKU selection list and then fills in optional extras on it: category
 * values, stock at one branch and image thumbnails. The public entry point picks one of four
 * loaders from two flags. It then changes the returned items in place: it adds branch stock
 * through the stock manager and adds thumbnails from the image set. Loading category values takes
 * two bulk queries, one for product values and one for SKU values. The rows are grouped by id in
 * dictionaries and copied onto every matching item, so one database round trip serves many items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Entities.Utils;

namespace MileLio.Common.BL
{
  public partial class ProductoCommonMgr : BLManager
  {
    /// <summary>
    /// Busca los SKUs de la empresa del usuario actual.
    /// Sólo son los atributos de la tabla SKU, los atributos agregados no.
    /// El stock es del depósito de la sucursal principal del usuario actual.
    ///
    /// Con o SIN categorías:
    ///   IdCategorìa    (ID_CATEGORIA)
    ///   NomCategoría   (CATEGORIAS.NOMBRE)
    ///   IdSubcategoría (ID_CATEGORIA_PRODUCTO)
    ///   NomSubcategoría(CATEGORIAS.NOMBRE)
    ///
    /// Con lista de precio:
    ///   PrecioVenta (PRECIO_VENTA
    ///   ImporteIVA  (IMPORTE_IVA)
    ///
    /// </summary>
    /// <param name="listaPrecio">Si se pasa no nulo se busca el precio en esta lísta y se usa la listaPrecio</param>
    public List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilter(List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas, bool conCategorias,
                                                                bool conPrecio = false, ProductoFilterParam filter = null, EntityID<ListaPrecio> listaPrecio = null, bool conStockPorSucursal = false,
                                                                EntityID<Sucursal> sucursalStock = null)
    {
      // A null filter list becomes an empty one, so the loaders never receive null.
      if (calidadesFiltrar == null)
        calidadesFiltrar = new List<Calidad>();

      List<SKUEmpresaSelectionData> result = null;

      // The two flags give four combinations, and each combination has its own loader. Only the
      // loaders that take a price receive the price list.
      if (conCategorias)
      {
        if (conPrecio)
          result = GetSKUsEmpresaByFilterConCategoriasConPrecio(calidadesFiltrar, allUnidadesGestionFiltradas, listaPrecio, filter);
        else
          result = GetSKUsEmpresaByFilterConCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);
      }
      else
      {
        if (conPrecio)
          result = GetSKUsEmpresaByFilterSinCategoriasConPrecio(calidadesFiltrar, allUnidadesGestionFiltradas, listaPrecio, filter);
        else
          result = GetSKUsEmpresaByFilterSinCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);
      }
      if (conStockPorSucursal)
      {
        // With no branch given, stock is read for the current user's branch.
        if (sucursalStock == null)
          sucursalStock = Sucursal.GetEntityID();
        var stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);
        var skus = stockMgr.GetConsultaStockSKUsEmpresa(result, new List<long>() { sucursalStock.ID }, false, false);
        // Maps SKU id to the quantity in the branch's depot. Add throws if the stock query returns
        // the same SKU twice.
        var dd = new Dictionary<long, double>();
        foreach (var item in skus)
          dd.Add(item.SKUEmpresaData.ID, item.CantDeposito);
        // Every item must have a stock row; otherwise the dictionary indexer throws
        // KeyNotFoundException.
        foreach (var item in result)
          item.StockSucursal = dd[item.ID];
      }

      if (filter != null && filter.IncluirImagen)
      {
        // Distinct image ids mean that an image shared by several SKUs is fetched only once.
        var idsImagenes = result.Where(x => x.IDImagen.HasValue).Select(x => x.IDImagen).Distinct();
        // All thumbnails come back in one query: Entity Framework turns Contains into an IN list.
        // The results are keyed by image id so that each item can look up its own.
        var imagenes = Context.EmptyImagenSet.Where(x => idsImagenes.Contains(x.IDImagen)).Select(x => new { x.IDImagen, x.Thumbnail }).ToDictionary(x => x.IDImagen);
        long? idImagenNotFound = null;
        result.Where(x => x.IDImagen.HasValue).ToList().ForEach(x =>
          {
            // The indexer throws if an image id on an item has no row in the image set.
            var i = imagenes[x.IDImagen.Value];
            x.Thumbnail = i.Thumbnail;
          });
      }

      return result;
    }


    /// <summary>
    /// Runs the plain loader first and then adds the category values in a separate bulk pass. The
    /// comments below explain why the pass is separate.
    /// </summary>
    private List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilterConCategorias(List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas, ProductoFilterParam filter = null)
    {
      var result = GetSKUsEmpresaByFilterSinCategorias(calidadesFiltrar, allUnidadesGestionFiltradas, filter);

      //mantener los mismos pasos para que quede claro que es con categoria
      //no se recuperan en una sola consulta porque los outer join con muchas condiciones hacen que el plan sea muy malo
      LoadCategoriasIntoSKUs(result);
      return result;
    }

    /// <summary>
    /// Fills ValoresProdcutoTupla and ValoresSKUTupla on each item from the assigned-value tables.
    /// When onlyCategoriasSKUs is set, the product values are skipped. Null or empty input returns
    /// at once, which also protects the divisions below from a zero count.
    /// </summary>
    public void LoadCategoriasIntoSKUs(List<SKUEmpresaSelectionData> skusSinCategorias, bool onlyCategoriasSKUs = false)
    {
      if (skusSinCategorias == null || !skusSinCategorias.Any())
        return;

      // Ratio threshold for deciding whether to filter in SQL by a table parameter or to read the
      // whole table and filter in memory.
      double umbral = 2.5;
      Dictionary<long, List<TuplaCategoriaValor>> dictSKU = new Dictionary<long, List<TuplaCategoriaValor>>();
      Dictionary<long, List<TuplaCategoriaValor>> dictPROD = new Dictionary<long, List<TuplaCategoriaValor>>();

      // Distinct product ids, because several SKUs can share one product.
      var skuIds = skusSinCategorias.Select(x => x.IDProducto).Distinct().ToList();

      if (!onlyCategoriasSKUs)
      {
        // Counts how many products have at least one assigned value.
        var probro = "SELECT COUNT(*) FROM  (Select distinct ID_PRODUCTO from Producto_Valores_Asignados) as t";
        var cntPROD = (int)Context.ExecuteQuery(probro).Rows[0][0];

        // Example: 1000 products with values and 200 requested gives 5 > 2.5, so the query filters
        // by a table of ids. With 300 products and 200 requested the ratio is 1.5, so the whole
        // table is read. The rows for other products still go into the dictionary but are never
        // read from it.
        var useprodIDsTable = (cntPROD / (double)skuIds.Count) > umbral;

        var qrysku = "select  ID_PRODUCTO,val.ID_VALOR_CATEGORIA,CODIGO,VALOR,ID_CATEGORIA_PRODUCTO "
                   + " from Producto_Valores_Asignados sku_val inner join valor_categoria val on val.id_valor_categoria=sku_val.id_valor_categoria "
                   + (useprodIDsTable ? "where ID_PRODUCTO in (SELECT ID FROM @param_PROD) " : "");
        // The table parameter is passed only when the query text refers to @param_PROD; otherwise
        // the parameter is null.
        var dtProd = Context.ExecuteQuery(qrysku, useprodIDsTable ? StoredProcedureParameter.CreateIDsTableParameter("param_PROD", skuIds) : null);
        foreach (DataRow row in dtProd.Rows)
        {
          var id = (long)row["ID_PRODUCTO"];
          var tupla = new TuplaCategoriaValor()
          {
            IDValor = (long)row["ID_VALOR_CATEGORIA"],
            IDCategoria = (long)row["ID_CATEGORIA_PRODUCTO"],
            Valor = (string)row["VALOR"],
            IdEntidad = id
          };

          // Groups the rows by product id, so each product's list is built once and then shared by
          // all of its SKUs.
          List<TuplaCategoriaValor> list;
          if (dictPROD.TryGetValue(id, out list))
            list.Add(tupla);
          else
            dictPROD.Add(id, new List<TuplaCategoriaValor> { tupla });
        }
      }
      //SKU
      var qryskubro = "SELECT COUNT(*) FROM  (Select distinct ID_SKU from SKU_Valores_Asignados) as t";
      var cnt = (int)Context.ExecuteQuery(qryskubro).Rows[0][0];

      var useSKUIDsTable = (cnt / (double)skuIds.Count) > umbral;
      // From here the list holds distinct SKU ids, which is what @param_SKU filters on.
      skuIds = skusSinCategorias.Select(x => x.IDSKU).Distinct().ToList();

      var qry = "select  ID_SKU,val.ID_VALOR_CATEGORIA,CODIGO,VALOR,ID_CATEGORIA_PRODUCTO "
                 + " from SKU_Valores_Asignados sku_val inner join valor_categoria val on val.id_valor_categoria=sku_val.id_valor_categoria "
                 + (useSKUIDsTable ? "where ID_SKU in (SELECT ID FROM @param_SKU)" : "");
      var dt = Context.ExecuteQuery(qry, useSKUIDsTable ? StoredProcedureParameter.CreateIDsTableParameter("param_SKU", skuIds) : null);

      foreach (DataRow row in dt.Rows)
      {
        var id = (long)row["ID_SKU"];
        var tupla = new TuplaCategoriaValor()
        {
          IDValor = (long)row["ID_VALOR_CATEGORIA"],
          IDCategoria = (long)row["ID_CATEGORIA_PRODUCTO"],
          Valor = (string)row["VALOR"],
          IdEntidad = id
        };

        List<TuplaCategoriaValor> list;
        if (dictSKU.TryGetValue(id, out list))
          list.Add(tupla);
        else
          dictSKU.Add(id, new List<TuplaCategoriaValor> { tupla });
      }

      // Items with no matching rows keep their lists unchanged. Their lists are added to, not
      // replaced, so values already present stay.
      foreach (var item in skusSinCategorias)
      {
        List<TuplaCategoriaValor> list;
        if (!onlyCategoriasSKUs && dictPROD.TryGetValue(item.IDProducto, out list))
          item.ValoresProdcutoTupla.AddRange(list);
        if (dictSKU.TryGetValue(item.IDSKU, out list))
          item.ValoresSKUTupla.AddRange(list);
      }
    }
  }
}

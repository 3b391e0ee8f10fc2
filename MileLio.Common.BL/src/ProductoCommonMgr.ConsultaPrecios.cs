/*
 * Builds on the manager's shared Context, caller, Empresa and Sucursal to answer pricing questions
 * for SKUs. The sale price of a single SKU is looked up through GetPreciosSKUsEmpresaForSales, and
 * a missing price becomes an exception naming the product, internal barcode and client.
 * ConvertPrecio takes a price from any currency into the company's local currency and then into
 * the target currency, using rates from FacturacionCommonMgr. GetPreciosSKU builds a grid of one
 * row per readable price list and SKU, resolving prices inherited through the ListaBase chain, and
 * GetListaPreciosByID loads one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using MileLio.Entities;
using MileLio.Commons;

namespace MileLio.Common.BL
{
  public partial class ProductoCommonMgr : BLManager
  {
    #region Consulta de precios SKUEmpresa

    /// <summary>
    /// Asks the bulk lookup for a one-element SKU list, and throws instead of returning a value
    /// when no price exists.
    /// </summary>
    public decimal GetPrecioSKUEmpresaForFacturacion(long idSKUEmpresa, long? idCliente, Moneda moneda,
      ListaPrecio listaOverride, Sucursal sucursalAConsultar)
    {
      var preciosSKUs = GetPreciosSKUsEmpresaForSales(new List<long> { idSKUEmpresa }, idCliente, moneda, listaOverride, sucursalAConsultar);
      // The cast to decimal? makes FirstOrDefault yield null when no entry exists, so a missing
      // price is told apart from a real price of 0.
      var precio = preciosSKUs.Where(x => x.Key == idSKUEmpresa).Select(x => (decimal?)x.Value).FirstOrDefault();

      if (precio.HasValue)
        return precio.Value;

      // These lookups use First, so an unknown SKU or one without an internal barcode throws
      // InvalidOperationException rather than PrecioNotFoundException.
      var producto = Context.EmptySKUEmpresaSet.Where(x => x.IDSKUEmpresa == idSKUEmpresa).Select(x => x.SKU.Producto.Nombre).First();
      var cbInterno = Context.EmptyCodigoBarraSet.Where(x => x.IDSKUEmpresa == idSKUEmpresa && x.EsInterno).Select(x => x.CodigoBarras).First();
      // A null client is reported as "GENÉRICO".
      var cliente = idCliente.HasValue ? Context.EmptyClienteSet.Where(x => x.IDCliente == idCliente).Select(x => x.Nombre + " " + x.EmpresaCliente).First() : "GENÉRICO";

      throw new PrecioNotFoundException(producto, cbInterno, cliente);
    }

    #endregion

    #region Cambios de Monedas

    public decimal ConvertPrecio(decimal precio, EntityID<Moneda> monedaOrigen, EntityID<Moneda> monedaDestino, Boolean invertirValoresCompraVentaAUtilizar = false, EntityID<Sucursal> idSucursal = null)
    {
      if (monedaOrigen == null) throw new ArgumentNullException("monedaOrigen");
      if (monedaDestino == null) throw new ArgumentNullException("monedaDestino");
      // When no branch is given, the logged-in Sucursal supplies it, and having neither is an
      // error.
      if (idSucursal == null)
      {
        if (Sucursal == null) throw new ErrorDeProgramacionException("Error al obtener la cotización: Sucursal = NULL");
        idSucursal = Sucursal.GetEntityID();
      }

      //SI LA MONEDA ES LA MISMA DEVUELVO EL PRECIO, SIMPLIFICA, PERO SIRVE
      if (monedaOrigen.ID == monedaDestino.ID)
        return precio;

      var empresa = Empresa;
      if (empresa == null && idSucursal == null && Sucursal == null)
        throw new ErrorDeProgramacionException("No se puede llamar a ConvertPrecio sin Empresa logueada, Sucursal logueada o idSucursal");
      // The company is taken from the logged-in Empresa, then from the logged-in Sucursal, then
      // from a query on idSucursal.
      if (empresa == null)
      {
        if (Sucursal != null)
          empresa = Sucursal.Empresa;
        if (empresa == null)
          empresa = Context.EmptySucursalSet.Where(x => x.IDSucursal == idSucursal.ID).Select(x => x.Empresa).FirstOrDefault();
      }

      if (!empresa.IDMonedaLocal.HasValue)
        throw new BusinessException("No se ha configurado la moneda local para la empresa " + empresa.Nombre, ExceptionType.FunctionalBusiness);

      long monedaLocalOrigenID = empresa.IDMonedaLocal.Value;
      // Both rates are read for the same current date.
      var fecha = CommonFacade.FechaActual();
      var facMgr = new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal);

      decimal precioConvertido;
      //SI ES MONEDA LOCAL SIGO SIN CAMBIAR STO, SINO HAGO EL CAMBIO A LA MONEDA LOCAL
      if (monedaOrigen.ID == monedaLocalOrigenID)
      {
        precioConvertido = precio;
      }
      else
      {
        MonedaCotizacion cot = facMgr.GetCotizacionMoneda(idSucursal, monedaOrigen, fecha);
        // By default the source currency uses Compra and the target uses Venta, and the flag swaps
        // both.
        decimal mult = invertirValoresCompraVentaAUtilizar ? cot.Venta : cot.Compra;
        // For example, 10 units at a Compra of 40 give 400 in local currency.
        precioConvertido = precio * mult;
      }

      //SI SE PIDIÓ MONEDA LOCAL, LOGRADO, SINO CONVIERTO A LA MONEDA PEDIDA
      if (monedaDestino.ID == monedaLocalOrigenID)
      {
        return precioConvertido;
      }
      else
      {
        MonedaCotizacion cot = facMgr.GetCotizacionMoneda(idSucursal, monedaDestino, fecha);
        decimal mult = invertirValoresCompraVentaAUtilizar ? cot.Compra : cot.Venta;
        // Continuing the example, 400 local at a Venta of 20 gives 20 in the target currency.
        return precioConvertido / mult;
      }
    }
    #endregion

    /// <summary>
    /// Each row pairs a SKU with a list and holds the list's own price, the nearest inherited
    /// price, or 0.
    /// </summary>
    public List<SKUPrecioEdit> GetPreciosSKU(ProductoFilterParam filter, List<ListaPrecio> listas, List<UnidadGestion> allUnidadesGestionFiltradas)
    {
      // Obtengo los SKUs según el filtro que me llegó
      var mgr = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal);
      List<SKUEmpresaSelectionData> skus = mgr.GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, false, filter, null, false);
      mgr.LoadCategoriasIntoSKUs(skus);
      var skusIDs = skus.Select(x => x.ID).ToList();

      // Starts from the ids passed in and is extended below with every ancestor list.
      var listasConHerenciaIDs = listas.Select(x => x.ID).ToList();

      // Si hay listas me llegaron ya filtradas por UGs y usuarios
      if (listas.Any())
      {
        // Reloads the incoming lists whose CanRead holds, evaluated in memory after loading
        // every list, so the rows cover those lists and their ListaBase chains are available.
        listas = Context.EmptyListaPrecioSet.Include(x => x.ListaBase.ListaPrecio).ToList().Where(x => x.CanRead && listasConHerenciaIDs.Contains(x.ID)).ToList();
        // Ahora me fijo con que listas estan emparentadas
        foreach (var lp in listas)
        {
          // Climbs from each list to the root of its ListaBase chain and adds each parent id once,
          // which requires every chain to end at a list without a base.
          for (ListaPrecio l = lp; l.ListaBase != null; l = l.ListaBase.ListaPrecio)
          {
            if (!listasConHerenciaIDs.Contains(l.ListaBase.IDListaPrecio))
              listasConHerenciaIDs.Add(l.ListaBase.IDListaPrecio);
          }
        }

        // Loads every stored price for the collected lists and SKUs. The dictionary below keys
        // them as "skuId_listId", and ToDictionary throws if one pair has two prices.
        var tmp = Context.EmptyPrecioSKUSet.Where(x => listasConHerenciaIDs.Contains((long)x.IDListaPrecio) && skusIDs.Contains((long)x.IDSKUEmpresa))
          .Select(x => new SKUPrecioEdit
          {
            IDPrecioSKU = x.IDPrecioSKU,
            IDListaPrecio = x.IDListaPrecio,
            IDSKUEmpresa = x.IDSKUEmpresa,
            Precio = x.Precio
          })
          .ToList();

        // Organizo todo en objetos de una lista
        Dictionary<string, SKUPrecioEdit> dict = tmp.ToDictionary(x => x.IDSKUEmpresa.ToString() + "_" + x.IDListaPrecio.ToString());
        var lRet = new List<SKUPrecioEdit>();

        // Hago equivaler el Precio Virtual a los elementos de ListaPrecio usados para los calculos de los precios heredados
        foreach (ListaPrecio li in listas)
        {
          foreach (SKUEmpresaSelectionData s in skus)
          {
            SKUPrecioEdit resSku;
            // A price stored directly on the list wins over any inherited one.
            dict.TryGetValue(s.ID.ToString() + "_" + li.ID.ToString(), out resSku);
            if (resSku == null)
            {
              // Busco en las herencias (listas que heredan de listas madre)
              for (var ld = li.ListaBase; ld != null; ld = ld.ListaPrecio.ListaBase)
              {
                // The nearest ancestor wins: if list C inherits from B, which inherits from A, and
                // both B and A have a price, B's is used.
                dict.TryGetValue(s.ID.ToString() + "_" + ld.IDListaPrecio.ToString(), out resSku);
                if (resSku != null)
                {
                  // Copies the ancestor's entry so that setting the list name and SKU below does
                  // not alter the shared dictionary object. The copy keeps the ancestor's
                  // IDPrecioSKU but reports the current list.
                  resSku = new SKUPrecioEdit
                  {
                    IDPrecioSKU = resSku.IDPrecioSKU,
                    EsHeredado = true,
                    IDListaPrecio = li.ID,
                    IDSKUEmpresa = resSku.IDSKUEmpresa,
                    Precio = resSku.Precio
                  };
                  break;
                }
              }

              // Si no encontre nada ni heredado ni directo le pongo el precio 0
              if (resSku == null)
              {
                // A row with no price anywhere in the chain carries no IDPrecioSKU and a Precio of
                // 0.
                resSku = new SKUPrecioEdit
                {
                  IDListaPrecio = li.ID,
                  IDSKUEmpresa = s.ID,
                  Precio = 0
                };
              }
            }
            // Direct hits are the dictionary objects themselves and are filled in place.
            resSku.ListaPrecio = li.Nombre;
            resSku.SKU = s;
            lRet.Add(resSku);
          }
        }
        return lRet;

      }
      // Si no hay listas devuelvo los skus sin precios
      else
      {
        // Without lists, each SKU is returned once with no list or price.
        return skus.Select(x => new SKUPrecioEdit
        {
          IDSKUEmpresa = x.ID,
          SKU = x
        })
        .ToList();
      }
    }

    public ListaPrecio GetListaPreciosByID(long id)
    {
      if (Empresa == null)
      {
        throw new BusinessException(Messages.Seguridad_GetListaPreciosRequiresLoggedEmpresa, ExceptionType.FunctionalBusiness);
      }
      // Loads the whole set with ListaBase and filters in memory, returning null when no list has
      // that id.
      var lLP = Context._ListaPrecioSet.Include(x => x.ListaBase).ToList();
      return lLP.Where(x => x.IDListaPrecio == id).FirstOrDefault();
    }
  }

}

/*
 * Builds sales price lists from the database as ListaPrecioSelectionData objects and reads which
 * price lists are assigned to a store branch. GetListaPrecios loads the requested list plus the
 * lists in its SecuenciaPadres and attaches each one's SKU prices and SKU data. It links every
 * loaded list to the loaded object for its base list through ListaPrecioBase.
 * GetPreciosListaCompleta then walks that ListaPrecioBase chain to merge the prices into one
 * dictionary. The branch methods read ListaPrecioSucursal rows for a branch, either one pair, all
 * of a branch's lists, or the entry with a given Orden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using System.Data.Entity.Core.Objects;
using System.Data;
    
namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr:BLManager
    {
        public ListaPrecioSelectionData GetListaPrecios(long idListaPrecios, bool recursivo)
        {
            

            // An ID of 0 means no price list, so nothing is read from the database.
            if (idListaPrecios == 0)
            {
                return null; //El "NO" precio de lista

            }
            else
            {
                // Loading every currency and season into the context lets Entity Framework fill
                // lista.Moneda and lista.Temporada, which are read further down without their own
                // Include.
                Context.EmptyMonedaSet.ToList();
                Context.EmptyTemporadaSet.ToList();
                var temp = Context.EmptyListaPrecioSet.Include(x => x.ListaBase).ToList();
                // Single throws if the ID does not exist among the loaded lists.
                var listaConsultada = temp.Single(x => x.ID == idListaPrecios);
                // These IDs decide whose prices are read, so a list outside SecuenciaPadres
                // contributes nothing.
                var idsListasRelacionadas = listaConsultada.SecuenciaPadres.Select(x=>x.ID).ToList();
                // Contains on the ID list is translated into a SQL IN, so all prices of the chain
                // come back in one query.
                var precios = (from x in Context.EmptyPrecioSKUSet where idsListasRelacionadas.Contains(x.IDListaPrecio)
                        select new PrecioSKUSelectionData
                            {
                                ID = x.IDPrecioSKU,
                                IDListaPrecio = x.IDListaPrecio,
                                Precio = x.Precio,
                                OriginalPrecio = x.Precio,
                                Porcentaje = x.Porcentaje,
                                OriginalPorcentaje = x.Porcentaje,
                                IDSKUEmpresa = x.IDSKUEmpresa
                            }).ToList();
                // SKU data is fetched once for the distinct SKU IDs found in the prices, not once
                // per price.
                var skusEmpresa = GetSKUsEmpresaByFilterSinCategorias(null,null,new ProductoFilterParam(precios.Select(x=>x.IDSKUEmpresa).Distinct().ToList()));
                    // This is an inner join, so a price whose SKU is not returned by the filter is
                    // dropped from the result.
                    var joinSKUChepe = precios.Join(skusEmpresa, x => x.IDSKUEmpresa, sku => sku.ID,
                                                    (x, sku) => new PrecioSKUSelectionData
                                                        {
                                                            ID = x.ID,
                                                            IDListaPrecio = x.IDListaPrecio,
                                                            Precio = x.Precio,
                                                            OriginalPrecio = x.Precio,
                                                            Porcentaje = x.Porcentaje,
                                                            OriginalPorcentaje = x.Porcentaje,
                                                            IDSKUEmpresa = x.IDSKUEmpresa,
                                                            SKUEmpresa = sku
                                                        }).ToList();

                // Lists with no remaining prices get an empty entry below, and ToDictionary throws
                // if one list holds two prices for the same SKU.
                var preciosPorLista = (from x in joinSKUChepe
                                                          group x by x.IDListaPrecio into x
                                                          select new ListaPrecioSelectionData
                                                              {
                                                                  ID = x.Key,
                                                                  Precios = x.ToDictionary(y => y.IDSKUEmpresa)
                                                              }).ToList();
                foreach (var idSinPrecios in idsListasRelacionadas.Distinct().Where(id => preciosPorLista.All(p => p.ID != id)).ToList())
                    preciosPorLista.Add(new ListaPrecioSelectionData { ID = idSinPrecios, Precios = new Dictionary<long, PrecioSKUSelectionData>() });
                foreach (var listaSel in preciosPorLista)
                {
                    var lista = temp.SingleOrDefault(x => x.ID == listaSel.ID);
                    var lBase = lista.ListaBase;
                    if(lBase != null)
                    {
                        // The base link is set when the base list is among the related lists, even
                        // if it holds no prices of its own.
                        listaSel.ListaPrecioBase = preciosPorLista.SingleOrDefault(x => x.ID == lBase.IDListaPrecio);
                        if(listaSel.ListaPrecioBase != null)
                            listaSel.IDListaPrecioBase = listaSel.ListaPrecioBase.ID;
                    }
                    listaSel.Nombre = lista.Nombre;
                    listaSel.Descripcion = lista.Descripcion;
                    listaSel.TipoPreciosLista = lista.TipoPreciosLista;
                    listaSel.TipoListaPrecios = lista.TipoListaPrecios;
                    listaSel.TipoRedondeo = lista.TipoRedondeo;
                    listaSel.Temporada = lista.Temporada.Nombre;
                    listaSel.Moneda = lista.Moneda.Nombre;
                    listaSel.MonedaSimbolo = lista.Moneda.Simbolo;
                    listaSel.ColorFuente = lista.ColorFuente;
                    listaSel.ColorFondo = lista.ColorFondo;
                }
                // The requested list can be missing here when it is not among the related
                // lists.
                var listaPrecio = preciosPorLista.SingleOrDefault(x => x.ID == idListaPrecios);
                if (listaPrecio == null)
                {
                    // Builds an empty-priced entry from the entity so that callers still get the
                    // list's header data and its base chain.
                    listaPrecio = new ListaPrecioSelectionData
                    {
                        ID = listaConsultada.ID,
                        Nombre = listaConsultada.Nombre,
                        Descripcion = listaConsultada.Descripcion,
                        TipoPreciosLista = listaConsultada.TipoPreciosLista,
                        TipoListaPrecios = listaConsultada.TipoListaPrecios,
                        TipoRedondeo = listaConsultada.TipoRedondeo,
                        Temporada = listaConsultada.Temporada.Nombre,
                        Moneda = listaConsultada.Moneda.Nombre,
                        MonedaSimbolo = listaConsultada.Moneda.Simbolo,
                        ColorFuente = listaConsultada.ColorFuente,
                        ColorFondo = listaConsultada.ColorFondo,
                        Precios = new Dictionary<long, PrecioSKUSelectionData>()
                    };
                    if (listaConsultada.ListaBase != null)
                    {
                        listaPrecio.ListaPrecioBase = preciosPorLista.SingleOrDefault(x => x.ID == listaConsultada.ListaBase.IDListaPrecio);
                        if (listaPrecio.ListaPrecioBase != null)
                        {
                            listaPrecio.IDListaPrecioBase = listaPrecio.ListaPrecioBase.ID;
                        }

                    }
                }

                return listaPrecio;
            }
        }

        /// <summary>
        /// The first price found for a SKU wins, so a list overrides its bases; e.g. list A has SKU
        /// 10 at 5 and base B has SKU 10 at 8 and SKU 11 at 3, giving {10: 5, 11: 3}.
        /// </summary>
        public static ListaPrecioSelectionData GetPreciosListaCompleta(ListaPrecioSelectionData listaPrecio)
        {
            var lista = new ListaPrecioSelectionData
            {
                ID = listaPrecio.ID,
                Nombre = listaPrecio.Nombre,
                TipoPreciosLista = listaPrecio.TipoPreciosLista,
                Descripcion = listaPrecio.Descripcion,
                TipoListaPrecios = listaPrecio.TipoListaPrecios,
                TipoRedondeo = listaPrecio.TipoRedondeo,
                VigenciaDesde = listaPrecio.VigenciaDesde,
                VigenciaHasta = listaPrecio.VigenciaHasta,
                Temporada = listaPrecio.Temporada,
                Moneda = listaPrecio.Moneda,
                MonedaSimbolo = listaPrecio.MonedaSimbolo,
                ColorFuente = listaPrecio.ColorFuente,
                ColorFondo = listaPrecio.ColorFondo,
                ListaPrecioBase = listaPrecio.ListaPrecioBase,
                IDListaPrecioBase = listaPrecio.IDListaPrecioBase,
                Precios = new Dictionary<long, PrecioSKUSelectionData>()
            };
            // Follows ListaPrecioBase until it is null, which ends the chain.
            var auxLista = listaPrecio;
            while (auxLista != null)
            {
                foreach (var precio in auxLista.Precios.Values)
                {
                    if (!lista.Precios.ContainsKey(precio.IDSKUEmpresa))
                    {
                        // For lists of type NoListaPrecios the stored price is replaced by
                        // GetPrecioRealSKUEmpresa, or 0 when that returns null; the change is made
                        // on the same PrecioSKUSelectionData object held by the input list.
                        if (auxLista.TipoPreciosLista == TipoPreciosLista.NoListaPrecios)
                            precio.Precio = GetPrecioRealSKUEmpresa(auxLista, precio.IDSKUEmpresa) ?? 0;
                        // The price objects are added by reference, not copied, so the result and
                        // the source lists share them.
                        lista.Precios.Add(precio.IDSKUEmpresa, precio);
                    }
                }
                auxLista = auxLista.ListaPrecioBase;
            }
            return lista;
        }

        /// <summary>
        /// With no branch given, the logged-in Sucursal is used, and a BusinessException is thrown
        /// when there is none.
        /// </summary>
        private ListaPrecioSucursal GetListaPrecioSucursalVigente(EntityID<Sucursal> sucursalConsultar = null,
                                                                  int ordenLista = 0)
        {
            if (sucursalConsultar == null && Sucursal == null)
                throw new BusinessException(Messages.Seguridad_OperationRequiresLoggedSucursal,
                                            ExceptionType.Logic);
            if (sucursalConsultar == null)
                sucursalConsultar = Sucursal.GetEntityID();
            var sucursal = Context.SucursalSet.Single(x => x.IDSucursal == sucursalConsultar.ID);
            // Asks LoadPropertiesIfNull for the branch's lists together with each list's currency
            // before the entry is picked.
            Context.LoadPropertiesIfNull(sucursal,
                                          x => x.ListasPrecios[0].ListaPrecio.Moneda);
            // Returns null when no assigned list in force has the requested Orden, which is 0 if none is
            // passed.
            return sucursal.ListasPrecios.FirstOrDefault(x => x.Orden == ordenLista && x.Vigente);
        }


        public ListaPrecioSucursal GetListaPrecioSucursal(long idSucursal, long idListaPrecio)
        {
            // Returns null when the branch has no such list and throws if the pair occurs more
            // than once.
            return Context.EmptyListaPrecioSucursalSet.SingleOrDefault(x=>x.IDSucursal == idSucursal && x.IDListaPrecio == idListaPrecio);
        }

        internal List<ListaPrecioSucursal> GetListasPreciosSucursal(long idSucursal)
        {
            // The list's currency and base list and the branch are loaded in the same query, so
            // callers can read them from the returned rows.
            return Context.EmptyListaPrecioSucursalSet.Include(x => x.ListaPrecio.Moneda).Include(x => x.ListaPrecio.ListaBase).Include(x=>x.Sucursal).Where(x => x.IDSucursal == idSucursal).ToList();
        }

    
    }
}

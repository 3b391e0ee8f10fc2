/*
 * Resolves the real price of SKU empresas through chains of price lists. A list holds fixed
 * prices, percentage variations over a base list, or combined lists. The instance
 * GetPrecioRealSKUEmpresa walks the chain of entity lists in the context, loading it up front; the
 * static overload walks ListaPrecioSelectionData already in memory. GetPreciosSKUsEmpresaForSales
 * picks the list for each SKU, trying the override list, then the client category list, then the
 * branch lists by priority, and converts the price to the requested currency.
 * GetPrimeraListaPrecioSucursalVigente repeats that branch priority scan on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using System.Linq.Expressions;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Properties;
using System.Data.Entity.SqlServer;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {

        #region Constructores

        public ProductoCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)

            : base(context, callerUser, empresa, sucursal)
        {
        }
        #endregion


        #region Precios


        /// <summary>
        /// Walks from the given list through its base lists until one of them yields a price for
        /// the SKU. A Fijos list returns its stored price. A Variables list that has a base applies
        /// its percentage to the real price of that base. A price found in any other list, or in a
        /// Variables list without a base, is skipped and the walk moves on. Returns null if no list
        /// in the chain yields a price.
        /// </summary>
        public decimal? GetPrecioRealSKUEmpresa(long idSKUEmpresa, ListaPrecio listaPrecio)
        {
            PrecioSKU precio;
            decimal? precioRealBase;
            int iteraciones = 0;

            if (listaPrecio == null)
            {
                return null;
            }

            #region Eager Loading
            // La lista de este contexto (la dada puede venir de otro) y las listas en que se basa, con sus bases.
            long idListaPrecio = listaPrecio.ID;
            // The list is read again by ID from this context, so the navigation loading below acts
            // on this context's entity; Single throws if the ID is not there.
            listaPrecio = Context._EmptyListaPrecioSet.Single(x => x.IDListaPrecio == idListaPrecio);
            var idsListas = new List<long>();
            // Follows the base chain and stops at the end or when an ID repeats, so a cyclic chain
            // loads each list only once.
            for (var l = listaPrecio; l != null && !idsListas.Contains(l.ID); l = l.ListaBase == null ? null : l.ListaBase.ListaPrecio)
            {
                Context.LoadPropertiesIfNull(l, x => x.ListaBase.ListaPrecio);
                idsListas.Add(l.ID);
            }
            // The returned list is not used; the query runs for the entities it brings into the
            // context, namely the lists based on the chain's lists, with their ListaBase.
            ToList(Context.EmptyListaPrecioSet.Include(x => x.ListaBase)
                    .Where(x => idsListas.Contains(x.IDListaPrecio))
                    .SelectMany(x => x.ListasBasadas));

            // Loads this SKU's price rows in every list of the chain, so the PreciosSKUs lookup in
            // the loop finds them already loaded.
            ToList(Context.EmptyPrecioSKUSetWithLoadedSKUEmpresaAndLoadedListaPrecio.Where(x => x.IDSKUEmpresa == idSKUEmpresa).Where(x => idsListas.Contains(x.IDListaPrecio)));
            #endregion
            while (listaPrecio != null)
            {
                precio = listaPrecio.PreciosSKUs.Where(x => x.IDSKUEmpresa == idSKUEmpresa).FirstOrDefault();

                if (precio != null)
                {

                    if (listaPrecio.TipoPreciosLista == TipoPreciosLista.Fijos)
                    {
                        return precio.Precio;
                    }
                    else if (listaPrecio.TipoPreciosLista == TipoPreciosLista.Variables)
                    {
                        if (listaPrecio.ListaBase != null )
                        {
                            // The recursive call redoes the loading above for the base list.
                            precioRealBase = GetPrecioRealSKUEmpresa(idSKUEmpresa, listaPrecio.ListaBase.ListaPrecio);
                            if (precioRealBase == null)
                            {
                                return null;
                            }
                            // For example, a base price of 200 with Porcentaje 10 gives 200 × 1.10
                            // = 220; Porcentaje -25 on 80 gives 60.
                            return precioRealBase * (((((decimal)precio.Porcentaje) / 100) + 1));
                        }
                    }
                }

                #region Eager Loading
                ToList(listaPrecio.CombosHijos, true);
                #endregion


                // While the base is not loaded, or is a Combinados list that has child combos, the
                // current list is replaced by whatever GetListaBaseCombo returns.
                while (listaPrecio.ListaBase != null &&
                        (listaPrecio.ListaBase.ListaPrecio == null ||
                        (listaPrecio.ListaBase.ListaPrecio.TipoPreciosLista == TipoPreciosLista.Combinados &&
                        listaPrecio.ListaBase.ListaPrecio.CombosHijos.Count > 0)))
                {
                    listaPrecio = new ListaPrecioCommonMgr(Context, this.CallerUser, this.Empresa, this.Sucursal).GetListaBaseCombo(listaPrecio);
                    iteraciones++;
                    // This inner guard stops a chain of combos that never ends.
                    if (iteraciones > 1000)
                    {
                        throw new ErrorDeProgramacionException(ExceptionsMsgs.ListaPreciosRompiendoCicloInfinito);
                    }
                }

                // Moves on to the base list; a list with no base ends the walk.
                if (listaPrecio.ListaBase != null)
                {
                    listaPrecio = listaPrecio.ListaBase.ListaPrecio;
                }
                else
                {
                    listaPrecio = null;
                }

                // The counter is shared with the combo loop, so more than 1000 steps in total
                // across the whole walk throw.
                iteraciones++;
                if (iteraciones > 1000)
                {
                    throw new ErrorDeProgramacionException(ExceptionsMsgs.ListaPreciosRompiendoCicloInfinito);
                }

            }

            return null;
        }

        /// <summary>
        /// The in-memory version of the walk, over selection data whose Precios are keyed by SKU
        /// empresa ID. It does not handle combos, and it does not keep a list of visited IDs.
        /// </summary>
        public static decimal? GetPrecioRealSKUEmpresa(ListaPrecioSelectionData listaPrecio, long idSKUEmpresa)
        {
            PrecioSKUSelectionData precio;
            decimal? precioRealBase;

            if (listaPrecio != null)
            {
                precio = null;
                // TryGetValue leaves precio null when the SKU has no entry in this list.
                listaPrecio.Precios.TryGetValue(idSKUEmpresa, out precio);

                if (precio != null)
                {

                    if (listaPrecio.TipoPreciosLista == TipoPreciosLista.Fijos)
                    {
                        return precio.Precio;
                    }
                    else if (listaPrecio.TipoPreciosLista == TipoPreciosLista.Variables)
                    {
                        precioRealBase = GetPrecioRealSKUEmpresa(listaPrecio.ListaPrecioBase, idSKUEmpresa);

                        if (precioRealBase == null)
                        {
                            return null;
                        }

                        return precioRealBase * (((((decimal)precio.Porcentaje) / 100) + 1));
                    }
                }

                // No price here, or a type other than Fijos and Variables, defers to the base
                // list; the recursion ends at a null list.
                return GetPrecioRealSKUEmpresa(listaPrecio.ListaPrecioBase, idSKUEmpresa);

            }
            else
            {
                return null;
            }

        }

        public List<Tuple<string, string, PrecioRealSKU>> GetPreciosProducto(ProductoEmpresa productoEmpresa)
        {
            // Gives one tuple per SKU and per price row of the product: the internal barcode, the
            // list name, and a PrecioRealSKU built from the resolved price and the product's tax
            // rate. The resolved price is null when the chain yields none, and each row runs a
            // fresh lookup with its own queries.
            return (from s in productoEmpresa.SKUsEmpresa
                    from p in s.Precios
                    select new Tuple<string, string, PrecioRealSKU>(
                        s.CodigoInterno.CodigoBarras,
                        p.ListaPrecio.Nombre,
                        new PrecioRealSKU(s, GetPrecioRealSKUEmpresa(p.SKUEmpresa.ID, p.ListaPrecio), s.ProductoEmpresa.Impuesto.Tasa))).ToList();
        }


        /// <summary>
        /// Returns (SKU ID, price in moneda) for each SKU that gets a price; SKUs with no price are
        /// left out. Lists are tried in this order: listaOverride, then the client's enabled
        /// category list, then the branch lists in priority order from 1 up.
        /// </summary>
        public List<KeyValuePair<long, decimal>> GetPreciosSKUsEmpresaForSales(
                List<long> skusEmpresa,
                long? idCliente,
                Moneda moneda,
                ListaPrecio listaOverride,
                Sucursal sucursalConsultar)
        {

            // A null SKU list is rejected.
            if (skusEmpresa == null) throw new NullReferenceException("skusEmpresa");
            // Defaults to the manager's branch; if both the argument and the manager's branch are
            // null, an error is thrown.
            if (sucursalConsultar == null) sucursalConsultar = Sucursal;
            if (sucursalConsultar == null)
            {
                throw new ErrorDeProgramacionException("No se debe llamar a GetPreciosSKUsEmpresaForSales desde el Manager sin Sucursal logueada");
            }


            if (listaOverride != null)
            {
                // An override that is linked to the branch but is not vigente is refused. An
                // override the branch does not list is accepted as is.
                var listaSucursal = GetListaPrecioSucursal(sucursalConsultar.ID, listaOverride.ID);

                if (listaSucursal != null && !listaSucursal.Vigente)
                {
                    throw new BusinessException(String.Format(ExceptionsMsgs.ListaPreciosNoVigente, listaOverride.Nombre));
                }
            }


            // Price lookups go through a manager bound to the branch being queried.
            var productoMgrSuc = new ProductoCommonMgr(this.Context, this.CallerUser, this.Empresa, sucursalConsultar);

            var preciosSKUEmpresa = new List<KeyValuePair<long, decimal>>();

            // Prices default to the company's currency.
            if (moneda == null)
                moneda = this.Empresa.Moneda;


            // Counted once for all SKUs; it bounds the priorities tried, so priorities above this
            // count are never reached.
            var cantidadListasSucursal = Context.EmptyListaPrecioSucursalSet.Where(x => x.IDSucursal == sucursalConsultar.ID).Count();


            foreach (var sku in skusEmpresa)
            {

                decimal? precioReal = null;
                // Holds the list that produced the price, because its currency is the source
                // currency of the conversion.
                ListaPrecio listaPrecioActual = listaOverride;

                if (listaPrecioActual != null)
                {
                    precioReal = productoMgrSuc.GetPrecioRealSKUEmpresa(sku, listaPrecioActual);
                }

                #region Categoria Clientes

                // The client's category is consulted only when the override gave no price.
                if (precioReal == null && idCliente.HasValue)
                {
                    // False when the client is not found, has no category, or its category is not
                    // enabled.
                    var clienteTieneCategoria = Context.EmptyClienteSet.Where(x => x.IDCliente == idCliente)
                                                                        .Select(x => x.CategoriaCliente != null ? x.CategoriaCliente.Habilitado : false)
                                                                        .FirstOrDefault();

                    if (clienteTieneCategoria)
                    {
                        var categoriaCliente = Context.EmptyClienteSet.Where(x => x.IDCliente == idCliente)
                                                                        .Select(x => x.CategoriaCliente)
                                                                        .FirstOrDefault();

                        if (categoriaCliente != null)
                            listaPrecioActual = new ClienteCommonMgr(Context, CallerUser, Empresa, Sucursal).GetListaPreciosCategoriaCliente(categoriaCliente, sucursalConsultar.GetEntityID());
                    }

                    if (listaPrecioActual != null)
                    {
                        // The list's currency must be loaded because the conversion at the end
                        // reads it.
                        listaPrecioActual.LoadPropertiesIfNull(Context, x => x.Moneda);

                        precioReal = productoMgrSuc.GetPrecioRealSKUEmpresa(sku, listaPrecioActual);
                    }
                }

                #endregion

                #region Listas Segun Prioridad Sucursal

                if (precioReal == null)
                {
                    var prioridadActual = 1;
                    ListaPrecioSucursal listaSucursalActual = null;

                    while (precioReal == null)
                    {
                        // Advances through the priorities, skipping those for which
                        // GetListaPrecioSucursalVigente returns null, until a list is found or the
                        // count is passed.
                        while (listaSucursalActual == null && !(prioridadActual > cantidadListasSucursal))
                        {
                            listaSucursalActual = GetListaPrecioSucursalVigente(sucursalConsultar.GetEntityID(), prioridadActual);
                            prioridadActual++;
                        }

                        // All priorities are used up, so this SKU gets no price.
                        if (listaSucursalActual == null)
                        {
                            break;
                        }

                        listaPrecioActual = listaSucursalActual.ListaPrecio;

                        precioReal = productoMgrSuc.GetPrecioRealSKUEmpresa(sku, listaPrecioActual);

                        // Clearing the list makes the inner loop resume at the next priority. For
                        // example, with three branch lists, if priority 1 yields no price,
                        // priority 2 is tried next.
                        if (precioReal == null)
                            listaSucursalActual = null;

                    }
                }

                #endregion

                // Converts from the currency of the list that gave the price to moneda.
                if (precioReal.HasValue)
                    preciosSKUEmpresa.Add(
                        new KeyValuePair<long, decimal>(
                            sku,
                            ConvertPrecio(
                                precioReal.Value,
                                listaPrecioActual.GetReferenceEntityID(x => x.Moneda),
                                moneda.GetEntityID(), false)));
            }

            return preciosSKUEmpresa;
        }

        /// <summary>
        /// Returns the first branch list, by priority from 1 up to the number of lists, that
        /// GetListaPrecioSucursalVigente returns, or null if none.
        /// </summary>
        public ListaPrecioSucursal GetPrimeraListaPrecioSucursalVigente(EntityID<Sucursal> sucursalConsultar)
        {
            ListaPrecioSucursal listaSucursalActual = null;
            var cantidadListasSucursal = Context.EmptyListaPrecioSucursalSet.Where(x => x.IDSucursal == sucursalConsultar.ID).Count();
            var prioridadActual = 1;

            while (listaSucursalActual == null && !(prioridadActual > cantidadListasSucursal))
            {
                listaSucursalActual = GetListaPrecioSucursalVigente(sucursalConsultar, prioridadActual);
                prioridadActual++;
            }

            return listaSucursalActual;
        }
        #endregion
    }
}

/*
 * Serves internal catalogue queries and updates over the shared Context, CallerUser, Empresa and
 * Sucursal that the manager inherits. It walks management-unit structures up a parent chain and
 * loads a SKU's related data before building selection data. It filters quality grades and
 * management units by a comma-separated parameter, read from the store if one is set and otherwise
 * from the company. It also picks stocked products with images from three fixed product codes,
 * deletes price lists that nothing depends on, groups product properties, adds up
 * merchandise-defect counts and lists sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Commons.Properties;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        #region Métodos Internos

        /// <summary>
        /// Recursive: visits the structures of idUnidadGestion in OrdenDespliegue order, then
        /// repeats for its parent, so units nearer the start are handled first. With forSKU false
        /// every structure passes the first test; with forSKU true a structure passes only if it
        /// defines a SKU and the list holds none for the same unit.
        /// </summary>
        private static void AddEstructurasUnidadGestionForSKUToList(List<EstructuraUnidadGestion> estructurasUnidadGestion,
            List<UnidadGestion> allUnidadesGestion, EntityID<UnidadGestion> idUnidadGestion, bool forSKU)
        {
            if (idUnidadGestion == null)
                throw new ArgumentNullException("idUnidadGestion");
            if (allUnidadesGestion == null)
                throw new ArgumentNullException("allUnidadesGestion");

            // Single throws if the id is missing from allUnidadesGestion or appears more than
            // once.
            UnidadGestion padre = allUnidadesGestion.Single(x => x.ID == idUnidadGestion);

            foreach (EstructuraUnidadGestion estructura in padre.EstructurasUnidadesGestion.OrderBy(x => x.OrdenDespliegue))
            {
                IEnumerable<EstructuraUnidadGestion> estructurasHijoMismaUG = estructurasUnidadGestion.Where(x => x.IDUnidadGestion == estructura.IDUnidadGestion);
                if (!forSKU || !estructurasHijoMismaUG.Any() && estructura.DefineSKU)
                {
                    // A structure is added only while the list holds none keyed to
                    // idUnidadGestion, the unit whose structures are being walked.
                    IEnumerable<EstructuraUnidadGestion> estructurasPadre = estructurasUnidadGestion.Where(x => x.IDUnidadGestion == idUnidadGestion);
                    if (estructurasPadre.Count() == 0)
                        estructurasUnidadGestion.Add(estructura);
                }
            }

            // Recursion stops at the first unit that has no parent reference.
            if (padre.ReferenceNulleableID(x => x.UnidadGestionPadre).HasValue)
                AddEstructurasUnidadGestionForSKUToList(estructurasUnidadGestion, allUnidadesGestion, padre.GetReferenceEntityID(x => x.UnidadGestionPadre), forSKU);
        }

        internal SKUEmpresaSelectionData CreateSKUEmpresaSelectionDataFromEntity(SKUEmpresa skuEmpresa)
        {
            //load related data for select
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.ProductoEmpresa, x => x.SKU);
            // ProductoEmpresa and SKU must be loaded first: the later lines dereference them, and
            // Producto must be loaded before Temporada and ValoresCategoria; the calls only load
            // properties that are still null.
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa, x => x.Producto);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.Calidad);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.SKU);
            Context.LoadPropertiesIfNull(skuEmpresa.SKU, x => x.Talle);
            Context.LoadPropertiesIfNull(skuEmpresa.SKU, x => x.Valores);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa.Producto, x => x.Temporada);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa, x => x.Impuesto);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.ProductoEmpresa);
            Context.LoadPropertiesIfNull(skuEmpresa, x => x.CodigosBarras);
            Context.LoadPropertiesIfNull(skuEmpresa.ProductoEmpresa.Producto, x => x.ValoresCategoria);

            // The as cast yields null if the built object is not an SKUEmpresaSelectionData.
            return new SKUEmpresaSelectionData().CreateSelectionDataFromEntity(skuEmpresa) as SKUEmpresaSelectionData;
        }

        internal List<Calidad> GetAllCalidadesHabilitadas()
        {
            var parSucursal = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro((ISTEntity)Sucursal ?? Empresa, ParametrosCodes.SKUFILTER_CALIDADES, true);
            var calidades = Context.CalidadSet.ToList();

            // With no parameter, no filtering happens and every grade is returned.
            if (parSucursal == null)
                return calidades;
            // Entries are split on commas, drop empty entries and are not trimmed, so "a,,B" gives
            // ["A","B"] after upper-casing, while " B" would not match code "B"; a value of only
            // commas leaves no codes and returns all grades.
            var codigosFiltro = parSucursal.GetString().Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!codigosFiltro.Any())
                return calidades;
            codigosFiltro = codigosFiltro.Select(x => x.ToUpper()).ToList();
            return calidades.Where(x => codigosFiltro.Contains(x.Codigo.ToUpper())).ToList();
        }

        /// <summary>
        /// Item1 is always the full unit list; Item2 is the filtered list, or the same full list
        /// when no filter applies.
        /// </summary>
        internal Tuple<List<UnidadGestion>, List<UnidadGestion>> GetAllUnidadGestionHabilitadas()
        {
            var parSucursal = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro((ISTEntity)Sucursal ?? Empresa, ParametrosCodes.SKUFILTER_UNIDADES_GESTION, true);
            // The parent is eagerly included so AgregarEstrucutraUGSiCumpleFiltro can walk
            // UnidadGestionPadre in memory.
            var unidadesGestion = Context.EmptyUnidadGestionSet.Include(x => x.UnidadGestionPadre).ToList();

            if (parSucursal == null)
                return new Tuple<List<UnidadGestion>, List<UnidadGestion>>(unidadesGestion, unidadesGestion);
            var codigosFiltro = parSucursal.GetString().Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (!codigosFiltro.Any())
                return new Tuple<List<UnidadGestion>, List<UnidadGestion>>(unidadesGestion, unidadesGestion);
            codigosFiltro = codigosFiltro.Select(x => x.ToUpper()).ToList();
            List<UnidadGestion> ugsAgregar = new List<UnidadGestion>();
            // The search starts at level-1 units and goes down through their sub-units.
            var ugsOrigen = unidadesGestion.Where(x => x.Nivel == 1).ToList();
            foreach (UnidadGestion ug in ugsOrigen)
                AgregarEstrucutraUGSiCumpleFiltro(ug, codigosFiltro, unidadesGestion, ugsAgregar);

            // Distinct removes the repeats that come from matches sharing ancestors or
            // descendants.
            return new Tuple<List<UnidadGestion>, List<UnidadGestion>>(unidadesGestion, ugsAgregar.Distinct().ToList());
        }

        /// <summary>
        /// If ug's code matches, it adds ug, every ancestor and every descendant in allUG, and does
        /// not look further down that branch. Otherwise it recurses into the sub-units. Example:
        /// with R &gt; A &gt; B and filter "A", R fails, A matches, and R, A and B are added.
        /// </summary>
        private void AgregarEstrucutraUGSiCumpleFiltro(UnidadGestion ug, List<string> filterCodes, List<UnidadGestion> allUG, List<UnidadGestion> result)
        {
            if (filterCodes.Contains(ug.Codigo.ToUpper()))
            {
                //agregar los niveles desde este hasta la raiz
                for (var ugPadre = ug; ugPadre != null; ugPadre = ugPadre.UnidadGestionPadre)
                {
                    result.Add(ugPadre);
                }
                //se agregan todos los descendientes de este nivel
                foreach (var subug in allUG)
                {
                    // Descent is judged by EsHijaOIgual; ug itself is skipped here because the
                    // ancestor loop already added it.
                    if (subug.EsHijaOIgual(ug) && subug.ID != ug.ID )
                        result.Add(subug);
                }
            }
            else
                ug.SubUnidadesGestion.ToList().ForEach(
                    x => AgregarEstrucutraUGSiCumpleFiltro(x, filterCodes, allUG, result)
                    );
        }

        internal List<SKUEmpresaSelectionData> GetProductosSugeridosCliente(MileLio.Entities.ClienteFinalRetail cliente, List<UnidadGestion> allUnidadesGestionFiltradas)
        {
            // The list with the highest IDListaPrecio is used; First throws if there are no price
            // lists.
            var listaPrecioGeneral = (from lp in new GenericCommonMgr(Context, CallerUser, Empresa, Sucursal).GetAllEmptyObject<ListaPrecio>()
                                      orderby lp.IDListaPrecio descending
                                      select lp).First();

            //traer los productos de los codigos sugeridos incluyendo imagen
            var resultSKUs = GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, true,
                new ProductoFilterParam()
                {
                    IncluirImagen = true,
                    CodigoInternoProducto = "0050502"
                }, listaPrecioGeneral.GetEntityID(), true);
            // The results of the three fixed product-code queries are joined into one list.
            resultSKUs.AddRange(GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, true,
                new ProductoFilterParam()
                {
                    IncluirImagen = true,
                    CodigoInternoProducto = "300650001",
                }, listaPrecioGeneral.GetEntityID(), true));

            resultSKUs.AddRange(GetSKUsEmpresaByFilter(null, allUnidadesGestionFiltradas, false, true,
                new ProductoFilterParam()
                {
                    IncluirImagen = true,
                    CodigoInternoProducto = "70500",
                }, listaPrecioGeneral.GetEntityID(), true));

            //seleccionar los productos con stock y con imagen
            var itemsConStockYConImagen = resultSKUs.Where(x => x.StockSucursal > 0 && x.IDImagen != null).ToList();
            // All image ids are fetched in one query and keyed by IDImagen.
            IEnumerable<long?> list = itemsConStockYConImagen.Select(x => x.IDImagen);
            var imagenes = Context.ImagenSet.Where(x => list.Contains(x.IDImagen)).ToDictionary(x => x.IDImagen);
            long? idImagenNotFound = null;

            // Each item gets its Image from the dictionary, with the item's current Image passed
            // as the default.
            itemsConStockYConImagen.Where(x => x.IDImagen != null).ToList().ForEach(x => x.Image = imagenes.GetValueOrDefault(x.IDImagen ?? idImagenNotFound, x.Image));

            return itemsConStockYConImagen;
        }

        internal void DeleteListaPrecio(EntityID<ListaPrecio> idListaPrecio)
        {
            if (idListaPrecio == null)
                throw new ArgumentNullException("idListaPrecio");

            // Child lists and stores are included so both dependency checks below can be made on
            // this one entity.
            ListaPrecio lpToDelete = Context.ListaPrecioSet.Include(x => x.ListasBasadas[0].ListasHijas).Include(x => x.Sucursales).FirstOrDefault(x => x.IDListaPrecio == idListaPrecio.ID);

            if (lpToDelete == null)
                throw new EntityNotFoundException(typeof(ListaPrecio), idListaPrecio.ID);

            // A list assigned to stores is refused, and the error message names them joined with
            // commas.
            if (lpToDelete.Sucursales.Any())
                throw new BusinessException(String.Format(ExceptionsMsgs.ProductoCommonMgr_DeleteListaPrecios_ListaAsociada, lpToDelete.Sucursales.Flatten(",")), ExceptionType.DependenciesError);
            // A list that is the parent of other lists is refused too.
            if (lpToDelete.ListasHijas.Any())
                throw new BusinessException(ExceptionsMsgs.ProductoCommonMgr_DeleteListaPrecios_ListaPadre, ExceptionType.DependenciesError);

            // DeleteObject only marks the entity as deleted; nothing is removed until the context
            // saves its changes.
            Context.DeleteObject(lpToDelete);
        }

        internal List<PropiedadProductoLOV> GetPropiedadesProductos()
        {
            List<PropiedadProductoLOV> list = new List<PropiedadProductoLOV>();
            // Name/value pairs are made distinct in the query and grouped in memory; for example,
            // (Color,Rojo), (Color,Rojo) and (Color,Azul) give one Color entry with [Rojo, Azul].
            var allPropiedadesRaw = Context.EmptyPropiedadProductoSet.Select(x => new { x.Nombre, x.Valor }).Distinct().ToList();

            var allPropAgrupadas = from propsRaw in allPropiedadesRaw
                                   group propsRaw by propsRaw.Nombre;

            foreach (var propAgrupada in allPropAgrupadas)
                list.Add(new PropiedadProductoLOV() { Nombre = propAgrupada.Key, ValoresActuales = propAgrupada.Select(x => x.Valor).ToList() });
            return list;
        }

        public void RegistrarFallaMercaderia(SKUEmpresa skuOrigen, FallaMercaderia falla, int cantidad)
        {
            Context.LoadPropertiesIfNull(skuOrigen, x => x.Fallas);
            // The existing record is found by comparing FallaMercaderia with ==, not by id.
            SKUEmpresaFalla skuFalla = skuOrigen.Fallas.Where(x => x.FallaMercaderia == falla).FirstOrDefault();
            if (skuFalla == null)
            {
                // The first occurrence of a defect creates a record with the given quantity.
                skuFalla = new SKUEmpresaFalla() { SKUEmpresa = skuOrigen, Cantidad = cantidad, FallaMercaderia = falla };
            }
            else
            {
                // Tracking starts before the change so the increment is recorded; for example, an
                // existing 3 plus cantidad 2 gives 5.
                skuFalla.StartTracking();
                skuFalla.Cantidad += cantidad;
            }

            // ApplyChanges passes the new or changed record to the context; it is saved with the
            // rest of the context's changes.
            Context.ApplyChanges(skuFalla);
        }


        public List<Talle> GetAllTalles(bool includeInternalTalles)
        {
            // The size with IDTalle -1 is left out unless includeInternalTalles is true.
            if (includeInternalTalles)
                return Context.TalleSet.ToList();
            else
                return Context.TalleSet.Where(x => x.IDTalle != -1).ToList();
        }

        #endregion
    }
}

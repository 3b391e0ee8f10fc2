/*
 * Serves product lookups for filling lists and combos. Each instance method gets a MileLioEntities
 * context, builds a ProductoCommonMgr or ConfiguracionCommonMgr from the current CallerUser,
 * Empresa and Sucursal, delegates the query and returns its result. Any exception is replaced by
 * whatever BLExceptionHandler.HandleException returns. Most instance methods take a QueryHelper
 * that is handed to both GetContext and DisposeIfNeeded, so the same helper decides where the
 * context comes from and how it is released. The static methods open no context and work only on
 * UnidadGestion lists the caller has already loaded with their structures.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Common.BL.Utils;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;
using System.Collections.Generic;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Esta clase representa el FACADE para la capa de negocio de los Productos puntuales de MileLio. Ellos 
    /// son los que ayudaran a obtener los datos de los productos de la Empresa.
    /// Esta clase maneja centraliza la implementacion de los metodos mas comunes de acceso a datos de productos.
    /// </summary>
    public partial class CommonFacade
    {
        ////Metodos para el FILL de controles Combos-Lists-ComboCheckList relacionados con los
        ////Productoss y sus Categorias/Conjuntos/Grupos

        /// <summary>
        /// Devuelve las unidades de categorias de primer nivel
        /// </summary>
        public List<UnidadGestion> GetFirstLevelUnidadesGestion(QueryHelper qHelper = null)
        {
            // The manager below is built per call from the current CallerUser, Empresa and
            // Sucursal, so their values at call time shape the query.
            MileLioEntities context = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetFirstLevelUnidadesGestion();
            }
            catch (Exception ex)
            {
                // Throws the object HandleException returns instead of rethrowing ex, and the
                // finally block still runs.
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // Runs after success and after failure, and releases the context through the same
                // qHelper that supplied it.
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Static, with no context: the structures come only from the list passed in, so that list
        /// must already hold them.
        /// </summary>
        public static List<EstructuraUnidadGestion> GetAllEstructurasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion,
            List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas)
        {
            try
            {
                return ProductoCommonMgr.GetAllEstructurasDeUnidadGestion(idUnidadGestion, AllUnidadesGestionConEstructurasCargadas);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Devuelve las categorias de una unidad de gestion
        /// </summary>
        public List<UnidadGestion> GetAllEstructurasDeUnidadGestionConValores(QueryHelper qHelper)
        {
            // Unlike most readers here, qHelper has no default value, so every caller has to pass
            // one, even if it is null.
            MileLioEntities context = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetAllEstructurasDeUnidadGestionConValores();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Devuelve lo productos sugeridos para un cliente a partir de su historico de compras
        /// </summary>
        /// <param name="cliente">cliente</param>
        /// <param name="allUnidadesGestionFiltradas">se ultilizara para comprobar que pertenece a las unidades de gestion que ve el usuario</param>
        /// <returns>lista SKUEmpresaSelectionData</returns>
        public List<SKUEmpresaSelectionData> GetProductosSugeridosCliente(ClienteFinalRetail cliente, List<UnidadGestion> allUnidadesGestionFiltradas)
        {
            // GetContext is called without a helper and DisposeIfNeeded receives null, so this
            // method never joins a context shared through a caller's QueryHelper.
            MileLioEntities context = GetContext();
            try
            {
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetProductosSugeridosCliente(cliente, allUnidadesGestionFiltradas);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(null, context);
            }
        }

        /// <summary>
        /// Same shape as GetAllEstructurasDeUnidadGestion, but it calls the manager's ForSKU
        /// variant. Both read only the supplied list.
        /// </summary>
        public static List<EstructuraUnidadGestion> GetAllEstructurasUnidadGestionForSKU(EntityID<UnidadGestion> idUnidadGestion, 
            List<UnidadGestion> AllUnidadesGestionConEstructurasCargadas)
        {
            try
            {
                return ProductoCommonMgr.GetAllEstructurasUnidadGestionForSKU(idUnidadGestion, AllUnidadesGestionConEstructurasCargadas);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Devuelve las categorias de una unidad de gestion, con el conjunto y grupo cargdaos
        /// </summary>
        public List<CategoriaProducto> GetCategoriasDeUnidadGestion(EntityID<UnidadGestion> idUnidadGestion, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // The second argument is fixed to false, and callers of this overload cannot
                // change it.
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetCategoriasDeUnidadGestion(idUnidadGestion, false);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Devuelve las categorias de una unidad de gestion, con el conjunto y grupo cargdaos
        /// </summary>
        public static List<CategoriaProducto> GetCategoriasDeUnidadGestion(UnidadGestion unidadGestion, 
            List<UnidadGestion> allUnidadesGestionConEstructurasCargadas)
        {
            // This overload takes the unit object instead of its id and reads from the preloaded
            // list rather than from a context.
            try
            {
                return ProductoCommonMgr.GetCategoriasDeUnidadGestion(unidadGestion, allUnidadesGestionConEstructurasCargadas);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// includeBorrados defaults to false, so deleted categories are left out unless the caller
        /// asks for them.
        /// </summary>
        public List<CategoriaProducto> GetAllCategoriaProducto(bool includeBorrados = false, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // With includeBorrados true the condition holds for every row, and with false only
                // rows whose Borrado is false remain. ToList runs the query here, before the
                // finally block hands the context to DisposeIfNeeded.
                return context.CategoriaProductoSet.Where(x => includeBorrados || x.Borrado == false).ToList();
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Static pass-through to ConfiguracionCommonMgr, not the product manager. The only thing
        /// added here is exception translation.
        /// </summary>
        public static Entidad EstructuraToEntidad(ISTEntity e)
        {
            try
            {
                return (ConfiguracionCommonMgr.EstructuraToEntidad(e));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Same pattern as EstructuraToEntidad, returning the parent structure that the
        /// configuration manager resolves for e.
        /// </summary>
        public static ISTEntity GetParentEstructura(ISTEntity e)
        {
            try
            {
                return (ConfiguracionCommonMgr.GetParentEstructura(e));
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// There is no QueryHelper here: a new context is created and disposed by the using block,
        /// so it is never shared with other calls.
        /// </summary>
        public List<AreaSelectionData> GetAreasByFilters(string codigo, string nombre)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    ConfiguracionCommonMgr commonMgr = new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal);
                    // The returned list is produced before the context is disposed as this return
                    // leaves the using block.
                    return commonMgr.GetAreasByFilters(codigo, nombre);
                }
            }
            catch (Exception ex)
            {
                // The catch sits outside the using block, so the context is already disposed when
                // the exception is translated.
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// The filter and unidadesGestionFiltrar go unchanged to the manager, which does the
        /// filtering.
        /// </summary>
        public List<ProductoSelectionData> GetProductosByFilter(ProductoFilterParam filter, 
            List<UnidadGestion> unidadesGestionFiltrar, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetProductosByFilter(filter, unidadesGestionFiltrar);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// Same flow as GetProductosByFilter, but the manager returns company-level
        /// ProductoEmpresaSelectionData rows.
        /// </summary>
        public List<ProductoEmpresaSelectionData> GetProductosEmpresaByFilter(ProductoFilterParam filter, List<UnidadGestion> unidadesGestionFiltrar, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetProductosEmpresaByFilter(filter, unidadesGestionFiltrar);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// The optional flags default to false and their ids default to null. Setting conPrecio or
        /// conStock without listaPrecios or sucursalStock leaves that id null for the manager.
        /// </summary>
        public List<SKUEmpresaSelectionData> GetSKUsEmpresaByFilter(
            ProductoFilterParam filter,
            List<Calidad> calidadesFiltrar,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            bool conCategorias,
            bool conPrecio = false,
            EntityID<ListaPrecio> listaPrecios = null, bool conStock = false, EntityID<Sucursal> sucursalStock = null, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // The manager takes these arguments in a different order from this method: the
                // filter goes fifth, after conPrecio, so keep that sequence when editing this
                // call.
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUsEmpresaByFilter(
                    calidadesFiltrar,
                    allUnidadesGestionFiltradas, 
                    conCategorias,
                    conPrecio, 
                    filter,
                    listaPrecios,
                    conStock, 
                    sucursalStock);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public SKUEmpresaSelectionData GetSKUsEmpresaSelectionByIDSinCategorias(EntityID<SKUEmpresa> idSkuEmpresa, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // Only the id is forwarded, and a single selection row is returned rather than a
                // list.
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUsEmpresaSelectionByIDSinCategorias(
                    idSkuEmpresa);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// includeSustitutoYRelacionados defaults to false, so the manager receives false unless
        /// the caller asks otherwise.
        /// </summary>
        public SKUEmpresa GetSKUEmpersaForFacturacion(
            EntityID<SKUEmpresa> idSKUEmpresa, string codigoBarras,
            List<Calidad> calidadesFiltrar,
            List<UnidadGestion> allUnidadesGestionFiltradas,
            bool includeSustitutoYRelacionados = false, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // Both idSKUEmpresa and codigoBarras are forwarded unchanged, together with the
                // quality and unit filters.
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUEmpersaForFacturacion(
                    idSKUEmpresa, codigoBarras,
                    calidadesFiltrar,
                    allUnidadesGestionFiltradas,
                    includeSustitutoYRelacionados);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public SKUEmpresa GetSKUEmpresaByCodigoBarras(string codigoBarras, List<Calidad> calidadesFiltrar, List<UnidadGestion> allUnidadesGestionFiltradas, 
            bool includeValores, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // A fixed null goes in the fourth position, between the unit list and
                // includeValores, and callers cannot set it through this method.
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUEmpresaByCodigoBarras(codigoBarras,
                    calidadesFiltrar, allUnidadesGestionFiltradas, null, includeValores);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        /// <summary>
        /// includeSkusSucursal defaults to false, so branch SKUs are requested only when the caller
        /// asks for them.
        /// </summary>
        public SKUEmpresa GetSKUEmpresaByID(EntityID<SKUEmpresa> idSKUEmpresa, bool includeValores, bool includeSkusSucursal = false, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUEmpresaByID(idSKUEmpresa, 
                    includeValores, includeSkusSucursal);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                DisposeIfNeeded(qHelper, context);
            }
        }

        public List<SKUEmpresa> GetSKUsEmpresaByIDs(List<EntityID<SKUEmpresa>> SKUsEmpersaIDs, bool includeValores, QueryHelper qHelper = null)
        {
            MileLioEntities context = GetContext(qHelper);
            try
            {
                // The whole id list goes to the manager in one call, with the same includeValores
                // flag applied to all of them.
                return (new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal)).GetSKUsEmpresaByIDs(SKUsEmpersaIDs,
                    includeValores);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally
            {
                // The context is released here whether the manager returned or threw.
                DisposeIfNeeded(qHelper, context);
            }
        }
    }
}

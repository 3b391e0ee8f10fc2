/*
 * Acts as a facade over the product and document managers: each method gets a MileLioEntities
 * context, builds a ProductoCommonMgr or DocumentoCommonMgr with the caller user, company and
 * branch held in the properties below, delegates to it, and routes any exception through
 * BLExceptionHandler.HandleException. Read methods take an optional QueryHelper and obtain the
 * context through GetContext, pairing it with DisposeIfNeeded so a caller can share one context
 * across calls. Methods that write or that take no QueryHelper create their own context and
 * dispose it in a using block. The properties should be set before any call, since every manager
 * is built from their current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data;
using MileLio.Common.BL.Utils;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Passed unchanged, together with Empresa and Sucursal, into every manager constructor in
        /// this class.
        /// </summary>
        /// <summary>
        /// When null, GetProductoForEdit skips the company-specific data and returns only the
        /// shared product graph.
        /// </summary>

        /// <summary>
        /// Builds a complete product graph for editing in a single context, so everything is loaded
        /// before the context is handed to DisposeIfNeeded. It pulls whole lookup sets into the
        /// context so their relationships fill in, then loads the listed navigation paths. When
        /// Empresa is set, it also loads that company's ProductoEmpresa.
        /// </summary>
        public Producto GetProductoForEdit(EntityID<Producto> idProducto, QueryHelper qHelper = null)
        {
            // Checked before any context is obtained, so a null id never opens a connection.
            if (idProducto == null) throw new ArgumentNullException("idProducto");
            MileLioEntities ctx = GetContext(qHelper);
            try
            {
            // Single throws when no product or more than one product has this id, so a missing
            // product ends the method here.
            Producto productoEditado = ctx._ProductoSet.Single(x => x.IDProducto == idProducto.ID);
            //trae todos estos objetos porque no todos estan referenciados en el producto pero es necesario
            //tenerlos en el context para que se llenen los vinculos
            ctx.CalidadSet.ToList();
            ctx.TalleSet.ToList();
            MileLio.Common.BL.ProductoCommonMgr _productosMgr = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
            // The manager shares ctx, so the structures it loads land in the same context as the
            // product and link to it.
            _productosMgr.LoadEstructuras(false);            
            ctx.EmpresaSet.ToList();
            // Loads each listed path only where it is still null. The SKUs come with their values
            // and company barcodes, related products come in both directions, and restrictions,
            // category values, size chart sizes, size curve items and the main image are included
            // too.
            ctx.LoadPropertiesIfNull(productoEditado,x => x.SKUs[0].Valores,
                x => x.SKUs[0].SKUsEmpresa[0].CodigosBarras,                
                x => x.ProductosRelacionadosDestino,
                x => x.ProductosRelacionadosOrigen[0].ProductoDestino,
                x => x.Restricciones,
                x => x.ValoresCategoria,
                x=> x.Talleria.Talles,
                x => x.CurvaTalles.Items,
                x => x.ImagenPrincipal
                );
            
            // Company data is keyed by both product id and company id, so it can only be looked up
            // once a company is known.
            if (this.Empresa != null)
            {
                //Busco la empresa correspondiente al producto
                ProductoEmpresa productoEmpresaEditado = ctx.ProductoEmpresaSet.Where(x => x.IDProducto == idProducto.ID && x.IDEmpresa == this.Empresa.IDEmpresa).FirstOrDefault();
                //Si existe cargo los datos de moneda
                if (productoEmpresaEditado != null)
                {
                    // Currencies are loaded whole so that the company product's currency
                    // references resolve within this context.
                    ctx.MonedaSet.ToList();
                    // Loads properties, competitor prices, supplier prices with their supplier,
                    // cost and company SKUs for this company only. A product with no row for the
                    // company skips this step.
                    ctx.LoadPropertiesIfNull(productoEmpresaEditado,
                        x => x.Propiedades,
                        x => x.PreciosCompetencia,
                        x => x.PreciosProveedores[0].Proveedor,
                        x => x.Costo,
                        x => x.SKUsEmpresa
                    );
                }
            }
            // Everything the caller needs has been loaded at this point, so the returned graph
            // does not depend on the context staying open.
            return productoEditado;
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        /// <summary>
        /// Delegates to the manager with the given SKU ids, using the shared context when qHelper
        /// provides one.
        /// </summary>
        public List<SKUEmpresa> GetSKUsEmpresaForListaPrecio(List<long> ids,QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {

                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetSKUsEmpresaForListaPrecio(ids);
            }
            catch (Exception ex)
            {
                // Throws whatever HandleException returns in place of the original exception. The
                // finally block still runs first.
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        /// <summary>
        /// Returns the ProductoEmpresa the manager resolves for this product, using the company
        /// given to it.
        /// </summary>
        public ProductoEmpresa GetProductoEmpresa(EntityID<Producto> idProducto, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetProductoEmpresa(idProducto); 

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }


        }

        /// <summary>
        /// Same lookup as GetProductoEmpresa, but returns only the id.
        /// </summary>
        public EntityID<ProductoEmpresa> GetProductoEmpresaID(EntityID<Producto> idProducto, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);
            try
            {
                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetProductoEmpresaID(idProducto);

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }


        }


        /// <summary>
        /// Looks a product up by its code through the manager.
        /// </summary>
        public Producto GetProductoByCodigo(string cod, QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);

            try
            {

                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetProductoByCodigo(cod);

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }


        }

        /// <summary>
        /// Passes includeCategorias on to the manager; it is false unless the caller asks for it.
        /// </summary>
        public ProductoEmpresa GetProductoEmpresaByCodigo(string cod, bool includeCategorias = false, QueryHelper qHelper = null)
        {


            MileLioEntities ctx = this.GetContext(qHelper);

            try
            {

                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetProductoEmpresaByCodigo(cod,includeCategorias);

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }

        }
        
               

        /// <summary>
        /// Uses its own context so the delete is committed on its own, without depending on a
        /// caller's QueryHelper.
        /// </summary>
        public void DeleteProductoEmpesa(EntityID<ProductoEmpresa> id)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    ProductoCommonMgr prodManager = new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    prodManager.DeleteProductoEmpresa(id);
                    // The manager only marks the removal; without this call the change would be
                    // lost when the using block disposes the context.
                    context.SaveChanges();

                }
            }
            catch (Exception ex)
            {
                // Passes the entity type name to the handler, so the translated error can refer to
                // the ProductoEmpresa entity.
                throw MileLio.Common.BL.Utils.BLExceptionHandler.HandleException(ex, typeof(ProductoEmpresa).Name);
            }
        }

        
        /// <summary>
        /// Retorna los Id Skus de la empresa en busqueda
        /// </summary>
        public List<long> GetAllIdSKUEmpresaOfProductos(List<EntityID<Producto>> Actuales, QueryHelper qHelper = null)
        {
            // Passes Actuales to the manager and returns the company SKU ids it finds for those
            // products.
            MileLioEntities ctx = this.GetContext(qHelper);

            try
            {

                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetAllIdSKUEmpresaOfProductos(Actuales);

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        /// <summary>
        /// Asks the manager for the company SKU that corresponds to idSkuEmrpresa under the quality
        /// idCalidad.
        /// </summary>
        public SKUEmpresa GetOtherCalidadFromSKU(EntityID<SKUEmpresa> idSkuEmrpresa, EntityID<Calidad> idCalidad, QueryHelper qHelper = null)
        {

            MileLioEntities ctx = this.GetContext(qHelper);

            try
            {

                ProductoCommonMgr prodManager = new ProductoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return prodManager.GetOtherCalidadFromSKU(idSkuEmrpresa, idCalidad);

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        #region Documentos

        /// <summary>
        /// Returns the document types the manager finds for the given TipoDoc.
        /// </summary>
        public List<TipoDocumento> GetTiposDocumento(TipoDoc tipo,QueryHelper qHelper = null)
        {
            MileLioEntities ctx = this.GetContext(qHelper);

            try
            {

                DocumentoCommonMgr docManager = new DocumentoCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                return docManager.GetTiposDocumento(tipo);

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
            finally { DisposeIfNeeded(qHelper, ctx); }
        }

        /// <summary>
        /// Recupera el prefijo de documento para la terna (tdoc/suc/emp)
        /// </summary>
        /// <param name="tipoDocumento"></param>
        /// <param name="suc"></param>
        /// <returns></returns>
        public string GetPrefijoDocumento(TipoDocumento tipoDocumento, Sucursal suc)
        {
            try
            {
                // Creates a fresh context on every call, so the lookup never shares state with
                // other calls.
                using (MileLioEntities context = this.CreateNewContext())
                {
                    DocumentoCommonMgr docManager = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return docManager.GetPrefijoDocumento(tipoDocumento, suc);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Applies both lists in one context and one SaveChanges, so the deletions and insertions
        /// are committed together or fail together. Passing a null list raises an error that goes
        /// through the exception handler.
        /// </summary>
        public void SaveListaSucursalNumeradorDoc(List<SucursalNumeradorDoc> insert, List<SucursalNumeradorDoc> delete)
        {   
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    foreach (SucursalNumeradorDoc snd in delete)
                    {
                        // The entity has to be attached to this context before DeleteObject can
                        // act on it; ObjectContext.DeleteObject throws for an object it does not
                        // track.
                        context.ApplyChanges(snd);                        
                        context.DeleteObject(snd);
                    }

                    // Each new numbering row is applied to the set with the change state it
                    // carries.
                    insert.ForEach(x => context.SucursalNumeradorDocSet.ApplyChanges(x));

                    context.SaveChanges();

                    // Runs only after a successful save, resetting the inserted entities' tracking
                    // so that reusing them does not submit them again. If the save fails, they
                    // keep their pending state.
                    insert.ForEach(x => x.AcceptChanges());

                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// retorna la lista de interfaces Imprimibles cargadas en los documentos
        /// </summary>
        /// <returns></returns>
        public List<MileLio.Commons.Interfaces.Imprimible> GetImprimibleInterfaces()
        {
            try
            {
                // The context is disposed on return, so the list returned by the manager has to be
                // complete by then.
                using (MileLioEntities context = this.CreateNewContext())
                {
                    DocumentoCommonMgr docManager = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return docManager.GetImprimibleInterfaces();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        
        }

        /// <summary>
        /// Fetches the printable element with this id through the document manager, in a context of
        /// its own.
        /// </summary>
        public Commons.Interfaces.Imprimible GetImprimible(long id)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    DocumentoCommonMgr docManager = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);

                    return docManager.GetImprimible(id);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Overload with no arguments that returns selection data for the document types, not the
        /// entities.
        /// </summary>
        public List<TipoDocumentoSelectionData> GetTiposDocumento()
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    DocumentoCommonMgr docManager = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return docManager.GetTiposDocumento();
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }
         

        }

        /// <summary>
        /// Every filter is passed to the manager exactly as received; the nullable state and dates
        /// keep their nulls, and the manager decides what a null filter means.
        /// </summary>
        public List<RemitoSelectionData> GetRemitosByFilter(EntityID<Remito> remitoID ,EntityID<Sucursal> idSucursalOrigen, EntityID<Deposito> idDepositoOrigen, EntityID<Sucursal> idSucursalDestino,EstadoRemito? estado, DateTime? desde, DateTime? hasta, EntityID<ClienteMayorista> idClienteMayorista, EntityID<TipoDocumento> tipoDocID)
        {
            try
            {
                using (MileLioEntities context = this.CreateNewContext())
                {
                    DocumentoCommonMgr docManager = new DocumentoCommonMgr(context, CallerUser, Empresa, Sucursal);
                    return docManager.GetRemitosByFilter(remitoID,idSucursalOrigen, idDepositoOrigen, idSucursalDestino, estado,desde,hasta,idClienteMayorista, tipoDocID);
                }
            }
            catch (Exception ex)
            {

                throw BLExceptionHandler.HandleException(ex);
            }

        }


        #endregion
    }
}

/*
 * Finds a company's product variants and products for invoicing and catalogue lookups, and
 * soft-deletes a company product. The invoicing lookup picks a variant by id or else by barcode,
 * then loads its cost, tax, properties and image, and can also load substitute and related
 * products. The code lookups search by internal code, and the company-product lookup only searches
 * the current Empresa. Deletion is refused while stock remains; otherwise it flags the company
 * product and that company's variants as Borrado.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using System.Data.Entity.Spatial;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        /// <summary>
        /// Obtiene un SkuEmpresa por su ID o filtrando por codigo de barras.
        /// </summary>
        public SKUEmpresa GetSKUEmpersaForFacturacion(EntityID<SKUEmpresa> id, string codigoBarras, List<Calidad> calidadesFiltrar, List<UnidadGestion> unidadesFiltrar, bool includeSustitutoYRelacionados = false)
        {
            SKUEmpresa resultado = null;

            // An id takes priority over the barcode: when an id is given, the barcode and the
            // quality and unit filters are ignored.
            if (id != null)
                resultado = this.GetSKUEmpresaByID(id, true);
            else
                resultado = this.GetSKUEmpresaByCodigoBarras(codigoBarras, calidadesFiltrar, unidadesFiltrar);
           
            
            // When no variant is found, null is returned and nothing is loaded.
            if (resultado != null)
            {
                Context.LoadPropertiesIfNull(resultado,
                        x => x.Costo,
                        x => x.ProductoEmpresa,
                        x => x.Propiedades);
                // This runs after the variant's load so that ProductoEmpresa is set before its own
                // references are requested.
                Context.LoadPropertiesIfNull(resultado.ProductoEmpresa,
                        x => x.Impuesto,
                        x => x.Costo,
                        x => x.Producto,
                        x=>x.Propiedades);
                Context.LoadPropertiesIfNull(resultado.ProductoEmpresa.Producto, x => x.ImagenPrincipal);
                // Substitute and related products are loaded only when
                // includeSustitutoYRelacionados is true.
                if (includeSustitutoYRelacionados)
                {
                    Context.LoadPropertiesIfNull(resultado.ProductoEmpresa.Producto, 
                        x => x.ProductoSustituto, 
                        x => x.ProductosRelacionadosOrigen,
                        x=>x.ProductoSustituto.ImagenPrincipal,
                        x => x.ProductosRelacionadosOrigen[0].ProductoDestino,
                        x => x.ProductosRelacionadosOrigen[0].ProductoDestino.ImagenPrincipal);
                }
            }

            return resultado;
        }
        
        /// <summary>
        /// This lookup is not limited to the current company, so the product brings every company's
        /// ProductosEmpresa. It returns null when no product has the code.
        /// </summary>
        public Producto GetProductoByCodigo(string cod)
        {
            return Context.ProductoSet.Include(p => p.ProductosEmpresa).Where(p => p.CodigoInterno == cod).FirstOrDefault(); 
        }

        public ProductoEmpresa GetProductoEmpresaByCodigo(string cod, bool includeCategorias = false)
        {
            // Only the current Empresa's entry matches, so another company's product with the same
            // code gives null.
            var res = Context.EmptyProductoEmpresaSet.Include(p => p.Producto).Where
                        (p => p.Producto.CodigoInterno == cod &&
                            p.Empresa.IDEmpresa == this.Empresa.IDEmpresa).FirstOrDefault();
            if (res != null && includeCategorias)
                Context.LoadPropertiesIfNull(res.Producto, x => x.ValoresCategoria);

            return res;
        }

        #region METODOS INTERNOS

        internal void DeleteProductoEmpresa(EntityID<ProductoEmpresa> idProducto)
        {
            if (idProducto == null)
                throw new ArgumentNullException("idProducto");
            var pe = Context.ProductoEmpresaSet.Where(
                        x => x.IDProductoEmpresa == idProducto.ID).FirstOrDefault();
            if (pe == null)
                throw new BusinessException(
                    ResourceHelper.GetExceptionMsg("ProductoNotFound", idProducto.ID),
                    ExceptionType.ERROR);

            // Stock is counted with the same context, user, company and branch as this manager.
            var stockMgr = new StockCommonMgr(Context, CallerUser, Empresa, Sucursal);
            long stock = stockMgr.GetStockTotalProducto(pe);
            // Zero or negative stock allows deletion. Any positive quantity throws before anything
            // is flagged.
            if (stock > 0)
            {
                var data = ResourceHelper.GetExceptionMsg("CannotDeleteProductoWithStock");
                throw new BusinessException(data, ExceptionType.ERROR);
            }
            // This is a soft delete: the rows remain and only Borrado changes.
            pe.Borrado = true;
           
            foreach (var sku in pe.Producto.SKUs)
            {
                Context.ApplyChanges(sku);
                foreach (var skue in sku.SKUsEmpresa)
                {
                    // Variants that other companies hold for the same product are left as they
                    // are.
                    if (skue.Empresa.Equals(pe.Empresa))
                    {                        
                        skue.Borrado = true;

                        Context.ApplyChanges(skue);
                    }
                }
            }


           // This method only applies the changes to the context and saves nothing.
           Context.ApplyChanges(pe);
        }

        #endregion

    }
}

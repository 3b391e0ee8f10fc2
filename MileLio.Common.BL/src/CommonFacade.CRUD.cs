/*
 * Builds a ProductoEmpresa for the product record screen. It reads the entity once, then runs a
 * series of Load queries in the same context, each filtered by its ID. The loaded SKUs, barcodes,
 * prices, costs, competitor and supplier prices, properties and main image are not returned by
 * those queries; they attach to the entity the context already tracks. Everything therefore
 * depends on the context from GetContext(qHelper), so all loads must happen before
 * DisposeIfNeeded(qHelper) is reached.
 */
using System;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.Utils;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using MileLio.Commons;
using System.Transactions;


namespace MileLio.Common.BL
{
    partial class CommonFacade
    {

        /// <summary>
        /// Obtiene un productoEmpresa existente con sus colecciones necesarias 
        /// para mostrar en la ficha
        /// <param name="complete">si se cargan las colecciones completas</param>
        /// </summary>
        public ProductoEmpresa GetProductoEmpresaForFicha(EntityID<ProductoEmpresa> idProdEmpresa, 
            QueryHelper qHelper = null, bool complete = false)
        {
            // A null ID fails here, before any context is obtained.
            if (idProdEmpresa == null)
                throw new ArgumentNullException("idProdEmpresa");

            // Every query below must run in this one context, because the Load calls only reach
            // prodempresa through the entities the context tracks; Single throws if no
            // ProductoEmpresa has the given ID.
            MileLioEntities context = GetContext(qHelper);

            //Cargo el ProdEmpresa y el producto junto a la temporada del producto
            ProductoEmpresa prodempresa = context.ProductoEmpresaSet
                .Include(x => x.Producto.Temporada)
                .Single(x => x.IDProductoEmpresa == idProdEmpresa.ID);


            //Cargo todos los SKUsEmpresa con su codigo de barras, temporada y unidad de gestion
            context.SKUEmpresaSet.Include(x => x.SKU.Producto.Temporada)
                .Include(y => y.SKU.Producto.UnidadGestion).Include(z => z.CodigosBarras)
                .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            //Cargo los precios de cada SKUEmpresa con sus listas 
            context.SKUEmpresaSet.Include(x => x.Precios.Select(list => list.ListaPrecio))
                .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            //Cargo el costo de ProductoEmpresa
            context.ProductoEmpresaSet.Include(x => x.Costo)
                 .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            //Cargo en ProductoEmpresa los PreciosCompetencia (el competidor es su columna Empresa)
            context.ProductoEmpresaSet.Include(y => y.PreciosCompetencia)
                .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            //Cargo los ProveedorSKUEmpresa
            context.ProductoEmpresaSet.Include(y => y.PreciosProveedores.Select(t => t.Proveedor))
                 .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            //Cargo las monedas
            context.MonedaSet.Load();

            //Cargo valorPropEmpresa en ProductoEmpresa
            context.ProductoEmpresaSet.Include(p => p.Propiedades)
               .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            // The product's main image is loaded whether or not complete is set, while all
            // currencies are read above with no filter.
            context.ProductoEmpresaSet.Include(p => p.Producto.ImagenPrincipal)
               .Where(p => p.IDProductoEmpresa == prodempresa.IDProductoEmpresa).Load();

            // Only with complete set are the product's units, substitute, related products,
            // restrictions, category values, sizes and size curve passed to LoadPropertiesIfNull.
            if (complete == true)
            {
                //Cargo el producto con las entidades necesarias para mostrar en la ficha
                context.LoadPropertiesIfNull<Producto>(prodempresa.Producto,
                    p => p.UnidadGestion,
                    p => p.ProductoSustituto,
                    p => p.ProductosRelacionadosDestino,
                    p => p.ProductosRelacionadosOrigen.Select(x => x.ProductoDestino), //productos relacionados
                    p => p.Restricciones,
                    p => p.ValoresCategoria,
                    p => p.Talleria.Talles,
                    p => p.CurvaTalles.Items,
                    p => p.UnidadStockDefecto,
                    p => p.UnidadVtaDefecto);
            }

            // Reached only when every load above has succeeded, so the returned entity carries all
            // the collections attached through the context.
            DisposeIfNeeded(qHelper);

            return prodempresa;



        }
    }


}

/*
 * Reads one Producto by ID for the record screen. It then uses the same context to run
 * ProductoCommonMgr.LoadEstructuras and to load, through LoadPropertiesIfNull, the SKU values and
 * barcodes, related products, restrictions, category values, sizes, size curve, main image and the
 * usual supplier's contact. Unlike the company version, it has no complete flag and always loads
 * these paths.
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
        /// Obtiene un producto existente con sus colecciones necesarias para mostrar en la ficha
        /// </summary>
        /// <param name="IDProducto"> id del producto que se quiere obtener</param>
        public Producto GetProductoForFicha(EntityID<Producto> IDProducto, QueryHelper qHelper = null)
        {
            // A null ID throws before a context is obtained; an ID with no match makes the Single
            // call throw instead.
            if (IDProducto == null)
                throw new ArgumentNullException("IDProducto");

            MileLioEntities context = GetContext(qHelper);

            //Cargo todo El Producto
            Producto producto = context.ProductoSet.Single(x => x.IDProducto == IDProducto.ID);

            //declaro que este contexto no va a administrar estas entidades
            context.EmptyCalidadSet.Where(x => false).Load();
            // The predicate is always false, so these queries return no rows.
            context.EmptyTalleSet.Where(x => false).Load();
            context.EmptyEmpresaSet.Where(x => false).Load();
            
            // The manager shares this context and the caller's user, Empresa and Sucursal, so
            // whatever LoadEstructuras loads lands in the same context as producto.
            IProductoCommonMgr pMgr = new ProductoCommonMgr(context, CallerUser, Empresa, Sucursal);

            pMgr.LoadEstructuras(loadMaestroAsCols: false, 
                loadEANsFromEmpresaSucursal: false);


            // Loads through the same context as producto, so this must run before DisposeIfNeeded
            // below.
            context.LoadPropertiesIfNull<Producto>(producto,

                //SKUEMpresa

                p => p.SKUs.First().Valores, //Cargo los Valores del sku

                p => p.SKUs.First().SKUsEmpresa.First().CodigosBarras,

                p => p.ProductosRelacionadosDestino, //productosRelacionados Destino

                p => p.ProductosRelacionadosOrigen.Select(x => x.ProductoDestino), //productos relacionados

                p => p.Restricciones,
                p => p.ValoresCategoria,
                p => p.Talleria.Talles,

                p => p.CurvaTalles.Items,
                

                p => p.ImagenPrincipal

                );

            DisposeIfNeeded(qHelper);

            return producto;
        }



    }

 

}

/*
 * Looks up a company's stock items (SKUEmpresa) and product-company records, always scoped to the
 * Empresa of the current session, and throws ErrorDeProgramacionException when there is none.
 * Barcode lookup narrows the company's matching barcodes to one, by supplier precedence, and then
 * delegates to GetSKUEmpresaByID. That method loads the item together with its sizes, product,
 * tax, season and, optionally, attribute values. Both methods first pull the full UnidadGestion
 * and Calidad sets into the shared Context, so that related records on the loaded items come from
 * entities that are already tracked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Linq.Expressions;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using System.Data;

namespace MileLio.Common.BL
{
    public partial class ProductoCommonMgr : BLManager
    {
        public SKUEmpresa GetSKUEmpresaByCodigoBarras(string codigoBarras, List<Calidad> calidadesFiltrar, List<UnidadGestion> unidadesGestionFiltrar,
                                                            long? idProveedor = null, bool includeValores = true)
        {
            CodigoBarra cb = null;

            if (Empresa == null)
                throw new ErrorDeProgramacionException("Llamado a GetSKUEmpresaByCodigoBarras logueado como Grupo Comercial");

            // Loaded for the same reason as in GetSKUEmpresaByID: the filters below read
            // sku.Calidad and the product's UnidadGestion, and these resolve against the tracked
            // sets.
            var unidadesGestion = Context.UnidadGestionSet.ToList();
            var calidades = Context.CalidadSet.ToList();

            // Both sides are upper-cased, so the match ignores case: an input of "ab12" finds a
            // stored "AB12".
            codigoBarras = codigoBarras.ToUpper();

            // Traigo todos los códigos de barra que machean
            List<CodigoBarra> codigosBarra = Context.CodigoBarraSet.Where(cod => cod.CodigoBarras.ToUpper().Equals(codigoBarras)
                                                                && cod.SKUEmpresa.IDEmpresa == Empresa.IDEmpresa).ToList();

            if (!codigosBarra.Any())
                return null;

            // Precedence is the barcode registered for the given supplier, then one with no
            // supplier, then any match. With codes for suppliers 7, null and 9: idProveedor 9
            // picks 9, and idProveedor 3 picks the null one. If only 7 and 9 exist, idProveedor 3
            // takes whichever comes first.
            if (cb == null && idProveedor != null)
                cb = codigosBarra.Where(c => c.IDProveedor == idProveedor).FirstOrDefault();

            if (cb == null)
                cb = codigosBarra.Where(x => x.IDProveedor == null).FirstOrDefault();

            if (cb == null)
                cb = codigosBarra.FirstOrDefault();

            if (cb == null)
                return null;

            SKUEmpresa sku = GetSKUEmpresaByID(new EntityID<SKUEmpresa>(cb.IDSKUEmpresa), includeValores: includeValores);

            if (sku != null)
            {
                // The unit filter applies only when the list has entries; a SKU whose product unit
                // ID is not listed yields null rather than an exception.
                if (!unidadesGestionFiltrar.IsEmpty() &&
                    !unidadesGestionFiltrar.Select(x => x.ID).ToList().Contains(sku.ProductoEmpresa.Producto.UnidadGestion.ID))
                {
                    sku = null;
                }
                // The quality filter runs only if the unit filter kept the SKU, and it compares
                // Calidad IDs the same way.
                if (sku != null && !calidadesFiltrar.IsEmpty() &&
                    !calidadesFiltrar.Select(x => x.ID).ToList().Contains(sku.Calidad.ID))
                {
                    sku = null;
                }
            }

            return sku;
        }

        public SKUEmpresa GetSKUEmpresaByID(EntityID<SKUEmpresa> SKUEmpersaID, bool includeValores = true, bool includeSkusSucursal = false)
        {
            if (Empresa == null)
                throw new ErrorDeProgramacionException("Llamado a GetSKUEmpresaByID logueado como Grupo Comercial");

            if (SKUEmpersaID == null)
                throw new ArgumentNullException("SKUEmpersaID");

            // traigo las unidades de gestion y calidades del contexto para luego poder hacer loadproperty
            var unidadesGestion = Context.UnidadGestionSet.ToList();
            var calidades = Context.CalidadSet.ToList();

            // Single throws if no row has this ID, so an unknown ID surfaces as an exception, not
            // as null.
            SKUEmpresa sku = Context._SKUEmpresaSet.Include(x => x.SKU.Producto.Temporada).Single(x => x.IDSKUEmpresa == SKUEmpersaID.ID);

            // A SKU is rejected if either the company-level record or its underlying SKU is marked
            // deleted; the message carries the internal code.
            if (sku.Borrado || sku.SKU.Borrado)
            {
                throw new BusinessException(string.Format(ExceptionsMsgs.ArticuloDisabled, sku.CodigoInterno), ExceptionType.Common);
            }
            // The barcode collection uses the forced load, unlike the navigations below, which
            // load only when still null.
            Context.LoadPropertiesForced(sku, x => x.CodigosBarras);
            Context.LoadPropertiesIfNull(sku.SKU, x => x.Producto);
            Context.LoadPropertiesIfNull(sku.SKU, x => x.Talle);
            Context.LoadPropertiesIfNull(sku, x => x.ProductoEmpresa.Impuesto);
            Context.LoadPropertiesIfNull(sku.SKU.Producto, x => x.Temporada);

            // Attribute values are the heaviest part, so callers can pass false when they need
            // only the item itself.
            if (includeValores)
            {
                Context.LoadPropertiesIfNull(sku.SKU, x => x.Valores);
                Context.LoadPropertiesIfNull(sku.SKU.Producto, x => x.ValoresCategoria);
            }

            if (includeSkusSucursal)
            {
                Context.LoadPropertiesIfNull(sku, x => x.Sucursales[0].Sucursal);
            }
            return sku;
        }

        public List<SKUEmpresa> GetSKUsEmpresaByIDs(List<EntityID<SKUEmpresa>> SKUsEmpersaIDs, bool includeValoresCategoria = false)
        {
            if (Empresa == null)
                throw new ErrorDeProgramacionException("Llamado a GetSKUsEmpresaByIDs logueado como Grupo Comercial");

            // A null list returns an empty list instead of throwing, unlike the single-ID lookup.
            if (SKUsEmpersaIDs == null)
                return new List<SKUEmpresa>();

            // traigo las unidades de gestion y calidades del contexto para luego poder hacer loadproperty
            var unidadesGestion = Context.UnidadGestionSet.ToList();
            var calidades = Context.CalidadSet.ToList();

            // Contains over a plain list of longs becomes a set-membership test in the generated
            // query.
            var ids = SKUsEmpersaIDs.Select(x => x.ID).ToList();

            if (!includeValoresCategoria)
            {
                return Context.SKUEmpresaSet
                                .Include(x => x.CodigosBarras)
                                .Include(x => x.SKU.Producto)
                                .Include(x => x.SKU.Talle)
                                .Include(x => x.ProductoEmpresa.Impuesto)
                                .Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();
            }
            else
            {
                // Identical to the branch above, except that it adds the SKU and category
                // attribute values to the same query.
                return Context.SKUEmpresaSet
                                .Include(x => x.CodigosBarras)
                                .Include(x => x.SKU.Producto)
                                .Include(x => x.SKU.Talle)
                                .Include(x => x.ProductoEmpresa.Impuesto)
                                .Include(x => x.SKU.Valores)
                                .Include(x => x.SKU.Producto.ValoresCategoria)
                                .Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();
            }
        }

        public ProductoEmpresa GetProductoEmpresa(EntityID<Producto> idProducto)
        {
            if (Empresa == null)
                throw new ErrorDeProgramacionException("No se puede llamar a GetProductoEmpresa(Producto) si no se está logueado a una empresa");

            if (idProducto == null)
                throw new ArgumentNullException("idProducto");

            // SingleOrDefault returns null when the product has no record for this company, and
            // throws if there is more than one.
            return
            Context.ProductoEmpresaSet.SingleOrDefault(x => x.IDProducto == idProducto.ID && x.IDEmpresa == Empresa.ID);
        }

        public EntityID<ProductoEmpresa> GetProductoEmpresaID(EntityID<Producto> idProducto)
        {
            if (Empresa == null)
                throw new ErrorDeProgramacionException("No se puede llamar a GetProductoEmpresa(Producto) si no se está logueado a una empresa");

            if (idProducto == null)
                throw new ArgumentNullException("idProducto");

            // Projecting the key to a nullable long lets an absent row come back as null instead
            // of 0, which the check below turns into a null result.
            var idProductoEmp = Context.ProductoEmpresaSet.Where(x => x.IDProducto == idProducto.ID && x.IDEmpresa == Empresa.ID)
                                                            .Select(x => (long?)x.IDProductoEmpresa).FirstOrDefault();

            if (!idProductoEmp.HasValue)
                return null;

            return new EntityID<ProductoEmpresa>(idProductoEmp.Value);
        }

        public List<SKUEmpresa> GetSKUsEmpresaForListaPrecio(List<long> ids)
        {
            // Rows are selected only by the given IDs; related data is loaded in a separate step.
            var skusEmpresa = Context.SKUEmpresaSet.Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();

            Context.LoadCollectionPropertiesIfNull(skusEmpresa,
                                                x => x.SKU.Talle,
                                                x => x.SKU.Producto,
                                                x => x.ProductoEmpresa.Impuesto,
                                                x => x.ProductoEmpresa.Producto);

            // The result is discarded; the query's effect is to bring the barcodes of these SKUs
            // into the same context as the returned items.
            Context.CodigoBarraSet.Where(x => ids.Contains(x.IDSKUEmpresa)).ToList();

            return skusEmpresa;
        }
    }
}

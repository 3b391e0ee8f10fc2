/*
 * Links products to a company and unlinks them, staging every change in the manager's context
 * without saving it. Unlinking runs first. For each product still linked, its company SKUs, found
 * through ALL_SKU_INFO, must have no prices, invoice lines, delivery note lines or order lines;
 * only then are those SKU rows and the link deleted. Linking then creates missing links with the
 * given tax, runs SaveProducto on every listed product and may copy barcodes that other companies
 * hold for the same SKU. The caller saves afterwards, as ServerFacade.AsignarProductosAEmpresa
 * does.
 */
namespace MileLio.Server.BL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MileLio.Entities;
    using MileLio.Commons.Utils;
    using MileLio.Commons.Exceptions;
    using MileLio.Commons.Properties;


    internal partial class ProductoMgr : ServerBLManager
    {
        /// <summary>
        /// Returns (links created, links removed); a product that is already linked, or one that is
        /// not linked, adds nothing to its count. Example: three products to link with one already
        /// linked, and two to unlink with only one of them linked, gives (2, 1).
        /// </summary>
        internal Tuple<int, int> AsignarProductosAEmpresa(
            List<ProductoSelectionData> productosAsignados,
            List<ProductoSelectionData> productosDesAsignados,
            EntityID<Empresa> emp,
            EntityID<Impuesto> imp,
            bool agregarCodigosEmpresas)
        {
            // Both IDs are checked before any query, so a missing company or tax fails with
            // IncorrectValues and nothing is staged.
            if (emp == null)
                throw new BusinessException(
                    Messages.AsignarProductosAEmpresa_EmptyEmpresa,
                    ExceptionType.IncorrectValues);
            if (imp == null)
                throw new BusinessException(
                    Messages.AsignarProductosAEmpresa_EmptyImpuesto,
                    ExceptionType.IncorrectValues);

            var cantAsignados = 0;
            var cantDesAsignados = 0;
            // The name feeds only the error messages, but First throws when the company does not
            // exist, even when no product is unlinked.
            string empresaNombre = Context.EmptyEmpresaSet.Where(x => x.IDEmpresa == emp.ID).Select(x => x.Nombre).First();
            foreach (var p in productosDesAsignados)
            {
                // A product in productosDesAsignados that has no link to this company is skipped
                // without error.
                var prodEmp =
                    Context.EmptyProductoEmpresaSet.Include(x => x.SKUsEmpresa).SingleOrDefault(
                        x => x.IDProducto == p.ID && x.IDEmpresa == emp.ID);

                if (prodEmp != null)
                {
                    var skusProdEmpresa =
                        Context.ALL_SKU_INFO
                        .Where(x => x.ID_Producto_Empresa == prodEmp.ID)
                        .Select(x => x.ID_SKU_Empresa).Distinct().ToList();

                    // se fija en la tabla principal de precios
                    var precio1 = (from precio in Context.EmptyPrecioSKUSet
                                  join s in skusProdEmpresa
                                  on precio.IDSKUEmpresa equals s
                                  select precio).FirstOrDefault();
                    if (precio1 != null)
                        throw new BusinessException(
                            StringUtils.FormatString(
                                ExceptionsMsgs.DesasignarProductoEmpresa_WithPrecios,
                                p.CodigoInterno, empresaNombre),
                            ExceptionType.EntityInUse);

                    // se fija si tiene facturas
                    var facturaLinea1 = (from linea in Context.EmptyFacturaLineaSet
                                         join s in skusProdEmpresa
                                         on linea.IDSKUEmpresa equals s
                                         select linea).FirstOrDefault();
                    if (facturaLinea1 != null)
                        throw new BusinessException(
                            StringUtils.FormatString(
                                ExceptionsMsgs.DesasignarProductoEmpresa_UsadoEnFacturas,
                                p.CodigoInterno, empresaNombre),
                            ExceptionType.EntityInUse);

                    var remitoLinea1 = (from linea in Context.EmptyRemitoLineaSet
                                         join s in skusProdEmpresa
                                         on linea.IDSKUEmpresa equals s
                                         select linea).FirstOrDefault();
                    if (remitoLinea1 != null)
                        throw new BusinessException(
                            StringUtils.FormatString(
                                ExceptionsMsgs.DesasignarProductoEmpresa_UsadoEnRemitos,
                                p.CodigoInterno, empresaNombre),
                            ExceptionType.EntityInUse);

                    var pedidoLinea1 = (from linea in Context.EmptyPedidoSKUSet
                                        join s in skusProdEmpresa
                                        on linea.IDSKUEmpresa equals s
                                        select linea).FirstOrDefault();
                    if (pedidoLinea1 != null)
                        throw new BusinessException(
                            StringUtils.FormatString(
                                ExceptionsMsgs.DesasignarProductoEmpresa_UsadoEnPedidos,
                                p.CodigoInterno, empresaNombre),
                            ExceptionType.EntityInUse);

                    // Company SKUs are deleted before the link itself; both are only marked for
                    // deletion in the context.
                    var skuEmpresa =
                        Context.EmptySKUEmpresaSet
                        .Where(x => skusProdEmpresa.Contains(x.IDSKUEmpresa)).ToList();
                    skuEmpresa.ForEach(x => Context.DeleteObject(x));
                    Context.DeleteObject(prodEmp);
                    cantDesAsignados++;
                }
            }

            // The existing links for every product to link are read in one query and matched in
            // memory below.
            var ids = productosAsignados.Select(x => x.ID).ToList();

            var productosEmpresa =
                    Context.EmptyProductoEmpresaSet.
                    Where(x => x.IDEmpresa == emp.ID && ids.Contains(x.IDProducto)).
                        ToList();

            foreach (var p in productosAsignados)
            {
                // Single throws when the product ID does not exist.
                var prod =
                    Context.EmptyProductoSet
                        .Include(x => x.UnidadGestion)
                        .Include(x => x.SKUs[0].Talle)
                        .Include(x => x.ProductosEmpresa)
                        .Where(x => x.IDProducto == p.ID).Single();

                var prodEmp = productosEmpresa.Where(x => x.IDProducto == p.ID).FirstOrDefault();
                // The tax is set only on links created here; an existing link keeps its own tax.
                if (prodEmp == null)
                {
                    prodEmp =
                        new  ProductoEmpresa()
                        {
                            IDProducto = p.ID,
                            IDEmpresa = emp.ID,
                            IDImpuesto = imp.ID
                        };
                    Context.ApplyChanges(prodEmp);
                    cantAsignados++;
                }
                // Called for every listed product, with no prices and esSaldo false, whether its
                // link is new or existing.
                SaveProducto(prod, null, false);
                if (agregarCodigosEmpresas)
                {
                    // Loads the barcodes of every company SKU of the product so that the other
                    // companies' codes can be compared in memory.
                    Context.LoadPropertiesIfNull(prod, x => x.ProductosEmpresa[0].SKUsEmpresa[0].CodigosBarras);
                    foreach (SKUEmpresa sk in prodEmp.SKUsEmpresa)
                    {
                        var codigosOtrasEmp = new List<CodigoBarra>();
                        // Gathers the barcodes that other companies hold on the same base SKU
                        // (IDSKU); the list can repeat a code that several companies hold.
                        prod.ProductosEmpresa.Where(pe => pe.IDEmpresa != emp.ID).ToList().ForEach(
                            pe => pe.SKUsEmpresa.Where(s => s.IDSKU == sk.IDSKU).ToList().ForEach(
                                s => s.CodigosBarras.ToList().ForEach(
                                    c => codigosOtrasEmp.Add(c))));
                        foreach (var codigo in codigosOtrasEmp)
                        {
                            // Matching is by barcode text only. Each added code joins
                            // sk.CodigosBarras, so a code repeated across companies is added once.
                            var cod = sk.CodigosBarras.Where(x => x.CodigoBarras == codigo.CodigoBarras).FirstOrDefault();
                            if (cod == null)
                            {
                                // The copy keeps only the barcode text and the provider.
                                var newCod = new CodigoBarra() { CodigoBarras = codigo.CodigoBarras, IDProveedor = codigo.IDProveedor };
                                sk.CodigosBarras.Add(newCod);
                                Context.ApplyChanges(newCod);
                                Context.ApplyChanges(sk);
                            }
                        }
                    }
                }
            }
            return new Tuple<int, int>(cantAsignados, cantDesAsignados);
        }
    }
}

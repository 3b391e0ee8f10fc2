/*
 * Lists, for the products matching a filter, how much of each accepted order from the current
 * branch is still to be served, together with the branch's available stock. A single query filters
 * the orders and projects their SKU quantities; each filtered SKU is then paired with every order
 * containing it, giving one item per order and SKU. Each item gets a display label and the
 * theoretical available stock. Items are then grouped by label, destination and order into
 * ServirPedidoPorProductoItem rows, and each row keeps its items as sub-items.
 */
using System.Collections.Generic;
using MileLio.Entities;
using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.SqlServer;
using System.Data.Common;
using MileLio.Commons.Properties;
using MileLio.Common.BL.Model;
using MileLio.Commons.Utils;

using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        public List<ServirPedidoPorProductoItem> GetItemsForServirPedidoPorProducto(ProductoFilterParam filter, bool mostrarSuspendidosPorCredito, DateTime fechaEntregaAnteriorA, DateTime fechaStock)
        {
            // A quality filter is required, and every result row takes its IDCalidad from it.
            if (filter.Calidad == null)
                throw new BusinessException(ExceptionsMsgs.ServirPedidoPorProducto_FiltrarPorCalidad);

            // The date is normalized by GetDateCeiling before it serves as the inclusive upper
            // bound on Fechalimite; orders with no limit date pass regardless of it.
            fechaEntregaAnteriorA = fechaEntregaAnteriorA.GetDateCeiling();

            // Only accepted orders shipped from the current branch are kept; a client order is
            // hidden when its client is suspended, unless mostrarSuspendidosPorCredito is true.
            var qpedidos = Context.EmptyPedidoSet.Include(p => p.SKUs[0].RemitoLineasAbastecidas)
            .Where(p => p.tEstado == (int)EstadosValidacionPedido.Aceptado && p.IDSucursalOrigen == Sucursal.ID &&
                (p.Fechalimite == null || p.Fechalimite <= fechaEntregaAnteriorA) &&
                (p.Cliente == null || mostrarSuspendidosPorCredito || p.Cliente.Suspendido == false));

            // Pending is ordered minus not-to-supply minus supplied, and quantities already on
            // remitos still in Nuevo state are subtracted when items are built. For example,
            // ordered 10, not supplied 2, supplied 3 and 4 on a new remito leave 10-2-3-4 = 1. The
            // double? cast with ?? 0 turns an order SKU with no such lines into 0 rather than a
            // null sum.
            var pedidos = qpedidos.Select(p => new { Pedido = p, SucursalDestino = p.SucursalDestino, Cliente = p.Cliente, SKUs = p.SKUs.Select(x => new
            {
                IDSKUEmpresa = x.IDSKUEmpresa,
                IDPedidoSKU = x.IDPedidoProducto,
                CantidadPendienteSinReservada = (x.CantidadPedida - x.CantidadNoAbastecer) - x.CantidadAbastecida,
                CantidadEnRemitosNuevos = x.RemitoLineasAbastecidas.Where(rSku => rSku.Remito.tEstado == (int)EstadosDocumento.Nuevo).Sum(rSku => (double?)rSku.CantidadEnviar) ?? 0D
            })
            })
            .ToList();

            var items = new List<ServirPedidoPorProductoItemAux>();

            var skus = new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetSKUsEmpresaByFilter(null, null, true, false, filter, null);
            foreach (var sku in skus)
            {
                var pedidosSku = pedidos.Where(p => p.SKUs.Any(skuPedido => skuPedido.IDSKUEmpresa == sku.ID));

                foreach (var pedido in pedidosSku)
                {
                    // Single requires that an order lists each SKU once; a repeated SKU throws.
                    var skuPedido = pedido.SKUs.Single(x => x.IDSKUEmpresa == sku.ID);

                    // The as cast leaves ClienteDestino null when the client is not a
                    // ClienteMayorista, so such rows carry no client fields.
                    var item = new ServirPedidoPorProductoItemAux
                    {
                        SKUEmpresa = sku,
                        Pedido = pedido.Pedido,
                        IDPedidoSKU = skuPedido.IDPedidoSKU,
                        SucursalDestino = pedido.SucursalDestino,
                        ClienteDestino = pedido.Cliente as ClienteMayorista,
                        CantidadPendiente = skuPedido.CantidadPendienteSinReservada - skuPedido.CantidadEnRemitosNuevos,
                    };
                    items.Add(item);
                }
            }

            var itemsSkus = items.Select(x => x.SKUEmpresa).Distinct().ToList();

            var sucursalesIDs = new List<long>();
            sucursalesIDs.Add(Sucursal.ID);

            // Stock is read for the current branch only, so the Single below expects exactly one
            // stock row per SKU and throws on none or several.
            var stockSKU = GetConsultaStockSKUsEmpresa(skuEmpresas: itemsSkus, sucursalesIDs: sucursalesIDs, esDisponibleLoteVencimientos: true, esPendienteIngresarIncluido: true, stockFecha: fechaStock);

            var estructuraUnidadGestion = Context.EstructuraUnidadGestionSet.ToList();
            foreach (var item in items)
            {
                var categoriasFacturacion = estructuraUnidadGestion.Where(x => x.TipoUnidad == (int)TiposUnidadGestion.CategoriaFacturacion).ToList();
                var categoriasCalidad = categoriasFacturacion.Where(x => x.DefineSKU).ToList();
                // The label is the product code, then " - " and each quality-defining billing
                // category value, then the quality code in parentheses; code ABC with one value
                // Rojo and quality 1 gives "ABC - Rojo (1)".
                item.Item = item.SKUEmpresa.ProductoCodigo;

                if (categoriasCalidad.Any())
                {
                    foreach (var cat in categoriasCalidad)
                    {
                        var valor = item.SKUEmpresa.GetValorCategoria(cat.IDCategoria);
                        item.ValoresCategoria.Add(valor);
                        item.Item += " - " + valor.Valor;
                    }
                }

                item.Item += " (" + item.SKUEmpresa.CalidadCod + ")";

                item.Stock = stockSKU.Single(x => x.SKUEmpresaData.ID == item.SKUEmpresa.ID).CantDisponibleTeorica;
            }

            var rs = new List<ServirPedidoPorProductoItem>();

            // Items with the same label, destination client, branch and order merge into one row.
            // IDProducto and ValoresCategoria are taken from the group's first item, while
            // AddSubItem keeps every item.
            var groups = items.GroupBy(x => new
            {
                Item = x.Item,
                Cliente = x.ClienteDestino,
                Sucursal = x.SucursalDestino,
                Pedido = x.Pedido,
            });

            foreach (var group in groups)
            {
                var r = new ServirPedidoPorProductoItem
                {
                    Item = group.Key.Item,
                    IDCalidad = filter.Calidad.ID,
                    IDProducto = group.First().SKUEmpresa.IDProducto,
                    IDPedido = group.Key.Pedido.ID,
                    FechaPedido = group.Key.Pedido.FechaPedido,
                    FechaLimitePedido = group.Key.Pedido.Fechalimite,
                    ValoresCategoria = group.First().ValoresCategoria
                };

                // Client fields and branch fields are each filled only when that destination is
                // present.
                if (group.Key.Cliente != null)
                {
                    r.ClienteDestinoID = group.Key.Cliente.ID;
                    r.ClienteDestinoNombre = group.Key.Cliente.FullNombre;
                    r.ClienteDestinoPrioridad = group.Key.Cliente.PrioridadEntrega;
                    r.ClienteDestinoSuspendido = group.Key.Cliente.Suspendido;
                }

                if (group.Key.Sucursal != null)
                {
                    r.SucursalDestinoID = group.Key.Sucursal.ID;
                    r.SucursalDestinoNombre = group.Key.Sucursal.Nombre;
                    r.SucursalDestinoPrioridad = group.Key.Sucursal.PrioridadEntrega;
                }

                foreach (var pedidoSku in group)
                {
                    r.AddSubItem(pedidoSku);
                }

                rs.Add(r);
            }

            foreach (var group in rs.GroupBy(x => x.Item))
            {
                var par = new { group = group.ToList() };
                par.group.ForEach(item =>
                {
                });
            }

            return rs;
        }
    }
}

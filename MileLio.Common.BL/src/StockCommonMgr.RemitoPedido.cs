/*
 * Builds an in-memory delivery note (Remito) from a processed order, and supplies a lookup helper
 * for per-SKU, per-deposit stock rows. CrearRemitoDePedido checks its arguments and the order's
 * state, then copies header data from the order and from its origin and destination branches. It
 * can then add one line per SKU still pending, and it can pass the result to ValidarStockRemito.
 * FindConsultaStockDeposito works on a dictionary keyed by SKUEmpresa ID, whose lists hold one
 * ConsultaStock per deposit; the stock-at-date calculation fills that dictionary through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Transactions;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons;
using MileLio.Commons.Exceptions;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {

        /// <summary>
        /// Returns the row for idSkuEmpresa whose Deposito equals deposito by ==, or null when
        /// there is none and createIfNull is false. With createIfNull true, a missing row is
        /// created with the deposit, its Sucursal and the SKU ID, and added to the table (creating
        /// the key's list if needed), so later calls return that same object. In that case deposito
        /// must be non-null, because its Sucursal is read.
        /// </summary>
        private MileLio.Common.BL.Model.ConsultaStock FindConsultaStockDeposito(Dictionary<long, List<MileLio.Common.BL.Model.ConsultaStock>> table, long idSkuEmpresa, Deposito deposito, Boolean createIfNull)
        {
            MileLio.Common.BL.Model.ConsultaStock resStock; MileLio.Common.BL.Model.ConsultaStock stockfound;
            if (table.ContainsKey(idSkuEmpresa))
            {
                resStock = table[idSkuEmpresa].Where(cos => cos.Deposito == deposito).FirstOrDefault();
                if (resStock != null || createIfNull == false) return resStock;
                stockfound = new MileLio.Common.BL.Model.ConsultaStock() { Deposito = deposito, Sucursal = deposito.Sucursal, IDSkuEmpresa = idSkuEmpresa };
                table[idSkuEmpresa].Add(stockfound);
                return stockfound;
            }
            else
            {
                if (createIfNull == false) return null;
                stockfound = new MileLio.Common.BL.Model.ConsultaStock() { Deposito = deposito, Sucursal = deposito.Sucursal, IDSkuEmpresa = idSkuEmpresa };
                table.Add(idSkuEmpresa, new List<MileLio.Common.BL.Model.ConsultaStock> { stockfound });
                return stockfound;
            }
        }


        public Int64 GetStockTotalProducto(ProductoEmpresa producto)
        {
            return 0;

        }

        /// <summary>
        /// The remito is only built and returned here; this method does not save it.
        /// </summary>
        public Remito CrearRemitoDePedido(EntityID<Pedido> pedidoId, EntityID<TipoDocumento> tipoDoc, EntityID<Deposito> depositoOrigen, bool createLineas = true, bool validarStock = false)
        {
            if (pedidoId == null) throw new ArgumentNullException("pedidoId");
            if (tipoDoc == null) throw new ArgumentNullException("tipoDoc");
            if (depositoOrigen == null) throw new ArgumentNullException("depositoOrigen");

            var g = new GenericCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);

            // The order is loaded with its SKUs and with the deposits of both branches because the
            // header and lines below read them; an order that is not found is reported as
            // ArgumentNullException.
            var pedido = g.GetEmptyObjectByID<Pedido>(pedidoId.ID, true,
                x => x.SKUs,
                x => x.SucursalDestino.Depositos,
                x => x.SucursalOrigen.Depositos);

            if (pedido == null) throw new ArgumentNullException("pedido");

            // An order must have a destination branch or a client; with both IDs at 0 it is
            // rejected.
            if (pedido.IDSucursalDestino == 0 && pedido.IDCliente == 0)
                throw new ErrorDeProgramacionException("Falta el Destino del Pedido ID: " + pedido.ID);

            if (pedido.EstadoPedido != EstadoPedido.Procesado)
                throw new BusinessException(string.Format(MileLio.Commons.Properties.Messages.Pedido_CrearRemito_InvalidEstado,
                    pedido.EstadoPedido, EstadoPedido.Procesado));

            // DepositoOrigen is set only when depositoOrigen is one of the origin branch's
            // deposits; otherwise it stays null.
            var remito = new Remito
            {
                IDCliente = pedido.IDCliente,
                Descripcion = pedido.Descripcion,
                IDPedido = pedido.ID,
                IDEmpresa = pedido.SucursalOrigen.IDEmpresa,
                IDSucursal = pedido.SucursalOrigen.IDSucursal,
                DepositoOrigen = pedido.SucursalOrigen.Depositos.SingleOrDefault(d => d.ID == depositoOrigen.ID)
            };

            if (pedido.SucursalDestino != null)
            {
                // The first deposit of the destination branch is taken; an order to a client with
                // no destination branch leaves DepositoDestino unset.
                remito.DepositoDestino = pedido.SucursalDestino.Depositos.FirstOrDefault();
            }
            remito.IDTipoDocumento = tipoDoc.ID;
            

            if (createLineas)
            {
                foreach (var s in pedido.SKUs)
                {
                    // Only SKUs with something still pending get a line: pending 0 is skipped, and
                    // pending 4 gives CantidadEnviar 4. IDPedidoSKUAbastece links each line back
                    // to the order SKU it supplies.
                    if (s.CantidadPendiente > 0)
                    {
                        remito.Lineas.Add(new RemitoLinea
                        {
                            IDSKUEmpresa = s.IDSKUEmpresa,
                            CantidadEnviar = s.CantidadPendiente,
                            IDPedidoSKUAbastece = s.ID,
                            EsSaldo = s.EsSaldo
                        });
                    }
                }
            }
            // Called after the lines are added, so it receives the filled remito; with
            // createLineas false it receives a remito without lines.
            if (validarStock) ValidarStockRemito(remito, depositoOrigen);

            return remito;
        }

    }

}

/*
 * Holds one row of data for serving an order by product. A row carries the selected SKU, a
 * destination branch and a wholesale client, the Pedido, an item text, the stock, the pending
 * quantity, the order line ID and the category values. Every member is a plain get/set pair over a
 * backing field, with no checks.
 */
using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class ServirPedidoPorProductoItemAux
    {
        private SKUEmpresaSelectionData _skuEmpresa;
        public SKUEmpresaSelectionData SKUEmpresa
        {
            get { return _skuEmpresa; }
            set { _skuEmpresa = value; }
        }
        private Sucursal _sucursalDestino;
        public Sucursal SucursalDestino
        {
            get { return _sucursalDestino; }
            set { _sucursalDestino = value; }
        }
        private ClienteMayorista _clienteDestino;
        public ClienteMayorista ClienteDestino
        {
            get { return _clienteDestino; }
            set { _clienteDestino = value; }
        }
        private Pedido _pedido;
        public Pedido Pedido
        {
            get { return _pedido; }
            set { _pedido = value; }
        }
        private string _item;
        public string Item
        {
            get { return _item; }
            set { _item = value; }
        }
        /// <summary>
        /// Stock and CantidadPendiente are doubles, so they can hold fractional quantities.
        /// </summary>
        private double _stock;
        public double Stock
        {
            get { return _stock; }
            set { _stock = value; }
        }
        private double _cantidadPendiente;
        public double CantidadPendiente
        {
            get { return _cantidadPendiente; }
            set { _cantidadPendiente = value; }
        }
        private long _iDPedidoSKU;
        public long IDPedidoSKU
        {
            get { return _iDPedidoSKU; }
            set { _iDPedidoSKU = value; }
        }
        private List<TuplaCategoriaValor> _valoresCategoria;
        public List<TuplaCategoriaValor> ValoresCategoria
        {
            get { return _valoresCategoria; }
            set { _valoresCategoria = value; }
        }

        /// <summary>
        /// Only ValoresCategoria is created here, so it starts as an empty list. The reference
        /// fields start null and the numeric fields start at zero.
        /// </summary>
        public ServirPedidoPorProductoItemAux()
        {
            ValoresCategoria = new List<TuplaCategoriaValor>();
        }
    }
}

/*
 * Collects, for one order and destination, the per-size pending quantities, stock and order-SKU
 * IDs of a product, filled one SKU at a time through AddSubItem. Cantidades can be edited and
 * restored from CantidadesOriginales, and Remitido notifies bound listeners. SKUPrecioEdit derives
 * a tax-inclusive price. SKUPrecioEditContainer maps price-list IDs to SKUPrecioEdit entries for
 * one SKU.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;

using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL.ParamObjects
{
    public class ServirPedidoPorProductoItem : INotifyPropertyChanged
    {
        private bool _Remitido;

        #region Datos de destino
        public long? SucursalDestinoID { get; set; }
        public string SucursalDestinoNombre { get; set; }
        public int? SucursalDestinoPrioridad { get; set; }
        public long? ClienteDestinoID { get; set; }
        public string ClienteDestinoNombre { get; set; }
        public int? ClienteDestinoPrioridad { get; set; }
        public bool ClienteDestinoSuspendido { get; set; }
        #endregion

        #region Datos del pedido
        public long IDPedido { get; set; }
        public DateTime? FechaPedido { get; set; }
        public DateTime? FechaLimitePedido { get; set; }
        #endregion

        public long IDProducto { get; set; }
        public string Item { get; set; }

        public long IDCalidad { get; set; }

        //Propiedades adicionales
        public string Destino {
            // A client name is returned whenever ClienteDestinoID has a value, even if that name
            // is null; otherwise the branch name is used.
            get { return ClienteDestinoID.HasValue ? ClienteDestinoNombre : SucursalDestinoNombre; }
        }
        public int Prioridad 
        { 
            get 
            {
                // Branch priority wins over client priority, and 0 is used when neither is set.
                // For example, branch null and client 3 gives 3.
                if (SucursalDestinoPrioridad.HasValue)
                    return SucursalDestinoPrioridad.Value;
                else if(ClienteDestinoPrioridad.HasValue)
                    return ClienteDestinoPrioridad.Value;
                else
                    return 0;
            }
        }

        public List<TuplaCategoriaValor> ValoresCategoria { get; set; }

        public List<ServirPedidoPorProductoItem> Group { get; set; }
        /// <summary>
        /// Rebuilt on every read. Stock per size code is merged across Group, and the first item
        /// that has a code wins. Group must not be null. Each item's Stock must hold every key in
        /// its Talles, or the indexer throws; AddSubItem fills both together.
        /// </summary>
        public Dictionary<string, double> GroupStock { 
            get
            {
                var dic = new Dictionary<string, double>();

                foreach (ServirPedidoPorProductoItem item in Group)
	            {
		             foreach (var talle in item.Talles)
                     {
                         if (!dic.ContainsKey(talle.Key))
                             dic.Add(talle.Key, item.Stock[talle.Key]);
                     }
	            }

                return dic;
            }
        }

        public Dictionary<string, string> Talles { get; set; }
        public Dictionary<string, double> CantidadesOriginales { get; set; }
        public Dictionary<string, double> Cantidades { get; set; }
        public Dictionary<string, double> Stock { get; set; }
        public Dictionary<long, long> IDsPedidoSKU { get; set; }

        public bool Remitido {
            get
            {
                return _Remitido;
            }
            set
            {
                _Remitido = value;
                RaisePropertyChanged("Remitido");
            }
        }


        /// <summary>
        /// The dictionaries are created here so that AddSubItem can write to them at once; Group
        /// and ValoresCategoria stay null.
        /// </summary>
        public ServirPedidoPorProductoItem()
        {
            this.CantidadesOriginales = new Dictionary<string, double>();
            this.Cantidades = new Dictionary<string, double>();
            this.Talles = new Dictionary<string, string>();
            this.Stock = new Dictionary<string, double>();

            this.IDsPedidoSKU = new Dictionary<long, long>();
        }

        /// <summary>
        /// Entries are keyed by size code. A later SKU with the same code overwrites stock and both
        /// quantities, but the first size name is kept. Cantidades is reset to the pending amount,
        /// so earlier edits for that size are lost. IDsPedidoSKU maps the company SKU ID to the
        /// order-SKU ID.
        /// </summary>
        internal void AddSubItem(ServirPedidoPorProductoItemAux sku)
        {
            var codTalle = sku.SKUEmpresa.Talle.Codigo;
            var nombreTalle = sku.SKUEmpresa.Talle.Nombre;
            var stock = sku.Stock;
            var cantidad = sku.CantidadPendiente;

            if (!Talles.ContainsKey(codTalle))
                Talles.Add(codTalle, nombreTalle);

            if (!Stock.ContainsKey(codTalle))
                Stock.Add(codTalle, stock);
            else
                Stock[codTalle] = stock;

            if (!CantidadesOriginales.ContainsKey(codTalle))
                CantidadesOriginales.Add(codTalle, cantidad);
            else
                CantidadesOriginales[codTalle] = cantidad;

            if (!Cantidades.ContainsKey(codTalle))
                Cantidades.Add(codTalle, cantidad);
            else
                Cantidades[codTalle] = cantidad;

            if (!IDsPedidoSKU.ContainsKey(sku.SKUEmpresa.ID))
                IDsPedidoSKU.Add(sku.SKUEmpresa.ID, sku.IDPedidoSKU);
            else
                IDsPedidoSKU[sku.SKUEmpresa.ID] = sku.IDPedidoSKU;
        }

        /// <summary>
        /// Restores the pending amount for one size after an edit; a code missing from either
        /// dictionary leaves everything unchanged.
        /// </summary>
        public void ResetCantidad(string talleCod)
        {
            if (Cantidades.ContainsKey(talleCod) && CantidadesOriginales.ContainsKey(talleCod))
                Cantidades[talleCod] = CantidadesOriginales[talleCod];
        }

        #region INotifyPropertyChanged  Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string property)
        {
            // The null check skips raising the event when nothing is subscribed.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
        #endregion
    }

    public class SKUPrecioEdit
    {

        public long IDPrecioSKU { get; set; }
        public long IDListaPrecio { get; set; }
        public decimal Precio { get; set; }
        public bool EsHeredado { get; set; }
        public string ListaPrecio { get; set; }
        public long IDSKUEmpresa { get; set; }
        public SKUEmpresaSelectionData SKU { get; set; }

        /// <summary>
        /// The tax rate is a percentage, and SKU must be set. For example, Precio 100 and tasa 21
        /// give 100 × 1.21 = 121.
        /// </summary>
        public decimal PrecioIVAInc
        {
            get
            {
                double tasa = this.SKU.ImpuestoTasa;
                return this.Precio * (1+(decimal)tasa/100);
            }
        }
    }
    public class SKUPrecioEditContainer
    {

        /// <summary>
        /// Keyed by price-list ID; 5 is only the initial capacity.
        /// </summary>
        Dictionary<long, SKUPrecioEdit> Precios { get; set; }
        public long IDSKUEmpresa { get; set; }
        public SKUPrecioEditContainer(long idSKUEmpresa)
        {
            this.IDSKUEmpresa = idSKUEmpresa;
            this.Precios = new Dictionary<long,SKUPrecioEdit>(5);
        }

        public void SetPrecio(long idListaPrecio, SKUPrecioEdit precio)
        {
            // Dictionary.Add throws ArgumentException if this price list already has an entry.
            this.Precios.Add(idListaPrecio, precio);
        }

        public SKUPrecioEdit GetPrecio(long idListaPrecio)
        {
            if (this.Precios.ContainsKey(idListaPrecio))
                return this.Precios[idListaPrecio];
            else
                return null;
        }

        public SKUEmpresaSelectionData GetSKUData()
        {
            // Returns the SKU of whichever entry the dictionary enumerates first, or null when no
            // price has been set.
            if (this.Precios.Any())
                return Precios.First().Value.SKU;
            else
                return null;
        }
    }
}

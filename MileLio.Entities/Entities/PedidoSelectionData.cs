/*
 * Flattens a Pedido into display fields with derived strings for the internal number and
 * destination; the nested PedidoLineaSelectionData holds each line's SKU code, quantity and SKU
 * id.
 */
using System;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class PedidoSelectionData : EntitySelectionData<Pedido>
    {
        public string VersionApp { get; set; }
		public string SerieInterna { get; set; }
		public long NumeroInterno { get; set; }
		public string SerieYNroInterno
		{
			// "P" and 42 give "P-42"; an empty or null series gives "" whatever the number.
			get { return string.IsNullOrEmpty(SerieInterna) ? "" : string.Format("{0}-{1}", SerieInterna, NumeroInterno); }
		}
		public string SucursalOrigen { get; set; }
		public string SucursalDestino { get; set; }
		public string Cliente { get; set; }
		public string Destino
		{
			get
			{
				// Cliente wins whenever it is not null, even if empty; otherwise SucursalDestino,
				// or "" when both are null.
				return Cliente ?? (SucursalDestino == null ? "" : SucursalDestino);
			}
		}
		public DateTime? FechaPedido { get; set; }
		public DateTime? FechaLimite { get; set; }
		public EstadoPedido EstadoPedido { get; set; }
		public long IDSucursalOrigen { get; set; }

        public class PedidoLineaSelectionData : EntitySelectionData<PedidoSKU>
        {
		    public string CodigoSKU { get; set; }
		    public double Cantidad { get; set; }
		    public long IDSKUEmpresa { get; set; }
        }
    }
}

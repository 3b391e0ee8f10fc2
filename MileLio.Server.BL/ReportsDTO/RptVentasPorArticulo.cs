/*
 * Holds one item's sales for a company SKU, branch and currency, with cost, tax, unit price and
 * last sale date; units here are fractional, unlike RptResumenVentas.
 */
using System;

namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Ventas de un artículo (SKU de empresa) en una sucursal y moneda.</summary>
    public class RptVentasPorArticulo
    {
        public long IDSkuEmpresa { get; set; }
        public long IDSucursal { get; set; }
        public long MonedaID { get; set; }
        public double Unidades { get; set; }
        public decimal Importe { get; set; }
        public decimal CostoVenta { get; set; }
        public decimal Impuesto { get; set; }
        public decimal PrecioUnitario { get; set; }
        public bool EsSaldoVenta { get; set; }
        public DateTime UltimaVenta { get; set; }
    }
}

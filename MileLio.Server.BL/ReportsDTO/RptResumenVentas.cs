/*
 * Holds one branch's sales in one currency as a flat report row, with company, branch and currency
 * names beside their IDs; units are whole counts.
 */
namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Ventas de una sucursal en una moneda.</summary>
    public class RptResumenVentas
    {
        public long EmpresaID { get; set; }
        public string EmpresaNombre { get; set; }
        public long SucursalID { get; set; }
        public string SucursalNombre { get; set; }
        public string SucursalCodigo { get; set; }
        public decimal Importe { get; set; }
        public long Unidades { get; set; }
        public long MonedaID { get; set; }
        public string MonedaNombre { get; set; }
        public string MonedaSimbolo { get; set; }
    }
}

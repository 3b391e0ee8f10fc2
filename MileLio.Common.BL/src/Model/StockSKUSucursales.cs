using System.Collections.Generic;

namespace MileLio.Common.BL.Model
{
    /// <summary>
    /// El stock de un SKU en las otras sucursales: cantidad por ID de sucursal.
    /// </summary>
    public class StockSKUSucursales
    {
        public long IDSkuEmpresa { get; set; }
        public Dictionary<long, decimal> CantidadPorSucursal { get; set; }

        public StockSKUSucursales()
        {
            CantidadPorSucursal = new Dictionary<long, decimal>();
        }
    }
}

/*
 * Pairs a SKU with its price and tax rate, and computes the price with tax once, when it is built.
 */
using System;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class PrecioRealSKU
    {
        public SKUEmpresa SKUEmpresa { get; set; }
        public decimal Precio { get; set; }
        public double Impuesto { get; set; }
        public decimal PrecioMasIVA { get; set; }
        public PrecioRealSKU(SKUEmpresa sku, decimal precio, double impuesto)
        {
            Precio = precio;
            SKUEmpresa = sku;
            Impuesto = impuesto;
            // Applies the tax as a percentage; for example, a price of 100 with a tax of 22 gives
            // 122.
            PrecioMasIVA = Precio * (1 + Convert.ToDecimal(Impuesto / 100));
        }
        public PrecioRealSKU(SKUEmpresa sku, decimal? precio, double impuesto)
        {
            // With a null price nothing is assigned, so SKUEmpresa stays null and all amounts stay
            // zero.
            if (precio != null)
            {
                Precio = precio.Value;
                SKUEmpresa = sku;
                Impuesto = impuesto;
                PrecioMasIVA = Precio * (1 + Convert.ToDecimal(Impuesto / 100));
            }
        }
    }
}

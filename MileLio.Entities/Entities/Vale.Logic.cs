using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>El vale que genera una factura se suma a ella como una línea más.</summary>
    public partial class Vale : IFacturaLinea
    {
        /// <summary>Un vale se imprime con una sola línea.</summary>
        public int CantLineas { get { return 1; } }

        /// <summary>El impuesto incluido en el monto del vale.</summary>
        public decimal MontoImpuestos { get { return MontoIVAInc - MontoSinIVA; } }

        /// <summary>Precio sin impuestos del vale como línea de factura.</summary>
        public decimal PrecioUnitario { get { return MontoSinIVA; } }

        private decimal? _totalLinea;

        bool IFacturaLinea.IsValeMedioPago { get { return false; } }
        bool IFacturaLinea.IsValeAutoGenerado { get { return true; } }
        decimal IFacturaLinea.Impuesto { get { return ImpuestoIVA != null ? (decimal)ImpuestoIVA.Tasa : 0; } }
        decimal IFacturaLinea.ImporteLinea { get { return MontoSinIVA; } }
        decimal IFacturaLinea.PrecioLineaImpuestoInc { get { return MontoIVAInc; } }
        double IFacturaLinea.DescuentoPromoReglas { get { return 0; } }
        decimal IFacturaLinea.Descuento { get { return 0; } }
        decimal IFacturaLinea.TotalLinea { get { return (decimal)(_totalLinea ?? (MontoIVAInc as decimal? ?? 0)); } set { _totalLinea = value; } }
    }
}

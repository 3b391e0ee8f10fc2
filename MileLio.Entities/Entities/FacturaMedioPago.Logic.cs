using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>Un vale usado para pagar cuenta como línea que resta de la factura.</summary>
    public partial class FacturaMedioPago : IFacturaLinea
    {
        bool IFacturaLinea.IsValeMedioPago { get { return Vale != null; } }
        bool IFacturaLinea.IsValeAutoGenerado { get { return false; } }
        decimal IFacturaLinea.Impuesto { get { return Vale != null && Vale.ImpuestoIVA != null ? (decimal)Vale.ImpuestoIVA.Tasa : 0; } }
        decimal IFacturaLinea.ImporteLinea { get { return Vale != null ? Vale.MontoSinIVA : 0; } }
        decimal IFacturaLinea.PrecioLineaImpuestoInc { get { return Vale != null ? Vale.MontoIVAInc : 0; } }
        double IFacturaLinea.DescuentoPromoReglas { get { return 0; } }
        decimal IFacturaLinea.Descuento { get { return 0; } }
        decimal IFacturaLinea.TotalLinea { get { return (decimal)(Monto as decimal? ?? 0); } set { } }

        /// <summary>Promoción financiera elegida en la factura que se está armando, antes de guardarla.</summary>
        public PromocionFinanciera PromocionFinancieraTemp { get; set; }

        /// <summary>Plan de pagos elegido en la factura que se está armando, antes de guardarlo.</summary>
        public PlanPagos PlanPagosTemp { get; set; }

        /// <summary>Vale de crédito usado para pagar en la factura que se está armando, antes de guardarla.</summary>
        public Vale ValeTemp { get; set; }

        /// <summary>El tipo (efectivo, cheque, tarjeta, vale...) del tipo de medio de pago.</summary>
        public TipoMPago TipoMPago { get { return TipoMedioPago.TipoMPago; } }

        /// <summary>Parte del interés de la tarjeta que paga el cliente: lo que no absorben el banco ni la empresa.</summary>
        public decimal TarjetaCreditoMontoAbsInteresCliente
        {
            get { return (TarjetaCreditoMontoInteres ?? 0) - (TarjetaCreditoMontoAbsInteresBanco ?? 0) - (TarjetaCreditoMontoAbsInteresEmpresa ?? 0); }
        }
    }
}

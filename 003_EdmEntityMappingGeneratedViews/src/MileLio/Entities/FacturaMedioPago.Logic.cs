using MileLio.Commons.Interfaces;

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
        decimal? IFacturaLinea.TotalLinea { get { return Monto; } set { } }
    }
}

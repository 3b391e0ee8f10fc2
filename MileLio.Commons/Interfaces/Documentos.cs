namespace MileLio.Commons.Interfaces
{
    // Los documentos tal como los reciben las impresoras (Imprimible) y los reportes.

    public interface IDocumentoSelectionData
    {
    }

    public interface IRemito : IDocumentoSelectionData
    {
    }

    public interface IFactura : IDocumentoSelectionData
    {
    }

    public interface IVale : IDocumentoSelectionData
    {
    }

    /// <summary>
    /// Una línea de factura tal como se suman los totales: un artículo, un vale usado como medio de
    /// pago o el vale que la factura genera.
    /// </summary>
    public interface IFacturaLinea
    {
        bool IsValeMedioPago { get; }
        bool IsValeAutoGenerado { get; }
        decimal Impuesto { get; }
        decimal ImporteLinea { get; }
        decimal PrecioLineaImpuestoInc { get; }
        double DescuentoPromoReglas { get; }
        decimal Descuento { get; }
        decimal TotalLinea { get; set; }
    }

    public interface IRemitoLinea
    {
        long IDSKUEmpresa { get; }
        double Cantidad { get; }
        decimal? ImporteLinea { get; }
        decimal? TotalImpuestos { get; }
        decimal? TotalLinea { get; }
    }

    public interface IPropiedadExternaFactura
    {
    }
}

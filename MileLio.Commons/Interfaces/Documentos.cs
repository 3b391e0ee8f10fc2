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

    public interface IRemitoLinea
    {
        double Cantidad { get; }
        decimal? ImporteLinea { get; }
        decimal? TotalImpuestos { get; }
        decimal? TotalLinea { get; }
    }

    public interface IPropiedadExternaFactura
    {
    }
}

namespace MileLio.Entities
{
    /// <summary>
    /// Un diseño de reporte, guardado en la base (ReporteLayout) o no.
    /// </summary>
    public interface IReporteLayout
    {
    }
}

namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Avance de una sucursal hacia un objetivo (ObjetivoSucursal).</summary>
    public class RptObjetivoSucursal
    {
    }
}

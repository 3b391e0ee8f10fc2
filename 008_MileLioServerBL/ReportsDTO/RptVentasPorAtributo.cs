namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Ventas agrupadas por una categoría (atributo) de una unidad de gestión.</summary>
    public class RptVentasPorAtributo
    {
    }
}

using DevExpress.XtraReports.UI;

namespace MileLio.Reports.ListadosOperativos
{
    /// <summary>Reporte de cierre de caja (Z): su DataSource es una lista de CierreDeCajaData.</summary>
    public class CierreDeCajaReport : XtraReport
    {
    }
}

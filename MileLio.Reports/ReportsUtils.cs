/*
 * Feeds a stored report layout to a DevExpress XtraReport through a memory stream that is disposed
 * after loading; a null array becomes an empty stream.
 */
using System.IO;
using DevExpress.XtraReports.UI;

namespace MileLio.Reports
{
    public static class ReportsUtils
    {
        /// <summary>Carga en el reporte un layout guardado (ReporteLayout.Layout).</summary>
        public static void LoadLayout(byte[] layout, XtraReport reporte)
        {
            using (var stream = new MemoryStream(layout ?? new byte[0]))
            {
                reporte.LoadLayout(stream);
            }
        }
    }
}

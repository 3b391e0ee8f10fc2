using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace MileLio.Reports.Documentos
{
    /// <summary>
    /// Reporte de un documento: se le da el documento como DataSource y el número y texto de la vía
    /// que se imprime (parámetros NroVia y TextoVia).
    /// </summary>
    public abstract class DocumentoReport : XtraReport
    {
        protected DocumentoReport()
        {
            Parameters.Add(new Parameter { Name = "NroVia", Value = 1 });
            Parameters.Add(new Parameter { Name = "TextoVia", Value = "" });
        }
    }

    public class FacturaReport : DocumentoReport
    {
    }

    public class ValeReport : DocumentoReport
    {
    }

    public class RemitoReport : DocumentoReport
    {
    }

    public class PedidoReport : DocumentoReport
    {
    }
}

using System.Collections.Generic;
using System.Globalization;
using System.Text;
using MileLio.Printing;
using MileLio.Reports.ListadosOperativos.Adapters;

namespace MileLio.Reports.ListadosOperativos
{
    /// <summary>
    /// Imprime el cierre Z de un arqueo en una impresora de tickets EPL: el tipo y la fecha del arqueo
    /// y, por cada valor arqueado, lo recaudado, lo rendido y la diferencia.
    /// </summary>
    public static class ImpresionCierreZ_EPL
    {
        private const int Interlineado = 30;

        public static void PrintCierreZ(CierreDeCajaData data, string nombreImpresoraSistema)
        {
            var lineas = new List<string> { "CIERRE Z", data.TipoArqueoTxt };
            if (data.CierreActual != null)
                lineas.Add(data.CierreActual.Fecha.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture));
            foreach (var v in data.ValoresArqueados)
            {
                lineas.Add(v.NombreValorArqueo + " " + v.Moneda);
                lineas.Add(string.Format(CultureInfo.InvariantCulture, "Rec {0:0.00} Rend {1:0.00} Dif {2:0.00}", v.Recaudado, v.Rendido, v.Diferencia));
            }

            var epl = new StringBuilder();
            epl.Append("\nN\n");
            int y = 10;
            foreach (var linea in lineas)
            {
                epl.AppendFormat("A10,{0},0,3,1,1,N,\"{1}\"\n", y, (linea ?? "").Replace("\\", "\\\\").Replace("\"", "\\\""));
                y += Interlineado;
            }
            epl.Append("P1\n");

            RawPrinter.SendStringToPrinter(nombreImpresoraSistema, epl.ToString());
        }
    }
}

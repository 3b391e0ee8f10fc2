// Stand-in for a mall's sales system, the outside program that an IShopping plug-in DLL connects the
// point of sale to (the plug-in is named by the parameters EXEC_PROG_AFTER_FACTURA and
// EXEC_PROG_AFTER_CIERRE_CAJA: their value's code is the plug-in's CodeName). It accepts every report
// it is sent and keeps it, with the parameters it came with, and answers null: nothing to report.
using System.Collections.Generic;
using System.Data.Common;
using MileLio.Commons.Interfaces;

namespace Shopping
{
    public class SistemaShopping : IShopping
    {
        public const string Nombre = "SHOPPING";

        private static readonly List<Reporte> recibidos = new List<Reporte>();

        /// <summary>Lo recibido hasta ahora, en orden.</summary>
        public static List<Reporte> Recibidos
        {
            get { lock (recibidos) return new List<Reporte>(recibidos); }
        }

        public string CodeName { get { return Nombre; } }

        public string ReportarVenta(IFactura factura, bool isRollbackFactura, string parametros, List<IMapeoCodigosSistema> mapeos, DbConnection conexion)
        {
            return Recibir(isRollbackFactura ? "ANULACION_VENTA" : "VENTA", factura, parametros);
        }

        public void ReportarCierreCaja(IArqueoCaja cierre, string parametros, List<IMapeoCodigosSistema> mapeos, DbConnection conexion)
        {
            Recibir("CIERRE", cierre, parametros);
        }

        public string ReportarAnulacionFormulario(object anulacion, string parametros, List<IMapeoCodigosSistema> mapeos, DbConnection conexion)
        {
            return Recibir("ANULACION_FORMULARIO", anulacion, parametros);
        }

        private static string Recibir(string tipo, object dato, string parametros)
        {
            lock (recibidos) recibidos.Add(new Reporte { Tipo = tipo, Dato = dato, Parametros = parametros });
            return null;
        }
    }

    /// <summary>Un informe recibido: su tipo, lo informado y los parámetros del local.</summary>
    public class Reporte
    {
        public string Tipo { get; set; }
        public object Dato { get; set; }
        public string Parametros { get; set; }
    }
}

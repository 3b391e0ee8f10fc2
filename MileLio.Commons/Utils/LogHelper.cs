using System;
using System.Diagnostics;

namespace MileLio.Commons.Utils
{
    public static class LogHelper
    {
        /// <summary>
        /// Deja en el log (Trace) una excepción que no se pudo manejar y devuelve el código con que se
        /// registró y el mensaje para mostrar.
        /// </summary>
        public static Tuple<string, string> LogUnhandledException(Exception ex, string mensaje = null)
        {
            string codigo = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            Trace.TraceError("[{0}] {1}{2}", codigo, mensaje == null ? "" : mensaje + ": ", ex);
            return Tuple.Create(codigo, mensaje ?? ex.Message);
        }
    }
}

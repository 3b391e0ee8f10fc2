using System.Diagnostics;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Avisos al soporte. Aquí no hay servidor de correo: el mail no se envía, se escribe en el log (Trace).
    /// </summary>
    public static class MailUtils
    {
        public static void SendMailToSupport(string body, string subject, bool isInfo = false)
        {
            var texto = "Mail a soporte" + (isInfo ? " (info)" : "") + ": " + subject + "\n" + body;
            if (isInfo) Trace.TraceInformation(texto);
            else Trace.TraceWarning(texto);
        }
    }
}

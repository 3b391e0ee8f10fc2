using System.Configuration;
using System.Net.Configuration;
using System.Net.Mail;
using MileLio.Commons.Properties;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Avisos al soporte. El mail sale por el servidor SMTP que configura el programa (system.net/mailSettings);
    /// la dirección del soporte es el appSetting "MailSoporte".
    /// </summary>
    public static class MailUtils
    {
        public static void SendMailToSupport(string body, string subject, bool isInfo = false)
        {
            var config = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (var mail = new MailMessage())
            using (var smtp = new SmtpClient())
            {
                // Mono no toma de la configuración el remitente ni el modo de envío
                mail.From = new MailAddress(config.From);
                smtp.DeliveryMethod = config.DeliveryMethod;
                smtp.PickupDirectoryLocation = config.SpecifiedPickupDirectory.PickupDirectoryLocation;

                mail.To.Add(PropertiesManager.GetStaticApplicationProperty("MailSoporte"));
                // El asunto de un mail no admite saltos de línea
                mail.Subject = subject.Replace("\r", " ").Replace("\n", " ");
                mail.Body = body;
                mail.Priority = isInfo ? MailPriority.Normal : MailPriority.High;
                smtp.Send(mail);
            }
        }
    }
}

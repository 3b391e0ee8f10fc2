using System;
using MileLio.Commons.Properties;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Las aplicaciones que usan la biblioteca.
    /// </summary>
    public enum ApplicationID
    {
        Sales
    }

    public static class ApplicationHelper
    {
        /// <summary>
        /// La aplicación que corre, según el appSettings "ApplicationID" del programa; null si no lo dice.
        /// </summary>
        public static ApplicationID? GetCurrentApplication()
        {
            ApplicationID id;
            return Enum.TryParse(PropertiesManager.GetStaticApplicationProperty("ApplicationID"), out id) ? id : (ApplicationID?)null;
        }
    }
}

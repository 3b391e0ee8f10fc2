using System.Configuration;

namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Lee la configuración del programa que usa la biblioteca (su App.config).
    /// </summary>
    public static class PropertiesManager
    {
        /// <summary>
        /// La cadena de conexión "MileLioEntities" del programa.
        /// </summary>
        public static string GetConnectionString()
        {
            var cs = ConfigurationManager.ConnectionStrings["MileLioEntities"];
            return cs == null ? null : cs.ConnectionString;
        }

        /// <summary>
        /// Un valor de appSettings del programa (null si no está).
        /// </summary>
        public static string GetStaticApplicationProperty(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}

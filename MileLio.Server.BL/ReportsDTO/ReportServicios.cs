using MileLio.Commons.Properties;

namespace MileLio.Server.BL.Model.ReportsDTO
{
    public static class ReportServicios
    {
        /// <summary>
        /// ID de la moneda a la que se convierten los importes de los reportes históricos: la
        /// propiedad de aplicación "MonedaPorMonedaBase".
        /// </summary>
        public static long MonedaPorMonedaBase
        {
            get { return long.Parse(PropertiesManager.GetStaticApplicationProperty("MonedaPorMonedaBase")); }
        }
    }
}

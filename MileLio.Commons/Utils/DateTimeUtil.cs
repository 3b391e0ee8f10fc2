using System;
using System.Globalization;

namespace MileLio.Commons.Utils
{
    public static class DateTimeUtil
    {
        /// <summary>
        /// Lee una fecha escrita día/mes/año (año de 2 o 4 cifras); null si el texto está vacío o no es una fecha.
        /// </summary>
        public static DateTime? ParseDayMonthYear(this string s)
        {
            DateTime fecha;
            if (s != null && DateTime.TryParseExact(s.Trim(), new[] { "d/M/yy", "d/M/yyyy" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out fecha))
                return fecha;
            return null;
        }
    }
}

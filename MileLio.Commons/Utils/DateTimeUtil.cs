using System;
using System.Globalization;

namespace MileLio.Commons.Utils
{
    public static class DateTimeUtil
    {
        public static DateTime GetMinDate() { return new DateTime(1753, 1, 1); }

        public static DateTime GetMaxDate() { return new DateTime(9999, 12, 31, 23, 59, 59); }

        public static DateTime FirstHourOfDate(DateTime fecha) { return fecha.Date; }

        public static DateTime LastSecondOfDate(DateTime fecha) { return fecha.Date.AddSeconds(24 * 60 * 60 - 1); } // sin pasar por el día siguiente, que no existe después de la mayor fecha

        /// <summary>
        /// Comienzo del día de la fecha (o null sin fecha).
        /// </summary>
        public static DateTime? GetDateFloor(DateTime? fecha) { return fecha == null ? (DateTime?)null : fecha.Value.Date; }

        public static DateTime GetDateFloor(DateTime fecha) { return fecha.Date; }

        /// <summary>El último segundo del día de la fecha.</summary>
        public static DateTime GetDateCeiling(this DateTime fecha) { return LastSecondOfDate(fecha); }

        /// <summary>
        /// Comienzo del día de la fecha, o la menor fecha que guarda la base si no hay fecha.
        /// </summary>
        public static DateTime GetDateFloorOrMinDate(this DateTime? fecha) { return fecha == null ? GetMinDate() : fecha.Value.Date; }

        /// <summary>
        /// Último segundo del día de la fecha, o la mayor fecha si no hay fecha.
        /// </summary>
        public static DateTime GetDateCeilingOrMaxDate(this DateTime? fecha) { return fecha == null ? GetMaxDate() : LastSecondOfDate(fecha.Value); }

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

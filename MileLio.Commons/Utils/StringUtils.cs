using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace MileLio.Commons.Utils
{
    public static class StringUtils
    {
        /// <summary>
        /// string.Format con la cultura invariante, para que los números queden con punto decimal en SQL y mensajes.
        /// </summary>
        public static string FormatString(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static string TrimOrEmpty(string s)
        {
            return s == null ? "" : s.Trim();
        }

        public static bool IsNullOrEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNullOrWhiteSpace(this string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// Quita los acentos y demás marcas de las letras (á -> a, ñ -> n).
        /// </summary>
        public static string ToUniversalCharacters(this string s)
        {
            var letras = s.Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark);
            return new string(letras.ToArray()).Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Quita los caracteres de control (\n, \r, \t, ...).
        /// </summary>
        public static string RemoveEscapeCharacters(this string s)
        {
            return new string(s.Where(c => !char.IsControl(c)).ToArray());
        }

        /// <summary>
        /// Si los dos textos son iguales sin contar mayúsculas ni espacios alrededor (null cuenta como vacío).
        /// </summary>
        public static bool EqualsIgnoreCaseTrimmed(string a, string b)
        {
            return string.Equals(TrimOrEmpty(a), TrimOrEmpty(b), System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Los elementos como texto, unidos por el separador ({1, 2, 3} con "," da "1,2,3").
        /// </summary>
        public static string Flatten<T>(this IEnumerable<T> items, string separator)
        {
            return string.Join(separator, items);
        }

        /// <summary>
        /// Los textos separados por coma, para los mensajes de diagnóstico.
        /// </summary>
        public static string ParamsToString(this string[] items)
        {
            return items == null ? "" : string.Join(", ", items);
        }

        public static string QuitSpaces_Dots_Dash(this string s)
        {
            return new string(s.Where(c => c != ' ' && c != '.' && c != '-').ToArray());
        }

        /// <summary>
        /// El texto del valor; vacío si no hay valor.
        /// </summary>
        public static string ToStringOrEmpty(object o)
        {
            return o == null ? "" : o.ToString();
        }

        /// <summary>
        /// El texto, o el valor por defecto si el texto es null o vacío.
        /// </summary>
        public static string DefaultIfNullOrEmpty(this string s, string valorDefecto)
        {
            return string.IsNullOrEmpty(s) ? valorDefecto : s;
        }
    }
}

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

        /// <summary>
        /// True si la lista es null o no tiene elementos.
        /// </summary>
        public static bool IsEmpty<T>(this IEnumerable<T> list)
        {
            return list == null || !list.Any();
        }

        /// <summary>
        /// Los elementos como texto, unidos por el separador ("a,b,c").
        /// </summary>
        public static string Flatten<T>(this IEnumerable<T> list, string separador)
        {
            return list == null ? "" : string.Join(separador, list.Select(x => ToStringOrEmpty(x)));
        }

        /// <summary>
        /// ToString del valor, o "" si es null.
        /// </summary>
        public static string ToStringOrEmpty(object o)
        {
            return o == null ? "" : o.ToString();
        }

        /// <summary>
        /// Compara los textos sin distinguir mayúsculas ni los espacios de los extremos; null vale como "".
        /// </summary>
        public static bool EqualsIgnoreCaseTrimmed(string s1, string s2)
        {
            return string.Equals(TrimOrEmpty(s1), TrimOrEmpty(s2), System.StringComparison.OrdinalIgnoreCase);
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
        /// El texto, o el valor por defecto si el texto es null o vacío.
        /// </summary>
        public static string DefaultIfNullOrEmpty(this string s, string valorDefecto)
        {
            return string.IsNullOrEmpty(s) ? valorDefecto : s;
        }
    }
}

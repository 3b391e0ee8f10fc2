using System.Globalization;
using System.Linq;
using System.Text;

namespace MileLio.Commons.Utils
{
    public static class StringUtils
    {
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

        public static string QuitSpaces_Dots_Dash(this string s)
        {
            return new string(s.Where(c => c != ' ' && c != '.' && c != '-').ToArray());
        }
    }
}

using System.Reflection;
using MileLio.Commons.Properties;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Textos de error por clave (los de ExceptionsMsgs).
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>
        /// El texto de la clave con los argumentos puestos en su lugar ({0}, {1}...); si la clave no existe,
        /// la clave misma.
        /// </summary>
        public static string GetExceptionMsg(string key, params object[] args)
        {
            var prop = typeof(ExceptionsMsgs).GetProperty(key, BindingFlags.Public | BindingFlags.Static);
            var text = prop == null ? key : (string)prop.GetValue(null, null);
            return args == null || args.Length == 0 ? text : string.Format(text, args);
        }
    }
}

/*
 * Turns a coded value into display text by splitting its name into words. The per-enum subclasses
 * add nothing, so each behaves exactly like the base.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// El texto con que se muestra un valor codificado: su nombre separado en palabras (NoAuditado -> No Auditado).
    /// </summary>
    public class EnumLabelConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A space goes only where a lowercase letter meets an uppercase one.
            // CorregidoNotificado gives Corregido Notificado, OK stays OK, and null gives an empty
            // string.
            return value == null ? "" : Regex.Replace(value.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }

    public class TipoOrdenLabelConverter : EnumLabelConverter
    {
    }

    public class EstadoRemitoLabelConverter : EnumLabelConverter
    {
    }

    public class TipoValorArqueoLabelConverter : EnumLabelConverter
    {
    }

    public class TipoArqueoLabelConverter : EnumLabelConverter
    {
    }

    public class LadoLabelConverter : EnumLabelConverter
    {
    }

    public class TipoMPagoLabelConverter : EnumLabelConverter
    {
    }

    public class TemporalidadProductoLabelConverter : EnumLabelConverter
    {
    }
}

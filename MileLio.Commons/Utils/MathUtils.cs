using System;

namespace MileLio.Commons.Utils
{
    public static class MathUtils
    {
        /// <summary>
        /// Redondea un importe según el tipo de redondeo de la moneda o la lista. Devuelve el importe
        /// redondeado ([0]) y el redondeo aplicado, redondeado menos original ([1]).
        /// TipoRedondeo no tiene todavía valores con nombre en el código: todo tipo redondea al centavo.
        /// </summary>
        public static decimal[] RoundDecimal(decimal value, TipoRedondeo tipoRedondeo)
        {
            decimal redondeado = Math.Round(value, 2, MidpointRounding.AwayFromZero);
            return new[] { redondeado, redondeado - value };
        }
    }
}

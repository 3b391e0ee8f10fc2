using System;
using System.Globalization;

namespace MileLio.Entities
{
    /// <summary>
    /// El valor de una instancia de parámetro: uno de la lista de valores del parámetro (LOV) o un valor primitivo.
    /// </summary>
    public partial class ParametroInst
    {
        public ParametroValor GetLOV()
        {
            return Valor;
        }

        public string GetString()
        {
            return ValorPrimitivo;
        }

        public decimal GetDecimal()
        {
            return decimal.Parse(ValorPrimitivo, CultureInfo.InvariantCulture);
        }
    }
}

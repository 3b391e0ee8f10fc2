using System.Globalization;

namespace MileLio.Entities
{
    public partial class ParametroInst
    {
        public string GetString() { return ValorPrimitivo; }

        public decimal GetDecimal()
        {
            return string.IsNullOrEmpty(ValorPrimitivo) ? 0 : decimal.Parse(ValorPrimitivo, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Adds computed members: each difference is real minus theoretical, so real 100 and theoretical
 * 120 give -20.
 */
namespace MileLio.Entities
{
    public partial class ArqueoValorCaja
    {
        public decimal Diferencia { get { return MontoReal - MontoTeorico; } }
        public decimal DiferenciaML { get { return MontoRealML - MontoTeoricoML; } }
        /// <summary>
        /// A plain cast, so an int with no matching enum member still yields a value.
        /// </summary>
        public MileLio.Commons.Utils.TipoValorArqueo TipoValorArqueo { get { return (MileLio.Commons.Utils.TipoValorArqueo)tTipoValorArqueo; } }
    }
}

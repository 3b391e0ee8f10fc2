namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr
    {
        /// <summary>
        /// Código de documento y de tipo de movimiento de caja de las anulaciones de formulario en los movimientos de caja.
        /// </summary>
        private const string TipoMovimientoCaja_AF = "AF";
    }
}

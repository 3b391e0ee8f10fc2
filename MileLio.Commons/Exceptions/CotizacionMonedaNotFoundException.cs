namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// La sucursal no tiene cotización de la moneda para la fecha pedida.
    /// </summary>
    public class CotizacionMonedaNotFoundException : BusinessException
    {
        public CotizacionMonedaNotFoundException(string moneda, string sucursal)
            : base(string.Format("No se encontró cotización de {0} en la sucursal {1}.", moneda, sucursal), ExceptionType.NotFound)
        {
        }
    }
}

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// La sucursal no tiene cotización de la moneda a la fecha pedida.
    /// </summary>
    public class CotizacionMonedaNotFoundException : BusinessException
    {
        public CotizacionMonedaNotFoundException(string moneda, string sucursal)
            : base("No se encontró la cotización de " + moneda + " en la sucursal " + sucursal, ExceptionType.NotFound)
        {
        }
    }
}

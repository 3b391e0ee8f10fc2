namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// No hay precio para el producto (por su código de barras interno) en las listas del cliente.
    /// </summary>
    public class PrecioNotFoundException : BusinessException
    {
        public PrecioNotFoundException(string producto, string codigoBarrasInterno, string cliente)
            : base(string.Format("No se encontró precio para {0} ({1}), cliente {2}.", producto, codigoBarrasInterno, cliente), ExceptionType.NotFound)
        {
        }
    }
}

namespace MileLio.Entities
{
    public partial class RemitoLinea
    {
        /// <summary>Lo enviado que no se recibió (negativo si se recibió de más).</summary>
        public double Diferencia { get { return CantidadEnviar - CantidadRecibida; } }
    }
}

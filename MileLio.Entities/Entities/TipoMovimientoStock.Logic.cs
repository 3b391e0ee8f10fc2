namespace MileLio.Entities
{
    public partial class TipoMovimientoStock
    {
        /// <summary>Valores de tSigno: si el movimiento suma o resta stock.</summary>
        public enum Signo
        {
            Positivo,
            Negativo
        }
    }
}

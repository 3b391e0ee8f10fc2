namespace MileLio.Entities
{
    public partial class MovimientoCaja
    {
        /// <summary>El monto, negativo si el tipo de movimiento resta de la caja.</summary>
        public decimal MontoConSigno
        {
            get { return TipoMovimientoCaja.tSigno == (int)MileLio.Commons.Utils.Signo.Positivo ? Monto : -Monto; }
        }
    }
}

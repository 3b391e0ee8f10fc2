/*
 * Holds the list-view fields for one FidelizacionCliente record: a card number, a client name and
 * a point balance, each set by the caller.
 */
namespace MileLio.Entities
{
    public class FidelizacionClienteSelectionData
        : EntitySelectionData<FidelizacionCliente>
    {
        private long numeroTarjeta;
        public long NumeroTarjeta
        {
            get { return numeroTarjeta; }
            set { numeroTarjeta = value; }
        }

        private string cliente;

        public string Cliente
        {
            get { return cliente; }
            set { cliente = value; }
        }
        /// <summary>
        /// Decimal, so fractional point balances are kept exactly.
        /// </summary>
        private decimal puntos;

        public decimal Puntos
        {
            get { return puntos; }
            set { puntos = value; }
        }
    }
}

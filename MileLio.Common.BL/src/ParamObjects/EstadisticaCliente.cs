/*
 * Holds per-client sales counts and totals, and derives net items, average ticket and average item
 * price from them.
 */
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class EstadisticaCliente 
    {
        public long TotalArtVentas { get; set; }
        public long TotalArtDevoluciones { get; set; }
        public long TotalArtNeto 
        {
            get
            {
                return TotalArtVentas - TotalArtDevoluciones;
            }
        }
        public decimal TotalImporteNeto { get; set; }
        public int TotalFacutras { get; set; }

        public decimal TicketPromedio 
        {
            get 
            {
                if (TotalFacutras == 0)
                    return 0;
                else
                    return TotalImporteNeto / TotalFacutras;
            }
        }
        public decimal ProductoPrecioPromedio 
        {
            get 
            {
                // Returns 0 when there are no invoices or net items are zero, which avoids
                // dividing by zero; otherwise, for example, 500 over 10 net items gives 50.
                if (TotalFacutras == 0 || TotalArtNeto == 0)
                    return 0;
                else
                    return TotalImporteNeto / TotalArtNeto;
            }
        }
        public EstadisticaCliente() { }
    }
}

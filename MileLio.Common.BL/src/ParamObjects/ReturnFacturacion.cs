/*
 * Carries the results of an invoicing step: cash change and voucher change in the invoice
 * currency, the points generated and the loyalty card.
 */
namespace MileLio.Common.BL.ParamObjects
{
    public class ReturnFacturacion
    {
        //Datos devueltos por el excedente
        public decimal VueltoEfectivoEnMonedaFactura { get; set; }
        public decimal VueltoValeEnMonedaFactura { get; set; }
        public decimal PuntosGenerados { get; set; }
        public string TarjetaFidelizacion { get; set; }
    }
}

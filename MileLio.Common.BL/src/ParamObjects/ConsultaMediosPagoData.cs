using System;

using MileLio.Entities;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Obtenida de una consulta a medios de pago
    /// </summary>
    public class ConsultaMediosPagoData
    {
        #region Propiedades
        /// <summary>
        /// Converter De TMP a Label
        /// </summary>
        public static TipoMPagoLabelConverter TipoMPConverter = new TipoMPagoLabelConverter();
        /// <summary>
        /// Sucursal del medio de pago de la factura en cuestion
        /// </summary>
        public string Sucursal { get; set; }
        /// <summary>
        /// Caja del medio de pago de la factura en cuestion
        /// </summary>
        public string Caja { get; set; }
        /// <summary>
        /// Moneda del medio de pago de la factura en cuestion
        /// </summary>
        public string Moneda { get; set; }
        /// <summary>
        /// Tipo de medio de pago
        /// </summary>
        public TipoMPago TipoMedioPagoTipo { get; set; }
        /// <summary>
        /// Tipo de medio de pago
        /// </summary>
        public string TipoMedioPago { get; set; }
        /// <summary>
        /// Nombre de la tarjeta de credito
        /// </summary>
        public string TarjetaCredito { get; set; }
        /// <summary>
        /// Cantidad de cuotas pagadas
        /// </summary>
        public int? Cuotas { get; set; }
        /// <summary>
        /// Cliente de la factura
        /// </summary>
        public string Cliente { get; set; }
        /// <summary>
        /// Tipo Cliente de la factura
        /// </summary>
        public string TipoCliente { get; set; }
        /// <summary>
        /// Fecha de la factura
        /// </summary>
        public DateTime Fecha { get; set; }
        /// <summary>
        /// Indica si un IVA ya se devolvio para una promo con CoefIva
        /// </summary>
        public bool IVADevuelto
        {
            get
            {
                return TarjetaCreditoIDDocDevIVAPromo.HasValue;
            }
        }
        /// <summary>
        /// Cotizacion del medio de pago
        /// </summary>
        public decimal Cotizacion { get; set; }
        /// <summary>
        /// Valor expresado en Moneda Local
        /// </summary>
        public decimal VentaML
        {
            get
            {
                return Venta*Cotizacion;
            }
        }
        /// <summary>
        /// Monto del medio de pago en la Factura
        /// </summary>
        public decimal Venta { get; set; }
        /// <summary>
        /// Texto para mostrar del tipo de pago
        /// </summary>
        public string FormaPago
        {
            get
            {
                if (TipoMedioPagoTipo == TipoMPago.Financiera)
                    return (string)TipoMPConverter.Convert(TipoMedioPagoTipo, null, null, null);

                return TipoMedioPago;
            }
        }
        /// <summary>
        /// Serie y Número del Documento
        /// </summary>
        public string DocumentoSerieNumero
        {
            get
            {
                return Documento.GetSerieYNumero(DocumentoSerie, DocumentoNro);
            }
        }
        /// <summary>
        /// ID del Documento (Factura)
        /// </summary>
        public long IDDocumento { get; set; }
        /// <summary>
        /// Número del documento
        /// </summary>
        public long DocumentoNro { get; set; }
        /// <summary>
        /// Serie del documento
        /// </summary>
        public string DocumentoSerie { get; set; }
        /// <summary>
        /// Promocion Financiera
        /// </summary>
        public string PromocionFinanciera { get; set; }
        /// <summary>
        /// Banco
        /// </summary>
        public string Banco { get; set; }
        /// <summary>
        /// Descuento del Estado de Cuenta
        /// </summary>
        public double? DescuentoEstadoCuenta { get; set; }
        /// <summary>
        /// Descuento de la Factura
        /// </summary>
        public double? DescuentoEnFactura { get; set; }
        /// <summary>
        /// Porcentaje de Absorcion de la Promo 
        /// </summary>
        public double? PorcentajeAbosrcionPromo { get; set; }
        /// <summary>
        /// Porcentaje de Absorcion que absorve el Banco de la Promo
        /// </summary>
        public double? PorcentajeAbosrcionPromoBanco
        {
            get
            {
                if (DescuentoEnFactura > 0 ||
                   DescuentoEstadoCuenta > 0)
                {
                    return 100 - (PorcentajeAbosrcionPromo ?? 0);
                }
                return null;
            }
        }
        #region Intereses
        public decimal? InteresesTotal { get; set; }
        public decimal? InteresesBanco { get; set; }
        public decimal? InteresesEmpresa { get; set; }

        public decimal? InteresesCliente
        {
            get
            {
                decimal intereses = (InteresesTotal ?? 0) - (InteresesBanco ?? 0) - (InteresesEmpresa ?? 0);
                return intereses != 0 ? intereses : default(decimal?);
            }
        }
        #endregion

        /// <summary>
        /// Monto Descuento de la Promo para la Factura
        /// </summary>
        public double? MontoDescuentoPromo
        {
            get
            {
                double monto = (double)Venta * (((DescuentoEnFactura ?? 0) + (DescuentoEstadoCuenta ?? 0)) / 100);

                return monto != 0 ? monto : default(double?);
            }
        }
        /// <summary>
        /// Monto Absorcion por la Empresa de la Promo para la Factura
        /// </summary>
        public double? MontoAbsorcionPromoEmpresa
        {
            get
            {
                double monto = (double)Venta * (((DescuentoEnFactura ?? 0) + (DescuentoEstadoCuenta ?? 0)) / 100) * (PorcentajeAbosrcionPromo ?? 0) / 100;
                return monto != 0 ? monto : default(double?);
            }
        }
        /// <summary>
        /// Monto Absorcion por el Banco de la Promo para la Factura
        /// </summary>
        public double? MontoAbsorcionPromoBanco
        {
            get
            {
                double monto = (double)Venta * (((DescuentoEnFactura ?? 0) + (DescuentoEstadoCuenta ?? 0)) / 100) * ((100 - (PorcentajeAbosrcionPromo ?? 0)) / 100);
                return monto != 0 ? monto : default(double?);
            }
        }

        /// <summary>
        /// ID del documento en el que se devolvio IVA por promocion de tarjeta de credito
        /// </summary>
        public long? TarjetaCreditoIDDocDevIVAPromo { get; set; }
        /// <summary>
        /// Indica si un IVA ya se devolvio para una promo con CoefIva
        /// </summary>
        public bool TarjetaCreditoIvaPromoDevuelto
        {
            get
            {
                return TarjetaCreditoIDDocDevIVAPromo.HasValue;
            }
        }
        /// <summary>
        /// Id moneda
        /// </summary>
        public long IDMoneda { get; set; }
        /// <summary>
        /// Id sucursal
        /// </summary>
        public long IDSucursal { get; set; }
        /// <summary>
        /// Id Tarjeta de Credito
        /// </summary>
        public long? IDTarjetaCredito { get; set; }
        /// <summary>
        /// ID de FacturaMedioPago
        /// </summary>
        public long IDFacturaMedioPago { get; set; }
        #endregion
    }
}

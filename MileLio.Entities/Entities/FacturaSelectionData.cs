/*
 * A flat, read-only-style snapshot of an invoice that copies customer, branch, cashier, seller,
 * discount and total fields from Factura, together with nested records for its lines, payment
 * methods and payment terms. The constructor fills the three collections with empty lists, so a
 * new instance enumerates as empty instead of null. The two voucher references start as null and
 * stay so until assigned. CantLineas is the only computed member: it counts the current _Lineas
 * sequence each time it is read. Each nested record carries IDFactura so it can be matched back to
 * its invoice after being separated from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Una factura con sus líneas, medios y términos de pago y los vales que generó o vendió, tal como la
    /// reciben las impresoras y los sistemas externos.
    /// </summary>
    public class FacturaSelectionData : DocumentoSelectionData<Factura>, IFactura
    {
        /// <summary>
        /// Only the collections are initialized here; every scalar keeps its type default (0, false
        /// or null) until the loader assigns it.
        /// </summary>
        public FacturaSelectionData()
        {
            _Lineas = new List<FacturaLineaSelectionData>();
            _AllMediosPago = new List<FacturaMedioPagoSelectionData>();
            TerminosPago = new List<FacturaTerminoPagoSelectionData>();
        }

        public long? IDArqueoApertura { get; set; }
        public bool Manual { get; set; }
        public string Direccion { get; set; }
        public long? IDCliente { get; set; }
        public string ClienteNombre { get; set; }
        public string ClienteEmpresa { get; set; }
        public string ClienteNroDocumento { get; set; }
        public string ClienteRetailApellido { get; set; }
        public long? ClienteIDTipoDocIdentidad { get; set; }
        public CondicionIVA ClienteCondicionIVA { get; set; }
        public CondicionIVA TipoDocumentoCondicionIVA { get; set; }
        public DateTime? FechaImpresion { get; set; }
        /// <summary>
        /// Discount percentages and point factors are double while every money total is decimal; C#
        /// has no implicit conversion between the two, so combining them needs an explicit cast,
        /// for example (decimal)Descuento * Monto.
        /// </summary>
        public double Descuento { get; set; }
        public double DescuentoPromoReglas { get; set; }
        public double DescuentoTotalPorcentaje { get; set; }
        public decimal DescuentoTotalPromoFinancierasIVAInc { get; set; }
        public decimal DescuentoTotalPromoReglasIVAInc { get; set; }
        public decimal DescuentoTotalPromoReglasSinIVA { get; set; }
        public decimal DescuentoTotalUsuarioSinIVA { get; set; }
        public decimal Monto { get; set; }
        public decimal TotalImpuestos { get; set; }
        public decimal TotalDescuentos { get; set; }
        public decimal TotalDescuentosSinIVA { get; set; }
        public decimal TotalFinalIVAIncl { get; set; }
        public decimal TotalNeto { get; set; }
        public decimal Redondeo { get; set; }
        public decimal Recargo { get; set; }
        public string VendedorNombreUsuario { get; set; }
        public DateTime? UltimaReimpresion { get; set; }
        public string Observaciones { get; set; }
        public bool Suspendida { get; set; }
        public string NumRegImpositivo { get; set; }
        public string Mensaje { get; set; }
        public string EmpresaNombre { get; set; }
        public string NroRegImpositivoSucursal { get; set; }
        public long? CajeroNumero { get; set; }
        public string CajeroNombre { get; set; }
        public string CajeroApellido { get; set; }
        public long? IDVendedor { get; set; }
        public long? VendedorNumero { get; set; }
        public string VendedorApellido { get; set; }
        public int? POSNumero { get; set; }
        public string CajaAcumulaNombre { get; set; }
        public long? IDCajaAcumula { get; set; }
        public string TarjetaFidelizacionNombre { get; set; }
        public decimal TarjetaFidelizacionPuntos { get; set; }
        public bool EsReimpresion { get; set; }
        public string SucursalDireccionCalle { get; set; }
        public string SucursalDireccionNumero { get; set; }
        public string SucursalDireccionApto { get; set; }
        public string SucursalCodigoValidacionTC { get; set; }
        public string SucursalNroRegistroImpositivo { get; set; }
        public string SucursalTelefono1 { get; set; }
        public string SucursalTelefono2 { get; set; }
        public string FacturaAnulacionSerieInterna { get; set; }
        public long? FacturaAnulacionNumeroInterno { get; set; }
        public decimal ValorCotizacion { get; set; }
        public double FactorPuntosGeneradosPromociones { get; set; }

        /// <summary>
        /// These setters are public, so a caller can swap in any sequence or null; CantLineas
        /// tolerates a null _Lineas, but enumerating a null _AllMediosPago or TerminosPago directly
        /// throws NullReferenceException.
        /// </summary>
        public IEnumerable<FacturaLineaSelectionData> _Lineas { get; set; }
        public IEnumerable<FacturaMedioPagoSelectionData> _AllMediosPago { get; set; }
        public IEnumerable<FacturaTerminoPagoSelectionData> TerminosPago { get; set; }

        /// <summary>El vale que la factura generó (por ejemplo, el saldo a favor de una devolución).</summary>
        public FacturaLineaSelectionData ValeAutoGenerado { get; set; }
        /// <summary>El vale que la factura vendió.</summary>
        public FacturaLineaSelectionData ValeVendido { get; set; }

        /// <summary>
        /// Count() uses a list's stored count and otherwise walks the whole sequence, so a lazy
        /// query assigned to _Lineas is re-run on every read; for example three lines give 3, and a
        /// null _Lineas gives 0.
        /// </summary>
        public override int CantLineas { get { return _Lineas != null ? _Lineas.Count() : 0; } }

        /// <summary>
        /// One invoice line as printed, with product, size, price and tax data, plus voucher fields
        /// that only carry meaning when the line is a voucher; IsVale and IsValeAutoGenerado are
        /// independent flags and nothing here keeps them consistent.
        /// </summary>
        public class FacturaLineaSelectionData : EntitySelectionData<FacturaLinea>
        {
            public long IDFactura { get; set; }
            public double Cantidad { get; set; }
            public string CalidadSKU { get; set; }
            public string CodigoSKU { get; set; }
            public string NombreProducto { get; set; }
            public string Talle { get; set; }
            /// <summary>
            /// TotalLinea is stored as given and not derived from Cantidad and PrecioUnitario;
            /// Cantidad is double, so any recomputation would need a cast to decimal.
            /// </summary>
            public decimal TotalLinea { get; set; }
            public string TextoLinea { get; set; }
            public bool EsSaldoSKU { get; set; }
            public decimal PrecioUnitario { get; set; }
            public decimal Descuento { get; set; }
            public double DescuentoPromoReglas { get; set; }
            public long? IDFacturaOrigenVenta { get; set; }
            public bool CambiarPrecio { get; set; }
            public bool CambiarDescripcion { get; set; }
            public decimal Impuesto { get; set; }
            public double FactorPuntosGeneradosPromociones { get; set; }

            public bool IsVale { get; set; }
            public bool IsValeAutoGenerado { get; set; }
            public string SerieInternaVale { get; set; }
            /// <summary>
            /// Non-nullable, so a line that is not a voucher reads 0 here unless the loader sets
            /// something else.
            /// </summary>
            public long NumeroInternoVale { get; set; }
            public DateTime? ValeVencimiento { get; set; }
            public string ValeMonedaNombre { get; set; }
            public string ValeMonedaSimbolo { get; set; }
            public ModoImpresion ValeModoImpersion { get; set; }
            public string ValeComentarios { get; set; }
        }

        /// <summary>
        /// One payment applied to the invoice, with currency display data, amount and, for cards,
        /// authorization, batch, installment and merchant details.
        /// </summary>
        public class FacturaMedioPagoSelectionData : EntitySelectionData<FacturaMedioPago>
        {
            public long IDFactura { get; set; }
            public TipoMPago TipoMedioPago { get; set; }
            public string TipoMedioPagoDesc { get; set; }
            public string Moneda { get; set; }
            public string MonedaSimbolo { get; set; }
            public string MonedaCodigo { get; set; }
            public decimal Monto { get; set; }
            public string Detalle { get; set; }
            public decimal PrecioUnitarioImpuestoInc { get; set; }
            public decimal PrecioUnitario { get; set; }
            /// <summary>
            /// Non-nullable like NumeroInternoVale, so 0 is what a payment without an assigned
            /// voucher carries.
            /// </summary>
            public long ValeID { get; set; }
            public decimal Impuesto { get; set; }
            /// <summary>
            /// Nullable so that "not recorded" (null) is distinct from an explicit false.
            /// </summary>
            public bool? TarjetaCreditoAutorizacionExterna { get; set; }
            public bool? TarjetaCreditoAutorizacionManual { get; set; }
            public string Lote { get; set; }
            public string NroAutorizacion { get; set; }
            public string NroDocumentoIdentidadCliente { get; set; }
            public string NroTarjetaCredito { get; set; }
            public string NumeroTicket { get; set; }
            public string TitularTarjeta { get; set; }
            public int CuotasPlan { get; set; }
            public string TarjetaCreditoCodigo { get; set; }
            public bool TarjetaCreditoEsDebito { get; set; }
            public string TarjetaNombre { get; set; }
            public decimal ValorCotizacion { get; set; }
            public string TarjetaCreditoCodComercio { get; set; }
            public DateTime FechaCreacion { get; set; }
        }

        /// <summary>
        /// One payment term with its amount and currency; IDMoneda and ValorCotizacion are nullable
        /// here while the FacturaTerminoPago entity holds them as non-nullable, so copying a record
        /// back into an entity needs a fallback for null.
        /// </summary>
        public class FacturaTerminoPagoSelectionData : EntitySelectionData<FacturaTerminoPago>
        {
            public long IDFactura { get; set; }
            public long IDTerminoPago { get; set; }
            public string TerminoPago { get; set; }
            public decimal Monto { get; set; }
            public long? IDMoneda { get; set; }
            public string Moneda { get; set; }
            public string Descripcion { get; set; }
            public decimal? ValorCotizacion { get; set; }
        }
    }
}

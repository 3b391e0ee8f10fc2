/*
 * Builds one FacturaSelectionData from a grouping of query rows. The group key supplies every
 * header field and both vouchers. Each row in the group is checked for a line, payment or
 * payment-term ID. The ones present are mapped by MapearFacturaLinea, MapearFacturaMedioPago and
 * MapearFacturaTerminoPago, each given the key and the row, and Distinct then removes repeats as
 * the mapped types' own equality judges them.
 */
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL {
    public partial class FacturacionCommonMgr: BLManager {
        /// <summary>
        /// Key and rows are dynamic, so every member access and cast here is bound at run time. A
        /// column missing from the key, or a value whose type does not fit the target property,
        /// fails when the method runs rather than when it compiles. Nullable columns get defaults
        /// only where a ?? appears: a null tClienteCondicionIVA becomes (CondicionIVA)0 and a null
        /// TarjetaFidelizacionPuntos becomes 0, while tTipoDocumentoCondicionIVA is cast with no
        /// fallback.
        /// </summary>
        private static MileLio.Entities.FacturaSelectionData MapearFactura(System.Linq.IGrouping<dynamic, dynamic> f) {
                return new FacturaSelectionData() {
                    ID = f.Key.IDDocumento,
                    IDArqueoApertura = f.Key.IDArqueoApertura,
                    VersionApp = f.Key.VersionApp,
                    Manual = f.Key.Manual,
                    Direccion = f.Key.Direccion,
                    IDCliente = f.Key.IDCliente,
                    ClienteNombre = f.Key.ClienteNombre,
                    ClienteEmpresa = f.Key.ClienteEmpresa,
                    ClienteNroDocumento = f.Key.ClienteNroDocumento,
                    ClienteRetailApellido = f.Key.ClienteRetailApellido,
                    ClienteIDTipoDocIdentidad = f.Key.ClienteIDTipoDocIdentidad,
                    ClienteCondicionIVA = (CondicionIVA)(f.Key.tClienteCondicionIVA ?? 0),
                    TipoDocumentoCondicionIVA = (CondicionIVA)f.Key.tTipoDocumentoCondicionIVA,
                    FechaDocumento = f.Key.FechaDocumento,
                    FechaImpresion = f.Key.FechaImpresion,
                    Moneda = f.Key.MonedaNombre,
                    IDMoneda = f.Key.IDMoneda,
                    MonedaSimbolo = f.Key.MonedaSimbolo,
                    SerieInterna = f.Key.SerieInterna,
                    NumeroInterno = f.Key.NumeroInterno,
                    SeriePreImpresaFormVia1 = f.Key.SeriePreImpresaFormVia1,
                    NumeroPreImpresoFormVia1 = f.Key.NumeroPreImpresoFormVia1,
                    SucursalNombre = f.Key.SucursalNombre,
                    TipoDocumentoNombre = f.Key.TipoDocumentoNombre,
                    IDTipoDocumento = f.Key.IDTipoDocumento,
                    TipoDocumentoTipoMovimientoCajaSigno = (Signo?)f.Key.TipoDocumentoTipoMovCajaSigno,
                    Descuento = f.Key.Descuento,
                    DescuentoPromoReglas = f.Key.DescuentoPromoReglas,
                    DescuentoTotalPorcentaje = f.Key.DescuentoTotalPorcentaje,
                    DescuentoTotalPromoFinancierasIVAInc = f.Key.DescuentoTotalPromoFinancierasIVAInc,
                    DescuentoTotalPromoReglasIVAInc = f.Key.DescuentoTotalPromoReglasIVAInc,
                    DescuentoTotalPromoReglasSinIVA = f.Key.DescuentoTotalPromoReglasSinIVA,
                    DescuentoTotalUsuarioSinIVA = f.Key.DescuentoTotalUsuarioSinIVA,
                    Monto = f.Key.Monto,
                    TotalImpuestos = f.Key.TotalImpuestos,
                    TotalDescuentos = f.Key.TotalDescuentos,
                    TotalDescuentosSinIVA = f.Key.TotalDescuentosSinIVA,
                    TotalFinalIVAIncl = f.Key.TotalFinalIVAIncl,
                    TotalNeto = f.Key.TotalNetoSinIVA,
                    Redondeo = f.Key.Redondeo,
                    Recargo = f.Key.Recargo,
                    VendedorNombreUsuario = f.Key.VendedorNombreUser,
                    UltimaReimpresion = f.Key.UltimaReimpresion,
                    Observaciones = f.Key.Observaciones,
                    TipoDocumentoEsDevolucion = f.Key.TipoDocumentoEsDevolucion,
                    Suspendida = f.Key.Suspendida,
                    NumRegImpositivo = f.Key.NumRegImpositivo,
                    Mensaje = f.Key.Mensaje,
                    EmpresaNombre = f.Key.EmpresaNombre,
                    NroRegImpositivoSucursal = f.Key.NroRegImpositivoSucursal,
                    CajeroNumero = f.Key.CajeroNumero,
                    CajeroNombre = f.Key.CajeroNombre,
                    CajeroApellido = f.Key.CajeroApellido,
                    IDVendedor = f.Key.IDVendedor,
                    VendedorNumero = f.Key.VendedorNumero,
                    VendedorApellido = f.Key.VendedorApellido,
                    POSNumero = f.Key.POSNumero,
                    CajaAcumulaNombre = f.Key.CajaAcumulaNombre,
                    IDCajaAcumula = f.Key.IDCajaAcumula,
                    TarjetaFidelizacionNombre = f.Key.TarjetaFidelizacionNombre,
                    TarjetaFidelizacionPuntos = f.Key.TarjetaFidelizacionPuntos ?? 0,
                    EsReimpresion = f.Key.EsReimpresion,
                    SucursalDireccionCalle = f.Key.SucursalDireccionCalle,
                    SucursalDireccionNumero = f.Key.SucursalDireccionNumero,
                    SucursalDireccionApto = f.Key.SucursalDireccionApto,
                    SucursalCodigoValidacionTC = f.Key.SucursalCodigoValidacionTC,
                    SucursalNroRegistroImpositivo = f.Key.EmpresaNroRegistroImpositivo,
                    SucursalTelefono1 = f.Key.SucursalTelefono1,
                    SucursalTelefono2 = f.Key.SucursalTelefono2,
                    FacturaAnulacionSerieInterna = f.Key.FacturaAnulacionSerieInterna,
                    FacturaAnulacionNumeroInterno = f.Key.FacturaAnulacionNumeroInterno,
                    ValorCotizacion = f.Key.ValorCotizacion,
                    FactorPuntosGeneradosPromociones = f.Key.FactorPuntosGeneradosPromociones,
                    _Lineas =
                        f
                        .Where(x => x.LineaID != null)
                        .Select(x => (FacturaSelectionData.FacturaLineaSelectionData)MapearFacturaLinea(f.Key, x)).Distinct(),
                    _AllMediosPago =
                        f
                        .Where(x => x.MedioPagoID != null)
                        .Select(x => (FacturaSelectionData.FacturaMedioPagoSelectionData)MapearFacturaMedioPago(f.Key, x)).Distinct(),
                    TerminosPago =
                        f.Where(x => x.TerminoPagoID != null)
                        .Select(x => (FacturaSelectionData.FacturaTerminoPagoSelectionData)MapearFacturaTerminoPago(f.Key, x)).Distinct(),
                    ValeAutoGenerado =
                        f.Key.ValeAutoGeneradoID == null ? null :
                        new FacturaSelectionData.FacturaLineaSelectionData() {
                            ID = f.Key.ValeAutoGeneradoID,
                            IDFactura = f.Key.IDDocumento,
                            IsVale = true,
                            IsValeAutoGenerado = true,
                            Cantidad = 1,
                            NombreProducto = f.Key.ValeAutogeneradoTipoDocNombre,
                            SerieInternaVale = f.Key.ValeAutogeneradoSerieInterna,
                            NumeroInternoVale = f.Key.ValeAutogeneradoNumeroInterno ?? 0,
                            TotalLinea = f.Key.ValeAutogeneradoMontoIVAInc,
                            ValeVencimiento = f.Key.ValeAutoGeneradoVencimiento,
                            ValeMonedaNombre = f.Key.ValeAutogeneradoMonedaNombre,
                            ValeMonedaSimbolo = f.Key.ValeAutogeneradoMonedaSimbolo,
                            PrecioUnitario = f.Key.ValeAutogeneradoMontoSinIVA,
                            ValeModoImpersion = f.Key.ValeAutogeneradoTipoDocModoImpresion,
                        },
                    ValeVendido =

                        f.Key.ValeVendidoID == null ? null :
                        new FacturaSelectionData.FacturaLineaSelectionData() {
                            ID = f.Key.ValeVendidoID,
                            IDFactura = f.Key.IDDocumento,
                            IsVale = true,
                            Cantidad = 1,
                            NombreProducto = f.Key.ValeVendidoTipoDocNombre,
                            SerieInternaVale = f.Key.ValeVendidoSerieInterna,
                            NumeroInternoVale = f.Key.ValeVendidoNumeroInterno ?? 0,
                            TotalLinea = f.Key.ValeVendidoMontoIVAInc,
                            ValeVencimiento = f.Key.ValeVendidoVencimiento,
                            ValeMonedaNombre = f.Key.ValeVendidoMonedaNombre,
                            ValeMonedaSimbolo = f.Key.ValeVendidoMonedaSimbolo,
                            PrecioUnitario = f.Key.ValeVendidoMontoSinIVA,
                            ValeModoImpersion = f.Key.ValeVendidoTipoDocModoImpresion,
                            ValeComentarios = f.Key.ValeVendidoComentarios,
                        },
                };
            }
    }
}

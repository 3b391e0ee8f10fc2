/*
 * Loads invoices, cash counts and invoice payment rows for the current company into selection
 * objects, filtering each query in the database and finishing the mapping in memory. GetFacturas
 * runs four queries: one for the invoice headers, then lines, payment methods and payment terms
 * restricted to the ids of the headers already read. It wraps each header in a CabezalFactura, and
 * it wraps each child row in a FilaFactura tagged with its invoice id. It then groups the rows
 * under their header and hands each group to MapearFactura. GetArqueosCaja and ConsultaMediosPago
 * each read a flat projection and convert its stored integers to enums when building the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr
    {
        #region Facturas

        /// <summary>
        /// Una fila de la factura para agrupar: a lo sumo uno de los tres ids tiene valor y Datos trae la línea,
        /// el medio de pago o el término de pago; la fila sin ids existe para que toda factura tenga su grupo.
        /// </summary>
        private sealed class FilaFactura
        {
            /// <summary>
            /// Invoice id of the row, used in GetFacturas to find the CabezalFactura the row is
            /// grouped under; it is set for every row, including the header's empty row.
            /// </summary>
            public long IDDocumento;
            /// <summary>
            /// Set only on rows built from the lines query; in other rows it stays null.
            /// </summary>
            public long? LineaID { get; set; }
            /// <summary>
            /// Set only on rows built from the payment-methods query.
            /// </summary>
            public long? MedioPagoID { get; set; }
            /// <summary>
            /// Set only on rows built from the payment-terms query.
            /// </summary>
            public long? TerminoPagoID { get; set; }
            /// <summary>
            /// The anonymous object projected by the matching query, read through dynamic by
            /// MapearFacturaLinea, MapearFacturaMedioPago and MapearFacturaTerminoPago; null on a
            /// header's empty row.
            /// </summary>
            public object Datos { get; set; }
        }

        /// <summary>
        /// Facturas de la empresa actual, de la más nueva a la más vieja, con sus líneas, medios y términos de pago.
        /// Los parámetros llevan los nombres con que los llaman; en orden son: tipo de factura, factura, apertura de caja,
        /// suspendidas (<paramref name="reaundacion"/>), tipo de documento (<paramref name="clientID"/>), moneda,
        /// fecha desde y hasta (<paramref name="facturaInicial"/>, <paramref name="facturaFinal"/>), serie y número
        /// internos (<paramref name="negocioClasificacionesID"/>, <paramref name="inicialComprobanteFiscal"/>), serie y
        /// número preimpresos (<paramref name="numeroDocumento"/>, <paramref name="finalComprobanteFiscal"/>), POS,
        /// sucursal, cliente (<paramref name="userID"/>), ingreso manual (<paramref name="cancelada"/>), caja
        /// y cantidad máxima (<paramref name="accion"/>; 0 = todas).
        /// Un filtro null no filtra. Las opciones de imagen de productos y vendedores no cargan imágenes.
        /// </summary>
        public List<FacturaSelectionData> GetFacturas(TipoFactura? tipoFactura, EntityID<Factura> facturaID, EntityID<ArqueoCaja> arqueoID,
            bool? reaundacion, TipoDocumento clientID, Moneda monedaID, DateTime? facturaInicial, DateTime? facturaFinal,
            string negocioClasificacionesID, long? inicialComprobanteFiscal, string numeroDocumento, long? finalComprobanteFiscal,
            POS posID, EntityID<Sucursal> sucursalID, Cliente userID, bool? cancelada = null, Caja caja = null, int accion = 0,
            TipoIncluirImagen? imagenOriginal = null, TipoIncluirImagen? imagenReducida = null)
        {
            // The company id is read once, so every filter below compares against a plain number.
            long idEmpresa = Empresa.IDEmpresa;
            // Deleted invoices (Borrado) never appear, whatever filters follow.
            IQueryable<Factura> q = Context.EmptyFacturaSet.Where(x => x.IDEmpresa == idEmpresa && !x.Borrado);

            // Each filter below adds one more Where, so all given filters must hold together.
            // Values taken from objects are first copied to locals, so the query captures only the
            // number or flag, not the object.
            if (tipoFactura.HasValue) { int tTipo = (int)tipoFactura.Value; q = q.Where(x => x.tTipo == tTipo); }
            if (facturaID != null) q = q.Where(x => x.IDDocumento == facturaID.ID);
            if (arqueoID != null) q = q.Where(x => x.IDArqueoApertura == arqueoID.ID);
            if (reaundacion.HasValue) { bool suspendida = reaundacion.Value; q = q.Where(x => x.Suspendida == suspendida); }
            if (clientID != null) { long idTipoDoc = clientID.IDTipoDocumento; q = q.Where(x => x.IDTipoDocumento == idTipoDoc); }
            if (monedaID != null) { long idMoneda = monedaID.IDMoneda; q = q.Where(x => x.IDMoneda == idMoneda); }
            // The lower bound is inclusive and is computed by DateTimeUtil from the given date
            // before it is compared with FechaDocumento.
            if (facturaInicial.HasValue) { DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(facturaInicial); q = q.Where(x => x.FechaDocumento >= desde); }
            // The upper bound is inclusive and is computed by DateTimeUtil, like the lower one.
            if (facturaFinal.HasValue) { DateTime hasta = DateTimeUtil.GetDateCeilingOrMaxDate(facturaFinal); q = q.Where(x => x.FechaDocumento <= hasta); }
            // An empty string is skipped just like null, so it never means "series equals empty".
            if (!string.IsNullOrEmpty(negocioClasificacionesID)) q = q.Where(x => x.SerieInterna == negocioClasificacionesID);
            if (inicialComprobanteFiscal.HasValue) { long numero = inicialComprobanteFiscal.Value; q = q.Where(x => x.NumeroInterno == numero); }
            // Matches when any of the invoice's forms has this series. The projection below shows
            // only the form with the lowest NroVia, so a match on via 2's series "B" can still
            // display via 1's series "A".
            if (!string.IsNullOrEmpty(numeroDocumento)) q = q.Where(x => x.Formularios.Any(fo => fo.SeriePreImp == numeroDocumento));
            // Like the series filter, this accepts a number found on any form, not only on the
            // first via.
            if (finalComprobanteFiscal.HasValue) { long numero = finalComprobanteFiscal.Value; q = q.Where(x => x.Formularios.Any(fo => fo.NumeroPreImp == numero)); }
            if (posID != null) { long idPos = posID.IDPOS; q = q.Where(x => x.IDPOS == idPos); }
            if (sucursalID != null) q = q.Where(x => x.IDSucursal == sucursalID.ID);
            if (userID != null) { long idCliente = userID.IDCliente; q = q.Where(x => x.IDCliente == idCliente); }
            if (cancelada.HasValue) { bool manual = cancelada.Value; q = q.Where(x => x.IngresoManual == manual); }
            // Filters through the cash count that opened the invoice, so an invoice whose
            // ArqueoApertura has another IDCaja is left out.
            if (caja != null) { long idCaja = caja.IDCaja; q = q.Where(x => x.ArqueoApertura.IDCaja == idCaja); }

            // Newest date first, and for the same date the higher IDDocumento first. Because of
            // this tie-break, Take returns the same set of invoices on repeated calls.
            q = q.OrderByDescending(x => x.FechaDocumento).ThenByDescending(x => x.IDDocumento);
            // With accion 0 or negative no limit is applied; with accion 50, only the 50 newest
            // invoices after filtering are loaded.
            if (accion > 0) q = q.Take(accion);

            // A single query reads all header data. The casts to nullable types let a missing
            // related row, such as no client, seller, POS, loyalty card or vale, come back as
            // null. Only the form with the lowest NroVia supplies the pre-printed series and
            // number.
            var proyectados = q.Select(x => new
            {
                x.IDDocumento, x.IDArqueoApertura, x.VersionApp, Manual = x.IngresoManual, x.Direccion, x.IDCliente,
                ClienteNombre = x.Cliente.Nombre, ClienteEmpresa = x.Cliente.EmpresaCliente,
                tClienteCondicionIVA = (int?)x.Cliente.tCondicionIVA, tTipoDocumentoCondicionIVA = x.TipoDocumento.tCondicionIVA,
                x.FechaDocumento, x.FechaImpresion, MonedaNombre = x.Moneda.Nombre, x.IDMoneda, MonedaSimbolo = x.Moneda.Simbolo,
                x.SerieInterna, x.NumeroInterno,
                SeriePreImpresaFormVia1 = x.Formularios.OrderBy(fo => fo.NroVia).Select(fo => fo.SeriePreImp).FirstOrDefault(),
                NumeroPreImpresoFormVia1 = x.Formularios.OrderBy(fo => fo.NroVia).Select(fo => fo.NumeroPreImp).FirstOrDefault(),
                SucursalNombre = x.Sucursal.Nombre, TipoDocumentoNombre = x.TipoDocumento.Nombre, x.IDTipoDocumento,
                TipoDocumentoTipoMovCajaSigno = (int?)x.TipoDocumento.TipoMovimientoCaja.tSigno,
                x.Descuento, x.DescuentoPromoReglas, x.DescuentoTotalPorcentaje, x.DescuentoTotalPromoFinancierasIVAInc,
                x.DescuentoTotalPromoReglasIVAInc, x.DescuentoTotalPromoReglasSinIVA, x.DescuentoTotalUsuarioSinIVA,
                x.Monto, x.TotalImpuestos, x.TotalDescuentos, x.TotalDescuentosSinIVA, x.TotalFinalIVAIncl, TotalNetoSinIVA = x.TotalNeto,
                x.Redondeo, x.Recargo, VendedorNombreUser = x.Vendedor.NombreUsuario, x.UltimaReimpresion, x.Observaciones,
                TipoDocumentoEsDevolucion = x.TipoDocumento.EsDevolucion, x.Suspendida, x.NumRegImpositivo, x.Mensaje,
                EmpresaNombre = x.Empresa.Nombre, NroRegImpositivoSucursal = x.Sucursal.Empresa.NroRegImpositivo,
                CajeroNumero = (long?)x.Cajero.Empleado.NumeroEmpleado, CajeroNombre = x.Cajero.Empleado.Nombre, CajeroApellido = x.Cajero.Empleado.Apellido,
                x.IDVendedor, VendedorNumero = (long?)x.Vendedor.Empleado.NumeroEmpleado, VendedorApellido = x.Vendedor.Empleado.Apellido,
                POSNumero = (int?)x.POS.Numero, CajaAcumulaNombre = x.POS.CajaAcumula.NombreCaja, IDCajaAcumula = x.POS.IDCajaAcumula,
                TarjetaFidelizacionNombre = x.FidelizacionCliente.TarjetaFidelizacion.Nombre, TarjetaFidelizacionPuntos = (decimal?)x.FidelizacionCliente.Puntos,
                EsReimpresion = x.UltimaReimpresion != null,
                SucursalDireccionCalle = x.Sucursal.Direccion.Calle, SucursalDireccionNumero = x.Sucursal.Direccion.Numero,
                SucursalDireccionApto = x.Sucursal.Direccion.Apartamento,
                SucursalCodigoValidacionTC = x.Sucursal.CodigoValidacionTC, EmpresaNroRegistroImpositivo = x.Empresa.NroRegImpositivo,
                SucursalTelefono1 = x.Sucursal.Telefono1, SucursalTelefono2 = x.Sucursal.Telefono2,
                FacturaAnulacionSerieInterna = x.SerieFacturaAnulacion, FacturaAnulacionNumeroInterno = x.NumeroFacturaAnulacion,
                x.ValorCotizacion, x.FactorPuntosGeneradosPromociones,
                ValeAutoGeneradoID = x.IDValeAutoGenerado, ValeAutogeneradoTipoDocNombre = x.ValeAutoGenerado.TipoDocumento.Nombre,
                ValeAutogeneradoSerieInterna = x.ValeAutoGenerado.SerieInterna, ValeAutogeneradoNumeroInterno = (long?)x.ValeAutoGenerado.NumeroInterno,
                ValeAutogeneradoMontoIVAInc = (decimal?)x.ValeAutoGenerado.MontoIVAInc, ValeAutoGeneradoVencimiento = (DateTime?)x.ValeAutoGenerado.Vencimiento,
                ValeAutogeneradoMonedaNombre = x.ValeAutoGenerado.Moneda.Nombre, ValeAutogeneradoMonedaSimbolo = x.ValeAutoGenerado.Moneda.Simbolo,
                ValeAutogeneradoMontoSinIVA = (decimal?)x.ValeAutoGenerado.MontoSinIVA, ValeAutogeneradotModoImpresion = (int?)x.ValeAutoGenerado.TipoDocumento.tModoImpresion,
                ValeVendidoID = x.IDValeVendido, ValeVendidoTipoDocNombre = x.ValeVendido.TipoDocumento.Nombre,
                ValeVendidoSerieInterna = x.ValeVendido.SerieInterna, ValeVendidoNumeroInterno = (long?)x.ValeVendido.NumeroInterno,
                ValeVendidoMontoIVAInc = (decimal?)x.ValeVendido.MontoIVAInc, ValeVendidoVencimiento = (DateTime?)x.ValeVendido.Vencimiento,
                ValeVendidoMonedaNombre = x.ValeVendido.Moneda.Nombre, ValeVendidoMonedaSimbolo = x.ValeVendido.Moneda.Simbolo,
                ValeVendidoMontoSinIVA = (decimal?)x.ValeVendido.MontoSinIVA, ValeVendidotModoImpresion = (int?)x.ValeVendido.TipoDocumento.tModoImpresion,
                ValeVendidoComentarios = x.ValeVendido.Comentarios
            }).ToList();

            // Los datos del cliente minorista se leen aparte: el tipo del cliente no se consulta en la fila de una factura sin cliente.
            var idsClientes = proyectados.Where(x => x.IDCliente != null).Select(x => x.IDCliente.Value).Distinct().ToList();
            // Only clients of type ClienteRetail are read, keyed by IDCliente. A wholesale client,
            // or an invoice without a client, therefore has no entry, and its document and surname
            // stay null.
            var retail = Context.ClienteSet.OfType<ClienteRetail>().Where(c => idsClientes.Contains(c.IDCliente))
                .Select(c => new { c.IDCliente, c.DocumentoIdentidad, c.Apellido, c.IDTipoDocIdentidad }).ToList().ToDictionary(c => c.IDCliente);

            // Los enum no se proyectan en la consulta; se convierten acá, con los nombres que lee MapearFactura.
            var cabezales = proyectados.Select(x =>
            {
                // Example: an invoice with client 12 that appears in retail gets that client's
                // data; client 30, which is missing from retail, gets r null.
                var r = x.IDCliente != null && retail.ContainsKey(x.IDCliente.Value) ? retail[x.IDCliente.Value] : null;
                // The integer print modes of both vales become ModoImpresion?, and null stays
                // null. The retail fields are passed one by one so that a missing client yields
                // three nulls.
                return new CabezalFactura(x, (ModoImpresion?)x.ValeAutogeneradotModoImpresion, (ModoImpresion?)x.ValeVendidotModoImpresion,
                    r == null ? null : r.DocumentoIdentidad, r == null ? null : r.Apellido, r == null ? null : r.IDTipoDocIdentidad);
            }).ToList();

            // Datos is dynamic, so IDDocumento is resolved on the anonymous header at run time.
            // The cast gives a typed List<long> that the child queries can compare against.
            var ids = cabezales.Select(x => (long)x.Datos.IDDocumento).ToList();

            // Only lines of the loaded invoices are read, because the Take limit already applied
            // to ids. After ToList each row is wrapped in memory as a FilaFactura carrying only
            // LineaID. The internal barcode is the first one flagged EsInterno, or null if there
            // is none.
            var lineas = Context.EmptyFacturaLineaSet.Where(l => ids.Contains(l.IDFacura)).Select(l => new
            {
                l.IDFacturaLinea, IDFactura = l.IDFacura, l.Cantidad, CalidadNombre = l.SKUEmpresa.Calidad.Nombre,
                CodigoInterno = l.SKUEmpresa.CodigosBarras.Where(c => c.EsInterno).Select(c => c.CodigoBarras).FirstOrDefault(),
                ProductoNombre = l.SKUEmpresa.SKU.Producto.Nombre, Talle = l.SKUEmpresa.SKU.Talle.Codigo, l.TotalLinea, l.TextoLinea,
                l.EsSaldo, l.PrecioUnitario, l.Descuento, l.DescuentoPromoReglas, l.IDFacturaOrigenVenta,
                CambiarPrecio = (bool?)l.SKUEmpresa.SKU.Producto.CambiarPrecio, CambiarDescripcion = (bool?)l.SKUEmpresa.SKU.Producto.CambiarDescripcion,
                l.Impuesto, l.FactorPuntosGeneradosPromociones
            }).ToList()
            .Select(l => new FilaFactura { IDDocumento = l.IDFactura, LineaID = l.IDFacturaLinea, Datos = l });

            // Payment methods of the loaded invoices. Card, vale and quote columns come back as
            // null when the related row is missing, and the mapper defaults them later.
            var mediosPago = Context.EmptyFacturaMedioPagoSet.Where(m => ids.Contains(m.IDFactura)).Select(m => new
            {
                m.IDFacturaMediopago, m.IDFactura, Tipo = m.TipoMedioPago.tMedioPago, TipoNombre = m.TipoMedioPago.Nombre,
                MonedaNombre = m.Moneda.Nombre, MonedaSimbolo = m.Moneda.Simbolo, MonedaCodigo = m.Moneda.Codigo, m.Monto, m.Descripcion,
                ValeMontoIVAInc = (decimal?)m.Vale.MontoIVAInc, ValeMontoSinIVA = (decimal?)m.Vale.MontoSinIVA, ValeID = m.ValeIDDocumento,
                ValeTasaImpuestoIVA = (double?)m.Vale.ImpuestoIVA.Tasa,
                TCAutorizacionExterna = m.TarjetaCreditoAutorizacionExterna, TCAutorizacionManual = m.TarjetaCreditoAutorizacionManual,
                TCLote = m.TarjetaCreditoLote, TCNroAutorizacion = m.TarjetaCreditoAutorizacion, TCNroDocIdentidad = m.TarjetaCreditoDocIdentidad,
                TCNroTarjetaCredito = m.TarjetaCreditoNumero, TCNumeroTicket = m.TarjetaCreditoNroTicket, TCTitularTarjeta = m.TarjetaCreditoTitular,
                TCCuotasPlan = (int?)m.TarjetaCreditoPlanPagos.Cuotas, TCCodigoTarjeta = m.TarjetaCreditoPlanPagos.TarjetaCredito.Codigo,
                TCEsDebito = m.tTarjetaCreditoTipoTarjeta, TCNombreTarjeta = m.TarjetaCreditoPlanPagos.TarjetaCredito.Nombre,
                m.ValorCotizacion, TCCodComercio = m.TarjetaCreditoCodComercio
            }).ToList()
            .Select(m => new FilaFactura { IDDocumento = m.IDFactura, MedioPagoID = m.IDFacturaMediopago, Datos = m });

            // Payment terms of the loaded invoices, wrapped in the same way with only
            // TerminoPagoID set.
            var terminosPago = Context.EmptyFacturaTerminoPagoSet.Where(t => ids.Contains(t.IDFactura)).Select(t => new
            {
                t.IDFacturaTerminoPago, t.IDFactura, t.IDTerminoPago, TerminoPagoNombre = t.TerminoPago.Nombre, t.Monto, t.IDMoneda,
                MonedaNombre = t.Moneda.Nombre, t.Descripcion, t.ValorCotizacion
            }).ToList()
            .Select(t => new FilaFactura { IDDocumento = t.IDFactura, TerminoPagoID = t.IDFacturaTerminoPago, Datos = t });

            // Invoice ids are unique among the headers, so ToDictionary does not meet a duplicate
            // key.
            var porId = cabezales.ToDictionary(x => (long)x.Datos.IDDocumento);
            // The header rows come first, followed by lines, payment methods and terms. Within
            // each group the rows keep this order. Example: invoice 7 with two lines and one
            // payment method forms the group [empty, line, line, payment].
            var filas = cabezales.Select(x => new FilaFactura { IDDocumento = x.Datos.IDDocumento })
                .Concat(lineas).Concat(mediosPago).Concat(terminosPago);

            // The key is the CabezalFactura object that porId returns for the row's id. Every
            // child row's id is in porId because the children were filtered by ids, and default
            // reference equality makes all rows of an invoice share one key.
            var grupos = filas.GroupBy(x => porId[x.IDDocumento]).ToDictionary(g => g.Key);
            // Every header has at least its empty row, so grupos[c] always exists. The result
            // keeps the newest-first order of cabezales.
            return cabezales.Select(c => MapearFactura(grupos[c])).ToList();
        }

        /// <summary>
        /// Cabezal de una factura para MapearFactura: expone como dinámicos los datos proyectados y los dos modos de
        /// impresión de vales ya convertidos.
        /// </summary>
        private sealed class CabezalFactura : System.Dynamic.DynamicObject
        {
            /// <summary>
            /// The anonymous header projected in GetFacturas; any name not intercepted in
            /// TryGetMember is looked up on it by reflection.
            /// </summary>
            public readonly dynamic Datos;
            /// <summary>
            /// Print modes of the generated and sold vales, already converted from their integer
            /// columns.
            /// </summary>
            private readonly ModoImpresion? valeAutogeneradoModo, valeVendidoModo;
            /// <summary>
            /// Retail client document number and surname; both are null when the invoice has no
            /// retail client.
            /// </summary>
            private readonly string clienteNroDocumento, clienteRetailApellido;
            /// <summary>
            /// Identity document type of the retail client, or null.
            /// </summary>
            private readonly long? clienteIDTipoDocIdentidad;

            /// <summary>
            /// Takes the projected header and the values that the header query could not supply in
            /// their final form.
            /// </summary>
            public CabezalFactura(object datos, ModoImpresion? valeAutogeneradoModo, ModoImpresion? valeVendidoModo,
                string clienteNroDocumento, string clienteRetailApellido, long? clienteIDTipoDocIdentidad)
            {
                Datos = datos;
                this.valeAutogeneradoModo = valeAutogeneradoModo;
                this.valeVendidoModo = valeVendidoModo;
                this.clienteNroDocumento = clienteNroDocumento;
                this.clienteRetailApellido = clienteRetailApellido;
                this.clienteIDTipoDocIdentidad = clienteIDTipoDocIdentidad;
            }

            /// <summary>
            /// Resolves member reads made through a dynamic reference to this object.
            /// </summary>
            public override bool TryGetMember(System.Dynamic.GetMemberBinder binder, out object result)
            {
                // The five names below are checked before Datos, so they always return the stored
                // field, even if Datos had a property with the same name.
                switch (binder.Name)
                {
                    case "ValeAutogeneradoTipoDocModoImpresion": result = valeAutogeneradoModo; return true;
                    case "ValeVendidoTipoDocModoImpresion": result = valeVendidoModo; return true;
                    case "ClienteNroDocumento": result = clienteNroDocumento; return true;
                    case "ClienteRetailApellido": result = clienteRetailApellido; return true;
                    case "ClienteIDTipoDocIdentidad": result = clienteIDTipoDocIdentidad; return true;
                }
                // Any other name is looked up as a public property of the anonymous object.
                // Example: reading ClienteNombre returns Datos.ClienteNombre.
                var prop = ((object)Datos).GetType().GetProperty(binder.Name);
                // A property that exists but holds null returns null while the lookup still
                // succeeds.
                result = prop == null ? null : prop.GetValue(Datos, null);
                // Returning false for an unknown name makes the dynamic read fail at run time
                // instead of quietly yielding null.
                return prop != null;
            }
        }

        /// <summary>
        /// Línea de la factura desde su fila (ver FilaFactura).
        /// </summary>
        private static FacturaSelectionData.FacturaLineaSelectionData MapearFacturaLinea(dynamic cabezal, dynamic fila)
        {
            // The anonymous line row built in GetFacturas; every member below is bound by name at
            // run time, so a renamed projection property surfaces only when this runs.
            dynamic x = fila.Datos;
            return new FacturaSelectionData.FacturaLineaSelectionData
            {
                ID = x.IDFacturaLinea,
                IDFactura = cabezal.IDDocumento,
                Cantidad = x.Cantidad,
                CalidadSKU = x.CalidadNombre,
                CodigoSKU = x.CodigoInterno,
                NombreProducto = x.ProductoNombre,
                Talle = x.Talle,
                TotalLinea = x.TotalLinea,
                TextoLinea = x.TextoLinea,
                EsSaldoSKU = x.EsSaldo,
                PrecioUnitario = x.PrecioUnitario,
                Descuento = x.Descuento,
                DescuentoPromoReglas = x.DescuentoPromoReglas,
                IDFacturaOrigenVenta = x.IDFacturaOrigenVenta,
                IsValeAutoGenerado = false,
                CambiarPrecio = x.CambiarPrecio ?? false,
                CambiarDescripcion = x.CambiarDescripcion ?? false,
                Impuesto = x.Impuesto,
                FactorPuntosGeneradosPromociones = x.FactorPuntosGeneradosPromociones ?? 1d
            };
        }

        /// <summary>
        /// Medio de pago de la factura desde su fila (ver FilaFactura).
        /// </summary>
        private static FacturaSelectionData.FacturaMedioPagoSelectionData MapearFacturaMedioPago(dynamic cabezal, dynamic fila)
        {
            // The anonymous payment-method row; its members are bound at run time, like the line
            // mapper's.
            dynamic x = fila.Datos;
            // Nulls from missing vale or card data are replaced by defaults: amounts, vale id and
            // quotas become 0, rate becomes 0, quote becomes 1, external authorization becomes
            // false and manual authorization becomes true. TarjetaCreditoEsDebito is true only
            // when the stored type equals 1. FechaCreacion is the invoice date.
            return new FacturaSelectionData.FacturaMedioPagoSelectionData
            {
                ID = x.IDFacturaMediopago,
                IDFactura = cabezal.IDDocumento,
                TipoMedioPago = (TipoMPago)x.Tipo,
                TipoMedioPagoDesc = x.TipoNombre,
                Moneda = x.MonedaNombre,
                MonedaSimbolo = x.MonedaSimbolo,
                MonedaCodigo = x.MonedaCodigo,
                Monto = x.Monto,
                Detalle = x.Descripcion,
                PrecioUnitarioImpuestoInc = x.ValeMontoIVAInc ?? 0m,
                PrecioUnitario = x.ValeMontoSinIVA ?? 0m,
                ValeID = x.ValeID ?? 0L,
                Impuesto = (decimal)(x.ValeTasaImpuestoIVA ?? 0d),
                TarjetaCreditoAutorizacionExterna = x.TCAutorizacionExterna ?? false,
                TarjetaCreditoAutorizacionManual = x.TCAutorizacionManual ?? true,
                Lote = StringUtils.ToStringOrEmpty((object)x.TCLote),
                NroAutorizacion = x.TCNroAutorizacion,
                NroDocumentoIdentidadCliente = x.TCNroDocIdentidad,
                NroTarjetaCredito = StringUtils.ToStringOrEmpty((object)x.TCNroTarjetaCredito),
                NumeroTicket = x.TCNumeroTicket,
                TitularTarjeta = x.TCTitularTarjeta,
                CuotasPlan = x.TCCuotasPlan ?? 0,
                TarjetaCreditoCodigo = x.TCCodigoTarjeta,
                TarjetaCreditoEsDebito = x.TCEsDebito == 1,
                TarjetaNombre = x.TCNombreTarjeta,
                ValorCotizacion = x.ValorCotizacion ?? 1m,
                TarjetaCreditoCodComercio = x.TCCodComercio,
                FechaCreacion = cabezal.FechaDocumento
            };
        }

        /// <summary>
        /// Término de pago de la factura desde su fila (ver FilaFactura).
        /// </summary>
        private static FacturaSelectionData.FacturaTerminoPagoSelectionData MapearFacturaTerminoPago(dynamic cabezal, dynamic fila)
        {
            // The anonymous payment-term row; its members are bound at run time.
            dynamic x = fila.Datos;
            // Values are copied as read. Unlike the payment-method mapper, a null ValorCotizacion
            // is not replaced here.
            return new FacturaSelectionData.FacturaTerminoPagoSelectionData
            {
                ID = x.IDFacturaTerminoPago,
                IDFactura = cabezal.IDDocumento,
                IDTerminoPago = x.IDTerminoPago,
                TerminoPago = x.TerminoPagoNombre,
                Monto = x.Monto,
                IDMoneda = x.IDMoneda,
                Moneda = x.MonedaNombre,
                Descripcion = x.Descripcion,
                ValorCotizacion = x.ValorCotizacion
            };
        }

        #endregion

        #region Arqueos

        /// <summary>
        /// Arqueos de caja de la empresa entre las fechas dadas, filtrados por arqueo, sucursal, caja, responsable y tipo.
        /// Para entregar a caja (<paramref name="isForEntregaCaja"/>) sólo los que no se entregaron y tienen diferencia negativa.
        /// </summary>
        public List<ArqueoCajaSelectionData> GetArqueosCaja(EntityID<ArqueoCaja> id, Sucursal sucursal, Caja caja,
            DateTime fechaDesde, DateTime fechaHasta, Usuario usuario, TipoArqueo? tipo, bool isForEntregaCaja = false)
        {
            // Cash counts are tied to the company through their cash register's branch.
            long idEmpresa = Empresa.IDEmpresa;
            // Every cash count in the result belongs to a cash register of one of this company's
            // branches.
            IQueryable<ArqueoCaja> q = Context.EmptyArqueoCajaSet.Where(x => x.Caja.Sucursal.IDEmpresa == idEmpresa);
            // When an id is given, only the company check and that id apply. Dates, branch,
            // register, user, type and isForEntregaCaja are then ignored.
            if (id != null)
                q = q.Where(x => x.IDArqueoCaja == id.ID);
            else
            {
                // Both bounds are inclusive and are computed by DateTimeUtil from the given dates.
                // These dates are not nullable, so the range always filters when no id is given.
                DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde), hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
                q = q.Where(x => x.Fecha >= desde && x.Fecha <= hasta);
                // Branch, register, user and type filters are independent, and each one applies
                // only when given.
                if (sucursal != null) { long idSucursal = sucursal.IDSucursal; q = q.Where(x => x.Caja.IDSucursal == idSucursal); }
                if (caja != null) { long idCaja = caja.IDCaja; q = q.Where(x => x.IDCaja == idCaja); }
                if (usuario != null) { long idUsuario = usuario.IDUsuario; q = q.Where(x => x.IDUsuarioResponsable == idUsuario); }
                if (tipo.HasValue) { int tTipo = (int)tipo.Value; q = q.Where(x => x.tTipoArqueo == tTipo); }
                // Keeps counts not yet delivered whose difference is below zero. A count with
                // MontoDiferencia -50 and no FechaEntrega stays; a count with 0 or one already
                // delivered is dropped.
                if (isForEntregaCaja) q = q.Where(x => x.FechaEntrega == null && x.MontoDiferencia < 0);
            }

            // Oldest first. The integer type and audit state are cast to TipoArqueo and
            // EstadoAuditoria only after ToList, in memory.
            return q.OrderBy(x => x.Fecha).Select(x => new
            {
                x.IDArqueoCaja, x.Fecha, x.tTipoArqueo, x.IDCaja, Caja = x.Caja.NombreCaja, x.Caja.IDSucursal, Sucursal = x.Caja.Sucursal.Nombre,
                x.IDUsuarioResponsable, Usuario = x.Usuario.NombreUsuario, x.MontoDiferencia, x.Comentarios, x.IDAperturaCaja,
                x.FechaEntrega, x.ComentariosEntrega, x.tEstadoAuditoria, UsuarioAuditoria = x.UsuarioAuditoria.NombreUsuario, x.TotalVentasML
            }).ToList()
            .Select(x => new ArqueoCajaSelectionData
            {
                ID = x.IDArqueoCaja,
                Fecha = x.Fecha,
                TipoArqueo = (TipoArqueo)x.tTipoArqueo,
                IDCaja = x.IDCaja,
                Caja = x.Caja,
                IDSucursal = x.IDSucursal,
                Sucursal = x.Sucursal,
                IDUsuarioResponsable = x.IDUsuarioResponsable,
                Usuario = x.Usuario,
                MontoDiferencia = x.MontoDiferencia,
                Comentarios = x.Comentarios,
                IDAperturaCaja = x.IDAperturaCaja,
                FechaEntrega = x.FechaEntrega,
                ComentariosEntrega = x.ComentariosEntrega,
                EstadoAuditoria = (EstadoAuditoria)x.tEstadoAuditoria,
                UsuarioAuditoria = x.UsuarioAuditoria,
                TotalVentasML = x.TotalVentasML
            }).ToList();
        }

        #endregion

        #region Reportes

        /// <summary>
        /// Medios de pago cobrados en facturas de la empresa entre las fechas dadas, filtrados por sucursal, caja,
        /// cliente, tarjeta y promociones financieras (por nombre). Sin <paramref name="incluirVales"/> quedan afuera
        /// los vales; <paramref name="soloPromociones"/> deja sólo los pagos con promoción financiera y
        /// <paramref name="soloPendientesDevolverIVA"/> los que todavía no tienen documento de devolución de IVA.
        /// </summary>
        public List<ConsultaMediosPagoData> ConsultaMediosPago(DateTime fechaDesde, DateTime fechaHasta, EntityID<Sucursal> sucursal,
            EntityID<Caja> caja, EntityID<Cliente> cliente, bool incluirVales, EntityID<TarjetaCredito> tarjeta,
            List<string> selectedPromocionesFinancieras, bool soloPendientesDevolverIVA = false, bool soloPromociones = false)
        {
            // Company filter for the payment report.
            long idEmpresa = Empresa.IDEmpresa;
            // The date range is always applied and is inclusive on both ends.
            DateTime desde = DateTimeUtil.GetDateFloorOrMinDate(fechaDesde), hasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaHasta);
            // Only payments of the company's non-deleted invoices dated within the range are read.
            IQueryable<FacturaMedioPago> q = Context.EmptyFacturaMedioPagoSet.Where(x => x.Factura.IDEmpresa == idEmpresa && !x.Factura.Borrado
                && x.Factura.FechaDocumento >= desde && x.Factura.FechaDocumento <= hasta);

            // Each optional filter below narrows the same query, and the filters combine with AND.
            if (sucursal != null) q = q.Where(x => x.Factura.IDSucursal == sucursal.ID);
            // The register is matched through the cash count that opened the invoice.
            if (caja != null) q = q.Where(x => x.Factura.ArqueoApertura.IDCaja == caja.ID);
            if (cliente != null) q = q.Where(x => x.Factura.IDCliente == cliente.ID);
            // Without incluirVales, payments whose type is TipoMPago.Vale are excluded.
            if (!incluirVales) { int vale = (int)TipoMPago.Vale; q = q.Where(x => x.TipoMedioPago.tMedioPago != vale); }
            // Matches only payments whose card plan belongs to this card, so payments without a
            // card plan drop out.
            if (tarjeta != null) q = q.Where(x => x.TarjetaCreditoPlanPagos.IDTarjetaCredito == tarjeta.ID);
            // A null or empty list applies no filter. A non-empty list keeps only payments whose
            // financial promotion name is in the list, so payments without a promotion are
            // dropped.
            if (selectedPromocionesFinancieras != null && selectedPromocionesFinancieras.Any())
                q = q.Where(x => selectedPromocionesFinancieras.Contains(x.TarjetaCredtioPromocionFinanciera.Nombre));
            // Keeps only payments that reference a financial promotion.
            if (soloPromociones) q = q.Where(x => x.TarjetaCreditoIDPromocion != null);
            // Keeps payments that have no IVA refund document yet; these include payments that
            // never had a promotion unless soloPromociones is also set.
            if (soloPendientesDevolverIVA) q = q.Where(x => x.TarjetaCreditoIDDocDevIVAPromo == null);

            // Oldest invoice first. Nullable casts let payments without a card plan or promotion
            // yield null quotas, card id and percentages.
            var pagos = q.OrderBy(x => x.Factura.FechaDocumento).Select(x => new
            {
                Sucursal = x.Factura.Sucursal.Nombre, x.Factura.IDSucursal, Caja = x.Factura.ArqueoApertura.Caja.NombreCaja,
                Moneda = x.Moneda.Nombre, x.IDMoneda, x.TipoMedioPago.tMedioPago, TipoMedioPago = x.TipoMedioPago.Nombre,
                TarjetaCredito = x.TarjetaCreditoPlanPagos.TarjetaCredito.Nombre, IDTarjetaCredito = (long?)x.TarjetaCreditoPlanPagos.IDTarjetaCredito,
                Cuotas = (int?)x.TarjetaCreditoPlanPagos.Cuotas, Cliente = x.Factura.Cliente.Nombre,
                x.Factura.IDCliente, x.Factura.FechaDocumento, x.ValorCotizacion, x.Monto,
                x.IDFactura, x.Factura.NumeroInterno, x.Factura.SerieInterna, PromocionFinanciera = x.TarjetaCredtioPromocionFinanciera.Nombre,
                Banco = x.TarjetaCreditoBanco.Nombre, DescuentoEstadoCuenta = (double?)x.TarjetaCredtioPromocionFinanciera.DescuentoEstadoCuenta,
                DescuentoEnFactura = (double?)x.TarjetaCredtioPromocionFinanciera.DescuentoEnFactura,
                PorcentajeAbosrcionPromo = (double?)x.TarjetaCredtioPromocionFinanciera.PorcentajeAbosrcionPromo,
                x.TarjetaCreditoMontoInteres, x.TarjetaCreditoMontoAbsInteresBanco, x.TarjetaCreditoMontoAbsInteresEmpresa,
                x.TarjetaCreditoIDDocDevIVAPromo, x.IDFacturaMediopago
            }).ToList();

            // Los clientes mayoristas se leen aparte: el tipo del cliente no se consulta en la fila de una factura sin cliente.
            var idsClientes = pagos.Where(x => x.IDCliente != null).Select(x => x.IDCliente.Value).Distinct().ToList();
            // Ids of the listed clients that are ClienteMayorista, read in a second query and kept
            // in a set for constant-time lookups.
            var mayoristas = new HashSet<long>(Context.ClienteSet.OfType<ClienteMayorista>().Where(c => idsClientes.Contains(c.IDCliente)).Select(c => c.IDCliente));

            // TipoCliente depends on the client name. Without a name it is null; otherwise it is
            // "Mayorista" when the id is in the set and "Retail" when it is not. For example,
            // client 12 in the set gives "Mayorista", and client 15 gives "Retail". A missing
            // currency id becomes 0 and a missing quote becomes 1.
            return pagos.Select(x => new ConsultaMediosPagoData
            {
                Sucursal = x.Sucursal,
                IDSucursal = x.IDSucursal,
                Caja = x.Caja,
                Moneda = x.Moneda,
                IDMoneda = x.IDMoneda ?? 0,
                TipoMedioPagoTipo = (TipoMPago)x.tMedioPago,
                TipoMedioPago = x.TipoMedioPago,
                TarjetaCredito = x.TarjetaCredito,
                IDTarjetaCredito = x.IDTarjetaCredito,
                Cuotas = x.Cuotas,
                Cliente = x.Cliente,
                TipoCliente = x.Cliente == null ? null : (mayoristas.Contains(x.IDCliente.Value) ? "Mayorista" : "Retail"),
                Fecha = x.FechaDocumento,
                Cotizacion = x.ValorCotizacion ?? 1,
                Venta = x.Monto,
                IDDocumento = x.IDFactura,
                DocumentoNro = x.NumeroInterno,
                DocumentoSerie = x.SerieInterna,
                PromocionFinanciera = x.PromocionFinanciera,
                Banco = x.Banco,
                DescuentoEstadoCuenta = x.DescuentoEstadoCuenta,
                DescuentoEnFactura = x.DescuentoEnFactura,
                PorcentajeAbosrcionPromo = x.PorcentajeAbosrcionPromo,
                InteresesTotal = x.TarjetaCreditoMontoInteres,
                InteresesBanco = x.TarjetaCreditoMontoAbsInteresBanco,
                InteresesEmpresa = x.TarjetaCreditoMontoAbsInteresEmpresa,
                TarjetaCreditoIDDocDevIVAPromo = x.TarjetaCreditoIDDocDevIVAPromo,
                IDFacturaMedioPago = x.IDFacturaMediopago
            }).ToList();
        }

        #endregion
    }
}

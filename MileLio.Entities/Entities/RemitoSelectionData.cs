/*
 * Holds a flattened, display-ready view of a delivery document (Remito) and its lines, built from
 * the Remito entity graph by CreateSelectionDataFromEntity. That factory copies scalar fields and
 * walks the nested navigation properties (deposits, branches, client, invoice, document type,
 * forms) with null guards. It also turns each entity line into a nested RemitoLineaSelectionData.
 * The computed properties build labels and money totals on each read by looping over Lineas, so
 * they follow whatever line set is currently assigned. Line amounts chain: ImporteLinea feeds
 * TotalLinea, and both feed TotalImpuestos, which the document-level totals then add up.
 */
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    public class RemitoSelectionData : DocumentoSelectionData<Remito>, IRemito
    {
        /// <summary>
        /// Starts Lineas as an empty list so that the line count, article total and money totals of
        /// a new instance see zero lines instead of a null sequence.
        /// </summary>
        public RemitoSelectionData()
        {
            Lineas = new List<RemitoLineaSelectionData>();
        }

        public long IDSucursalOrigen { get; set; }
        public long? IDSucursalDestino { get; set; }
        public string SucursalOrigen { get; set; }
        public string SucursalDestino { get; set; }
        public string SucursalDestinoRUT { get; set; }
        public string DepositoOrigen { get; set; }
        public string DepositoDestino { get; set; }
        public long? IDDepositoDestino { get; set; }
        public long IDDepositoOrigen { get; set; }
        /// <summary>
        /// Always inserts the separator, even when a part is null, so a missing deposit name gives
        /// "Name - " instead of just the branch name.
        /// </summary>
        public string SucursalYDepositoOrigen { get { return SucursalOrigen + " - " + DepositoOrigen; } }
        public string SucursalYDepositoDestino
        {
            get
            {
                // The separator is added only when a deposit name exists: Destino "Central" with
                // deposit "A" gives "Central - A", and with an empty deposit gives just "Central".
                string deposito = String.IsNullOrEmpty(DepositoDestino) ? "" : " - " + DepositoDestino;
                return Destino + deposito;
            }
        }
        public EstadoRemito EstadoRemito { get; set; }
        public string EstadoRemitoLabel
        {
            // Builds a new converter on every read and passes only the state value, leaving the
            // other arguments null.
            get { return new EstadoRemitoLabelConverter().Convert(EstadoRemito, null, null, null).ToString(); }
        }
        public string PedidoSerie { get; set; }
        public long? PedidoNumero { get; set; }
        /// <summary>
        /// Empty whenever the series is null or empty, even if a number is set; series "A" with
        /// number 15 gives "A-15", and a null number gives "A-".
        /// </summary>
        public string PedidoSerieYNroInterno { get { return String.IsNullOrEmpty(PedidoSerie) ? "" : String.Format("{0}-{1}", PedidoSerie, PedidoNumero); } }
        public string ClienteNombre { get; set; }
        public string ClienteEmpresa { get; set; }
        /// <summary>
        /// The separator is always present, so two null parts give " | ", never an empty string;
        /// Destino falls back to this value.
        /// </summary>
        public string Cliente { get { return ClienteNombre + " | " + ClienteEmpresa; } }
        public string ClienteRUT { get; set; }
        public double CantidadTotalEnviadaParaValidacionImport { get; set; }

        public long? IDDireccion { get; set; }
        public string DireccionCalle { get; set; }
        public string DireccionNumero { get; set; }
        public string DireccionApto { get; set; }
        public string DireccionCP { get; set; }
        public string DireccionLocalidad { get; set; }
        public string DireccionCiudad { get; set; }
        public string DireccionEstado { get; set; }
        public string DireccionPais { get; set; }

        public string Direccion
        {
            get
            {
                // Blank only when street, number, apartment, city and country are all blank;
                // postal code, locality and state are neither checked nor shown. Street "S",
                // number "10", apartment "2", city "C", country "P" gives "S 10 / 2 - C, P".
                if (StringUtils.IsNullOrWhiteSpace(DireccionCalle) && StringUtils.IsNullOrWhiteSpace(DireccionNumero) && StringUtils.IsNullOrWhiteSpace(DireccionApto) && StringUtils.IsNullOrWhiteSpace(DireccionCiudad) && StringUtils.IsNullOrWhiteSpace(DireccionPais))
                    return "";
                else
                    return DireccionCalle + " " + DireccionNumero + (String.IsNullOrEmpty(DireccionApto) ? "" : " / " + DireccionApto) + " - " + DireccionCiudad + ", " + DireccionPais;
            }
        }

        public string Descripcion { get; set; }
        public long? IDCategoriaCliente { get; set; }
        public long? IDListaPreciosCategoriaCliente { get; set; }
        public string ListaPreciosCategoriaClienteNombre { get; set; }
        public long IDListaPreciosSucursal { get; set; }
        public string ListaPreciosSucursalNombre { get; set; }
        public string Destino
        {
            get
            {
                // The factory stores "" rather than null when there is no destination deposit, so
                // such documents show the client here.
                return String.IsNullOrEmpty(SucursalDestino) ? Cliente : SucursalDestino;
            }
        }
        public long? IDFactura { get; set; }
        public string FacturaSerieInterna { get; set; }
        public long? FacturaNumeroInterno { get; set; }
        /// <summary>
        /// Needs both series and number, otherwise null; the formatting is left to
        /// Documento.GetSerieYNumero.
        /// </summary>
        public string Factura { get { return (FacturaSerieInterna != null && FacturaNumeroInterno != null) ? Documento.GetSerieYNumero(FacturaSerieInterna, FacturaNumeroInterno) : null; } }

        public override int CantLineas { get { return Lineas != null ? Lineas.Count() : 0; } }
        /// <summary>
        /// Adds up the quantities, not the line count; no lines gives 0.
        /// </summary>
        public double TotalArticulos { get { return (Lineas != null && Lineas.Any()) ? Lineas.Sum(y => y.Cantidad) : 0; } }

        public double CantidadTotalEnviada { get { return TotalArticulos; } }

        public IEnumerable<IRemitoLinea> Lineas { get; set; }
        /// <summary>
        /// Returns the same list instance when Lineas already is a
        /// List&lt;RemitoLineaSelectionData&gt;, so edits reach Lineas; otherwise it builds a new
        /// list, and Cast throws if any line is another IRemitoLinea type.
        /// </summary>
        public List<RemitoLineaSelectionData> LineasList { get { return Lineas as List<RemitoLineaSelectionData> ?? Lineas.Cast<RemitoLineaSelectionData>().ToList(); } }

        public long? IDCliente { get; set; }

        /// <summary>
        /// Adds up ImporteLinea exactly as TotalNeto does; lines without a unit price add zero.
        /// </summary>
        public decimal Monto
        {
            get
            {
                decimal total = new decimal();
                foreach(IRemitoLinea l in Lineas)
                    total += l.ImporteLinea ?? new decimal();

                return total;
            }
        }

        /// <summary>
        /// Net total before tax: the sum of price × quantity over all lines, with unpriced lines
        /// adding zero.
        /// </summary>
        public decimal TotalNeto
        {
            get
            {
                decimal total = new decimal();
                foreach (IRemitoLinea l in Lineas)
                    total += l.ImporteLinea ?? new decimal();

                return total;
            }
        }

        /// <summary>
        /// Adds up each line's tax amount; for example, lines taxed 33 and 11 give 44.
        /// </summary>
        public decimal TotalImpuestos
        {
            get
            {
                decimal total = new decimal();
                foreach (IRemitoLinea l in Lineas)
                    total += l.TotalImpuestos ?? new decimal();

                return total;
            }
        }

        /// <summary>
        /// Tax-inclusive total: lines with TotalLinea 183 and 61 give 244, and lines with a null
        /// total add zero.
        /// </summary>
        public decimal TotalFinalIVAIncl
        {
            get
            {
                decimal total = new decimal();
                foreach (IRemitoLinea l in Lineas)
                    total += l.TotalLinea ?? new decimal();

                return total;
            }
        }


        public DateTime? FechaEnviar { get; set; }
        public DateTime? FechaFacturado { get; set; }
        public DateTime? FechaConfirmado { get; set; }
        public DateTime? FechaEntregado { get; set; }
        public DateTime? FechaRecibido { get; set; }
        public DateTime? FechaImpresion { get; set; }
        public DateTime? FechaEstimadaArribo { get; set; }
        public bool? CreadoEnDestino { get; set; }
        /// <summary>
        /// Nullable negation: null stays null, true gives false and false gives true.
        /// </summary>
        public bool? CreadoEnOrigen { get { return !CreadoEnDestino; } }
        /// <summary>
        /// True only for the Confirmado, Entregado and Desconfirmado states.
        /// </summary>
        public bool Recepcionado { get { return EstadoRemito == EstadoRemito.Confirmado || EstadoRemito == EstadoRemito.Entregado || EstadoRemito == EstadoRemito.Desconfirmado; } }

        /// <summary>
        /// Reads the navigation properties, so they must be loaded or loadable when this is called.
        /// Origin names fall back to null and IDSucursalOrigen to 0, while destination names fall
        /// back to "", which makes Destino show the client. IDMoneda defaults to 0, and the
        /// pre-printed number and series come from the first form. IDCategoriaCliente is set only
        /// when the client's category exists and is Habilitado. The invoice series, number and date
        /// are filled only when an invoice is linked.
        /// </summary>
        public virtual EntitySelectionData<Remito> CreateSelectionDataFromEntity(Remito x)
        {
            // For each line, the projection expects the SKU to have an internal barcode, a product
            // with a tax and a named product; only the size (Talle) is null-checked. A null
            // property along any other path throws while the line list is being built.
            return new RemitoSelectionData
            {
                ID = x.ID,
                VersionApp = x.VersionApp,
                FechaDocumento = x.FechaDocumento,
                IDMoneda = x.IDMoneda ?? 0,
                IDTipoDocumento = x.IDTipoDocumento,
                Moneda = x.Moneda != null ? x.Moneda.Nombre : null,
                MonedaSimbolo = x.Moneda != null ? x.Moneda.Simbolo : null,
                NumeroPreImpresoFormVia1 = x.Formularios.FirstOrDefault() == null ? null : (long?)x.Formularios.FirstOrDefault().NumeroPreImp,
                SeriePreImpresaFormVia1 = x.Formularios.FirstOrDefault() != null ? x.Formularios.FirstOrDefault().SeriePreImp : null,
                TipoDocumentoEsDevolucion = x.TipoDocumento != null ? x.TipoDocumento.EsDevolucion : false,
                TipoDocumentoNombre = x.TipoDocumento != null ? x.TipoDocumento.Nombre : null,
                TipoDocumentoTipoMovimientoCajaSigno = (Signo)((x.TipoDocumento != null && x.TipoDocumento.TipoMovimientoCaja != null) ? x.TipoDocumento.TipoMovimientoCaja.tSigno : 0),
                SerieInterna = x.SerieInterna,
                NumeroInterno = x.NumeroInterno,
                SucursalOrigen = (x.DepositoOrigen != null && x.DepositoOrigen.Sucursal != null) ? x.DepositoOrigen.Sucursal.Nombre : null,
                IDSucursalOrigen = x.DepositoOrigen != null ? x.DepositoOrigen.IDSucursal : 0,
                DepositoOrigen = (x.DepositoOrigen != null) ? x.DepositoOrigen.Nombre : null,
                SucursalDestino = (x.DepositoDestino != null && x.DepositoDestino.Sucursal != null) ? x.DepositoDestino.Sucursal.Nombre : "",
                SucursalDestinoRUT = (x.DepositoDestino != null && x.DepositoDestino.Sucursal != null && x.DepositoDestino.Sucursal.Empresa != null) ? x.DepositoDestino.Sucursal.Empresa.NroRegImpositivo : null,
                IDSucursalDestino = (x.DepositoDestino != null) ? (long?)x.DepositoDestino.IDSucursal : null,
                DepositoDestino = (x.DepositoDestino != null) ? x.DepositoDestino.Nombre : "",
                FechaEnviar = x.FechaEnviar,
                EstadoRemito = (EstadoRemito)x.tEstado,
                FacturaSerieInterna = (x.Factura != null) ? x.Factura.SerieInterna : null,
                FacturaNumeroInterno = (x.Factura != null) ? (long?)x.Factura.NumeroInterno : null,
                FechaFacturado = (x.Factura != null) ? (DateTime?)x.Factura.FechaDocumento : null,
                IDCliente = x.IDCliente,
                ClienteNombre = (x.Cliente != null) ? x.Cliente.Nombre : null,
                ClienteEmpresa = (x.Cliente != null) ? x.Cliente.EmpresaCliente : null,
                ClienteRUT = (x.Cliente != null) ? x.Cliente.NumeroRegistroImpositivo : null,
                Descripcion = x.Descripcion,
                IDCategoriaCliente = (x.Cliente != null && x.Cliente.CategoriaCliente != null && x.Cliente.CategoriaCliente.Habilitado) ? x.Cliente.IDCategoriaCliente : (long?)null,
                CreadoEnDestino = x.CreadoEnDestino,
                FechaEntregado = x.FechaEntregado,
                FechaConfirmado = x.FechaConfirmado,
                FechaRecibido = x.FechaRecibido,
                FechaImpresion = x.FechaImpresion,
                FechaEstimadaArribo = x.FechaEstimadaArribo,
                Lineas = x.Lineas.Select
                    (
                        l => new RemitoLineaSelectionData
                        {
                            ID = l.IDRemitoLinea,
                            Cantidad = l.CantidadEnviar,

                            IDSKUEmpresa = l.IDSKUEmpresa,
                            CodigoSKU = l.SKUEmpresa.CodigosBarras.Where(c => c.EsInterno).FirstOrDefault().CodigoBarras,
                            ImpuestoTasa = l.SKUEmpresa.ProductoEmpresa.Impuesto.Tasa,
                            Producto = l.SKUEmpresa.SKU.Producto.Nombre,
                            TalleValor1 = l.SKUEmpresa.SKU.Talle != null ? l.SKUEmpresa.SKU.Talle.Valor1 : null,
                            TalleValor2 = l.SKUEmpresa.SKU.Talle != null ? l.SKUEmpresa.SKU.Talle.Valor2 : null,
                            TalleValor3 = l.SKUEmpresa.SKU.Talle != null ? l.SKUEmpresa.SKU.Talle.Valor3 : null,
                            PrecioUnitario = l.PrecioUnitario,
                            PrecioUnitarioLista = l.PrecioUnitarioLista,
                            PrecioManual = l.PrecioManual
                        }
                    ).ToList()
            };
        }

        /// <summary>
        /// Line view whose amounts all come from PrecioUnitario, Cantidad and ImpuestoTasa, where
        /// ImpuestoTasa is a percentage.
        /// </summary>
        public class RemitoLineaSelectionData : EntitySelectionData<RemitoLinea>, IRemitoLinea
        {
            public double Cantidad { get; set; }

            public long IDSKUEmpresa { get; set; }

            public double ImpuestoTasa { get; set; }

            public string TalleValor1 { get; set; }

            public string TalleValor2 { get; set; }

            public string TalleValor3 { get; set; }

            public string Talle
            {
                get
                {
                    // TalleValor1 always comes first, even if null; the later values are added
                    // with "-" only when not blank, so "M", "", "L" gives "M-L".
                    string val = TalleValor1;
                    if (!StringUtils.IsNullOrWhiteSpace(TalleValor2))
                        val += "-" + TalleValor2;
                    if (!StringUtils.IsNullOrWhiteSpace(TalleValor3))
                        val += "-" + TalleValor3;

                    return val;
                }
            }

            public string CodigoSKU { get; set; }

            public string Producto { get; set; }

            public decimal? PrecioUnitario { get; set; }

            public decimal? PrecioUnitarioLista { get; set; }

            public bool PrecioManual { get; set; }

            public decimal? PrecioUnitarioImpuestoInc
            {
                // Applies the tax percentage to the unit price: price 100 at rate 22 gives 122; a
                // null price gives null.
                get { return PrecioUnitario == null ? null : PrecioUnitario * (1 + (decimal)ImpuestoTasa / 100); }
            }

            public decimal? ImporteLinea
            {
                get
                {
                    // Price 50 × quantity 3 gives 150; the double quantity is converted to decimal
                    // first.
                    return PrecioUnitario == null ? null : PrecioUnitario * (decimal)Cantidad;
                }
            }

            public decimal? TotalLinea
            {
                get
                {
                    // Adds tax to the line amount: 150 at rate 22 gives 183; null when there is no
                    // unit price.
                    return ImporteLinea == null ? null : ImporteLinea * (1 + ((decimal)ImpuestoTasa / 100));
                }
            }

            public decimal? TotalImpuestos
            {
                get
                {
                    // Tax part of the line, found as total minus net: 183 − 150 = 33; null when
                    // there is no unit price.
                    return PrecioUnitario == null ? null : TotalLinea - ImporteLinea;
                }
            }
        }
    }
}

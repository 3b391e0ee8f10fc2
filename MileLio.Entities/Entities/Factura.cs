/*
 * Adds to the Documento base an invoice's stored totals and discounts, text fields, twelve
 * nullable keys each paired with a navigation property, and four tracked child collections.
 * Setting a navigation property runs a fixup that copies the related entity's id into its key. The
 * two Vale links also update the voucher's own invoice collection. Collection handlers point each
 * added item's Factura at this invoice and report membership changes to the ChangeTracker. The
 * totals are stored rather than computed here. DtoTarjetas, LineasReales and the other
 * calculations in the Logic part read them.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.Serialization;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    [DataContract(IsReference = true)]
    public partial class Factura : Documento, MileLio.Commons.Interfaces.IFactura, Brilania.PromocionesCommons.Interfaces.IInvoice
    {
        #region Primitive Properties

        /// <summary>
        /// Stored amount; no setter in this class derives it from the lines or the totals.
        /// </summary>
        private decimal _monto;
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    // The replaced value reaches the tracker before the field changes; every
                    // primitive setter in this class follows that order.
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }

        /// <summary>
        /// Descuento and DescuentoPromoReglas are percentages stored as double.
        /// DescuentoUsuarioYPromoReglas casts both to decimal and chains them: 20 and 10 give 100 -
        /// 80*90/100 = 28.
        /// </summary>
        private double _descuento;
        [DataMember]
        public double Descuento
        {
            get { return _descuento; }
            set
            {
                // Doubles compare exactly, so a value that differs only by rounding still counts
                // as a change.
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }

        private double _descuentoPromoReglas;
        [DataMember]
        public double DescuentoPromoReglas
        {
            get { return _descuentoPromoReglas; }
            set
            {
                if (_descuentoPromoReglas != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoPromoReglas", _descuentoPromoReglas);
                    _descuentoPromoReglas = value;
                    OnPropertyChanged("DescuentoPromoReglas");
                }
            }
        }

        /// <summary>
        /// Stored independently of Descuento and DescuentoPromoReglas; changing either of them does
        /// not recompute this value.
        /// </summary>
        private double _descuentoTotalPorcentaje;
        [DataMember]
        public double DescuentoTotalPorcentaje
        {
            get { return _descuentoTotalPorcentaje; }
            set
            {
                if (_descuentoTotalPorcentaje != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPorcentaje", _descuentoTotalPorcentaje);
                    _descuentoTotalPorcentaje = value;
                    OnPropertyChanged("DescuentoTotalPorcentaje");
                }
            }
        }

        /// <summary>
        /// Feeds DtoTarjetas. With TotalFinalIVAIncl 90, this value 10 and Recargo 0, the base is
        /// 90 + 10 - 0 = 100 and the result is 10 percent. A zero base returns 0 instead of
        /// dividing.
        /// </summary>
        private decimal _descuentoTotalPromoFinancierasIVAInc;
        [DataMember]
        public decimal DescuentoTotalPromoFinancierasIVAInc
        {
            get { return _descuentoTotalPromoFinancierasIVAInc; }
            set
            {
                if (_descuentoTotalPromoFinancierasIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPromoFinancierasIVAInc", _descuentoTotalPromoFinancierasIVAInc);
                    _descuentoTotalPromoFinancierasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoFinancierasIVAInc");
                }
            }
        }

        /// <summary>
        /// Each discount total exists in a tax-included and a tax-free version stored separately.
        /// Setting one never updates its pair.
        /// </summary>
        private decimal _descuentoTotalPromoReglasIVAInc;
        [DataMember]
        public decimal DescuentoTotalPromoReglasIVAInc
        {
            get { return _descuentoTotalPromoReglasIVAInc; }
            set
            {
                if (_descuentoTotalPromoReglasIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPromoReglasIVAInc", _descuentoTotalPromoReglasIVAInc);
                    _descuentoTotalPromoReglasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasIVAInc");
                }
            }
        }

        private decimal _descuentoTotalPromoReglasSinIVA;
        [DataMember]
        public decimal DescuentoTotalPromoReglasSinIVA
        {
            get { return _descuentoTotalPromoReglasSinIVA; }
            set
            {
                if (_descuentoTotalPromoReglasSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalPromoReglasSinIVA", _descuentoTotalPromoReglasSinIVA);
                    _descuentoTotalPromoReglasSinIVA = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasSinIVA");
                }
            }
        }

        /// <summary>
        /// The tax-free counterpart for the financial promotions,
        /// DescuentoTotalPromoFinancierasSinIVA, is a plain property in the Logic part without
        /// DataMember. Unlike this field, it is neither serialized nor change-tracked.
        /// </summary>
        private decimal _descuentoTotalUsuarioSinIVA;
        [DataMember]
        public decimal DescuentoTotalUsuarioSinIVA
        {
            get { return _descuentoTotalUsuarioSinIVA; }
            set
            {
                if (_descuentoTotalUsuarioSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoTotalUsuarioSinIVA", _descuentoTotalUsuarioSinIVA);
                    _descuentoTotalUsuarioSinIVA = value;
                    OnPropertyChanged("DescuentoTotalUsuarioSinIVA");
                }
            }
        }

        /// <summary>
        /// Nullable key matched against ArqueoCaja.IDArqueoCaja; null means no cash count is
        /// linked.
        /// </summary>
        private long? _iDArqueoApertura;
        [DataMember]
        public long? IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    // Example: the key is 12 with a loaded count 12, and it is set to 15.
                    // ArqueoApertura = null runs its fixup, which stores null through a nested
                    // call, and this call then stores 15. The check is skipped while
                    // deserializing.
                    if (!IsDeserializing && ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value) ArqueoApertura = null;
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }

        private long? _iDValeAutoGenerado;
        [DataMember]
        public long? IDValeAutoGenerado
        {
            get { return _iDValeAutoGenerado; }
            set
            {
                if (_iDValeAutoGenerado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeAutoGenerado", _iDValeAutoGenerado);
                    // The key is matched against the voucher's IDDocumento. Dropping a mismatched
                    // voucher runs FixupValeAutoGenerado, which also removes this invoice from
                    // that voucher's FacturasAutoGenerado before the new key is stored.
                    if (!IsDeserializing && ValeAutoGenerado != null && ValeAutoGenerado.IDDocumento != value) ValeAutoGenerado = null;
                    _iDValeAutoGenerado = value;
                    OnPropertyChanged("IDValeAutoGenerado");
                }
            }
        }

        private long? _iDValeVendido;
        [DataMember]
        public long? IDValeVendido
        {
            get { return _iDValeVendido; }
            set
            {
                if (_iDValeVendido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeVendido", _iDValeVendido);
                    // Same rule for the sold voucher: a mismatched ValeVendido is cleared, which
                    // also takes this invoice out of its FacturasVendido.
                    if (!IsDeserializing && ValeVendido != null && ValeVendido.IDDocumento != value) ValeVendido = null;
                    _iDValeVendido = value;
                    OnPropertyChanged("IDValeVendido");
                }
            }
        }

        private string _observaciones;
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                // Strings compare by value, so assigning equal text raises nothing and records
                // nothing.
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }

        /// <summary>
        /// Subtracted from the base that DtoTarjetas divides by, so a larger Recargo raises the
        /// card discount percentage for the same amounts.
        /// </summary>
        private decimal _recargo;
        [DataMember]
        public decimal Recargo
        {
            get { return _recargo; }
            set
            {
                if (_recargo != value)
                {
                    ChangeTracker.RecordOriginalValue("Recargo", _recargo);
                    _recargo = value;
                    OnPropertyChanged("Recargo");
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing here applies it to TotalFinalIVAIncl.
        /// </summary>
        private decimal _redondeo;
        [DataMember]
        public decimal Redondeo
        {
            get { return _redondeo; }
            set
            {
                if (_redondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("Redondeo", _redondeo);
                    _redondeo = value;
                    OnPropertyChanged("Redondeo");
                }
            }
        }

        /// <summary>
        /// Plain flag; changing it records the old value like any other primitive property.
        /// </summary>
        private bool _suspendida;
        [DataMember]
        public bool Suspendida
        {
            get { return _suspendida; }
            set
            {
                if (_suspendida != value)
                {
                    ChangeTracker.RecordOriginalValue("Suspendida", _suspendida);
                    _suspendida = value;
                    OnPropertyChanged("Suspendida");
                }
            }
        }

        /// <summary>
        /// TotalDescuentos and TotalDescuentosSinIVA are separate stored values; neither is
        /// computed from the other.
        /// </summary>
        private decimal _totalDescuentos;
        [DataMember]
        public decimal TotalDescuentos
        {
            get { return _totalDescuentos; }
            set
            {
                if (_totalDescuentos != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalDescuentos", _totalDescuentos);
                    _totalDescuentos = value;
                    OnPropertyChanged("TotalDescuentos");
                }
            }
        }

        private decimal _totalDescuentosSinIVA;
        [DataMember]
        public decimal TotalDescuentosSinIVA
        {
            get { return _totalDescuentosSinIVA; }
            set
            {
                if (_totalDescuentosSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalDescuentosSinIVA", _totalDescuentosSinIVA);
                    _totalDescuentosSinIVA = value;
                    OnPropertyChanged("TotalDescuentosSinIVA");
                }
            }
        }

        /// <summary>
        /// Read by DtoTarjetas together with DescuentoTotalPromoFinancierasIVAInc and Recargo.
        /// Changing it alone changes the reported card discount percentage.
        /// </summary>
        private decimal _totalFinalIVAIncl;
        [DataMember]
        public decimal TotalFinalIVAIncl
        {
            get { return _totalFinalIVAIncl; }
            set
            {
                if (_totalFinalIVAIncl != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalFinalIVAIncl", _totalFinalIVAIncl);
                    _totalFinalIVAIncl = value;
                    OnPropertyChanged("TotalFinalIVAIncl");
                }
            }
        }

        /// <summary>
        /// Stored total, not summed from the lines by this setter.
        /// </summary>
        private decimal _totalImpuestos;
        [DataMember]
        public decimal TotalImpuestos
        {
            get { return _totalImpuestos; }
            set
            {
                if (_totalImpuestos != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalImpuestos", _totalImpuestos);
                    _totalImpuestos = value;
                    OnPropertyChanged("TotalImpuestos");
                }
            }
        }

        /// <summary>
        /// Stored net total; no check ties it to TotalFinalIVAIncl and TotalImpuestos.
        /// </summary>
        private decimal _totalNeto;
        [DataMember]
        public decimal TotalNeto
        {
            get { return _totalNeto; }
            set
            {
                if (_totalNeto != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalNeto", _totalNeto);
                    _totalNeto = value;
                    OnPropertyChanged("TotalNeto");
                }
            }
        }

        /// <summary>
        /// Stored decimal; nothing here converts any amount with it.
        /// </summary>
        private decimal _valorCotizacion;
        [DataMember]
        public decimal ValorCotizacion
        {
            get { return _valorCotizacion; }
            set
            {
                if (_valorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }

        /// <summary>
        /// A string property that shares its name with the Direccion entity type. Inside this class
        /// the plain name refers to this property.
        /// </summary>
        private string _direccion;
        [DataMember]
        public string Direccion
        {
            get { return _direccion; }
            set
            {
                if (_direccion != value)
                {
                    ChangeTracker.RecordOriginalValue("Direccion", _direccion);
                    _direccion = value;
                    OnPropertyChanged("Direccion");
                }
            }
        }

        /// <summary>
        /// Stored as double and compared exactly, like the discount percentages.
        /// </summary>
        private double _factorPuntosGeneradosPromociones;
        [DataMember]
        public double FactorPuntosGeneradosPromociones
        {
            get { return _factorPuntosGeneradosPromociones; }
            set
            {
                if (_factorPuntosGeneradosPromociones != value)
                {
                    ChangeTracker.RecordOriginalValue("FactorPuntosGeneradosPromociones", _factorPuntosGeneradosPromociones);
                    _factorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("FactorPuntosGeneradosPromociones");
                }
            }
        }

        /// <summary>
        /// Plain flag; nothing in this class reads it.
        /// </summary>
        private bool _ingresoManual;
        [DataMember]
        public bool IngresoManual
        {
            get { return _ingresoManual; }
            set
            {
                if (_ingresoManual != value)
                {
                    ChangeTracker.RecordOriginalValue("IngresoManual", _ingresoManual);
                    _ingresoManual = value;
                    OnPropertyChanged("IngresoManual");
                }
            }
        }

        private string _mensaje;
        [DataMember]
        public string Mensaje
        {
            get { return _mensaje; }
            set
            {
                if (_mensaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
        }

        private string _numRegImpositivo;
        [DataMember]
        public string NumRegImpositivo
        {
            get { return _numRegImpositivo; }
            set
            {
                if (_numRegImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NumRegImpositivo", _numRegImpositivo);
                    _numRegImpositivo = value;
                    OnPropertyChanged("NumRegImpositivo");
                }
            }
        }

        /// <summary>
        /// NumeroFacturaAnulacion and SerieFacturaAnulacion are stored beside IDFacturaAnulacion.
        /// Setting FacturaAnulacion updates only the key, never these two.
        /// </summary>
        private long _numeroFacturaAnulacion;
        [DataMember]
        public long NumeroFacturaAnulacion
        {
            get { return _numeroFacturaAnulacion; }
            set
            {
                if (_numeroFacturaAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroFacturaAnulacion", _numeroFacturaAnulacion);
                    _numeroFacturaAnulacion = value;
                    OnPropertyChanged("NumeroFacturaAnulacion");
                }
            }
        }

        private string _serieFacturaAnulacion;
        [DataMember]
        public string SerieFacturaAnulacion
        {
            get { return _serieFacturaAnulacion; }
            set
            {
                if (_serieFacturaAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieFacturaAnulacion", _serieFacturaAnulacion);
                    _serieFacturaAnulacion = value;
                    OnPropertyChanged("SerieFacturaAnulacion");
                }
            }
        }

        /// <summary>
        /// Stored int; the setter accepts any value without checking it.
        /// </summary>
        private int _tTipo;
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }

        private long? _iDPedido;
        [DataMember]
        public long? IDPedido
        {
            get { return _iDPedido; }
            set
            {
                if (_iDPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPedido", _iDPedido);
                    // Matched against the order's IDDocumento. A mismatched Pedido is dropped
                    // before the new key is stored.
                    if (!IsDeserializing && Pedido != null && Pedido.IDDocumento != value) Pedido = null;
                    _iDPedido = value;
                    OnPropertyChanged("IDPedido");
                }
            }
        }

        private long? _iDFacturaAnulacion;
        [DataMember]
        public long? IDFacturaAnulacion
        {
            get { return _iDFacturaAnulacion; }
            set
            {
                if (_iDFacturaAnulacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaAnulacion", _iDFacturaAnulacion);
                    // The link points to another Factura. Its key is compared with that invoice's
                    // IDDocumento, the same id field used by Pedido and Vale.
                    if (!IsDeserializing && FacturaAnulacion != null && FacturaAnulacion.IDDocumento != value) FacturaAnulacion = null;
                    _iDFacturaAnulacion = value;
                    OnPropertyChanged("IDFacturaAnulacion");
                }
            }
        }

        /// <summary>
        /// Vendedor, Cajero and UsuarioDtoAuditado are all Usuario links with separate keys, so the
        /// same user can fill more than one role.
        /// </summary>
        private long? _iDUsuarioDtoAuditado;
        [DataMember]
        public long? IDUsuarioDtoAuditado
        {
            get { return _iDUsuarioDtoAuditado; }
            set
            {
                if (_iDUsuarioDtoAuditado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioDtoAuditado", _iDUsuarioDtoAuditado);
                    // Matched against Usuario.IDUsuario; a mismatched user object is cleared
                    // first.
                    if (!IsDeserializing && UsuarioDtoAuditado != null && UsuarioDtoAuditado.IDUsuario != value) UsuarioDtoAuditado = null;
                    _iDUsuarioDtoAuditado = value;
                    OnPropertyChanged("IDUsuarioDtoAuditado");
                }
            }
        }

        private string _codigoDescuento;
        [DataMember]
        public string CodigoDescuento
        {
            get { return _codigoDescuento; }
            set
            {
                if (_codigoDescuento != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoDescuento", _codigoDescuento);
                    _codigoDescuento = value;
                    OnPropertyChanged("CodigoDescuento");
                }
            }
        }

        private long? _iDCliente;
        [DataMember]
        public long? IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    // Only the object is cleared here. ClienteRetail and ValorPropiedadExterna in
                    // the Logic part read the Cliente object, not this key. An invoice with only
                    // IDCliente set therefore reports no retail customer and no external values.
                    if (!IsDeserializing && Cliente != null && Cliente.IDCliente != value) Cliente = null;
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }

        private long? _iDVendedor;
        [DataMember]
        public long? IDVendedor
        {
            get { return _iDVendedor; }
            set
            {
                if (_iDVendedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVendedor", _iDVendedor);
                    // Matched against IDUsuario; it clears only Vendedor, never the Cajero or
                    // UsuarioDtoAuditado link.
                    if (!IsDeserializing && Vendedor != null && Vendedor.IDUsuario != value) Vendedor = null;
                    _iDVendedor = value;
                    OnPropertyChanged("IDVendedor");
                }
            }
        }

        private long? _iDCajero;
        [DataMember]
        public long? IDCajero
        {
            get { return _iDCajero; }
            set
            {
                if (_iDCajero != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajero", _iDCajero);
                    // Matched against IDUsuario; it affects only the cashier link.
                    if (!IsDeserializing && Cajero != null && Cajero.IDUsuario != value) Cajero = null;
                    _iDCajero = value;
                    OnPropertyChanged("IDCajero");
                }
            }
        }

        private long? _iDFidelizacionCliente;
        [DataMember]
        public long? IDFidelizacionCliente
        {
            get { return _iDFidelizacionCliente; }
            set
            {
                if (_iDFidelizacionCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFidelizacionCliente", _iDFidelizacionCliente);
                    // Compared with the loyalty record's own IDFidelizacionCliente.
                    if (!IsDeserializing && FidelizacionCliente != null && FidelizacionCliente.IDFidelizacionCliente != value) FidelizacionCliente = null;
                    _iDFidelizacionCliente = value;
                    OnPropertyChanged("IDFidelizacionCliente");
                }
            }
        }

        private long? _iDListaPrecio;
        [DataMember]
        public long? IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // A changed list key drops a loaded ListaPrecio whose IDListaPrecio differs.
                    if (!IsDeserializing && ListaPrecio != null && ListaPrecio.IDListaPrecio != value) ListaPrecio = null;
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }

        private long? _iDEnvioVenta;
        [DataMember]
        public long? IDEnvioVenta
        {
            get { return _iDEnvioVenta; }
            set
            {
                if (_iDEnvioVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEnvioVenta", _iDEnvioVenta);
                    // Matched against EnvioVenta.IDEnvio, the shipment's key field.
                    if (!IsDeserializing && EnvioVenta != null && EnvioVenta.IDEnvio != value) EnvioVenta = null;
                    _iDEnvioVenta = value;
                    OnPropertyChanged("IDEnvioVenta");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// The loaded customer; it can be null while IDCliente still holds a number.
        /// </summary>
        private Cliente _cliente;
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // Reference comparison, so another instance of the same customer still runs the
                // fixup.
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = _cliente;
                    _cliente = value;
                    // The fixup runs after the field is set because it reads Cliente to derive
                    // IDCliente.
                    FixupCliente(previousValue);
                    // Navigation changes only notify; any change in tracker state comes from the
                    // key setter that the fixup calls.
                    OnNavigationPropertyChanged("Cliente");
                }
            }
        }

        /// <summary>
        /// When set, LineasReales adds this voucher as a line of its own.
        /// </summary>
        private Vale _valeAutoGenerado;
        [DataMember]
        public Vale ValeAutoGenerado
        {
            get { return _valeAutoGenerado; }
            set
            {
                if (!ReferenceEquals(_valeAutoGenerado, value))
                {
                    var previousValue = _valeAutoGenerado;
                    _valeAutoGenerado = value;
                    FixupValeAutoGenerado(previousValue);
                    OnNavigationPropertyChanged("ValeAutoGenerado");
                }
            }
        }

        /// <summary>
        /// Backing field; FixupValeVendido keeps this invoice in the voucher's FacturasVendido.
        /// </summary>
        private Vale _valeVendido;
        [DataMember]
        public Vale ValeVendido
        {
            get { return _valeVendido; }
            set
            {
                if (!ReferenceEquals(_valeVendido, value))
                {
                    var previousValue = _valeVendido;
                    _valeVendido = value;
                    FixupValeVendido(previousValue);
                    OnNavigationPropertyChanged("ValeVendido");
                }
            }
        }

        /// <summary>
        /// Backing field for the seller; the fixup mirrors it into IDVendedor.
        /// </summary>
        private Usuario _vendedor;
        [DataMember]
        public Usuario Vendedor
        {
            get { return _vendedor; }
            set
            {
                if (!ReferenceEquals(_vendedor, value))
                {
                    var previousValue = _vendedor;
                    _vendedor = value;
                    FixupVendedor(previousValue);
                    OnNavigationPropertyChanged("Vendedor");
                }
            }
        }

        /// <summary>
        /// Backing field for the cashier; the fixup mirrors it into IDCajero.
        /// </summary>
        private Usuario _cajero;
        [DataMember]
        public Usuario Cajero
        {
            get { return _cajero; }
            set
            {
                if (!ReferenceEquals(_cajero, value))
                {
                    var previousValue = _cajero;
                    _cajero = value;
                    FixupCajero(previousValue);
                    OnNavigationPropertyChanged("Cajero");
                }
            }
        }

        /// <summary>
        /// Backing field; FixupArqueoApertura copies its IDArqueoCaja.
        /// </summary>
        private ArqueoCaja _arqueoApertura;
        [DataMember]
        public ArqueoCaja ArqueoApertura
        {
            get { return _arqueoApertura; }
            set
            {
                if (!ReferenceEquals(_arqueoApertura, value))
                {
                    var previousValue = _arqueoApertura;
                    _arqueoApertura = value;
                    FixupArqueoApertura(previousValue);
                    OnNavigationPropertyChanged("ArqueoApertura");
                }
            }
        }

        /// <summary>
        /// Backing field; its fixup copies the IDFidelizacionCliente of the loyalty record.
        /// </summary>
        private FidelizacionCliente _fidelizacionCliente;
        [DataMember]
        public FidelizacionCliente FidelizacionCliente
        {
            get { return _fidelizacionCliente; }
            set
            {
                if (!ReferenceEquals(_fidelizacionCliente, value))
                {
                    var previousValue = _fidelizacionCliente;
                    _fidelizacionCliente = value;
                    FixupFidelizacionCliente(previousValue);
                    OnNavigationPropertyChanged("FidelizacionCliente");
                }
            }
        }

        /// <summary>
        /// Backing field for the price list; nothing in this class reprices lines when it changes.
        /// </summary>
        private ListaPrecio _listaPrecio;
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = _listaPrecio;
                    _listaPrecio = value;
                    FixupListaPrecio(previousValue);
                    OnNavigationPropertyChanged("ListaPrecio");
                }
            }
        }

        /// <summary>
        /// Backing field for the shipment; only IDEnvioVenta is synchronized from it.
        /// </summary>
        private EnvioVenta _envioVenta;
        [DataMember]
        public EnvioVenta EnvioVenta
        {
            get { return _envioVenta; }
            set
            {
                if (!ReferenceEquals(_envioVenta, value))
                {
                    var previousValue = _envioVenta;
                    _envioVenta = value;
                    FixupEnvioVenta(previousValue);
                    OnNavigationPropertyChanged("EnvioVenta");
                }
            }
        }

        /// <summary>
        /// Backing field; its IDDocumento becomes IDPedido.
        /// </summary>
        private Pedido _pedido;
        [DataMember]
        public Pedido Pedido
        {
            get { return _pedido; }
            set
            {
                if (!ReferenceEquals(_pedido, value))
                {
                    var previousValue = _pedido;
                    _pedido = value;
                    FixupPedido(previousValue);
                    OnNavigationPropertyChanged("Pedido");
                }
            }
        }

        /// <summary>
        /// Typed as Factura, so an invoice links to another invoice here. The fixup keeps no list
        /// on the other side.
        /// </summary>
        private Factura _facturaAnulacion;
        [DataMember]
        public Factura FacturaAnulacion
        {
            get { return _facturaAnulacion; }
            set
            {
                if (!ReferenceEquals(_facturaAnulacion, value))
                {
                    var previousValue = _facturaAnulacion;
                    _facturaAnulacion = value;
                    FixupFacturaAnulacion(previousValue);
                    OnNavigationPropertyChanged("FacturaAnulacion");
                }
            }
        }

        /// <summary>
        /// Backing field; the fixup copies its IDUsuario into IDUsuarioDtoAuditado.
        /// </summary>
        private Usuario _usuarioDtoAuditado;
        [DataMember]
        public Usuario UsuarioDtoAuditado
        {
            get { return _usuarioDtoAuditado; }
            set
            {
                if (!ReferenceEquals(_usuarioDtoAuditado, value))
                {
                    var previousValue = _usuarioDtoAuditado;
                    _usuarioDtoAuditado = value;
                    FixupUsuarioDtoAuditado(previousValue);
                    OnNavigationPropertyChanged("UsuarioDtoAuditado");
                }
            }
        }

        /// <summary>
        /// Invoice lines. CantArticulos and SumaPreciosLineasConDtoIvaInc sum this collection, and
        /// LineasReales keeps only the lines whose Cantidad is not zero.
        /// </summary>
        private TrackableCollection<FacturaLinea> _lineas;
        [DataMember]
        public TrackableCollection<FacturaLinea> Lineas
        {
            get
            {
                // Built lazily with FixupLineas attached, so every add or remove made afterwards
                // reaches the handler.
                if (_lineas == null)
                {
                    _lineas = new TrackableCollection<FacturaLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    // Replacing the collection while tracking is on throws unless
                    // ManualPropertySet is set, because a swap raises no per-item events for the
                    // tracker.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_lineas != null) _lineas.CollectionChanged -= FixupLineas;
                    _lineas = value;
                    if (_lineas != null) _lineas.CollectionChanged += FixupLineas;
                    // Under ManualPropertySet the swap is silent: no PropertyChanged for Lineas.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Lineas");
                }
            }
        }

        /// <summary>
        /// Same lazy creation and replacement rules as Lineas, with FixupPromocionesAplicadas as
        /// the handler.
        /// </summary>
        private TrackableCollection<PromocionAplicada> _promocionesAplicadas;
        [DataMember]
        public TrackableCollection<PromocionAplicada> PromocionesAplicadas
        {
            get
            {
                if (_promocionesAplicadas == null)
                {
                    _promocionesAplicadas = new TrackableCollection<PromocionAplicada>();
                    _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                }
                return _promocionesAplicadas;
            }
            set
            {
                if (!ReferenceEquals(_promocionesAplicadas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesAplicadas != null) _promocionesAplicadas.CollectionChanged -= FixupPromocionesAplicadas;
                    _promocionesAplicadas = value;
                    if (_promocionesAplicadas != null) _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesAplicadas");
                }
            }
        }

        /// <summary>
        /// GetMediosPagoTarjeta filters this collection by credit-card type. LineasReales adds
        /// every entry that has a Vale.
        /// </summary>
        private TrackableCollection<FacturaMedioPago> _mediosPago;
        [DataMember]
        public TrackableCollection<FacturaMedioPago> MediosPago
        {
            get
            {
                if (_mediosPago == null)
                {
                    _mediosPago = new TrackableCollection<FacturaMedioPago>();
                    _mediosPago.CollectionChanged += FixupMediosPago;
                }
                return _mediosPago;
            }
            set
            {
                if (!ReferenceEquals(_mediosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_mediosPago != null) _mediosPago.CollectionChanged -= FixupMediosPago;
                    _mediosPago = value;
                    if (_mediosPago != null) _mediosPago.CollectionChanged += FixupMediosPago;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("MediosPago");
                }
            }
        }

        /// <summary>
        /// Same pattern as the other collections; FixupTerminosPago sets each term's Factura.
        /// </summary>
        private TrackableCollection<FacturaTerminoPago> _terminosPago;
        [DataMember]
        public TrackableCollection<FacturaTerminoPago> TerminosPago
        {
            get
            {
                if (_terminosPago == null)
                {
                    _terminosPago = new TrackableCollection<FacturaTerminoPago>();
                    _terminosPago.CollectionChanged += FixupTerminosPago;
                }
                return _terminosPago;
            }
            set
            {
                if (!ReferenceEquals(_terminosPago, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_terminosPago != null) _terminosPago.CollectionChanged -= FixupTerminosPago;
                    _terminosPago = value;
                    if (_terminosPago != null) _terminosPago.CollectionChanged += FixupTerminosPago;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TerminosPago");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            // The base cleanup runs first. Then each reference is nulled through its setter, which
            // also nulls its key, and the four collections are emptied.
            base.ClearNavigationProperties();
            Cliente = null;
            ValeAutoGenerado = null;
            ValeVendido = null;
            Vendedor = null;
            Cajero = null;
            ArqueoApertura = null;
            FidelizacionCliente = null;
            ListaPrecio = null;
            EnvioVenta = null;
            Pedido = null;
            FacturaAnulacion = null;
            UsuarioDtoAuditado = null;
            // The collections are cleared in place, not replaced, so the setters' tracking check
            // is not triggered; the effect on items depends on the events Clear raises.
            Lineas.Clear();
            PromocionesAplicadas.Clear();
            MediosPago.Clear();
            TerminosPago.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCliente(Cliente previousValue)
        {
            if (IsDeserializing) return;
            // Only the key and the tracker are updated. Unlike the Vale links, no collection on
            // the Cliente side is changed.
            if (Cliente != null)
            {
                IDCliente = Cliente.IDCliente;
            }
            else
            {
                IDCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Putting back the recorded original customer removes the entry, so an undone
                // change leaves no trace. Any other change records the replaced customer.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente") && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                    ChangeTracker.OriginalValues.Remove("Cliente");
                else
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                // A newly attached customer that is not tracking yet starts tracking.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled) Cliente.StartTracking();
            }
        }

        private void FixupValeAutoGenerado(Vale previousValue)
        {
            if (IsDeserializing) return;
            // The invoice leaves the old voucher's FacturasAutoGenerado before it joins the new
            // one. The Contains check avoids removing an entry that is not there.
            if (previousValue != null && previousValue.FacturasAutoGenerado.Contains(this)) previousValue.FacturasAutoGenerado.Remove(this);
            if (ValeAutoGenerado != null)
            {
                // Added only if it is missing, so repeated fixups leave one entry. The key is
                // copied from IDDocumento.
                if (!ValeAutoGenerado.FacturasAutoGenerado.Contains(this)) ValeAutoGenerado.FacturasAutoGenerado.Add(this);
                IDValeAutoGenerado = ValeAutoGenerado.IDDocumento;
            }
            else
            {
                IDValeAutoGenerado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ValeAutoGenerado") && ChangeTracker.OriginalValues["ValeAutoGenerado"] == ValeAutoGenerado)
                    ChangeTracker.OriginalValues.Remove("ValeAutoGenerado");
                else
                    ChangeTracker.RecordOriginalValue("ValeAutoGenerado", previousValue);
                if (ValeAutoGenerado != null && !ValeAutoGenerado.ChangeTracker.ChangeTrackingEnabled) ValeAutoGenerado.StartTracking();
            }
        }

        private void FixupValeVendido(Vale previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.FacturasVendido.Contains(this)) previousValue.FacturasVendido.Remove(this);
            if (ValeVendido != null)
            {
                if (!ValeVendido.FacturasVendido.Contains(this)) ValeVendido.FacturasVendido.Add(this);
                IDValeVendido = ValeVendido.IDDocumento;
            }
            else
            {
                IDValeVendido = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ValeVendido") && ChangeTracker.OriginalValues["ValeVendido"] == ValeVendido)
                    ChangeTracker.OriginalValues.Remove("ValeVendido");
                else
                    ChangeTracker.RecordOriginalValue("ValeVendido", previousValue);
                if (ValeVendido != null && !ValeVendido.ChangeTracker.ChangeTrackingEnabled) ValeVendido.StartTracking();
            }
        }

        private void FixupVendedor(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Copies IDUsuario; clearing the seller nulls IDVendedor.
            if (Vendedor != null)
            {
                IDVendedor = Vendedor.IDUsuario;
            }
            else
            {
                IDVendedor = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vendedor") && ChangeTracker.OriginalValues["Vendedor"] == Vendedor)
                    ChangeTracker.OriginalValues.Remove("Vendedor");
                else
                    ChangeTracker.RecordOriginalValue("Vendedor", previousValue);
                if (Vendedor != null && !Vendedor.ChangeTracker.ChangeTrackingEnabled) Vendedor.StartTracking();
            }
        }

        private void FixupCajero(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Independent of FixupVendedor; the same Usuario can be both seller and cashier.
            if (Cajero != null)
            {
                IDCajero = Cajero.IDUsuario;
            }
            else
            {
                IDCajero = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cajero") && ChangeTracker.OriginalValues["Cajero"] == Cajero)
                    ChangeTracker.OriginalValues.Remove("Cajero");
                else
                    ChangeTracker.RecordOriginalValue("Cajero", previousValue);
                if (Cajero != null && !Cajero.ChangeTracker.ChangeTrackingEnabled) Cajero.StartTracking();
            }
        }

        private void FixupArqueoApertura(ArqueoCaja previousValue)
        {
            if (IsDeserializing) return;
            // The key follows the object, and null when it is cleared. No list on ArqueoCaja is
            // touched.
            if (ArqueoApertura != null)
            {
                IDArqueoApertura = ArqueoApertura.IDArqueoCaja;
            }
            else
            {
                IDArqueoApertura = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoApertura") && ChangeTracker.OriginalValues["ArqueoApertura"] == ArqueoApertura)
                    ChangeTracker.OriginalValues.Remove("ArqueoApertura");
                else
                    ChangeTracker.RecordOriginalValue("ArqueoApertura", previousValue);
                if (ArqueoApertura != null && !ArqueoApertura.ChangeTracker.ChangeTrackingEnabled) ArqueoApertura.StartTracking();
            }
        }

        private void FixupFidelizacionCliente(FidelizacionCliente previousValue)
        {
            if (IsDeserializing) return;
            // Copies the loyalty record's IDFidelizacionCliente, or null when it is cleared.
            if (FidelizacionCliente != null)
            {
                IDFidelizacionCliente = FidelizacionCliente.IDFidelizacionCliente;
            }
            else
            {
                IDFidelizacionCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FidelizacionCliente") && ChangeTracker.OriginalValues["FidelizacionCliente"] == FidelizacionCliente)
                    ChangeTracker.OriginalValues.Remove("FidelizacionCliente");
                else
                    ChangeTracker.RecordOriginalValue("FidelizacionCliente", previousValue);
                if (FidelizacionCliente != null && !FidelizacionCliente.ChangeTracker.ChangeTrackingEnabled) FidelizacionCliente.StartTracking();
            }
        }

        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            if (IsDeserializing) return;
            // Copies IDListaPrecio, or null when the price list is cleared.
            if (ListaPrecio != null)
            {
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
            else
            {
                IDListaPrecio = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio") && ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio)
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                else
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled) ListaPrecio.StartTracking();
            }
        }

        private void FixupEnvioVenta(EnvioVenta previousValue)
        {
            if (IsDeserializing) return;
            // Takes IDEnvio from the shipment, not an IDDocumento like the document links.
            if (EnvioVenta != null)
            {
                IDEnvioVenta = EnvioVenta.IDEnvio;
            }
            else
            {
                IDEnvioVenta = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("EnvioVenta") && ChangeTracker.OriginalValues["EnvioVenta"] == EnvioVenta)
                    ChangeTracker.OriginalValues.Remove("EnvioVenta");
                else
                    ChangeTracker.RecordOriginalValue("EnvioVenta", previousValue);
                if (EnvioVenta != null && !EnvioVenta.ChangeTracker.ChangeTrackingEnabled) EnvioVenta.StartTracking();
            }
        }

        private void FixupPedido(Pedido previousValue)
        {
            if (IsDeserializing) return;
            // Copies the order's IDDocumento, or null when it is cleared.
            if (Pedido != null)
            {
                IDPedido = Pedido.IDDocumento;
            }
            else
            {
                IDPedido = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Pedido") && ChangeTracker.OriginalValues["Pedido"] == Pedido)
                    ChangeTracker.OriginalValues.Remove("Pedido");
                else
                    ChangeTracker.RecordOriginalValue("Pedido", previousValue);
                if (Pedido != null && !Pedido.ChangeTracker.ChangeTrackingEnabled) Pedido.StartTracking();
            }
        }

        private void FixupFacturaAnulacion(Factura previousValue)
        {
            if (IsDeserializing) return;
            // Copies IDDocumento into IDFacturaAnulacion only; NumeroFacturaAnulacion and
            // SerieFacturaAnulacion keep their values.
            if (FacturaAnulacion != null)
            {
                IDFacturaAnulacion = FacturaAnulacion.IDDocumento;
            }
            else
            {
                IDFacturaAnulacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaAnulacion") && ChangeTracker.OriginalValues["FacturaAnulacion"] == FacturaAnulacion)
                    ChangeTracker.OriginalValues.Remove("FacturaAnulacion");
                else
                    ChangeTracker.RecordOriginalValue("FacturaAnulacion", previousValue);
                if (FacturaAnulacion != null && !FacturaAnulacion.ChangeTracker.ChangeTrackingEnabled) FacturaAnulacion.StartTracking();
            }
        }

        private void FixupUsuarioDtoAuditado(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Copies the auditing user's IDUsuario, or null when it is cleared.
            if (UsuarioDtoAuditado != null)
            {
                IDUsuarioDtoAuditado = UsuarioDtoAuditado.IDUsuario;
            }
            else
            {
                IDUsuarioDtoAuditado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioDtoAuditado") && ChangeTracker.OriginalValues["UsuarioDtoAuditado"] == UsuarioDtoAuditado)
                    ChangeTracker.OriginalValues.Remove("UsuarioDtoAuditado");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioDtoAuditado", previousValue);
                if (UsuarioDtoAuditado != null && !UsuarioDtoAuditado.ChangeTracker.ChangeTrackingEnabled) UsuarioDtoAuditado.StartTracking();
            }
        }

        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped only while deserializing. The back-reference below is set whether or not
            // tracking is on, and only the tracker records depend on ChangeTrackingEnabled.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FacturaLinea item in e.NewItems)
                {
                    // An added line always gets this invoice as its Factura, replacing any invoice
                    // it pointed to.
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The line starts tracking before its addition is recorded, so its own
                        // edits after joining are tracked.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FacturaLinea item in e.OldItems)
                {
                    // On removal, the line's Factura is cleared only if it still points here, so a
                    // line already moved to another invoice keeps its new owner.
                    if (ReferenceEquals(item.Factura, this)) item.Factura = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                }
        }

        /// <summary>
        /// Same steps as FixupLineas for applied promotions: set the owner on add, clear it on
        /// remove only if it still points here.
        /// </summary>
        private void FixupPromocionesAplicadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (PromocionAplicada item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PromocionAplicada item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this)) item.Factura = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
                }
        }

        /// <summary>
        /// Same steps for payment methods. A removed payment keeps any other invoice it was moved
        /// to.
        /// </summary>
        private void FixupMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("MediosPago", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this)) item.Factura = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("MediosPago", item);
                }
        }

        /// <summary>
        /// Same steps for payment terms, recorded under the name "TerminosPago".
        /// </summary>
        private void FixupTerminosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FacturaTerminoPago item in e.NewItems)
                {
                    item.Factura = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("TerminosPago", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FacturaTerminoPago item in e.OldItems)
                {
                    if (ReferenceEquals(item.Factura, this)) item.Factura = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("TerminosPago", item);
                }
        }

        #endregion
         /// <summary>
         /// The promotions interface sees Lineas itself, through covariance, not a copy. Lines
         /// added later are visible to it, and zero-quantity lines are included, unlike in
         /// LineasReales.
         /// </summary>
         IEnumerable<Brilania.PromocionesCommons.Interfaces.IInvoiceArticle> Brilania.PromocionesCommons.Interfaces.IInvoice.Articles { get { return Lineas; } }
    }
}

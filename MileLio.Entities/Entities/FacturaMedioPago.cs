/*
 * Holds one payment line of an invoice as a self-tracking entity that a data-contract serializer
 * can move as a graph: scalar columns for amount, currency, card, cheque, voucher and loyalty
 * data, plus references to the invoice, voucher, payment type, currency, banks, exchange quote,
 * payment plan, promotion and loyalty record. Every scalar setter passes the old value to the
 * change tracker and then calls OnPropertyChanged, which moves an Unchanged entity to Modified.
 * Reference setters and key-column setters keep each other in step: assigning a reference copies
 * its key through a Fixup method, and assigning a different key drops a loaded reference that no
 * longer matches. While the serializer fills the object, IsDeserializing switches that syncing
 * off, and tracking is enabled once it finishes. A tracker moving to Deleted clears every
 * reference, which unlinks the line from the inverse collections it belongs to.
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
    public partial class FacturaMedioPago : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Exposes the single key through the shared entity contract by reading the backing field
        /// directly, so it is 0 until a key has been assigned.
        /// </summary>
        public long ID { get { return _iDFacturaMediopago; } }
        /// <summary>
        /// The key column name as text for code that handles entities generically; the static and
        /// instance forms return the same string, which matches the name of the key property below.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDFacturaMediopago"; } }
        public string IDPropertyName { get { return "IDFacturaMediopago"; } }
        /// <summary>
        /// Both flags report true, marking the key as one column, so ID alone identifies the row.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        /// <summary>
        /// Backing field shared by ID and IDFacturaMediopago.
        /// </summary>
        private long _iDFacturaMediopago;
        [DataMember]
        public long IDFacturaMediopago
        {
            get { return _iDFacturaMediopago; }
            set
            {
                // The equality guard means writing the current key again never throws and raises
                // no event.
                if (_iDFacturaMediopago != value)
                {
                    // With tracking on, the key may change only while the entity is Added; an
                    // Unchanged, Modified or Deleted line throws here. With tracking off any value
                    // is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDFacturaMediopago' is part of the object's key and cannot be changed.");
                    _iDFacturaMediopago = value;
                    // Unlike the other scalar setters, the key setter passes no original value to
                    // the tracker.
                    OnPropertyChanged("IDFacturaMediopago");
                }
            }
        }

        /// <summary>
        /// Audit columns for who created and modified the line and when; the modification pair is
        /// nullable, so a line that was never edited can leave both empty.
        /// </summary>
        private long _usrCreacion;
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    // The old value goes to the tracker before the field is overwritten, and
                    // OnPropertyChanged runs after the store, so listeners read the new value.
                    ChangeTracker.RecordOriginalValue("UsrCreacion", _usrCreacion);
                    _usrCreacion = value;
                    OnPropertyChanged("UsrCreacion");
                }
            }
        }

        private DateTime _fechaCreacion;
        [DataMember]
        public DateTime FechaCreacion
        {
            get { return _fechaCreacion; }
            set
            {
                if (_fechaCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCreacion", _fechaCreacion);
                    _fechaCreacion = value;
                    OnPropertyChanged("FechaCreacion");
                }
            }
        }

        private long? _usrModificacion;
        [DataMember]
        public long? UsrModificacion
        {
            get { return _usrModificacion; }
            set
            {
                if (_usrModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("UsrModificacion", _usrModificacion);
                    _usrModificacion = value;
                    OnPropertyChanged("UsrModificacion");
                }
            }
        }

        private DateTime? _fechaModificacion;
        [DataMember]
        public DateTime? FechaModificacion
        {
            get { return _fechaModificacion; }
            set
            {
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }

        /// <summary>
        /// Compared with string inequality, so switching between null and an empty string counts as
        /// a change and marks the entity Modified.
        /// </summary>
        private string _descripcion;
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        /// <summary>
        /// Key of the owning invoice; it is a non-nullable long, so it reads 0 until set and is
        /// never cleared to null by the reference fixup.
        /// </summary>
        private long _iDFactura;
        [DataMember]
        public long IDFactura
        {
            get { return _iDFactura; }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    // If a loaded Factura has a different IDDocumento, it is detached first;
                    // FixupFactura then takes this line out of that invoice's MediosPago and,
                    // having no null branch, leaves IDFactura alone. Example: Factura with
                    // IDDocumento 10 loaded, IDFactura set to 12: Factura becomes null, the line
                    // leaves invoice 10's collection, and IDFactura ends as 12.
                    if (!IsDeserializing && Factura != null && Factura.IDDocumento != value) Factura = null;
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }

        /// <summary>
        /// Currency key, nullable, kept in step with the Moneda reference.
        /// </summary>
        private long? _iDMoneda;
        [DataMember]
        public long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // Example: Moneda with IDMoneda 5 loaded, IDMoneda set to 7: Moneda is set to
                    // null, FixupMoneda writes null back through this same setter, which stores
                    // null and raises IDMoneda, and the outer call then stores 7. The key ends at
                    // 7 with no Moneda loaded and IDMoneda raised twice.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        /// <summary>
        /// Amount paid with this medium; non-nullable, so it is 0 until set, and this class's
        /// IFacturaLinea TotalLinea returns it.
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
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }

        /// <summary>
        /// Card data such as authorization, merchant code, holder document, batch, ticket, number
        /// and holder name have no reference to keep in sync, so their setters only record and
        /// notify.
        /// </summary>
        private string _tarjetaCreditoAutorizacion;
        [DataMember]
        public string TarjetaCreditoAutorizacion
        {
            get { return _tarjetaCreditoAutorizacion; }
            set
            {
                if (_tarjetaCreditoAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoAutorizacion", _tarjetaCreditoAutorizacion);
                    _tarjetaCreditoAutorizacion = value;
                    OnPropertyChanged("TarjetaCreditoAutorizacion");
                }
            }
        }

        /// <summary>
        /// Three-state flag: null, true and false are all distinct, so going from null to false
        /// still counts as a change.
        /// </summary>
        private bool? _tarjetaCreditoAutorizacionExterna;
        [DataMember]
        public bool? TarjetaCreditoAutorizacionExterna
        {
            get { return _tarjetaCreditoAutorizacionExterna; }
            set
            {
                if (_tarjetaCreditoAutorizacionExterna != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoAutorizacionExterna", _tarjetaCreditoAutorizacionExterna);
                    _tarjetaCreditoAutorizacionExterna = value;
                    OnPropertyChanged("TarjetaCreditoAutorizacionExterna");
                }
            }
        }

        private bool? _tarjetaCreditoAutorizacionManual;
        [DataMember]
        public bool? TarjetaCreditoAutorizacionManual
        {
            get { return _tarjetaCreditoAutorizacionManual; }
            set
            {
                if (_tarjetaCreditoAutorizacionManual != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoAutorizacionManual", _tarjetaCreditoAutorizacionManual);
                    _tarjetaCreditoAutorizacionManual = value;
                    OnPropertyChanged("TarjetaCreditoAutorizacionManual");
                }
            }
        }

        private string _tarjetaCreditoCodComercio;
        [DataMember]
        public string TarjetaCreditoCodComercio
        {
            get { return _tarjetaCreditoCodComercio; }
            set
            {
                if (_tarjetaCreditoCodComercio != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoCodComercio", _tarjetaCreditoCodComercio);
                    _tarjetaCreditoCodComercio = value;
                    OnPropertyChanged("TarjetaCreditoCodComercio");
                }
            }
        }

        private string _tarjetaCreditoDocIdentidad;
        [DataMember]
        public string TarjetaCreditoDocIdentidad
        {
            get { return _tarjetaCreditoDocIdentidad; }
            set
            {
                if (_tarjetaCreditoDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoDocIdentidad", _tarjetaCreditoDocIdentidad);
                    _tarjetaCreditoDocIdentidad = value;
                    OnPropertyChanged("TarjetaCreditoDocIdentidad");
                }
            }
        }

        /// <summary>
        /// Nullable document key with no reference property in this class, so setting it touches no
        /// other member and reference clearing never resets it.
        /// </summary>
        private long? _tarjetaCreditoIDDocDevIVAPromo;
        [DataMember]
        public long? TarjetaCreditoIDDocDevIVAPromo
        {
            get { return _tarjetaCreditoIDDocDevIVAPromo; }
            set
            {
                if (_tarjetaCreditoIDDocDevIVAPromo != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDDocDevIVAPromo", _tarjetaCreditoIDDocDevIVAPromo);
                    _tarjetaCreditoIDDocDevIVAPromo = value;
                    OnPropertyChanged("TarjetaCreditoIDDocDevIVAPromo");
                }
            }
        }

        /// <summary>
        /// Key of the card promotion; the matching reference is TarjetaCredtioPromocionFinanciera,
        /// compared by its IDPromocionFinanciera.
        /// </summary>
        private long? _tarjetaCreditoIDPromocion;
        [DataMember]
        public long? TarjetaCreditoIDPromocion
        {
            get { return _tarjetaCreditoIDPromocion; }
            set
            {
                if (_tarjetaCreditoIDPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDPromocion", _tarjetaCreditoIDPromocion);
                    // Detaching a mismatched promotion runs its fixup, which takes this line out
                    // of that promotion's FacturasMedioPago and nulls this key before the outer
                    // call stores the new value.
                    if (!IsDeserializing && TarjetaCredtioPromocionFinanciera != null && TarjetaCredtioPromocionFinanciera.IDPromocionFinanciera != value) TarjetaCredtioPromocionFinanciera = null;
                    _tarjetaCreditoIDPromocion = value;
                    OnPropertyChanged("TarjetaCreditoIDPromocion");
                }
            }
        }

        private string _tarjetaCreditoLote;
        [DataMember]
        public string TarjetaCreditoLote
        {
            get { return _tarjetaCreditoLote; }
            set
            {
                if (_tarjetaCreditoLote != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoLote", _tarjetaCreditoLote);
                    _tarjetaCreditoLote = value;
                    OnPropertyChanged("TarjetaCreditoLote");
                }
            }
        }

        private string _tarjetaCreditoNroTicket;
        [DataMember]
        public string TarjetaCreditoNroTicket
        {
            get { return _tarjetaCreditoNroTicket; }
            set
            {
                if (_tarjetaCreditoNroTicket != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoNroTicket", _tarjetaCreditoNroTicket);
                    _tarjetaCreditoNroTicket = value;
                    OnPropertyChanged("TarjetaCreditoNroTicket");
                }
            }
        }

        private string _tarjetaCreditoNumero;
        [DataMember]
        public string TarjetaCreditoNumero
        {
            get { return _tarjetaCreditoNumero; }
            set
            {
                if (_tarjetaCreditoNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoNumero", _tarjetaCreditoNumero);
                    _tarjetaCreditoNumero = value;
                    OnPropertyChanged("TarjetaCreditoNumero");
                }
            }
        }

        private string _tarjetaCreditoTitular;
        [DataMember]
        public string TarjetaCreditoTitular
        {
            get { return _tarjetaCreditoTitular; }
            set
            {
                if (_tarjetaCreditoTitular != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoTitular", _tarjetaCreditoTitular);
                    _tarjetaCreditoTitular = value;
                    OnPropertyChanged("TarjetaCreditoTitular");
                }
            }
        }

        /// <summary>
        /// Key of the voucher used as payment, kept in step with the Vale reference.
        /// </summary>
        private long? _valeIDDocumento;
        [DataMember]
        public long? ValeIDDocumento
        {
            get { return _valeIDDocumento; }
            set
            {
                if (_valeIDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeIDDocumento", _valeIDDocumento);
                    // A mismatched Vale is detached through FixupVale, which nulls this key before
                    // the outer call stores the requested value.
                    if (!IsDeserializing && Vale != null && Vale.IDDocumento != value) Vale = null;
                    _valeIDDocumento = value;
                    OnPropertyChanged("ValeIDDocumento");
                }
            }
        }

        /// <summary>
        /// Stored independently of Cotizacion: neither the quote reference nor IDCotizacion ever
        /// writes this value, so it stays when the quote changes.
        /// </summary>
        private decimal? _valorCotizacion;
        [DataMember]
        public decimal? ValorCotizacion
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
        /// Non-nullable int with no reference attached; it reads 0 until set.
        /// </summary>
        private int _tTarjetaCreditoTipoTarjeta;
        [DataMember]
        public int tTarjetaCreditoTipoTarjeta
        {
            get { return _tTarjetaCreditoTipoTarjeta; }
            set
            {
                if (_tTarjetaCreditoTipoTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("tTarjetaCreditoTipoTarjeta", _tTarjetaCreditoTipoTarjeta);
                    _tTarjetaCreditoTipoTarjeta = value;
                    OnPropertyChanged("tTarjetaCreditoTipoTarjeta");
                }
            }
        }

        /// <summary>
        /// Card interest and the parts absorbed by the bank and the company, all nullable; this
        /// class's TarjetaCreditoMontoAbsInteresCliente treats null as 0, so interest 100, bank 30
        /// and company null leave 70 for the customer.
        /// </summary>
        private decimal? _tarjetaCreditoMontoAbsInteresBanco;
        [DataMember]
        public decimal? TarjetaCreditoMontoAbsInteresBanco
        {
            get { return _tarjetaCreditoMontoAbsInteresBanco; }
            set
            {
                if (_tarjetaCreditoMontoAbsInteresBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoAbsInteresBanco", _tarjetaCreditoMontoAbsInteresBanco);
                    _tarjetaCreditoMontoAbsInteresBanco = value;
                    OnPropertyChanged("TarjetaCreditoMontoAbsInteresBanco");
                }
            }
        }

        private decimal? _tarjetaCreditoMontoAbsInteresEmpresa;
        [DataMember]
        public decimal? TarjetaCreditoMontoAbsInteresEmpresa
        {
            get { return _tarjetaCreditoMontoAbsInteresEmpresa; }
            set
            {
                if (_tarjetaCreditoMontoAbsInteresEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoAbsInteresEmpresa", _tarjetaCreditoMontoAbsInteresEmpresa);
                    _tarjetaCreditoMontoAbsInteresEmpresa = value;
                    OnPropertyChanged("TarjetaCreditoMontoAbsInteresEmpresa");
                }
            }
        }

        /// <summary>
        /// Nullable amount with no reference and no derived value in this class; it only records
        /// and notifies.
        /// </summary>
        private decimal? _tarjetaCreditoMontoDtoFactura;
        [DataMember]
        public decimal? TarjetaCreditoMontoDtoFactura
        {
            get { return _tarjetaCreditoMontoDtoFactura; }
            set
            {
                if (_tarjetaCreditoMontoDtoFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoDtoFactura", _tarjetaCreditoMontoDtoFactura);
                    _tarjetaCreditoMontoDtoFactura = value;
                    OnPropertyChanged("TarjetaCreditoMontoDtoFactura");
                }
            }
        }

        private decimal? _tarjetaCreditoMontoInteres;
        [DataMember]
        public decimal? TarjetaCreditoMontoInteres
        {
            get { return _tarjetaCreditoMontoInteres; }
            set
            {
                if (_tarjetaCreditoMontoInteres != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoMontoInteres", _tarjetaCreditoMontoInteres);
                    _tarjetaCreditoMontoInteres = value;
                    OnPropertyChanged("TarjetaCreditoMontoInteres");
                }
            }
        }

        /// <summary>
        /// Key of the card payment plan, kept in step with TarjetaCreditoPlanPagos.
        /// </summary>
        private long? _tarjetaCreditoIDPlanPagos;
        [DataMember]
        public long? TarjetaCreditoIDPlanPagos
        {
            get { return _tarjetaCreditoIDPlanPagos; }
            set
            {
                if (_tarjetaCreditoIDPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDPlanPagos", _tarjetaCreditoIDPlanPagos);
                    // Dropping a mismatched plan also takes this line out of that plan's
                    // FacturasMediosPago before the new key is stored.
                    if (!IsDeserializing && TarjetaCreditoPlanPagos != null && TarjetaCreditoPlanPagos.IDPlanPagos != value) TarjetaCreditoPlanPagos = null;
                    _tarjetaCreditoIDPlanPagos = value;
                    OnPropertyChanged("TarjetaCreditoIDPlanPagos");
                }
            }
        }

        /// <summary>
        /// One of two bank keys; the cheque bank lives in ChequeIDBanco, so the same Banco type is
        /// referenced twice and each key syncs only with its own reference.
        /// </summary>
        private long? _tarjetaCreditoIDBanco;
        [DataMember]
        public long? TarjetaCreditoIDBanco
        {
            get { return _tarjetaCreditoIDBanco; }
            set
            {
                if (_tarjetaCreditoIDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoIDBanco", _tarjetaCreditoIDBanco);
                    if (!IsDeserializing && TarjetaCreditoBanco != null && TarjetaCreditoBanco.IDBanco != value) TarjetaCreditoBanco = null;
                    _tarjetaCreditoIDBanco = value;
                    OnPropertyChanged("TarjetaCreditoIDBanco");
                }
            }
        }

        /// <summary>
        /// Key of the payment type; this class's TipoMPago reads through the TipoMedioPago
        /// reference, so that value needs the reference loaded, not just this key.
        /// </summary>
        private long? _iDTipoMedioPago;
        [DataMember]
        public long? IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    if (!IsDeserializing && TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value) TipoMedioPago = null;
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }

        /// <summary>
        /// Compared with MonedaCotizacion.IDMonedaCotizacion, the key of the quote reference.
        /// </summary>
        private long? _iDCotizacion;
        [DataMember]
        public long? IDCotizacion
        {
            get { return _iDCotizacion; }
            set
            {
                if (_iDCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCotizacion", _iDCotizacion);
                    if (!IsDeserializing && Cotizacion != null && Cotizacion.IDMonedaCotizacion != value) Cotizacion = null;
                    _iDCotizacion = value;
                    OnPropertyChanged("IDCotizacion");
                }
            }
        }

        /// <summary>
        /// Bank of a cheque payment, separate from the card bank key.
        /// </summary>
        private long? _chequeIDBanco;
        [DataMember]
        public long? ChequeIDBanco
        {
            get { return _chequeIDBanco; }
            set
            {
                if (_chequeIDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("ChequeIDBanco", _chequeIDBanco);
                    if (!IsDeserializing && ChequeBanco != null && ChequeBanco.IDBanco != value) ChequeBanco = null;
                    _chequeIDBanco = value;
                    OnPropertyChanged("ChequeIDBanco");
                }
            }
        }

        /// <summary>
        /// Key of the loyalty record, kept in step with TarjetaFidFidelizacionCliente.
        /// </summary>
        private long? _tarjetaFidIDFidelizacionCliente;
        [DataMember]
        public long? TarjetaFidIDFidelizacionCliente
        {
            get { return _tarjetaFidIDFidelizacionCliente; }
            set
            {
                if (_tarjetaFidIDFidelizacionCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidIDFidelizacionCliente", _tarjetaFidIDFidelizacionCliente);
                    if (!IsDeserializing && TarjetaFidFidelizacionCliente != null && TarjetaFidFidelizacionCliente.IDFidelizacionCliente != value) TarjetaFidFidelizacionCliente = null;
                    _tarjetaFidIDFidelizacionCliente = value;
                    OnPropertyChanged("TarjetaFidIDFidelizacionCliente");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Owning invoice; besides the key column, this reference is mirrored in
        /// Factura.MediosPago, which FixupFactura keeps in step.
        /// </summary>
        private Factura _factura;
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                // Reference comparison: assigning the same instance does nothing, while a distinct
                // instance that the overridden Equals would call equal still runs the fixup.
                if (!ReferenceEquals(_factura, value))
                {
                    // The old reference is captured before the store so the fixup can unlink it
                    // from its collection and hand it to the tracker as the original.
                    var previousValue = _factura;
                    _factura = value;
                    FixupFactura(previousValue);
                    // Raised after the fixup, so listeners already see the updated key; this call
                    // leaves the object state alone, though the key setter the fixup calls can
                    // mark the entity Modified.
                    OnNavigationPropertyChanged("Factura");
                }
            }
        }

        /// <summary>
        /// Voucher used as payment; it has no inverse collection here, so assigning it only syncs
        /// ValeIDDocumento.
        /// </summary>
        private Vale _vale;
        [DataMember]
        public Vale Vale
        {
            get { return _vale; }
            set
            {
                if (!ReferenceEquals(_vale, value))
                {
                    var previousValue = _vale;
                    _vale = value;
                    FixupVale(previousValue);
                    OnNavigationPropertyChanged("Vale");
                }
            }
        }

        /// <summary>
        /// Payment type reference; assigning it copies IDTipoMedioPago, and clearing it nulls that
        /// key.
        /// </summary>
        private TipoMedioPago _tipoMedioPago;
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    var previousValue = _tipoMedioPago;
                    _tipoMedioPago = value;
                    FixupTipoMedioPago(previousValue);
                    OnNavigationPropertyChanged("TipoMedioPago");
                }
            }
        }

        /// <summary>
        /// Currency reference; assigning it copies IDMoneda, and clearing it nulls that key.
        /// </summary>
        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
                }
            }
        }

        /// <summary>
        /// Payment plan reference, mirrored in PlanPagos.FacturasMediosPago as well as in
        /// TarjetaCreditoIDPlanPagos.
        /// </summary>
        private PlanPagos _tarjetaCreditoPlanPagos;
        [DataMember]
        public PlanPagos TarjetaCreditoPlanPagos
        {
            get { return _tarjetaCreditoPlanPagos; }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoPlanPagos, value))
                {
                    var previousValue = _tarjetaCreditoPlanPagos;
                    _tarjetaCreditoPlanPagos = value;
                    FixupTarjetaCreditoPlanPagos(previousValue);
                    OnNavigationPropertyChanged("TarjetaCreditoPlanPagos");
                }
            }
        }

        /// <summary>
        /// Promotion reference, mirrored in PromocionFinanciera.FacturasMedioPago as well as in
        /// TarjetaCreditoIDPromocion.
        /// </summary>
        private PromocionFinanciera _tarjetaCredtioPromocionFinanciera;
        [DataMember]
        public PromocionFinanciera TarjetaCredtioPromocionFinanciera
        {
            get { return _tarjetaCredtioPromocionFinanciera; }
            set
            {
                if (!ReferenceEquals(_tarjetaCredtioPromocionFinanciera, value))
                {
                    var previousValue = _tarjetaCredtioPromocionFinanciera;
                    _tarjetaCredtioPromocionFinanciera = value;
                    FixupTarjetaCredtioPromocionFinanciera(previousValue);
                    OnNavigationPropertyChanged("TarjetaCredtioPromocionFinanciera");
                }
            }
        }

        /// <summary>
        /// Card bank reference, synced only with TarjetaCreditoIDBanco.
        /// </summary>
        private Banco _tarjetaCreditoBanco;
        [DataMember]
        public Banco TarjetaCreditoBanco
        {
            get { return _tarjetaCreditoBanco; }
            set
            {
                if (!ReferenceEquals(_tarjetaCreditoBanco, value))
                {
                    var previousValue = _tarjetaCreditoBanco;
                    _tarjetaCreditoBanco = value;
                    FixupTarjetaCreditoBanco(previousValue);
                    OnNavigationPropertyChanged("TarjetaCreditoBanco");
                }
            }
        }

        /// <summary>
        /// Exchange quote reference, synced with IDCotizacion but not with ValorCotizacion.
        /// </summary>
        private MonedaCotizacion _cotizacion;
        [DataMember]
        public MonedaCotizacion Cotizacion
        {
            get { return _cotizacion; }
            set
            {
                if (!ReferenceEquals(_cotizacion, value))
                {
                    var previousValue = _cotizacion;
                    _cotizacion = value;
                    FixupCotizacion(previousValue);
                    OnNavigationPropertyChanged("Cotizacion");
                }
            }
        }

        /// <summary>
        /// Cheque bank reference, synced only with ChequeIDBanco.
        /// </summary>
        private Banco _chequeBanco;
        [DataMember]
        public Banco ChequeBanco
        {
            get { return _chequeBanco; }
            set
            {
                if (!ReferenceEquals(_chequeBanco, value))
                {
                    var previousValue = _chequeBanco;
                    _chequeBanco = value;
                    FixupChequeBanco(previousValue);
                    OnNavigationPropertyChanged("ChequeBanco");
                }
            }
        }

        /// <summary>
        /// Loyalty record reference, synced with TarjetaFidIDFidelizacionCliente.
        /// </summary>
        private FidelizacionCliente _tarjetaFidFidelizacionCliente;
        [DataMember]
        public FidelizacionCliente TarjetaFidFidelizacionCliente
        {
            get { return _tarjetaFidFidelizacionCliente; }
            set
            {
                if (!ReferenceEquals(_tarjetaFidFidelizacionCliente, value))
                {
                    var previousValue = _tarjetaFidFidelizacionCliente;
                    _tarjetaFidFidelizacionCliente = value;
                    FixupTarjetaFidFidelizacionCliente(previousValue);
                    OnNavigationPropertyChanged("TarjetaFidFidelizacionCliente");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Called by every scalar setter, so any column change both updates state and notifies
        /// listeners.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept because a new row must still be inserted and a removed
            // one deleted; any other state becomes Modified. Example: Unchanged becomes Modified,
            // Added stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Notifies only: a reference change by itself does not move the state, since the key
        /// column it writes does that when its value differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The public interface event is routed to a private event, so subscribers attach through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Created lazily by the ChangeTracker getter, so the setters never see a null tracker.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first read, which every scalar setter does; the subscription made
                // here is what lets a move to Deleted clear the references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the replaced tracker means its later state changes no longer
                // clear this entity's references; a tracker that arrives through deserialization
                // regains the handler here.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks; the key-column setters and every
        /// fixup check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// Runs before the serializer fills the members, so key and reference setters skip their
        /// mismatch checks and fixups; otherwise whichever of a key and its reference arrived
        /// second could null the other.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled, so from here on both the fixups and
            // the key setter's guard apply.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Runs as the tracker changes state; only a change to Deleted does anything.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Each assignment runs its fixup only if a reference is loaded: the line leaves
        /// Factura.MediosPago, PlanPagos.FacturasMediosPago and
        /// PromocionFinanciera.FacturasMedioPago, and nullable keys with a loaded reference are
        /// nulled. IDFactura keeps its value, and a key set without its reference, such as IDMoneda
        /// 5 with Moneda null, stays 5.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Factura = null;
            Vale = null;
            TipoMedioPago = null;
            Moneda = null;
            TarjetaCreditoPlanPagos = null;
            TarjetaCredtioPromocionFinanciera = null;
            TarjetaCreditoBanco = null;
            Cotizacion = null;
            ChequeBanco = null;
            TarjetaFidFidelizacionCliente = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Keeps the invoice reference, its MediosPago collection and IDFactura in step after the
        /// Factura setter has stored the new value.
        /// </summary>
        private void FixupFactura(Factura previousValue)
        {
            // Skipped while deserializing, so no collection edits or key writes happen while the
            // graph is half built.
            if (IsDeserializing) return;
            // Takes this line out of the old invoice's MediosPago; the Contains check means
            // nothing is removed when the line was never there.
            if (previousValue != null && previousValue.MediosPago.Contains(this)) previousValue.MediosPago.Remove(this);
            if (Factura != null)
            {
                // The Contains guard keeps the line from appearing twice in the new invoice's
                // collection.
                if (!Factura.MediosPago.Contains(this)) Factura.MediosPago.Add(this);
                // Goes through the IDFactura setter; since Factura already matches, that setter
                // does not detach it again. With no null branch, clearing Factura leaves IDFactura
                // unchanged.
                IDFactura = Factura.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // When the stored original is the reference now assigned, the change has been
                // undone and the entry is removed; otherwise the previous reference is passed to
                // the tracker.
                if (ChangeTracker.OriginalValues.ContainsKey("Factura") && ChangeTracker.OriginalValues["Factura"] == Factura)
                    ChangeTracker.OriginalValues.Remove("Factura");
                else
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                // A newly attached invoice that is not yet tracking is told to start, so it is
                // tracked along with this line.
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled) Factura.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupFactura without collection work; here a null Vale also nulls
        /// ValeIDDocumento.
        /// </summary>
        private void FixupVale(Vale previousValue)
        {
            if (IsDeserializing) return;
            if (Vale != null)
            {
                // Goes through the ValeIDDocumento setter; because Vale already has this
                // IDDocumento, its mismatch check does not fire again.
                ValeIDDocumento = Vale.IDDocumento;
            }
            else
            {
                ValeIDDocumento = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vale") && ChangeTracker.OriginalValues["Vale"] == Vale)
                    ChangeTracker.OriginalValues.Remove("Vale");
                else
                    ChangeTracker.RecordOriginalValue("Vale", previousValue);
                if (Vale != null && !Vale.ChangeTracker.ChangeTrackingEnabled) Vale.StartTracking();
            }
        }

        /// <summary>
        /// Syncs IDTipoMedioPago with the reference, records the original reference and starts
        /// tracking on a newly attached payment type.
        /// </summary>
        private void FixupTipoMedioPago(TipoMedioPago previousValue)
        {
            if (IsDeserializing) return;
            if (TipoMedioPago != null)
            {
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }
            else
            {
                IDTipoMedioPago = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago") && ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago)
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                else
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled) TipoMedioPago.StartTracking();
            }
        }

        /// <summary>
        /// Syncs IDMoneda with the reference in the same way; this is the path the IDMoneda setter
        /// reenters when it detaches a mismatched currency.
        /// </summary>
        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        /// <summary>
        /// Same order as the invoice fixup: leave the old plan's FacturasMediosPago, join the new
        /// one, then copy IDPlanPagos or null the key.
        /// </summary>
        private void FixupTarjetaCreditoPlanPagos(PlanPagos previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.FacturasMediosPago.Contains(this)) previousValue.FacturasMediosPago.Remove(this);
            if (TarjetaCreditoPlanPagos != null)
            {
                if (!TarjetaCreditoPlanPagos.FacturasMediosPago.Contains(this)) TarjetaCreditoPlanPagos.FacturasMediosPago.Add(this);
                TarjetaCreditoIDPlanPagos = TarjetaCreditoPlanPagos.IDPlanPagos;
            }
            else
            {
                TarjetaCreditoIDPlanPagos = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCreditoPlanPagos") && ChangeTracker.OriginalValues["TarjetaCreditoPlanPagos"] == TarjetaCreditoPlanPagos)
                    ChangeTracker.OriginalValues.Remove("TarjetaCreditoPlanPagos");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoPlanPagos", previousValue);
                if (TarjetaCreditoPlanPagos != null && !TarjetaCreditoPlanPagos.ChangeTracker.ChangeTrackingEnabled) TarjetaCreditoPlanPagos.StartTracking();
            }
        }

        /// <summary>
        /// Keeps FacturasMedioPago of the old and new promotion in step, then copies
        /// IDPromocionFinanciera into TarjetaCreditoIDPromocion or nulls it.
        /// </summary>
        private void FixupTarjetaCredtioPromocionFinanciera(PromocionFinanciera previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.FacturasMedioPago.Contains(this)) previousValue.FacturasMedioPago.Remove(this);
            if (TarjetaCredtioPromocionFinanciera != null)
            {
                if (!TarjetaCredtioPromocionFinanciera.FacturasMedioPago.Contains(this)) TarjetaCredtioPromocionFinanciera.FacturasMedioPago.Add(this);
                TarjetaCreditoIDPromocion = TarjetaCredtioPromocionFinanciera.IDPromocionFinanciera;
            }
            else
            {
                TarjetaCreditoIDPromocion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredtioPromocionFinanciera") && ChangeTracker.OriginalValues["TarjetaCredtioPromocionFinanciera"] == TarjetaCredtioPromocionFinanciera)
                    ChangeTracker.OriginalValues.Remove("TarjetaCredtioPromocionFinanciera");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaCredtioPromocionFinanciera", previousValue);
                if (TarjetaCredtioPromocionFinanciera != null && !TarjetaCredtioPromocionFinanciera.ChangeTracker.ChangeTrackingEnabled) TarjetaCredtioPromocionFinanciera.StartTracking();
            }
        }

        /// <summary>
        /// Syncs only TarjetaCreditoIDBanco; the cheque bank key is never touched here even when
        /// both point at the same bank.
        /// </summary>
        private void FixupTarjetaCreditoBanco(Banco previousValue)
        {
            if (IsDeserializing) return;
            if (TarjetaCreditoBanco != null)
            {
                TarjetaCreditoIDBanco = TarjetaCreditoBanco.IDBanco;
            }
            else
            {
                TarjetaCreditoIDBanco = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCreditoBanco") && ChangeTracker.OriginalValues["TarjetaCreditoBanco"] == TarjetaCreditoBanco)
                    ChangeTracker.OriginalValues.Remove("TarjetaCreditoBanco");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaCreditoBanco", previousValue);
                if (TarjetaCreditoBanco != null && !TarjetaCreditoBanco.ChangeTracker.ChangeTrackingEnabled) TarjetaCreditoBanco.StartTracking();
            }
        }

        /// <summary>
        /// Copies IDMonedaCotizacion into IDCotizacion; ValorCotizacion is left as it was, even
        /// when the quote is cleared.
        /// </summary>
        private void FixupCotizacion(MonedaCotizacion previousValue)
        {
            if (IsDeserializing) return;
            if (Cotizacion != null)
            {
                IDCotizacion = Cotizacion.IDMonedaCotizacion;
            }
            else
            {
                IDCotizacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Cotizacion") && ChangeTracker.OriginalValues["Cotizacion"] == Cotizacion)
                    ChangeTracker.OriginalValues.Remove("Cotizacion");
                else
                    ChangeTracker.RecordOriginalValue("Cotizacion", previousValue);
                if (Cotizacion != null && !Cotizacion.ChangeTracker.ChangeTrackingEnabled) Cotizacion.StartTracking();
            }
        }

        /// <summary>
        /// Syncs only ChequeIDBanco, independent of the card bank.
        /// </summary>
        private void FixupChequeBanco(Banco previousValue)
        {
            if (IsDeserializing) return;
            if (ChequeBanco != null)
            {
                ChequeIDBanco = ChequeBanco.IDBanco;
            }
            else
            {
                ChequeIDBanco = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ChequeBanco") && ChangeTracker.OriginalValues["ChequeBanco"] == ChequeBanco)
                    ChangeTracker.OriginalValues.Remove("ChequeBanco");
                else
                    ChangeTracker.RecordOriginalValue("ChequeBanco", previousValue);
                if (ChequeBanco != null && !ChequeBanco.ChangeTracker.ChangeTrackingEnabled) ChequeBanco.StartTracking();
            }
        }

        /// <summary>
        /// Syncs TarjetaFidIDFidelizacionCliente with the loyalty reference and starts tracking on
        /// a newly attached record.
        /// </summary>
        private void FixupTarjetaFidFidelizacionCliente(FidelizacionCliente previousValue)
        {
            if (IsDeserializing) return;
            if (TarjetaFidFidelizacionCliente != null)
            {
                TarjetaFidIDFidelizacionCliente = TarjetaFidFidelizacionCliente.IDFidelizacionCliente;
            }
            else
            {
                TarjetaFidIDFidelizacionCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaFidFidelizacionCliente") && ChangeTracker.OriginalValues["TarjetaFidFidelizacionCliente"] == TarjetaFidFidelizacionCliente)
                    ChangeTracker.OriginalValues.Remove("TarjetaFidFidelizacionCliente");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaFidFidelizacionCliente", previousValue);
                if (TarjetaFidFidelizacionCliente != null && !TarjetaFidFidelizacionCliente.ChangeTracker.ChangeTrackingEnabled) TarjetaFidFidelizacionCliente.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Performs no checks and never throws here; being virtual, a derived class can add them.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Declares no unique-key constraints and returns null, not an empty list.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality goes through IsEntityEqual, while the reference setters use ReferenceEquals, so
        /// the two notions can differ for distinct instances.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// An entity with ID 42 hashes to 42; a new one with ID 0 falls back to the object's base
        /// hash, so one instance's hash differs before and after its key is assigned.
        /// </summary>
        public override int GetHashCode()
        {
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

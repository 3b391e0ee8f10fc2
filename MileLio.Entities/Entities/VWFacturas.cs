/*
 * Holds one flattened row of an invoice-style read model as a self-tracking, data-contract entity.
 * Its primitive properties carry values whose names point to the document, one line, one payment,
 * the vouchers and a payment term. Every tracked setter compares the old and new value and does
 * nothing when they are equal. On a real change a non-key setter hands the old value to
 * ObjectChangeTracker.RecordOriginalValue, while a composite-key setter throws unless tracking is
 * off or the object is Added. Both paths then call OnPropertyChanged, which moves the state to
 * Modified and raises PropertyChanged. A few computed members cast raw int codes to enums or
 * compose an annulment number, the single-ID members throw, and the deserialization hooks switch
 * tracking on once a serialized copy is fully read.
 */
namespace  MileLio.Entities{
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and point to it
    /// by reference afterwards. A row reached through several paths in one graph therefore
    /// deserializes as one shared object, not as copies.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class VWFacturas : IObjectWithChangeTracker, System.ComponentModel.INotifyPropertyChanged, MileLio.Commons.Interfaces.ISTAuditableEntity {
        
     /// <summary>
     /// Read-only enum view of the raw tMedioPagoTipo code. It has no setter, so changing the
     /// payment type means assigning tMedioPagoTipo, which goes through the tracked path and raises
     /// PropertyChanged under the name "tMedioPagoTipo", not "MedioPagoTipo".
     /// </summary>
     public MileLio.Commons.Utils.TipoMPago MedioPagoTipo
        {
            get
            {
                // Nullable.Value throws InvalidOperationException when tMedioPagoTipo is null, so
                // callers must test tMedioPagoTipo.HasValue first on rows with no payment. The
                // enum cast does not check that the value is defined: a stored 99 comes back as
                // (TipoMPago)99 without error.
                return (MileLio.Commons.Utils.TipoMPago)this.tMedioPagoTipo.Value;
            }
            
        }//MedioPagoTipo
        
        /// <summary>
        /// Enum view of tTipoFactura. The backing code is a non-nullable int, so this getter never
        /// throws and yields (TipoFactura)0 on a fresh instance. There is no setter, and
        /// tTipoFactura is a guarded key member, so the type cannot change once the row is tracked
        /// outside the Added state.
        /// </summary>
        public MileLio.Commons.Utils.TipoFactura Tipo
        {
            get
            {
                return (MileLio.Commons.Utils.TipoFactura)this.tTipoFactura ;
            }
            
        }//Tipo
        
        /// <summary>
        /// Two-way enum view of the nullable tClienteCondicionIVA code. Reads throw
        /// InvalidOperationException when the code is null, because the getter goes through .Value.
        /// </summary>
        public MileLio.Commons.Utils.CondicionIVA ClienteCondicionIVA
        {
            get
            {
                return (MileLio.Commons.Utils.CondicionIVA)this.tClienteCondicionIVA.Value;
            }
            set
            {
                // Writes through the public tClienteCondicionIVA property, not the field, so the
                // old code is recorded, the state moves to Modified and PropertyChanged fires for
                // "tClienteCondicionIVA". This setter always stores a value: it can never put the
                // code back to null.
                this.tClienteCondicionIVA = (int) value;
            }
            
        }//ClienteCondicionIVA
        
        /// <summary>
        /// Enum view of the non-nullable tTipoDocumentoCondicionIVA code, so reads never throw. On
        /// a fresh instance the getter yields (CondicionIVA)0.
        /// </summary>
        public MileLio.Commons.Utils.CondicionIVA TipoDocumentoCondicionIVA {
            get {
                return (MileLio.Commons.Utils.CondicionIVA)this.tTipoDocumentoCondicionIVA;
            }
            set
            {
                // Goes through the key-guarded tTipoDocumentoCondicionIVA setter. Assigning a
                // different enum value therefore throws InvalidOperationException when tracking is
                // enabled and the state is not Added. Assigning the value already held is a no-op
                // and never throws.
                tTipoDocumentoCondicionIVA = (int)value;
            }
            
        }//TipoDocumentoCondicionIVA
        
        /// <summary>
        /// Always returns null and has no setter, so this row carries no row-version bytes. Code
        /// that reads RowVersion for concurrency checks gets null from every instance.
        /// </summary>
        public System.Byte[] RowVersion { 
            get { 
                return null ; 
            } 
        } // RowVersion

        /// <summary>
        /// The four audit values are plain fields with plain accessors. They are not data members,
        /// so data contract serialization leaves them out. Writing them never touches the change
        /// tracker and never raises PropertyChanged.
        /// </summary>
        private System.Int64 _usrCreacion;

/// <summary>
/// Nullable, so a null modifying user is a valid state. It starts as null on a new instance.
/// </summary>
private System.Nullable<System.Int64> _usrModificacion;

/// <summary>
/// A non-nullable DateTime that starts at DateTime.MinValue until it is assigned.
/// </summary>
private System.DateTime _fechaCreacion;

/// <summary>
/// Nullable counterpart of FechaCreacion. It stays null until a value is assigned.
/// </summary>
private System.Nullable<System.DateTime> _fechaModificacion;


/// <summary>
/// Defaults to 0 when never assigned. Changes are not tracked, so setting it on an Unchanged row
/// leaves the row Unchanged.
/// </summary>
public System.Int64 UsrCreacion{
get
			        {
return this._usrCreacion;
}
set
			        {
// A direct field store with no equality check and no notification. Assigning the same value twice
// has no observable effect.
this ._usrCreacion = value ;
}
}

/// <summary>
/// The plain setter lets this be set to null or to any long without recording an original value.
/// </summary>
public System.Nullable<System.Int64> UsrModificacion{
get
			        {
return this._usrModificacion;
}
set
			        {
this ._usrModificacion = value ;
}
}

/// <summary>
/// Changes to FechaCreacion are not reported to bindings and do not mark the entity Modified.
/// </summary>
public System.DateTime FechaCreacion{
get
			        {
return this._fechaCreacion;
}
set
			        {
this ._fechaCreacion = value ;
}
}

/// <summary>
/// Like the other audit members, this bypasses ChangeTracker. A later save decides on its own
/// whether these values are persisted.
/// </summary>
public System.Nullable<System.DateTime> FechaModificacion{
get
			        {
return this._fechaModificacion;
}
set
			        {
this ._fechaModificacion = value ;
}
}
        /// <summary>
        /// Builds the display number of the annulling document only when
        /// FacturaAnulacionNumeroInterno has a value. The result comes from
        /// Documento.GetSerieYNumero. When the number is null the result is the empty string, never
        /// null, so callers can concatenate it directly. Only the number is tested: a null
        /// FacturaAnulacionSerieInterna with a number of 15 is still passed through to
        /// GetSerieYNumero.
        /// </summary>
        public string SerieYNumeroFacturaAnulacion
        {
            get
            {
                // Passes the nullable number itself, not .Value. The HasValue test in front is
                // what decides between the composed text and "".
                if (this.FacturaAnulacionNumeroInterno.HasValue) return  MileLio.Entities.Documento.GetSerieYNumero(this.FacturaAnulacionSerieInterna, this.FacturaAnulacionNumeroInterno) ; else return "" ;
            }
            
        }//SerieYNumeroFacturaAnulacion
        
    
        /// <summary>
        /// The key of this entity is composite, so every read of ID throws
        /// ErrorDeProgramacionException. Generic code must test HasOnePropertyID or
        /// StaticHasOnePropertyID before using ID or IDPropertyName, and must build the key from
        /// the guarded members instead.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ID {
            get {
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'VWFacturas' tiene una clave compuesta, y por lo tanto no se puede llamar a la propiedad 'ID'");
            }
        }

    
        /// <summary>
        /// A constant false exposed statically, so helpers can learn without an instance that this
        /// type has no single ID property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID {
            get {
                return false;
            }
        }
        
           
        
        /// <summary>
        /// The instance form of the same constant false. It lets code that only holds the interface
        /// skip ID and IDPropertyName, which both throw.
        /// </summary>
        public bool HasOnePropertyID {
            get {
                return false;
            }
        }

        
        /// <summary>
        /// Throws on every read, for the same composite-key reason as ID. There is no single
        /// property name to hand back.
        /// </summary>
        public string IDPropertyName {
            get {
                throw new MileLio.Commons.Exceptions.ErrorDeProgramacionException("La entidad 'VWFacturas' tiene una clave compuesta, y por lo tanto no se puede llamar a 'IDPropertyName'");
            }
        }

        /// <summary>
        /// Backing stores for the tracked properties below. Default values apply until a setter
        /// runs: null strings and nullables, 0 numbers, false, DateTime.MinValue. Writing a field
        /// directly skips the equality check, the tracker and the event. Only the property setters
        /// keep the tracker and bindings in step.
        /// </summary>
        private long _iDDocumento;
        private long? _iDCliente;
        private string _clienteNombre;
        private string _clienteRetailApellido;
        private string _clienteEmpresa;
        private bool _suspendida;
        private System.DateTime? _fechaImpresion;
        private System.DateTime _fechaDocumento;
        private long? _iDMoneda;
        private string _monedaNombre;
        private string _monedaSimbolo;
        private string _serieInterna;
        private long? _numeroInterno;
        private string _seriePreImpresaVia1;
        private long? _numeroPreImpresoVia1;
        private long _iDSucursal;
        private string _sucursalNombre;
        private long _iDTipoDocumento;
        private string _tipoDocumentoNombre;
        private double _descuento;
        private decimal _monto;
        private decimal _totalImpuestos;
        private decimal _totalDescuentos;
        private decimal _totalDescuentosSinIVA;
        private decimal _totalFinalIVAInc;
        private decimal _redondeo;
        private decimal _recargo;
        private long _iDVendedor;
        private string _vendedorNombreUsuario;
        private System.DateTime? _ultimaReimpresion;
        private long? _iDFacturaLinea;
        private double? _lineaCantidad;
        private string _lineaSKUEmpresaCalidadNombre;
        private string _lineaSKUEmpersaCodigoBarras;
        private string _lineaProductoNombre;
        private string _lienaTalleValor1;
        private string _lienaTalleValor2;
        private string _lienaTalleValor3;
        private decimal? _totalLinea;
        private string _textoLinea;
        private bool? _lineaSKUEmpresaEsSaldo;
        /// <summary>
        /// Nullable raw code read by MedioPagoTipo. When it is null, that enum view throws.
        /// </summary>
        private int? _tMedioPagoTipo;
        private string _medioPagoMonedaNombre;
        private decimal? _medioPagoMonto;
        private string _medioPagoDescripcion;
        private long? _iDValeAutogenerado;
        private decimal? _valeAutogeneradoMontoIVAInc;
        private string _valeAutogeneradoSerieInterna;
        private long? _valeAutogeneradoNumeroInterno;
        private string _valeAutogeneradoTipoDoc;
        private long? _iDValeVendido;
        private decimal? _valeVendidoMontoIVAInc;
        private string _valeVendidoSerieInterna;
        private long? _valeVendidoNumeroInterno;
        private string _valeVendidoTipoDoc;
        /// <summary>
        /// Non-nullable raw code read by Tipo. The property in front of it is one of the
        /// composite-key members.
        /// </summary>
        private int _tTipoFactura;
        private long? _iDPOS;
        private long? _medioPagoID;
        private string _observaciones;
        private bool _tipoDocumentoEsDevolucion;
        private string _numRegImpositivo;
        private string _mensaje;
        private string _empresaNombre;
        private string _nroRegImpositivoSucursal;
        private string _sucursalDireccionCalle;
        private string _sucursalDireccionNumero;
        private string _sucursalDireccionApto;
        private string _cajeroNombre;
        private long _cajeroNumero;
        private long _vendedorNumero;
        private int _pOSNumero;
        private string _tarjetaFidelizacionNombre;
        private decimal? _tarjetaFidelizacionPuntos;
        private decimal? _lineaPrecioUnitario;
        private decimal? _lineaDescuento;
        private long? _lineaIDFacturaOrigenVenta;
        private bool? _lineaCambiarPrecio;
        private bool? _lineaCambiarDescripcion;
        private decimal? _lineaImpuesto;
        private decimal? _medioPagoValeMontoIVAInc;
        private double? _medioPagoValeTasaImpuestoIVA;
        private string _medioPagoTipoNombre;
        private string _medioPagoMonedaSimbolo;
        private long? _medioPagoTCNroTarjetaCredito;
        private int? _medioPagoTCLote;
        private string _medioPagoTCNroDocIdentidad;
        private string _medioPagoTCTitularTarjeta;
        private string _medioPagoTCNumeroTicket;
        private string _cajeroApellido;
        private string _vendedorApellido;
        private System.DateTime? _valeAutogeneradoVencimiento;
        private System.DateTime? _valeVendidoVencimiento;
        private string _valeAutogeneradoMonedaNombre;
        private string _valeAutogeneradoMonedaSimbolo;
        private string _valeVendidoMonedaNombre;
        private string _valeVendidoMonedaSimbolo;
        private decimal? _valeAutogeneradoMontoSinIVA;
        private decimal? _valeVendidoMontoSinIVA;
        private int? _valeAutogeneradoTipoDocModoImpresion;
        private int? _valeVendidoTipoDocModoImpresion;
        private decimal? _medioPagoValeMontoSinIVA;
        private string _medioPagoTCNombreTarjeta;
        private int? _medioPagoTCCuotasPlan;
        private int? _tipoDocumentoTipoMovCajaSigno;
        private bool _manual;
        private string _sucursalCodigoValidacionTC;
        private string _empresaNroRegistroImpositivo;
        private string _facturaAnulacionSerieInterna;
        private long? _facturaAnulacionNumeroInterno;
        private string _sucursalTelefono1;
        private string _sucursalTelefono2;
        private long? _medioPagoValeID;
        private bool? _medioPagoTCCodigoAutorizacionExterna;
        private string _valeVendidoComentarios;
        private decimal _totalNetoSinIVA;
        private string _medioPagoTCAutorizacion;
        private string _versionApp;
        private string _clienteNroDocumento;
        private decimal? _medioPagoValorCotizacion;
        private string _medioPagoTCCodigoTarjeta;
        /// <summary>
        /// Nullable raw code behind ClienteCondicionIVA. Its setter is the tracked, non-key kind.
        /// </summary>
        private int? _tClienteCondicionIVA;
        /// <summary>
        /// Non-nullable raw code behind TipoDocumentoCondicionIVA. Its property is key-guarded,
        /// which is why that enum setter can throw.
        /// </summary>
        private int _tTipoDocumentoCondicionIVA;
        private long? _clienteIDTipoDocIdentidad;
        private string _direccion;
        private decimal _valorCotizacion;
        private long? _facturaAnulacionID;
        private long _iDArqueoApertura;
        private long? _iDCajaAcumula;
        private string _cajaAcumulaNombre;
        private decimal _descuentoTotalUsuarioSinIVA;
        private decimal _descuentoTotalPromoFinancierasIVAInc;
        private decimal _descuentoTotalPromoReglasSinIVA;
        private decimal _descuentoTotalPromoReglasIVAInc;
        private double _descuentoPromoReglas;
        private double _descuentoTotalPorcentaje;
        private double? _lineaDescuentoPromoReglas;
        private double _factorPuntosGeneradosPromociones;
        private double? _lineaFactorPuntosGeneradosPromociones;
        private string _medioPagoTCCodComercio;
        private string _medioPagoMonedaCodigo;
        private int? _medioPagoTCEsDebito;
        private string _terminoPagoDescripcion;
        private decimal? _terminoPagoMonto;
        private decimal? _terminoPagoValorCotizacion;
        private string _terminoPagoTerminoPagoCodigo;
        private string _terminoPagoTerminoPagoNombre;
        private string _terminoPagoMonedaNombre;
        private string _terminoPagoMonedaSimbolo;
        private long? _terminoPagoIDTerminoPago;
        private long? _terminoPagoIDMoneda;
        private long? _terminoPagoID;
        private bool? _medioPagoTCAutorizacionManual;
        private long _iDEmpresa;

        #region Primitive Properties
    
        /// <summary>
        /// Ordinary tracked member. Although it looks like an identifier, it is not guarded like
        /// the key members, so it may be reassigned while the row is tracked. Assigning 5 when 5 is
        /// already stored returns at once, and an Unchanged row stays Unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDDocumento
        {
            get
            {
                return _iDDocumento;
            }
            set
            {
                // The equality guard keeps repeated assignments of the same value from recording
                // originals, flipping the state or raising events.
                if (_iDDocumento != value)
                {
                    // The old value is recorded before the store. Recording after the store would
                    // save the new value as the original and lose the first one. The literal must
                    // match the property name exactly, because it is the name under which the
                    // tracker keeps the original.
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    _iDDocumento = value;
                    // Runs after the field holds the new value, so handlers that read IDDocumento
                    // inside PropertyChanged see the updated number.
                    OnPropertyChanged("IDDocumento");
                }
            }
            
        }//IDDocumento

    
        /// <summary>
        /// Nullable long with lifted comparison. Null over null is no change, and null over 7
        /// counts as a change with null recorded as the original. Setting it back to null is
        /// allowed and tracked the same way.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDCliente
        {
            get
            {
                return _iDCliente;
            }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
            
        }//IDCliente

    
        /// <summary>
        /// String != compares characters, not references. A new string with the same text is no
        /// change, but "abc" over "ABC" is a change. Null and "" are different values, so swapping
        /// one for the other records an original.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }
            set
            {
                if (_clienteNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteNombre", _clienteNombre);
                    _clienteNombre = value;
                    OnPropertyChanged("ClienteNombre");
                }
            }
            
        }//ClienteNombre

    
        /// <summary>
        /// Same string rules as ClienteNombre. A trailing space makes "x " differ from "x", so
        /// trimmed and untrimmed input are distinct values here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClienteRetailApellido
        {
            get
            {
                return _clienteRetailApellido;
            }
            set
            {
                if (_clienteRetailApellido != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteRetailApellido", _clienteRetailApellido);
                    _clienteRetailApellido = value;
                    OnPropertyChanged("ClienteRetailApellido");
                }
            }
            
        }//ClienteRetailApellido

    
        /// <summary>
        /// Tracked, non-key string. Setting it during data binding records the original only on the
        /// first real change; later changes record again with the then-current value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClienteEmpresa
        {
            get
            {
                return _clienteEmpresa;
            }
            set
            {
                if (_clienteEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteEmpresa", _clienteEmpresa);
                    _clienteEmpresa = value;
                    OnPropertyChanged("ClienteEmpresa");
                }
            }
            
        }//ClienteEmpresa

    
        /// <summary>
        /// First of the composite-key members. A changed value is refused when the row is tracked
        /// outside the Added state, and no original value is recorded on this path.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Suspendida
        {
            get
            {
                return _suspendida;
            }
            set
            {
                // Booleans compare directly, so assigning true over true does nothing and can
                // never throw, even on a tracked Unchanged row.
                if (_suspendida != value)
                {
                    // Both conditions must hold to refuse the change. Tracking enabled with state
                    // Unchanged, Modified or Deleted throws. State Added, or tracking disabled in
                    // any state, lets the change through.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        // The exception leaves the field and the state exactly as they were, since
                        // nothing has been written yet.
                        throw new System.InvalidOperationException("The property 'Suspendida' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    // Key setters never call RecordOriginalValue, so an allowed key change leaves
                    // no original value in the tracker.
                    _suspendida = value;
                    // On an Added row OnPropertyChanged keeps the state at Added. Changing key
                    // parts before the first save therefore does not turn an insert into an
                    // update.
                    OnPropertyChanged("Suspendida");
                }
            }
            
        }//Suspendida

    
        /// <summary>
        /// Nullable DateTime compared with the lifted operator. DateTime equality looks only at
        /// ticks, so the same clock value with a different Kind counts as unchanged and the new
        /// Kind is not stored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? FechaImpresion
        {
            get
            {
                return _fechaImpresion;
            }
            set
            {
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
            
        }//FechaImpresion

    
        /// <summary>
        /// Non-nullable and starts at DateTime.MinValue. The first real assignment records that
        /// MinValue as the original value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime FechaDocumento
        {
            get
            {
                return _fechaDocumento;
            }
            set
            {
                if (_fechaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDocumento", _fechaDocumento);
                    _fechaDocumento = value;
                    OnPropertyChanged("FechaDocumento");
                }
            }
            
        }//FechaDocumento

    
        /// <summary>
        /// Nullable long. Clearing it to null on a tracked row is a normal change that marks the
        /// row Modified.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDMoneda
        {
            get
            {
                return _iDMoneda;
            }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
            
        }//IDMoneda

    
        /// <summary>
        /// Tracked string. The original recorded is whatever was held just before the first
        /// differing assignment, including null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonedaNombre
        {
            get
            {
                return _monedaNombre;
            }
            set
            {
                if (_monedaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("MonedaNombre", _monedaNombre);
                    _monedaNombre = value;
                    OnPropertyChanged("MonedaNombre");
                }
            }
            
        }//MonedaNombre

    
        /// <summary>
        /// Plain tracked string, with no length or format check on the value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MonedaSimbolo
        {
            get
            {
                return _monedaSimbolo;
            }
            set
            {
                if (_monedaSimbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("MonedaSimbolo", _monedaSimbolo);
                    _monedaSimbolo = value;
                    OnPropertyChanged("MonedaSimbolo");
                }
            }
            
        }//MonedaSimbolo

    
        /// <summary>
        /// Tracked string read by nothing else in this class. It is separate from
        /// FacturaAnulacionSerieInterna, which feeds SerieYNumeroFacturaAnulacion.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerieInterna
        {
            get
            {
                return _serieInterna;
            }
            set
            {
                if (_serieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieInterna", _serieInterna);
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
            
        }//SerieInterna

    
        /// <summary>
        /// Nullable long. Comparing 12 with 12 is no change, and null with 12 is a change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? NumeroInterno
        {
            get
            {
                return _numeroInterno;
            }
            set
            {
                if (_numeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInterno", _numeroInterno);
                    _numeroInterno = value;
                    OnPropertyChanged("NumeroInterno");
                }
            }
            
        }//NumeroInterno

    
        /// <summary>
        /// Tracked string with no validation, so any text, empty or null, is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeriePreImpresaVia1
        {
            get
            {
                return _seriePreImpresaVia1;
            }
            set
            {
                if (_seriePreImpresaVia1 != value)
                {
                    ChangeTracker.RecordOriginalValue("SeriePreImpresaVia1", _seriePreImpresaVia1);
                    _seriePreImpresaVia1 = value;
                    OnPropertyChanged("SeriePreImpresaVia1");
                }
            }
            
        }//SeriePreImpresaVia1

    
        /// <summary>
        /// Nullable long, tracked. It is not linked in code to SeriePreImpresaVia1; each records
        /// its own original.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? NumeroPreImpresoVia1
        {
            get
            {
                return _numeroPreImpresoVia1;
            }
            set
            {
                if (_numeroPreImpresoVia1 != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImpresoVia1", _numeroPreImpresoVia1);
                    _numeroPreImpresoVia1 = value;
                    OnPropertyChanged("NumeroPreImpresoVia1");
                }
            }
            
        }//NumeroPreImpresoVia1

    
        /// <summary>
        /// Non-nullable long that defaults to 0. It is not part of the guarded key, so it can move
        /// while tracked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDSucursal
        {
            get
            {
                return _iDSucursal;
            }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
            
        }//IDSucursal

    
        /// <summary>
        /// Tracked string. Changing it alone does not change IDSucursal; the two are independent in
        /// this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                if (_sucursalNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalNombre", _sucursalNombre);
                    _sucursalNombre = value;
                    OnPropertyChanged("SucursalNombre");
                }
            }
            
        }//SucursalNombre

    
        /// <summary>
        /// Non-nullable long, tracked but not key-guarded. The first change from the default 0
        /// records 0 as the original.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDTipoDocumento
        {
            get
            {
                return _iDTipoDocumento;
            }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
            
        }//IDTipoDocumento

    
        /// <summary>
        /// Tracked string, independent of IDTipoDocumento in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TipoDocumentoNombre
        {
            get
            {
                return _tipoDocumentoNombre;
            }
            set
            {
                if (_tipoDocumentoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumentoNombre", _tipoDocumentoNombre);
                    _tipoDocumentoNombre = value;
                    OnPropertyChanged("TipoDocumentoNombre");
                }
            }
            
        }//TipoDocumentoNombre

    
        /// <summary>
        /// Key-guarded double. NaN never equals itself, so assigning NaN always enters the block
        /// even over NaN, and throws when tracked outside Added. Floating-point sums may not match
        /// a literal: 0.1 + 0.2 compares unequal to 0.3.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Descuento
        {
            get
            {
                return _descuento;
            }
            set
            {
                if (_descuento != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'Descuento' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
            
        }//Descuento

    
        /// <summary>
        /// Key-guarded decimal. Decimal equality ignores scale, so 10.00m over 10.0m is no change
        /// and the stored value keeps the scale it already had.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Monto
        {
            get
            {
                return _monto;
            }
            set
            {
                if (_monto != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'Monto' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
            
        }//Monto

    
        /// <summary>
        /// Key-guarded decimal. Any differing value on a tracked, non-Added row throws, so totals
        /// must be final before the row is attached.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalImpuestos
        {
            get
            {
                return _totalImpuestos;
            }
            set
            {
                if (_totalImpuestos != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TotalImpuestos' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _totalImpuestos = value;
                    OnPropertyChanged("TotalImpuestos");
                }
            }
            
        }//TotalImpuestos

    
        /// <summary>
        /// Key-guarded decimal. A negative value passes the guard like any other, because no range
        /// check exists.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalDescuentos
        {
            get
            {
                return _totalDescuentos;
            }
            set
            {
                if (_totalDescuentos != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TotalDescuentos' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _totalDescuentos = value;
                    OnPropertyChanged("TotalDescuentos");
                }
            }
            
        }//TotalDescuentos

    
        /// <summary>
        /// Key-guarded decimal, changeable only while untracked or Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalDescuentosSinIVA
        {
            get
            {
                return _totalDescuentosSinIVA;
            }
            set
            {
                if (_totalDescuentosSinIVA != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TotalDescuentosSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _totalDescuentosSinIVA = value;
                    OnPropertyChanged("TotalDescuentosSinIVA");
                }
            }
            
        }//TotalDescuentosSinIVA

    
        /// <summary>
        /// Key-guarded decimal. A recalculated total that is numerically equal, such as 100.0m
        /// against 100m, is ignored and never throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalFinalIVAInc
        {
            get
            {
                return _totalFinalIVAInc;
            }
            set
            {
                if (_totalFinalIVAInc != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TotalFinalIVAInc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _totalFinalIVAInc = value;
                    OnPropertyChanged("TotalFinalIVAInc");
                }
            }
            
        }//TotalFinalIVAInc

    
        /// <summary>
        /// Key-guarded decimal. Setting 0m on a fresh instance is a no-op, because fields start at
        /// 0m.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Redondeo
        {
            get
            {
                return _redondeo;
            }
            set
            {
                if (_redondeo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'Redondeo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _redondeo = value;
                    OnPropertyChanged("Redondeo");
                }
            }
            
        }//Redondeo

    
        /// <summary>
        /// Key-guarded decimal with the same rules as the other guarded totals.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Recargo
        {
            get
            {
                return _recargo;
            }
            set
            {
                if (_recargo != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'Recargo' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _recargo = value;
                    OnPropertyChanged("Recargo");
                }
            }
            
        }//Recargo

    
        /// <summary>
        /// Key-guarded long. Here the identifier is part of the key, unlike IDDocumento, which uses
        /// the non-key path.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDVendedor
        {
            get
            {
                return _iDVendedor;
            }
            set
            {
                if (_iDVendedor != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDVendedor' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDVendedor = value;
                    OnPropertyChanged("IDVendedor");
                }
            }
            
        }//IDVendedor

    
        /// <summary>
        /// Tracked string, not key-guarded, even though the related numbers and names of other
        /// members are key parts.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendedorNombreUsuario
        {
            get
            {
                return _vendedorNombreUsuario;
            }
            set
            {
                if (_vendedorNombreUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("VendedorNombreUsuario", _vendedorNombreUsuario);
                    _vendedorNombreUsuario = value;
                    OnPropertyChanged("VendedorNombreUsuario");
                }
            }
            
        }//VendedorNombreUsuario

    
        /// <summary>
        /// Nullable DateTime. Assigning null after a value records the old DateTime as the
        /// original.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? UltimaReimpresion
        {
            get
            {
                return _ultimaReimpresion;
            }
            set
            {
                if (_ultimaReimpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimaReimpresion", _ultimaReimpresion);
                    _ultimaReimpresion = value;
                    OnPropertyChanged("UltimaReimpresion");
                }
            }
            
        }//UltimaReimpresion

    
        /// <summary>
        /// Nullable long. It is null on a fresh row and stays so until assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDFacturaLinea
        {
            get
            {
                return _iDFacturaLinea;
            }
            set
            {
                if (_iDFacturaLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaLinea", _iDFacturaLinea);
                    _iDFacturaLinea = value;
                    OnPropertyChanged("IDFacturaLinea");
                }
            }
            
        }//IDFacturaLinea

    
        /// <summary>
        /// Nullable double. A NaN value never compares equal, so each assignment of NaN records an
        /// original and raises the event again.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? LineaCantidad
        {
            get
            {
                return _lineaCantidad;
            }
            set
            {
                if (_lineaCantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCantidad", _lineaCantidad);
                    _lineaCantidad = value;
                    OnPropertyChanged("LineaCantidad");
                }
            }
            
        }//LineaCantidad

    
        /// <summary>
        /// Tracked string with ordinal, case-sensitive comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineaSKUEmpresaCalidadNombre
        {
            get
            {
                return _lineaSKUEmpresaCalidadNombre;
            }
            set
            {
                if (_lineaSKUEmpresaCalidadNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpresaCalidadNombre", _lineaSKUEmpresaCalidadNombre);
                    _lineaSKUEmpresaCalidadNombre = value;
                    OnPropertyChanged("LineaSKUEmpresaCalidadNombre");
                }
            }
            
        }//LineaSKUEmpresaCalidadNombre

    
        /// <summary>
        /// The spelling in the name is carried into the tracker key and the event name. A rename
        /// must update the property and both literals together, or the tracker and bindings will
        /// use a name that no longer matches the property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineaSKUEmpersaCodigoBarras
        {
            get
            {
                return _lineaSKUEmpersaCodigoBarras;
            }
            set
            {
                if (_lineaSKUEmpersaCodigoBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpersaCodigoBarras", _lineaSKUEmpersaCodigoBarras);
                    _lineaSKUEmpersaCodigoBarras = value;
                    OnPropertyChanged("LineaSKUEmpersaCodigoBarras");
                }
            }
            
        }//LineaSKUEmpersaCodigoBarras

    
        /// <summary>
        /// Tracked string with no cross-check against the other line members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LineaProductoNombre
        {
            get
            {
                return _lineaProductoNombre;
            }
            set
            {
                if (_lineaProductoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaProductoNombre", _lineaProductoNombre);
                    _lineaProductoNombre = value;
                    OnPropertyChanged("LineaProductoNombre");
                }
            }
            
        }//LineaProductoNombre

    
        /// <summary>
        /// First of three tracked strings with the same shape. Each records and notifies under its
        /// own exact name.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LienaTalleValor1
        {
            get
            {
                return _lienaTalleValor1;
            }
            set
            {
                if (_lienaTalleValor1 != value)
                {
                    ChangeTracker.RecordOriginalValue("LienaTalleValor1", _lienaTalleValor1);
                    _lienaTalleValor1 = value;
                    OnPropertyChanged("LienaTalleValor1");
                }
            }
            
        }//LienaTalleValor1

    
        /// <summary>
        /// Independent of LienaTalleValor1 and LienaTalleValor3. Setting one does not touch the
        /// others.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LienaTalleValor2
        {
            get
            {
                return _lienaTalleValor2;
            }
            set
            {
                if (_lienaTalleValor2 != value)
                {
                    ChangeTracker.RecordOriginalValue("LienaTalleValor2", _lienaTalleValor2);
                    _lienaTalleValor2 = value;
                    OnPropertyChanged("LienaTalleValor2");
                }
            }
            
        }//LienaTalleValor2

    
        /// <summary>
        /// Tracked string; null and "" are distinct values for the equality check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LienaTalleValor3
        {
            get
            {
                return _lienaTalleValor3;
            }
            set
            {
                if (_lienaTalleValor3 != value)
                {
                    ChangeTracker.RecordOriginalValue("LienaTalleValor3", _lienaTalleValor3);
                    _lienaTalleValor3 = value;
                    OnPropertyChanged("LienaTalleValor3");
                }
            }
            
        }//LienaTalleValor3

    
        /// <summary>
        /// Nullable decimal. Scale is ignored when comparing, so 5.50m over 5.5m is no change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? TotalLinea
        {
            get
            {
                return _totalLinea;
            }
            set
            {
                if (_totalLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalLinea", _totalLinea);
                    _totalLinea = value;
                    OnPropertyChanged("TotalLinea");
                }
            }
            
        }//TotalLinea

    
        /// <summary>
        /// Tracked string with no length limit in this class.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TextoLinea
        {
            get
            {
                return _textoLinea;
            }
            set
            {
                if (_textoLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoLinea", _textoLinea);
                    _textoLinea = value;
                    OnPropertyChanged("TextoLinea");
                }
            }
            
        }//TextoLinea

    
        /// <summary>
        /// Three-valued bool. Null, false and true are all different, so null over false counts as
        /// a change.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? LineaSKUEmpresaEsSaldo
        {
            get
            {
                return _lineaSKUEmpresaEsSaldo;
            }
            set
            {
                if (_lineaSKUEmpresaEsSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaSKUEmpresaEsSaldo", _lineaSKUEmpresaEsSaldo);
                    _lineaSKUEmpresaEsSaldo = value;
                    OnPropertyChanged("LineaSKUEmpresaEsSaldo");
                }
            }
            
        }//LineaSKUEmpresaEsSaldo

    
        /// <summary>
        /// Raw code behind the MedioPagoTipo enum view. Assigning null here makes later reads of
        /// MedioPagoTipo throw. Notifications fire for "tMedioPagoTipo" only, never for
        /// "MedioPagoTipo".
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? tMedioPagoTipo
        {
            get
            {
                return _tMedioPagoTipo;
            }
            set
            {
                if (_tMedioPagoTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tMedioPagoTipo", _tMedioPagoTipo);
                    _tMedioPagoTipo = value;
                    OnPropertyChanged("tMedioPagoTipo");
                }
            }
            
        }//tMedioPagoTipo

    
        /// <summary>
        /// Tracked string, independent of MedioPagoMonedaSimbolo and MedioPagoMonedaCodigo.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoMonedaNombre
        {
            get
            {
                return _medioPagoMonedaNombre;
            }
            set
            {
                if (_medioPagoMonedaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoMonedaNombre", _medioPagoMonedaNombre);
                    _medioPagoMonedaNombre = value;
                    OnPropertyChanged("MedioPagoMonedaNombre");
                }
            }
            
        }//MedioPagoMonedaNombre

    
        /// <summary>
        /// Nullable decimal. Null and 0m are different, so replacing null with 0m records null as
        /// the original.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? MedioPagoMonto
        {
            get
            {
                return _medioPagoMonto;
            }
            set
            {
                if (_medioPagoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoMonto", _medioPagoMonto);
                    _medioPagoMonto = value;
                    OnPropertyChanged("MedioPagoMonto");
                }
            }
            
        }//MedioPagoMonto

    
        /// <summary>
        /// Tracked string, accepted without any check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoDescripcion
        {
            get
            {
                return _medioPagoDescripcion;
            }
            set
            {
                if (_medioPagoDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoDescripcion", _medioPagoDescripcion);
                    _medioPagoDescripcion = value;
                    OnPropertyChanged("MedioPagoDescripcion");
                }
            }
            
        }//MedioPagoDescripcion

    
        /// <summary>
        /// Nullable long. Clearing it to null leaves the other ValeAutogenerado members as they
        /// are.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDValeAutogenerado
        {
            get
            {
                return _iDValeAutogenerado;
            }
            set
            {
                if (_iDValeAutogenerado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeAutogenerado", _iDValeAutogenerado);
                    _iDValeAutogenerado = value;
                    OnPropertyChanged("IDValeAutogenerado");
                }
            }
            
        }//IDValeAutogenerado

    
        /// <summary>
        /// Nullable decimal. It is not recomputed from ValeAutogeneradoMontoSinIVA; both are set
        /// separately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? ValeAutogeneradoMontoIVAInc
        {
            get
            {
                return _valeAutogeneradoMontoIVAInc;
            }
            set
            {
                if (_valeAutogeneradoMontoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoMontoIVAInc", _valeAutogeneradoMontoIVAInc);
                    _valeAutogeneradoMontoIVAInc = value;
                    OnPropertyChanged("ValeAutogeneradoMontoIVAInc");
                }
            }
            
        }//ValeAutogeneradoMontoIVAInc

    
        /// <summary>
        /// Tracked string, kept apart from the main SerieInterna.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeAutogeneradoSerieInterna
        {
            get
            {
                return _valeAutogeneradoSerieInterna;
            }
            set
            {
                if (_valeAutogeneradoSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoSerieInterna", _valeAutogeneradoSerieInterna);
                    _valeAutogeneradoSerieInterna = value;
                    OnPropertyChanged("ValeAutogeneradoSerieInterna");
                }
            }
            
        }//ValeAutogeneradoSerieInterna

    
        /// <summary>
        /// Nullable long, tracked separately from the main NumeroInterno.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? ValeAutogeneradoNumeroInterno
        {
            get
            {
                return _valeAutogeneradoNumeroInterno;
            }
            set
            {
                if (_valeAutogeneradoNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoNumeroInterno", _valeAutogeneradoNumeroInterno);
                    _valeAutogeneradoNumeroInterno = value;
                    OnPropertyChanged("ValeAutogeneradoNumeroInterno");
                }
            }
            
        }//ValeAutogeneradoNumeroInterno

    
        /// <summary>
        /// Tracked string, compared ordinally.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeAutogeneradoTipoDoc
        {
            get
            {
                return _valeAutogeneradoTipoDoc;
            }
            set
            {
                if (_valeAutogeneradoTipoDoc != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoTipoDoc", _valeAutogeneradoTipoDoc);
                    _valeAutogeneradoTipoDoc = value;
                    OnPropertyChanged("ValeAutogeneradoTipoDoc");
                }
            }
            
        }//ValeAutogeneradoTipoDoc

    
        /// <summary>
        /// Nullable long, with no cross-check against IDValeAutogenerado.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDValeVendido
        {
            get
            {
                return _iDValeVendido;
            }
            set
            {
                if (_iDValeVendido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValeVendido", _iDValeVendido);
                    _iDValeVendido = value;
                    OnPropertyChanged("IDValeVendido");
                }
            }
            
        }//IDValeVendido

    
        /// <summary>
        /// Nullable decimal, independent of ValeVendidoMontoSinIVA.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? ValeVendidoMontoIVAInc
        {
            get
            {
                return _valeVendidoMontoIVAInc;
            }
            set
            {
                if (_valeVendidoMontoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoMontoIVAInc", _valeVendidoMontoIVAInc);
                    _valeVendidoMontoIVAInc = value;
                    OnPropertyChanged("ValeVendidoMontoIVAInc");
                }
            }
            
        }//ValeVendidoMontoIVAInc

    
        /// <summary>
        /// Tracked string, accepted as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeVendidoSerieInterna
        {
            get
            {
                return _valeVendidoSerieInterna;
            }
            set
            {
                if (_valeVendidoSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoSerieInterna", _valeVendidoSerieInterna);
                    _valeVendidoSerieInterna = value;
                    OnPropertyChanged("ValeVendidoSerieInterna");
                }
            }
            
        }//ValeVendidoSerieInterna

    
        /// <summary>
        /// Nullable long. Null over a value records the value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? ValeVendidoNumeroInterno
        {
            get
            {
                return _valeVendidoNumeroInterno;
            }
            set
            {
                if (_valeVendidoNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoNumeroInterno", _valeVendidoNumeroInterno);
                    _valeVendidoNumeroInterno = value;
                    OnPropertyChanged("ValeVendidoNumeroInterno");
                }
            }
            
        }//ValeVendidoNumeroInterno

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeVendidoTipoDoc
        {
            get
            {
                return _valeVendidoTipoDoc;
            }
            set
            {
                if (_valeVendidoTipoDoc != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoTipoDoc", _valeVendidoTipoDoc);
                    _valeVendidoTipoDoc = value;
                    OnPropertyChanged("ValeVendidoTipoDoc");
                }
            }
            
        }//ValeVendidoTipoDoc

    
        /// <summary>
        /// Raw key code behind the Tipo enum view. Because it is key-guarded, a tracked, non-Added
        /// row refuses any new code. An unknown int is still stored, since no enum check happens
        /// here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int tTipoFactura
        {
            get
            {
                return _tTipoFactura;
            }
            set
            {
                if (_tTipoFactura != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'tTipoFactura' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tTipoFactura = value;
                    OnPropertyChanged("tTipoFactura");
                }
            }
            
        }//tTipoFactura

    
        /// <summary>
        /// Nullable long, tracked, with no link in code to POSNumero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDPOS
        {
            get
            {
                return _iDPOS;
            }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
            
        }//IDPOS

    
        /// <summary>
        /// Nullable long, independent of MedioPagoValeID and tMedioPagoTipo.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? MedioPagoID
        {
            get
            {
                return _medioPagoID;
            }
            set
            {
                if (_medioPagoID != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoID", _medioPagoID);
                    _medioPagoID = value;
                    OnPropertyChanged("MedioPagoID");
                }
            }
            
        }//MedioPagoID

    
        /// <summary>
        /// Tracked string. Long text is accepted, since no limit is enforced.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Observaciones
        {
            get
            {
                return _observaciones;
            }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
            
        }//Observaciones

    
        /// <summary>
        /// Key-guarded bool. Only a flip between true and false can throw; reassigning the same
        /// value never does.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TipoDocumentoEsDevolucion
        {
            get
            {
                return _tipoDocumentoEsDevolucion;
            }
            set
            {
                if (_tipoDocumentoEsDevolucion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TipoDocumentoEsDevolucion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tipoDocumentoEsDevolucion = value;
                    OnPropertyChanged("TipoDocumentoEsDevolucion");
                }
            }
            
        }//TipoDocumentoEsDevolucion

    
        /// <summary>
        /// Tracked string, not validated here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NumRegImpositivo
        {
            get
            {
                return _numRegImpositivo;
            }
            set
            {
                if (_numRegImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NumRegImpositivo", _numRegImpositivo);
                    _numRegImpositivo = value;
                    OnPropertyChanged("NumRegImpositivo");
                }
            }
            
        }//NumRegImpositivo

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensaje
        {
            get
            {
                return _mensaje;
            }
            set
            {
                if (_mensaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
            
        }//Mensaje

    
        /// <summary>
        /// Key-guarded string. Ordinal comparison means a case-only edit counts as a change and
        /// throws on a tracked, non-Added row.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                if (_empresaNombre != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'EmpresaNombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _empresaNombre = value;
                    OnPropertyChanged("EmpresaNombre");
                }
            }
            
        }//EmpresaNombre

    
        /// <summary>
        /// Tracked, non-key string, unlike EmpresaNombre just above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NroRegImpositivoSucursal
        {
            get
            {
                return _nroRegImpositivoSucursal;
            }
            set
            {
                if (_nroRegImpositivoSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("NroRegImpositivoSucursal", _nroRegImpositivoSucursal);
                    _nroRegImpositivoSucursal = value;
                    OnPropertyChanged("NroRegImpositivoSucursal");
                }
            }
            
        }//NroRegImpositivoSucursal

    
        /// <summary>
        /// Tracked string; the three address parts are stored and tracked separately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalDireccionCalle
        {
            get
            {
                return _sucursalDireccionCalle;
            }
            set
            {
                if (_sucursalDireccionCalle != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDireccionCalle", _sucursalDireccionCalle);
                    _sucursalDireccionCalle = value;
                    OnPropertyChanged("SucursalDireccionCalle");
                }
            }
            
        }//SucursalDireccionCalle

    
        /// <summary>
        /// Stored as a string, so "12" and "012" are different values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalDireccionNumero
        {
            get
            {
                return _sucursalDireccionNumero;
            }
            set
            {
                if (_sucursalDireccionNumero != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDireccionNumero", _sucursalDireccionNumero);
                    _sucursalDireccionNumero = value;
                    OnPropertyChanged("SucursalDireccionNumero");
                }
            }
            
        }//SucursalDireccionNumero

    
        /// <summary>
        /// Tracked string. Null means no value was assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalDireccionApto
        {
            get
            {
                return _sucursalDireccionApto;
            }
            set
            {
                if (_sucursalDireccionApto != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalDireccionApto", _sucursalDireccionApto);
                    _sucursalDireccionApto = value;
                    OnPropertyChanged("SucursalDireccionApto");
                }
            }
            
        }//SucursalDireccionApto

    
        /// <summary>
        /// Key-guarded string. Null and "" differ, so replacing one with the other on a tracked row
        /// throws.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CajeroNombre
        {
            get
            {
                return _cajeroNombre;
            }
            set
            {
                if (_cajeroNombre != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CajeroNombre' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cajeroNombre = value;
                    OnPropertyChanged("CajeroNombre");
                }
            }
            
        }//CajeroNombre

    
        /// <summary>
        /// Key-guarded long. A fresh instance holds 0, and setting 0 is a no-op.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CajeroNumero
        {
            get
            {
                return _cajeroNumero;
            }
            set
            {
                if (_cajeroNumero != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CajeroNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cajeroNumero = value;
                    OnPropertyChanged("CajeroNumero");
                }
            }
            
        }//CajeroNumero

    
        /// <summary>
        /// Key-guarded long, frozen after attach unless the row is Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long VendedorNumero
        {
            get
            {
                return _vendedorNumero;
            }
            set
            {
                if (_vendedorNumero != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'VendedorNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _vendedorNumero = value;
                    OnPropertyChanged("VendedorNumero");
                }
            }
            
        }//VendedorNumero

    
        /// <summary>
        /// Key-guarded int. Its type differs from the long IDPOS and it is not derived from it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int POSNumero
        {
            get
            {
                return _pOSNumero;
            }
            set
            {
                if (_pOSNumero != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'POSNumero' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _pOSNumero = value;
                    OnPropertyChanged("POSNumero");
                }
            }
            
        }//POSNumero

    
        /// <summary>
        /// Tracked string, independent of TarjetaFidelizacionPuntos.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TarjetaFidelizacionNombre
        {
            get
            {
                return _tarjetaFidelizacionNombre;
            }
            set
            {
                if (_tarjetaFidelizacionNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidelizacionNombre", _tarjetaFidelizacionNombre);
                    _tarjetaFidelizacionNombre = value;
                    OnPropertyChanged("TarjetaFidelizacionNombre");
                }
            }
            
        }//TarjetaFidelizacionNombre

    
        /// <summary>
        /// Nullable decimal. Scale-only differences such as 3.0m against 3m are not changes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? TarjetaFidelizacionPuntos
        {
            get
            {
                return _tarjetaFidelizacionPuntos;
            }
            set
            {
                if (_tarjetaFidelizacionPuntos != value)
                {
                    ChangeTracker.RecordOriginalValue("TarjetaFidelizacionPuntos", _tarjetaFidelizacionPuntos);
                    _tarjetaFidelizacionPuntos = value;
                    OnPropertyChanged("TarjetaFidelizacionPuntos");
                }
            }
            
        }//TarjetaFidelizacionPuntos

    
        /// <summary>
        /// Nullable decimal. It is not multiplied into TotalLinea here; each is stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? LineaPrecioUnitario
        {
            get
            {
                return _lineaPrecioUnitario;
            }
            set
            {
                if (_lineaPrecioUnitario != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaPrecioUnitario", _lineaPrecioUnitario);
                    _lineaPrecioUnitario = value;
                    OnPropertyChanged("LineaPrecioUnitario");
                }
            }
            
        }//LineaPrecioUnitario

    
        /// <summary>
        /// Nullable decimal, separate from LineaDescuentoPromoReglas, which is a nullable double.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? LineaDescuento
        {
            get
            {
                return _lineaDescuento;
            }
            set
            {
                if (_lineaDescuento != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuento", _lineaDescuento);
                    _lineaDescuento = value;
                    OnPropertyChanged("LineaDescuento");
                }
            }
            
        }//LineaDescuento

    
        /// <summary>
        /// Nullable long. Null is a valid and tracked value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? LineaIDFacturaOrigenVenta
        {
            get
            {
                return _lineaIDFacturaOrigenVenta;
            }
            set
            {
                if (_lineaIDFacturaOrigenVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaIDFacturaOrigenVenta", _lineaIDFacturaOrigenVenta);
                    _lineaIDFacturaOrigenVenta = value;
                    OnPropertyChanged("LineaIDFacturaOrigenVenta");
                }
            }
            
        }//LineaIDFacturaOrigenVenta

    
        /// <summary>
        /// Three-valued bool. Null differs from false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? LineaCambiarPrecio
        {
            get
            {
                return _lineaCambiarPrecio;
            }
            set
            {
                if (_lineaCambiarPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCambiarPrecio", _lineaCambiarPrecio);
                    _lineaCambiarPrecio = value;
                    OnPropertyChanged("LineaCambiarPrecio");
                }
            }
            
        }//LineaCambiarPrecio

    
        /// <summary>
        /// Three-valued bool, tracked independently of LineaCambiarPrecio.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? LineaCambiarDescripcion
        {
            get
            {
                return _lineaCambiarDescripcion;
            }
            set
            {
                if (_lineaCambiarDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaCambiarDescripcion", _lineaCambiarDescripcion);
                    _lineaCambiarDescripcion = value;
                    OnPropertyChanged("LineaCambiarDescripcion");
                }
            }
            
        }//LineaCambiarDescripcion

    
        /// <summary>
        /// Nullable decimal, not derived from the other line members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? LineaImpuesto
        {
            get
            {
                return _lineaImpuesto;
            }
            set
            {
                if (_lineaImpuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaImpuesto", _lineaImpuesto);
                    _lineaImpuesto = value;
                    OnPropertyChanged("LineaImpuesto");
                }
            }
            
        }//LineaImpuesto

    
        /// <summary>
        /// Nullable decimal, separate from MedioPagoValeMontoSinIVA.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? MedioPagoValeMontoIVAInc
        {
            get
            {
                return _medioPagoValeMontoIVAInc;
            }
            set
            {
                if (_medioPagoValeMontoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeMontoIVAInc", _medioPagoValeMontoIVAInc);
                    _medioPagoValeMontoIVAInc = value;
                    OnPropertyChanged("MedioPagoValeMontoIVAInc");
                }
            }
            
        }//MedioPagoValeMontoIVAInc

    
        /// <summary>
        /// Nullable double. NaN always counts as a change because it never equals itself.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? MedioPagoValeTasaImpuestoIVA
        {
            get
            {
                return _medioPagoValeTasaImpuestoIVA;
            }
            set
            {
                if (_medioPagoValeTasaImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeTasaImpuestoIVA", _medioPagoValeTasaImpuestoIVA);
                    _medioPagoValeTasaImpuestoIVA = value;
                    OnPropertyChanged("MedioPagoValeTasaImpuestoIVA");
                }
            }
            
        }//MedioPagoValeTasaImpuestoIVA

    
        /// <summary>
        /// Tracked string. It is not derived from tMedioPagoTipo or kept consistent with it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTipoNombre
        {
            get
            {
                return _medioPagoTipoNombre;
            }
            set
            {
                if (_medioPagoTipoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTipoNombre", _medioPagoTipoNombre);
                    _medioPagoTipoNombre = value;
                    OnPropertyChanged("MedioPagoTipoNombre");
                }
            }
            
        }//MedioPagoTipoNombre

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoMonedaSimbolo
        {
            get
            {
                return _medioPagoMonedaSimbolo;
            }
            set
            {
                if (_medioPagoMonedaSimbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoMonedaSimbolo", _medioPagoMonedaSimbolo);
                    _medioPagoMonedaSimbolo = value;
                    OnPropertyChanged("MedioPagoMonedaSimbolo");
                }
            }
            
        }//MedioPagoMonedaSimbolo

    
        /// <summary>
        /// Nullable long. Leading zeros cannot be kept, because the value is numeric.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? MedioPagoTCNroTarjetaCredito
        {
            get
            {
                return _medioPagoTCNroTarjetaCredito;
            }
            set
            {
                if (_medioPagoTCNroTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNroTarjetaCredito", _medioPagoTCNroTarjetaCredito);
                    _medioPagoTCNroTarjetaCredito = value;
                    OnPropertyChanged("MedioPagoTCNroTarjetaCredito");
                }
            }
            
        }//MedioPagoTCNroTarjetaCredito

    
        /// <summary>
        /// Nullable int, tracked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? MedioPagoTCLote
        {
            get
            {
                return _medioPagoTCLote;
            }
            set
            {
                if (_medioPagoTCLote != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCLote", _medioPagoTCLote);
                    _medioPagoTCLote = value;
                    OnPropertyChanged("MedioPagoTCLote");
                }
            }
            
        }//MedioPagoTCLote

    
        /// <summary>
        /// Tracked string, so leading zeros and separators are kept as typed.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCNroDocIdentidad
        {
            get
            {
                return _medioPagoTCNroDocIdentidad;
            }
            set
            {
                if (_medioPagoTCNroDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNroDocIdentidad", _medioPagoTCNroDocIdentidad);
                    _medioPagoTCNroDocIdentidad = value;
                    OnPropertyChanged("MedioPagoTCNroDocIdentidad");
                }
            }
            
        }//MedioPagoTCNroDocIdentidad

    
        /// <summary>
        /// Tracked string, stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCTitularTarjeta
        {
            get
            {
                return _medioPagoTCTitularTarjeta;
            }
            set
            {
                if (_medioPagoTCTitularTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCTitularTarjeta", _medioPagoTCTitularTarjeta);
                    _medioPagoTCTitularTarjeta = value;
                    OnPropertyChanged("MedioPagoTCTitularTarjeta");
                }
            }
            
        }//MedioPagoTCTitularTarjeta

    
        /// <summary>
        /// Tracked string; "0012" and "12" are different values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCNumeroTicket
        {
            get
            {
                return _medioPagoTCNumeroTicket;
            }
            set
            {
                if (_medioPagoTCNumeroTicket != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNumeroTicket", _medioPagoTCNumeroTicket);
                    _medioPagoTCNumeroTicket = value;
                    OnPropertyChanged("MedioPagoTCNumeroTicket");
                }
            }
            
        }//MedioPagoTCNumeroTicket

    
        /// <summary>
        /// Key-guarded string with the same ordinal, null-sensitive comparison as CajeroNombre.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CajeroApellido
        {
            get
            {
                return _cajeroApellido;
            }
            set
            {
                if (_cajeroApellido != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'CajeroApellido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _cajeroApellido = value;
                    OnPropertyChanged("CajeroApellido");
                }
            }
            
        }//CajeroApellido

    
        /// <summary>
        /// Key-guarded string. VendedorNombreUsuario, by contrast, stays freely editable.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VendedorApellido
        {
            get
            {
                return _vendedorApellido;
            }
            set
            {
                if (_vendedorApellido != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'VendedorApellido' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _vendedorApellido = value;
                    OnPropertyChanged("VendedorApellido");
                }
            }
            
        }//VendedorApellido

    
        /// <summary>
        /// Nullable DateTime. The Kind is ignored when comparing, so only a tick difference is
        /// recorded.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? ValeAutogeneradoVencimiento
        {
            get
            {
                return _valeAutogeneradoVencimiento;
            }
            set
            {
                if (_valeAutogeneradoVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoVencimiento", _valeAutogeneradoVencimiento);
                    _valeAutogeneradoVencimiento = value;
                    OnPropertyChanged("ValeAutogeneradoVencimiento");
                }
            }
            
        }//ValeAutogeneradoVencimiento

    
        /// <summary>
        /// Nullable DateTime, independent of ValeAutogeneradoVencimiento.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime? ValeVendidoVencimiento
        {
            get
            {
                return _valeVendidoVencimiento;
            }
            set
            {
                if (_valeVendidoVencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoVencimiento", _valeVendidoVencimiento);
                    _valeVendidoVencimiento = value;
                    OnPropertyChanged("ValeVendidoVencimiento");
                }
            }
            
        }//ValeVendidoVencimiento

    
        /// <summary>
        /// Tracked string for the generated voucher, separate from the payment currency members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeAutogeneradoMonedaNombre
        {
            get
            {
                return _valeAutogeneradoMonedaNombre;
            }
            set
            {
                if (_valeAutogeneradoMonedaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoMonedaNombre", _valeAutogeneradoMonedaNombre);
                    _valeAutogeneradoMonedaNombre = value;
                    OnPropertyChanged("ValeAutogeneradoMonedaNombre");
                }
            }
            
        }//ValeAutogeneradoMonedaNombre

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeAutogeneradoMonedaSimbolo
        {
            get
            {
                return _valeAutogeneradoMonedaSimbolo;
            }
            set
            {
                if (_valeAutogeneradoMonedaSimbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoMonedaSimbolo", _valeAutogeneradoMonedaSimbolo);
                    _valeAutogeneradoMonedaSimbolo = value;
                    OnPropertyChanged("ValeAutogeneradoMonedaSimbolo");
                }
            }
            
        }//ValeAutogeneradoMonedaSimbolo

    
        /// <summary>
        /// Tracked string for the sold voucher.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeVendidoMonedaNombre
        {
            get
            {
                return _valeVendidoMonedaNombre;
            }
            set
            {
                if (_valeVendidoMonedaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoMonedaNombre", _valeVendidoMonedaNombre);
                    _valeVendidoMonedaNombre = value;
                    OnPropertyChanged("ValeVendidoMonedaNombre");
                }
            }
            
        }//ValeVendidoMonedaNombre

    
        /// <summary>
        /// Tracked string with no validation.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeVendidoMonedaSimbolo
        {
            get
            {
                return _valeVendidoMonedaSimbolo;
            }
            set
            {
                if (_valeVendidoMonedaSimbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoMonedaSimbolo", _valeVendidoMonedaSimbolo);
                    _valeVendidoMonedaSimbolo = value;
                    OnPropertyChanged("ValeVendidoMonedaSimbolo");
                }
            }
            
        }//ValeVendidoMonedaSimbolo

    
        /// <summary>
        /// Nullable decimal. It is not derived from ValeAutogeneradoMontoIVAInc.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? ValeAutogeneradoMontoSinIVA
        {
            get
            {
                return _valeAutogeneradoMontoSinIVA;
            }
            set
            {
                if (_valeAutogeneradoMontoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoMontoSinIVA", _valeAutogeneradoMontoSinIVA);
                    _valeAutogeneradoMontoSinIVA = value;
                    OnPropertyChanged("ValeAutogeneradoMontoSinIVA");
                }
            }
            
        }//ValeAutogeneradoMontoSinIVA

    
        /// <summary>
        /// Nullable decimal, stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? ValeVendidoMontoSinIVA
        {
            get
            {
                return _valeVendidoMontoSinIVA;
            }
            set
            {
                if (_valeVendidoMontoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoMontoSinIVA", _valeVendidoMontoSinIVA);
                    _valeVendidoMontoSinIVA = value;
                    OnPropertyChanged("ValeVendidoMontoSinIVA");
                }
            }
            
        }//ValeVendidoMontoSinIVA

    
        /// <summary>
        /// Nullable int code with no enum view in this class, so any int or null is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? ValeAutogeneradoTipoDocModoImpresion
        {
            get
            {
                return _valeAutogeneradoTipoDocModoImpresion;
            }
            set
            {
                if (_valeAutogeneradoTipoDocModoImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeAutogeneradoTipoDocModoImpresion", _valeAutogeneradoTipoDocModoImpresion);
                    _valeAutogeneradoTipoDocModoImpresion = value;
                    OnPropertyChanged("ValeAutogeneradoTipoDocModoImpresion");
                }
            }
            
        }//ValeAutogeneradoTipoDocModoImpresion

    
        /// <summary>
        /// Nullable int code, tracked like the one above.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? ValeVendidoTipoDocModoImpresion
        {
            get
            {
                return _valeVendidoTipoDocModoImpresion;
            }
            set
            {
                if (_valeVendidoTipoDocModoImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoTipoDocModoImpresion", _valeVendidoTipoDocModoImpresion);
                    _valeVendidoTipoDocModoImpresion = value;
                    OnPropertyChanged("ValeVendidoTipoDocModoImpresion");
                }
            }
            
        }//ValeVendidoTipoDocModoImpresion

    
        /// <summary>
        /// Nullable decimal, separate from MedioPagoValeMontoIVAInc.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? MedioPagoValeMontoSinIVA
        {
            get
            {
                return _medioPagoValeMontoSinIVA;
            }
            set
            {
                if (_medioPagoValeMontoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeMontoSinIVA", _medioPagoValeMontoSinIVA);
                    _medioPagoValeMontoSinIVA = value;
                    OnPropertyChanged("MedioPagoValeMontoSinIVA");
                }
            }
            
        }//MedioPagoValeMontoSinIVA

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCNombreTarjeta
        {
            get
            {
                return _medioPagoTCNombreTarjeta;
            }
            set
            {
                if (_medioPagoTCNombreTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCNombreTarjeta", _medioPagoTCNombreTarjeta);
                    _medioPagoTCNombreTarjeta = value;
                    OnPropertyChanged("MedioPagoTCNombreTarjeta");
                }
            }
            
        }//MedioPagoTCNombreTarjeta

    
        /// <summary>
        /// Nullable int. Zero and negative counts pass unchecked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? MedioPagoTCCuotasPlan
        {
            get
            {
                return _medioPagoTCCuotasPlan;
            }
            set
            {
                if (_medioPagoTCCuotasPlan != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCuotasPlan", _medioPagoTCCuotasPlan);
                    _medioPagoTCCuotasPlan = value;
                    OnPropertyChanged("MedioPagoTCCuotasPlan");
                }
            }
            
        }//MedioPagoTCCuotasPlan

    
        /// <summary>
        /// Nullable int, stored as given. No rule here limits it to particular values.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? TipoDocumentoTipoMovCajaSigno
        {
            get
            {
                return _tipoDocumentoTipoMovCajaSigno;
            }
            set
            {
                if (_tipoDocumentoTipoMovCajaSigno != value)
                {
                    ChangeTracker.RecordOriginalValue("TipoDocumentoTipoMovCajaSigno", _tipoDocumentoTipoMovCajaSigno);
                    _tipoDocumentoTipoMovCajaSigno = value;
                    OnPropertyChanged("TipoDocumentoTipoMovCajaSigno");
                }
            }
            
        }//TipoDocumentoTipoMovCajaSigno

    
        /// <summary>
        /// Key-guarded bool. Flipping it on a tracked Unchanged row throws
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Manual
        {
            get
            {
                return _manual;
            }
            set
            {
                if (_manual != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'Manual' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _manual = value;
                    OnPropertyChanged("Manual");
                }
            }
            
        }//Manual

    
        /// <summary>
        /// Tracked string, kept apart from the card members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalCodigoValidacionTC
        {
            get
            {
                return _sucursalCodigoValidacionTC;
            }
            set
            {
                if (_sucursalCodigoValidacionTC != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalCodigoValidacionTC", _sucursalCodigoValidacionTC);
                    _sucursalCodigoValidacionTC = value;
                    OnPropertyChanged("SucursalCodigoValidacionTC");
                }
            }
            
        }//SucursalCodigoValidacionTC

    
        /// <summary>
        /// Tracked string, independent of NroRegImpositivoSucursal and NumRegImpositivo.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmpresaNroRegistroImpositivo
        {
            get
            {
                return _empresaNroRegistroImpositivo;
            }
            set
            {
                if (_empresaNroRegistroImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpresaNroRegistroImpositivo", _empresaNroRegistroImpositivo);
                    _empresaNroRegistroImpositivo = value;
                    OnPropertyChanged("EmpresaNroRegistroImpositivo");
                }
            }
            
        }//EmpresaNroRegistroImpositivo

    
        /// <summary>
        /// Series part read by SerieYNumeroFacturaAnulacion. Changing it raises PropertyChanged
        /// only for "FacturaAnulacionSerieInterna", not for the composed property.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FacturaAnulacionSerieInterna
        {
            get
            {
                return _facturaAnulacionSerieInterna;
            }
            set
            {
                if (_facturaAnulacionSerieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionSerieInterna", _facturaAnulacionSerieInterna);
                    _facturaAnulacionSerieInterna = value;
                    OnPropertyChanged("FacturaAnulacionSerieInterna");
                }
            }
            
        }//FacturaAnulacionSerieInterna

    
        /// <summary>
        /// Its HasValue decides whether SerieYNumeroFacturaAnulacion composes a number or returns
        /// "". Setting it to null makes that property return "" whatever series is stored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? FacturaAnulacionNumeroInterno
        {
            get
            {
                return _facturaAnulacionNumeroInterno;
            }
            set
            {
                if (_facturaAnulacionNumeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionNumeroInterno", _facturaAnulacionNumeroInterno);
                    _facturaAnulacionNumeroInterno = value;
                    OnPropertyChanged("FacturaAnulacionNumeroInterno");
                }
            }
            
        }//FacturaAnulacionNumeroInterno

    
        /// <summary>
        /// Tracked string with no format rule.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalTelefono1
        {
            get
            {
                return _sucursalTelefono1;
            }
            set
            {
                if (_sucursalTelefono1 != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalTelefono1", _sucursalTelefono1);
                    _sucursalTelefono1 = value;
                    OnPropertyChanged("SucursalTelefono1");
                }
            }
            
        }//SucursalTelefono1

    
        /// <summary>
        /// Tracked string, independent of SucursalTelefono1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SucursalTelefono2
        {
            get
            {
                return _sucursalTelefono2;
            }
            set
            {
                if (_sucursalTelefono2 != value)
                {
                    ChangeTracker.RecordOriginalValue("SucursalTelefono2", _sucursalTelefono2);
                    _sucursalTelefono2 = value;
                    OnPropertyChanged("SucursalTelefono2");
                }
            }
            
        }//SucursalTelefono2

    
        /// <summary>
        /// Nullable long, tracked. It is not linked in code to MedioPagoID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? MedioPagoValeID
        {
            get
            {
                return _medioPagoValeID;
            }
            set
            {
                if (_medioPagoValeID != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValeID", _medioPagoValeID);
                    _medioPagoValeID = value;
                    OnPropertyChanged("MedioPagoValeID");
                }
            }
            
        }//MedioPagoValeID

    
        /// <summary>
        /// Three-valued bool despite the name. Null, false and true are distinct values for
        /// tracking.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? MedioPagoTCCodigoAutorizacionExterna
        {
            get
            {
                return _medioPagoTCCodigoAutorizacionExterna;
            }
            set
            {
                if (_medioPagoTCCodigoAutorizacionExterna != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCodigoAutorizacionExterna", _medioPagoTCCodigoAutorizacionExterna);
                    _medioPagoTCCodigoAutorizacionExterna = value;
                    OnPropertyChanged("MedioPagoTCCodigoAutorizacionExterna");
                }
            }
            
        }//MedioPagoTCCodigoAutorizacionExterna

    
        /// <summary>
        /// Tracked string; long text is accepted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValeVendidoComentarios
        {
            get
            {
                return _valeVendidoComentarios;
            }
            set
            {
                if (_valeVendidoComentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("ValeVendidoComentarios", _valeVendidoComentarios);
                    _valeVendidoComentarios = value;
                    OnPropertyChanged("ValeVendidoComentarios");
                }
            }
            
        }//ValeVendidoComentarios

    
        /// <summary>
        /// Key-guarded decimal. Equal values with a different scale never throw.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalNetoSinIVA
        {
            get
            {
                return _totalNetoSinIVA;
            }
            set
            {
                if (_totalNetoSinIVA != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'TotalNetoSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _totalNetoSinIVA = value;
                    OnPropertyChanged("TotalNetoSinIVA");
                }
            }
            
        }//TotalNetoSinIVA

    
        /// <summary>
        /// Tracked string, separate from MedioPagoTCAutorizacionManual.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCAutorizacion
        {
            get
            {
                return _medioPagoTCAutorizacion;
            }
            set
            {
                if (_medioPagoTCAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCAutorizacion", _medioPagoTCAutorizacion);
                    _medioPagoTCAutorizacion = value;
                    OnPropertyChanged("MedioPagoTCAutorizacion");
                }
            }
            
        }//MedioPagoTCAutorizacion

    
        /// <summary>
        /// Tracked string, stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VersionApp
        {
            get
            {
                return _versionApp;
            }
            set
            {
                if (_versionApp != value)
                {
                    ChangeTracker.RecordOriginalValue("VersionApp", _versionApp);
                    _versionApp = value;
                    OnPropertyChanged("VersionApp");
                }
            }
            
        }//VersionApp

    
        /// <summary>
        /// Tracked string, so leading zeros are kept.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ClienteNroDocumento
        {
            get
            {
                return _clienteNroDocumento;
            }
            set
            {
                if (_clienteNroDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteNroDocumento", _clienteNroDocumento);
                    _clienteNroDocumento = value;
                    OnPropertyChanged("ClienteNroDocumento");
                }
            }
            
        }//ClienteNroDocumento

    
        /// <summary>
        /// Nullable decimal, independent of the non-nullable ValorCotizacion key member.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? MedioPagoValorCotizacion
        {
            get
            {
                return _medioPagoValorCotizacion;
            }
            set
            {
                if (_medioPagoValorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoValorCotizacion", _medioPagoValorCotizacion);
                    _medioPagoValorCotizacion = value;
                    OnPropertyChanged("MedioPagoValorCotizacion");
                }
            }
            
        }//MedioPagoValorCotizacion

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCCodigoTarjeta
        {
            get
            {
                return _medioPagoTCCodigoTarjeta;
            }
            set
            {
                if (_medioPagoTCCodigoTarjeta != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCodigoTarjeta", _medioPagoTCCodigoTarjeta);
                    _medioPagoTCCodigoTarjeta = value;
                    OnPropertyChanged("MedioPagoTCCodigoTarjeta");
                }
            }
            
        }//MedioPagoTCCodigoTarjeta

    
        /// <summary>
        /// Raw nullable code behind ClienteCondicionIVA, which writes through this setter. Nulling
        /// it here makes reads of ClienteCondicionIVA throw.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? tClienteCondicionIVA
        {
            get
            {
                return _tClienteCondicionIVA;
            }
            set
            {
                if (_tClienteCondicionIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("tClienteCondicionIVA", _tClienteCondicionIVA);
                    _tClienteCondicionIVA = value;
                    OnPropertyChanged("tClienteCondicionIVA");
                }
            }
            
        }//tClienteCondicionIVA

    
        /// <summary>
        /// Raw key code behind TipoDocumentoCondicionIVA. Both this setter and the enum setter are
        /// refused on a tracked, non-Added row when the value differs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int tTipoDocumentoCondicionIVA
        {
            get
            {
                return _tTipoDocumentoCondicionIVA;
            }
            set
            {
                if (_tTipoDocumentoCondicionIVA != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'tTipoDocumentoCondicionIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _tTipoDocumentoCondicionIVA = value;
                    OnPropertyChanged("tTipoDocumentoCondicionIVA");
                }
            }
            
        }//tTipoDocumentoCondicionIVA

    
        /// <summary>
        /// Nullable long, tracked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? ClienteIDTipoDocIdentidad
        {
            get
            {
                return _clienteIDTipoDocIdentidad;
            }
            set
            {
                if (_clienteIDTipoDocIdentidad != value)
                {
                    ChangeTracker.RecordOriginalValue("ClienteIDTipoDocIdentidad", _clienteIDTipoDocIdentidad);
                    _clienteIDTipoDocIdentidad = value;
                    OnPropertyChanged("ClienteIDTipoDocIdentidad");
                }
            }
            
        }//ClienteIDTipoDocIdentidad

    
        /// <summary>
        /// Tracked string, not assembled from the Sucursal address parts.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Direccion
        {
            get
            {
                return _direccion;
            }
            set
            {
                if (_direccion != value)
                {
                    ChangeTracker.RecordOriginalValue("Direccion", _direccion);
                    _direccion = value;
                    OnPropertyChanged("Direccion");
                }
            }
            
        }//Direccion

    
        /// <summary>
        /// Key-guarded decimal. For example, 1.50m over 1.5m is no change and never throws, while
        /// 1.51m over 1.5m throws on a tracked Unchanged row.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal ValorCotizacion
        {
            get
            {
                return _valorCotizacion;
            }
            set
            {
                if (_valorCotizacion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'ValorCotizacion' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
            
        }//ValorCotizacion

    
        /// <summary>
        /// Nullable long. It is not consulted by SerieYNumeroFacturaAnulacion, which uses only the
        /// series and number members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? FacturaAnulacionID
        {
            get
            {
                return _facturaAnulacionID;
            }
            set
            {
                if (_facturaAnulacionID != value)
                {
                    ChangeTracker.RecordOriginalValue("FacturaAnulacionID", _facturaAnulacionID);
                    _facturaAnulacionID = value;
                    OnPropertyChanged("FacturaAnulacionID");
                }
            }
            
        }//FacturaAnulacionID

    
        /// <summary>
        /// Non-nullable long, tracked but not key-guarded. It starts at 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDArqueoApertura
        {
            get
            {
                return _iDArqueoApertura;
            }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
            
        }//IDArqueoApertura

    
        /// <summary>
        /// Nullable long, independent of CajaAcumulaNombre.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? IDCajaAcumula
        {
            get
            {
                return _iDCajaAcumula;
            }
            set
            {
                if (_iDCajaAcumula != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajaAcumula", _iDCajaAcumula);
                    _iDCajaAcumula = value;
                    OnPropertyChanged("IDCajaAcumula");
                }
            }
            
        }//IDCajaAcumula

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CajaAcumulaNombre
        {
            get
            {
                return _cajaAcumulaNombre;
            }
            set
            {
                if (_cajaAcumulaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("CajaAcumulaNombre", _cajaAcumulaNombre);
                    _cajaAcumulaNombre = value;
                    OnPropertyChanged("CajaAcumulaNombre");
                }
            }
            
        }//CajaAcumulaNombre

    
        /// <summary>
        /// Key-guarded decimal with the scale-insensitive equality of decimal.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DescuentoTotalUsuarioSinIVA
        {
            get
            {
                return _descuentoTotalUsuarioSinIVA;
            }
            set
            {
                if (_descuentoTotalUsuarioSinIVA != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DescuentoTotalUsuarioSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuentoTotalUsuarioSinIVA = value;
                    OnPropertyChanged("DescuentoTotalUsuarioSinIVA");
                }
            }
            
        }//DescuentoTotalUsuarioSinIVA

    
        /// <summary>
        /// Key-guarded decimal. Any differing amount is refused on a tracked, non-Added row.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DescuentoTotalPromoFinancierasIVAInc
        {
            get
            {
                return _descuentoTotalPromoFinancierasIVAInc;
            }
            set
            {
                if (_descuentoTotalPromoFinancierasIVAInc != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DescuentoTotalPromoFinancierasIVAInc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuentoTotalPromoFinancierasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoFinancierasIVAInc");
                }
            }
            
        }//DescuentoTotalPromoFinancierasIVAInc

    
        /// <summary>
        /// Key-guarded decimal. It is not derived from DescuentoTotalPromoReglasIVAInc, so the two
        /// can disagree if set separately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DescuentoTotalPromoReglasSinIVA
        {
            get
            {
                return _descuentoTotalPromoReglasSinIVA;
            }
            set
            {
                if (_descuentoTotalPromoReglasSinIVA != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DescuentoTotalPromoReglasSinIVA' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuentoTotalPromoReglasSinIVA = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasSinIVA");
                }
            }
            
        }//DescuentoTotalPromoReglasSinIVA

    
        /// <summary>
        /// Key-guarded decimal, set independently of its SinIVA counterpart.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal DescuentoTotalPromoReglasIVAInc
        {
            get
            {
                return _descuentoTotalPromoReglasIVAInc;
            }
            set
            {
                if (_descuentoTotalPromoReglasIVAInc != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DescuentoTotalPromoReglasIVAInc' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuentoTotalPromoReglasIVAInc = value;
                    OnPropertyChanged("DescuentoTotalPromoReglasIVAInc");
                }
            }
            
        }//DescuentoTotalPromoReglasIVAInc

    
        /// <summary>
        /// Key-guarded double. NaN always passes the equality gate and then throws on a tracked,
        /// non-Added row.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DescuentoPromoReglas
        {
            get
            {
                return _descuentoPromoReglas;
            }
            set
            {
                if (_descuentoPromoReglas != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DescuentoPromoReglas' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuentoPromoReglas = value;
                    OnPropertyChanged("DescuentoPromoReglas");
                }
            }
            
        }//DescuentoPromoReglas

    
        /// <summary>
        /// Key-guarded double. Values such as 150 pass unchecked, because no range is enforced.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double DescuentoTotalPorcentaje
        {
            get
            {
                return _descuentoTotalPorcentaje;
            }
            set
            {
                if (_descuentoTotalPorcentaje != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'DescuentoTotalPorcentaje' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _descuentoTotalPorcentaje = value;
                    OnPropertyChanged("DescuentoTotalPorcentaje");
                }
            }
            
        }//DescuentoTotalPorcentaje

    
        /// <summary>
        /// Nullable double, tracked rather than key-guarded, unlike the header-level
        /// DescuentoPromoReglas.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? LineaDescuentoPromoReglas
        {
            get
            {
                return _lineaDescuentoPromoReglas;
            }
            set
            {
                if (_lineaDescuentoPromoReglas != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaDescuentoPromoReglas", _lineaDescuentoPromoReglas);
                    _lineaDescuentoPromoReglas = value;
                    OnPropertyChanged("LineaDescuentoPromoReglas");
                }
            }
            
        }//LineaDescuentoPromoReglas

    
        /// <summary>
        /// Key-guarded double. A tiny rounding difference counts as a change and throws when
        /// tracked outside Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FactorPuntosGeneradosPromociones
        {
            get
            {
                return _factorPuntosGeneradosPromociones;
            }
            set
            {
                if (_factorPuntosGeneradosPromociones != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'FactorPuntosGeneradosPromociones' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _factorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("FactorPuntosGeneradosPromociones");
                }
            }
            
        }//FactorPuntosGeneradosPromociones

    
        /// <summary>
        /// Nullable double, tracked. It is not linked to the key-guarded
        /// FactorPuntosGeneradosPromociones.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double? LineaFactorPuntosGeneradosPromociones
        {
            get
            {
                return _lineaFactorPuntosGeneradosPromociones;
            }
            set
            {
                if (_lineaFactorPuntosGeneradosPromociones != value)
                {
                    ChangeTracker.RecordOriginalValue("LineaFactorPuntosGeneradosPromociones", _lineaFactorPuntosGeneradosPromociones);
                    _lineaFactorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("LineaFactorPuntosGeneradosPromociones");
                }
            }
            
        }//LineaFactorPuntosGeneradosPromociones

    
        /// <summary>
        /// Tracked string, stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoTCCodComercio
        {
            get
            {
                return _medioPagoTCCodComercio;
            }
            set
            {
                if (_medioPagoTCCodComercio != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCCodComercio", _medioPagoTCCodComercio);
                    _medioPagoTCCodComercio = value;
                    OnPropertyChanged("MedioPagoTCCodComercio");
                }
            }
            
        }//MedioPagoTCCodComercio

    
        /// <summary>
        /// Tracked string, independent of the payment currency name and symbol.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MedioPagoMonedaCodigo
        {
            get
            {
                return _medioPagoMonedaCodigo;
            }
            set
            {
                if (_medioPagoMonedaCodigo != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoMonedaCodigo", _medioPagoMonedaCodigo);
                    _medioPagoMonedaCodigo = value;
                    OnPropertyChanged("MedioPagoMonedaCodigo");
                }
            }
            
        }//MedioPagoMonedaCodigo

    
        /// <summary>
        /// An int code, not a bool, so any integer or null is accepted and tracked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int? MedioPagoTCEsDebito
        {
            get
            {
                return _medioPagoTCEsDebito;
            }
            set
            {
                if (_medioPagoTCEsDebito != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCEsDebito", _medioPagoTCEsDebito);
                    _medioPagoTCEsDebito = value;
                    OnPropertyChanged("MedioPagoTCEsDebito");
                }
            }
            
        }//MedioPagoTCEsDebito

    
        /// <summary>
        /// Tracked string; it and the other TerminoPago members are stored separately.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerminoPagoDescripcion
        {
            get
            {
                return _terminoPagoDescripcion;
            }
            set
            {
                if (_terminoPagoDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoDescripcion", _terminoPagoDescripcion);
                    _terminoPagoDescripcion = value;
                    OnPropertyChanged("TerminoPagoDescripcion");
                }
            }
            
        }//TerminoPagoDescripcion

    
        /// <summary>
        /// Nullable decimal; scale-only differences are ignored.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? TerminoPagoMonto
        {
            get
            {
                return _terminoPagoMonto;
            }
            set
            {
                if (_terminoPagoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoMonto", _terminoPagoMonto);
                    _terminoPagoMonto = value;
                    OnPropertyChanged("TerminoPagoMonto");
                }
            }
            
        }//TerminoPagoMonto

    
        /// <summary>
        /// Nullable decimal, separate from the payment and header exchange-rate members.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal? TerminoPagoValorCotizacion
        {
            get
            {
                return _terminoPagoValorCotizacion;
            }
            set
            {
                if (_terminoPagoValorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoValorCotizacion", _terminoPagoValorCotizacion);
                    _terminoPagoValorCotizacion = value;
                    OnPropertyChanged("TerminoPagoValorCotizacion");
                }
            }
            
        }//TerminoPagoValorCotizacion

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerminoPagoTerminoPagoCodigo
        {
            get
            {
                return _terminoPagoTerminoPagoCodigo;
            }
            set
            {
                if (_terminoPagoTerminoPagoCodigo != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoTerminoPagoCodigo", _terminoPagoTerminoPagoCodigo);
                    _terminoPagoTerminoPagoCodigo = value;
                    OnPropertyChanged("TerminoPagoTerminoPagoCodigo");
                }
            }
            
        }//TerminoPagoTerminoPagoCodigo

    
        /// <summary>
        /// Tracked string, stored as given.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerminoPagoTerminoPagoNombre
        {
            get
            {
                return _terminoPagoTerminoPagoNombre;
            }
            set
            {
                if (_terminoPagoTerminoPagoNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoTerminoPagoNombre", _terminoPagoTerminoPagoNombre);
                    _terminoPagoTerminoPagoNombre = value;
                    OnPropertyChanged("TerminoPagoTerminoPagoNombre");
                }
            }
            
        }//TerminoPagoTerminoPagoNombre

    
        /// <summary>
        /// Tracked string, independent of the payment and voucher currency names.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerminoPagoMonedaNombre
        {
            get
            {
                return _terminoPagoMonedaNombre;
            }
            set
            {
                if (_terminoPagoMonedaNombre != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoMonedaNombre", _terminoPagoMonedaNombre);
                    _terminoPagoMonedaNombre = value;
                    OnPropertyChanged("TerminoPagoMonedaNombre");
                }
            }
            
        }//TerminoPagoMonedaNombre

    
        /// <summary>
        /// Tracked string, ordinal comparison.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerminoPagoMonedaSimbolo
        {
            get
            {
                return _terminoPagoMonedaSimbolo;
            }
            set
            {
                if (_terminoPagoMonedaSimbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoMonedaSimbolo", _terminoPagoMonedaSimbolo);
                    _terminoPagoMonedaSimbolo = value;
                    OnPropertyChanged("TerminoPagoMonedaSimbolo");
                }
            }
            
        }//TerminoPagoMonedaSimbolo

    
        /// <summary>
        /// Nullable long, tracked.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? TerminoPagoIDTerminoPago
        {
            get
            {
                return _terminoPagoIDTerminoPago;
            }
            set
            {
                if (_terminoPagoIDTerminoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoIDTerminoPago", _terminoPagoIDTerminoPago);
                    _terminoPagoIDTerminoPago = value;
                    OnPropertyChanged("TerminoPagoIDTerminoPago");
                }
            }
            
        }//TerminoPagoIDTerminoPago

    
        /// <summary>
        /// Nullable long, independent of IDMoneda.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? TerminoPagoIDMoneda
        {
            get
            {
                return _terminoPagoIDMoneda;
            }
            set
            {
                if (_terminoPagoIDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoIDMoneda", _terminoPagoIDMoneda);
                    _terminoPagoIDMoneda = value;
                    OnPropertyChanged("TerminoPagoIDMoneda");
                }
            }
            
        }//TerminoPagoIDMoneda

    
        /// <summary>
        /// Nullable long, tracked. Despite the name it is not used as an entity key here.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long? TerminoPagoID
        {
            get
            {
                return _terminoPagoID;
            }
            set
            {
                if (_terminoPagoID != value)
                {
                    ChangeTracker.RecordOriginalValue("TerminoPagoID", _terminoPagoID);
                    _terminoPagoID = value;
                    OnPropertyChanged("TerminoPagoID");
                }
            }
            
        }//TerminoPagoID

    
        /// <summary>
        /// Three-valued bool; null differs from false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool? MedioPagoTCAutorizacionManual
        {
            get
            {
                return _medioPagoTCAutorizacionManual;
            }
            set
            {
                if (_medioPagoTCAutorizacionManual != value)
                {
                    ChangeTracker.RecordOriginalValue("MedioPagoTCAutorizacionManual", _medioPagoTCAutorizacionManual);
                    _medioPagoTCAutorizacionManual = value;
                    OnPropertyChanged("MedioPagoTCAutorizacionManual");
                }
            }
            
        }//MedioPagoTCAutorizacionManual

    
        /// <summary>
        /// Last key-guarded member. It is a long that starts at 0, and any change after attach
        /// throws unless the row is Added.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new System.InvalidOperationException("The property 'IDEmpresa' is part of the object's key and cannot be changed. Changes to key properties can only be made when the object is not being tracked or is in the Added state.");
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
            
        }//IDEmpresa

        #endregion Primitive Properties
    
        #region Change Tracking
    
        /// <summary>
        /// Every property setter calls this after storing the new value. Unchanged or Modified
        /// become Modified. Added stays Added, so the row is still inserted rather than updated,
        /// and Deleted stays Deleted so a later edit cannot revive it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName) {
            // Reading ChangeTracker creates a tracker on first use. A setter run on a fresh
            // instance therefore always has one to update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted) {
                ChangeTracker.State = ObjectState.Modified;
            }
    		// Listeners are optional; the null test avoids a NullReferenceException when nothing
    		// has subscribed.
    		if (_propertyChanged != null) {
    			_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    		}
    	}

        /// <summary>
        /// Raises the event without touching ChangeTracker.State. A notification sent through this
        /// method alone never marks the row Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(string propertyName) {
    		if (_propertyChanged != null) {
    			_propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    		}
    	}

    	/// <summary>
    	/// Implemented explicitly, so subscribers must reach the event through an
    	/// INotifyPropertyChanged reference. Handlers are stored in _propertyChanged, which both
    	/// raise methods invoke.
    	/// </summary>
    	event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged {
    		add {
    			_propertyChanged += value;
    		}
    		remove {
    			_propertyChanged -= value;
    		}
    	}

    	/// <summary>
    	/// Private multicast store for subscriptions. It is an event rather than a data member, so
    	/// handlers are not serialized.
    	/// </summary>
    	private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Null until first read or until a tracker is assigned. The getter fills it on demand.
        /// </summary>
        private ObjectChangeTracker _changeTracker;
    						
        /// <summary>
        /// Serialized with the entity, so the tracker state travels with it. The getter lazily
        /// builds a tracker and hooks HandleObjectStateChanging. The setter moves that hook from
        /// the old tracker to the new one.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation means even a read-only access creates a tracker. The handler is
                // attached right away, so a Deleted transition always clears navigation
                // properties.
                if (_changeTracker == null)
                {
            	    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is removed from the old tracker first, so its later state changes no
                // longer reach this entity.
                if(_changeTracker != null) {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                // Assigning null is allowed. The next read of ChangeTracker then creates a fresh
                // tracker with its defaults.
                _changeTracker = value;
                // Only a non-null replacement gets the handler. A null assignment leaves nothing
                // attached until the getter creates a tracker.
                if(_changeTracker != null) {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
               }
            }
        }
    
        /// <summary>
        /// Listens to the tracker's ObjectStateChanging. Only a transition to Deleted triggers
        /// ClearNavigationProperties; other transitions are ignored.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }

        /// <summary>
        /// Readable by derived types, writable only here. It is true between the two serialization
        /// callbacks below.
        /// </summary>
        protected bool IsDeserializing 
        {
            get { return _isDeserializing; }
            private set { _isDeserializing = value; }
        }
        bool _isDeserializing;

        /// <summary>
        /// Runs before the serializer fills any member, so IsDeserializing is already true while
        /// setters run during the read.
        /// </summary>
        [System.Runtime.Serialization.OnDeserializing()]
        public void OnDeserializingMethod(System.Runtime.Serialization.StreamingContext context)  
        {
             IsDeserializing = true;

        }

        /// <summary>
        /// Runs after every member has been read. It clears the flag and enables tracking, so from
        /// then on key-guarded setters refuse changes unless the state is Added.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        public void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)  
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }
        
    	/// <summary>
    	/// Internal and shaped like an ObjectStateChanging handler, so it can be attached to
    	/// another entity's tracker. When that tracker reports Deleted, this row is marked deleted
    	/// as well; any other state is ignored.
    	/// </summary>
    	internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
    	{
           if (e.NewState == ObjectState.Deleted)
            {
        		this.MarkAsDeleted();
            }
    	}
    	
        /// <summary>
        /// Called by HandleObjectStateChanging on deletion. The body is empty because this class
        /// has no navigation properties, but derived types can override it.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion        
        
        /// <summary>
        /// Uses the base, reference-based hash, so two rows with identical values hash differently.
        /// The hash does not move when properties change, so an instance keeps its bucket in a hash
        /// set after edits.
        /// </summary>
        public override int GetHashCode() {
            return base.GetHashCode();
        }
    }
}

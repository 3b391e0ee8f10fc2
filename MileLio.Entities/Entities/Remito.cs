/*
 * Remito extends Documento with dates, a tEstado number, flags such as CreadoEnDestino and
 * HuboDiferenciasSKU, twelve foreign keys, each paired with a reference, and a Lineas collection
 * of RemitoLinea. A scalar setter records the old value and calls OnPropertyChanged. A key setter
 * also drops its reference when that reference's key no longer matches. A reference setter runs a
 * Fixup method that copies the key back, records the previous reference and starts tracking on the
 * new object. Only Pedido and Lineas update the other side: Pedido.Remitos and RemitoLinea.Remito.
 * All fixups are skipped while IsDeserializing is true.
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
    public partial class Remito : Documento, MileLio.Commons.Interfaces.IRemito
    {
        #region Primitive Properties

        /// <summary>
        /// Each scalar setter below follows one pattern: an equal value is ignored; otherwise the
        /// old value goes to ChangeTracker.RecordOriginalValue, the field is set and
        /// OnPropertyChanged is called.
        /// </summary>
        private bool _creadoEnDestino;
        [DataMember]
        public bool CreadoEnDestino
        {
            get { return _creadoEnDestino; }
            set
            {
                if (_creadoEnDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("CreadoEnDestino", _creadoEnDestino);
                    _creadoEnDestino = value;
                    OnPropertyChanged("CreadoEnDestino");
                }
            }
        }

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
        /// FechaConfirmado, FechaEntregado and FechaRecibido are non-nullable, so an unset date
        /// reads as DateTime.MinValue. FechaEnviar and FechaEstimadaArribo can be null instead.
        /// </summary>
        private DateTime _fechaConfirmado;
        [DataMember]
        public DateTime FechaConfirmado
        {
            get { return _fechaConfirmado; }
            set
            {
                if (_fechaConfirmado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaConfirmado", _fechaConfirmado);
                    _fechaConfirmado = value;
                    OnPropertyChanged("FechaConfirmado");
                }
            }
        }

        private DateTime _fechaEntregado;
        [DataMember]
        public DateTime FechaEntregado
        {
            get { return _fechaEntregado; }
            set
            {
                if (_fechaEntregado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEntregado", _fechaEntregado);
                    _fechaEntregado = value;
                    OnPropertyChanged("FechaEntregado");
                }
            }
        }

        private DateTime? _fechaEnviar;
        [DataMember]
        public DateTime? FechaEnviar
        {
            get { return _fechaEnviar; }
            set
            {
                // Lifted != on DateTime? treats null and a date as different, so clearing
                // FechaEnviar is recorded as a change.
                if (_fechaEnviar != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEnviar", _fechaEnviar);
                    _fechaEnviar = value;
                    OnPropertyChanged("FechaEnviar");
                }
            }
        }

        private DateTime? _fechaEstimadaArribo;
        [DataMember]
        public DateTime? FechaEstimadaArribo
        {
            get { return _fechaEstimadaArribo; }
            set
            {
                if (_fechaEstimadaArribo != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEstimadaArribo", _fechaEstimadaArribo);
                    _fechaEstimadaArribo = value;
                    OnPropertyChanged("FechaEstimadaArribo");
                }
            }
        }

        private DateTime _fechaRecibido;
        [DataMember]
        public DateTime FechaRecibido
        {
            get { return _fechaRecibido; }
            set
            {
                if (_fechaRecibido != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaRecibido", _fechaRecibido);
                    _fechaRecibido = value;
                    OnPropertyChanged("FechaRecibido");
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
                    // A Cliente whose IDCliente differs from the new value is detached first.
                    // FixupCliente then sets IDCliente to null, which re-enters this setter before
                    // the new value is stored. With Cliente 7 attached and 9 assigned, 7 is
                    // recorded twice, the field passes through null and ends at 9, and IDCliente
                    // is raised twice.
                    if (!IsDeserializing && Cliente != null && Cliente.IDCliente != value) Cliente = null;
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }

        private int _tEstado;
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            set
            {
                // tEstado is a plain int with no range check; any value is stored as given.
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }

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
                    // ArqueoApertura is matched by IDArqueoCaja and follows the same drop, null
                    // and store sequence as IDCliente.
                    if (!IsDeserializing && ArqueoApertura != null && ArqueoApertura.IDArqueoCaja != value) ArqueoApertura = null;
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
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
                    // IDPedido is compared with Pedido.IDDocumento. Dropping the Pedido runs
                    // FixupPedido, which also removes this Remito from that Pedido's Remitos
                    // before the new key is stored.
                    if (!IsDeserializing && Pedido != null && Pedido.IDDocumento != value) Pedido = null;
                    _iDPedido = value;
                    OnPropertyChanged("IDPedido");
                }
            }
        }

        private bool _huboDiferenciasSKU;
        [DataMember]
        public bool HuboDiferenciasSKU
        {
            get { return _huboDiferenciasSKU; }
            set
            {
                if (_huboDiferenciasSKU != value)
                {
                    ChangeTracker.RecordOriginalValue("HuboDiferenciasSKU", _huboDiferenciasSKU);
                    _huboDiferenciasSKU = value;
                    OnPropertyChanged("HuboDiferenciasSKU");
                }
            }
        }

        private long? _iDUsuarioConfirmacion;
        [DataMember]
        public long? IDUsuarioConfirmacion
        {
            get { return _iDUsuarioConfirmacion; }
            set
            {
                if (_iDUsuarioConfirmacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioConfirmacion", _iDUsuarioConfirmacion);
                    // The three user keys each compare with Usuario.IDUsuario. They are separate
                    // fields, so nothing here stops one Usuario from filling several of them.
                    if (!IsDeserializing && UsuarioConfirmacion != null && UsuarioConfirmacion.IDUsuario != value) UsuarioConfirmacion = null;
                    _iDUsuarioConfirmacion = value;
                    OnPropertyChanged("IDUsuarioConfirmacion");
                }
            }
        }

        private long? _iDUsuarioRecepcion;
        [DataMember]
        public long? IDUsuarioRecepcion
        {
            get { return _iDUsuarioRecepcion; }
            set
            {
                if (_iDUsuarioRecepcion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioRecepcion", _iDUsuarioRecepcion);
                    if (!IsDeserializing && UsuarioRecepcion != null && UsuarioRecepcion.IDUsuario != value) UsuarioRecepcion = null;
                    _iDUsuarioRecepcion = value;
                    OnPropertyChanged("IDUsuarioRecepcion");
                }
            }
        }

        private long? _iDUsuarioSalida;
        [DataMember]
        public long? IDUsuarioSalida
        {
            get { return _iDUsuarioSalida; }
            set
            {
                if (_iDUsuarioSalida != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioSalida", _iDUsuarioSalida);
                    if (!IsDeserializing && UsuarioSalida != null && UsuarioSalida.IDUsuario != value) UsuarioSalida = null;
                    _iDUsuarioSalida = value;
                    OnPropertyChanged("IDUsuarioSalida");
                }
            }
        }

        private long _iDDepositoOrigen;
        [DataMember]
        public long IDDepositoOrigen
        {
            get { return _iDDepositoOrigen; }
            set
            {
                if (_iDDepositoOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoOrigen", _iDDepositoOrigen);
                    // IDDepositoOrigen is a non-nullable long. Dropping DepositoOrigen leaves the
                    // key untouched in FixupDepositoOrigen, so the new value is stored directly
                    // with a single notification.
                    if (!IsDeserializing && DepositoOrigen != null && DepositoOrigen.IDDeposito != value) DepositoOrigen = null;
                    _iDDepositoOrigen = value;
                    OnPropertyChanged("IDDepositoOrigen");
                }
            }
        }

        private long? _iDProveedor;
        [DataMember]
        public long? IDProveedor
        {
            get { return _iDProveedor; }
            set
            {
                if (_iDProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProveedor", _iDProveedor);
                    // Proveedor is matched by its own IDProveedor key; the field here is nullable,
                    // so a Remito can carry no Proveedor at all.
                    if (!IsDeserializing && Proveedor != null && Proveedor.IDProveedor != value) Proveedor = null;
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }

        private long? _iDTransporte;
        [DataMember]
        public long? IDTransporte
        {
            get { return _iDTransporte; }
            set
            {
                if (_iDTransporte != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTransporte", _iDTransporte);
                    // Transporte is matched by IDTransporte; dropping it nulls this key inside
                    // FixupTransporte before the new value is stored.
                    if (!IsDeserializing && Transporte != null && Transporte.IDTransporte != value) Transporte = null;
                    _iDTransporte = value;
                    OnPropertyChanged("IDTransporte");
                }
            }
        }

        private long? _iDDepositoDestino;
        [DataMember]
        public long? IDDepositoDestino
        {
            get { return _iDDepositoDestino; }
            set
            {
                if (_iDDepositoDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoDestino", _iDDepositoDestino);
                    // DepositoDestino, unlike DepositoOrigen, has a nullable key, so clearing the
                    // reference also clears IDDepositoDestino.
                    if (!IsDeserializing && DepositoDestino != null && DepositoDestino.IDDeposito != value) DepositoDestino = null;
                    _iDDepositoDestino = value;
                    OnPropertyChanged("IDDepositoDestino");
                }
            }
        }

        private long? _iDFactura;
        [DataMember]
        public long? IDFactura
        {
            get { return _iDFactura; }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    // IDFactura is compared with Factura.IDDocumento. FixupFactura touches no
                    // collection on the Factura, so only this side changes.
                    if (!IsDeserializing && Factura != null && Factura.IDDocumento != value) Factura = null;
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }

        private long? _iDDireccionDestino;
        [DataMember]
        public long? IDDireccionDestino
        {
            get { return _iDDireccionDestino; }
            set
            {
                if (_iDDireccionDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccionDestino", _iDDireccionDestino);
                    // DireccionDestino is matched by IDDireccion. CopyTo in the Logic part assigns
                    // this reference on the target, which goes through FixupDireccionDestino and
                    // copies IDDireccion into this key.
                    if (!IsDeserializing && DireccionDestino != null && DireccionDestino.IDDireccion != value) DireccionDestino = null;
                    _iDDireccionDestino = value;
                    OnPropertyChanged("IDDireccionDestino");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Cliente _cliente;
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // Reference setters compare by identity, store the new object, run the matching
                // Fixup with the previous one and then call OnNavigationPropertyChanged.
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = _cliente;
                    _cliente = value;
                    FixupCliente(previousValue);
                    OnNavigationPropertyChanged("Cliente");
                }
            }
        }

        private Deposito _depositoDestino;
        [DataMember]
        public Deposito DepositoDestino
        {
            get { return _depositoDestino; }
            set
            {
                if (!ReferenceEquals(_depositoDestino, value))
                {
                    var previousValue = _depositoDestino;
                    _depositoDestino = value;
                    FixupDepositoDestino(previousValue);
                    OnNavigationPropertyChanged("DepositoDestino");
                }
            }
        }

        private Deposito _depositoOrigen;
        [DataMember]
        public Deposito DepositoOrigen
        {
            get { return _depositoOrigen; }
            set
            {
                if (!ReferenceEquals(_depositoOrigen, value))
                {
                    var previousValue = _depositoOrigen;
                    _depositoOrigen = value;
                    FixupDepositoOrigen(previousValue);
                    OnNavigationPropertyChanged("DepositoOrigen");
                }
            }
        }

        private Factura _factura;
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = _factura;
                    _factura = value;
                    FixupFactura(previousValue);
                    OnNavigationPropertyChanged("Factura");
                }
            }
        }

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

        private Direccion _direccionDestino;
        [DataMember]
        public Direccion DireccionDestino
        {
            get { return _direccionDestino; }
            set
            {
                if (!ReferenceEquals(_direccionDestino, value))
                {
                    var previousValue = _direccionDestino;
                    // The field is stored before FixupDireccionDestino runs, because the fixup
                    // reads the new value through the property.
                    _direccionDestino = value;
                    FixupDireccionDestino(previousValue);
                    OnNavigationPropertyChanged("DireccionDestino");
                }
            }
        }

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

        private Proveedor _proveedor;
        [DataMember]
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                if (!ReferenceEquals(_proveedor, value))
                {
                    var previousValue = _proveedor;
                    _proveedor = value;
                    FixupProveedor(previousValue);
                    OnNavigationPropertyChanged("Proveedor");
                }
            }
        }

        private Transporte _transporte;
        [DataMember]
        public Transporte Transporte
        {
            get { return _transporte; }
            set
            {
                if (!ReferenceEquals(_transporte, value))
                {
                    var previousValue = _transporte;
                    _transporte = value;
                    FixupTransporte(previousValue);
                    OnNavigationPropertyChanged("Transporte");
                }
            }
        }

        private Usuario _usuarioConfirmacion;
        [DataMember]
        public Usuario UsuarioConfirmacion
        {
            get { return _usuarioConfirmacion; }
            set
            {
                if (!ReferenceEquals(_usuarioConfirmacion, value))
                {
                    var previousValue = _usuarioConfirmacion;
                    _usuarioConfirmacion = value;
                    FixupUsuarioConfirmacion(previousValue);
                    OnNavigationPropertyChanged("UsuarioConfirmacion");
                }
            }
        }

        private Usuario _usuarioRecepcion;
        [DataMember]
        public Usuario UsuarioRecepcion
        {
            get { return _usuarioRecepcion; }
            set
            {
                if (!ReferenceEquals(_usuarioRecepcion, value))
                {
                    var previousValue = _usuarioRecepcion;
                    _usuarioRecepcion = value;
                    FixupUsuarioRecepcion(previousValue);
                    OnNavigationPropertyChanged("UsuarioRecepcion");
                }
            }
        }

        private Usuario _usuarioSalida;
        [DataMember]
        public Usuario UsuarioSalida
        {
            get { return _usuarioSalida; }
            set
            {
                if (!ReferenceEquals(_usuarioSalida, value))
                {
                    var previousValue = _usuarioSalida;
                    _usuarioSalida = value;
                    FixupUsuarioSalida(previousValue);
                    OnNavigationPropertyChanged("UsuarioSalida");
                }
            }
        }

        /// <summary>
        /// Holds the lines; its CollectionChanged event is what keeps each RemitoLinea.Remito in
        /// step with membership.
        /// </summary>
        private TrackableCollection<RemitoLinea> _lineas;
        [DataMember]
        public TrackableCollection<RemitoLinea> Lineas
        {
            get
            {
                if (_lineas == null)
                {
                    // The collection is created on first read and wired to FixupLineas, so lines
                    // added to a new Remito are fixed up as well.
                    _lineas = new TrackableCollection<RemitoLinea>();
                    _lineas.CollectionChanged += FixupLineas;
                }
                return _lineas;
            }
            set
            {
                if (!ReferenceEquals(_lineas, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless the
                    // tracker's ManualPropertySet is true; in that manual case no PropertyChanged
                    // is raised either.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so only the
                    // current collection drives FixupLineas.
                    if (_lineas != null) _lineas.CollectionChanged -= FixupLineas;
                    _lineas = value;
                    if (_lineas != null) _lineas.CollectionChanged += FixupLineas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Lineas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            // Base references are cleared first, then every Remito reference. Each null assignment
            // runs its fixup, so nullable keys such as IDCliente become null while
            // IDDepositoOrigen keeps its value.
            base.ClearNavigationProperties();
            Cliente = null;
            DepositoDestino = null;
            DepositoOrigen = null;
            Factura = null;
            Pedido = null;
            DireccionDestino = null;
            ArqueoApertura = null;
            Proveedor = null;
            Transporte = null;
            UsuarioConfirmacion = null;
            UsuarioRecepcion = null;
            UsuarioSalida = null;
            // Reading Lineas here creates an empty collection if none existed, so Clear is always
            // called on a non-null collection.
            Lineas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCliente(Cliente previousValue)
        {
            // Fixup methods return at once while deserializing, leaving keys and references
            // exactly as read from the stream.
            if (IsDeserializing) return;
            if (Cliente != null)
            {
                // Copying the key calls the IDCliente setter, which finds the matching Cliente,
                // keeps it and, when the key differs, marks the entity changed.
                IDCliente = Cliente.IDCliente;
            }
            else
            {
                IDCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If Cliente has been set back to the value stored as its original, the entry is
                // removed; otherwise the replaced Cliente goes to RecordOriginalValue. Example:
                // with original A, assigning B passes A, and assigning A again removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente") && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                    ChangeTracker.OriginalValues.Remove("Cliente");
                else
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                // An untracked Cliente starts tracking here, so edits made through it are tracked
                // too.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled) Cliente.StartTracking();
            }
        }

        private void FixupDepositoDestino(Deposito previousValue)
        {
            if (IsDeserializing) return;
            if (DepositoDestino != null)
            {
                IDDepositoDestino = DepositoDestino.IDDeposito;
            }
            else
            {
                IDDepositoDestino = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoDestino") && ChangeTracker.OriginalValues["DepositoDestino"] == DepositoDestino)
                    ChangeTracker.OriginalValues.Remove("DepositoDestino");
                else
                    ChangeTracker.RecordOriginalValue("DepositoDestino", previousValue);
                if (DepositoDestino != null && !DepositoDestino.ChangeTracker.ChangeTrackingEnabled) DepositoDestino.StartTracking();
            }
        }

        private void FixupDepositoOrigen(Deposito previousValue)
        {
            if (IsDeserializing) return;
            if (DepositoOrigen != null)
            {
                // With no else branch, setting DepositoOrigen to null keeps the last
                // IDDepositoOrigen, since a long cannot hold null.
                IDDepositoOrigen = DepositoOrigen.IDDeposito;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoOrigen") && ChangeTracker.OriginalValues["DepositoOrigen"] == DepositoOrigen)
                    ChangeTracker.OriginalValues.Remove("DepositoOrigen");
                else
                    ChangeTracker.RecordOriginalValue("DepositoOrigen", previousValue);
                if (DepositoOrigen != null && !DepositoOrigen.ChangeTracker.ChangeTrackingEnabled) DepositoOrigen.StartTracking();
            }
        }

        private void FixupFactura(Factura previousValue)
        {
            if (IsDeserializing) return;
            if (Factura != null)
            {
                // The key comes from Factura.IDDocumento, matching the comparison in the IDFactura
                // setter.
                IDFactura = Factura.IDDocumento;
            }
            else
            {
                IDFactura = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Factura") && ChangeTracker.OriginalValues["Factura"] == Factura)
                    ChangeTracker.OriginalValues.Remove("Factura");
                else
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled) Factura.StartTracking();
            }
        }

        private void FixupPedido(Pedido previousValue)
        {
            if (IsDeserializing) return;
            // Pedido is the only single reference here whose other side is kept in step. This
            // Remito leaves the old Pedido's Remitos and joins the new one's, and the Contains
            // checks keep it from being listed twice.
            if (previousValue != null && previousValue.Remitos.Contains(this)) previousValue.Remitos.Remove(this);
            if (Pedido != null)
            {
                if (!Pedido.Remitos.Contains(this)) Pedido.Remitos.Add(this);
                // The key is set after joining Remitos, and the IDPedido setter then sees a
                // matching Pedido and keeps it.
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

        private void FixupDireccionDestino(Direccion previousValue)
        {
            if (IsDeserializing) return;
            if (DireccionDestino != null)
            {
                // Assigning a new, unsaved Direccion copies its current IDDireccion as the key.
                IDDireccionDestino = DireccionDestino.IDDireccion;
            }
            else
            {
                IDDireccionDestino = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DireccionDestino") && ChangeTracker.OriginalValues["DireccionDestino"] == DireccionDestino)
                    ChangeTracker.OriginalValues.Remove("DireccionDestino");
                else
                    ChangeTracker.RecordOriginalValue("DireccionDestino", previousValue);
                if (DireccionDestino != null && !DireccionDestino.ChangeTracker.ChangeTrackingEnabled) DireccionDestino.StartTracking();
            }
        }

        private void FixupArqueoApertura(ArqueoCaja previousValue)
        {
            if (IsDeserializing) return;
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

        private void FixupProveedor(Proveedor previousValue)
        {
            if (IsDeserializing) return;
            if (Proveedor != null)
            {
                // The key comes from Proveedor.IDProveedor, so a Proveedor read with key 15 sets
                // IDProveedor to 15.
                IDProveedor = Proveedor.IDProveedor;
            }
            else
            {
                IDProveedor = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor") && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                else
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled) Proveedor.StartTracking();
            }
        }

        private void FixupTransporte(Transporte previousValue)
        {
            if (IsDeserializing) return;
            if (Transporte != null)
            {
                IDTransporte = Transporte.IDTransporte;
            }
            else
            {
                IDTransporte = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Transporte") && ChangeTracker.OriginalValues["Transporte"] == Transporte)
                    ChangeTracker.OriginalValues.Remove("Transporte");
                else
                    ChangeTracker.RecordOriginalValue("Transporte", previousValue);
                if (Transporte != null && !Transporte.ChangeTracker.ChangeTrackingEnabled) Transporte.StartTracking();
            }
        }

        private void FixupUsuarioConfirmacion(Usuario previousValue)
        {
            if (IsDeserializing) return;
            if (UsuarioConfirmacion != null)
            {
                // The three user fixups are identical apart from the field: each copies IDUsuario
                // or nulls the key, then records the previous Usuario.
                IDUsuarioConfirmacion = UsuarioConfirmacion.IDUsuario;
            }
            else
            {
                IDUsuarioConfirmacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioConfirmacion") && ChangeTracker.OriginalValues["UsuarioConfirmacion"] == UsuarioConfirmacion)
                    ChangeTracker.OriginalValues.Remove("UsuarioConfirmacion");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioConfirmacion", previousValue);
                if (UsuarioConfirmacion != null && !UsuarioConfirmacion.ChangeTracker.ChangeTrackingEnabled) UsuarioConfirmacion.StartTracking();
            }
        }

        private void FixupUsuarioRecepcion(Usuario previousValue)
        {
            if (IsDeserializing) return;
            if (UsuarioRecepcion != null)
            {
                IDUsuarioRecepcion = UsuarioRecepcion.IDUsuario;
            }
            else
            {
                IDUsuarioRecepcion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioRecepcion") && ChangeTracker.OriginalValues["UsuarioRecepcion"] == UsuarioRecepcion)
                    ChangeTracker.OriginalValues.Remove("UsuarioRecepcion");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioRecepcion", previousValue);
                if (UsuarioRecepcion != null && !UsuarioRecepcion.ChangeTracker.ChangeTrackingEnabled) UsuarioRecepcion.StartTracking();
            }
        }

        private void FixupUsuarioSalida(Usuario previousValue)
        {
            if (IsDeserializing) return;
            if (UsuarioSalida != null)
            {
                // IDUsuarioSalida follows UsuarioSalida in the same way; clearing the reference
                // clears the key.
                IDUsuarioSalida = UsuarioSalida.IDUsuario;
            }
            else
            {
                IDUsuarioSalida = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioSalida") && ChangeTracker.OriginalValues["UsuarioSalida"] == UsuarioSalida)
                    ChangeTracker.OriginalValues.Remove("UsuarioSalida");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioSalida", previousValue);
                if (UsuarioSalida != null && !UsuarioSalida.ChangeTracker.ChangeTrackingEnabled) UsuarioSalida.StartTracking();
            }
        }

        private void FixupLineas(object sender, NotifyCollectionChangedEventArgs e)
        {
            // While deserializing, lines arriving in the collection are left as read, with no
            // Remito assignment and no recording.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (RemitoLinea item in e.NewItems)
                {
                    // Each added line is pointed at this Remito, so RemitoLinea.Remito agrees with
                    // membership in Lineas.
                    item.Remito = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A line is started tracking before its addition is recorded, so its own
                        // later edits are captured as well.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Lineas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (RemitoLinea item in e.OldItems)
                {
                    // Because of the ReferenceEquals check, a line already moved to another Remito
                    // keeps its new owner when it leaves this collection.
                    if (ReferenceEquals(item.Remito, this)) item.Remito = null;
                    // The removal is recorded on this Remito's tracker only while tracking is on;
                    // the line's own Remito change is tracked by the line.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Lineas", item);
                }
        }

        #endregion
         /// <summary>
         /// CantLineas counts the in-memory Lineas, creating the collection empty on first read, so
         /// a Remito whose lines were never loaded reports 0.
         /// </summary>
         public int CantLineas { get { return Lineas.Count; } }
    }
}

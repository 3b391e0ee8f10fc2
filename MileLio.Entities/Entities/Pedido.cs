/*
 * Represents an order, derived from Documento, with dates, a state code, a description, and
 * foreign keys to branches, customer, wholesale seller, address and supplier, each paired with a
 * navigation reference. Its two child collections are SKUs and Remitos. Setting a foreign key
 * drops a loaded reference that points to a different ID. Setting a reference runs a Fixup method
 * that copies the referenced ID into the key, records the previous reference with the change
 * tracker and starts tracking on the new object. The collections are created lazily and hooked to
 * handlers that set each child's Pedido back-reference and record additions and removals. A move
 * to Deleted clears every reference and collection.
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
    public partial class Pedido : Documento
    {
        #region Primitive Properties

        private DateTime _fechaPedido;
        [DataMember]
        public DateTime FechaPedido
        {
            get { return _fechaPedido; }
            set
            {
                if (_fechaPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaPedido", _fechaPedido);
                    _fechaPedido = value;
                    OnPropertyChanged("FechaPedido");
                }
            }
        }

        private DateTime? _fechalimite;
        [DataMember]
        public DateTime? Fechalimite
        {
            get { return _fechalimite; }
            set
            {
                if (_fechalimite != value)
                {
                    ChangeTracker.RecordOriginalValue("Fechalimite", _fechalimite);
                    _fechalimite = value;
                    OnPropertyChanged("Fechalimite");
                }
            }
        }

        private long _iDSucursalOrigen;
        [DataMember]
        public long IDSucursalOrigen
        {
            get { return _iDSucursalOrigen; }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    // Example: SucursalOrigen is loaded with IDSucursal 3 and IDSucursalOrigen is
                    // set to 9. The reference is nulled, whose fixup leaves this non-nullable key
                    // alone, and then 9 is stored. During deserialization the reference is kept.
                    if (!IsDeserializing && SucursalOrigen != null && SucursalOrigen.IDSucursal != value) SucursalOrigen = null;
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }

        /// <summary>
        /// Raw integer behind EstadoPedido; both paths go through this setter, so state changes are
        /// tracked here.
        /// </summary>
        private int _tEstado;
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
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
                    // Example: Cliente is loaded with IDCliente 5 and IDCliente is set to 7. The
                    // old 5 is recorded and Cliente is set to null. FixupCliente then writes
                    // IDCliente = null through this same setter, which stops there because Cliente
                    // is now null. Finally the outer call stores 7, leaving IDCliente 7 and no
                    // Cliente.
                    if (!IsDeserializing && Cliente != null && Cliente.IDCliente != value) Cliente = null;
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }

        private long _iDSucursalDestino;
        [DataMember]
        public long IDSucursalDestino
        {
            get { return _iDSucursalDestino; }
            set
            {
                if (_iDSucursalDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                    if (!IsDeserializing && SucursalDestino != null && SucursalDestino.IDSucursal != value) SucursalDestino = null;
                    _iDSucursalDestino = value;
                    OnPropertyChanged("IDSucursalDestino");
                }
            }
        }

        private long? _iDVendedorMayorista;
        [DataMember]
        public long? IDVendedorMayorista
        {
            get { return _iDVendedorMayorista; }
            set
            {
                if (_iDVendedorMayorista != value)
                {
                    ChangeTracker.RecordOriginalValue("IDVendedorMayorista", _iDVendedorMayorista);
                    if (!IsDeserializing && VendedorMayorista != null && VendedorMayorista.IDVendedorMayorista != value) VendedorMayorista = null;
                    _iDVendedorMayorista = value;
                    OnPropertyChanged("IDVendedorMayorista");
                }
            }
        }

        private long? _iDDireccion;
        [DataMember]
        public long? IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccion", _iDDireccion);
                    if (!IsDeserializing && Direccion != null && Direccion.IDDireccion != value) Direccion = null;
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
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
                    if (!IsDeserializing && Proveedor != null && Proveedor.IDProveedor != value) Proveedor = null;
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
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
                // References are compared by identity, so assigning a different object with the
                // same key still runs the fixup and raises the notification.
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = _cliente;
                    _cliente = value;
                    FixupCliente(previousValue);
                    OnNavigationPropertyChanged("Cliente");
                }
            }
        }

        private Sucursal _sucursalDestino;
        [DataMember]
        public Sucursal SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                if (!ReferenceEquals(_sucursalDestino, value))
                {
                    var previousValue = _sucursalDestino;
                    _sucursalDestino = value;
                    FixupSucursalDestino(previousValue);
                    OnNavigationPropertyChanged("SucursalDestino");
                }
            }
        }

        private Sucursal _sucursalOrigen;
        [DataMember]
        public Sucursal SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set
            {
                if (!ReferenceEquals(_sucursalOrigen, value))
                {
                    var previousValue = _sucursalOrigen;
                    _sucursalOrigen = value;
                    FixupSucursalOrigen(previousValue);
                    OnNavigationPropertyChanged("SucursalOrigen");
                }
            }
        }

        private Direccion _direccion;
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                if (!ReferenceEquals(_direccion, value))
                {
                    var previousValue = _direccion;
                    _direccion = value;
                    FixupDireccion(previousValue);
                    OnNavigationPropertyChanged("Direccion");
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

        private VendedorMayorista _vendedorMayorista;
        [DataMember]
        public VendedorMayorista VendedorMayorista
        {
            get { return _vendedorMayorista; }
            set
            {
                if (!ReferenceEquals(_vendedorMayorista, value))
                {
                    var previousValue = _vendedorMayorista;
                    _vendedorMayorista = value;
                    FixupVendedorMayorista(previousValue);
                    OnNavigationPropertyChanged("VendedorMayorista");
                }
            }
        }

        private TrackableCollection<PedidoSKU> _sKUs;
        [DataMember]
        public TrackableCollection<PedidoSKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<PedidoSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // While tracking is enabled, a whole collection can be swapped only when
                    // ManualPropertySet is on; otherwise the throw prevents bypassing the per-item
                    // fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sKUs != null) _sKUs.CollectionChanged -= FixupSKUs;
                    _sKUs = value;
                    if (_sKUs != null) _sKUs.CollectionChanged += FixupSKUs;
                    // With ManualPropertySet on, the swap is silent and raises no SKUs
                    // notification.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        private TrackableCollection<Remito> _remitos;
        [DataMember]
        public TrackableCollection<Remito> Remitos
        {
            get
            {
                // Lazy creation means SKUs never returns null here and the new collection is
                // already wired to FixupSKUs. CantLineas depends on this.
                if (_remitos == null)
                {
                    _remitos = new TrackableCollection<Remito>();
                    _remitos.CollectionChanged += FixupRemitos;
                }
                return _remitos;
            }
            set
            {
                if (!ReferenceEquals(_remitos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_remitos != null) _remitos.CollectionChanged -= FixupRemitos;
                    _remitos = value;
                    if (_remitos != null) _remitos.CollectionChanged += FixupRemitos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Remitos");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// The base class clears its own references first. Each null assignment below runs its
        /// Fixup, which clears IDCliente, IDDireccion, IDProveedor and IDVendedorMayorista but
        /// leaves both branch keys. The collections are emptied through their tracked Clear.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            Cliente = null;
            SucursalDestino = null;
            SucursalOrigen = null;
            Direccion = null;
            Proveedor = null;
            VendedorMayorista = null;
            SKUs.Clear();
            Remitos.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCliente(Cliente previousValue)
        {
            // During deserialization the key and the reference both come from the stream, so
            // syncing or recording them here would overwrite data or log false changes.
            if (IsDeserializing) return;
            if (Cliente != null)
            {
                // Keeps the key in step with the reference, e.g. assigning a customer with
                // IDCliente 12 sets IDCliente to 12. The IDCliente setter then finds matching IDs
                // and keeps the reference.
                IDCliente = Cliente.IDCliente;
            }
            else
            {
                IDCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference is the one already stored as original, the assignment is a
                // revert and the entry is removed. Otherwise the previous reference is passed to
                // RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente") && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                    ChangeTracker.OriginalValues.Remove("Cliente");
                else
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                // A newly attached customer that is not yet tracked starts tracking, so its own
                // later edits are recorded too.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled) Cliente.StartTracking();
            }
        }

        private void FixupSucursalDestino(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // IDSucursalDestino is a non-nullable long, so unlike FixupCliente there is no else
            // branch: setting SucursalDestino to null keeps the last branch ID.
            if (SucursalDestino != null)
            {
                IDSucursalDestino = SucursalDestino.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDestino") && ChangeTracker.OriginalValues["SucursalDestino"] == SucursalDestino)
                    ChangeTracker.OriginalValues.Remove("SucursalDestino");
                else
                    ChangeTracker.RecordOriginalValue("SucursalDestino", previousValue);
                if (SucursalDestino != null && !SucursalDestino.ChangeTracker.ChangeTrackingEnabled) SucursalDestino.StartTracking();
            }
        }

        private void FixupSucursalOrigen(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            if (SucursalOrigen != null)
            {
                IDSucursalOrigen = SucursalOrigen.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalOrigen") && ChangeTracker.OriginalValues["SucursalOrigen"] == SucursalOrigen)
                    ChangeTracker.OriginalValues.Remove("SucursalOrigen");
                else
                    ChangeTracker.RecordOriginalValue("SucursalOrigen", previousValue);
                if (SucursalOrigen != null && !SucursalOrigen.ChangeTracker.ChangeTrackingEnabled) SucursalOrigen.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupCliente, for the nullable IDDireccion key.
        /// </summary>
        private void FixupDireccion(Direccion previousValue)
        {
            if (IsDeserializing) return;
            if (Direccion != null)
            {
                IDDireccion = Direccion.IDDireccion;
            }
            else
            {
                IDDireccion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion") && ChangeTracker.OriginalValues["Direccion"] == Direccion)
                    ChangeTracker.OriginalValues.Remove("Direccion");
                else
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled) Direccion.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupCliente, for the nullable IDProveedor key.
        /// </summary>
        private void FixupProveedor(Proveedor previousValue)
        {
            if (IsDeserializing) return;
            if (Proveedor != null)
            {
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

        private void FixupVendedorMayorista(VendedorMayorista previousValue)
        {
            if (IsDeserializing) return;
            if (VendedorMayorista != null)
            {
                IDVendedorMayorista = VendedorMayorista.IDVendedorMayorista;
            }
            else
            {
                IDVendedorMayorista = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("VendedorMayorista") && ChangeTracker.OriginalValues["VendedorMayorista"] == VendedorMayorista)
                    ChangeTracker.OriginalValues.Remove("VendedorMayorista");
                else
                    ChangeTracker.RecordOriginalValue("VendedorMayorista", previousValue);
                if (VendedorMayorista != null && !VendedorMayorista.ChangeTracker.ChangeTrackingEnabled) VendedorMayorista.StartTracking();
            }
        }

        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            // Each added line is pointed back at this order. When tracking is on, the line is also
            // put under tracking and its addition is recorded under SKUs.
            if (e.NewItems != null)
                foreach (PedidoSKU item in e.NewItems)
                {
                    item.Pedido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PedidoSKU item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so a line
                    // already moved to another order keeps its new parent. The removal is recorded
                    // regardless.
                    if (ReferenceEquals(item.Pedido, this)) item.Pedido = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                }
        }

        /// <summary>
        /// Mirrors FixupSKUs for delivery notes, recording under Remitos.
        /// </summary>
        private void FixupRemitos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Remito item in e.NewItems)
                {
                    item.Pedido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Remitos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Remito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Pedido, this)) item.Pedido = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Remitos", item);
                }
        }

        #endregion

        /// <summary>
        /// Plain casts with no range check: any integer in tEstado converts, even one that matches
        /// no EstadoPedido member.
        /// </summary>
        public EstadoPedido EstadoPedido
        {
            get { return (EstadoPedido)tEstado; }
            set { tEstado = (int)value; }
        }
         /// <summary>
         /// Counts the order's lines through the lazily created SKUs, so an order with no lines
         /// gives 0 rather than failing.
         /// </summary>
         public int CantLineas { get { return SKUs.Count; } }
    }
}

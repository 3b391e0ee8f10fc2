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
    public partial class Vale : Documento, MileLio.Commons.Interfaces.IVale
    {
        #region Primitive Properties

        private decimal _montoSinIVA;
        [DataMember]
        public decimal MontoSinIVA
        {
            get { return _montoSinIVA; }
            set
            {
                // The Logic part derives the tax as MontoIVAInc minus this value; for example, 122
                // with tax and 100 without gives 22.
                if (_montoSinIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoSinIVA", _montoSinIVA);
                    _montoSinIVA = value;
                    OnPropertyChanged("MontoSinIVA");
                }
            }
        }

        private string _comentarios;
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }

        private decimal _montoIVAInc;
        [DataMember]
        public decimal MontoIVAInc
        {
            get { return _montoIVAInc; }
            set
            {
                if (_montoIVAInc != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoIVAInc", _montoIVAInc);
                    _montoIVAInc = value;
                    OnPropertyChanged("MontoIVAInc");
                }
            }
        }

        private DateTime? _vencimiento;
        [DataMember]
        public DateTime? Vencimiento
        {
            get { return _vencimiento; }
            set
            {
                // The nullable comparison is lifted, so removing an expiry date (value to null)
                // counts as a change and is recorded.
                if (_vencimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("Vencimiento", _vencimiento);
                    _vencimiento = value;
                    OnPropertyChanged("Vencimiento");
                }
            }
        }

        private long? _iDFacturaMedioPagoUso;
        [DataMember]
        public long? IDFacturaMedioPagoUso
        {
            get { return _iDFacturaMedioPagoUso; }
            set
            {
                if (_iDFacturaMedioPagoUso != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaMedioPagoUso", _iDFacturaMedioPagoUso);
                    // If a loaded object carries a different key than the new ID, the object is
                    // dropped so the ID and the object cannot disagree. This check is skipped
                    // while deserializing, when both members are being restored as they were.
                    if (!IsDeserializing && FacturaMedioPagoUso != null && FacturaMedioPagoUso.IDFacturaMediopago != value) FacturaMedioPagoUso = null;
                    _iDFacturaMedioPagoUso = value;
                    OnPropertyChanged("IDFacturaMedioPagoUso");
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
                    // Trace, with Cliente holding key 5 and IDCliente set to 9: Cliente is set to
                    // null, its fixup sets IDCliente to null, and that nested call records and
                    // notifies. Back here, the field then becomes 9, so the ID passes through null
                    // before taking the new value.
                    if (!IsDeserializing && Cliente != null && Cliente.IDCliente != value) Cliente = null;
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }

        private long? _iDUsuarioCancelacion;
        [DataMember]
        public long? IDUsuarioCancelacion
        {
            get { return _iDUsuarioCancelacion; }
            set
            {
                if (_iDUsuarioCancelacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioCancelacion", _iDUsuarioCancelacion);
                    // The same key and object sync as IDCliente applies here: a loaded
                    // UsuarioCancelacion whose IDUsuario differs from the new value is dropped
                    // first.
                    if (!IsDeserializing && UsuarioCancelacion != null && UsuarioCancelacion.IDUsuario != value) UsuarioCancelacion = null;
                    _iDUsuarioCancelacion = value;
                    OnPropertyChanged("IDUsuarioCancelacion");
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
                // ReferenceEquals is used, so assigning an equal but distinct instance still
                // counts as a change and reruns the fixup.
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = _cliente;
                    _cliente = value;
                    // The fixup runs after the field is stored, so it reads the new object to sync
                    // the key. It receives the previous object for the original-value bookkeeping.
                    FixupCliente(previousValue);
                    OnNavigationPropertyChanged("Cliente");
                }
            }
        }

        private Usuario _usuarioCancelacion;
        [DataMember]
        public Usuario UsuarioCancelacion
        {
            get { return _usuarioCancelacion; }
            set
            {
                if (!ReferenceEquals(_usuarioCancelacion, value))
                {
                    var previousValue = _usuarioCancelacion;
                    _usuarioCancelacion = value;
                    FixupUsuarioCancelacion(previousValue);
                    OnNavigationPropertyChanged("UsuarioCancelacion");
                }
            }
        }

        private FacturaMedioPago _facturaMedioPagoUso;
        [DataMember]
        public FacturaMedioPago FacturaMedioPagoUso
        {
            get { return _facturaMedioPagoUso; }
            set
            {
                if (!ReferenceEquals(_facturaMedioPagoUso, value))
                {
                    var previousValue = _facturaMedioPagoUso;
                    _facturaMedioPagoUso = value;
                    FixupFacturaMedioPagoUso(previousValue);
                    OnNavigationPropertyChanged("FacturaMedioPagoUso");
                }
            }
        }

        private TrackableCollection<Factura> _facturasVendido;
        [DataMember]
        public TrackableCollection<Factura> FacturasVendido
        {
            get
            {
                // The collection is created lazily and hooked to its fixup, so items added through
                // this getter always get their back-reference set.
                if (_facturasVendido == null)
                {
                    _facturasVendido = new TrackableCollection<Factura>();
                    _facturasVendido.CollectionChanged += FixupFacturasVendido;
                }
                return _facturasVendido;
            }
            set
            {
                if (!ReferenceEquals(_facturasVendido, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // ManualPropertySet is on; otherwise it throws. The handler moves to the new
                    // collection. Items already in the new collection are not passed through the
                    // fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_facturasVendido != null) _facturasVendido.CollectionChanged -= FixupFacturasVendido;
                    _facturasVendido = value;
                    if (_facturasVendido != null) _facturasVendido.CollectionChanged += FixupFacturasVendido;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasVendido");
                }
            }
        }

        private TrackableCollection<Factura> _facturasAutoGenerado;
        [DataMember]
        public TrackableCollection<Factura> FacturasAutoGenerado
        {
            get
            {
                if (_facturasAutoGenerado == null)
                {
                    _facturasAutoGenerado = new TrackableCollection<Factura>();
                    _facturasAutoGenerado.CollectionChanged += FixupFacturasAutoGenerado;
                }
                return _facturasAutoGenerado;
            }
            set
            {
                if (!ReferenceEquals(_facturasAutoGenerado, value))
                {
                    // The rules for replacing FacturasVendido apply here too; the notification is
                    // suppressed while ManualPropertySet is on.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_facturasAutoGenerado != null) _facturasAutoGenerado.CollectionChanged -= FixupFacturasAutoGenerado;
                    _facturasAutoGenerado = value;
                    if (_facturasAutoGenerado != null) _facturasAutoGenerado.CollectionChanged += FixupFacturasAutoGenerado;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasAutoGenerado");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// The base part is cleared first. Setting each reference to null then runs its fixup, so
        /// IDCliente, IDUsuarioCancelacion and IDFacturaMedioPagoUso also become null. Both invoice
        /// collections are emptied last.
        /// </summary>
        protected override void ClearNavigationProperties()
        {
            base.ClearNavigationProperties();
            Cliente = null;
            UsuarioCancelacion = null;
            FacturaMedioPagoUso = null;
            FacturasVendido.Clear();
            FacturasAutoGenerado.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCliente(Cliente previousValue)
        {
            // Returns early during deserialization, leaving the restored ID and original values as
            // they arrived.
            if (IsDeserializing) return;
            if (Cliente != null)
            {
                // Copies the key from the object. The nested IDCliente setter sees that the object
                // already matches, so it keeps the object.
                IDCliente = Cliente.IDCliente;
            }
            else
            {
                IDCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the very object now being set back, the entry is
                // removed because the link is back where it started; otherwise the previous object
                // is recorded. For example, going from A to B records A, and then going from B
                // back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente") && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                    ChangeTracker.OriginalValues.Remove("Cliente");
                else
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                // The newly linked object starts tracking too, so its own later edits are
                // captured.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled) Cliente.StartTracking();
            }
        }

        private void FixupUsuarioCancelacion(Usuario previousValue)
        {
            if (IsDeserializing) return;
            if (UsuarioCancelacion != null)
            {
                // Syncs the key from the user object, or clears it when the link is removed.
                IDUsuarioCancelacion = UsuarioCancelacion.IDUsuario;
            }
            else
            {
                IDUsuarioCancelacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Uses the same original-value rule as Cliente: returning to the recorded user
                // removes the entry, and any other change records the previous user.
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioCancelacion") && ChangeTracker.OriginalValues["UsuarioCancelacion"] == UsuarioCancelacion)
                    ChangeTracker.OriginalValues.Remove("UsuarioCancelacion");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioCancelacion", previousValue);
                if (UsuarioCancelacion != null && !UsuarioCancelacion.ChangeTracker.ChangeTrackingEnabled) UsuarioCancelacion.StartTracking();
            }
        }

        private void FixupFacturaMedioPagoUso(FacturaMedioPago previousValue)
        {
            if (IsDeserializing) return;
            if (FacturaMedioPagoUso != null)
            {
                // The key is taken from IDFacturaMediopago on the linked payment line; removing
                // the link sets the ID to null.
                IDFacturaMedioPagoUso = FacturaMedioPagoUso.IDFacturaMediopago;
            }
            else
            {
                IDFacturaMedioPagoUso = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaMedioPagoUso") && ChangeTracker.OriginalValues["FacturaMedioPagoUso"] == FacturaMedioPagoUso)
                    ChangeTracker.OriginalValues.Remove("FacturaMedioPagoUso");
                else
                    ChangeTracker.RecordOriginalValue("FacturaMedioPagoUso", previousValue);
                // Starts tracking on the linked payment line if it is not yet tracked, so its
                // changes are captured with this voucher's.
                if (FacturaMedioPagoUso != null && !FacturaMedioPagoUso.ChangeTracker.ChangeTrackingEnabled) FacturaMedioPagoUso.StartTracking();
            }
        }

        private void FixupFacturasVendido(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Factura item in e.NewItems)
                {
                    // Each added invoice gets this voucher as its back-reference, so both sides
                    // agree.
                    item.ValeVendido = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The invoice starts tracking before the addition is recorded, so its
                        // later changes are tracked as well.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasVendido", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Factura item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an invoice
                    // already moved to another voucher keeps its new link.
                    if (ReferenceEquals(item.ValeVendido, this)) item.ValeVendido = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("FacturasVendido", item);
                }
        }

        private void FixupFacturasAutoGenerado(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Factura item in e.NewItems)
                {
                    item.ValeAutoGenerado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasAutoGenerado", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Factura item in e.OldItems)
                {
                    // As with FacturasVendido, only a back-reference that still points to this
                    // voucher is cleared, and the removal is recorded only while tracking is on.
                    if (ReferenceEquals(item.ValeAutoGenerado, this)) item.ValeAutoGenerado = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("FacturasAutoGenerado", item);
                }
        }

        #endregion
    }
}

/*
 * Holds one line of a Remito (quantities sent, received and not found, the SKU, the prices, flags
 * and audit user/date fields) and serializes it by data contract with IsReference, so object
 * identity is kept across a shared graph. Each scalar setter ignores equal values, otherwise
 * records the old value in ChangeTracker, stores the new one and calls OnPropertyChanged, which
 * also sets the state to Modified. Foreign-key setters and navigation setters keep each other in
 * step: assigning a navigation runs a Fixup that copies its key and updates the related
 * collection, while assigning a key that differs from the loaded navigation drops that navigation.
 * While IsDeserializing is set these cross-updates are skipped, and OnDeserialized turns tracking
 * on afterwards. When the tracker's state changes to Deleted, all three navigations are cleared.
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
    public partial class RemitoLinea : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Returns the same backing field as IDRemitoLinea, so generic code can read the key
        /// through ISTEntity without knowing the property name, which IDPropertyName and
        /// StaticIDPropertyName both give as "IDRemitoLinea".
        /// </summary>
        public long ID { get { return _iDRemitoLinea; } }
        public static string StaticIDPropertyName { get { return "IDRemitoLinea"; } }
        public string IDPropertyName { get { return "IDRemitoLinea"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDRemitoLinea;
        [DataMember]
        public long IDRemitoLinea
        {
            get { return _iDRemitoLinea; }
            set
            {
                if (_iDRemitoLinea != value)
                {
                    // The key may change only while tracking is off or the line is still Added;
                    // otherwise an exception is thrown. The old key is not passed to
                    // RecordOriginalValue, unlike the other properties.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDRemitoLinea' is part of the object's key and cannot be changed.");
                    _iDRemitoLinea = value;
                    OnPropertyChanged("IDRemitoLinea");
                }
            }
        }

        private long _usrCreacion;
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    // The old value is recorded before the field is overwritten; in the reverse
                    // order the tracker would receive the new value as the original.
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

        /// <summary>
        /// Modification audit fields are nullable, so a line that was never modified can keep them
        /// null while the creation fields are non-nullable.
        /// </summary>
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

        private long _iDRemito;
        [DataMember]
        public long IDRemito
        {
            get { return _iDRemito; }
            set
            {
                if (_iDRemito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDRemito", _iDRemito);
                    // A loaded Remito whose IDDocumento no longer matches the new key is dropped,
                    // so the key and the reference cannot disagree. For example, with
                    // Remito.IDDocumento 5, assigning 7 sets Remito to null, which runs
                    // FixupRemito and removes this line from that remito's Lineas, and then stores
                    // 7. This is skipped during deserialization, when members arrive in no fixed
                    // order.
                    if (!IsDeserializing && Remito != null && Remito.IDDocumento != value) Remito = null;
                    _iDRemito = value;
                    OnPropertyChanged("IDRemito");
                }
            }
        }

        private double _cantidadEnviar;
        [DataMember]
        public double CantidadEnviar
        {
            get { return _cantidadEnviar; }
            set
            {
                if (_cantidadEnviar != value)
                {
                    // CantidadEnviar and CantidadRecibida feed Diferencia in the other part of
                    // this class: 10 sent and 8 received give 2, and 10 sent and 12 received give
                    // -2.
                    ChangeTracker.RecordOriginalValue("CantidadEnviar", _cantidadEnviar);
                    _cantidadEnviar = value;
                    OnPropertyChanged("CantidadEnviar");
                }
            }
        }

        private long _iDSKUEmpresa;
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Same rule as IDRemito: a loaded SKUEmpresa with a different IDSKUEmpresa is
                    // released before the new key is stored.
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        private bool _precioManual;
        [DataMember]
        public bool PrecioManual
        {
            get { return _precioManual; }
            set
            {
                if (_precioManual != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioManual", _precioManual);
                    _precioManual = value;
                    OnPropertyChanged("PrecioManual");
                }
            }
        }

        private decimal _precioUnitario;
        [DataMember]
        public decimal PrecioUnitario
        {
            get { return _precioUnitario; }
            set
            {
                if (_precioUnitario != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioUnitario", _precioUnitario);
                    _precioUnitario = value;
                    OnPropertyChanged("PrecioUnitario");
                }
            }
        }

        private decimal _precioUnitarioLista;
        [DataMember]
        public decimal PrecioUnitarioLista
        {
            get { return _precioUnitarioLista; }
            set
            {
                if (_precioUnitarioLista != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioUnitarioLista", _precioUnitarioLista);
                    _precioUnitarioLista = value;
                    OnPropertyChanged("PrecioUnitarioLista");
                }
            }
        }

        private bool _esSaldo;
        [DataMember]
        public bool EsSaldo
        {
            get { return _esSaldo; }
            set
            {
                if (_esSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
                    _esSaldo = value;
                    OnPropertyChanged("EsSaldo");
                }
            }
        }

        private long? _iDPedidoSKUAbastece;
        [DataMember]
        public long? IDPedidoSKUAbastece
        {
            get { return _iDPedidoSKUAbastece; }
            set
            {
                if (_iDPedidoSKUAbastece != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPedidoSKUAbastece", _iDPedidoSKUAbastece);
                    // The loaded PedidoSKUAbastece is compared by IDPedidoProducto. Assigning null
                    // also counts as different from any loaded value, so clearing the key clears
                    // the navigation too.
                    if (!IsDeserializing && PedidoSKUAbastece != null && PedidoSKUAbastece.IDPedidoProducto != value) PedidoSKUAbastece = null;
                    _iDPedidoSKUAbastece = value;
                    OnPropertyChanged("IDPedidoSKUAbastece");
                }
            }
        }

        private double _cantidadNoEncontrada;
        [DataMember]
        public double CantidadNoEncontrada
        {
            get { return _cantidadNoEncontrada; }
            set
            {
                if (_cantidadNoEncontrada != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadNoEncontrada", _cantidadNoEncontrada);
                    _cantidadNoEncontrada = value;
                    OnPropertyChanged("CantidadNoEncontrada");
                }
            }
        }

        private double _cantidadRecibida;
        [DataMember]
        public double CantidadRecibida
        {
            get { return _cantidadRecibida; }
            set
            {
                if (_cantidadRecibida != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadRecibida", _cantidadRecibida);
                    _cantidadRecibida = value;
                    OnPropertyChanged("CantidadRecibida");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Remito _remito;
        [DataMember]
        public Remito Remito
        {
            get { return _remito; }
            set
            {
                // ReferenceEquals is used because Equals is overridden to compare entities. A
                // different instance that represents the same row still counts as a change and
                // runs the fixup.
                if (!ReferenceEquals(_remito, value))
                {
                    var previousValue = _remito;
                    _remito = value;
                    FixupRemito(previousValue);
                    // Unlike OnPropertyChanged, this does not mark the line Modified. The change
                    // is captured through OriginalValues in the fixup, and through the key setter
                    // when the key it copies differs.
                    OnNavigationPropertyChanged("Remito");
                }
            }
        }

        private SKUEmpresa _sKUEmpresa;
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    FixupSKUEmpresa(previousValue);
                    OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }

        private PedidoSKU _pedidoSKUAbastece;
        [DataMember]
        public PedidoSKU PedidoSKUAbastece
        {
            get { return _pedidoSKUAbastece; }
            set
            {
                if (!ReferenceEquals(_pedidoSKUAbastece, value))
                {
                    var previousValue = _pedidoSKUAbastece;
                    _pedidoSKUAbastece = value;
                    FixupPedidoSKUAbastece(previousValue);
                    OnNavigationPropertyChanged("PedidoSKUAbastece");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, because Modified would hide an insert or
            // delete; any other state becomes Modified. This method does not check
            // ChangeTrackingEnabled itself.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must go through
        /// INotifyPropertyChanged; the private event is what OnPropertyChanged and
        /// OnNavigationPropertyChanged raise.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, so every setter above can use
                // ChangeTracker without a null check. The state-change handler is attached at that
                // moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is moved from the old tracker to the new one, so only the current
                // tracker's move to Deleted clears the navigations. The deserializer assigns
                // through this setter because the property is a DataMember.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set only between OnDeserializing and OnDeserialized; the key setters and all three Fixup
        /// methods test it so that partially read objects are not cross-linked.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // A deserialized line starts with tracking on, so from then on the key rule above
            // applies and navigation changes are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Deleting a line detaches it: ClearNavigationProperties sets each navigation to null,
            // and the fixups remove the line from Remito.Lineas and
            // PedidoSKUAbastece.RemitoLineasAbastecidas.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Remito = null;
            SKUEmpresa = null;
            PedidoSKUAbastece = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Runs after the field already holds the new Remito; previousValue is the one being
        /// replaced.
        /// </summary>
        private void FixupRemito(Remito previousValue)
        {
            if (IsDeserializing) return;
            // The Contains checks keep the line from being removed twice or added twice when the
            // remito's collection has already been updated from its own side.
            if (previousValue != null && previousValue.Lineas.Contains(this)) previousValue.Lineas.Remove(this);
            if (Remito != null)
            {
                if (!Remito.Lineas.Contains(this)) Remito.Lineas.Add(this);
                // Copying the key after the field is set means the IDRemito setter finds
                // Remito.IDDocumento equal to the value and keeps the reference.
                IDRemito = Remito.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original is the Remito now assigned, the change has been undone
                // and the entry is removed; otherwise the previous Remito is recorded. For
                // example, A to B records A, and B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Remito") && ChangeTracker.OriginalValues["Remito"] == Remito)
                    ChangeTracker.OriginalValues.Remove("Remito");
                else
                    ChangeTracker.RecordOriginalValue("Remito", previousValue);
                // A newly attached Remito that is not yet tracking is made to start, so changes on
                // both ends of the link are recorded.
                if (Remito != null && !Remito.ChangeTracker.ChangeTrackingEnabled) Remito.StartTracking();
            }
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // This side has no collection to update. When SKUEmpresa is set to null, IDSKUEmpresa,
            // a non-nullable long, keeps its last value.
            if (SKUEmpresa != null)
            {
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        private void FixupPedidoSKUAbastece(PedidoSKU previousValue)
        {
            if (IsDeserializing) return;
            // Moves the line from the previous pedido's RemitoLineasAbastecidas to the new one's,
            // with the same Contains guards as FixupRemito.
            if (previousValue != null && previousValue.RemitoLineasAbastecidas.Contains(this)) previousValue.RemitoLineasAbastecidas.Remove(this);
            if (PedidoSKUAbastece != null)
            {
                if (!PedidoSKUAbastece.RemitoLineasAbastecidas.Contains(this)) PedidoSKUAbastece.RemitoLineasAbastecidas.Add(this);
                IDPedidoSKUAbastece = PedidoSKUAbastece.IDPedidoProducto;
            }
            else
            {
                // Clearing the navigation clears the nullable key as well. The key setter then
                // finds PedidoSKUAbastece null and has nothing to drop.
                IDPedidoSKUAbastece = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Undo detection and recording of the original value work as in FixupRemito, keyed
                // by "PedidoSKUAbastece".
                if (ChangeTracker.OriginalValues.ContainsKey("PedidoSKUAbastece") && ChangeTracker.OriginalValues["PedidoSKUAbastece"] == PedidoSKUAbastece)
                    ChangeTracker.OriginalValues.Remove("PedidoSKUAbastece");
                else
                    ChangeTracker.RecordOriginalValue("PedidoSKUAbastece", previousValue);
                if (PedidoSKUAbastece != null && !PedidoSKUAbastece.ChangeTracker.ChangeTrackingEnabled) PedidoSKUAbastece.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Has no checks here; callers can still call it for any entity, and subclasses may
        /// override it.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Callers receive null rather than an empty list when they ask for unique-key
            // properties.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved line (ID above 0) hashes by its key, so two instances of the same row
            // collide; an unsaved one uses the object's own hash. The cast keeps the low 32 bits,
            // so ID 42 gives 42 and ID 4294967338 also gives 42. The hash changes once an ID is
            // assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

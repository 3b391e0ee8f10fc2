/*
 * Holds an order record with audit fields, a Finalizada flag, NroOrdenProveedor, an optional
 * Proveedor, dates, a receiving Sucursal, an integer order type, and two collections of partial
 * deliveries and SKU lines. Scalar setters skip equal values, hand the old value to
 * ChangeTracker.RecordOriginalValue and call OnPropertyChanged, which marks the order Modified
 * unless it is Added or Deleted. Fixup methods keep each reference in step with its key, and
 * CollectionChanged handlers point added items back at this order and record additions and
 * removals. Deserialization suspends all fixups until tracking is enabled, and moving to Deleted
 * clears both references and both collections.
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
    public partial class Orden : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Key as seen through the entity interface; it reads the same field as IDOrden and is 0
        /// until a key is assigned.
        /// </summary>
        public long ID { get { return _iDOrden; } }
        /// <summary>
        /// Name of the key property as text, matching IDOrden, available with or without an
        /// instance.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDOrden"; } }
        public string IDPropertyName { get { return "IDOrden"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDOrden;
        [DataMember]
        public long IDOrden
        {
            get { return _iDOrden; }
            set
            {
                if (_iDOrden != value)
                {
                    // With tracking on, the key may change only while the order is Added, and any
                    // other state throws. Reassigning the current value returns before this check
                    // and never throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDOrden' is part of the object's key and cannot be changed.");
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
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
                    // The current value reaches the tracker before the field is overwritten; every
                    // scalar setter in this class follows the same order.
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

        private bool _finalizada;
        [DataMember]
        public bool Finalizada
        {
            get { return _finalizada; }
            set
            {
                if (_finalizada != value)
                {
                    ChangeTracker.RecordOriginalValue("Finalizada", _finalizada);
                    _finalizada = value;
                    OnPropertyChanged("Finalizada");
                }
            }
        }

        private string _nroOrdenProveedor;
        [DataMember]
        public string NroOrdenProveedor
        {
            get { return _nroOrdenProveedor; }
            set
            {
                // Strings compare by value, so an equal string from another source is not a
                // change; null and empty differ.
                if (_nroOrdenProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("NroOrdenProveedor", _nroOrdenProveedor);
                    _nroOrdenProveedor = value;
                    OnPropertyChanged("NroOrdenProveedor");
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
                    // A loaded Proveedor with a different key is dropped before the new key is
                    // stored. For example, with Proveedor key 4 and a new value 9, clearing
                    // Proveedor makes FixupProveedor set IDProveedor to null from inside this
                    // setter, and then this setter stores 9. Listeners therefore see the key pass
                    // through null before reaching 9. Skipped while deserializing.
                    if (!IsDeserializing && Proveedor != null && Proveedor.IDProveedor != value) Proveedor = null;
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }

        private DateTime? _entregacompletaest;
        [DataMember]
        public DateTime? Entregacompletaest
        {
            get { return _entregacompletaest; }
            set
            {
                if (_entregacompletaest != value)
                {
                    ChangeTracker.RecordOriginalValue("Entregacompletaest", _entregacompletaest);
                    _entregacompletaest = value;
                    OnPropertyChanged("Entregacompletaest");
                }
            }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }

        private long _iDSucursalRecepcion;
        [DataMember]
        public long IDSucursalRecepcion
        {
            get { return _iDSucursalRecepcion; }
            set
            {
                if (_iDSucursalRecepcion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalRecepcion", _iDSucursalRecepcion);
                    // Same rule for SucursalRecepcion; its fixup leaves the key untouched when the
                    // reference becomes null, so here the new value is simply stored afterwards.
                    if (!IsDeserializing && SucursalRecepcion != null && SucursalRecepcion.IDSucursal != value) SucursalRecepcion = null;
                    _iDSucursalRecepcion = value;
                    OnPropertyChanged("IDSucursalRecepcion");
                }
            }
        }

        private int _tTipoOrden;
        [DataMember]
        public int tTipoOrden
        {
            get { return _tTipoOrden; }
            set
            {
                if (_tTipoOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoOrden", _tTipoOrden);
                    _tTipoOrden = value;
                    OnPropertyChanged("tTipoOrden");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Proveedor _proveedor;
        [DataMember]
        public Proveedor Proveedor
        {
            get { return _proveedor; }
            set
            {
                // Only a different instance triggers work. The field is written before the fixup,
                // so the fixup reads the new reference and receives the old one as its argument.
                if (!ReferenceEquals(_proveedor, value))
                {
                    var previousValue = _proveedor;
                    _proveedor = value;
                    FixupProveedor(previousValue);
                    OnNavigationPropertyChanged("Proveedor");
                }
            }
        }

        private Sucursal _sucursalRecepcion;
        [DataMember]
        public Sucursal SucursalRecepcion
        {
            get { return _sucursalRecepcion; }
            set
            {
                if (!ReferenceEquals(_sucursalRecepcion, value))
                {
                    var previousValue = _sucursalRecepcion;
                    _sucursalRecepcion = value;
                    FixupSucursalRecepcion(previousValue);
                    OnNavigationPropertyChanged("SucursalRecepcion");
                }
            }
        }

        /// <summary>
        /// Created lazily with FixupEntregasParciales attached, so items added even before tracking
        /// starts still get their Orden set.
        /// </summary>
        private TrackableCollection<OrdenEntregaParcial> _entregasParciales;
        [DataMember]
        public TrackableCollection<OrdenEntregaParcial> EntregasParciales
        {
            get
            {
                if (_entregasParciales == null)
                {
                    _entregasParciales = new TrackableCollection<OrdenEntregaParcial>();
                    _entregasParciales.CollectionChanged += FixupEntregasParciales;
                }
                return _entregasParciales;
            }
            set
            {
                if (!ReferenceEquals(_entregasParciales, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker is in ManualPropertySet mode. The handler then moves to the new
                    // collection, and in manual mode no PropertyChanged is raised. Items already
                    // inside the assigned collection are not passed to the fixup, since only later
                    // changes raise CollectionChanged.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_entregasParciales != null) _entregasParciales.CollectionChanged -= FixupEntregasParciales;
                    _entregasParciales = value;
                    if (_entregasParciales != null) _entregasParciales.CollectionChanged += FixupEntregasParciales;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("EntregasParciales");
                }
            }
        }

        private TrackableCollection<OrdenSKU> _sKUs;
        [DataMember]
        public TrackableCollection<OrdenSKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<OrdenSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // Same rules as EntregasParciales, applied to the SKU line collection.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sKUs != null) _sKUs.CollectionChanged -= FixupSKUs;
                    _sKUs = value;
                    if (_sKUs != null) _sKUs.CollectionChanged += FixupSKUs;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, so a pending insert or delete is not turned into an
            // update; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged for reference and collection changes without changing the tracker
        /// state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event backed by a private one, so handlers attach only through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily, so setters and fixups that run before tracking
                // starts still have one; the state handler is attached when it is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the state handler from the old tracker to the new one, so only the current
                // tracker can trigger ClearNavigationProperties.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set only by the DataContract callbacks below; while it is true, key setters keep their
        /// references and every Fixup method returns at once.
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
            // Tracking starts only after deserialization ends, so filling the members and
            // collections is not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted has an effect: references are released and both collections
            // are emptied.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each reference goes through its setter, so FixupProveedor also sets IDProveedor to
            // null, while IDSucursalRecepcion keeps its value. Clearing the collections raises
            // CollectionChanged, and the collection fixups act on whatever items that event
            // reports as old.
            Proveedor = null;
            SucursalRecepcion = null;
            EntregasParciales.Clear();
            SKUs.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupProveedor(Proveedor previousValue)
        {
            // Skipped while deserializing, so keys and references filled in any order are not
            // overwritten.
            if (IsDeserializing) return;
            // IDProveedor is nullable, so a null Proveedor also clears the key. With a non-null
            // Proveedor, the copied key equals Proveedor.IDProveedor, so the key setter keeps the
            // reference.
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
                // If the stored original equals the new reference, the assignment undoes an
                // earlier change and the entry is removed; otherwise the previous reference is
                // recorded. For example, replacing A with B records A, and setting A back removes
                // the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor") && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                else
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                // A newly linked Proveedor that is not yet tracked has tracking started on it.
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled) Proveedor.StartTracking();
            }
        }

        private void FixupSucursalRecepcion(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // A null SucursalRecepcion leaves IDSucursalRecepcion unchanged, because that key is
            // not nullable.
            if (SucursalRecepcion != null)
            {
                IDSucursalRecepcion = SucursalRecepcion.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalRecepcion") && ChangeTracker.OriginalValues["SucursalRecepcion"] == SucursalRecepcion)
                    ChangeTracker.OriginalValues.Remove("SucursalRecepcion");
                else
                    ChangeTracker.RecordOriginalValue("SucursalRecepcion", previousValue);
                // A newly linked Sucursal that is not yet tracked has tracking started on it.
                if (SucursalRecepcion != null && !SucursalRecepcion.ChangeTracker.ChangeTrackingEnabled) SucursalRecepcion.StartTracking();
            }
        }

        private void FixupEntregasParciales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            // Each added item gets Orden set to this order. With tracking on, an untracked item
            // also starts tracking, and the addition is recorded under EntregasParciales.
            if (e.NewItems != null)
                foreach (OrdenEntregaParcial item in e.NewItems)
                {
                    item.Orden = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("EntregasParciales", item);
                    }
                }
            if (e.OldItems != null)
                foreach (OrdenEntregaParcial item in e.OldItems)
                {
                    // Orden is cleared only if it still points here, so an item already moved to
                    // another order keeps its new parent; the removal is recorded either way while
                    // tracking is on.
                    if (ReferenceEquals(item.Orden, this)) item.Orden = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("EntregasParciales", item);
                }
        }

        /// <summary>
        /// Same steps as FixupEntregasParciales, applied to SKU lines and recorded under SKUs.
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (OrdenSKU item in e.NewItems)
                {
                    item.Orden = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (OrdenSKU item in e.OldItems)
                {
                    if (ReferenceEquals(item.Orden, this)) item.Orden = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Uses the key once it is positive and the object hash otherwise; for example, ID 8
            // gives 8. In the default unchecked context the cast keeps the low 32 bits of larger
            // keys.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Models a self-tracking partial delivery of an order, with key, audit, date, supplier-document
 * and foreign-key values, references to Orden, Proveedor and DepositoUbicacionIngreso, and a
 * collection of SKU lines. Non-key scalar setters record the previous value in the
 * ObjectChangeTracker and raise a notification that moves an unchanged entity to Modified.
 * Reference setters call fixup methods that copy the referenced object's key into the foreign-key
 * field, record the original reference and start tracking on the newly attached object. The
 * foreign-key setters in turn drop a loaded reference whose key no longer matches. While
 * data-contract deserialization runs, IsDeserializing suppresses these fixups, and once it ends,
 * tracking is switched on.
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
    public partial class OrdenEntregaParcial : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the same backing field as IDOrdenEntregaParcial; GetHashCode relies on it.
        /// </summary>
        public long ID { get { return _iDOrdenEntregaParcial; } }
        /// <summary>
        /// The key is a single column, and its name is given as a string so generic code can
        /// address it both with and without an instance.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDOrdenEntregaParcial"; } }
        public string IDPropertyName { get { return "IDOrdenEntregaParcial"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDOrdenEntregaParcial;
        [DataMember]
        public long IDOrdenEntregaParcial
        {
            get { return _iDOrdenEntregaParcial; }
            set
            {
                if (_iDOrdenEntregaParcial != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // A row loaded and tracked as Unchanged throws here, while a new row can still
                    // receive its ID. Unlike the other setters, no original value is recorded for
                    // the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDOrdenEntregaParcial' is part of the object's key and cannot be changed.");
                    _iDOrdenEntregaParcial = value;
                    OnPropertyChanged("IDOrdenEntregaParcial");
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
                    // The value held before the assignment is stored under the property's name
                    // before the field is overwritten, so the tracker sees the old value and not
                    // the new one.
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

        private DateTime? _fechaRecepcionReal;
        [DataMember]
        public DateTime? FechaRecepcionReal
        {
            get { return _fechaRecepcionReal; }
            set
            {
                if (_fechaRecepcionReal != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaRecepcionReal", _fechaRecepcionReal);
                    _fechaRecepcionReal = value;
                    OnPropertyChanged("FechaRecepcionReal");
                }
            }
        }

        private string _nroDocProveedor;
        [DataMember]
        public string NroDocProveedor
        {
            get { return _nroDocProveedor; }
            set
            {
                if (_nroDocProveedor != value)
                {
                    ChangeTracker.RecordOriginalValue("NroDocProveedor", _nroDocProveedor);
                    _nroDocProveedor = value;
                    OnPropertyChanged("NroDocProveedor");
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
                    // A loaded Proveedor whose ID differs from the new value is dropped so the
                    // reference and the key cannot disagree. Example: with IDProveedor 5 and
                    // Proveedor.IDProveedor 5, setting 7 clears Proveedor, and FixupProveedor sets
                    // the key to null through this setter. The assignment that follows then stores
                    // 7. During deserialization the check is skipped because the key and the
                    // reference arrive separately.
                    if (!IsDeserializing && Proveedor != null && Proveedor.IDProveedor != value) Proveedor = null;
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }

        private DateTime? _fechaEstimadaEntrega;
        [DataMember]
        public DateTime? FechaEstimadaEntrega
        {
            get { return _fechaEstimadaEntrega; }
            set
            {
                if (_fechaEstimadaEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEstimadaEntrega", _fechaEstimadaEntrega);
                    _fechaEstimadaEntrega = value;
                    OnPropertyChanged("FechaEstimadaEntrega");
                }
            }
        }

        private long? _iDOrden;
        [DataMember]
        public long? IDOrden
        {
            get { return _iDOrden; }
            set
            {
                if (_iDOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("IDOrden", _iDOrden);
                    // Same rule as IDProveedor: a loaded Orden with a different IDOrden is
                    // detached before the new key is stored.
                    if (!IsDeserializing && Orden != null && Orden.IDOrden != value) Orden = null;
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
                }
            }
        }

        private long? _iDDepositoUbicacionIngreso;
        [DataMember]
        public long? IDDepositoUbicacionIngreso
        {
            get { return _iDDepositoUbicacionIngreso; }
            set
            {
                if (_iDDepositoUbicacionIngreso != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoUbicacionIngreso", _iDDepositoUbicacionIngreso);
                    // Same rule for the deposit location, compared against its
                    // IDDepositoUbicacion.
                    if (!IsDeserializing && DepositoUbicacionIngreso != null && DepositoUbicacionIngreso.IDDepositoUbicacion != value) DepositoUbicacionIngreso = null;
                    _iDDepositoUbicacionIngreso = value;
                    OnPropertyChanged("IDDepositoUbicacionIngreso");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Orden _orden;
        [DataMember]
        public Orden Orden
        {
            get { return _orden; }
            set
            {
                // Compares references rather than Equals, which here is entity equality. Assigning
                // a different instance of the same order therefore still runs the fixup.
                if (!ReferenceEquals(_orden, value))
                {
                    var previousValue = _orden;
                    _orden = value;
                    // The field is set before the fixup runs, so the fixup reads the new reference
                    // through the property and receives the old one as an argument.
                    FixupOrden(previousValue);
                    // Unlike OnPropertyChanged, this does not touch the state; the entity becomes
                    // Modified through the foreign-key setter that the fixup calls.
                    OnNavigationPropertyChanged("Orden");
                }
            }
        }

        /// <summary>
        /// Has no inverse collection to maintain; FixupProveedor only synchronises IDProveedor and
        /// tracking.
        /// </summary>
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

        private DepositoUbicacion _depositoUbicacionIngreso;
        [DataMember]
        public DepositoUbicacion DepositoUbicacionIngreso
        {
            get { return _depositoUbicacionIngreso; }
            set
            {
                if (!ReferenceEquals(_depositoUbicacionIngreso, value))
                {
                    var previousValue = _depositoUbicacionIngreso;
                    _depositoUbicacionIngreso = value;
                    FixupDepositoUbicacionIngreso(previousValue);
                    OnNavigationPropertyChanged("DepositoUbicacionIngreso");
                }
            }
        }

        private TrackableCollection<OrdenEntregaParcialSKU> _sKUs;
        [DataMember]
        public TrackableCollection<OrdenEntregaParcialSKU> SKUs
        {
            get
            {
                // The collection is created on first read and subscribed to FixupSKUs, so lines
                // added to it get this entity as their parent.
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<OrdenEntregaParcialSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // Swapping the whole collection is allowed only while tracking is off or
                    // during a manual property set; otherwise it throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so only changes in
                    // the current collection reach FixupSKUs.
                    if (_sKUs != null) _sKUs.CollectionChanged -= FixupSKUs;
                    _sKUs = value;
                    if (_sKUs != null) _sKUs.CollectionChanged += FixupSKUs;
                    // No notification is raised during a manual property set.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // A new entity stays Added and a deleted one stays Deleted. Any other state becomes
            // Modified on the first scalar change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on demand and subscribed to state changes, so a Deleted transition
                // clears the references even on a fresh entity.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription follows the assigned tracker, including one assigned during
                // deserialization as a DataMember.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks; every fixup returns
        /// early while it is set.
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
            // Turning tracking on here means that later key changes throw unless the entity is
            // Added, and replacing SKUs throws unless a manual set is in progress.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the transition to Deleted clears the references; other state changes leave them
            // untouched.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Each reference is cleared through its setter, so the fixups null the matching foreign
        /// keys and remove this entity from the order's EntregasParciales.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Orden = null;
            Proveedor = null;
            DepositoUbicacionIngreso = null;
            SKUs.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupOrden(Orden previousValue)
        {
            // Skipped while deserializing because the keys and both sides of the association come
            // from the stream as they are.
            if (IsDeserializing) return;
            // The entity is removed from the previous order's collection so it is not listed under
            // two orders.
            if (previousValue != null && previousValue.EntregasParciales.Contains(this)) previousValue.EntregasParciales.Remove(this);
            if (Orden != null)
            {
                // The Contains guard keeps a single entry when the entity is already in the
                // order's collection.
                if (!Orden.EntregasParciales.Contains(this)) Orden.EntregasParciales.Add(this);
                // The key is set through its setter, so it is recorded as an original value and
                // the entity is marked Modified.
                IDOrden = Orden.IDOrden;
            }
            else
            {
                IDOrden = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original reference is the one now assigned, the change is
                // treated as undone and the record is removed. Example: A to B records A; B back
                // to A finds A stored and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Orden") && ChangeTracker.OriginalValues["Orden"] == Orden)
                    ChangeTracker.OriginalValues.Remove("Orden");
                else
                    ChangeTracker.RecordOriginalValue("Orden", previousValue);
                // A newly attached order starts tracking so its own later changes are recorded
                // too.
                if (Orden != null && !Orden.ChangeTracker.ChangeTrackingEnabled) Orden.StartTracking();
            }
        }

        private void FixupProveedor(Proveedor previousValue)
        {
            if (IsDeserializing) return;
            // Unlike FixupOrden, there is no collection on the other side to update; only the key
            // is synchronised.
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
                // Starts tracking on the attached supplier for the same reason as for Orden.
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled) Proveedor.StartTracking();
            }
        }

        private void FixupDepositoUbicacionIngreso(DepositoUbicacion previousValue)
        {
            if (IsDeserializing) return;
            if (DepositoUbicacionIngreso != null)
            {
                IDDepositoUbicacionIngreso = DepositoUbicacionIngreso.IDDepositoUbicacion;
            }
            else
            {
                IDDepositoUbicacionIngreso = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("DepositoUbicacionIngreso") && ChangeTracker.OriginalValues["DepositoUbicacionIngreso"] == DepositoUbicacionIngreso)
                    ChangeTracker.OriginalValues.Remove("DepositoUbicacionIngreso");
                else
                    ChangeTracker.RecordOriginalValue("DepositoUbicacionIngreso", previousValue);
                // Starts tracking on the attached location for the same reason as for Orden.
                if (DepositoUbicacionIngreso != null && !DepositoUbicacionIngreso.ChangeTracker.ChangeTrackingEnabled) DepositoUbicacionIngreso.StartTracking();
            }
        }

        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            // NewItems and OldItems are each checked for null, because a single notification may
            // carry only one of them.
            if (e.NewItems != null)
                foreach (OrdenEntregaParcialSKU item in e.NewItems)
                {
                    // Each added line is pointed back at this delivery, which also runs the line's
                    // own fixup.
                    item.OrdenEntregaParcial = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A line added to a tracked delivery starts tracking before its addition
                        // is recorded under "SKUs".
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (OrdenEntregaParcialSKU item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, so a line
                    // already moved to another delivery keeps its new parent.
                    if (ReferenceEquals(item.OrdenEntregaParcial, this)) item.OrdenEntregaParcial = null;
                    // Removals are recorded only while tracking is on, matching the rule for
                    // additions.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                }
        }

        #endregion

        /// <summary>
        /// Does nothing, so a delivery always passes validation.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list: no unique key beyond the ID is declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension rather than compared by
            // reference.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved rows with ID above zero hash by their ID, so ID 42 gives 42. Unsaved rows with
            // ID 0 fall back to the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

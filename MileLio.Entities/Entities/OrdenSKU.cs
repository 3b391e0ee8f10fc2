/*
 * Holds one SKU line of an order as a self-tracking entity linked to an Orden and an SKUEmpresa.
 * Scalar setters record originals and mark the entity Modified. Navigation setters run fixups that
 * maintain the order's SKUs collection, copy foreign keys and keep original-value entries in the
 * shared tracker. A foreign-key change that contradicts a loaded reference clears that reference.
 * Deserialization callbacks pause all fixup until the object graph is complete and then enable
 * tracking, and a change to the Deleted state detaches the references.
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
    public partial class OrdenSKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// The name strings must stay equal to the key property's name, IDOrdenSKU, for code that
        /// reads the key by name.
        /// </summary>
        public long ID { get { return _iDOrdenSKU; } }
        public static string StaticIDPropertyName { get { return "IDOrdenSKU"; } }
        public string IDPropertyName { get { return "IDOrdenSKU"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDOrdenSKU;
        [DataMember]
        public long IDOrdenSKU
        {
            get { return _iDOrdenSKU; }
            set
            {
                if (_iDOrdenSKU != value)
                {
                    // Key changes are refused for a tracked entity unless its state is Added; the
                    // key change is not recorded as an original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDOrdenSKU' is part of the object's key and cannot be changed.");
                    _iDOrdenSKU = value;
                    OnPropertyChanged("IDOrdenSKU");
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
                    // Recording precedes assignment so the tracker captures the previous value;
                    // unchanged assignments are filtered out above.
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

        private long _iDOrden;
        [DataMember]
        public long IDOrden
        {
            get { return _iDOrden; }
            set
            {
                if (_iDOrden != value)
                {
                    ChangeTracker.RecordOriginalValue("IDOrden", _iDOrden);
                    // A loaded Orden with a different IDOrden is set to null, which runs
                    // FixupOrden and removes this line from that order's SKUs; the new key is then
                    // stored as given.
                    if (!IsDeserializing && Orden != null && Orden.IDOrden != value) Orden = null;
                    _iDOrden = value;
                    OnPropertyChanged("IDOrden");
                }
            }
        }

        private double? _cantidad;
        [DataMember]
        public double? Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    // Nullable comparison treats null and 0 as different, so clearing a quantity
                    // of 0 counts as a change.
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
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
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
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
                if (!ReferenceEquals(_orden, value))
                {
                    // The new Orden is stored before FixupOrden so that, when the fixup assigns
                    // IDOrden, the setter finds a matching reference and does not clear it again.
                    var previousValue = _orden;
                    _orden = value;
                    FixupOrden(previousValue);
                    OnNavigationPropertyChanged("Orden");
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

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Only Unchanged or Modified entities become Modified here; Added and Deleted keep their
        /// state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                if (_changeTracker == null)
                {
                    // The tracker is made on first access and immediately subscribed for Deleted
                    // handling.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers moves the subscription, so only the current tracker can clear
                // this entity's references.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While set, foreign-key setters do not clear references and fixups return at once, so
            // the serialized values are restored as they were.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled after every deserialization.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted detaches Orden and SKUEmpresa through their setters.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Orden = null;
            SKUEmpresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupOrden(Orden previousValue)
        {
            if (IsDeserializing) return;
            // The line leaves the previous order's SKUs before joining the new one, so it never
            // stays in both collections.
            if (previousValue != null && previousValue.SKUs.Contains(this)) previousValue.SKUs.Remove(this);
            if (Orden != null)
            {
                if (!Orden.SKUs.Contains(this)) Orden.SKUs.Add(this);
                // Setting Orden to null skips this block, so IDOrden keeps its old value.
                IDOrden = Orden.IDOrden;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the stored original removes the entry, otherwise the previous order
                // is recorded: A to B records A, and B back to A removes it. A new order not yet
                // tracking is started.
                if (ChangeTracker.OriginalValues.ContainsKey("Orden") && ChangeTracker.OriginalValues["Orden"] == Orden)
                    ChangeTracker.OriginalValues.Remove("Orden");
                else
                    ChangeTracker.RecordOriginalValue("Orden", previousValue);
                if (Orden != null && !Orden.ChangeTracker.ChangeTrackingEnabled) Orden.StartTracking();
            }
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // SKUEmpresa gets only a key copy; no collection on it is touched, and null leaves
            // IDSKUEmpresa unchanged.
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

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Positive keys hash as their int cast, so 7 hashes to 7; an unsaved entity with key 0
            // uses the reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

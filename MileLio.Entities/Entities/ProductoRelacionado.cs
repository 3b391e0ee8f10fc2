/*
 * Holds one link between an origin product and a destination product, keyed by both product IDs,
 * with audit fields and change-tracking state. Every primitive setter ends in OnPropertyChanged,
 * which marks the entity Modified unless it is Added or Deleted, and the audit setters first hand
 * the old value to the ChangeTracker. Assigning either navigation property runs a fixup that moves
 * this link between the products' origin or destination collections, copies the product's ID into
 * the matching key, and records the previous product as an original value. Fixups are skipped
 * while deserializing until OnDeserialized switches tracking on, and a change to Deleted clears
 * both navigations.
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
    public partial class ProductoRelacionado : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes only the origin product's ID, so Equals and GetHashCode see links that share
        /// an origin the same way.
        /// </summary>
        public long ID { get { return _iDProductoOrigen; } }
        public static string StaticIDPropertyName { get { return "IDProductoOrigen"; } }
        public string IDPropertyName { get { return "IDProductoOrigen"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return false; } }

        private long _iDProductoOrigen;
        [DataMember]
        public long IDProductoOrigen
        {
            get { return _iDProductoOrigen; }
            set
            {
                if (_iDProductoOrigen != value)
                {
                    // Key values may change only while tracking is off or the entity is still
                    // Added; otherwise any different value throws, including one copied in by
                    // FixupProductoOrigen.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDProductoOrigen' is part of the object's key and cannot be changed.");
                    _iDProductoOrigen = value;
                    OnPropertyChanged("IDProductoOrigen");
                }
            }
        }

        private long _iDProductoDestino;
        [DataMember]
        public long IDProductoDestino
        {
            get { return _iDProductoDestino; }
            set
            {
                if (_iDProductoDestino != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDProductoDestino' is part of the object's key and cannot be changed.");
                    _iDProductoDestino = value;
                    OnPropertyChanged("IDProductoDestino");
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
                    // The old value is recorded before the field is overwritten so the tracker
                    // keeps what was there prior to this change.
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

        #endregion
        #region Navigation Properties

        private Producto _productoOrigen;
        [DataMember]
        public Producto ProductoOrigen
        {
            get { return _productoOrigen; }
            set
            {
                // Reference comparison lets a different instance with equal IDs still trigger a
                // fixup, while reassigning the same instance does nothing.
                if (!ReferenceEquals(_productoOrigen, value))
                {
                    var previousValue = _productoOrigen;
                    _productoOrigen = value;
                    // The field is assigned before the fixup because the fixup reads
                    // ProductoOrigen as the new value and gets the old one only through
                    // previousValue.
                    FixupProductoOrigen(previousValue);
                    OnNavigationPropertyChanged("ProductoOrigen");
                }
            }
        }

        private Producto _productoDestino;
        [DataMember]
        public Producto ProductoDestino
        {
            get { return _productoDestino; }
            set
            {
                if (!ReferenceEquals(_productoDestino, value))
                {
                    var previousValue = _productoDestino;
                    _productoDestino = value;
                    FixupProductoDestino(previousValue);
                    OnNavigationPropertyChanged("ProductoDestino");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Marks the entity Modified on any primitive change, but leaves Added and Deleted in place
        /// so a new or removed entity keeps its pending operation.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only raises the event; a navigation change alters state only through the key it copies
        /// in the fixup.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Subscribers attach through the interface to a private event, so only this class can
        /// raise it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily so every access path, including setters that run before any
                // tracker is assigned, has one to record into, with the delete handler attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the delete handler from the old tracker to the new one, so a tracker
                // assigned by deserialization also clears navigations on delete.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True between OnDeserializing and OnDeserialized; the fixups check it so that collections
        /// on half-built products are left alone.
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
            // Tracking starts only after the whole object has been read, so values set during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing both navigations runs their fixups, which take this link out of both
            // products' collections.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            ProductoOrigen = null;
            ProductoDestino = null;
        }

        #endregion
        #region Association Fixup

        private void FixupProductoOrigen(Producto previousValue)
        {
            // During deserialization the serialized collections and keys are kept exactly as read.
            if (IsDeserializing) return;
            // The Contains checks keep the collections free of duplicates and avoid removing what
            // is not there.
            if (previousValue != null && previousValue.ProductosRelacionadosOrigen.Contains(this)) previousValue.ProductosRelacionadosOrigen.Remove(this);
            if (ProductoOrigen != null)
            {
                if (!ProductoOrigen.ProductosRelacionadosOrigen.Contains(this)) ProductoOrigen.ProductosRelacionadosOrigen.Add(this);
                // Copies the product's key into this link; on a tracked entity that is not Added
                // this throws if the product's ID differs from the stored one.
                IDProductoOrigen = ProductoOrigen.IDProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original drops the entry: changing A to B records A,
                // and changing B back to A finds A stored and removes it, so the link no longer
                // shows a change.
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoOrigen") && ChangeTracker.OriginalValues["ProductoOrigen"] == ProductoOrigen)
                    ChangeTracker.OriginalValues.Remove("ProductoOrigen");
                else
                    ChangeTracker.RecordOriginalValue("ProductoOrigen", previousValue);
                // A product newly attached to a tracked link starts tracking too, so both sides
                // record later changes.
                if (ProductoOrigen != null && !ProductoOrigen.ChangeTracker.ChangeTrackingEnabled) ProductoOrigen.StartTracking();
            }
        }

        private void FixupProductoDestino(Producto previousValue)
        {
            if (IsDeserializing) return;
            // Same fixup as for the origin, applied to the destination side and its collection.
            if (previousValue != null && previousValue.ProductosRelacionadosDestino.Contains(this)) previousValue.ProductosRelacionadosDestino.Remove(this);
            if (ProductoDestino != null)
            {
                if (!ProductoDestino.ProductosRelacionadosDestino.Contains(this)) ProductoDestino.ProductosRelacionadosDestino.Add(this);
                IDProductoDestino = ProductoDestino.IDProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoDestino") && ChangeTracker.OriginalValues["ProductoDestino"] == ProductoDestino)
                    ChangeTracker.OriginalValues.Remove("ProductoDestino");
                else
                    ChangeTracker.RecordOriginalValue("ProductoDestino", previousValue);
                if (ProductoDestino != null && !ProductoDestino.ChangeTracker.ChangeTrackingEnabled) ProductoDestino.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // No unique keys are declared; callers get null rather than an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is truncated to int as the hash; an unsaved link with ID 0 falls back
            // to the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

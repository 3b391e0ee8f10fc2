/*
 * Stores a key, creation and modification audit values and optional links to a ProductoEmpresa and
 * a Proveedor, and reports every edit to a lazily created ObjectChangeTracker. Primitive setters
 * pass the old value to RecordOriginalValue, store the new one and call OnPropertyChanged, which
 * sets Modified unless the object is Added or Deleted. Each navigation setter runs its own method
 * that copies the related key into the foreign key. The ProductoEmpresa side also keeps the
 * product's PreciosProveedores collection in step, while the Proveedor side changes only
 * IDProveedor. Deserialization pauses that linking, and a move to Deleted clears both links.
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
    public partial class PrecioProveedor : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the key's backing field, so it stays 0 until IDPrecioProveedor is assigned;
        /// GetHashCode branches on that.
        /// </summary>
        public long ID { get { return _iDPrecioProveedor; } }
        public static string StaticIDPropertyName { get { return "IDPrecioProveedor"; } }
        public string IDPropertyName { get { return "IDPrecioProveedor"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPrecioProveedor;
        [DataMember]
        public long IDPrecioProveedor
        {
            get { return _iDPrecioProveedor; }
            set
            {
                if (_iDPrecioProveedor != value)
                {
                    // A key change throws once tracking is on, unless the object is still Added.
                    // No original value is recorded for the key, unlike every other setter here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPrecioProveedor' is part of the object's key and cannot be changed.");
                    _iDPrecioProveedor = value;
                    OnPropertyChanged("IDPrecioProveedor");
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
                    // The old value goes to RecordOriginalValue before it is overwritten, and
                    // OnPropertyChanged runs last so handlers see the new value.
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
                // With long? the != test treats null and 0 as different values, so null to 0 is
                // recorded and marks the object Modified.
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

        private long? _iDProductoEmpresa;
        [DataMember]
        public long? IDProductoEmpresa
        {
            get { return _iDProductoEmpresa; }
            set
            {
                if (_iDProductoEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProductoEmpresa", _iDProductoEmpresa);
                    // A product reference whose key differs from the new value is dropped. Its
                    // FixupProductoEmpresa removes this row from PreciosProveedores and re-enters
                    // this setter with null. Example: field 5, product 5, set 7: 5 is recorded,
                    // the nested call records 5 and stores null, then 7 is stored. During
                    // deserialization the reference is left alone.
                    if (!IsDeserializing && ProductoEmpresa != null && ProductoEmpresa.IDProductoEmpresa != value) ProductoEmpresa = null;
                    _iDProductoEmpresa = value;
                    OnPropertyChanged("IDProductoEmpresa");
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
                    // Same rule for the supplier. Dropping Proveedor re-enters this setter with
                    // null through FixupProveedor before the new key is stored, but no collection
                    // is touched.
                    if (!IsDeserializing && Proveedor != null && Proveedor.IDProveedor != value) Proveedor = null;
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ProductoEmpresa _productoEmpresa;
        [DataMember]
        public ProductoEmpresa ProductoEmpresa
        {
            get { return _productoEmpresa; }
            set
            {
                // Only another instance counts as a change. The field is set before
                // FixupProductoEmpresa, which reads the new value through the property and takes
                // the old one as an argument.
                if (!ReferenceEquals(_productoEmpresa, value))
                {
                    var previousValue = _productoEmpresa;
                    _productoEmpresa = value;
                    FixupProductoEmpresa(previousValue);
                    // OnNavigationPropertyChanged only raises the event. Any move to Modified
                    // comes from the foreign-key assignment inside FixupProductoEmpresa.
                    OnNavigationPropertyChanged("ProductoEmpresa");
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
                // The same pattern as ProductoEmpresa: assign first, then FixupProveedor with the
                // previous instance, then notify.
                if (!ReferenceEquals(_proveedor, value))
                {
                    var previousValue = _proveedor;
                    _proveedor = value;
                    FixupProveedor(previousValue);
                    OnNavigationPropertyChanged("Proveedor");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are preserved, so a new row stays Added through its edits and a
            // deleted row does not become Modified.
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
                // Built on first access and wired to HandleObjectStateChanging, so every tracker
                // this object creates reports state changes back to it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is taken off the outgoing tracker before it is attached to the
                // incoming one, so only the current tracker can trigger ClearNavigationProperties.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set only between the two serialization callbacks. While it is true, the key setters and
        /// both linking methods leave references and collections as the serializer delivered them.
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
            // Tracking is switched on only after all members have been read.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted is acted on; every other state change leaves the links alone.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment runs its linking method: the row leaves the product's
            // PreciosProveedores, and both IDProductoEmpresa and IDProveedor become null.
            ProductoEmpresa = null;
            Proveedor = null;
        }

        #endregion
        #region Association Fixup

        private void FixupProductoEmpresa(ProductoEmpresa previousValue)
        {
            // During deserialization both ends of the link come from the data, so nothing is
            // adjusted.
            if (IsDeserializing) return;
            // The row is removed from the previous product first, so a row moved between products
            // is never in two collections.
            if (previousValue != null && previousValue.PreciosProveedores.Contains(this)) previousValue.PreciosProveedores.Remove(this);
            if (ProductoEmpresa != null)
            {
                // The Contains check keeps a single entry when the same product is assigned again.
                if (!ProductoEmpresa.PreciosProveedores.Contains(this)) ProductoEmpresa.PreciosProveedores.Add(this);
                IDProductoEmpresa = ProductoEmpresa.IDProductoEmpresa;
            }
            else
            {
                // Dropping the product also nulls its foreign key, keeping IDProductoEmpresa
                // consistent with the reference.
                IDProductoEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original removes the record instead of adding one: A
                // to B records A, and B back to A deletes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoEmpresa") && ChangeTracker.OriginalValues["ProductoEmpresa"] == ProductoEmpresa)
                    ChangeTracker.OriginalValues.Remove("ProductoEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("ProductoEmpresa", previousValue);
                // A linked product that is not yet tracked is started, so it is tracked from the
                // moment it is attached.
                if (ProductoEmpresa != null && !ProductoEmpresa.ChangeTracker.ChangeTrackingEnabled) ProductoEmpresa.StartTracking();
            }
        }

        private void FixupProveedor(Proveedor previousValue)
        {
            if (IsDeserializing) return;
            // Unlike FixupProductoEmpresa, this method updates no collection on Proveedor, neither
            // the old one nor the new one; only IDProveedor follows the reference.
            if (Proveedor != null)
            {
                IDProveedor = Proveedor.IDProveedor;
            }
            else
            {
                // A null supplier clears IDProveedor, so the key never outlives the reference
                // outside deserialization.
                IDProveedor = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as for the product: setting the supplier back to its recorded
                // original removes the stored entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Proveedor") && ChangeTracker.OriginalValues["Proveedor"] == Proveedor)
                    ChangeTracker.OriginalValues.Remove("Proveedor");
                else
                    ChangeTracker.RecordOriginalValue("Proveedor", previousValue);
                // A newly linked supplier with tracking off is started, matching the product side.
                if (Proveedor != null && !Proveedor.ChangeTracker.ChangeTrackingEnabled) Proveedor.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must test for null before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension; GetHashCode below depends only
            // on the key.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Unkeyed objects use the reference hash, so the hash changes once a key is set. The
            // unchecked cast keeps the low 32 bits, so key 4294967297 hashes as 1.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

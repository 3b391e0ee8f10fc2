/*
 * Holds one restriction attached to a product, with a single numeric key, audit fields, a product
 * foreign key and change-tracking state. Primitive setters record the old value where needed and
 * end in OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted. The
 * Producto navigation and the IDProducto foreign key are kept in step from both sides: setting the
 * product copies its ID and moves this restriction between Restricciones collections, while
 * setting a different ID detaches a product whose ID no longer matches. Fixups are skipped during
 * deserialization, tracking is switched on afterwards, and a change to Deleted clears the
 * navigation.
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
    public partial class ProductoRestriccion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the single key IDProdRestriccion, which Equals and GetHashCode rely on.
        /// </summary>
        public long ID { get { return _iDProdRestriccion; } }
        public static string StaticIDPropertyName { get { return "IDProdRestriccion"; } }
        public string IDPropertyName { get { return "IDProdRestriccion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDProdRestriccion;
        [DataMember]
        public long IDProdRestriccion
        {
            get { return _iDProdRestriccion; }
            set
            {
                if (_iDProdRestriccion != value)
                {
                    // Once tracking is on and the entity is not Added, a different key value
                    // throws instead of being stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDProdRestriccion' is part of the object's key and cannot be changed.");
                    _iDProdRestriccion = value;
                    OnPropertyChanged("IDProdRestriccion");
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

        private long _iDProducto;
        [DataMember]
        public long IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                    // The old foreign key is recorded before the navigation is touched, so it is
                    // kept even when the product is detached below.
                    ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    // A product whose own ID differs from the new key is detached; that fixup runs
                    // with Producto already null, so it does not write IDProducto back. Setting
                    // the key to the attached product's ID keeps it.
                    if (!IsDeserializing && Producto != null && Producto.IDProducto != value) Producto = null;
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Producto _producto;
        [DataMember]
        public Producto Producto
        {
            get { return _producto; }
            set
            {
                if (!ReferenceEquals(_producto, value))
                {
                    var previousValue = _producto;
                    _producto = value;
                    // The fixup runs after the field holds the new product; it sets IDProducto to
                    // the product's ID, and the setter above then sees a matching product and does
                    // not detach it.
                    FixupProducto(previousValue);
                    OnNavigationPropertyChanged("Producto");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted entities keep their state so their pending insert or delete is not
            // turned into an update.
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
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The delete handler is unhooked from the old tracker and hooked to the new one,
                // so only the current tracker can clear the navigation.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are read so FixupProducto and the IDProducto setter leave the
            // incoming graph as serialized.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on only after all values are in place, so loading does not record
            // changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing Producto on delete runs the fixup, which takes this restriction out of the
            // product's Restricciones.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Producto = null;
        }

        #endregion
        #region Association Fixup

        private void FixupProducto(Producto previousValue)
        {
            // While deserializing, the product's collection and this foreign key are left as read.
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.Restricciones.Contains(this)) previousValue.Restricciones.Remove(this);
            if (Producto != null)
            {
                if (!Producto.Restricciones.Contains(this)) Producto.Restricciones.Add(this);
                // Copies the attached product's key into the foreign key, recording the old key
                // and marking the entity Modified unless it is Added or Deleted.
                IDProducto = Producto.IDProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the product back to the recorded original removes the entry, so a change
                // from A to B and back to A leaves no original value for Producto.
                if (ChangeTracker.OriginalValues.ContainsKey("Producto") && ChangeTracker.OriginalValues["Producto"] == Producto)
                    ChangeTracker.OriginalValues.Remove("Producto");
                else
                    ChangeTracker.RecordOriginalValue("Producto", previousValue);
                // Attaching an untracked product to a tracked restriction starts tracking on the
                // product as well.
                if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled) Producto.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // This entity declares no unique keys and returns null rather than an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved restrictions hash by their truncated key; one with ID 0 or below uses the
            // reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

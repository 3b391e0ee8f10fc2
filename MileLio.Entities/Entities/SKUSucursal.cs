/*
 * Represents the link between an SKUEmpresa and a Sucursal as a self-tracking entity, in which
 * each property change is logged in its ObjectChangeTracker and also raised as PropertyChanged.
 * Scalar setters keep the first original value and move the state from Unchanged to Modified. The
 * navigation setters run fixups that copy the related key into IDSKUEmpresa or IDSucursal and keep
 * the parent's Sucursales collection in step. While deserialization runs, IsDeserializing
 * suppresses fixups, and OnDeserialized then turns tracking on. Moving to Deleted clears both
 * references through the tracker's ObjectStateChanging event.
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
    public partial class SKUSucursal : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Same value as IDSKUSucursal, and GetHashCode relies on it.
        /// </summary>
        public long ID { get { return _iDSKUSucursal; } }
        public static string StaticIDPropertyName { get { return "IDSKUSucursal"; } }
        public string IDPropertyName { get { return "IDSKUSucursal"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDSKUSucursal;
        [DataMember]
        public long IDSKUSucursal
        {
            get { return _iDSKUSucursal; }
            set
            {
                if (_iDSKUSucursal != value)
                {
                    // The key can change only while tracking is off or the entity is still Added.
                    // A new tracker starts as Added, so a new row can take its ID, but a tracked
                    // Unchanged or Modified row throws. No original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSKUSucursal' is part of the object's key and cannot be changed.");
                    _iDSKUSucursal = value;
                    OnPropertyChanged("IDSKUSucursal");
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
                    // RecordOriginalValue keeps only the first value. For example, changing 5 to 7
                    // and then to 9 leaves 5 in OriginalValues. Nothing is recorded while tracking
                    // is off or the state is Added.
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
                    // A loaded SKUEmpresa whose key differs from the new value is dropped so that
                    // the reference and the foreign key agree. The assignment runs
                    // FixupSKUEmpresa, which removes this entity from the old parent's Sucursales.
                    // During deserialization the reference is left as it was read.
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        private long _iDSucursal;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Same rule as for IDSKUEmpresa: a mismatched Sucursal reference is cleared
                    // before the new key is stored.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private SKUEmpresa _sKUEmpresa;
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                // The comparison is by reference, so assigning the instance already held skips the
                // fixup and the notification.
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    FixupSKUEmpresa(previousValue);
                    // A navigation notification never changes the state. Any move to Modified
                    // comes from the key setter that the fixup calls.
                    OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }

        private Sucursal _sucursal;
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = _sucursal;
                    _sucursal = value;
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, and Unchanged or Modified becomes Modified. The State
            // setter ignores the assignment while tracking is off.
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
                // The tracker is created lazily, with the default state Added and tracking off,
                // and its state-change event is wired here.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is detached from the replaced tracker, so that tracker's later move
                // to Deleted no longer clears this entity's references.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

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
            // Tracking is switched on only once every member has been read, so the values set
            // during deserialization record nothing.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // The event fires before the new state is stored, so the fixups run by clearing the
            // references still see the previous state when they record original values.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            SKUEmpresa = null;
            Sucursal = null;
        }

        #endregion
        #region Association Fixup

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // The entity is moved from the previous parent's Sucursales to the new parent's
            // collection, and then the parent's key is copied.
            if (previousValue != null && previousValue.Sucursales.Contains(this)) previousValue.Sucursales.Remove(this);
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.Sucursales.Contains(this)) SKUEmpresa.Sucursales.Add(this);
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the value recorded as original, the record is
                // removed. For example, A to B and back to A leaves no entry. The == test compares
                // objects by reference.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                // A related entity reached by assignment starts tracking too, so that its own
                // later changes are recorded.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // The key is copied from Sucursal, but unlike FixupSKUEmpresa no collection on the
            // Sucursal side is touched.
            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must test for null.
        /// </summary>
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
            // An unsaved entity with ID 0 hashes by object identity, so its hash changes once a
            // key is assigned. In the default unchecked context, an ID above int.MaxValue is
            // truncated; for example, 4294967297 hashes as 1.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

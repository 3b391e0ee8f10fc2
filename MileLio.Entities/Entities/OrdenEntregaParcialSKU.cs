/*
 * Holds one SKU line of a partial delivery order as a self-tracking entity. Scalar setters record
 * the prior value in the ObjectChangeTracker and flag the entity Modified. Navigation setters call
 * a fixup method that keeps the parent's SKUs collection, the foreign-key fields and the tracker's
 * original values in step. Foreign-key setters and fixups call each other, so each navigation
 * setter writes its field before its fixup runs. During data-contract deserialization
 * IsDeserializing suppresses fixup; OnDeserializedMethod then switches tracking on, and a later
 * move to Deleted detaches both references.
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
    public partial class OrdenEntregaParcialSKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes the key value to generic code, while the static and instance name properties
        /// return the key property's name as a string; renaming IDOrdenEntregaParcialSKU means
        /// updating both strings.
        /// </summary>
        public long ID { get { return _iDOrdenEntregaParcialSKU; } }
        public static string StaticIDPropertyName { get { return "IDOrdenEntregaParcialSKU"; } }
        public string IDPropertyName { get { return "IDOrdenEntregaParcialSKU"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDOrdenEntregaParcialSKU;
        [DataMember]
        public long IDOrdenEntregaParcialSKU
        {
            get { return _iDOrdenEntregaParcialSKU; }
            set
            {
                if (_iDOrdenEntregaParcialSKU != value)
                {
                    // Once tracking is enabled, only an Added entity may take a new key; an
                    // Unchanged or Modified one throws here. Unlike the other setters, no original
                    // value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDOrdenEntregaParcialSKU' is part of the object's key and cannot be changed.");
                    _iDOrdenEntregaParcialSKU = value;
                    OnPropertyChanged("IDOrdenEntregaParcialSKU");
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
                    // The old value is recorded before the field is overwritten; because of the
                    // equality check, assigning the same value records nothing and raises no
                    // event.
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

        private long _cantEntregada;
        [DataMember]
        public long CantEntregada
        {
            get { return _cantEntregada; }
            set
            {
                if (_cantEntregada != value)
                {
                    ChangeTracker.RecordOriginalValue("CantEntregada", _cantEntregada);
                    _cantEntregada = value;
                    OnPropertyChanged("CantEntregada");
                }
            }
        }

        private long _iDEntregaParcial;
        [DataMember]
        public long IDEntregaParcial
        {
            get { return _iDEntregaParcial; }
            set
            {
                if (_iDEntregaParcial != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntregaParcial", _iDEntregaParcial);
                    // If a loaded parent no longer matches the new key, the reference is dropped
                    // first; that assignment runs FixupOrdenEntregaParcial, which removes this
                    // line from the old parent's SKUs. Skipped while deserializing, because
                    // members may arrive in any order.
                    if (!IsDeserializing && OrdenEntregaParcial != null && OrdenEntregaParcial.IDOrdenEntregaParcial != value) OrdenEntregaParcial = null;
                    _iDEntregaParcial = value;
                    OnPropertyChanged("IDEntregaParcial");
                }
            }
        }

        private long _cantEstimada;
        [DataMember]
        public long CantEstimada
        {
            get { return _cantEstimada; }
            set
            {
                if (_cantEstimada != value)
                {
                    ChangeTracker.RecordOriginalValue("CantEstimada", _cantEstimada);
                    _cantEstimada = value;
                    OnPropertyChanged("CantEstimada");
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

        private OrdenEntregaParcial _ordenEntregaParcial;
        [DataMember]
        public OrdenEntregaParcial OrdenEntregaParcial
        {
            get { return _ordenEntregaParcial; }
            set
            {
                if (!ReferenceEquals(_ordenEntregaParcial, value))
                {
                    // The field is written before the fixup because the fixup copies the parent's
                    // key into IDEntregaParcial, and that setter compares against the current
                    // reference. Were the old parent still in place, the new key would not match
                    // it and the reference would be cleared. ReferenceEquals makes reassigning the
                    // same object a no-op.
                    var previousValue = _ordenEntregaParcial;
                    _ordenEntregaParcial = value;
                    FixupOrdenEntregaParcial(previousValue);
                    OnNavigationPropertyChanged("OrdenEntregaParcial");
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
        /// Scalar changes move an entity to Modified unless it is Added or Deleted;
        /// OnNavigationPropertyChanged only raises the event and leaves the state alone.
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
                    // Created lazily on first access and subscribed at once, so a later move to
                    // Deleted clears the navigation references.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler follows the tracker: the old tracker is unsubscribed so it no longer
                // clears this entity, and a deserialized or assigned tracker gets wired up.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before members are read, so setters skip fixup and foreign-key-driven
            // clearing while a key and its reference are still arriving.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Deserialized entities come back with tracking on, so later edits are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted matters; clearing the references takes this line out of its
            // parent's SKUs collection.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            OrdenEntregaParcial = null;
            SKUEmpresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupOrdenEntregaParcial(OrdenEntregaParcial previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.SKUs.Contains(this)) previousValue.SKUs.Remove(this);
            if (OrdenEntregaParcial != null)
            {
                // The Contains checks prevent a duplicate entry if the collection already holds
                // this line. Copying the parent's key afterwards keeps IDEntregaParcial consistent
                // with the reference.
                if (!OrdenEntregaParcial.SKUs.Contains(this)) OrdenEntregaParcial.SKUs.Add(this);
                IDEntregaParcial = OrdenEntregaParcial.IDOrdenEntregaParcial;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the value stored as original, that entry is removed;
                // otherwise the previous reference is recorded. Parent A replaced by B records A,
                // and setting A back removes the entry. A related entity not yet tracking is then
                // started.
                if (ChangeTracker.OriginalValues.ContainsKey("OrdenEntregaParcial") && ChangeTracker.OriginalValues["OrdenEntregaParcial"] == OrdenEntregaParcial)
                    ChangeTracker.OriginalValues.Remove("OrdenEntregaParcial");
                else
                    ChangeTracker.RecordOriginalValue("OrdenEntregaParcial", previousValue);
                if (OrdenEntregaParcial != null && !OrdenEntregaParcial.ChangeTracker.ChangeTrackingEnabled) OrdenEntregaParcial.StartTracking();
            }
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // Only the key is synced for SKUEmpresa: no collection on the SKU side is updated, and
            // clearing the reference leaves IDSKUEmpresa as it was.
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
            // Returns null, so callers get null rather than an empty list when asking for unique
            // keys.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved entities hash by their key cast to int: key 42 gives 42, and a key above
            // int.MaxValue wraps in the default unchecked context. Key 0 falls back to the
            // reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

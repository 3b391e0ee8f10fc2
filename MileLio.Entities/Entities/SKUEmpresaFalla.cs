/*
 * Holds one link between a SKU record and a goods fault as a serializable, self-tracking entity.
 * Primitive setters report old values to ObjectChangeTracker and mark the entity Modified, while
 * the two key setters refuse changes once tracking is on and the entity is not Added. Assigning
 * either navigation property runs a fixup that copies the related entity's identifier into the
 * matching key. The SKUEmpresa fixup also moves this entity between the parents' Fallas
 * collections. IsDeserializing turns fixups off until deserialization finishes, which then enables
 * tracking. Moving the tracker to Deleted clears both navigations.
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
    public partial class SKUEmpresaFalla : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the IDFallaMercaderia field, so that value is also the one GetHashCode uses.
        /// </summary>
        public long ID { get { return _iDFallaMercaderia; } }
        public static string StaticIDPropertyName { get { return "IDFallaMercaderia"; } }
        public string IDPropertyName { get { return "IDFallaMercaderia"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return false; } }

        private long _iDFallaMercaderia;
        [DataMember]
        public long IDFallaMercaderia
        {
            get { return _iDFallaMercaderia; }
            set
            {
                if (_iDFallaMercaderia != value)
                {
                    // With tracking on, a key may change only while the entity is Added; otherwise
                    // the exception is thrown before the field, the tracker or any listener is
                    // touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDFallaMercaderia' is part of the object's key and cannot be changed.");
                    _iDFallaMercaderia = value;
                    OnPropertyChanged("IDFallaMercaderia");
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
                    // FixupSKUEmpresa writes this key, so on a tracked entity that is not Added,
                    // assigning an SKUEmpresa whose IDSKUEmpresa differs throws here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSKUEmpresa' is part of the object's key and cannot be changed.");
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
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
                    // The old value goes to the tracker before the field is overwritten; assigning
                    // an equal value skips recording and notification entirely.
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

        private double? _cantidad;
        [DataMember]
        public double? Cantidad
        {
            get { return _cantidad; }
            set
            {
                // Lifted comparison: null against any number counts as a change, and null against
                // null does not.
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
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
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    // The previous reference is kept so the fixup can detach this entity from the
                    // old parent.
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    FixupSKUEmpresa(previousValue);
                    // Navigation changes only notify; the state becomes Modified only if the
                    // fixup's key assignment actually changes a value.
                    OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }

        private FallaMercaderia _fallaMercaderia;
        [DataMember]
        public FallaMercaderia FallaMercaderia
        {
            get { return _fallaMercaderia; }
            set
            {
                if (!ReferenceEquals(_fallaMercaderia, value))
                {
                    var previousValue = _fallaMercaderia;
                    _fallaMercaderia = value;
                    FixupFallaMercaderia(previousValue);
                    OnNavigationPropertyChanged("FallaMercaderia");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left alone, so a new or removed entity is not turned into
            // Modified; every other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The public event is an explicit interface member, so listeners must subscribe through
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
                // The tracker is created on first access and hooked at once, so the delete
                // handling works even if no tracker was ever assigned.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker first stops a replaced tracker from still clearing
                // this entity's navigations.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, both fixups return at once, so data members can be filled in
            // any order.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // From here on the key guards apply and the fixups record original values.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing the navigations runs both fixups, which takes this entity out of
            // SKUEmpresa.Fallas; both key values stay as they were.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            SKUEmpresa = null;
            FallaMercaderia = null;
        }

        #endregion
        #region Association Fixup

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // Removing from the old parent first means that moving between two SKUEmpresa
            // instances leaves the entity only in the new one's Fallas.
            if (previousValue != null && previousValue.Fallas.Contains(this)) previousValue.Fallas.Remove(this);
            if (SKUEmpresa != null)
            {
                // The Contains check prevents a duplicate entry when the collection side has
                // already added this entity.
                if (!SKUEmpresa.Fallas.Contains(this)) SKUEmpresa.Fallas.Add(this);
                // Setting the navigation to null leaves IDSKUEmpresa at its last value.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference equals the recorded original, the change has been undone,
                // so the entry is dropped. Example: A to B records A, and B back to A removes the
                // entry.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                // A newly attached parent that is not yet tracked is started so its later changes
                // are recorded too.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        private void FixupFallaMercaderia(FallaMercaderia previousValue)
        {
            if (IsDeserializing) return;
            if (FallaMercaderia != null)
            {
                // The key is taken from IDFallaSKU on the fault entity. No collection on that side
                // is updated, and a null assignment leaves the key unchanged.
                IDFallaMercaderia = FallaMercaderia.IDFallaSKU;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FallaMercaderia") && ChangeTracker.OriginalValues["FallaMercaderia"] == FallaMercaderia)
                    ChangeTracker.OriginalValues.Remove("FallaMercaderia");
                else
                    ChangeTracker.RecordOriginalValue("FallaMercaderia", previousValue);
                if (FallaMercaderia != null && !FallaMercaderia.ChangeTracker.ChangeTrackingEnabled) FallaMercaderia.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Callers receive null rather than an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // With a positive ID the hash is that ID (ID 42 gives 42); otherwise the object hash
            // is used, so the value changes once an ID is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

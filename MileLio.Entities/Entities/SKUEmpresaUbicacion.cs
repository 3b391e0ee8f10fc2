/*
 * Holds the quantity of a SKU stored at one warehouse location as a serializable, self-tracking
 * entity. Setters give old values to ObjectChangeTracker and mark the entity Modified. Only
 * IDSKUEmpresaUbicacion is guarded as a key. The foreign keys and navigations are kept in step in
 * both directions. Setting IDUbicacion or IDSKUEmpresa drops a loaded navigation whose identifier
 * no longer matches. Assigning a navigation copies its identifier back through the fixups.
 * IsDeserializing switches this syncing off until deserialization completes, and moving to Deleted
 * clears both navigations.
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
    public partial class SKUEmpresaUbicacion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDSKUEmpresaUbicacion; } }
        public static string StaticIDPropertyName { get { return "IDSKUEmpresaUbicacion"; } }
        public string IDPropertyName { get { return "IDSKUEmpresaUbicacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        /// <summary>
        /// Unlike the static ID metadata, this entity reports a single-column key through both the
        /// static and the instance property.
        /// </summary>
        public bool HasOnePropertyID { get { return true; } }

        private long _iDSKUEmpresaUbicacion;
        [DataMember]
        public long IDSKUEmpresaUbicacion
        {
            get { return _iDSKUEmpresaUbicacion; }
            set
            {
                if (_iDSKUEmpresaUbicacion != value)
                {
                    // With tracking on, the key may change only while the entity is Added;
                    // otherwise the exception leaves the field and the tracker untouched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSKUEmpresaUbicacion' is part of the object's key and cannot be changed.");
                    _iDSKUEmpresaUbicacion = value;
                    OnPropertyChanged("IDSKUEmpresaUbicacion");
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
                    // The previous value is recorded before assignment; equal values skip both
                    // recording and notification.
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

        private long _iDUbicacion;
        [DataMember]
        public long IDUbicacion
        {
            get { return _iDUbicacion; }
            set
            {
                if (_iDUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUbicacion", _iDUbicacion);
                    // A loaded Ubicacion whose IDDepositoUbicacion differs from the new value is
                    // dropped before the field is written. Its fixup sees null and leaves
                    // IDUbicacion alone, so there is no recursion.
                    if (!IsDeserializing && Ubicacion != null && Ubicacion.IDDepositoUbicacion != value) Ubicacion = null;
                    _iDUbicacion = value;
                    OnPropertyChanged("IDUbicacion");
                }
            }
        }

        private double _cantidad;
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    // Cantidad is a plain double, so the != test compares exact values, with no
                    // tolerance.
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }

        private long? _iDSKUEmpresa;
        [DataMember]
        public long? IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Because value is nullable, assigning null also drops a loaded SKUEmpresa.
                    // Example: with SKUEmpresa.IDSKUEmpresa 3, assigning 7 nulls the navigation.
                    // Its fixup then sets IDSKUEmpresa to null through this setter, which records
                    // 3. The outer call then stores 7, so the final value is 7.
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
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
                    // The previous reference is passed to the fixup so it can be recorded as the
                    // original value.
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    FixupSKUEmpresa(previousValue);
                    // Notification alone does not mark Modified; that happens only when the
                    // fixup's foreign-key assignment changes a value.
                    OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }

        private DepositoUbicacion _ubicacion;
        [DataMember]
        public DepositoUbicacion Ubicacion
        {
            get { return _ubicacion; }
            set
            {
                if (!ReferenceEquals(_ubicacion, value))
                {
                    var previousValue = _ubicacion;
                    _ubicacion = value;
                    FixupUbicacion(previousValue);
                    OnNavigationPropertyChanged("Ubicacion");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Every state other than Added or Deleted is turned into Modified, so an unchanged
            // entity becomes Modified on its first real change.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Listeners subscribe through INotifyPropertyChanged, because the public event is
        /// implemented explicitly.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation hooks the delete handler immediately, so a tracker built on demand
                // still clears navigations.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked so that only the current tracker's state changes
                // clear this entity's navigations.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before members are filled, so the foreign-key setters do not drop navigations
            // and the fixups do nothing.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after all members are in place, so values restored during
            // deserialization are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Clearing the navigations sets IDSKUEmpresa to null through its fixup, while
            // IDUbicacion keeps its value because that fixup ignores null.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            SKUEmpresa = null;
            Ubicacion = null;
        }

        #endregion
        #region Association Fixup

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            if (SKUEmpresa != null)
            {
                // The foreign key follows the navigation in both cases here, unlike Ubicacion,
                // where a null navigation leaves IDUbicacion unchanged.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            else
            {
                IDSKUEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reassigning the recorded original reference removes the entry as an undone
                // change; any other assignment records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                // A newly attached SKUEmpresa is put under tracking if it is not already tracked.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        private void FixupUbicacion(DepositoUbicacion previousValue)
        {
            if (IsDeserializing) return;
            if (Ubicacion != null)
            {
                // IDUbicacion is non-nullable, so a null Ubicacion leaves the last location
                // identifier in place.
                IDUbicacion = Ubicacion.IDDepositoUbicacion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Ubicacion") && ChangeTracker.OriginalValues["Ubicacion"] == Ubicacion)
                    ChangeTracker.OriginalValues.Remove("Ubicacion");
                else
                    ChangeTracker.RecordOriginalValue("Ubicacion", previousValue);
                // A newly attached location is started tracking so its own changes are captured.
                if (Ubicacion != null && !Ubicacion.ChangeTracker.ChangeTrackingEnabled) Ubicacion.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // There are no unique-key definitions, and null is returned instead of an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the shared IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID becomes the hash directly; unsaved entities (ID 0) fall back to the
            // object hash, which changes once an ID is set.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Self-tracking entity for one barcode value that belongs to a SKUEmpresa, with audit fields, an
 * EsInterno flag and an optional IDProveedor. Each scalar setter skips equal values, records the
 * old value and moves the object to Modified unless it is Added or Deleted. The SKUEmpresa
 * reference and the IDSKUEmpresa key are kept in step, and the barcode is added to or removed from
 * the SKU's CodigosBarras whenever the reference changes. Data-contract deserialization sets
 * IsDeserializing to suppress all fixup, then switches tracking on, and a move to Deleted clears
 * the SKU link.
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
    public partial class CodigoBarra : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Generic key accessor for ISTEntity users; it reads the same field as IDCodigoBarra.
        /// </summary>
        public long ID { get { return _iDCodigoBarra; } }
        /// <summary>
        /// The key property's name is exposed both statically and per instance, so code can locate
        /// the key by name with or without an instance. Both strings must match the IDCodigoBarra
        /// property.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDCodigoBarra"; } }
        public string IDPropertyName { get { return "IDCodigoBarra"; } }
        /// <summary>
        /// True because the key is the single IDCodigoBarra property.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCodigoBarra;
        [DataMember]
        public long IDCodigoBarra
        {
            get { return _iDCodigoBarra; }
            set
            {
                if (_iDCodigoBarra != value)
                {
                    // Once tracking is on, the key may change only while the object is still
                    // Added. Setting it on a tracked object in any other state throws, while a
                    // newly added one can still receive its key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCodigoBarra' is part of the object's key and cannot be changed.");
                    _iDCodigoBarra = value;
                    OnPropertyChanged("IDCodigoBarra");
                }
            }
        }

        /// <summary>
        /// Creation and modification fields use the same tracked path as any data, so assigning one
        /// on a tracked entity marks it Modified.
        /// </summary>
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

        private string _codigoBarras;
        [DataMember]
        public string CodigoBarras
        {
            get { return _codigoBarras; }
            set
            {
                if (_codigoBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoBarras", _codigoBarras);
                    _codigoBarras = value;
                    OnPropertyChanged("CodigoBarras");
                }
            }
        }

        private bool _esInterno;
        [DataMember]
        public bool EsInterno
        {
            get { return _esInterno; }
            set
            {
                if (_esInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("EsInterno", _esInterno);
                    _esInterno = value;
                    OnPropertyChanged("EsInterno");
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
                    // If the new key differs from the attached SKU's key, the reference is dropped
                    // first. Example: with SKU key 7 attached, setting 9 runs FixupSKUEmpresa,
                    // which removes this barcode from SKU 7's CodigosBarras, then the field
                    // becomes 9. A key equal to the attached SKU's leaves the reference alone.
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        /// <summary>
        /// Plain optional key with no matching reference property, so nothing is fixed up when it
        /// changes.
        /// </summary>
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
                    _iDProveedor = value;
                    OnPropertyChanged("IDProveedor");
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
                // Compared by reference, so another instance with the same key still triggers the
                // fixup and the notification.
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

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, so an edited new object stays an insert and an edited
            // deleted one stays deleted; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reference and collection changes notify listeners but leave State untouched; their
        /// effect is recorded by the fixups instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly over a private event, so subscribers go through
        /// INotifyPropertyChanged, and the raise methods call it only when a handler exists.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized with the entity, so state and recorded values travel with it. The getter
        /// creates a tracker on first access and subscribes to its state change; the setter moves
        /// that subscription, so only the current tracker can trigger ClearNavigationProperties.
        /// </summary>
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
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks below; while set, FixupSKUEmpresa and
        /// the key setter do not update each other.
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
            // Tracking is enabled only after the whole object has been read, so values set by the
            // serializer are not recorded as changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Deleting detaches the barcode from its SKU, which through FixupSKUEmpresa also
            // removes it from that SKU's CodigosBarras.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Virtual so derived types can clear their own links as well.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            SKUEmpresa = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Called after the field has been updated, with the reference it replaced.
        /// </summary>
        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // The Contains checks make each step do nothing when the collection already has the
            // wanted shape, so repeated fixups neither add the barcode twice nor remove what is
            // absent.
            if (previousValue != null && previousValue.CodigosBarras.Contains(this)) previousValue.CodigosBarras.Remove(this);
            if (SKUEmpresa != null)
            {
                if (!SKUEmpresa.CodigosBarras.Contains(this)) SKUEmpresa.CodigosBarras.Add(this);
                // Goes through the IDSKUEmpresa setter, whose key check now matches, so it does
                // not clear the reference again. When the reference becomes null the key is left
                // as it was, since a long cannot hold null.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference is the recorded original, the change is an undo and the
                // entry is removed; otherwise the replaced reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                // A newly linked SKU is put under tracking if it is not tracked yet.
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// No rules are checked at this level; overrides may add them.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null rather than an empty list means no unique keys are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode below is overridden
            // alongside it.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // (int)ID in the default unchecked context keeps the low 32 bits, so ID 42 hashes to
            // 42 and 4294967338 also hashes to 42. An entity with ID 0 falls back to the object
            // hash, so the value differs before and after a positive key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

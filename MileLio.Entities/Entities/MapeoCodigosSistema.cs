/*
 * Represents a MapeoCodigosSistema record that ties an optional Sucursal and an optional
 * SistemaExterno together with audit fields, and also implements IMapeoCodigosSistema. Non-key
 * setters record the old value and call OnPropertyChanged, and the two foreign key setters also
 * drop a navigation reference whose key no longer matches. The Fixup methods only copy the related
 * key into IDSucursal or IDSistemaExterno and manage original values; they never add this object
 * to a collection on SistemaExterno or Sucursal. Deserialization suspends fixup until
 * OnDeserialized enables tracking, and a change to Deleted nulls both navigations and so both
 * keys.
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
    public partial class MapeoCodigosSistema : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.IMapeoCodigosSistema
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDPropertyName expose the IDMapeo key and its name for generic entity handling.
        /// </summary>
        public long ID { get { return _iDMapeo; } }
        public static string StaticIDPropertyName { get { return "IDMapeo"; } }
        public string IDPropertyName { get { return "IDMapeo"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDMapeo;
        [DataMember]
        public long IDMapeo
        {
            get { return _iDMapeo; }
            set
            {
                if (_iDMapeo != value)
                {
                    // With tracking on, the key may change only in the Added state; a loaded
                    // mapping with key 9 throws if set to 10. No original value is recorded for
                    // the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDMapeo' is part of the object's key and cannot be changed.");
                    _iDMapeo = value;
                    OnPropertyChanged("IDMapeo");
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

        private long? _iDSucursal;
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Trace with a loaded Sucursal whose key is 3 and a new value of 8: Sucursal
                    // is nulled, FixupSucursal sets IDSucursal to null through a nested call, and
                    // the outer setter then stores 8. The result is key 8 with no navigation and
                    // no collection touched.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long? _iDSistemaExterno;
        [DataMember]
        public long? IDSistemaExterno
        {
            get { return _iDSistemaExterno; }
            set
            {
                if (_iDSistemaExterno != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSistemaExterno", _iDSistemaExterno);
                    // The same detach rule for SistemaExterno: a key that disagrees with the
                    // loaded object's IDSistemaExterno nulls the reference before storing the
                    // value.
                    if (!IsDeserializing && SistemaExterno != null && SistemaExterno.IDSistemaExterno != value) SistemaExterno = null;
                    _iDSistemaExterno = value;
                    OnPropertyChanged("IDSistemaExterno");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private SistemaExterno _sistemaExterno;
        [DataMember]
        public SistemaExterno SistemaExterno
        {
            get { return _sistemaExterno; }
            set
            {
                // Reference comparison: the same instance is a no-op, while a different instance
                // with an equal key still runs the fixup.
                if (!ReferenceEquals(_sistemaExterno, value))
                {
                    var previousValue = _sistemaExterno;
                    _sistemaExterno = value;
                    // The fixup sees the new value through the property and the old one only as
                    // its argument. The tracker state changes only if the resulting key assignment
                    // differs.
                    FixupSistemaExterno(previousValue);
                    OnNavigationPropertyChanged("SistemaExterno");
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
            // Added and Deleted are kept; other states become Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Listeners must attach through INotifyPropertyChanged because the event is explicit.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access and hooked to ObjectStateChanging, so
                // every setter can use it.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the ObjectStateChanging subscription to the new
                // instance; null leaves none until the getter recreates one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True while deserializing. The foreign key setters keep their navigations and both fixups
        /// return early, since the related objects may not be complete yet.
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
            // After restore, tracking is on regardless of the deserialized tracker's setting.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move to Deleted detaches both related objects; through the fixups this sets both
            // keys to null.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            SistemaExterno = null;
            Sucursal = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Only the key side is synchronized. IDSistemaExterno takes the new object's key or null
        /// through its own setter, so an original value is recorded and PropertyChanged fires only
        /// when the key actually changes.
        /// </summary>
        private void FixupSistemaExterno(SistemaExterno previousValue)
        {
            if (IsDeserializing) return;
            if (SistemaExterno != null)
            {
                IDSistemaExterno = SistemaExterno.IDSistemaExterno;
            }
            else
            {
                IDSistemaExterno = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the new reference, the association has returned to
                // its start and the entry is removed. Otherwise the previous reference is
                // recorded, so A to B records A, and B back to A removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("SistemaExterno") && ChangeTracker.OriginalValues["SistemaExterno"] == SistemaExterno)
                    ChangeTracker.OriginalValues.Remove("SistemaExterno");
                else
                    ChangeTracker.RecordOriginalValue("SistemaExterno", previousValue);
                // A newly attached SistemaExterno that is not tracking yet gets StartTracking.
                if (SistemaExterno != null && !SistemaExterno.ChangeTracker.ChangeTrackingEnabled) SistemaExterno.StartTracking();
            }
        }

        /// <summary>
        /// Same pattern for Sucursal. Unlike ListaPrecioSucursal, this mapping is never added to
        /// Sucursal.ListasPrecios or any other collection.
        /// </summary>
        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            else
            {
                IDSucursal = null;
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

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must handle null.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key becomes the hash through an int cast; under unchecked conversion
            // 4294967306 and 10 both give 10. Keys of 0 or less fall back to the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

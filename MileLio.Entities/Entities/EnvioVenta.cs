/*
 * Keeps the record behind a sale's shipment: its key, creation and modification stamps, and two
 * address links. Each address link is held both as a nullable key (IDDireccionEnvio,
 * IDDireccionFacturacion) and as a loaded Direccion object. Every setter ignores unchanged values,
 * passes the replaced value to the ChangeTracker and raises PropertyChanged. Setting an address
 * object runs a fixup that copies its IDDireccion into the matching key, and setting a key to a
 * different id drops a loaded address that no longer matches. While the data-contract serializer
 * fills the object, IsDeserializing suppresses the fixups, and OnDeserializedMethod then switches
 * tracking on.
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
    public partial class EnvioVenta : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID, IDPropertyName and HasOnePropertyID expose the single key in a generic way. The
        /// "IDEnvio" literals are plain text that the compiler does not check, so renaming IDEnvio
        /// means updating them by hand.
        /// </summary>
        public long ID { get { return _iDEnvio; } }
        public static string StaticIDPropertyName { get { return "IDEnvio"; } }
        public string IDPropertyName { get { return "IDEnvio"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        /// <summary>
        /// Backing field for the key; GetHashCode reads it through ID, so it decides the entity's
        /// hash once it is positive.
        /// </summary>
        private long _iDEnvio;
        [DataMember]
        public long IDEnvio
        {
            get { return _iDEnvio; }
            set
            {
                if (_iDEnvio != value)
                {
                    // Once tracking is enabled, the key can change only while the entity is in the
                    // Added state; any other state throws. Before tracking is enabled, any value
                    // is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDEnvio' is part of the object's key and cannot be changed.");
                    _iDEnvio = value;
                    OnPropertyChanged("IDEnvio");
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
                    // The old value is recorded before the field is overwritten, so the tracker
                    // gets the value being replaced. Every primitive setter below follows the same
                    // order.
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
                // Nullable comparison: null against null counts as unchanged, so clearing an
                // already empty stamp records nothing and raises no event.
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

        private long? _iDDireccionEnvio;
        [DataMember]
        public long? IDDireccionEnvio
        {
            get { return _iDDireccionEnvio; }
            set
            {
                if (_iDDireccionEnvio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccionEnvio", _iDDireccionEnvio);
                    // A loaded address that no longer matches the new key is dropped. Example: the
                    // key is 5 with DireccionEnvio.IDDireccion 5, and it is set to 7.
                    // DireccionEnvio = null runs FixupDireccionEnvio, which re-enters this setter
                    // with null and stores it. This call then resumes and stores 7, leaving key 7
                    // and no loaded object. The check is skipped while deserializing, so a key and
                    // an object restored in either order are both kept.
                    if (!IsDeserializing && DireccionEnvio != null && DireccionEnvio.IDDireccion != value) DireccionEnvio = null;
                    _iDDireccionEnvio = value;
                    OnPropertyChanged("IDDireccionEnvio");
                }
            }
        }

        private long? _iDDireccionFacturacion;
        [DataMember]
        public long? IDDireccionFacturacion
        {
            get { return _iDDireccionFacturacion; }
            set
            {
                if (_iDDireccionFacturacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDireccionFacturacion", _iDDireccionFacturacion);
                    // Same rule for the billing address: a mismatched DireccionFacturacion is
                    // cleared first, and the null that its fixup writes through a nested call is
                    // then overwritten by the new value.
                    if (!IsDeserializing && DireccionFacturacion != null && DireccionFacturacion.IDDireccion != value) DireccionFacturacion = null;
                    _iDDireccionFacturacion = value;
                    OnPropertyChanged("IDDireccionFacturacion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// The loaded shipping address. It can be null while IDDireccionEnvio still holds a number,
        /// for example when only the key was set.
        /// </summary>
        private Direccion _direccionEnvio;
        [DataMember]
        public Direccion DireccionEnvio
        {
            get { return _direccionEnvio; }
            set
            {
                // The comparison is by reference, not by the overridden Equals, so assigning a
                // different instance of the same address still counts as a change and runs the
                // fixup.
                if (!ReferenceEquals(_direccionEnvio, value))
                {
                    var previousValue = _direccionEnvio;
                    _direccionEnvio = value;
                    // The fixup runs after the field is stored because it reads DireccionEnvio to
                    // derive the key. previousValue is passed so that the tracker can record the
                    // object that was replaced.
                    FixupDireccionEnvio(previousValue);
                    // The navigation change only raises the event. The tracker state changes
                    // through the key setter that the fixup calls, and only if the key actually
                    // differs.
                    OnNavigationPropertyChanged("DireccionEnvio");
                }
            }
        }

        private Direccion _direccionFacturacion;
        [DataMember]
        public Direccion DireccionFacturacion
        {
            get { return _direccionFacturacion; }
            set
            {
                if (!ReferenceEquals(_direccionFacturacion, value))
                {
                    var previousValue = _direccionFacturacion;
                    _direccionFacturacion = value;
                    FixupDireccionFacturacion(previousValue);
                    OnNavigationPropertyChanged("DireccionFacturacion");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so editing a new or deleted entity does not
            // turn it into an update. Any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Unlike OnPropertyChanged, this never touches the tracker state; it only notifies
            // listeners.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The interface event is implemented explicitly over a private event, so handlers can
        /// subscribe only through an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, so setters never see null here. The new
                // tracker is subscribed to state changes at the same moment.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // When a tracker is assigned, including by the serializer for this DataMember, the
                // state-change subscription moves from the old tracker to the new one. Assigning
                // null is allowed, and the next read of the getter then builds a fresh tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks. Key setters and fixups test it so
        /// that they do not rewrite keys or tracker entries while the serializer restores them.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Runs before any data member is set, so every setter called by the serializer already
            // sees the flag.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // The flag is cleared before tracking is enabled. An entity received through
            // serialization therefore always starts recording its later changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted triggers the cleanup; the other state changes are ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment goes through a setter and a fixup, so both keys also become
            // null and the replaced addresses are recorded as original values.
            DireccionEnvio = null;
            DireccionFacturacion = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDireccionEnvio(Direccion previousValue)
        {
            // While deserializing, the key arrives as its own data member, so nothing is derived
            // here.
            if (IsDeserializing) return;
            // The key mirrors the object: a set address supplies its IDDireccion, and a cleared
            // address sets the key to null.
            if (DireccionEnvio != null)
            {
                IDDireccionEnvio = DireccionEnvio.IDDireccion;
            }
            else
            {
                IDDireccionEnvio = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new object equals the recorded original, the change has been undone, so
                // the entry is removed instead of overwritten. Otherwise the replaced object is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("DireccionEnvio") && ChangeTracker.OriginalValues["DireccionEnvio"] == DireccionEnvio)
                    ChangeTracker.OriginalValues.Remove("DireccionEnvio");
                else
                    ChangeTracker.RecordOriginalValue("DireccionEnvio", previousValue);
                // An attached address that is not tracking yet is made to track, so its own later
                // edits are recorded too.
                if (DireccionEnvio != null && !DireccionEnvio.ChangeTracker.ChangeTrackingEnabled) DireccionEnvio.StartTracking();
            }
        }

        private void FixupDireccionFacturacion(Direccion previousValue)
        {
            // Same steps as FixupDireccionEnvio, applied to the billing address and
            // IDDireccionFacturacion.
            if (IsDeserializing) return;
            if (DireccionFacturacion != null)
            {
                IDDireccionFacturacion = DireccionFacturacion.IDDireccion;
            }
            else
            {
                IDDireccionFacturacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Restoring the original billing address removes its entry from OriginalValues;
                // any other change records the replaced object.
                if (ChangeTracker.OriginalValues.ContainsKey("DireccionFacturacion") && ChangeTracker.OriginalValues["DireccionFacturacion"] == DireccionFacturacion)
                    ChangeTracker.OriginalValues.Remove("DireccionFacturacion");
                else
                    ChangeTracker.RecordOriginalValue("DireccionFacturacion", previousValue);
                // As with the shipping address, a newly attached untracked billing address starts
                // tracking.
                if (DireccionFacturacion != null && !DireccionFacturacion.ChangeTracker.ChangeTrackingEnabled) DireccionFacturacion.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Empty and virtual, so calling it never fails; a subclass can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller that iterates the result needs a
        /// null check.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension, not to reference identity.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved entity hashes by its key. In an unchecked context a key above int.MaxValue
            // is truncated, for example 4294967297 gives 1. A key of 0 or less falls back to the
            // reference hash, so the hash changes once a positive key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

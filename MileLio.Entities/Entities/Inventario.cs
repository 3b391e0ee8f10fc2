/*
 * Holds one Inventario record (start and optional end date, a Deposito, an optional location key,
 * a responsible Usuario and its InventarioSKU lines) as a self-tracking entity. Each scalar setter
 * passes the old value to its ObjectChangeTracker, marks the entity Modified and raises
 * PropertyChanged. Setting a reference, or adding to or removing from SKUs, runs a Fixup method
 * that copies related keys and keeps InventarioSKU.Inventario in step. [DataContract(IsReference =
 * true)] lets the two-way Inventario/InventarioSKU links serialize without looping. While the
 * serializer fills members, IsDeserializing pauses every fixup, and a move to Deleted clears all
 * navigation properties.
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
    public partial class Inventario : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Exposes the key as ID. IDPropertyName names the member that holds it, and the static
        /// twins give the same answers without an instance.
        /// </summary>
        public long ID { get { return _iDInventario; } }
        public static string StaticIDPropertyName { get { return "IDInventario"; } }
        public string IDPropertyName { get { return "IDInventario"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        /// <summary>
        /// Stays 0 until a key is assigned; GetHashCode treats 0 as "no key yet".
        /// </summary>
        private long _iDInventario;
        [DataMember]
        public long IDInventario
        {
            get { return _iDInventario; }
            set
            {
                // Assigning the current value does nothing: no tracker call, no state change and
                // no event.
                if (_iDInventario != value)
                {
                    // The key can change only while tracking is off or the entity is still Added;
                    // in any other tracked state this throws. Unlike the other setters, no
                    // original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDInventario' is part of the object's key and cannot be changed.");
                    _iDInventario = value;
                    OnPropertyChanged("IDInventario");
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
                    // The old value reaches RecordOriginalValue before the field is overwritten,
                    // and OnPropertyChanged runs after, so the tracker holds the value before the
                    // edit while listeners see the new one. Every scalar setter below follows this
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
                // DateTime equality compares ticks only, so a value that differs only in Kind
                // counts as unchanged and is not recorded.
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
                // With nullable values, null against a number counts as a change, while null over
                // null does not.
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

        private DateTime? _fechaFin;
        [DataMember]
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                if (_fechaFin != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaFin", _fechaFin);
                    _fechaFin = value;
                    OnPropertyChanged("FechaFin");
                }
            }
        }

        private DateTime _fechaInicio;
        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                if (_fechaInicio != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaInicio", _fechaInicio);
                    _fechaInicio = value;
                    OnPropertyChanged("FechaInicio");
                }
            }
        }

        private long _iDDeposito;
        [DataMember]
        public long IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                if (_iDDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    // If a loaded Deposito carries a different key, the reference is dropped so
                    // key and object cannot disagree. For example, with Deposito.IDDeposito 3,
                    // setting IDDeposito to 8 runs Deposito = null; FixupDeposito leaves the key
                    // alone when the reference is null, and then 8 is stored. This is skipped
                    // while deserializing, because Deposito may not have been read yet.
                    if (!IsDeserializing && Deposito != null && Deposito.IDDeposito != value) Deposito = null;
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }

        private long? _iDDepositoUbicacion;
        [DataMember]
        public long? IDDepositoUbicacion
        {
            get { return _iDDepositoUbicacion; }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDepositoUbicacion", _iDDepositoUbicacion);
                    _iDDepositoUbicacion = value;
                    OnPropertyChanged("IDDepositoUbicacion");
                }
            }
        }

        private long _iDUsuarioResponsable;
        [DataMember]
        public long IDUsuarioResponsable
        {
            get { return _iDUsuarioResponsable; }
            set
            {
                if (_iDUsuarioResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioResponsable", _iDUsuarioResponsable);
                    // Same guard for the responsible user, matched on its IDUsuario.
                    if (!IsDeserializing && UsuarioResponsable != null && UsuarioResponsable.IDUsuario != value) UsuarioResponsable = null;
                    _iDUsuarioResponsable = value;
                    OnPropertyChanged("IDUsuarioResponsable");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Deposito _deposito;
        [DataMember]
        public Deposito Deposito
        {
            get { return _deposito; }
            set
            {
                // Compared by reference, so a different instance with the same key still counts as
                // a change and runs the fixup.
                if (!ReferenceEquals(_deposito, value))
                {
                    var previousValue = _deposito;
                    // The field is set before FixupDeposito so that the IDDeposito setter, which
                    // the fixup calls, already sees the new object. Otherwise it would find the
                    // old Deposito with a different key and null the new reference back out.
                    _deposito = value;
                    FixupDeposito(previousValue);
                    // This only raises the event. The entity becomes Modified only if the fixup's
                    // IDDeposito assignment actually changes the key.
                    OnNavigationPropertyChanged("Deposito");
                }
            }
        }

        private Usuario _usuarioResponsable;
        [DataMember]
        public Usuario UsuarioResponsable
        {
            get { return _usuarioResponsable; }
            set
            {
                if (!ReferenceEquals(_usuarioResponsable, value))
                {
                    var previousValue = _usuarioResponsable;
                    _usuarioResponsable = value;
                    FixupUsuarioResponsable(previousValue);
                    OnNavigationPropertyChanged("UsuarioResponsable");
                }
            }
        }

        /// <summary>
        /// Created on first read with FixupSKUs attached, so reading SKUs never returns null.
        /// </summary>
        private TrackableCollection<InventarioSKU> _sKUs;
        [DataMember]
        public TrackableCollection<InventarioSKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<InventarioSKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // ManualPropertySet is true; otherwise it throws, so that membership changes
                    // pass through FixupSKUs one item at a time.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so edits to the
                    // discarded collection no longer reach this entity. Items already inside the
                    // new collection do not pass through FixupSKUs.
                    if (_sKUs != null) _sKUs.CollectionChanged -= FixupSKUs;
                    _sKUs = value;
                    if (_sKUs != null) _sKUs.CollectionChanged += FixupSKUs;
                    // With ManualPropertySet the PropertyChanged notification is suppressed.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// An entity that is Added or Deleted keeps that state. Any other state becomes Modified
        /// before PropertyChanged fires.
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

        /// <summary>
        /// Implemented explicitly, so handlers can subscribe only through an INotifyPropertyChanged
        /// reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first read creates the tracker and hooks HandleObjectStateChanging, so every
                // setter above finds a tracker even on a fresh object.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is unhooked from the old tracker and hooked to the new one, so only
                // the current tracker's state changes reach this entity. Assigning null leaves the
                // field empty until the next read creates a fresh tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks below. The key setters and every Fixup
        /// method check it.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The DataContract serializer calls this before reading members, which can arrive in any
        /// order. Pausing fixups keeps a half-read object from clearing references or keys.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // After all members are read, fixups resume and tracking is switched on, so every
            // deserialized Inventario comes out recording changes.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted acts here; it detaches the entity from everything it
            // references.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Each assignment goes through the normal setters and fixups, so with tracking on the
        /// dropped references are recorded as original values. SKUs is emptied with Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Deposito = null;
            UsuarioResponsable = null;
            SKUs.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupDeposito(Deposito previousValue)
        {
            if (IsDeserializing) return;
            // Only a non-null Deposito copies its key. Clearing the reference leaves IDDeposito
            // unchanged, because the key is a non-nullable long.
            if (Deposito != null)
            {
                IDDeposito = Deposito.IDDeposito;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This detects a revert. Changing A to B records A; changing B back to A finds A
                // as the recorded original and removes the entry, so no change is reported for
                // Deposito.
                if (ChangeTracker.OriginalValues.ContainsKey("Deposito") && ChangeTracker.OriginalValues["Deposito"] == Deposito)
                    ChangeTracker.OriginalValues.Remove("Deposito");
                else
                    ChangeTracker.RecordOriginalValue("Deposito", previousValue);
                // If the related Deposito has tracking turned off, StartTracking is called on it.
                if (Deposito != null && !Deposito.ChangeTracker.ChangeTrackingEnabled) Deposito.StartTracking();
            }
        }

        private void FixupUsuarioResponsable(Usuario previousValue)
        {
            if (IsDeserializing) return;
            if (UsuarioResponsable != null)
            {
                // Works like FixupDeposito, with IDUsuario as the copied key.
                IDUsuarioResponsable = UsuarioResponsable.IDUsuario;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioResponsable") && ChangeTracker.OriginalValues["UsuarioResponsable"] == UsuarioResponsable)
                    ChangeTracker.OriginalValues.Remove("UsuarioResponsable");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioResponsable", previousValue);
                if (UsuarioResponsable != null && !UsuarioResponsable.ChangeTracker.ChangeTrackingEnabled) UsuarioResponsable.StartTracking();
            }
        }

        /// <summary>
        /// Handles SKUs' CollectionChanged. Added lines are pointed at this Inventario, removed
        /// ones are detached, and with tracking on both are recorded under "SKUs".
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (InventarioSKU item in e.NewItems)
                {
                    // Setting item.Inventario runs InventarioSKU.FixupInventario, which removes
                    // the line from any earlier parent's SKUs and copies IDInventario. That fixup
                    // finds the line already in this SKUs and does not add it again, which ends
                    // the round trip.
                    item.Inventario = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A new line that is not tracking is started before its addition is
                        // recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (InventarioSKU item in e.OldItems)
                {
                    // A line is detached only if it still points here. When a line is moved by
                    // setting item.Inventario = B, its fixup removes it from A.SKUs; A's handler
                    // then sees B as the parent and leaves it.
                    if (ReferenceEquals(item.Inventario, this)) item.Inventario = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                }
        }

        #endregion

        /// <summary>
        /// Empty; being virtual, a derived class can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers get no unique constraints from this
        /// class.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is delegated to the IsEntityEqual extension.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is used as the hash, so ID 42 hashes to 42. An unsaved entity with ID
            // 0 uses its reference hash instead, so its hash changes once a key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

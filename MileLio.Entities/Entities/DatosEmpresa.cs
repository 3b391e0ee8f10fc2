/*
 * A serializable, change-tracked company record that holds audit fields and a collection of
 * DatosEmpresaDireccion rows in Direcciones. Scalar setters record the old value, assign the new
 * one and call OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted.
 * Direcciones is kept consistent through its CollectionChanged event. FixupDirecciones points each
 * added row back at this company and detaches removed rows. While tracking is on, it also starts
 * tracking new rows and records additions and removals. A move to Deleted clears Direcciones.
 * Deserialization suppresses the fixup until reading ends, and then tracking is enabled.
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
    public partial class DatosEmpresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDDatosEmpresa; } }
        public static string StaticIDPropertyName { get { return "IDDatosEmpresa"; } }
        public string IDPropertyName { get { return "IDDatosEmpresa"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDDatosEmpresa;
        [DataMember]
        public long IDDatosEmpresa
        {
            get { return _iDDatosEmpresa; }
            set
            {
                // The key can change only with tracking off or while the entity is Added;
                // otherwise a different value throws.
                if (_iDDatosEmpresa != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDatosEmpresa' is part of the object's key and cannot be changed.");
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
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
                // UsrCreacion and FechaCreacion are non-nullable, so an unset record carries 0 and
                // DateTime.MinValue. The two modification fields are nullable and stay null until
                // they are assigned.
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

        #endregion
        #region Navigation Properties

        private TrackableCollection<DatosEmpresaDireccion> _direcciones;
        [DataMember]
        public TrackableCollection<DatosEmpresaDireccion> Direcciones
        {
            get
            {
                // The collection is created on first read and wired to FixupDirecciones, so rows
                // added to a freshly created collection are linked back like any others.
                if (_direcciones == null)
                {
                    _direcciones = new TrackableCollection<DatosEmpresaDireccion>();
                    _direcciones.CollectionChanged += FixupDirecciones;
                }
                return _direcciones;
            }
            set
            {
                if (!ReferenceEquals(_direcciones, value))
                {
                    // Replacing the whole collection is allowed only when tracking is off or
                    // ManualPropertySet is on; otherwise it throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The fixup handler moves to the new collection. Rows already inside that
                    // collection are not fixed up, because assigning it raises no
                    // CollectionChanged for them.
                    if (_direcciones != null) _direcciones.CollectionChanged -= FixupDirecciones;
                    _direcciones = value;
                    if (_direcciones != null) _direcciones.CollectionChanged += FixupDirecciones;
                    // Under ManualPropertySet, the swap happens without notifying listeners.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Direcciones");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Editing a new or deleted company does not change its state; any other state becomes
            // Modified.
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
                    // The tracker is created lazily, and the Deleted handler is subscribed in the
                    // same step.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Only the current tracker stays subscribed, so an old tracker's state changes no
                // longer clear Direcciones.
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
            // Tracking starts after deserialization, so from then on FixupDirecciones records
            // collection changes.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted empties Direcciones; other transitions do nothing here.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing goes through the collection, so whatever CollectionChanged event it raises
            // reaches FixupDirecciones.
            Direcciones.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupDirecciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The fixup is skipped while deserializing, so back references read from the stream
            // are not rewritten or recorded as changes.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (DatosEmpresaDireccion item in e.NewItems)
                {
                    // Setting the back reference runs the row's FixupDatosEmpresa, whose Contains
                    // check keeps the row from being added to Direcciones a second time.
                    item.DatosEmpresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A row joining a tracked company starts being tracked itself, and the
                        // addition is recorded under "Direcciones".
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Direcciones", item);
                    }
                }
            if (e.OldItems != null)
                foreach (DatosEmpresaDireccion item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here. For example,
                    // when row R moves from company A to B by setting R.DatosEmpresa = B, the
                    // field already holds B before R is removed from A.Direcciones, so this check
                    // leaves B in place.
                    if (ReferenceEquals(item.DatosEmpresa, this)) item.DatosEmpresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Direcciones", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the shared IsEntityEqual extension rather than compared
            // here.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved company hashes by its ID cast to int. An unsaved one with ID 0 falls back to
            // the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Keeps a single-keyed record with audit fields, a name and two flags, plus a collection of
 * Empleado entities whose TipoEmpleado back-reference it keeps in step. Scalar setters skip equal
 * values, pass the old value to RecordOriginalValue and call OnPropertyChanged, which marks the
 * entity Modified unless it is Added or Deleted. Adding to or removing from Empleados runs
 * FixupEmpleados, which points each item at this entity or detaches it and, while tracking is on,
 * records the change in the tracker. When the tracker moves to Deleted, Empleados is cleared.
 * Deserialization suspends the fixup and switches tracking on at the end.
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
    public partial class TipoEmpleado : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDTipoEmpleado; } }
        public static string StaticIDPropertyName { get { return "IDTipoEmpleado"; } }
        public string IDPropertyName { get { return "IDTipoEmpleado"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDTipoEmpleado;
        [DataMember]
        public long IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    // Key changes are rejected once the entity is tracked and no longer Added. For
                    // example, a tracked Unchanged entity with key 5 throws when set to 6, while
                    // setting it to 5 again is skipped by the outer check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTipoEmpleado' is part of the object's key and cannot be changed.");
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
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
                    // Recorded before the assignment so the tracker receives the value being
                    // replaced.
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

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private bool _habilitadoControlHorario;
        [DataMember]
        public bool HabilitadoControlHorario
        {
            get { return _habilitadoControlHorario; }
            set
            {
                if (_habilitadoControlHorario != value)
                {
                    ChangeTracker.RecordOriginalValue("HabilitadoControlHorario", _habilitadoControlHorario);
                    _habilitadoControlHorario = value;
                    OnPropertyChanged("HabilitadoControlHorario");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TrackableCollection<Empleado> _empleados;
        [DataMember]
        public TrackableCollection<Empleado> Empleados
        {
            get
            {
                // The collection is built on first read and hooked to FixupEmpleados at once, so
                // every add or remove on it is fixed up.
                if (_empleados == null)
                {
                    _empleados = new TrackableCollection<Empleado>();
                    _empleados.CollectionChanged += FixupEmpleados;
                }
                return _empleados;
            }
            set
            {
                if (!ReferenceEquals(_empleados, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless the
                    // tracker's ManualPropertySet is set; with tracking on, items must be added or
                    // removed instead, which keeps the fixup and the recording in play.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so edits to the
                    // discarded collection no longer touch this entity. Items already inside the
                    // new collection get no fixup, since the swap raises no CollectionChanged for
                    // them.
                    if (_empleados != null) _empleados.CollectionChanged -= FixupEmpleados;
                    _empleados = value;
                    if (_empleados != null) _empleados.CollectionChanged += FixupEmpleados;
                    // With ManualPropertySet the swap is silent; otherwise listeners hear about
                    // Empleados, but the tracker state is left unchanged.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empleados");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A new or deleted entity keeps its state, so editing a pending insert does not become an
        /// update; any other state ends as Modified.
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
                // Lazy creation means a null tracker is replaced on the next read by one already
                // hooked to HandleObjectStateChanging.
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

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag stays set until OnDeserializedMethod, so collection notifications raised
            // while members are read back skip FixupEmpleados entirely.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Runs when the state moves to Deleted; clearing goes through the collection, so any
            // CollectionChanged it raises reaches FixupEmpleados.
            Empleados.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupEmpleados(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returns without touching items or the tracker while deserializing, so neither
            // back-references nor additions are written during that time.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Empleado item in e.NewItems)
                {
                    // The back-reference is set first, whatever the tracking state, so an added
                    // Empleado always points to this entity.
                    item.TipoEmpleado = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An untracked item is brought under tracking before its addition is
                        // recorded, so both sides of the link are tracked.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Empleados", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Empleado item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; an item already
                    // reassigned to another TipoEmpleado keeps its new owner, while the removal is
                    // still recorded below.
                    if (ReferenceEquals(item.TipoEmpleado, this)) item.TipoEmpleado = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Empleados", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Null, not an empty list, means no unique keys are declared.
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
            // A positive key hashes to its low 32 bits, for example 7 to 7; a key of 0 or below
            // falls back to the reference hash, so an unsaved entity hashes by identity until its
            // key is set.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Defines a serializable Area entity that reports each edit both to its own ObjectChangeTracker
 * and to PropertyChanged listeners. Each non-key setter returns early on an equal value. Otherwise
 * it hands the old value to the tracker, assigns, and calls OnPropertyChanged, which moves the
 * tracker to Modified unless the entity is Added or Deleted. The tracker is created on first use
 * and wired so that a move to Deleted calls ClearNavigationProperties. Deserialization callbacks
 * raise IsDeserializing for the duration of the load and then enable tracking. From then on the
 * key can change only while the entity is Added.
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
    public partial class Area : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDPropertyName expose the single key under a common shape. The static twins give
        /// the same name and flag without needing an instance.
        /// </summary>
        public long ID { get { return _iDArea; } }
        public static string StaticIDPropertyName { get { return "IDArea"; } }
        public string IDPropertyName { get { return "IDArea"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDArea;
        [DataMember]
        public long IDArea
        {
            get { return _iDArea; }
            set
            {
                // An equal value returns at once, so a no-op assignment raises no notification and
                // leaves the tracker state unchanged.
                if (_iDArea != value)
                {
                    // Once tracking is on, the key is frozen unless the entity is Added. For
                    // example, a deserialized Area with IDArea 5 throws on IDArea = 6, while an
                    // Added one may still take a new key. Unlike the other setters, no original
                    // value is recorded here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDArea' is part of the object's key and cannot be changed.");
                    _iDArea = value;
                    OnPropertyChanged("IDArea");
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
                    // The old value goes to the tracker before the field is overwritten. Swapping
                    // these two lines would record the new value instead.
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
                // This uses the lifted nullable comparison: null to a date counts as a change, and
                // null to null does not.
                if (_fechaModificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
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

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // String inequality compares contents, so assigning an equal but separate string
                // instance is a no-op.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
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

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so an edited new entity stays an insert and
            // an edited removed one stays a delete. Any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unlike OnPropertyChanged, this only notifies and never touches the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must use an INotifyPropertyChanged
        /// reference. Handlers are kept in the private _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, so reading ChangeTracker never yields
                // null through this getter. The subscription makes a move to Deleted run
                // ClearNavigationProperties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The outgoing tracker is unhooked first, so a replaced tracker no longer calls
                // into this entity. Assigning null leaves no tracker until the getter next creates
                // one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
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
            // Every deserialized Area ends with tracking enabled, so the frozen-key rule in IDArea
            // applies from here on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted triggers clearing. All other transitions are ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Area has no navigation properties, so the hook clears nothing.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Association Fixup

        #endregion

        /// <summary>
        /// Performs no checks. Overrides may add them.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must test for null before iterating.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // An entity with a positive key hashes by that key, e.g. IDArea 42 gives 42. An ID of
            // 0 or below falls back to the reference hash, so the hash changes once a positive key
            // is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

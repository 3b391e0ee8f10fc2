/*
 * Holds one record that ties a Usuario to a Notificacion. It has audit fields, a close flag,
 * free-text comments, and an integer action type that is also exposed as the
 * TipoAccionNotificacion enum. The record can be serialized by DataContract and tracks its own
 * changes. Each scalar setter ignores equal values, passes the old value to
 * ChangeTracker.RecordOriginalValue, stores the new one and calls OnPropertyChanged. The Fixup
 * methods keep the Notificacion and Usuario references in step with IDNotificacion and IDUsuario,
 * and the Notificacion side also keeps this record in that object's Acciones collection.
 * Deserialization callbacks suspend the fixups until the members are filled, then turn tracking
 * on.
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
    public partial class NotificacionAccion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Key as seen through the entity interface; it reads the same field as
        /// IDNotificacionAccion, so it is 0 until a key is assigned.
        /// </summary>
        public long ID { get { return _iDNotificacionAccion; } }
        /// <summary>
        /// Name of the key property as text, matching IDNotificacionAccion; the static and instance
        /// forms return the same string, so it can be read with or without an instance.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDNotificacionAccion"; } }
        public string IDPropertyName { get { return "IDNotificacionAccion"; } }
        /// <summary>
        /// Reports a key made of a single property, in both static and instance form.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDNotificacionAccion;
        [DataMember]
        public long IDNotificacionAccion
        {
            get { return _iDNotificacionAccion; }
            set
            {
                if (_iDNotificacionAccion != value)
                {
                    // Once tracking is on, the key may change only while the entity is still
                    // Added, and any other state throws. With tracking off, any value is accepted.
                    // Reassigning the current value never throws, because the outer equality check
                    // returns first.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDNotificacionAccion' is part of the object's key and cannot be changed.");
                    _iDNotificacionAccion = value;
                    OnPropertyChanged("IDNotificacionAccion");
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
                    // Same order in every scalar setter below: the current value goes to the
                    // tracker before the field is overwritten, so the tracker receives what was
                    // there, not the new value.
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
                // Nullable comparison: null against null counts as equal and does nothing, while
                // null to 5 or 5 to null counts as a change.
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

        private bool _cerrarNotificacion;
        [DataMember]
        public bool CerrarNotificacion
        {
            get { return _cerrarNotificacion; }
            set
            {
                if (_cerrarNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("CerrarNotificacion", _cerrarNotificacion);
                    _cerrarNotificacion = value;
                    OnPropertyChanged("CerrarNotificacion");
                }
            }
        }

        private string _comentarios;
        [DataMember]
        public string Comentarios
        {
            get { return _comentarios; }
            set
            {
                // Strings compare by value, so assigning an equal but separate string instance is
                // not recorded as a change; null and empty still differ.
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }

        private long _iDUsuario;
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    // If the loaded Usuario no longer matches the new key, the reference is
                    // dropped first, so object and key cannot disagree. For example, a Usuario
                    // with IDUsuario 3 and a new value 5 clears Usuario (its fixup records the old
                    // reference), then 5 is stored. This is skipped while deserializing, when
                    // references and keys arrive in any order.
                    if (!IsDeserializing && Usuario != null && Usuario.IDUsuario != value) Usuario = null;
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
                }
            }
        }

        private int _tTipoAccion;
        [DataMember]
        public int tTipoAccion
        {
            get { return _tTipoAccion; }
            set
            {
                if (_tTipoAccion != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoAccion", _tTipoAccion);
                    _tTipoAccion = value;
                    OnPropertyChanged("tTipoAccion");
                }
            }
        }

        private long _iDNotificacion;
        [DataMember]
        public long IDNotificacion
        {
            get { return _iDNotificacion; }
            set
            {
                if (_iDNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDNotificacion", _iDNotificacion);
                    // Same rule for the Notificacion reference. When FixupNotificacion itself
                    // copies the key across, Notificacion.IDNotificacion equals the new value, so
                    // this check does not clear the reference that the fixup was called for.
                    if (!IsDeserializing && Notificacion != null && Notificacion.IDNotificacion != value) Notificacion = null;
                    _iDNotificacion = value;
                    OnPropertyChanged("IDNotificacion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Notificacion _notificacion;
        [DataMember]
        public Notificacion Notificacion
        {
            get { return _notificacion; }
            set
            {
                // Only a different object triggers work; reassigning the same instance does
                // nothing. The field is written before the fixup runs, so the fixup reads the new
                // reference and receives the old one as its argument.
                if (!ReferenceEquals(_notificacion, value))
                {
                    var previousValue = _notificacion;
                    _notificacion = value;
                    FixupNotificacion(previousValue);
                    // Navigation changes raise PropertyChanged without touching the tracker state;
                    // the entity becomes Modified only through the key setter that the fixup
                    // calls.
                    OnNavigationPropertyChanged("Notificacion");
                }
            }
        }

        private Usuario _usuario;
        [DataMember]
        public Usuario Usuario
        {
            get { return _usuario; }
            set
            {
                if (!ReferenceEquals(_usuario, value))
                {
                    var previousValue = _usuario;
                    _usuario = value;
                    FixupUsuario(previousValue);
                    OnNavigationPropertyChanged("Usuario");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, so a pending insert or delete is not turned into an
            // update; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event backed by a private one, so handlers attach only through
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
                // The tracker is created lazily, so setters that run before tracking starts still
                // find one; the state-change handler is attached when it is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the state handler from the old tracker to the new one, so only the current
                // tracker can clear this entity's references.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set only by the DataContract callbacks below. While it is true, the key setters keep
        /// their references and the Fixup methods return at once.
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
            // Tracking starts only after all members are filled, so deserialization itself is not
            // recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted has an effect, and it releases both references.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setters so each fixup runs; for Notificacion, that removes this
            // record from the old parent's Acciones.
            Notificacion = null;
            Usuario = null;
        }

        #endregion
        #region Association Fixup

        private void FixupNotificacion(Notificacion previousValue)
        {
            if (IsDeserializing) return;
            // Removes this record from the previous parent's Acciones and adds it to the new
            // parent's only if it is absent, then copies the parent key, so both sides of the link
            // agree.
            if (previousValue != null && previousValue.Acciones.Contains(this)) previousValue.Acciones.Remove(this);
            if (Notificacion != null)
            {
                if (!Notificacion.Acciones.Contains(this)) Notificacion.Acciones.Add(this);
                IDNotificacion = Notificacion.IDNotificacion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original equals the new reference, the assignment undoes an
                // earlier change and the entry is removed; otherwise the previous reference is
                // recorded. For example, replacing A with B records A, and setting A back removes
                // that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Notificacion") && ChangeTracker.OriginalValues["Notificacion"] == Notificacion)
                    ChangeTracker.OriginalValues.Remove("Notificacion");
                else
                    ChangeTracker.RecordOriginalValue("Notificacion", previousValue);
                // A newly linked Notificacion that is not yet tracked has tracking started on it.
                if (Notificacion != null && !Notificacion.ChangeTracker.ChangeTrackingEnabled) Notificacion.StartTracking();
            }
        }

        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Unlike FixupNotificacion, there is no collection on Usuario to update, and a null
            // Usuario leaves IDUsuario unchanged because that key is not nullable.
            if (Usuario != null)
            {
                IDUsuario = Usuario.IDUsuario;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Usuario") && ChangeTracker.OriginalValues["Usuario"] == Usuario)
                    ChangeTracker.OriginalValues.Remove("Usuario");
                else
                    ChangeTracker.RecordOriginalValue("Usuario", previousValue);
                if (Usuario != null && !Usuario.ChangeTracker.ChangeTrackingEnabled) Usuario.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list.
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
            // Uses the key once it is positive and the object hash otherwise; for example, ID 42
            // gives 42 and an unsaved ID 0 uses base.GetHashCode. In the default unchecked context
            // the cast keeps the low 32 bits of larger keys.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public TipoAccionNotificacion TipoAccion
        {
            // Enum view over tTipoAccion. The setter goes through tTipoAccion, so the change is
            // tracked and raised under the name tTipoAccion, not TipoAccion.
            get { return (TipoAccionNotificacion)tTipoAccion; }
            set { tTipoAccion = (int)value; }
        }
    }
}

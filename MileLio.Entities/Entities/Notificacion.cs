/*
 * Holds one notification as a self-tracking entity that is serialized by data contract. Each
 * scalar setter passes the old value to the change tracker, raises PropertyChanged and marks the
 * object Modified. Foreign-key scalars and their navigation references keep each other in step
 * through the Fixup methods, and the Acciones collection links every action added to it back to
 * this notification. While deserializing, all fixup is skipped and tracking is switched on
 * afterwards, and moving to the Deleted state clears every navigation. A short-description helper
 * and enum-typed views over the integer code fields complete the type.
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
    public partial class Notificacion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Key value used by GetHashCode; it reads the IDNotificacion field directly.
        /// </summary>
        public long ID { get { return _iDNotificacion; } }
        /// <summary>
        /// Name of the key property as a static, so callers can get it without an instance; the
        /// instance member below returns the same name.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDNotificacion"; } }
        public string IDPropertyName { get { return "IDNotificacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDNotificacion;
        [DataMember]
        public long IDNotificacion
        {
            get { return _iDNotificacion; }
            set
            {
                if (_iDNotificacion != value)
                {
                    // The key may change only while tracking is off or the object is still Added;
                    // for tracked Unchanged, Modified or Deleted objects, assigning a different id
                    // throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDNotificacion' is part of the object's key and cannot be changed.");
                    _iDNotificacion = value;
                    OnPropertyChanged("IDNotificacion");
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
                    // The old value goes to the tracker before it is overwritten, so the tracker
                    // sees the value being replaced.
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

        private DateTime _fechaLimite;
        [DataMember]
        public DateTime FechaLimite
        {
            get { return _fechaLimite; }
            set
            {
                if (_fechaLimite != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaLimite", _fechaLimite);
                    _fechaLimite = value;
                    OnPropertyChanged("FechaLimite");
                }
            }
        }

        private DateTime _fechaNotificacion;
        [DataMember]
        public DateTime FechaNotificacion
        {
            get { return _fechaNotificacion; }
            set
            {
                if (_fechaNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaNotificacion", _fechaNotificacion);
                    _fechaNotificacion = value;
                    OnPropertyChanged("FechaNotificacion");
                }
            }
        }

        private long _iDEntidad;
        [DataMember]
        public long IDEntidad
        {
            get { return _iDEntidad; }
            set
            {
                if (_iDEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntidad", _iDEntidad);
                    _iDEntidad = value;
                    OnPropertyChanged("IDEntidad");
                }
            }
        }

        private long _iDSucursalDestino;
        [DataMember]
        public long IDSucursalDestino
        {
            get { return _iDSucursalDestino; }
            set
            {
                if (_iDSucursalDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalDestino", _iDSucursalDestino);
                    // A loaded SucursalDestino whose IDSucursal no longer matches is dropped so
                    // the reference and the id cannot disagree. This is skipped during
                    // deserialization because members may arrive in any order. Clearing the
                    // reference runs FixupSucursalDestino, which has no branch for null, so the id
                    // is not touched again and the assignment below wins.
                    if (!IsDeserializing && SucursalDestino != null && SucursalDestino.IDSucursal != value) SucursalDestino = null;
                    _iDSucursalDestino = value;
                    OnPropertyChanged("IDSucursalDestino");
                }
            }
        }

        private long _iDSucursalOrigen;
        [DataMember]
        public long IDSucursalOrigen
        {
            get { return _iDSucursalOrigen; }
            set
            {
                if (_iDSucursalOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalOrigen", _iDSucursalOrigen);
                    if (!IsDeserializing && SucursalOrigen != null && SucursalOrigen.IDSucursal != value) SucursalOrigen = null;
                    _iDSucursalOrigen = value;
                    OnPropertyChanged("IDSucursalOrigen");
                }
            }
        }

        private string _mensaje;
        [DataMember]
        public string Mensaje
        {
            get { return _mensaje; }
            set
            {
                if (_mensaje != value)
                {
                    ChangeTracker.RecordOriginalValue("Mensaje", _mensaje);
                    _mensaje = value;
                    OnPropertyChanged("Mensaje");
                }
            }
        }

        private string _titulo;
        [DataMember]
        public string Titulo
        {
            get { return _titulo; }
            set
            {
                if (_titulo != value)
                {
                    ChangeTracker.RecordOriginalValue("Titulo", _titulo);
                    _titulo = value;
                    OnPropertyChanged("Titulo");
                }
            }
        }

        private int _tEntidad;
        [DataMember]
        public int tEntidad
        {
            get { return _tEntidad; }
            set
            {
                if (_tEntidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tEntidad", _tEntidad);
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }

        private int _tEstado;
        [DataMember]
        public int tEstado
        {
            get { return _tEstado; }
            set
            {
                if (_tEstado != value)
                {
                    ChangeTracker.RecordOriginalValue("tEstado", _tEstado);
                    _tEstado = value;
                    OnPropertyChanged("tEstado");
                }
            }
        }

        private int _tTipoNotificacion;
        [DataMember]
        public int tTipoNotificacion
        {
            get { return _tTipoNotificacion; }
            set
            {
                if (_tTipoNotificacion != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoNotificacion", _tTipoNotificacion);
                    _tTipoNotificacion = value;
                    OnPropertyChanged("tTipoNotificacion");
                }
            }
        }

        private DateTime? _fechaCerrado;
        [DataMember]
        public DateTime? FechaCerrado
        {
            get { return _fechaCerrado; }
            set
            {
                if (_fechaCerrado != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaCerrado", _fechaCerrado);
                    _fechaCerrado = value;
                    OnPropertyChanged("FechaCerrado");
                }
            }
        }

        private long? _iDArea;
        [DataMember]
        public long? IDArea
        {
            get { return _iDArea; }
            set
            {
                if (_iDArea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArea", _iDArea);
                    // Example: IDArea is 5 and Area.IDArea is 5, then IDArea is set to 7. Since 5
                    // != 7, Area is set to null, and FixupArea sets IDArea to null through this
                    // same setter. Control then returns here and the field becomes 7, so two
                    // PropertyChanged events are raised.
                    if (!IsDeserializing && Area != null && Area.IDArea != value) Area = null;
                    _iDArea = value;
                    OnPropertyChanged("IDArea");
                }
            }
        }

        private long? _iDEmpresa;
        [DataMember]
        public long? IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // Same pattern as IDArea. A mismatched Empresa is cleared first, and its fixup
                    // nulls the id briefly before the new value is stored.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private long? _iDUsuarioAsignado;
        [DataMember]
        public long? IDUsuarioAsignado
        {
            get { return _iDUsuarioAsignado; }
            set
            {
                if (_iDUsuarioAsignado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAsignado", _iDUsuarioAsignado);
                    // Same pattern as IDArea, using the user's IDUsuario for the comparison.
                    if (!IsDeserializing && UsuarioAsignado != null && UsuarioAsignado.IDUsuario != value) UsuarioAsignado = null;
                    _iDUsuarioAsignado = value;
                    OnPropertyChanged("IDUsuarioAsignado");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Area _area;
        [DataMember]
        public Area Area
        {
            get { return _area; }
            set
            {
                // Uses reference identity, not the overridden Equals. Swapping in a different
                // instance that has the same key still runs fixup and records the change.
                if (!ReferenceEquals(_area, value))
                {
                    // The replaced instance is kept so that FixupArea can record it as the
                    // original value.
                    var previousValue = _area;
                    _area = value;
                    FixupArea(previousValue);
                    OnNavigationPropertyChanged("Area");
                }
            }
        }

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private Sucursal _sucursalDestino;
        [DataMember]
        public Sucursal SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                if (!ReferenceEquals(_sucursalDestino, value))
                {
                    var previousValue = _sucursalDestino;
                    _sucursalDestino = value;
                    FixupSucursalDestino(previousValue);
                    OnNavigationPropertyChanged("SucursalDestino");
                }
            }
        }

        private Sucursal _sucursalOrigen;
        [DataMember]
        public Sucursal SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set
            {
                if (!ReferenceEquals(_sucursalOrigen, value))
                {
                    var previousValue = _sucursalOrigen;
                    _sucursalOrigen = value;
                    FixupSucursalOrigen(previousValue);
                    OnNavigationPropertyChanged("SucursalOrigen");
                }
            }
        }

        private Usuario _usuarioAsignado;
        [DataMember]
        public Usuario UsuarioAsignado
        {
            get { return _usuarioAsignado; }
            set
            {
                if (!ReferenceEquals(_usuarioAsignado, value))
                {
                    var previousValue = _usuarioAsignado;
                    _usuarioAsignado = value;
                    FixupUsuarioAsignado(previousValue);
                    OnNavigationPropertyChanged("UsuarioAsignado");
                }
            }
        }

        private TrackableCollection<NotificacionAccion> _acciones;
        [DataMember]
        public TrackableCollection<NotificacionAccion> Acciones
        {
            get
            {
                // Created lazily, and the fixup handler is attached at creation. Every add or
                // remove then goes through FixupAcciones, even when nobody assigned the
                // collection.
                if (_acciones == null)
                {
                    _acciones = new TrackableCollection<NotificacionAccion>();
                    _acciones.CollectionChanged += FixupAcciones;
                }
                return _acciones;
            }
            set
            {
                if (!ReferenceEquals(_acciones, value))
                {
                    // The whole collection may be replaced only while tracking is off or during a
                    // ManualPropertySet. Otherwise it throws, so tracked changes go through item
                    // adds and removes.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so later changes
                    // to the detached collection no longer touch this notification.
                    if (_acciones != null) _acciones.CollectionChanged -= FixupAcciones;
                    _acciones = value;
                    if (_acciones != null) _acciones.CollectionChanged += FixupAcciones;
                    // During a ManualPropertySet the replacement is silent: no PropertyChanged is
                    // raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Acciones");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves an Unchanged or Modified object to Modified. Added and Deleted
        /// keep their state, so a new object still gets inserted and a deleted one still gets
        /// removed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify and leave the state alone. The foreign-key setters that
        /// the fixups call are what mark the object Modified.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly, so subscribing requires a cast to INotifyPropertyChanged.
        /// Handlers are kept in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Created on first access and wired to HandleObjectStateChanging. The setter unhooks the
        /// old tracker and hooks the new one, so only the current tracker can trigger the Deleted
        /// cleanup.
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
        /// True only between the deserialization callbacks. Every Fixup method and every
        /// foreign-key mismatch check tests it, so serialized members are restored exactly as
        /// received.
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
            // Tracking is turned on after every deserialization, so a deserialized entity records
            // changes from then on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted clears relationships; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Each reference is cleared through its property, so its fixup runs. IDArea, IDEmpresa and
        /// IDUsuarioAsignado become null, while the non-nullable IDSucursalDestino and
        /// IDSucursalOrigen keep their last values.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Area = null;
            Empresa = null;
            SucursalDestino = null;
            SucursalOrigen = null;
            UsuarioAsignado = null;
            Acciones.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Copies the new reference's key into IDArea, or null when the reference is cleared, and
        /// then updates the tracker's record of the original reference.
        /// </summary>
        private void FixupArea(Area previousValue)
        {
            if (IsDeserializing) return;
            if (Area != null)
            {
                IDArea = Area.IDArea;
            }
            else
            {
                IDArea = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference is set back to the value already stored as its original, the
                // entry is removed instead of recording a new one. Otherwise the previous
                // reference is recorded as the original.
                if (ChangeTracker.OriginalValues.ContainsKey("Area") && ChangeTracker.OriginalValues["Area"] == Area)
                    ChangeTracker.OriginalValues.Remove("Area");
                else
                    ChangeTracker.RecordOriginalValue("Area", previousValue);
                // A newly attached Area starts tracking so that its own changes are recorded too.
                if (Area != null && !Area.ChangeTracker.ChangeTrackingEnabled) Area.StartTracking();
            }
        }

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            if (Empresa != null)
            {
                // Same steps as FixupArea, applied to Empresa and IDEmpresa.
                IDEmpresa = Empresa.IDEmpresa;
            }
            else
            {
                IDEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        private void FixupSucursalDestino(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // There is no else branch, because IDSucursalDestino is a non-nullable long. Clearing
            // the reference leaves the old id in place.
            if (SucursalDestino != null)
            {
                IDSucursalDestino = SucursalDestino.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same original-value handling as FixupArea, keyed by "SucursalDestino".
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalDestino") && ChangeTracker.OriginalValues["SucursalDestino"] == SucursalDestino)
                    ChangeTracker.OriginalValues.Remove("SucursalDestino");
                else
                    ChangeTracker.RecordOriginalValue("SucursalDestino", previousValue);
                if (SucursalDestino != null && !SucursalDestino.ChangeTracker.ChangeTrackingEnabled) SucursalDestino.StartTracking();
            }
        }

        private void FixupSucursalOrigen(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // As with SucursalDestino, only a non-null reference updates the id, so clearing
            // SucursalOrigen keeps IDSucursalOrigen.
            if (SucursalOrigen != null)
            {
                IDSucursalOrigen = SucursalOrigen.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalOrigen") && ChangeTracker.OriginalValues["SucursalOrigen"] == SucursalOrigen)
                    ChangeTracker.OriginalValues.Remove("SucursalOrigen");
                else
                    ChangeTracker.RecordOriginalValue("SucursalOrigen", previousValue);
                if (SucursalOrigen != null && !SucursalOrigen.ChangeTracker.ChangeTrackingEnabled) SucursalOrigen.StartTracking();
            }
        }

        private void FixupUsuarioAsignado(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Same steps as FixupArea; the user's IDUsuario becomes IDUsuarioAsignado, or null
            // when cleared.
            if (UsuarioAsignado != null)
            {
                IDUsuarioAsignado = UsuarioAsignado.IDUsuario;
            }
            else
            {
                IDUsuarioAsignado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAsignado") && ChangeTracker.OriginalValues["UsuarioAsignado"] == UsuarioAsignado)
                    ChangeTracker.OriginalValues.Remove("UsuarioAsignado");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioAsignado", previousValue);
                if (UsuarioAsignado != null && !UsuarioAsignado.ChangeTracker.ChangeTrackingEnabled) UsuarioAsignado.StartTracking();
            }
        }

        /// <summary>
        /// Handles adds and removes on Acciones. New items point back to this notification and are
        /// recorded as additions; removed items are recorded as removals.
        /// </summary>
        private void FixupAcciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (NotificacionAccion item in e.NewItems)
                {
                    // Setting the back-reference ties the action to this notification, even if it
                    // was added to the collection directly.
                    item.Notificacion = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An item added while this notification is tracked starts tracking itself
                        // before the addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Acciones", item);
                    }
                }
            if (e.OldItems != null)
                foreach (NotificacionAccion item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an action
                    // already moved to another notification is not detached from it.
                    if (ReferenceEquals(item.Notificacion, this)) item.Notificacion = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Acciones", item);
                }
        }

        #endregion

        /// <summary>
        /// No rules are checked here; Validate is virtual so a subclass can add them.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must handle null when no unique keys are
            // declared.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A persisted entity hashes by its key, for example ID 42 gives 42. An unsaved entity
            // with ID 0 falls back to the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// Primera línea del mensaje, cortada a 100 caracteres.
         /// </summary>
         public static string GetShortDescription(string mensaje)
         {
             // A null message gives an empty string, not an exception.
             if (mensaje == null) return "";
             // Keeps only the text before the first '\n'. Trim also removes the '\r' left by CRLF
             // text, so "Hola\r\nMundo" gives "Hola".
             string linea = mensaje.Split('\n')[0].Trim();
             // A line over 100 characters becomes its first 97 characters plus "...", which is
             // exactly 100. A 100-character line is returned unchanged.
             return linea.Length > 100 ? linea.Substring(0, 97) + "..." : linea;
         }

        public EntidadNotificacion Entidad
        {
            // Enum view over tEntidad. The setter goes through tEntidad, so the change is tracked.
            // The cast does not check the value, so an undefined integer comes back as an
            // undefined enum value.
            get { return (EntidadNotificacion)tEntidad; }
            set { tEntidad = (int)value; }
        }

        public EstadoNotificacion EstadoNotificacion
        {
            // Enum view over tEstado; it is tracked and unchecked in the same way as Entidad.
            get { return (EstadoNotificacion)tEstado; }
            set { tEstado = (int)value; }
        }

        public TipoNotificacion TipoNotificacion
        {
            // Enum view over tTipoNotificacion; it is tracked and unchecked in the same way as
            // Entidad.
            get { return (TipoNotificacion)tTipoNotificacion; }
            set { tTipoNotificacion = (int)value; }
        }
    }
}

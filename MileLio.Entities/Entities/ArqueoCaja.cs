/*
 * Defines the ArqueoCaja entity, which keeps its scalar foreign keys and the matching object
 * references in step while reporting edits to its ObjectChangeTracker. Setting a reference runs a
 * Fixup method that copies the referenced key into the foreign-key field and records the previous
 * reference. Setting a foreign key that no longer matches the loaded reference drops that
 * reference. The Valores collection's CollectionChanged handler points each added ArqueoValorCaja
 * back at this entity and, while tracking is on, records additions and removals. IsDeserializing
 * suppresses all of this during a load, OnDeserialized then enables tracking, and a move to
 * Deleted clears the references and the collection.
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
    public partial class ArqueoCaja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, MileLio.Commons.Interfaces.IArqueoCaja
    {
        #region Primitive Properties

        public long ID { get { return _iDArqueoCaja; } }
        public static string StaticIDPropertyName { get { return "IDArqueoCaja"; } }
        public string IDPropertyName { get { return "IDArqueoCaja"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDArqueoCaja;
        [DataMember]
        public long IDArqueoCaja
        {
            get { return _iDArqueoCaja; }
            set
            {
                if (_iDArqueoCaja != value)
                {
                    // Once tracking is on, only an Added ArqueoCaja may change its key. Other
                    // ArqueoCaja instances copy this value into their IDAperturaCaja when their
                    // AperturaCaja points here.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDArqueoCaja' is part of the object's key and cannot be changed.");
                    _iDArqueoCaja = value;
                    OnPropertyChanged("IDArqueoCaja");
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

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }

        private DateTime? _fechaPasajeContabilidad;
        [DataMember]
        public DateTime? FechaPasajeContabilidad
        {
            get { return _fechaPasajeContabilidad; }
            set
            {
                if (_fechaPasajeContabilidad != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaPasajeContabilidad", _fechaPasajeContabilidad);
                    _fechaPasajeContabilidad = value;
                    OnPropertyChanged("FechaPasajeContabilidad");
                }
            }
        }

        private long? _iDAperturaCaja;
        [DataMember]
        public long? IDAperturaCaja
        {
            get { return _iDAperturaCaja; }
            set
            {
                if (_iDAperturaCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDAperturaCaja", _iDAperturaCaja);
                    // If the loaded AperturaCaja no longer has this key, it is dropped first.
                    // Trace: AperturaCaja has IDArqueoCaja 7, and IDAperturaCaja = 9 is assigned.
                    // AperturaCaja = null runs FixupAperturaCaja, which re-enters this setter with
                    // null and stores null. Back here, the assignment below stores 9, so the
                    // entity ends with key 9 and no reference. Assigning null also drops the
                    // reference, since null never equals a key.
                    if (!IsDeserializing && AperturaCaja != null && AperturaCaja.IDArqueoCaja != value) AperturaCaja = null;
                    _iDAperturaCaja = value;
                    OnPropertyChanged("IDAperturaCaja");
                }
            }
        }

        private long _iDCaja;
        [DataMember]
        public long IDCaja
        {
            get { return _iDCaja; }
            set
            {
                if (_iDCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCaja", _iDCaja);
                    // A mismatch drops Caja. FixupCaja then leaves IDCaja untouched because Caja
                    // is null, so the new value assigned below stands.
                    if (!IsDeserializing && Caja != null && Caja.IDCaja != value) Caja = null;
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
                }
            }
        }

        private long _iDUsuarioAuditoria;
        [DataMember]
        public long IDUsuarioAuditoria
        {
            get { return _iDUsuarioAuditoria; }
            set
            {
                if (_iDUsuarioAuditoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAuditoria", _iDUsuarioAuditoria);
                    // The audit user reference is matched on IDUsuario. The same drop-then-assign
                    // sequence as IDCaja applies.
                    if (!IsDeserializing && UsuarioAuditoria != null && UsuarioAuditoria.IDUsuario != value) UsuarioAuditoria = null;
                    _iDUsuarioAuditoria = value;
                    OnPropertyChanged("IDUsuarioAuditoria");
                }
            }
        }

        private int _tTipoArqueo;
        [DataMember]
        public int tTipoArqueo
        {
            get { return _tTipoArqueo; }
            set
            {
                if (_tTipoArqueo != value)
                {
                    // This field is the raw storage behind the TipoArqueo wrapper. Writes through
                    // the wrapper land here, so they are tracked and reported under the name
                    // tTipoArqueo.
                    ChangeTracker.RecordOriginalValue("tTipoArqueo", _tTipoArqueo);
                    _tTipoArqueo = value;
                    OnPropertyChanged("tTipoArqueo");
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
                if (_comentarios != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentarios", _comentarios);
                    _comentarios = value;
                    OnPropertyChanged("Comentarios");
                }
            }
        }

        private int _tEstadoAuditoria;
        [DataMember]
        public int tEstadoAuditoria
        {
            get { return _tEstadoAuditoria; }
            set
            {
                if (_tEstadoAuditoria != value)
                {
                    // This field is the raw storage behind the EstadoAuditoria wrapper. Changes
                    // are tracked and reported as tEstadoAuditoria.
                    ChangeTracker.RecordOriginalValue("tEstadoAuditoria", _tEstadoAuditoria);
                    _tEstadoAuditoria = value;
                    OnPropertyChanged("tEstadoAuditoria");
                }
            }
        }

        private string _comentariosEntrega;
        [DataMember]
        public string ComentariosEntrega
        {
            get { return _comentariosEntrega; }
            set
            {
                if (_comentariosEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("ComentariosEntrega", _comentariosEntrega);
                    _comentariosEntrega = value;
                    OnPropertyChanged("ComentariosEntrega");
                }
            }
        }

        private DateTime? _fechaEntrega;
        [DataMember]
        public DateTime? FechaEntrega
        {
            get { return _fechaEntrega; }
            set
            {
                if (_fechaEntrega != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaEntrega", _fechaEntrega);
                    _fechaEntrega = value;
                    OnPropertyChanged("FechaEntrega");
                }
            }
        }

        private decimal _montoDiferencia;
        [DataMember]
        public decimal MontoDiferencia
        {
            get { return _montoDiferencia; }
            set
            {
                if (_montoDiferencia != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoDiferencia", _montoDiferencia);
                    _montoDiferencia = value;
                    OnPropertyChanged("MontoDiferencia");
                }
            }
        }

        private decimal _totalVentasML;
        [DataMember]
        public decimal TotalVentasML
        {
            get { return _totalVentasML; }
            set
            {
                if (_totalVentasML != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalVentasML", _totalVentasML);
                    _totalVentasML = value;
                    OnPropertyChanged("TotalVentasML");
                }
            }
        }

        private string _comentariosAuditoría;
        [DataMember]
        public string ComentariosAuditoría
        {
            get { return _comentariosAuditoría; }
            set
            {
                if (_comentariosAuditoría != value)
                {
                    // Both the property name and the tracker key contain the accented character.
                    // Any lookup of this original value must use exactly the same spelling.
                    ChangeTracker.RecordOriginalValue("ComentariosAuditoría", _comentariosAuditoría);
                    _comentariosAuditoría = value;
                    OnPropertyChanged("ComentariosAuditoría");
                }
            }
        }

        private long? _iDUsuarioResponsable;
        [DataMember]
        public long? IDUsuarioResponsable
        {
            get { return _iDUsuarioResponsable; }
            set
            {
                if (_iDUsuarioResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioResponsable", _iDUsuarioResponsable);
                    // IDUsuarioResponsable is the key of the Usuario reference, not of
                    // UsuarioAuditoria, and it is compared with Usuario.IDUsuario. Assigning null
                    // while Usuario is set drops the reference.
                    if (!IsDeserializing && Usuario != null && Usuario.IDUsuario != value) Usuario = null;
                    _iDUsuarioResponsable = value;
                    OnPropertyChanged("IDUsuarioResponsable");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ArqueoCaja _aperturaCaja;
        [DataMember]
        public ArqueoCaja AperturaCaja
        {
            get { return _aperturaCaja; }
            set
            {
                // The comparison is by reference, so assigning another instance that Equals the
                // current one still counts as a change and runs the fixup.
                if (!ReferenceEquals(_aperturaCaja, value))
                {
                    // The previous value is captured before the assignment because the fixup needs
                    // it for the tracker's original-value entry.
                    var previousValue = _aperturaCaja;
                    _aperturaCaja = value;
                    // The fixup runs after the field is assigned because it reads the AperturaCaja
                    // property to get the new key.
                    FixupAperturaCaja(previousValue);
                    // The notification itself leaves the tracker state alone. Any Modified state
                    // comes from the foreign-key setter that runs inside the fixup.
                    OnNavigationPropertyChanged("AperturaCaja");
                }
            }
        }

        private Caja _caja;
        [DataMember]
        public Caja Caja
        {
            get { return _caja; }
            set
            {
                if (!ReferenceEquals(_caja, value))
                {
                    var previousValue = _caja;
                    _caja = value;
                    FixupCaja(previousValue);
                    OnNavigationPropertyChanged("Caja");
                }
            }
        }

        /// <summary>
        /// This reference is backed by IDUsuarioResponsable (see FixupUsuario).
        /// </summary>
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

        private Usuario _usuarioAuditoria;
        [DataMember]
        public Usuario UsuarioAuditoria
        {
            get { return _usuarioAuditoria; }
            set
            {
                if (!ReferenceEquals(_usuarioAuditoria, value))
                {
                    var previousValue = _usuarioAuditoria;
                    _usuarioAuditoria = value;
                    FixupUsuarioAuditoria(previousValue);
                    OnNavigationPropertyChanged("UsuarioAuditoria");
                }
            }
        }

        private TrackableCollection<ArqueoValorCaja> _valores;
        [DataMember]
        public TrackableCollection<ArqueoValorCaja> Valores
        {
            get
            {
                // The collection is created on first read and hooked to FixupValores, so items
                // added to a fresh collection get their back-reference set.
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ArqueoValorCaja>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless
                    // ManualPropertySet is set. A swap raises no per-item events, so items in the
                    // new collection would get no back-reference or addition record.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so later edits to
                    // the old collection no longer affect this entity.
                    if (_valores != null) _valores.CollectionChanged -= FixupValores;
                    _valores = value;
                    if (_valores != null) _valores.CollectionChanged += FixupValores;
                    // With ManualPropertySet, the swap happens without a PropertyChanged
                    // notification.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Every scalar setter reaches this method, including foreign keys changed during
            // fixup. That is how a reference change ends up marking the entity Modified.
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
                    // The tracker is created on first access. Its ManualPropertySet,
                    // ChangeTrackingEnabled and OriginalValues are read by the Valores setter and
                    // by every fixup below.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The outgoing tracker is unhooked first, so it no longer calls
                // HandleObjectStateChanging on this entity.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// While this is true, foreign-key setters keep their references and every fixup returns at
        /// once. Keys, references and collection items can therefore be loaded in any order without
        /// clearing each other.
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
            // Only this entity's tracker is switched on here. Referenced entities are started by
            // the fixups when references are assigned later.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers clearing.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup. IDAperturaCaja and
            // IDUsuarioResponsable become null, while IDCaja and IDUsuarioAuditoria keep their
            // values because their fixups never clear a non-nullable key.
            AperturaCaja = null;
            Caja = null;
            Usuario = null;
            UsuarioAuditoria = null;
            // Clear goes through the collection, so any CollectionChanged event it raises reaches
            // FixupValores. Items that arrive in OldItems lose their back-reference there.
            Valores.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupAperturaCaja(ArqueoCaja previousValue)
        {
            // During deserialization the key and the reference are both left as loaded, so nothing
            // is copied or recorded.
            if (IsDeserializing) return;
            if (AperturaCaja != null)
            {
                // This copies the referenced arqueo's key. For example, an AperturaCaja with
                // IDArqueoCaja 12 sets IDAperturaCaja to 12. The setter's mismatch check then sees
                // equal keys and keeps the reference.
                IDAperturaCaja = AperturaCaja.IDArqueoCaja;
            }
            else
            {
                IDAperturaCaja = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the reference already stored as original removes the entry. With
                // original A, changing A to B records A, and changing B back to A finds A stored
                // and drops it, leaving no pending change. Any other change records the outgoing
                // reference.
                if (ChangeTracker.OriginalValues.ContainsKey("AperturaCaja") && ChangeTracker.OriginalValues["AperturaCaja"] == AperturaCaja)
                    ChangeTracker.OriginalValues.Remove("AperturaCaja");
                else
                    ChangeTracker.RecordOriginalValue("AperturaCaja", previousValue);
                // An attached entity that is not yet tracking is started, so both ends of the link
                // track changes.
                if (AperturaCaja != null && !AperturaCaja.ChangeTracker.ChangeTrackingEnabled) AperturaCaja.StartTracking();
            }
        }

        private void FixupCaja(Caja previousValue)
        {
            if (IsDeserializing) return;
            // There is no else branch because IDCaja is a non-nullable long. Clearing Caja leaves
            // the last key in place.
            if (Caja != null)
            {
                IDCaja = Caja.IDCaja;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Caja") && ChangeTracker.OriginalValues["Caja"] == Caja)
                    ChangeTracker.OriginalValues.Remove("Caja");
                else
                    ChangeTracker.RecordOriginalValue("Caja", previousValue);
                if (Caja != null && !Caja.ChangeTracker.ChangeTrackingEnabled) Caja.StartTracking();
            }
        }

        private void FixupUsuario(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Usuario feeds IDUsuarioResponsable. A null Usuario sets that key to null.
            if (Usuario != null)
            {
                IDUsuarioResponsable = Usuario.IDUsuario;
            }
            else
            {
                IDUsuarioResponsable = null;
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

        private void FixupUsuarioAuditoria(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // As with Caja, IDUsuarioAuditoria is non-nullable, so a null reference leaves the
            // last key in place.
            if (UsuarioAuditoria != null)
            {
                IDUsuarioAuditoria = UsuarioAuditoria.IDUsuario;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioAuditoria") && ChangeTracker.OriginalValues["UsuarioAuditoria"] == UsuarioAuditoria)
                    ChangeTracker.OriginalValues.Remove("UsuarioAuditoria");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioAuditoria", previousValue);
                if (UsuarioAuditoria != null && !UsuarioAuditoria.ChangeTracker.ChangeTrackingEnabled) UsuarioAuditoria.StartTracking();
            }
        }

        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Collection events raised during a load are ignored, and items keep whatever
            // back-reference they were loaded with.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ArqueoValorCaja item in e.NewItems)
                {
                    // Added items are pointed back here even when tracking is off. The tracking
                    // work below is skipped in that case.
                    item.ArqueoCaja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A new item is started before the addition is recorded, so it tracks from
                        // the moment it joins.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ArqueoValorCaja item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here. An item already
                    // reassigned to another ArqueoCaja keeps that owner.
                    if (ReferenceEquals(item.ArqueoCaja, this)) item.ArqueoCaja = null;
                    // The removal is recorded whether or not the item still pointed here.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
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
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is the hash. Otherwise the reference hash is used, so the hash of a
            // new entity changes once it gets a positive key.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public TipoArqueo TipoArqueo
        {
            // Plain casts with no range check: an int with no matching TipoArqueo member comes
            // back as that numeric value. The setter writes through tTipoArqueo, so tracking and
            // notification use that name.
            get { return (TipoArqueo)tTipoArqueo; }
            set { tTipoArqueo = (int)value; }
        }

        public EstadoAuditoria EstadoAuditoria
        {
            // These are the same unchecked casts as TipoArqueo, with writes routed through
            // tEstadoAuditoria.
            get { return (EstadoAuditoria)tEstadoAuditoria; }
            set { tEstadoAuditoria = (int)value; }
        }
         /// <summary>
         /// These constants expose enum members as ints where a compile-time value is needed, such
         /// as switch labels over tTipoArqueo.
         /// </summary>
         public const int TTIPOARQUEO_APERTURA_DE_CAJA = (int)MileLio.Commons.Utils.TipoArqueo.AperturaCaja;
         public const int TTIPOARQUEO_APERTURA_DE_CAJA_CIEGA = (int)MileLio.Commons.Utils.TipoArqueo.AperturaCajaCiega;
    }
}

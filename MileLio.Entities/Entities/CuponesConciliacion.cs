/*
 * Holds one CuponesConciliacion row as a self-tracking entity. Scalar setters pass their old value
 * to the shared ObjectChangeTracker and raise PropertyChanged. Four navigation properties stay in
 * step with their foreign keys through the Fixup methods: setting a foreign key to a value that
 * disagrees with the loaded navigation drops that navigation, and setting a navigation copies its
 * key into the foreign key and records the previous reference as an original value. While
 * data-contract deserialization runs, IsDeserializing suppresses this syncing, and tracking is
 * switched on once it ends. When the tracker moves to Deleted, the navigations are cleared.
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
    public partial class CuponesConciliacion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDCuponesConciliacion, so generic code and GetHashCode can
        /// reach the key without knowing its property name; IDPropertyName and its static twin give
        /// that name as a string.
        /// </summary>
        public long ID { get { return _iDCuponesConciliacion; } }
        public static string StaticIDPropertyName { get { return "IDCuponesConciliacion"; } }
        public string IDPropertyName { get { return "IDCuponesConciliacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCuponesConciliacion;
        [DataMember]
        public long IDCuponesConciliacion
        {
            get { return _iDCuponesConciliacion; }
            set
            {
                // Assigning the current value does nothing. A different value throws
                // InvalidOperationException once tracking is on, unless the entity is still Added,
                // so the key can only be set on new or untracked objects.
                if (_iDCuponesConciliacion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCuponesConciliacion' is part of the object's key and cannot be changed.");
                    _iDCuponesConciliacion = value;
                    OnPropertyChanged("IDCuponesConciliacion");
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
                    // The pre-change value goes to the tracker before the field is overwritten;
                    // every scalar setter below follows the same order.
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

        private long _iDTarjetaCredito;
        [DataMember]
        public long IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
                    // A loaded TarjetaCredito whose key differs from the new value is dropped, so
                    // navigation and key don't disagree; while deserializing, the serializer fills
                    // both on its own, so the check is skipped. Dropping it runs
                    // FixupTarjetaCredito, which leaves this non-nullable key alone when the
                    // navigation is null.
                    if (!IsDeserializing && TarjetaCredito != null && TarjetaCredito.IDTarjetaCredito != value) TarjetaCredito = null;
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }

        private long? _iDMoneda;
        [DataMember]
        public long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // Example: Moneda with IDMoneda 3 is loaded and IDMoneda is set to 5. The
                    // check nulls Moneda, whose fixup first sets IDMoneda to null and raises a
                    // change for that, then this setter resumes and stores 5, leaving Moneda null
                    // and IDMoneda 5.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        private string _archivoImportacion;
        [DataMember]
        public string ArchivoImportacion
        {
            get { return _archivoImportacion; }
            set
            {
                if (_archivoImportacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ArchivoImportacion", _archivoImportacion);
                    _archivoImportacion = value;
                    OnPropertyChanged("ArchivoImportacion");
                }
            }
        }

        private long? _iDFacturaMedioPago;
        [DataMember]
        public long? IDFacturaMedioPago
        {
            get { return _iDFacturaMedioPago; }
            set
            {
                if (_iDFacturaMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaMedioPago", _iDFacturaMedioPago);
                    // Same rule as IDMoneda, matched on IDFacturaMediopago: a mismatch detaches
                    // the FacturaMedioPago, and its fixup briefly sets this key to null before the
                    // new value is stored.
                    if (!IsDeserializing && FacturaMedioPago != null && FacturaMedioPago.IDFacturaMediopago != value) FacturaMedioPago = null;
                    _iDFacturaMedioPago = value;
                    OnPropertyChanged("IDFacturaMedioPago");
                }
            }
        }

        private long? _iDUsuarioConciliacion;
        [DataMember]
        public long? IDUsuarioConciliacion
        {
            get { return _iDUsuarioConciliacion; }
            set
            {
                if (_iDUsuarioConciliacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioConciliacion", _iDUsuarioConciliacion);
                    // The user is matched on IDUsuario; a mismatch detaches it and the key passes
                    // through null before the new value is written.
                    if (!IsDeserializing && UsuarioConciliacion != null && UsuarioConciliacion.IDUsuario != value) UsuarioConciliacion = null;
                    _iDUsuarioConciliacion = value;
                    OnPropertyChanged("IDUsuarioConciliacion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TarjetaCredito _tarjetaCredito;
        [DataMember]
        public TarjetaCredito TarjetaCredito
        {
            get { return _tarjetaCredito; }
            set
            {
                // Reference comparison, not Equals, decides whether anything changed, so assigning
                // another instance with the same key still runs the fixup.
                if (!ReferenceEquals(_tarjetaCredito, value))
                {
                    var previousValue = _tarjetaCredito;
                    // The field is set before the fixup runs because the fixup reads the property
                    // to copy its key; the previous reference is passed in so it can be recorded
                    // as the original.
                    _tarjetaCredito = value;
                    FixupTarjetaCredito(previousValue);
                    // The state is not changed here; the entity becomes Modified only if the fixup
                    // changes the foreign key, so a new reference with the same key leaves the
                    // state as it was.
                    OnNavigationPropertyChanged("TarjetaCredito");
                }
            }
        }

        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
                }
            }
        }

        private FacturaMedioPago _facturaMedioPago;
        [DataMember]
        public FacturaMedioPago FacturaMedioPago
        {
            get { return _facturaMedioPago; }
            set
            {
                if (!ReferenceEquals(_facturaMedioPago, value))
                {
                    var previousValue = _facturaMedioPago;
                    _facturaMedioPago = value;
                    FixupFacturaMedioPago(previousValue);
                    OnNavigationPropertyChanged("FacturaMedioPago");
                }
            }
        }

        private Usuario _usuarioConciliacion;
        [DataMember]
        public Usuario UsuarioConciliacion
        {
            get { return _usuarioConciliacion; }
            set
            {
                if (!ReferenceEquals(_usuarioConciliacion, value))
                {
                    var previousValue = _usuarioConciliacion;
                    _usuarioConciliacion = value;
                    FixupUsuarioConciliacion(previousValue);
                    OnNavigationPropertyChanged("UsuarioConciliacion");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; any other state becomes Modified on a scalar change. The
            // private event reaches only handlers added through the INotifyPropertyChanged
            // interface.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Unlike OnPropertyChanged, this leaves the tracker state untouched.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The tracker is a DataMember, so its state travels with the entity. The getter creates
        /// one on first use; the setter moves the ObjectStateChanging subscription from the old
        /// tracker to the new, so at most one tracker drives HandleObjectStateChanging.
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
        /// True only between OnDeserializingMethod and OnDeserializedMethod; the foreign key
        /// setters and the Fixup methods check it to skip syncing while the serializer fills
        /// fields.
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
            // Each deserialized instance starts with tracking on, so later edits are recorded and
            // the key becomes read-only unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted reacts, unlinking the related entities.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its setter and fixup: IDMoneda, IDFacturaMedioPago and
            // IDUsuarioConciliacion become null, while IDTarjetaCredito keeps its value.
            TarjetaCredito = null;
            Moneda = null;
            FacturaMedioPago = null;
            UsuarioConciliacion = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTarjetaCredito(TarjetaCredito previousValue)
        {
            // While deserializing, the key and original values stay as the serializer provides
            // them.
            if (IsDeserializing) return;
            // There is no else branch: IDTarjetaCredito is a non-nullable long, so removing the
            // card leaves the key as it was.
            if (TarjetaCredito != null)
            {
                IDTarjetaCredito = TarjetaCredito.IDTarjetaCredito;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the new reference is the one already stored as this navigation's original,
                // the change is a return to it and the entry is dropped; otherwise the previous
                // reference is recorded. Example: A set to B records A; setting B back to A, with
                // A stored, removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito") && ChangeTracker.OriginalValues["TarjetaCredito"] == TarjetaCredito)
                    ChangeTracker.OriginalValues.Remove("TarjetaCredito");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
                // A related card that is not yet tracked gets StartTracking called, but only while
                // this entity is tracked.
                if (TarjetaCredito != null && !TarjetaCredito.ChangeTracker.ChangeTrackingEnabled) TarjetaCredito.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                // Writing IDMoneda runs its setter; since Moneda already carries that key, the
                // mismatch check there does not clear Moneda again.
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                // Removing the currency also clears the nullable key; if the key was set, this
                // marks an Unchanged entity Modified.
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        private void FixupFacturaMedioPago(FacturaMedioPago previousValue)
        {
            if (IsDeserializing) return;
            if (FacturaMedioPago != null)
            {
                IDFacturaMedioPago = FacturaMedioPago.IDFacturaMediopago;
            }
            else
            {
                IDFacturaMedioPago = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same original-value bookkeeping as for TarjetaCredito, keyed by the navigation
                // name.
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaMedioPago") && ChangeTracker.OriginalValues["FacturaMedioPago"] == FacturaMedioPago)
                    ChangeTracker.OriginalValues.Remove("FacturaMedioPago");
                else
                    ChangeTracker.RecordOriginalValue("FacturaMedioPago", previousValue);
                if (FacturaMedioPago != null && !FacturaMedioPago.ChangeTracker.ChangeTrackingEnabled) FacturaMedioPago.StartTracking();
            }
        }

        private void FixupUsuarioConciliacion(Usuario previousValue)
        {
            if (IsDeserializing) return;
            if (UsuarioConciliacion != null)
            {
                // The user's IDUsuario becomes IDUsuarioConciliacion; a null user clears it.
                IDUsuarioConciliacion = UsuarioConciliacion.IDUsuario;
            }
            else
            {
                IDUsuarioConciliacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioConciliacion") && ChangeTracker.OriginalValues["UsuarioConciliacion"] == UsuarioConciliacion)
                    ChangeTracker.OriginalValues.Remove("UsuarioConciliacion");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioConciliacion", previousValue);
                if (UsuarioConciliacion != null && !UsuarioConciliacion.ChangeTracker.ChangeTrackingEnabled) UsuarioConciliacion.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Validation hook with no rules at this level; it is virtual so a subclass can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list when no unique keys are declared.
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
            // Saved entities hash by their key, others by object identity. Example: ID 42 hashes
            // to 42, ID 0 uses the object hash, so the hash changes once a new entity gets its
            // key.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Holds one MovimientoCaja record as a self-tracking entity whose IDTipoMovimientoCaja and
 * IDMoneda key values are paired with the TipoMovimientoCaja and Moneda objects. Primitive setters
 * ignore unchanged values, pass the old value to the ChangeTracker and mark the entity Modified
 * unless it is Added or Deleted. Assigning a navigation object runs its Fixup method, which copies
 * that object's key into the matching key property and records or removes the navigation's
 * original value. Setting a key that disagrees with the loaded object releases that object.
 * Deserialization pauses this syncing until OnDeserializedMethod turns tracking on, and a move to
 * Deleted nulls both navigations.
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
    public partial class MovimientoCaja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the single key field. IDPropertyName and StaticIDPropertyName give that key's
        /// name as a string, so code with either an instance or just the type can address the key
        /// by name.
        /// </summary>
        public long ID { get { return _iDMovimientoCaja; } }
        public static string StaticIDPropertyName { get { return "IDMovimientoCaja"; } }
        public string IDPropertyName { get { return "IDMovimientoCaja"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDMovimientoCaja;
        [DataMember]
        public long IDMovimientoCaja
        {
            get { return _iDMovimientoCaja; }
            set
            {
                if (_iDMovimientoCaja != value)
                {
                    // Once tracking is on, only an Added entity may take a new key; a tracked,
                    // loaded row with key 40 throws if it is set to 41. Before tracking starts, as
                    // during deserialization, any value is accepted. No original value is recorded
                    // for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDMovimientoCaja' is part of the object's key and cannot be changed.");
                    _iDMovimientoCaja = value;
                    OnPropertyChanged("IDMovimientoCaja");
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
                    // The old value goes to the tracker before the field is overwritten; swapping
                    // these lines would hand the tracker the new value instead.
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

        /// <summary>
        /// Cotizacion and Monto are decimals, so != compares numeric value: 1.50 and 1.5 are equal
        /// and do not count as a change.
        /// </summary>
        private decimal _cotizacion;
        [DataMember]
        public decimal Cotizacion
        {
            get { return _cotizacion; }
            set
            {
                if (_cotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("Cotizacion", _cotizacion);
                    _cotizacion = value;
                    OnPropertyChanged("Cotizacion");
                }
            }
        }

        /// <summary>
        /// IDArqueoApertura, IDCaja, IDTipoMedioPago and IDDocumento have no navigation property in
        /// this class, so their setters only record the old value, store the new one and notify.
        /// </summary>
        private long? _iDArqueoApertura;
        [DataMember]
        public long? IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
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
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
                }
            }
        }

        private bool _manual;
        [DataMember]
        public bool Manual
        {
            get { return _manual; }
            set
            {
                if (_manual != value)
                {
                    ChangeTracker.RecordOriginalValue("Manual", _manual);
                    _manual = value;
                    OnPropertyChanged("Manual");
                }
            }
        }

        /// <summary>
        /// Monto is stored unsigned. MontoConSigno negates it unless TipoMovimientoCaja.tSigno
        /// equals Signo.Positivo, so TipoMovimientoCaja must be loaded before the signed amount is
        /// read.
        /// </summary>
        private decimal _monto;
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }

        private string _descripcion;
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        private DateTime _fechaHora;
        [DataMember]
        public DateTime FechaHora
        {
            get { return _fechaHora; }
            set
            {
                if (_fechaHora != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }

        private long? _iDTipoMedioPago;
        [DataMember]
        public long? IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }

        private long? _iDDocumento;
        [DataMember]
        public long? IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }

        private long? _iDTipoMovimientoCaja;
        [DataMember]
        public long? IDTipoMovimientoCaja
        {
            get { return _iDTipoMovimientoCaja; }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoCaja", _iDTipoMovimientoCaja);
                    // A loaded TipoMovimientoCaja with a different key is released before the new
                    // key is stored. For example, with type 3 loaded and IDTipoMovimientoCaja set
                    // to 4, the navigation is set to null, and its fixup re-entrantly writes null
                    // into this property. This outer call then stores 4, leaving key 4 with no
                    // object. When the keys already match, as when the fixup calls this setter,
                    // the object is kept.
                    if (!IsDeserializing && TipoMovimientoCaja != null && TipoMovimientoCaja.IDTipoMovimientoCaja != value) TipoMovimientoCaja = null;
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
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
                    // Moneda follows the same rule, comparing by Moneda.IDMoneda. The check is
                    // skipped during deserialization, so key and object can be read in either
                    // order without one undoing the other.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TipoMovimientoCaja _tipoMovimientoCaja;
        [DataMember]
        public TipoMovimientoCaja TipoMovimientoCaja
        {
            get { return _tipoMovimientoCaja; }
            set
            {
                // The comparison is by reference, so assigning a different instance with the same
                // key still runs the fixup and raises the event.
                if (!ReferenceEquals(_tipoMovimientoCaja, value))
                {
                    // The previous object is captured before the field changes, so the fixup can
                    // record it as the original value.
                    var previousValue = _tipoMovimientoCaja;
                    _tipoMovimientoCaja = value;
                    // The fixup runs before notification, so listeners already see
                    // IDTipoMovimientoCaja matching the new object.
                    FixupTipoMovimientoCaja(previousValue);
                    OnNavigationPropertyChanged("TipoMovimientoCaja");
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
                    // As with TipoMovimientoCaja, the fixup updates IDMoneda and the
                    // original-value entry before the event is raised.
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a pending insert or delete is not turned
            // into an update; any other state becomes Modified, even while ChangeTrackingEnabled
            // is off. The state changes before the event fires.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Only raises the event. Any state change comes from the key setter that the fixup
            // calls.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference. The backing event may have no handlers, hence the null checks.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access, so ChangeTracker never reads as null, and the new
                // tracker is hooked to HandleObjectStateChanging immediately.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks the old tracker before storing the new one, so only the current tracker
                // can trigger the handler. Assigning null leaves none until the next read creates
                // one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The key setters and
        /// both fixups read it to suspend syncing while members are being read.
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
            // Turning tracking on last means the key guard and the original-value bookkeeping in
            // the fixups apply only to edits made after loading.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted does anything; every other transition is ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting each navigation to null runs its fixup, so IDTipoMovimientoCaja and IDMoneda
            // become null too. IDCaja, IDDocumento and the other keys are left untouched.
            TipoMovimientoCaja = null;
            Moneda = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTipoMovimientoCaja(TipoMovimientoCaja previousValue)
        {
            // Skipped during deserialization, so the key read from the stream is not overwritten
            // by whichever navigation arrives first.
            if (IsDeserializing) return;
            if (TipoMovimientoCaja != null)
            {
                // Writes through the setter. Because the keys now match, the setter's mismatch
                // check keeps the object. A null object writes a null key instead.
                IDTipoMovimientoCaja = TipoMovimientoCaja.IDTipoMovimientoCaja;
            }
            else
            {
                IDTipoMovimientoCaja = null;
            }
            // Bookkeeping runs only while tracking is on. If the tracker already holds an original
            // equal to the new object, the assignment is a revert and the entry is removed;
            // otherwise the previous object is recorded. For example, with A loaded, setting B
            // records A, and setting A again removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoCaja") && ChangeTracker.OriginalValues["TipoMovimientoCaja"] == TipoMovimientoCaja)
                    ChangeTracker.OriginalValues.Remove("TipoMovimientoCaja");
                else
                    ChangeTracker.RecordOriginalValue("TipoMovimientoCaja", previousValue);
                // A newly attached object that is not yet tracking is started, so later edits to
                // it are recorded as well.
                if (TipoMovimientoCaja != null && !TipoMovimientoCaja.ChangeTracker.ChangeTrackingEnabled) TipoMovimientoCaja.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            // Same order as FixupTipoMovimientoCaja: nothing happens during deserialization, and
            // otherwise the key is synced first and tracking is handled afterwards.
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Assigning the original Moneda back removes its entry, and any other assignment
                // records the previous Moneda.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Checks nothing and never throws. It is virtual, so a subclass can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must check for null before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode is overridden alongside it
            // so that hashed collections use both together.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved row (ID > 0) hashes by its key, while an unsaved one with ID 0 uses the
            // reference hash. The hash therefore changes once a key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

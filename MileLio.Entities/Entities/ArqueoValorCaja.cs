/*
 * Defines a self-tracking entity keyed by IDValorCaja that belongs to an ArqueoCaja and may point
 * to a Moneda, TipoMedioPago, PlanPagos and TipoMovimientoCaja. Each scalar setter records the old
 * value in ObjectChangeTracker and then calls OnPropertyChanged, which marks the object Modified
 * unless it is Added or Deleted. Foreign-key setters and navigation setters keep each other in
 * step through the Fixup methods, which also maintain ArqueoCaja.Valores and record original
 * references. While DataContract deserialization runs, IsDeserializing turns this syncing off, and
 * tracking is switched on once it ends.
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
    public partial class ArqueoValorCaja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes the single key column, and both name properties return the same key name,
        /// statically and per instance. HasOnePropertyID reports that there is no composite key.
        /// </summary>
        public long ID { get { return _iDValorCaja; } }
        public static string StaticIDPropertyName { get { return "IDValorCaja"; } }
        public string IDPropertyName { get { return "IDValorCaja"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDValorCaja;
        [DataMember]
        public long IDValorCaja
        {
            get { return _iDValorCaja; }
            set
            {
                if (_iDValorCaja != value)
                {
                    // A key can be set freely while tracking is off or the object is still Added.
                    // On a tracked object in any other state, a different value throws. Assigning
                    // the current value never reaches this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDValorCaja' is part of the object's key and cannot be changed.");
                    _iDValorCaja = value;
                    OnPropertyChanged("IDValorCaja");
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
                    // keeps what the property held before this change. Every scalar setter below
                    // follows this order of record, assign, notify, and an equal value skips all
                    // three.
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

        /// <summary>
        /// Nullable comparison is lifted: null to 5 or 5 to null counts as a change and is
        /// recorded, while null to null does not.
        /// </summary>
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

        private decimal _montoReal;
        [DataMember]
        public decimal MontoReal
        {
            get { return _montoReal; }
            set
            {
                if (_montoReal != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoReal", _montoReal);
                    _montoReal = value;
                    OnPropertyChanged("MontoReal");
                }
            }
        }

        private decimal _montoRealML;
        [DataMember]
        public decimal MontoRealML
        {
            get { return _montoRealML; }
            set
            {
                if (_montoRealML != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoRealML", _montoRealML);
                    _montoRealML = value;
                    OnPropertyChanged("MontoRealML");
                }
            }
        }

        private decimal _montoTeorico;
        [DataMember]
        public decimal MontoTeorico
        {
            get { return _montoTeorico; }
            set
            {
                if (_montoTeorico != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoTeorico", _montoTeorico);
                    _montoTeorico = value;
                    OnPropertyChanged("MontoTeorico");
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

        private long _iDArqueoCaja;
        [DataMember]
        public long IDArqueoCaja
        {
            get { return _iDArqueoCaja; }
            set
            {
                if (_iDArqueoCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoCaja", _iDArqueoCaja);
                    // Outside deserialization, a loaded ArqueoCaja whose key differs from the new
                    // value is detached first. For example, with ArqueoCaja.IDArqueoCaja 5,
                    // setting 7 clears ArqueoCaja, whose fixup removes this object from that
                    // parent's Valores. FixupArqueoCaja does not touch the key when the reference
                    // is null, so the field then simply becomes 7.
                    if (!IsDeserializing && ArqueoCaja != null && ArqueoCaja.IDArqueoCaja != value) ArqueoCaja = null;
                    _iDArqueoCaja = value;
                    OnPropertyChanged("IDArqueoCaja");
                }
            }
        }

        private long _iDTipoMedioPago;
        [DataMember]
        public long IDTipoMedioPago
        {
            get { return _iDTipoMedioPago; }
            set
            {
                if (_iDTipoMedioPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMedioPago", _iDTipoMedioPago);
                    // Same detach rule for TipoMedioPago. Because FixupTipoMedioPago leaves the
                    // key alone when the reference becomes null, the new value is stored without
                    // any nested key change.
                    if (!IsDeserializing && TipoMedioPago != null && TipoMedioPago.IDTipoMedioPago != value) TipoMedioPago = null;
                    _iDTipoMedioPago = value;
                    OnPropertyChanged("IDTipoMedioPago");
                }
            }
        }

        private decimal _montoTeoricoML;
        [DataMember]
        public decimal MontoTeoricoML
        {
            get { return _montoTeoricoML; }
            set
            {
                if (_montoTeoricoML != value)
                {
                    ChangeTracker.RecordOriginalValue("MontoTeoricoML", _montoTeoricoML);
                    _montoTeoricoML = value;
                    OnPropertyChanged("MontoTeoricoML");
                }
            }
        }

        private int _tTipoValorArqueo;
        [DataMember]
        public int tTipoValorArqueo
        {
            get { return _tTipoValorArqueo; }
            set
            {
                if (_tTipoValorArqueo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoValorArqueo", _tTipoValorArqueo);
                    _tTipoValorArqueo = value;
                    OnPropertyChanged("tTipoValorArqueo");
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
                    // Clearing Moneda here re-enters this setter through FixupMoneda, which sets
                    // IDMoneda to null first. With IDMoneda 3 and a new value 7, the property
                    // passes through null, raising its own notification, before this outer call
                    // stores 7.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        private long? _iDPlanPagos;
        [DataMember]
        public long? IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPlanPagos", _iDPlanPagos);
                    // Follows the Moneda pattern: detaching PlanPagos nulls IDPlanPagos in a
                    // nested call before the new value is assigned.
                    if (!IsDeserializing && PlanPagos != null && PlanPagos.IDPlanPagos != value) PlanPagos = null;
                    _iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
                }
            }
        }

        private long? _iDTipoMovCajaManual;
        [DataMember]
        public long? IDTipoMovCajaManual
        {
            get { return _iDTipoMovCajaManual; }
            set
            {
                if (_iDTipoMovCajaManual != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovCajaManual", _iDTipoMovCajaManual);
                    // The related TipoMovimientoCaja is matched on its IDTipoMovimientoCaja key,
                    // and detaching it nulls IDTipoMovCajaManual in a nested call, as with Moneda.
                    if (!IsDeserializing && TipoMovCajaManual != null && TipoMovCajaManual.IDTipoMovimientoCaja != value) TipoMovCajaManual = null;
                    _iDTipoMovCajaManual = value;
                    OnPropertyChanged("IDTipoMovCajaManual");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ArqueoCaja _arqueoCaja;
        [DataMember]
        public ArqueoCaja ArqueoCaja
        {
            get { return _arqueoCaja; }
            set
            {
                // Navigation setters compare by reference, so a different instance carrying the
                // same key still runs the fixup. The field is assigned before FixupArqueoCaja runs
                // because the fixup reads the new value through the property.
                if (!ReferenceEquals(_arqueoCaja, value))
                {
                    var previousValue = _arqueoCaja;
                    _arqueoCaja = value;
                    FixupArqueoCaja(previousValue);
                    // Only raises PropertyChanged. Any Modified state comes from the key setter
                    // the fixup calls, and only when the key actually differs.
                    OnNavigationPropertyChanged("ArqueoCaja");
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

        private TipoMedioPago _tipoMedioPago;
        [DataMember]
        public TipoMedioPago TipoMedioPago
        {
            get { return _tipoMedioPago; }
            set
            {
                if (!ReferenceEquals(_tipoMedioPago, value))
                {
                    var previousValue = _tipoMedioPago;
                    _tipoMedioPago = value;
                    FixupTipoMedioPago(previousValue);
                    OnNavigationPropertyChanged("TipoMedioPago");
                }
            }
        }

        private PlanPagos _planPagos;
        [DataMember]
        public PlanPagos PlanPagos
        {
            get { return _planPagos; }
            set
            {
                if (!ReferenceEquals(_planPagos, value))
                {
                    var previousValue = _planPagos;
                    _planPagos = value;
                    FixupPlanPagos(previousValue);
                    OnNavigationPropertyChanged("PlanPagos");
                }
            }
        }

        private TipoMovimientoCaja _tipoMovCajaManual;
        [DataMember]
        public TipoMovimientoCaja TipoMovCajaManual
        {
            get { return _tipoMovCajaManual; }
            set
            {
                if (!ReferenceEquals(_tipoMovCajaManual, value))
                {
                    var previousValue = _tipoMovCajaManual;
                    _tipoMovCajaManual = value;
                    FixupTipoMovCajaManual(previousValue);
                    OnNavigationPropertyChanged("TipoMovCajaManual");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted objects keep their state, so a pending insert or delete is not
            // turned into an update. Any other state becomes Modified, even if the value is later
            // set back.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation routes INotifyPropertyChanged subscribers to the private
        /// _propertyChanged event, so the event is reachable only through the interface.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily and subscribed to state changes, so reading
                // ChangeTracker never returns null.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks the handler from the old tracker before hooking the new one, so a
                // replaced tracker no longer clears this object's references. Assigning null
                // leaves no tracker until the getter creates a fresh one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set before the serializer fills members, so key setters keep references and the
            // Fixup methods return early while fields arrive in whatever order the serializer
            // supplies them.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after every member is read, so the IDValorCaja guard and the
            // original-reference bookkeeping in the Fixup methods apply from here on.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted clears the navigation references, and each resulting fixup unlinks
            // this object, for example removing it from its ArqueoCaja's Valores.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup. Clearing Moneda, PlanPagos and TipoMovCajaManual
            // nulls their keys, while IDArqueoCaja and IDTipoMedioPago keep their last values.
            ArqueoCaja = null;
            Moneda = null;
            TipoMedioPago = null;
            PlanPagos = null;
            TipoMovCajaManual = null;
        }

        #endregion
        #region Association Fixup

        private void FixupArqueoCaja(ArqueoCaja previousValue)
        {
            // During deserialization the fields are restored as read, so the fixup does nothing.
            if (IsDeserializing) return;
            // Removing from the previous parent's Valores keeps the object from being listed under
            // two ArqueoCaja instances.
            if (previousValue != null && previousValue.Valores.Contains(this)) previousValue.Valores.Remove(this);
            if (ArqueoCaja != null)
            {
                // The Contains check avoids a second entry when the collection side already linked
                // this object. The parent's key is then copied, so a parent with IDArqueoCaja 12
                // sets this IDArqueoCaja to 12.
                if (!ArqueoCaja.Valores.Contains(this)) ArqueoCaja.Valores.Add(this);
                IDArqueoCaja = ArqueoCaja.IDArqueoCaja;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the new reference, the change has been undone
                // and the entry is dropped. Otherwise the previous reference is recorded: original
                // A, setting B records A, and setting back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ArqueoCaja") && ChangeTracker.OriginalValues["ArqueoCaja"] == ArqueoCaja)
                    ChangeTracker.OriginalValues.Remove("ArqueoCaja");
                else
                    ChangeTracker.RecordOriginalValue("ArqueoCaja", previousValue);
                // A newly linked parent that is not yet tracked starts tracking, so tracking
                // spreads to entities attached to a tracked one.
                if (ArqueoCaja != null && !ArqueoCaja.ChangeTracker.ChangeTrackingEnabled) ArqueoCaja.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                // Moneda is optional, so a null reference also nulls IDMoneda, which re-enters the
                // IDMoneda setter and records that change.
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

        private void FixupTipoMedioPago(TipoMedioPago previousValue)
        {
            if (IsDeserializing) return;
            // IDTipoMedioPago is a non-nullable long, so a null reference keeps the last key
            // rather than clearing it.
            if (TipoMedioPago != null)
            {
                IDTipoMedioPago = TipoMedioPago.IDTipoMedioPago;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMedioPago") && ChangeTracker.OriginalValues["TipoMedioPago"] == TipoMedioPago)
                    ChangeTracker.OriginalValues.Remove("TipoMedioPago");
                else
                    ChangeTracker.RecordOriginalValue("TipoMedioPago", previousValue);
                if (TipoMedioPago != null && !TipoMedioPago.ChangeTracker.ChangeTrackingEnabled) TipoMedioPago.StartTracking();
            }
        }

        private void FixupPlanPagos(PlanPagos previousValue)
        {
            if (IsDeserializing) return;
            if (PlanPagos != null)
            {
                IDPlanPagos = PlanPagos.IDPlanPagos;
            }
            else
            {
                // Mirrors FixupMoneda: a null PlanPagos nulls IDPlanPagos.
                IDPlanPagos = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PlanPagos") && ChangeTracker.OriginalValues["PlanPagos"] == PlanPagos)
                    ChangeTracker.OriginalValues.Remove("PlanPagos");
                else
                    ChangeTracker.RecordOriginalValue("PlanPagos", previousValue);
                if (PlanPagos != null && !PlanPagos.ChangeTracker.ChangeTrackingEnabled) PlanPagos.StartTracking();
            }
        }

        private void FixupTipoMovCajaManual(TipoMovimientoCaja previousValue)
        {
            if (IsDeserializing) return;
            if (TipoMovCajaManual != null)
            {
                // The key comes from IDTipoMovimientoCaja on the referenced object, and a null
                // reference nulls IDTipoMovCajaManual.
                IDTipoMovCajaManual = TipoMovCajaManual.IDTipoMovimientoCaja;
            }
            else
            {
                IDTipoMovCajaManual = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovCajaManual") && ChangeTracker.OriginalValues["TipoMovCajaManual"] == TipoMovCajaManual)
                    ChangeTracker.OriginalValues.Remove("TipoMovCajaManual");
                else
                    ChangeTracker.RecordOriginalValue("TipoMovCajaManual", previousValue);
                if (TipoMovCajaManual != null && !TipoMovCajaManual.ChangeTracker.ChangeTrackingEnabled) TipoMovCajaManual.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension, and GetHashCode below is kept
            // consistent with a key-based identity.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved entities hash by key truncated to int. ID 42 gives 42, and in the default
            // unchecked context ID 4294967297 gives 1. An object with ID 0 uses the reference
            // hash, so its hash changes once a positive key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

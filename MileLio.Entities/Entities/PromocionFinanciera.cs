/*
 * Holds a PromocionFinanciera row: a name, nullable double discount and percentage fields, seven
 * weekday flags, a validity date range and a decimal amount range, plus the FacturaMedioPago rows
 * linked to it. It is a serializable entity that tracks its own changes. Scalar setters pass the
 * old value to the ChangeTracker and call OnPropertyChanged, which marks the entity Modified
 * unless it is Added or Deleted. FacturasMedioPago sets each added item's
 * TarjetaCredtioPromocionFinanciera to this entity and clears it on removal, recording changes
 * only while tracking is on. Deserialization suppresses that fixup and then enables tracking.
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
    public partial class PromocionFinanciera : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDPromocionFinanciera, and both name members return that
        /// property's name. HasOnePropertyID is always true, so the key is this single column.
        /// </summary>
        public long ID { get { return _iDPromocionFinanciera; } }
        public static string StaticIDPropertyName { get { return "IDPromocionFinanciera"; } }
        public string IDPropertyName { get { return "IDPromocionFinanciera"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPromocionFinanciera;
        [DataMember]
        public long IDPromocionFinanciera
        {
            get { return _iDPromocionFinanciera; }
            set
            {
                if (_iDPromocionFinanciera != value)
                {
                    // Once tracking is enabled, the key may change only while the entity is Added;
                    // otherwise the setter throws before assigning. No original value is recorded
                    // for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPromocionFinanciera' is part of the object's key and cannot be changed.");
                    _iDPromocionFinanciera = value;
                    OnPropertyChanged("IDPromocionFinanciera");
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
                    // Each scalar setter returns on an equal value, passes the old value to
                    // RecordOriginalValue before overwriting it, and then calls OnPropertyChanged.
                    // Swapping the middle two steps would record the new value as the original.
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
        /// Borrado is stored and tracked like any other column. Setting it to true only makes the
        /// entity Modified; it does not put the ChangeTracker into the Deleted state.
        /// </summary>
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

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                // String != compares contents, so assigning an equal string from another source
                // records nothing and raises no event.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private double? _descuentoEnFactura;
        [DataMember]
        public double? DescuentoEnFactura
        {
            get { return _descuentoEnFactura; }
            set
            {
                // On double?, != treats null as different from 0, so changing null to 0 is
                // recorded as a real change. The same holds for every nullable column below.
                if (_descuentoEnFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoEnFactura", _descuentoEnFactura);
                    _descuentoEnFactura = value;
                    OnPropertyChanged("DescuentoEnFactura");
                }
            }
        }

        private double? _descuentoEstadoCuenta;
        [DataMember]
        public double? DescuentoEstadoCuenta
        {
            get { return _descuentoEstadoCuenta; }
            set
            {
                if (_descuentoEstadoCuenta != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoEstadoCuenta", _descuentoEstadoCuenta);
                    _descuentoEstadoCuenta = value;
                    OnPropertyChanged("DescuentoEstadoCuenta");
                }
            }
        }

        private double? _porcentajeAbosrcionPromo;
        [DataMember]
        public double? PorcentajeAbosrcionPromo
        {
            get { return _porcentajeAbosrcionPromo; }
            set
            {
                if (_porcentajeAbosrcionPromo != value)
                {
                    ChangeTracker.RecordOriginalValue("PorcentajeAbosrcionPromo", _porcentajeAbosrcionPromo);
                    _porcentajeAbosrcionPromo = value;
                    OnPropertyChanged("PorcentajeAbosrcionPromo");
                }
            }
        }

        /// <summary>
        /// InteresPagaCliente subtracts this value and PorcentajeInteresAbsorcionEmpresa from 100,
        /// treating null as 0. For example, a bank value of 30 and a company value of 20 give 50,
        /// and two nulls give 100.
        /// </summary>
        private double? _porcentajeInteresAbsorcionBanco;
        [DataMember]
        public double? PorcentajeInteresAbsorcionBanco
        {
            get { return _porcentajeInteresAbsorcionBanco; }
            set
            {
                if (_porcentajeInteresAbsorcionBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("PorcentajeInteresAbsorcionBanco", _porcentajeInteresAbsorcionBanco);
                    _porcentajeInteresAbsorcionBanco = value;
                    OnPropertyChanged("PorcentajeInteresAbsorcionBanco");
                }
            }
        }

        private double? _porcentajeInteresAbsorcionEmpresa;
        [DataMember]
        public double? PorcentajeInteresAbsorcionEmpresa
        {
            get { return _porcentajeInteresAbsorcionEmpresa; }
            set
            {
                if (_porcentajeInteresAbsorcionEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("PorcentajeInteresAbsorcionEmpresa", _porcentajeInteresAbsorcionEmpresa);
                    _porcentajeInteresAbsorcionEmpresa = value;
                    OnPropertyChanged("PorcentajeInteresAbsorcionEmpresa");
                }
            }
        }

        /// <summary>
        /// IDPlanPagos and IDBanco have no reference property in this class, so their setters only
        /// record and notify. They never drop a loaded reference the way key setters with a
        /// reference do.
        /// </summary>
        private long _iDPlanPagos;
        [DataMember]
        public long IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPlanPagos", _iDPlanPagos);
                    _iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
                }
            }
        }

        private long? _iDBanco;
        [DataMember]
        public long? IDBanco
        {
            get { return _iDBanco; }
            set
            {
                if (_iDBanco != value)
                {
                    ChangeTracker.RecordOriginalValue("IDBanco", _iDBanco);
                    _iDBanco = value;
                    OnPropertyChanged("IDBanco");
                }
            }
        }

        private int? _diasParaCobro;
        [DataMember]
        public int? DiasParaCobro
        {
            get { return _diasParaCobro; }
            set
            {
                if (_diasParaCobro != value)
                {
                    ChangeTracker.RecordOriginalValue("DiasParaCobro", _diasParaCobro);
                    _diasParaCobro = value;
                    OnPropertyChanged("DiasParaCobro");
                }
            }
        }

        /// <summary>
        /// Each weekday, Domingo through Sabado, has its own flag that is set and tracked on its
        /// own. This class derives no combined value from them.
        /// </summary>
        private bool _disponibleDomingo;
        [DataMember]
        public bool DisponibleDomingo
        {
            get { return _disponibleDomingo; }
            set
            {
                if (_disponibleDomingo != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleDomingo", _disponibleDomingo);
                    _disponibleDomingo = value;
                    OnPropertyChanged("DisponibleDomingo");
                }
            }
        }

        private bool _disponibleLunes;
        [DataMember]
        public bool DisponibleLunes
        {
            get { return _disponibleLunes; }
            set
            {
                if (_disponibleLunes != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleLunes", _disponibleLunes);
                    _disponibleLunes = value;
                    OnPropertyChanged("DisponibleLunes");
                }
            }
        }

        private bool _disponibleMartes;
        [DataMember]
        public bool DisponibleMartes
        {
            get { return _disponibleMartes; }
            set
            {
                if (_disponibleMartes != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleMartes", _disponibleMartes);
                    _disponibleMartes = value;
                    OnPropertyChanged("DisponibleMartes");
                }
            }
        }

        private bool _disponibleMiercoles;
        [DataMember]
        public bool DisponibleMiercoles
        {
            get { return _disponibleMiercoles; }
            set
            {
                if (_disponibleMiercoles != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleMiercoles", _disponibleMiercoles);
                    _disponibleMiercoles = value;
                    OnPropertyChanged("DisponibleMiercoles");
                }
            }
        }

        private bool _disponibleJueves;
        [DataMember]
        public bool DisponibleJueves
        {
            get { return _disponibleJueves; }
            set
            {
                if (_disponibleJueves != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleJueves", _disponibleJueves);
                    _disponibleJueves = value;
                    OnPropertyChanged("DisponibleJueves");
                }
            }
        }

        private bool _disponibleViernes;
        [DataMember]
        public bool DisponibleViernes
        {
            get { return _disponibleViernes; }
            set
            {
                if (_disponibleViernes != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleViernes", _disponibleViernes);
                    _disponibleViernes = value;
                    OnPropertyChanged("DisponibleViernes");
                }
            }
        }

        private bool _disponibleSabado;
        [DataMember]
        public bool DisponibleSabado
        {
            get { return _disponibleSabado; }
            set
            {
                if (_disponibleSabado != value)
                {
                    ChangeTracker.RecordOriginalValue("DisponibleSabado", _disponibleSabado);
                    _disponibleSabado = value;
                    OnPropertyChanged("DisponibleSabado");
                }
            }
        }

        /// <summary>
        /// VigenciaDesde is non-nullable, so it always holds a value and defaults to
        /// DateTime.MinValue until set, while VigenciaHasta may be null.
        /// </summary>
        private DateTime _vigenciaDesde;
        [DataMember]
        public DateTime VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                if (_vigenciaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }

        private DateTime? _vigenciaHasta;
        [DataMember]
        public DateTime? VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                if (_vigenciaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }

        /// <summary>
        /// ImporteDesde and ImporteHasta are independent nullable decimals. This class checks no
        /// relation between them, since Validate is empty.
        /// </summary>
        private decimal? _importeDesde;
        [DataMember]
        public decimal? ImporteDesde
        {
            get { return _importeDesde; }
            set
            {
                if (_importeDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteDesde", _importeDesde);
                    _importeDesde = value;
                    OnPropertyChanged("ImporteDesde");
                }
            }
        }

        private decimal? _importeHasta;
        [DataMember]
        public decimal? ImporteHasta
        {
            get { return _importeHasta; }
            set
            {
                if (_importeHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("ImporteHasta", _importeHasta);
                    _importeHasta = value;
                    OnPropertyChanged("ImporteHasta");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Holds FacturaMedioPago rows. Unlike the scalar columns, its fixup also writes the
        /// back-reference on each item.
        /// </summary>
        private TrackableCollection<FacturaMedioPago> _facturasMedioPago;
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMedioPago
        {
            get
            {
                // The collection is created on first read and wired to FixupFacturasMedioPago, so
                // ClearNavigationProperties never meets null.
                if (_facturasMedioPago == null)
                {
                    _facturasMedioPago = new TrackableCollection<FacturaMedioPago>();
                    _facturasMedioPago.CollectionChanged += FixupFacturasMedioPago;
                }
                return _facturasMedioPago;
            }
            set
            {
                if (!ReferenceEquals(_facturasMedioPago, value))
                {
                    // Replacing the collection is refused while tracking is on, unless
                    // ManualPropertySet is raised. The handler moves from the old instance to the
                    // new one, and the PropertyChanged notice is suppressed under
                    // ManualPropertySet.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_facturasMedioPago != null) _facturasMedioPago.CollectionChanged -= FixupFacturasMedioPago;
                    _facturasMedioPago = value;
                    if (_facturasMedioPago != null) _facturasMedioPago.CollectionChanged += FixupFacturasMedioPago;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasMedioPago");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any state other than Added or Deleted becomes Modified. For example, changing Nombre
            // on a loaded row makes it Modified, while on a new row it stays Added.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The explicit interface event forwards to the private _propertyChanged, which the notify
        /// methods raise only when it has subscribers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first use and subscribed to HandleObjectStateChanging.
                // The setter moves that subscription when the tracker is replaced, for instance
                // when the serializer sets this DataMember.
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
        /// True only between the two serialization callbacks, and FixupFacturasMedioPago returns at
        /// once while it is set.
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
            // Clears the flag and turns tracking on, so from now on key changes throw unless the
            // entity is Added, and collection edits are recorded.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted empties FacturasMedioPago; other state changes do nothing
            // here.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Any items the collection reports as removed go through FixupFacturasMedioPago, which
            // clears their reference to this entity.
            FacturasMedioPago.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupFacturasMedioPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only deserialization stops this fixup. The back-reference is written even when
            // tracking is off, and only the recording step depends on ChangeTrackingEnabled.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    // Setting the item's reference first keeps both sides consistent before the
                    // addition is recorded. A newly added item starts tracking if it is not
                    // tracked yet.
                    item.TarjetaCredtioPromocionFinanciera = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMedioPago", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    // The item's reference is cleared only if it still points here, so an item
                    // already moved to another PromocionFinanciera keeps its new link.
                    if (ReferenceEquals(item.TarjetaCredtioPromocionFinanciera, this)) item.TarjetaCredtioPromocionFinanciera = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMedioPago", item);
                }
        }

        #endregion

        /// <summary>
        /// The method is virtual and empty. Calling it performs no checks unless a subclass
        /// overrides it.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, meaning no unique keys are declared. Callers
            // must handle null.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual rather than decided by reference.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved row with ID > 0 hashes to (int)ID, so ID 7 gives 7. A row with ID 0 uses
            // base.GetHashCode().
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

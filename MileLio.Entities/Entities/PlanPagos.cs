/*
 * Holds a payment plan as a serializable self-tracking entity: a number of Cuotas, the interest
 * percentages absorbed by the bank and by the company, an optional TarjetaCredito, an optional
 * Impuesto in ImpuestoIvaInteres, and a Borrado flag. Scalar setters record the old value and mark
 * the plan Modified. Navigation setters run a fixup that copies the related key into a nullable
 * foreign key, writing null when the reference is cleared. The FacturasMediosPago collection
 * points each added FacturaMedioPago back at the plan through TarjetaCreditoPlanPagos. Fixups are
 * skipped during deserialization, and tracking is enabled afterwards.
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
    public partial class PlanPagos : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// The key name strings are "IDPlanPagos", and both the static and instance members report
        /// a single-property key.
        /// </summary>
        public long ID { get { return _iDPlanPagos; } }
        public static string StaticIDPropertyName { get { return "IDPlanPagos"; } }
        public string IDPropertyName { get { return "IDPlanPagos"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPlanPagos;
        [DataMember]
        public long IDPlanPagos
        {
            get { return _iDPlanPagos; }
            set
            {
                if (_iDPlanPagos != value)
                {
                    // Once tracking is enabled, the key can change only while the state is Added;
                    // assigning the current value never throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPlanPagos' is part of the object's key and cannot be changed.");
                    _iDPlanPagos = value;
                    OnPropertyChanged("IDPlanPagos");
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
                    // Reassigning an equal value is ignored; otherwise the old value is recorded
                    // before the field is overwritten.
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

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                // An ordinary scalar edit: setting Borrado marks the plan Modified, not Deleted,
                // and clears no navigation properties.
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private int _cuotas;
        [DataMember]
        public int Cuotas
        {
            get { return _cuotas; }
            set
            {
                if (_cuotas != value)
                {
                    ChangeTracker.RecordOriginalValue("Cuotas", _cuotas);
                    _cuotas = value;
                    OnPropertyChanged("Cuotas");
                }
            }
        }

        /// <summary>
        /// InteresPagaCliente reads null as 0 when subtracting both absorptions from 100; for
        /// example, bank 30 and company null leave 70.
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

        private long? _iDTarjetaCredito;
        [DataMember]
        public long? IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaCredito", _iDTarjetaCredito);
                    // Setting a new key while a card with a different id is loaded drops the card.
                    // For example, setting null while card 7 is loaded runs FixupTarjetaCredito,
                    // which already writes null through this setter; the outer call then stores
                    // null again.
                    if (!IsDeserializing && TarjetaCredito != null && TarjetaCredito.IDTarjetaCredito != value) TarjetaCredito = null;
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
                }
            }
        }

        private long? _iDImpuestoIvaInteres;
        [DataMember]
        public long? IDImpuestoIvaInteres
        {
            get { return _iDImpuestoIvaInteres; }
            set
            {
                if (_iDImpuestoIvaInteres != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIvaInteres", _iDImpuestoIvaInteres);
                    // value is long?, so assigning null while an Impuesto is loaded counts as a
                    // mismatch and drops it, following the same nested path as IDTarjetaCredito.
                    if (!IsDeserializing && ImpuestoIvaInteres != null && ImpuestoIvaInteres.IDImpuesto != value) ImpuestoIvaInteres = null;
                    _iDImpuestoIvaInteres = value;
                    OnPropertyChanged("IDImpuestoIvaInteres");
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
                // Compared by reference, not by Equals, so a different instance of the same card
                // still runs the fixup; OnNavigationPropertyChanged itself leaves the state
                // untouched.
                if (!ReferenceEquals(_tarjetaCredito, value))
                {
                    var previousValue = _tarjetaCredito;
                    _tarjetaCredito = value;
                    FixupTarjetaCredito(previousValue);
                    OnNavigationPropertyChanged("TarjetaCredito");
                }
            }
        }

        private Impuesto _impuestoIvaInteres;
        [DataMember]
        public Impuesto ImpuestoIvaInteres
        {
            get { return _impuestoIvaInteres; }
            set
            {
                if (!ReferenceEquals(_impuestoIvaInteres, value))
                {
                    var previousValue = _impuestoIvaInteres;
                    _impuestoIvaInteres = value;
                    FixupImpuestoIvaInteres(previousValue);
                    OnNavigationPropertyChanged("ImpuestoIvaInteres");
                }
            }
        }

        private TrackableCollection<FacturaMedioPago> _facturasMediosPago;
        [DataMember]
        public TrackableCollection<FacturaMedioPago> FacturasMediosPago
        {
            get
            {
                // Created on first read with the fixup handler attached, so the getter never
                // returns null.
                if (_facturasMediosPago == null)
                {
                    _facturasMediosPago = new TrackableCollection<FacturaMedioPago>();
                    _facturasMediosPago.CollectionChanged += FixupFacturasMediosPago;
                }
                return _facturasMediosPago;
            }
            set
            {
                if (!ReferenceEquals(_facturasMediosPago, value))
                {
                    // While tracking is on, the collection can be replaced only when
                    // ManualPropertySet is set; the handler is then moved to the new collection.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_facturasMediosPago != null) _facturasMediosPago.CollectionChanged -= FixupFacturasMediosPago;
                    _facturasMediosPago = value;
                    if (_facturasMediosPago != null) _facturasMediosPago.CollectionChanged += FixupFacturasMediosPago;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FacturasMediosPago");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; Unchanged or Modified becomes Modified, whether or not
            // tracking is enabled.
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
                // Created lazily, so every plan has a tracker with the state-change hook attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The hook is moved to a replacement tracker, for example one filled in by the
                // deserializer, so a move to Deleted still clears the navigations.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this is set, the three fixups return at once, so members read from the stream
            // are not cross-linked or cleared.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after all members are restored, so restored values are not
            // recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing both references also writes null to IDTarjetaCredito and
            // IDImpuestoIvaInteres through their fixups.
            TarjetaCredito = null;
            ImpuestoIvaInteres = null;
            FacturasMediosPago.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupTarjetaCredito(TarjetaCredito previousValue)
        {
            if (IsDeserializing) return;
            // The key follows the reference in both directions: card 7 gives IDTarjetaCredito 7,
            // and no card gives null. No card-side collection is maintained.
            if (TarjetaCredito != null)
            {
                IDTarjetaCredito = TarjetaCredito.IDTarjetaCredito;
            }
            else
            {
                IDTarjetaCredito = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the recorded original, that entry is dropped, so A
                // then B then back to A leaves no recorded change; otherwise the previous
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaCredito") && ChangeTracker.OriginalValues["TarjetaCredito"] == TarjetaCredito)
                    ChangeTracker.OriginalValues.Remove("TarjetaCredito");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaCredito", previousValue);
                // The new card is brought under tracking too, so edits made through it are
                // recorded.
                if (TarjetaCredito != null && !TarjetaCredito.ChangeTracker.ChangeTrackingEnabled) TarjetaCredito.StartTracking();
            }
        }

        private void FixupImpuestoIvaInteres(Impuesto previousValue)
        {
            if (IsDeserializing) return;
            if (ImpuestoIvaInteres != null)
            {
                // Copies IDImpuesto into the foreign key, or null when the reference is cleared.
                IDImpuestoIvaInteres = ImpuestoIvaInteres.IDImpuesto;
            }
            else
            {
                IDImpuestoIvaInteres = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIvaInteres") && ChangeTracker.OriginalValues["ImpuestoIvaInteres"] == ImpuestoIvaInteres)
                    ChangeTracker.OriginalValues.Remove("ImpuestoIvaInteres");
                else
                    ChangeTracker.RecordOriginalValue("ImpuestoIvaInteres", previousValue);
                // The new Impuesto starts tracking if it was not already.
                if (ImpuestoIvaInteres != null && !ImpuestoIvaInteres.ChangeTracker.ChangeTrackingEnabled) ImpuestoIvaInteres.StartTracking();
            }
        }

        private void FixupFacturasMediosPago(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (FacturaMedioPago item in e.NewItems)
                {
                    // Each added FacturaMedioPago is pointed back at this plan and, if the plan is
                    // tracking, is itself tracked and recorded as an addition.
                    item.TarjetaCreditoPlanPagos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("FacturasMediosPago", item);
                    }
                }
            if (e.OldItems != null)
                foreach (FacturaMedioPago item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, so an item
                    // already moved to another plan keeps its new owner.
                    if (ReferenceEquals(item.TarjetaCreditoPlanPagos, this)) item.TarjetaCreditoPlanPagos = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("FacturasMediosPago", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must check for null.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved plan with ID 5 hashes to 5; with ID 0 it uses the object's own hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

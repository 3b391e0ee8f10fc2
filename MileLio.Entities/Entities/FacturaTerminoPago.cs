/*
 * A payment-term row of an invoice, built as a self-tracking entity that serializes through
 * DataContract with IsReference so shared object graphs keep their identity. Every scalar setter
 * skips unchanged values, hands the old value to the ChangeTracker, stores the new one and raises
 * PropertyChanged, which also marks the entity Modified. The three navigation setters call a Fixup
 * method that copies the related key into the foreign-key property and, for Factura, keeps the
 * invoice's TerminosPago collection in step. While deserialization is in progress, the foreign-key
 * clearing and all fixup are skipped, and tracking is switched on once it ends. Moving the tracker
 * to Deleted nulls every navigation property, which also detaches the row from its invoice.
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
    public partial class FacturaTerminoPago : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDPropertyName expose the key generically; the two name strings must match the
        /// property below, or code that looks the key up by name will miss it.
        /// </summary>
        public long ID { get { return _iDFacturaTerminoPago; } }
        public static string StaticIDPropertyName { get { return "IDFacturaTerminoPago"; } }
        public string IDPropertyName { get { return "IDFacturaTerminoPago"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDFacturaTerminoPago;
        [DataMember]
        public long IDFacturaTerminoPago
        {
            get { return _iDFacturaTerminoPago; }
            set
            {
                if (_iDFacturaTerminoPago != value)
                {
                    // The key may change only while tracking is off or the entity is still Added;
                    // for an Unchanged or Modified tracked row a new value throws. Unlike other
                    // setters, no original value is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDFacturaTerminoPago' is part of the object's key and cannot be changed.");
                    _iDFacturaTerminoPago = value;
                    OnPropertyChanged("IDFacturaTerminoPago");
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
                    // The previous value is passed before the field is overwritten, so the tracker
                    // receives what the property held before this change.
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

        private long _iDFactura;
        [DataMember]
        public long IDFactura
        {
            get { return _iDFactura; }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    // If the new foreign key no longer matches the loaded invoice, the navigation
                    // is dropped so the two cannot disagree; FixupFactura then removes this row
                    // from the old invoice's TerminosPago. When FixupFactura itself sets IDFactura
                    // to Factura.IDDocumento the values match, so nothing is cleared and no loop
                    // occurs.
                    if (!IsDeserializing && Factura != null && Factura.IDDocumento != value) Factura = null;
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }

        private long _iDMoneda;
        [DataMember]
        public long IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // Same rule as IDFactura; note that setting Moneda to null leaves IDMoneda at
                    // its last value, since this long cannot be null.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        private long _iDTerminoPago;
        [DataMember]
        public long IDTerminoPago
        {
            get { return _iDTerminoPago; }
            set
            {
                if (_iDTerminoPago != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTerminoPago", _iDTerminoPago);
                    if (!IsDeserializing && TerminoPago != null && TerminoPago.IDTerminoPago != value) TerminoPago = null;
                    _iDTerminoPago = value;
                    OnPropertyChanged("IDTerminoPago");
                }
            }
        }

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

        private decimal _valorCotizacion;
        [DataMember]
        public decimal ValorCotizacion
        {
            get { return _valorCotizacion; }
            set
            {
                if (_valorCotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("ValorCotizacion", _valorCotizacion);
                    _valorCotizacion = value;
                    OnPropertyChanged("ValorCotizacion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TerminoPago _terminoPago;
        [DataMember]
        public TerminoPago TerminoPago
        {
            get { return _terminoPago; }
            set
            {
                // Reference comparison, so assigning a different instance of the same currency
                // still triggers fixup and a change notification.
                if (!ReferenceEquals(_terminoPago, value))
                {
                    var previousValue = _terminoPago;
                    _terminoPago = value;
                    FixupTerminoPago(previousValue);
                    OnNavigationPropertyChanged("TerminoPago");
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

        private Factura _factura;
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = _factura;
                    _factura = value;
                    FixupFactura(previousValue);
                    OnNavigationPropertyChanged("Factura");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Any scalar change moves Unchanged to Modified; Added and Deleted are kept so a new row
        /// is still inserted and a deleted one still removed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes do not touch the state directly; the state changes only through the
        /// foreign-key setter called during fixup.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through the INotifyPropertyChanged
        /// interface to attach handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily so every entity has a tracker, and subscribed at once so the
                // Deleted transition always reaches HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooking the old tracker first avoids a replaced tracker still clearing this
                // entity's navigations.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks, while members arrive
        /// in no guaranteed order.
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
            // Tracking is enabled after every member is restored, so a deserialized entity records
            // later edits but not the values it was deserialized with.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the transition to Deleted matters here; other state changes leave the graph
            // untouched.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Each assignment runs its own fixup, so the Factura line takes this row out of the
        /// invoice's TerminosPago collection.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            TerminoPago = null;
            Moneda = null;
            Factura = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTerminoPago(TerminoPago previousValue)
        {
            // Skipped during deserialization so the foreign key and original values are not
            // overwritten while the graph is being rebuilt.
            if (IsDeserializing) return;
            if (TerminoPago != null)
            {
                IDTerminoPago = TerminoPago.IDTerminoPago;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference now assigned is the one already stored as original, the entry
                // is dropped because the property is back to its starting value; otherwise the
                // replaced reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("TerminoPago") && ChangeTracker.OriginalValues["TerminoPago"] == TerminoPago)
                    ChangeTracker.OriginalValues.Remove("TerminoPago");
                else
                    ChangeTracker.RecordOriginalValue("TerminoPago", previousValue);
                // The related entity starts tracking too, so edits made through this navigation
                // are also recorded.
                if (TerminoPago != null && !TerminoPago.ChangeTracker.ChangeTrackingEnabled) TerminoPago.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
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

        private void FixupFactura(Factura previousValue)
        {
            if (IsDeserializing) return;
            // The Contains checks keep exactly one entry per invoice even when fixup runs again;
            // for example, moving from invoice A to B removes the row from A's list and then adds
            // it to B's.
            if (previousValue != null && previousValue.TerminosPago.Contains(this)) previousValue.TerminosPago.Remove(this);
            if (Factura != null)
            {
                if (!Factura.TerminosPago.Contains(this)) Factura.TerminosPago.Add(this);
                // Set after the row is added to the new collection; the IDFactura setter finds the
                // keys equal and keeps Factura.
                IDFactura = Factura.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Factura") && ChangeTracker.OriginalValues["Factura"] == Factura)
                    ChangeTracker.OriginalValues.Remove("Factura");
                else
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled) Factura.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Performs no checks here; overrides may add rules.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must handle null as "no unique
        /// constraints".
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension, and GetHashCode below is kept
            // alongside it so hashed collections can rely on both.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key hashes to itself cast to int, for example ID 42 gives 42; an unsaved
            // row with ID 0 falls back to the object's default hash, so its hash changes once a
            // key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

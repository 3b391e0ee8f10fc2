/*
 * Defines a change-tracked, serializable entity keyed by IDFidelizacionCliente that links one
 * ClienteRetail and an optional TarjetaFidelizacion, with Puntos and audit fields. Each link is
 * kept as both a foreign-key field and an object reference, and the two are kept in step in both
 * directions. Setting a key to a value the loaded object does not match drops that object. Setting
 * an object copies its key back through the key setter and records the previous object as an
 * original value. For ClienteRetail it also moves this entity between the clients' Fidelizaciones
 * collections. All fixup is skipped while IsDeserializing is true, so the serializer can fill
 * fields in any order.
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
    public partial class FidelizacionCliente : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// These members all point at IDFidelizacionCliente as the single key, letting generic code
        /// read it by name or value.
        /// </summary>
        public long ID { get { return _iDFidelizacionCliente; } }
        public static string StaticIDPropertyName { get { return "IDFidelizacionCliente"; } }
        public string IDPropertyName { get { return "IDFidelizacionCliente"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDFidelizacionCliente;
        [DataMember]
        public long IDFidelizacionCliente
        {
            get { return _iDFidelizacionCliente; }
            set
            {
                if (_iDFidelizacionCliente != value)
                {
                    // Once tracking is on, the key can change only while the state is Added; in
                    // any other state the setter throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDFidelizacionCliente' is part of the object's key and cannot be changed.");
                    _iDFidelizacionCliente = value;
                    OnPropertyChanged("IDFidelizacionCliente");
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
                    // The old value is recorded before it is overwritten, so the tracker keeps the
                    // pre-change value.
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
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private long _iDClienteRetail;
        [DataMember]
        public long IDClienteRetail
        {
            get { return _iDClienteRetail; }
            set
            {
                if (_iDClienteRetail != value)
                {
                    ChangeTracker.RecordOriginalValue("IDClienteRetail", _iDClienteRetail);
                    // A loaded client whose IDCliente differs from the new key is dropped, and its
                    // fixup removes this entity from that client's Fidelizaciones. When the key
                    // comes from FixupClienteRetail it already equals IDCliente, so the reference
                    // stays.
                    if (!IsDeserializing && ClienteRetail != null && ClienteRetail.IDCliente != value) ClienteRetail = null;
                    _iDClienteRetail = value;
                    OnPropertyChanged("IDClienteRetail");
                }
            }
        }

        private decimal _puntos;
        [DataMember]
        public decimal Puntos
        {
            get { return _puntos; }
            set
            {
                if (_puntos != value)
                {
                    // Puntos is a decimal, so the equality check compares exact decimal values.
                    ChangeTracker.RecordOriginalValue("Puntos", _puntos);
                    _puntos = value;
                    OnPropertyChanged("Puntos");
                }
            }
        }

        private long? _iDTarjetaFidelizacion;
        [DataMember]
        public long? IDTarjetaFidelizacion
        {
            get { return _iDTarjetaFidelizacion; }
            set
            {
                if (_iDTarjetaFidelizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTarjetaFidelizacion", _iDTarjetaFidelizacion);
                    // Clearing the card runs FixupTarjetaFidelizacion, which re-enters this setter
                    // with null. Going from 3 to 7 with card 3 loaded, the inner call records 3,
                    // stores null and notifies, and then this outer call stores 7 and notifies
                    // again.
                    if (!IsDeserializing && TarjetaFidelizacion != null && TarjetaFidelizacion.IDTarjetaFidelizacion != value) TarjetaFidelizacion = null;
                    _iDTarjetaFidelizacion = value;
                    OnPropertyChanged("IDTarjetaFidelizacion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ClienteRetail _clienteRetail;
        [DataMember]
        public ClienteRetail ClienteRetail
        {
            get { return _clienteRetail; }
            set
            {
                // Only a different instance counts as a change; an equal but separate object still
                // triggers fixup.
                if (!ReferenceEquals(_clienteRetail, value))
                {
                    var previousValue = _clienteRetail;
                    _clienteRetail = value;
                    // The field is stored before fixup runs, because fixup reads the property to
                    // learn the new object and receives the old one as a parameter.
                    FixupClienteRetail(previousValue);
                    // Navigation changes only notify listeners; any Modified state comes from the
                    // key setter that fixup calls.
                    OnNavigationPropertyChanged("ClienteRetail");
                }
            }
        }

        private TarjetaFidelizacion _tarjetaFidelizacion;
        [DataMember]
        public TarjetaFidelizacion TarjetaFidelizacion
        {
            get { return _tarjetaFidelizacion; }
            set
            {
                if (!ReferenceEquals(_tarjetaFidelizacion, value))
                {
                    var previousValue = _tarjetaFidelizacion;
                    _tarjetaFidelizacion = value;
                    FixupTarjetaFidelizacion(previousValue);
                    OnNavigationPropertyChanged("TarjetaFidelizacion");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left alone; any other state becomes Modified before listeners
            // are notified.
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
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moving the subscription means only the current tracker can trigger
                // ClearNavigationProperties on this entity.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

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
            // Tracking starts after deserialization, so later key changes throw unless the state
            // is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move into Deleted detaches both related objects through their normal setters.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the setters runs fixup, so this entity leaves the client's
            // Fidelizaciones and IDTarjetaFidelizacion becomes null. IDClienteRetail is a
            // non-nullable long and keeps its last value.
            ClienteRetail = null;
            TarjetaFidelizacion = null;
        }

        #endregion
        #region Association Fixup

        private void FixupClienteRetail(ClienteRetail previousValue)
        {
            // During deserialization the serializer sets both sides itself, so collection and key
            // fixup would act on half-filled objects.
            if (IsDeserializing) return;
            // Removing from the previous client first keeps an entity from sitting in two clients'
            // collections after a reassignment.
            if (previousValue != null && previousValue.Fidelizaciones.Contains(this)) previousValue.Fidelizaciones.Remove(this);
            if (ClienteRetail != null)
            {
                if (!ClienteRetail.Fidelizaciones.Contains(this)) ClienteRetail.Fidelizaciones.Add(this);
                // Copying the key through the property records and notifies it. Because the value
                // equals ClienteRetail.IDCliente, the key setter does not clear the reference
                // again. Setting ClienteRetail to null leaves IDClienteRetail unchanged.
                IDClienteRetail = ClienteRetail.IDCliente;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the link back to its recorded original removes the record, so a change
                // and its reversal leave no pending change. For example, going from client A to B
                // records A, and then going back to A deletes that entry; otherwise the previous
                // object is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("ClienteRetail") && ChangeTracker.OriginalValues["ClienteRetail"] == ClienteRetail)
                    ChangeTracker.OriginalValues.Remove("ClienteRetail");
                else
                    ChangeTracker.RecordOriginalValue("ClienteRetail", previousValue);
                // A newly attached client that is not yet tracked starts tracking, so its own
                // changes are recorded too.
                if (ClienteRetail != null && !ClienteRetail.ChangeTracker.ChangeTrackingEnabled) ClienteRetail.StartTracking();
            }
        }

        private void FixupTarjetaFidelizacion(TarjetaFidelizacion previousValue)
        {
            if (IsDeserializing) return;
            // Unlike the client link, this key is nullable, so clearing the card also clears
            // IDTarjetaFidelizacion. No collection on the card side is updated here.
            if (TarjetaFidelizacion != null)
            {
                IDTarjetaFidelizacion = TarjetaFidelizacion.IDTarjetaFidelizacion;
            }
            else
            {
                IDTarjetaFidelizacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TarjetaFidelizacion") && ChangeTracker.OriginalValues["TarjetaFidelizacion"] == TarjetaFidelizacion)
                    ChangeTracker.OriginalValues.Remove("TarjetaFidelizacion");
                else
                    ChangeTracker.RecordOriginalValue("TarjetaFidelizacion", previousValue);
                // A newly attached card that is not yet tracked starts tracking as well.
                if (TarjetaFidelizacion != null && !TarjetaFidelizacion.ChangeTracker.ChangeTrackingEnabled) TarjetaFidelizacion.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension instead of reference identity.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key such as 42 hashes to 42; a key of 0 or less uses the default object
            // hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Holds one CategoriaClienteRetail record as a serializable entity that tracks its own changes.
 * Each scalar setter ignores equal values, hands the old value to
 * ChangeTracker.RecordOriginalValue, assigns the field, and then OnPropertyChanged marks the
 * object Modified and raises PropertyChanged. FixupListaPrecio and the IDListaPrecio setter keep
 * the ListaPrecio reference and its key in step. FixupSucursales keeps each
 * CategoriaClienteRetailSucursal in Sucursales pointing back to this object. All fixup is
 * suppressed between the OnDeserializing and OnDeserialized callbacks, after which tracking is
 * switched on. Moving to the Deleted state detaches both navigation properties.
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
    public partial class CategoriaClienteRetail : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDCategoriaClienteRetail, so both always return the same key.
        /// The two name properties give that key's name as a string, and HasOnePropertyID reports a
        /// single-column key.
        /// </summary>
        public long ID { get { return _iDCategoriaClienteRetail; } }
        public static string StaticIDPropertyName { get { return "IDCategoriaClienteRetail"; } }
        public string IDPropertyName { get { return "IDCategoriaClienteRetail"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCategoriaClienteRetail;
        [DataMember]
        public long IDCategoriaClienteRetail
        {
            get { return _iDCategoriaClienteRetail; }
            set
            {
                if (_iDCategoriaClienteRetail != value)
                {
                    // The key can change freely while tracking is off or the object is still
                    // Added. Once a tracked entity is in any other state, a different value
                    // throws. An entity just read from a stream has tracking on (see
                    // OnDeserializedMethod), so assigning it a new key fails unless its state is
                    // Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCategoriaClienteRetail' is part of the object's key and cannot be changed.");
                    _iDCategoriaClienteRetail = value;
                    // Unlike the other setters, this one records no original value.
                    // OnPropertyChanged still runs and leaves an Added object Added.
                    OnPropertyChanged("IDCategoriaClienteRetail");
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
                // The equality check stops a repeated assignment of the same value from recording
                // an original value or marking the entity Modified.
                if (_usrCreacion != value)
                {
                    // The old value must reach the tracker before the field is overwritten, since
                    // after the assignment it is gone. Each setter below follows this same order.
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
                // The lifted != on nullables treats null and a value as different. Going from null
                // to 5 is recorded, while null to null is skipped.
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

        private bool _habilitado;
        [DataMember]
        public bool Habilitado
        {
            get { return _habilitado; }
            set
            {
                if (_habilitado != value)
                {
                    ChangeTracker.RecordOriginalValue("Habilitado", _habilitado);
                    _habilitado = value;
                    OnPropertyChanged("Habilitado");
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

        private double _descuento;
        [DataMember]
        public double Descuento
        {
            get { return _descuento; }
            set
            {
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }

        private long _iDListaPrecio;
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // When the new key no longer matches the loaded ListaPrecio, the reference is
                    // dropped so the two cannot disagree. Example: ListaPrecio has IDListaPrecio 5
                    // and 7 is assigned. ListaPrecio becomes null, FixupListaPrecio records the
                    // old reference, then the field becomes 7. While deserializing, values are
                    // taken as they arrive.
                    if (!IsDeserializing && ListaPrecio != null && ListaPrecio.IDListaPrecio != value) ListaPrecio = null;
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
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
                // String != compares contents, so assigning an equal but distinct string instance
                // is a no-op.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ListaPrecio _listaPrecio;
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                // This is a reference comparison. Assigning the same instance does nothing, but a
                // different instance with the same key still counts as a change and runs the
                // fixup.
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = _listaPrecio;
                    // The field is set before FixupListaPrecio because the fixup reads ListaPrecio
                    // to copy its key. That copied key then matches the reference, so the
                    // IDListaPrecio setter does not clear it again.
                    _listaPrecio = value;
                    FixupListaPrecio(previousValue);
                    // Only PropertyChanged is raised here. The entity becomes Modified only if the
                    // fixup actually wrote a different IDListaPrecio.
                    OnNavigationPropertyChanged("ListaPrecio");
                }
            }
        }

        private TrackableCollection<CategoriaClienteRetailSucursal> _sucursales;
        [DataMember]
        public TrackableCollection<CategoriaClienteRetailSucursal> Sucursales
        {
            get
            {
                // The collection is created on first read with its handler attached, so the getter
                // never returns null.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<CategoriaClienteRetailSucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // ChangeTracker.ManualPropertySet is true; otherwise it throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so edits to the
                    // detached collection no longer touch its items. Items already in the new
                    // collection get no fixup from this swap.
                    if (_sucursales != null) _sucursales.CollectionChanged -= FixupSucursales;
                    _sucursales = value;
                    if (_sucursales != null) _sucursales.CollectionChanged += FixupSucursales;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Only states other than Added and Deleted become Modified. An Added object stays
            // Added and a Deleted one stays Deleted.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Unlike OnPropertyChanged, this leaves the state alone, so a reference change by
            // itself does not mark the entity Modified.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// PropertyChanged is exposed only through the interface and is backed by the private
        /// _propertyChanged event. Subscribers need an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily. HandleObjectStateChanging is attached to
                // whichever tracker is current, including one assigned through the setter during
                // deserialization.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing means a replaced tracker can no longer clear this entity's
                // navigation properties.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// This is true only between OnDeserializingMethod and OnDeserializedMethod. While it is
        /// set, both fixups and the key-versus-reference check in the IDListaPrecio setter are
        /// skipped.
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
            // Tracking is switched on once reading ends, so an entity received from a stream
            // records changes without a StartTracking call.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the change to Deleted acts here: the entity drops its ListaPrecio and empties
            // Sucursales.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            ListaPrecio = null;
            // This goes through the ListaPrecio setter and the collection's Clear rather than the
            // fields, so the usual fixup and recording run.
            Sucursales.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            // While deserializing, both the key and the reference come from the stream, so nothing
            // is synced here.
            if (IsDeserializing) return;
            if (ListaPrecio != null)
            {
                // When the reference is cleared, IDListaPrecio keeps its last value because it is
                // a non-nullable long.
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original removes the entry instead of adding another.
                // A to B records A; B back to A finds A and removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio") && ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio)
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                else
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                // A newly referenced ListaPrecio that is not yet tracking is started, so its own
                // edits get recorded.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled) ListaPrecio.StartTracking();
            }
        }

        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (CategoriaClienteRetailSucursal item in e.NewItems)
                {
                    // Setting the back reference runs the item's FixupCategoriaClienteRetail. That
                    // fixup finds the item already in Sucursales, so it does not add it again, and
                    // it copies this key into the item's IDCategoriaClienteRetail.
                    item.CategoriaClienteRetail = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added item is made to track before the addition is recorded in this
                        // tracker.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            if (e.OldItems != null)
                foreach (CategoriaClienteRetailSucursal item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here. When an item is
                    // moved by assigning category B, its fixup removes it from A's Sucursales
                    // after its field already holds B, so this check keeps B.
                    if (ReferenceEquals(item.CategoriaClienteRetail, this)) item.CategoriaClienteRetail = null;
                    // The removal is recorded whether or not the back reference was cleared.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                }
        }

        #endregion

        /// <summary>
        /// Performs no checks and never throws.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so a caller that enumerates the result must check
            // for null first.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved entity hashes by its key; for example, ID 42 hashes to 42. An unsaved entity
            // with ID 0 uses the identity-based object hash, so distinct new instances usually
            // differ. Because the hash changes when a key is assigned, an entity placed in a hash
            // set before it gets its key may not be found afterwards.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

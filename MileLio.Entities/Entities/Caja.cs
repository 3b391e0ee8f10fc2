/*
 * Holds a record belonging to a Sucursal with audit fields, a Borrado flag and a name, plus two
 * child collections, POSs and FondosFijos, and keeps both ends of each link in step. Setting
 * Sucursal moves this object between the previous and new Sucursal.Cajas collections and copies
 * the key into IDSucursal; changing IDSucursal drops a Sucursal that no longer matches. Adding to
 * or removing from POSs or FondosFijos fires a CollectionChanged handler that sets or clears the
 * child's back reference (CajaAcumula or Caja) and, when tracking is on, reports the change to the
 * tracker. All fixups are skipped while IsDeserializing is set, and a move to Deleted clears the
 * parent link and both collections.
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
    public partial class Caja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDCaja; } }
        public static string StaticIDPropertyName { get { return "IDCaja"; } }
        public string IDPropertyName { get { return "IDCaja"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCaja;
        [DataMember]
        public long IDCaja
        {
            get { return _iDCaja; }
            set
            {
                if (_iDCaja != value)
                {
                    // The key is frozen once tracking is on and the state is anything but Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCaja' is part of the object's key and cannot be changed.");
                    _iDCaja = value;
                    OnPropertyChanged("IDCaja");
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

        private long _iDSucursal;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Same mismatch rule as for a nullable key, but because IDSucursal is a long,
                    // clearing Sucursal never resets it. Example: IDSucursal 4 with
                    // Sucursal.IDSucursal 4, set to 9: Sucursal becomes null, IDSucursal stays 4
                    // during the fixup, then becomes 9.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private string _nombreCaja;
        [DataMember]
        public string NombreCaja
        {
            get { return _nombreCaja; }
            set
            {
                if (_nombreCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreCaja", _nombreCaja);
                    _nombreCaja = value;
                    OnPropertyChanged("NombreCaja");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Sucursal _sucursal;
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                // Reference comparison: assigning the same instance is a no-op, so repeated
                // assignments do not re-run the collection fixup.
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = _sucursal;
                    _sucursal = value;
                    // The previous value is captured before the field changes because the fixup
                    // needs it to take this object out of the old Sucursal.Cajas.
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        private TrackableCollection<POS> _pOSs;
        [DataMember]
        public TrackableCollection<POS> POSs
        {
            get
            {
                // Created on first read and subscribed to FixupPOSs, so items added to a fresh
                // object still get their back reference.
                if (_pOSs == null)
                {
                    _pOSs = new TrackableCollection<POS>();
                    _pOSs.CollectionChanged += FixupPOSs;
                }
                return _pOSs;
            }
            set
            {
                if (!ReferenceEquals(_pOSs, value))
                {
                    // Swapping the whole collection is refused while tracking is on, unless
                    // ManualPropertySet is set; items already inside a new collection raise no
                    // CollectionChanged here, so FixupPOSs would never see them.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // Moving the handler from the old collection to the new one keeps exactly one
                    // subscription and stops changes to a discarded collection from reaching this
                    // object.
                    if (_pOSs != null) _pOSs.CollectionChanged -= FixupPOSs;
                    _pOSs = value;
                    if (_pOSs != null) _pOSs.CollectionChanged += FixupPOSs;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSs");
                }
            }
        }

        private TrackableCollection<CajaFondoFijo> _fondosFijos;
        [DataMember]
        public TrackableCollection<CajaFondoFijo> FondosFijos
        {
            get
            {
                if (_fondosFijos == null)
                {
                    _fondosFijos = new TrackableCollection<CajaFondoFijo>();
                    _fondosFijos.CollectionChanged += FixupFondosFijos;
                }
                return _fondosFijos;
            }
            set
            {
                if (!ReferenceEquals(_fondosFijos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_fondosFijos != null) _fondosFijos.CollectionChanged -= FixupFondosFijos;
                    _fondosFijos = value;
                    if (_fondosFijos != null) _fondosFijos.CollectionChanged += FixupFondosFijos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("FondosFijos");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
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
            // After this, FixupSucursal and the collection fixups start reporting to the tracker.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each step goes through a fixup: setting Sucursal to null removes this object from
            // the old Sucursal.Cajas, and each Clear raises CollectionChanged, whose handler
            // clears back references only for items listed in OldItems.
            Sucursal = null;
            POSs.Clear();
            FondosFijos.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            // Skipped during deserialization, so the Cajas collections and IDSucursal are left as
            // read from the stream.
            if (IsDeserializing) return;
            // The old parent is left first; the Contains checks avoid removing what is absent and
            // adding this object twice when the parent's collection already has it.
            if (previousValue != null && previousValue.Cajas.Contains(this)) previousValue.Cajas.Remove(this);
            if (Sucursal != null)
            {
                if (!Sucursal.Cajas.Contains(this)) Sucursal.Cajas.Add(this);
                // Runs the IDSucursal setter, whose mismatch check passes because Sucursal already
                // holds the new parent.
                IDSucursal = Sucursal.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the Sucursal stored as original deletes that entry; any other
                // change records the previous Sucursal. Example: original S1, set S2 records S1,
                // set S1 again removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                // A new parent that is not tracking yet gets StartTracking, so both ends are
                // tracked together.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        private void FixupPOSs(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Skipped while deserializing, so children read from the stream keep their CajaAcumula
            // as serialized.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (POS item in e.NewItems)
                {
                    // Assigning the back reference goes through the POS CajaAcumula setter; the
                    // children are linked through CajaAcumula, not through a property named Caja.
                    item.CajaAcumula = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // A child that is not tracking gets StartTracking before the addition is
                        // recorded under the name POSs.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("POSs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (POS item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here; if the item has
                    // already been moved to another Caja, that link is left intact.
                    if (ReferenceEquals(item.CajaAcumula, this)) item.CajaAcumula = null;
                    // The removal is recorded under the same name used for additions, POSs.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("POSs", item);
                }
        }

        private void FixupFondosFijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (CajaFondoFijo item in e.NewItems)
                {
                    // Each new CajaFondoFijo gets Caja set to this object, mirroring FixupPOSs
                    // with the Caja property instead of CajaAcumula.
                    item.Caja = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("FondosFijos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (CajaFondoFijo item in e.OldItems)
                {
                    // Same guard as for POSs: only a child still pointing here has Caja cleared.
                    if (ReferenceEquals(item.Caja, this)) item.Caja = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("FondosFijos", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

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
            // A key above int.MaxValue wraps in the unchecked cast, e.g. IDCaja 2147483648 hashes
            // to -2147483648; zero or negative keys use the object hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

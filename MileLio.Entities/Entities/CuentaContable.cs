/*
 * Represents a ledger account as a serializable, change-tracked entity whose scalar setters skip
 * same-value writes, pass the previous value to the tracker and mark the entity Modified through
 * OnPropertyChanged. Three collections of ConfiguracionContableEmpresa point back at this account,
 * each through a different reference property on the item. Each collection is created lazily, and
 * its CollectionChanged event drives a Fixup handler that sets or clears the item's back-reference
 * and logs additions and removals in the tracker. Fixups are skipped while deserializing;
 * afterwards tracking is enabled, and a move to Deleted empties all three collections.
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
    public partial class CuentaContable : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID exposes the key field under a common name, and IDPropertyName gives the column name
        /// as a string for code that builds queries or lookups by name.
        /// </summary>
        public long ID { get { return _iDCuentaContable; } }
        public static string StaticIDPropertyName { get { return "IDCuentaContable"; } }
        public string IDPropertyName { get { return "IDCuentaContable"; } }
        /// <summary>
        /// A single-column key, so both flags are constant true.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCuentaContable;
        [DataMember]
        public long IDCuentaContable
        {
            get { return _iDCuentaContable; }
            set
            {
                // Only a real change goes further; writing the current key again is a no-op even
                // after tracking has started.
                if (_iDCuentaContable != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added; for
                    // Unchanged, Modified or Deleted the setter throws before anything is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCuentaContable' is part of the object's key and cannot be changed.");
                    _iDCuentaContable = value;
                    // No original value is recorded for the key, unlike every other scalar in this
                    // class.
                    OnPropertyChanged("IDCuentaContable");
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
                    // The value being replaced is handed to RecordOriginalValue on each real
                    // change, not just the first; e.g. 3 then 8 passes 0 and then 3.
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
                // DateTime equality compares ticks only, so the same instant with a different Kind
                // counts as unchanged here.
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
                // Null to a value and a value to null both count as changes; null to null does
                // not.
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
                // Only actual flips record and notify; assigning false to a fresh entity whose
                // flag is already false does nothing.
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                // String comparison is by value, so an equal string from another instance is not a
                // change, while null and the empty string are treated as different.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private bool _muevePorAuxSucursal;
        [DataMember]
        public bool MuevePorAuxSucursal
        {
            get { return _muevePorAuxSucursal; }
            set
            {
                if (_muevePorAuxSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("MuevePorAuxSucursal", _muevePorAuxSucursal);
                    _muevePorAuxSucursal = value;
                    OnPropertyChanged("MuevePorAuxSucursal");
                }
            }
        }

        private bool _muevePorCCSucursal;
        [DataMember]
        public bool MuevePorCCSucursal
        {
            get { return _muevePorCCSucursal; }
            set
            {
                if (_muevePorCCSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("MuevePorCCSucursal", _muevePorCCSucursal);
                    _muevePorCCSucursal = value;
                    OnPropertyChanged("MuevePorCCSucursal");
                }
            }
        }

        private string _nombreAuxiliar;
        [DataMember]
        public string NombreAuxiliar
        {
            get { return _nombreAuxiliar; }
            set
            {
                if (_nombreAuxiliar != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreAuxiliar", _nombreAuxiliar);
                    _nombreAuxiliar = value;
                    OnPropertyChanged("NombreAuxiliar");
                }
            }
        }

        private string _numeroAuxiliar;
        [DataMember]
        public string NumeroAuxiliar
        {
            get { return _numeroAuxiliar; }
            set
            {
                if (_numeroAuxiliar != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroAuxiliar", _numeroAuxiliar);
                    _numeroAuxiliar = value;
                    OnPropertyChanged("NumeroAuxiliar");
                }
            }
        }

        private string _numeroCentroCostos;
        [DataMember]
        public string NumeroCentroCostos
        {
            get { return _numeroCentroCostos; }
            set
            {
                if (_numeroCentroCostos != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroCentroCostos", _numeroCentroCostos);
                    _numeroCentroCostos = value;
                    OnPropertyChanged("NumeroCentroCostos");
                }
            }
        }

        private long? _iDEmpresa;
        [DataMember]
        public long? IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    // This key has no navigation reference in this class, so, unlike keys paired
                    // with a related object, the setter only records and notifies.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private bool _netearCuenta;
        [DataMember]
        public bool NetearCuenta
        {
            get { return _netearCuenta; }
            set
            {
                if (_netearCuenta != value)
                {
                    ChangeTracker.RecordOriginalValue("NetearCuenta", _netearCuenta);
                    _netearCuenta = value;
                    OnPropertyChanged("NetearCuenta");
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

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Items in this collection are linked back through their CuentaDescuentos reference.
        /// </summary>
        private TrackableCollection<ConfiguracionContableEmpresa> _configuracionesCuentaDescuentos;
        [DataMember]
        public TrackableCollection<ConfiguracionContableEmpresa> ConfiguracionesCuentaDescuentos
        {
            get
            {
                // The collection is built on first read and wired to its fixup at once, so adds to
                // a fresh collection get their back-reference set from the first item.
                if (_configuracionesCuentaDescuentos == null)
                {
                    _configuracionesCuentaDescuentos = new TrackableCollection<ConfiguracionContableEmpresa>();
                    _configuracionesCuentaDescuentos.CollectionChanged += FixupConfiguracionesCuentaDescuentos;
                }
                return _configuracionesCuentaDescuentos;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesCuentaDescuentos, value))
                {
                    // Replacing the whole collection is refused while tracking is on unless the
                    // tracker's ManualPropertySet flag is raised, because assigning a collection
                    // raises no CollectionChanged and its items would skip the per-item fixup.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so only the
                    // attached collection drives fixups. Assigning null leaves nothing wired, and
                    // the next read builds a fresh empty collection.
                    if (_configuracionesCuentaDescuentos != null) _configuracionesCuentaDescuentos.CollectionChanged -= FixupConfiguracionesCuentaDescuentos;
                    _configuracionesCuentaDescuentos = value;
                    if (_configuracionesCuentaDescuentos != null) _configuracionesCuentaDescuentos.CollectionChanged += FixupConfiguracionesCuentaDescuentos;
                    // With ManualPropertySet raised, the swap is silent: no PropertyChanged is
                    // sent.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesCuentaDescuentos");
                }
            }
        }

        /// <summary>
        /// Same pattern as ConfiguracionesCuentaDescuentos, but the items' CuentaRedondeo reference
        /// is the one kept in step.
        /// </summary>
        private TrackableCollection<ConfiguracionContableEmpresa> _configuracionesCuentaRedondeo;
        [DataMember]
        public TrackableCollection<ConfiguracionContableEmpresa> ConfiguracionesCuentaRedondeo
        {
            get
            {
                if (_configuracionesCuentaRedondeo == null)
                {
                    _configuracionesCuentaRedondeo = new TrackableCollection<ConfiguracionContableEmpresa>();
                    _configuracionesCuentaRedondeo.CollectionChanged += FixupConfiguracionesCuentaRedondeo;
                }
                return _configuracionesCuentaRedondeo;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesCuentaRedondeo, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_configuracionesCuentaRedondeo != null) _configuracionesCuentaRedondeo.CollectionChanged -= FixupConfiguracionesCuentaRedondeo;
                    _configuracionesCuentaRedondeo = value;
                    if (_configuracionesCuentaRedondeo != null) _configuracionesCuentaRedondeo.CollectionChanged += FixupConfiguracionesCuentaRedondeo;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesCuentaRedondeo");
                }
            }
        }

        /// <summary>
        /// Same pattern again, with the items' CuentaRecargos reference kept in step.
        /// </summary>
        private TrackableCollection<ConfiguracionContableEmpresa> _configuracionesCuentaRecargos;
        [DataMember]
        public TrackableCollection<ConfiguracionContableEmpresa> ConfiguracionesCuentaRecargos
        {
            get
            {
                if (_configuracionesCuentaRecargos == null)
                {
                    _configuracionesCuentaRecargos = new TrackableCollection<ConfiguracionContableEmpresa>();
                    _configuracionesCuentaRecargos.CollectionChanged += FixupConfiguracionesCuentaRecargos;
                }
                return _configuracionesCuentaRecargos;
            }
            set
            {
                if (!ReferenceEquals(_configuracionesCuentaRecargos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_configuracionesCuentaRecargos != null) _configuracionesCuentaRecargos.CollectionChanged -= FixupConfiguracionesCuentaRecargos;
                    _configuracionesCuentaRecargos = value;
                    if (_configuracionesCuentaRecargos != null) _configuracionesCuentaRecargos.CollectionChanged += FixupConfiguracionesCuentaRecargos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ConfiguracionesCuentaRecargos");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// E.g. an Unchanged account whose Nombre is edited becomes Modified, while an Added one
        /// stays Added and a Deleted one stays Deleted.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Collection swaps only notify listeners; membership changes are logged through the
        /// tracker's collection records rather than by changing the entity state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized with the entity and created lazily; replacing the tracker moves the
        /// HandleObjectStateChanging subscription, so only the current tracker's move to Deleted
        /// empties the collections.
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
        /// Set only by the two serialization callbacks; every fixup handler returns early while it
        /// is true.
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
            // Tracking starts only after the whole graph is filled, so values and items restored
            // by the serializer are not recorded as edits or additions.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted triggers cleanup; other state changes leave the
            // collections alone.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each collection is emptied in place rather than replaced, so the setter guard that
            // throws under tracking is not hit and each collection keeps its fixup handler.
            ConfiguracionesCuentaDescuentos.Clear();
            ConfiguracionesCuentaRedondeo.Clear();
            ConfiguracionesCuentaRecargos.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupConfiguracionesCuentaDescuentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            // New and old items are handled in the same call, so a notification that lists both
            // updates both sides.
            if (e.NewItems != null)
                foreach (ConfiguracionContableEmpresa item in e.NewItems)
                {
                    // The item's reference is pointed at this account; e.g. adding a configuration
                    // to a second account's ConfiguracionesCuentaDescuentos makes its
                    // CuentaDescuentos that second account. The item's other two account
                    // references are not touched.
                    item.CuentaDescuentos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An item that is not yet tracking is started before the addition is
                        // recorded, so its later edits are captured as well.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        // The addition is recorded under the collection's property name, which is
                        // the same string the setter uses for notification.
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesCuentaDescuentos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ConfiguracionContableEmpresa item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; if the item was
                    // already moved to another account, that newer link is kept.
                    if (ReferenceEquals(item.CuentaDescuentos, this)) item.CuentaDescuentos = null;
                    // The removal is recorded whenever tracking is on, even when the
                    // back-reference had already moved elsewhere.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesCuentaDescuentos", item);
                }
        }

        private void FixupConfiguracionesCuentaRedondeo(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same steps as the CuentaDescuentos fixup, applied to the items' CuentaRedondeo
            // reference.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ConfiguracionContableEmpresa item in e.NewItems)
                {
                    item.CuentaRedondeo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesCuentaRedondeo", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ConfiguracionContableEmpresa item in e.OldItems)
                {
                    // As for CuentaDescuentos, a reference that already points to another account
                    // is left alone.
                    if (ReferenceEquals(item.CuentaRedondeo, this)) item.CuentaRedondeo = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesCuentaRedondeo", item);
                }
        }

        private void FixupConfiguracionesCuentaRecargos(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Same steps again for the items' CuentaRecargos reference, recorded under
            // ConfiguracionesCuentaRecargos.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ConfiguracionContableEmpresa item in e.NewItems)
                {
                    item.CuentaRecargos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ConfiguracionesCuentaRecargos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ConfiguracionContableEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.CuentaRecargos, this)) item.CuentaRecargos = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ConfiguracionesCuentaRecargos", item);
                }
        }

        #endregion

        /// <summary>
        /// Validate performs no checks and GetUniqueKeyProperties returns null; both are virtual,
        /// so a derived class can supply its own.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality goes through the IsEntityEqual extension instead of reference identity.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is used as the hash, e.g. ID 7 gives 7; an unsaved account with ID 0
            // uses the default reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

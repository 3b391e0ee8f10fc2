/*
 * Cliente is the abstract, serializable base for client entities (ClienteRetail and
 * ClienteMayorista are registered as known types), and it tracks its own changes through an
 * ObjectChangeTracker. Scalar setters hand the old value to the tracker, store the new one and
 * call OnPropertyChanged, which moves an unchanged entity to Modified. Navigation setters store
 * the new reference and then run a Fixup method that copies the related key into the matching ID
 * property and records or drops the original reference. While deserialization runs,
 * IsDeserializing suspends all fixup, and OnDeserializedMethod then switches tracking on; moving
 * the entity to Deleted clears its navigation properties.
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
    [KnownType(typeof(ClienteRetail))]
    [KnownType(typeof(ClienteMayorista))]
    public abstract partial class Cliente : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same backing field as IDCliente, so it always equals IDCliente; GetHashCode
        /// relies on it.
        /// </summary>
        public long ID { get { return _iDCliente; } }
        /// <summary>
        /// The key name string must stay equal to the IDCliente property name;
        /// StaticHasOnePropertyID and HasOnePropertyID report that the key is this single property.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDCliente"; } }
        public string IDPropertyName { get { return "IDCliente"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCliente;
        [DataMember]
        public long IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    // The key can be changed only while tracking is off or the entity is in the
                    // Added state. For example, after deserialization tracking is on, so assigning
                    // a new IDCliente to an unchanged entity throws. Assigning the current value
                    // never reaches this check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCliente' is part of the object's key and cannot be changed.");
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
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
                    // The old value is handed to the tracker before the field is overwritten; the
                    // same order repeats in every scalar setter below.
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

        private string _empresaCliente;
        [DataMember]
        public string EmpresaCliente
        {
            get { return _empresaCliente; }
            set
            {
                if (_empresaCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpresaCliente", _empresaCliente);
                    _empresaCliente = value;
                    OnPropertyChanged("EmpresaCliente");
                }
            }
        }

        private long? _iDCategoriaCliente;
        [DataMember]
        public long? IDCategoriaCliente
        {
            get { return _iDCategoriaCliente; }
            set
            {
                if (_iDCategoriaCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoriaCliente", _iDCategoriaCliente);
                    // A loaded category whose key no longer matches is dropped, so the reference
                    // and the key cannot disagree. Example: CategoriaCliente has key 3 and
                    // IDCategoriaCliente is set to 5. Clearing CategoriaCliente runs
                    // FixupCategoriaCliente, which sets IDCategoriaCliente to null through this
                    // same setter, and the outer call then stores 5, leaving key 5 and no loaded
                    // category. During deserialization the check is skipped, so both values from
                    // the stream are kept.
                    if (!IsDeserializing && CategoriaCliente != null && CategoriaCliente.IDCategoriaClienteRetail != value) CategoriaCliente = null;
                    _iDCategoriaCliente = value;
                    OnPropertyChanged("IDCategoriaCliente");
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

        private string _numeroRegistroImpositivo;
        [DataMember]
        public string NumeroRegistroImpositivo
        {
            get { return _numeroRegistroImpositivo; }
            set
            {
                if (_numeroRegistroImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroRegistroImpositivo", _numeroRegistroImpositivo);
                    _numeroRegistroImpositivo = value;
                    OnPropertyChanged("NumeroRegistroImpositivo");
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

        private long? _iDSucursalCreacion;
        [DataMember]
        public long? IDSucursalCreacion
        {
            get { return _iDSucursalCreacion; }
            set
            {
                if (_iDSucursalCreacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursalCreacion", _iDSucursalCreacion);
                    // Same rule as IDCategoriaCliente: a loaded SucursalCreacion with a different
                    // IDSucursal is dropped first.
                    if (!IsDeserializing && SucursalCreacion != null && SucursalCreacion.IDSucursal != value) SucursalCreacion = null;
                    _iDSucursalCreacion = value;
                    OnPropertyChanged("IDSucursalCreacion");
                }
            }
        }

        private bool _suspendido;
        [DataMember]
        public bool Suspendido
        {
            get { return _suspendido; }
            set
            {
                if (_suspendido != value)
                {
                    ChangeTracker.RecordOriginalValue("Suspendido", _suspendido);
                    _suspendido = value;
                    OnPropertyChanged("Suspendido");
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
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // Same rule for a loaded Empresa whose IDEmpresa differs.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private string _telefono1;
        [DataMember]
        public string Telefono1
        {
            get { return _telefono1; }
            set
            {
                if (_telefono1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono1", _telefono1);
                    _telefono1 = value;
                    OnPropertyChanged("Telefono1");
                }
            }
        }

        private string _telefono2;
        [DataMember]
        public string Telefono2
        {
            get { return _telefono2; }
            set
            {
                if (_telefono2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Telefono2", _telefono2);
                    _telefono2 = value;
                    OnPropertyChanged("Telefono2");
                }
            }
        }

        private int _tCondicionIVA;
        [DataMember]
        public int tCondicionIVA
        {
            get { return _tCondicionIVA; }
            set
            {
                if (_tCondicionIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("tCondicionIVA", _tCondicionIVA);
                    _tCondicionIVA = value;
                    OnPropertyChanged("tCondicionIVA");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private CategoriaClienteRetail _categoriaCliente;
        [DataMember]
        public CategoriaClienteRetail CategoriaCliente
        {
            get { return _categoriaCliente; }
            set
            {
                // Navigation changes compare references, so assigning a different instance with
                // the same key still counts as a change and runs the fixup.
                if (!ReferenceEquals(_categoriaCliente, value))
                {
                    var previousValue = _categoriaCliente;
                    _categoriaCliente = value;
                    // The field is assigned before the fixup so that FixupCategoriaCliente reads
                    // the new reference, while previousValue is passed in for the original-value
                    // record.
                    FixupCategoriaCliente(previousValue);
                    // This only raises PropertyChanged. The entity becomes Modified through the
                    // IDCategoriaCliente assignment inside the fixup, and only when that key
                    // actually changes.
                    OnNavigationPropertyChanged("CategoriaCliente");
                }
            }
        }

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private Sucursal _sucursalCreacion;
        [DataMember]
        public Sucursal SucursalCreacion
        {
            get { return _sucursalCreacion; }
            set
            {
                if (!ReferenceEquals(_sucursalCreacion, value))
                {
                    var previousValue = _sucursalCreacion;
                    _sucursalCreacion = value;
                    FixupSucursalCreacion(previousValue);
                    OnNavigationPropertyChanged("SucursalCreacion");
                }
            }
        }

        private TrackableCollection<CuentaCliente> _cuentasSistExterno;
        [DataMember]
        public TrackableCollection<CuentaCliente> CuentasSistExterno
        {
            get
            {
                // The collection is created on first read and wired to FixupCuentasSistExterno, so
                // callers never get null and every added or removed account gets its back
                // reference fixed.
                if (_cuentasSistExterno == null)
                {
                    _cuentasSistExterno = new TrackableCollection<CuentaCliente>();
                    _cuentasSistExterno.CollectionChanged += FixupCuentasSistExterno;
                }
                return _cuentasSistExterno;
            }
            set
            {
                if (!ReferenceEquals(_cuentasSistExterno, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker's ManualPropertySet flag is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so only the
                    // current collection drives fixup.
                    if (_cuentasSistExterno != null) _cuentasSistExterno.CollectionChanged -= FixupCuentasSistExterno;
                    _cuentasSistExterno = value;
                    if (_cuentasSistExterno != null) _cuentasSistExterno.CollectionChanged += FixupCuentasSistExterno;
                    // No notification is raised while ManualPropertySet is true.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CuentasSistExterno");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change turns an Unchanged or Modified entity into Modified. Added and
            // Deleted are kept, so a pending insert or delete is not turned into an update.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation setters use this method; it never touches the tracker state.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so handlers can be attached only through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// The tracker is a data member, so it is serialized together with the entity.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first use and subscribed to HandleObjectStateChanging;
                // every setter reaches it through this getter.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // A replaced tracker is unsubscribed and the new one subscribed, so an assigned or
                // deserialized tracker still triggers the delete cleanup.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod; subclasses read it to
        /// skip their own fixup.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // The flag is set before members are read from the stream, so setters that run during
            // deserialization leave keys and references as they arrive.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Every deserialized client starts with tracking on, which from then on makes
            // IDCliente read-only unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers cleanup; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// The shown subclasses call this base version and then clear their own references.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CategoriaCliente = null;
            Empresa = null;
            SucursalCreacion = null;
            // Clear goes through the getter, which first creates an empty collection if none
            // exists.
            CuentasSistExterno.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCategoriaCliente(CategoriaClienteRetail previousValue)
        {
            // Fixup is skipped while deserializing, so keys read from the stream stay as they are
            // and no original values are recorded.
            if (IsDeserializing) return;
            if (CategoriaCliente != null)
            {
                // The key is assigned through its setter, so the change is recorded and the entity
                // becomes Modified.
                IDCategoriaCliente = CategoriaCliente.IDCategoriaClienteRetail;
            }
            else
            {
                IDCategoriaCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds the new reference as the original, the property has
                // been set back, so the entry is removed; otherwise the previous reference is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("CategoriaCliente") && ChangeTracker.OriginalValues["CategoriaCliente"] == CategoriaCliente)
                    ChangeTracker.OriginalValues.Remove("CategoriaCliente");
                else
                    ChangeTracker.RecordOriginalValue("CategoriaCliente", previousValue);
                // A newly attached category that does not yet track changes has StartTracking
                // called on it, but only when this client is tracking.
                if (CategoriaCliente != null && !CategoriaCliente.ChangeTracker.ChangeTrackingEnabled) CategoriaCliente.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupCategoriaCliente, applied to Empresa and IDEmpresa.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            if (Empresa != null)
            {
                IDEmpresa = Empresa.IDEmpresa;
            }
            else
            {
                IDEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupCategoriaCliente, applied to SucursalCreacion and IDSucursalCreacion.
        /// </summary>
        private void FixupSucursalCreacion(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            if (SucursalCreacion != null)
            {
                IDSucursalCreacion = SucursalCreacion.IDSucursal;
            }
            else
            {
                IDSucursalCreacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SucursalCreacion") && ChangeTracker.OriginalValues["SucursalCreacion"] == SucursalCreacion)
                    ChangeTracker.OriginalValues.Remove("SucursalCreacion");
                else
                    ChangeTracker.RecordOriginalValue("SucursalCreacion", previousValue);
                if (SucursalCreacion != null && !SucursalCreacion.ChangeTracker.ChangeTrackingEnabled) SucursalCreacion.StartTracking();
            }
        }

        /// <summary>
        /// This handler keeps each CuentaCliente's Cliente reference in step with its membership in
        /// CuentasSistExterno, and records additions and removals while tracking is on.
        /// </summary>
        private void FixupCuentasSistExterno(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (CuentaCliente item in e.NewItems)
                {
                    // An added account is pointed at this client, even if it pointed at another
                    // one before.
                    item.Cliente = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added item starts tracking before its addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("CuentasSistExterno", item);
                    }
                }
            if (e.OldItems != null)
                foreach (CuentaCliente item in e.OldItems)
                {
                    // A removed account loses its Cliente only if it still points here, so an
                    // account already moved to another client keeps that client.
                    if (ReferenceEquals(item.Cliente, this)) item.Cliente = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("CuentasSistExterno", item);
                }
        }

        #endregion

        /// <summary>
        /// This type adds no checks; subclasses may override.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Null means no unique key constraints are declared for clients.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is decided by IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved clients hash by ID cast to int, which keeps the low 32 bits; for example, ID
            // 4294967297 hashes to 1. A client with ID 0 or less uses the reference hash, so the
            // hash changes when a new client receives its ID.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

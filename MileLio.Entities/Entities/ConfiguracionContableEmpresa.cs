/*
 * Holds one company's accounting settings as a self-tracking, data-contract-serializable entity.
 * It stores foreign keys to several accounting accounts and mirrors each key with a navigation
 * reference. Setting a key drops a reference that no longer matches it, and setting a reference
 * rewrites its key through the fixup methods. Every change reports to an ObjectChangeTracker,
 * which keeps original values and moves the state to Modified. The key is shared with the owning
 * Empresa, which links back through ConfiguracionContable. IsDeserializing skips all fixup while
 * the serializer fills the fields, and tracking is switched on once deserialization completes.
 */
namespace MileLio.Entities
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// IsReference=true lets the serializer keep shared references to the same Empresa or
    /// CuentaContable instance, including the back-references set up by the fixup methods. The
    /// KnownType attributes declare the related types that can appear in the graph.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.Empresa))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::MileLio.Entities.CuentaContable))]
    public class ConfiguracionContableEmpresa : IObjectWithChangeTracker, global::System.ComponentModel.INotifyPropertyChanged, global::MileLio.Commons.Interfaces.ISTAuditableEntity, global::MileLio.Commons.Interfaces.ISTEntity
    {
        #region Primitive Properties
        /// <summary>
        /// Has no setter of its own and always returns the value stored by IDEmpresa, because the
        /// company key is also this entity's key.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long ID
        {
	        get
	        {
	            return _iDEmpresa;
	        }
        }
        /// <summary>
        /// Names the key property as a string. It matches the ID getter, which reads IDEmpresa.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static string StaticIDPropertyName { get { return "IDEmpresa"; } }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IDPropertyName { get { return "IDEmpresa"; } }
        
        /// <summary>
        /// True because the key is the single column IDEmpresa.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public static bool StaticHasOnePropertyID { get { return true; } }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasOnePropertyID { get { return true; } }
        
        /// <summary>
        /// Key property, shared with the related Empresa. Unlike the other scalar setters it calls
        /// no RecordOriginalValue, since a tracked entity can only change its key while in the
        /// Added state.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long IDEmpresa
        {
            get
            {
                return _iDEmpresa;
            }
            set
            {
                if (_iDEmpresa != value)
                {
                    // Refuses key changes once tracking is on, unless the entity is still Added.
                    // Untracked or newly added objects may change it freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                    {
                        throw new InvalidOperationException("The property 'IDEmpresa' is part of the object'" +
"s key and cannot be changed. Changes to key properties can only be made when the " +
"object is not being tracked or is in the Added state.");
                    }
                    if (!IsDeserializing)
                    {
                        // Drops an Empresa reference whose key no longer agrees, so the reference
                        // and the key never disagree. This is skipped while deserializing because
                        // the field order is not guaranteed then.
                        if (this.Empresa != null && this.Empresa.IDEmpresa != value)
                        {
                            this.Empresa = null;
                        }
                    }
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }
        private long _iDEmpresa;
    
        /// <summary>
        /// Nullable foreign key to the discount account, kept in step with CuentaDescuentos.
        /// Example: CuentaDescuentos holds account 7 and this is set to 9. The mismatch sets
        /// CuentaDescuentos to null, and its fixup sets this property to null through a nested
        /// call. The outer setter then stores 9, so the final state is key 9 with no reference.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> IDCuentaDescuentos
        {
            get
            {
                return _iDCuentaDescuentos;
            }
            set
            {
                if (_iDCuentaDescuentos != value)
                {
                    // Records the value from before the change, so the tracker can tell what was
                    // persisted.
                    ChangeTracker.RecordOriginalValue("IDCuentaDescuentos", _iDCuentaDescuentos);
                    if (!IsDeserializing)
                    {
                        if (CuentaDescuentos != null && CuentaDescuentos.IDCuentaContable != value)
                        {
                            CuentaDescuentos = null;
                        }
                    }
                    _iDCuentaDescuentos = value;
                    OnPropertyChanged("IDCuentaDescuentos");
                }
            }
        }
        private global::System.Nullable<long> _iDCuentaDescuentos;
    
        /// <summary>
        /// Nullable foreign key to the rounding account. It follows the same pattern as
        /// IDCuentaDescuentos: it records the original, drops a mismatched CuentaRedondeo unless
        /// deserializing, then stores the value and raises the change.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> IDCuentaRedondeo
        {
            get
            {
                return _iDCuentaRedondeo;
            }
            set
            {
                if (_iDCuentaRedondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaRedondeo", _iDCuentaRedondeo);
                    if (!IsDeserializing)
                    {
                        if (CuentaRedondeo != null && CuentaRedondeo.IDCuentaContable != value)
                        {
                            CuentaRedondeo = null;
                        }
                    }
                    _iDCuentaRedondeo = value;
                    OnPropertyChanged("IDCuentaRedondeo");
                }
            }
        }
        private global::System.Nullable<long> _iDCuentaRedondeo;
    
        /// <summary>
        /// Nullable account key with no navigation property in this class, so setting it touches
        /// only the tracker and the notification.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> IDCuentaSaldoInicialCaja
        {
            get
            {
                return _iDCuentaSaldoInicialCaja;
            }
            set
            {
                if (_iDCuentaSaldoInicialCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCuentaSaldoInicialCaja", _iDCuentaSaldoInicialCaja);
                    _iDCuentaSaldoInicialCaja = value;
                    OnPropertyChanged("IDCuentaSaldoInicialCaja");
                }
            }
        }
        private global::System.Nullable<long> _iDCuentaSaldoInicialCaja;
    
        /// <summary>
        /// Audit fields. Each setter records the prior value, stores the new one and raises
        /// OnPropertyChanged only when the value really differs, so setting an equal value leaves
        /// the state alone.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long UsrCreacion
        {
            get
            {
                return _usrCreacion;
            }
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
        private long _usrCreacion;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime FechaCreacion
        {
            get
            {
                return _fechaCreacion;
            }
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
        private global::System.DateTime _fechaCreacion;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> UsrModificacion
        {
            get
            {
                return _usrModificacion;
            }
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
        private global::System.Nullable<long> _usrModificacion;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> FechaModificacion
        {
            get
            {
                return _fechaModificacion;
            }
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
        private global::System.Nullable<global::System.DateTime> _fechaModificacion;
    
        /// <summary>
        /// Dato1 to Dato6 are plain tracked values with no links to other properties.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> Dato1
        {
            get
            {
                return _dato1;
            }
            set
            {
                if (_dato1 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato1", _dato1);
                    _dato1 = value;
                    OnPropertyChanged("Dato1");
                }
            }
        }
        private global::System.Nullable<double> _dato1;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> Dato2
        {
            get
            {
                return _dato2;
            }
            set
            {
                if (_dato2 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato2", _dato2);
                    _dato2 = value;
                    OnPropertyChanged("Dato2");
                }
            }
        }
        private global::System.Nullable<double> _dato2;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<double> Dato3
        {
            get
            {
                return _dato3;
            }
            set
            {
                if (_dato3 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato3", _dato3);
                    _dato3 = value;
                    OnPropertyChanged("Dato3");
                }
            }
        }
        private global::System.Nullable<double> _dato3;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato4
        {
            get
            {
                return _dato4;
            }
            set
            {
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }
        private string _dato4;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato5
        {
            get
            {
                return _dato5;
            }
            set
            {
                if (_dato5 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato5", _dato5);
                    _dato5 = value;
                    OnPropertyChanged("Dato5");
                }
            }
        }
        private string _dato5;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Dato6
        {
            get
            {
                return _dato6;
            }
            set
            {
                if (_dato6 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato6", _dato6);
                    _dato6 = value;
                    OnPropertyChanged("Dato6");
                }
            }
        }
        private string _dato6;
    
        /// <summary>
        /// The != test compares array references, not contents. Assigning a new array with the same
        /// bytes still records an original value and marks the entity Modified.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (_rowVersion != value)
                {
                    ChangeTracker.RecordOriginalValue("RowVersion", _rowVersion);
                    _rowVersion = value;
                    OnPropertyChanged("RowVersion");
                }
            }
        }
        private byte[] _rowVersion;
    
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NombreAuxiliarSucursales
        {
            get
            {
                return _nombreAuxiliarSucursales;
            }
            set
            {
                if (_nombreAuxiliarSucursales != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreAuxiliarSucursales", _nombreAuxiliarSucursales);
                    _nombreAuxiliarSucursales = value;
                    OnPropertyChanged("NombreAuxiliarSucursales");
                }
            }
        }
        private string _nombreAuxiliarSucursales;
    
        /// <summary>
        /// Foreign key for CuentaRecargos. The name differs from its navigation property, but the
        /// same drop-on-mismatch rule applies as for the other account keys.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<long> IDCtaRecargos
        {
            get
            {
                return _iDCtaRecargos;
            }
            set
            {
                if (_iDCtaRecargos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCtaRecargos", _iDCtaRecargos);
                    if (!IsDeserializing)
                    {
                        if (CuentaRecargos != null && CuentaRecargos.IDCuentaContable != value)
                        {
                            CuentaRecargos = null;
                        }
                    }
                    _iDCtaRecargos = value;
                    OnPropertyChanged("IDCtaRecargos");
                }
            }
        }
        private global::System.Nullable<long> _iDCtaRecargos;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// Navigation to the discount account. When ChangeTracker.ManualPropertySet is true, only
        /// the field is assigned, and no fixup, key update or notification runs. Otherwise the
        /// previous account is handed to FixupCuentaDescuentos. The field is assigned before the
        /// fixup, so when the fixup writes IDCuentaDescuentos, the key setter sees a reference that
        /// matches and keeps it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CuentaContable CuentaDescuentos
        {
            get
            {
                return _cuentaDescuentos;
            }
            set
            {
                if (!ReferenceEquals(_cuentaDescuentos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet? null : _cuentaDescuentos;
                    _cuentaDescuentos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaDescuentos(previousValue);
                        OnNavigationPropertyChanged("CuentaDescuentos");
                    }
                }
            }
        }
        private CuentaContable _cuentaDescuentos;
    
        /// <summary>
        /// Navigation to the owning company, the principal of an identifying relationship. While
        /// tracking is on and the entity is not Added, a non-null company with a different
        /// IDEmpresa throws. That check runs before the field changes, so a rejected assignment
        /// leaves the object untouched. Null always passes the check.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Empresa Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    if (!ChangeTracker.ManualPropertySet && ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added && value != null)
                    {
                        if (IDEmpresa != value.IDEmpresa)
                        {
                            throw new InvalidOperationException("The principal end of an identifying relationship can only be changed whe" +
"n the dependent end is in the Added state.");
                        }
                    }
                    var previousValue = ChangeTracker.ManualPropertySet ? null : _empresa;
                    _empresa = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupEmpresa(previousValue);
                        OnNavigationPropertyChanged("Empresa");
                    }
                }
            }
        }
        private Empresa _empresa;

        /// <summary>
        /// Navigation to the rounding account. It works like CuentaDescuentos, with
        /// FixupCuentaRedondeo keeping IDCuentaRedondeo and the account's
        /// ConfiguracionesCuentaRedondeo collection in step.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CuentaContable CuentaRedondeo
        {
            get
            {
                return _cuentaRedondeo;
            }
            set
            {
                if (!ReferenceEquals(_cuentaRedondeo, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet? null : _cuentaRedondeo;
                    _cuentaRedondeo = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaRedondeo(previousValue);
                        OnNavigationPropertyChanged("CuentaRedondeo");
                    }
                }
            }
        }
        private CuentaContable _cuentaRedondeo;
    
        /// <summary>
        /// Navigation to the surcharge account. It works like CuentaDescuentos, with
        /// FixupCuentaRecargos keeping IDCtaRecargos and ConfiguracionesCuentaRecargos in step.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CuentaContable CuentaRecargos
        {
            get
            {
                return _cuentaRecargos;
            }
            set
            {
                if (!ReferenceEquals(_cuentaRecargos, value))
                {
                    var previousValue = ChangeTracker.ManualPropertySet? null : _cuentaRecargos;
                    _cuentaRecargos = value;
                    if (!ChangeTracker.ManualPropertySet)
                    {
                        FixupCuentaRecargos(previousValue);
                        OnNavigationPropertyChanged("CuentaRecargos");
                    }
                }
            }
        }
        private CuentaContable _cuentaRecargos;
        #endregion
        #region ChangeTracking
    
        /// <summary>
        /// Used by every scalar setter. It promotes Unchanged to Modified, but it leaves Added and
        /// Deleted as they are, so a new or deleted entity keeps its pending insert or delete. It
        /// then raises PropertyChanged if anyone subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
            {
                ChangeTracker.State = ObjectState.Modified;
            }
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Only raises PropertyChanged and does not touch the state. A reference change shows up in
        /// state through the foreign key setter that its fixup calls.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    
        /// <summary>
        /// Explicit interface implementation over a private event, so listeners subscribe through
        /// INotifyPropertyChanged.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                _propertyChanged += value;
            }
            remove
            {
                _propertyChanged -= value;
            }
        }
        private event System.ComponentModel.PropertyChangedEventHandler _propertyChanged;
    
        /// <summary>
        /// Created lazily on first read, so reads never return null. The setter moves the
        /// ObjectStateChanging subscription from the old tracker to the new one, so the old tracker
        /// no longer triggers HandleObjectStateChanging. Assigning null clears the field, and the
        /// next read creates a fresh tracker.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                }
                _changeTracker = value;
                if(_changeTracker != null)
                {
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
            }
        }
        private ObjectChangeTracker _changeTracker;

    
        /// <summary>
        /// When this entity is about to become Deleted, all references are cleared. Each null
        /// assignment runs its fixup, which removes this entity from the related collections or the
        /// Empresa back-reference.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                ClearNavigationProperties();
            }
        }
        /// <summary>
        /// Internal handler: whatever raises a move to Deleted on the object it is subscribed to
        /// causes this entity to be marked deleted too.
        /// </summary>
        internal void HandleCascadeDelete(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted)
            {
                this.MarkAsDeleted();
            }
        }

        #endregion
        #region Deserialization Methods
    
        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. During that window,
        /// the key setters keep references they would otherwise drop, and every fixup method
        /// returns at once.
        /// </summary>
        protected bool IsDeserializing { get; private set; }
        
        [global::System.Runtime.Serialization.OnDeserializingAttribute()]
        public void OnDeserializingMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = true;
        }
        [global::System.Runtime.Serialization.OnDeserializedAttribute()]
        public void OnDeserializedMethod(global::System.Runtime.Serialization.StreamingContext context)
        {
            IsDeserializing = false;
            // Deserialized objects resume tracking, which also makes later key edits subject to
            // the Added-only rule in IDEmpresa.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        #endregion
        #region ClearNavigationProperties
    
        /// <summary>
        /// The clearing order does not matter, because each fixup touches only its own reference.
        /// Setting Empresa to null detaches the back-reference but leaves IDEmpresa unchanged,
        /// since FixupEmpresa has no branch for null. The three account fixups run with skipKeys
        /// false, so their foreign keys are set to null.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            CuentaDescuentos = null;
            Empresa = null;
            CuentaRedondeo = null;
            CuentaRecargos = null;
        }

        #endregion
        #region Association Fixup
    
        /// <summary>
        /// Keeps both ends of the account link in step. It removes this entity from the old
        /// account's collection, adds it to the new account's collection once (Contains prevents
        /// duplicates), and copies the account's key. With skipKeys true, a null account leaves
        /// IDCuentaDescuentos as it is. The setters in this class always use the default false.
        /// </summary>
        private void FixupCuentaDescuentos(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ConfiguracionesCuentaDescuentos.Contains(this))
            {
                previousValue.ConfiguracionesCuentaDescuentos.Remove(this);
            }
    
            if (CuentaDescuentos != null)
            {
                if (!CuentaDescuentos.ConfiguracionesCuentaDescuentos.Contains(this))
                {
                    CuentaDescuentos.ConfiguracionesCuentaDescuentos.Add(this);
                }
                IDCuentaDescuentos = CuentaDescuentos.IDCuentaContable;
            }
            else if(!skipKeys)
            {
                IDCuentaDescuentos = null;
            }
    
            // If the recorded original reference equals the current one, the change was undone and
            // the entry is removed. Otherwise previousValue is passed to RecordOriginalValue. A
            // newly attached account is also put under tracking, so the graph is tracked as a
            // whole.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaDescuentos")
                    && (ChangeTracker.OriginalValues["CuentaDescuentos"] == CuentaDescuentos))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaDescuentos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaDescuentos", previousValue);
                }
                if (CuentaDescuentos != null && !CuentaDescuentos.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaDescuentos.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// One-to-one link: the old company loses its ConfiguracionContable only if it still points
        /// here, and the new company is pointed at this entity. Copying IDEmpresa is normally a
        /// no-op, because the Empresa setter already rejected mismatched keys for tracked entities
        /// that are not Added.
        /// </summary>
        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && ReferenceEquals(previousValue.ConfiguracionContable, this))
            {
                previousValue.ConfiguracionContable = null;
            }
    
            if (Empresa != null)
            {
                Empresa.ConfiguracionContable = this;
                IDEmpresa = Empresa.IDEmpresa;
            }
    
            // Applies the same undo-or-record rule for original values as the account fixups, and
            // starts tracking on a newly attached company.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa")
                    && (ChangeTracker.OriginalValues["Empresa"] == Empresa))
                {
                    ChangeTracker.OriginalValues.Remove("Empresa");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                }
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled)
                {
                    Empresa.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Applies the same steps as FixupCuentaDescuentos, using ConfiguracionesCuentaRedondeo and
        /// IDCuentaRedondeo.
        /// </summary>
        private void FixupCuentaRedondeo(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ConfiguracionesCuentaRedondeo.Contains(this))
            {
                previousValue.ConfiguracionesCuentaRedondeo.Remove(this);
            }
    
            if (CuentaRedondeo != null)
            {
                if (!CuentaRedondeo.ConfiguracionesCuentaRedondeo.Contains(this))
                {
                    CuentaRedondeo.ConfiguracionesCuentaRedondeo.Add(this);
                }
                IDCuentaRedondeo = CuentaRedondeo.IDCuentaContable;
            }
            else if(!skipKeys)
            {
                IDCuentaRedondeo = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaRedondeo")
                    && (ChangeTracker.OriginalValues["CuentaRedondeo"] == CuentaRedondeo))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaRedondeo");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaRedondeo", previousValue);
                }
                if (CuentaRedondeo != null && !CuentaRedondeo.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaRedondeo.StartTracking();
                }
            }
        }
    
        /// <summary>
        /// Applies the same steps as FixupCuentaDescuentos, using ConfiguracionesCuentaRecargos and
        /// the IDCtaRecargos key.
        /// </summary>
        private void FixupCuentaRecargos(CuentaContable previousValue, bool skipKeys = false)
        {
            if (IsDeserializing)
            {
                return;
            }
            if (previousValue != null && previousValue.ConfiguracionesCuentaRecargos.Contains(this))
            {
                previousValue.ConfiguracionesCuentaRecargos.Remove(this);
            }
    
            if (CuentaRecargos != null)
            {
                if (!CuentaRecargos.ConfiguracionesCuentaRecargos.Contains(this))
                {
                    CuentaRecargos.ConfiguracionesCuentaRecargos.Add(this);
                }
                IDCtaRecargos = CuentaRecargos.IDCuentaContable;
            }
            else if(!skipKeys)
            {
                IDCtaRecargos = null;
            }
    
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CuentaRecargos")
                    && (ChangeTracker.OriginalValues["CuentaRecargos"] == CuentaRecargos))
                {
                    ChangeTracker.OriginalValues.Remove("CuentaRecargos");
                }
                else
                {
                    ChangeTracker.RecordOriginalValue("CuentaRecargos", previousValue);
                }
                if (CuentaRecargos != null && !CuentaRecargos.ChangeTracker.ChangeTrackingEnabled)
                {
                    CuentaRecargos.StartTracking();
                }
            }
        }

        #endregion

        /// <summary>
        /// A positive ID is cast to int and used directly, so ID 5 gives 5. Any ID of zero or below
        /// falls back to the reference-based hash from object.
        /// </summary>
        public override int GetHashCode()
        {
            if (ID > 0)
                return (int)ID;
            else
                return base.GetHashCode();
        }

        public void Validate()
        {
            
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must handle null.
        /// </summary>
        public List<global::MileLio.Commons.Utils.UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }
        
        /// <summary>
        /// Equality is delegated entirely to IsEntityEqual.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }
    }
}

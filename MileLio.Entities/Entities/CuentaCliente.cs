/*
 * Holds one client account link as a serializable, change-tracked entity. Each scalar setter
 * ignores same-value writes, passes the prior value to the ObjectChangeTracker and then calls
 * OnPropertyChanged, which also moves an unchanged entity to Modified. The two references, Cliente
 * and SistemaExterno, go through Fixup methods that copy the related entity's key into the
 * matching foreign-key property; for Cliente the fixup also keeps the client's CuentasSistExterno
 * collection in step. IsDeserializing suppresses fixups while the serializer fills fields,
 * tracking is switched on afterwards, and a move to Deleted clears both references.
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
    public partial class CuentaCliente : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors the key field so code working through the entity interfaces can read the key
        /// without knowing its property name; IDPropertyName and its static twin give that name as
        /// a string.
        /// </summary>
        public long ID { get { return _iDCuentaCliente; } }
        public static string StaticIDPropertyName { get { return "IDCuentaCliente"; } }
        public string IDPropertyName { get { return "IDCuentaCliente"; } }
        /// <summary>
        /// The key is a single column, so both the static and the instance flag report true.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCuentaCliente;
        [DataMember]
        public long IDCuentaCliente
        {
            get { return _iDCuentaCliente; }
            set
            {
                // Equal writes return early, so they neither change the tracker state nor raise
                // PropertyChanged.
                if (_iDCuentaCliente != value)
                {
                    // The key can be set freely before tracking starts or while the entity is
                    // still Added; once tracking is on for any other state, a change throws
                    // InvalidOperationException. Unlike the other setters, no original value is
                    // recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCuentaCliente' is part of the object's key and cannot be changed.");
                    _iDCuentaCliente = value;
                    OnPropertyChanged("IDCuentaCliente");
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
                    // The old value is passed before it is overwritten, and on every real change,
                    // e.g. setting 5 and then 7 on a fresh entity passes 0 and then 5 to
                    // RecordOriginalValue.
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
                // Nullable comparison: null to a value or a value to null counts as a change,
                // while null to null does not.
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

        private string _identificadorExterno;
        [DataMember]
        public string IdentificadorExterno
        {
            get { return _identificadorExterno; }
            set
            {
                if (_identificadorExterno != value)
                {
                    ChangeTracker.RecordOriginalValue("IdentificadorExterno", _identificadorExterno);
                    _identificadorExterno = value;
                    OnPropertyChanged("IdentificadorExterno");
                }
            }
        }

        private long? _iDCliente;
        [DataMember]
        public long? IDCliente
        {
            get { return _iDCliente; }
            set
            {
                if (_iDCliente != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCliente", _iDCliente);
                    if (!IsDeserializing && Cliente != null && Cliente.IDCliente != value) Cliente = null;
                    _iDCliente = value;
                    OnPropertyChanged("IDCliente");
                }
            }
        }

        private long? _iDSistemaExterno;
        [DataMember]
        public long? IDSistemaExterno
        {
            get { return _iDSistemaExterno; }
            set
            {
                if (_iDSistemaExterno != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSistemaExterno", _iDSistemaExterno);
                    // Same rule as for IDCliente: a key that differs from the loaded
                    // SistemaExterno drops that reference first.
                    if (!IsDeserializing && SistemaExterno != null && SistemaExterno.IDSistemaExterno != value) SistemaExterno = null;
                    _iDSistemaExterno = value;
                    OnPropertyChanged("IDSistemaExterno");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Cliente _cliente;
        [DataMember]
        public Cliente Cliente
        {
            get { return _cliente; }
            set
            {
                // Reference comparison decides whether this is a change, so a different instance
                // with the same key still runs the fixup even though Equals is overridden.
                if (!ReferenceEquals(_cliente, value))
                {
                    var previousValue = _cliente;
                    _cliente = value;
                    // The field is updated before the fixup so it can read the new Cliente while
                    // receiving the old one as previousValue.
                    FixupCliente(previousValue);
                    // No Modified state is set here directly; it comes from the IDCliente setter
                    // that the fixup calls when the key actually differs.
                    OnNavigationPropertyChanged("Cliente");
                }
            }
        }

        private SistemaExterno _sistemaExterno;
        [DataMember]
        public SistemaExterno SistemaExterno
        {
            get { return _sistemaExterno; }
            set
            {
                if (!ReferenceEquals(_sistemaExterno, value))
                {
                    var previousValue = _sistemaExterno;
                    _sistemaExterno = value;
                    FixupSistemaExterno(previousValue);
                    OnNavigationPropertyChanged("SistemaExterno");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept, so editing a new row keeps it an insert and editing a
        /// deleted one keeps it a delete; any other state becomes Modified.
        /// </summary>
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

        /// <summary>
        /// The event is exposed only through the explicit interface, so subscribers must reach it
        /// through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized with the entity and created lazily on first read; whenever a tracker is
        /// replaced, HandleObjectStateChanging is unhooked from the old one and hooked to the new
        /// one.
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
            // Tracking is enabled only after every field and reference has been filled, so values
            // set by the serializer are not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Setting both references to null on delete runs both fixups, which take this account
            // out of the old client's CuentasSistExterno and null both foreign keys.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Cliente = null;
            SistemaExterno = null;
        }

        #endregion
        #region Association Fixup

        private void FixupCliente(Cliente previousValue)
        {
            if (IsDeserializing) return;
            // Removing from the previous client before adding to the new one, with Contains checks
            // on each side, keeps the account from being listed twice in a client's collection.
            if (previousValue != null && previousValue.CuentasSistExterno.Contains(this)) previousValue.CuentasSistExterno.Remove(this);
            if (Cliente != null)
            {
                if (!Cliente.CuentasSistExterno.Contains(this)) Cliente.CuentasSistExterno.Add(this);
                // The foreign key follows the object, e.g. assigning a Cliente whose IDCliente is
                // 12 sets IDCliente to 12.
                IDCliente = Cliente.IDCliente;
            }
            else
            {
                IDCliente = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to the value recorded as original drops that entry
                // instead of recording again; e.g. A to B records A, then B back to A removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("Cliente") && ChangeTracker.OriginalValues["Cliente"] == Cliente)
                    ChangeTracker.OriginalValues.Remove("Cliente");
                else
                    ChangeTracker.RecordOriginalValue("Cliente", previousValue);
                // A newly attached client that is not tracking yet is started, so its own edits
                // are recorded too.
                if (Cliente != null && !Cliente.ChangeTracker.ChangeTrackingEnabled) Cliente.StartTracking();
            }
        }

        /// <summary>
        /// Like FixupCliente, but only the foreign key and the tracker are updated; no collection
        /// on SistemaExterno is touched.
        /// </summary>
        private void FixupSistemaExterno(SistemaExterno previousValue)
        {
            if (IsDeserializing) return;
            if (SistemaExterno != null)
            {
                IDSistemaExterno = SistemaExterno.IDSistemaExterno;
            }
            else
            {
                IDSistemaExterno = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SistemaExterno") && ChangeTracker.OriginalValues["SistemaExterno"] == SistemaExterno)
                    ChangeTracker.OriginalValues.Remove("SistemaExterno");
                else
                    ChangeTracker.RecordOriginalValue("SistemaExterno", previousValue);
                if (SistemaExterno != null && !SistemaExterno.ChangeTracker.ChangeTrackingEnabled) SistemaExterno.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Validate does nothing and GetUniqueKeyProperties returns null; both are virtual, so a
        /// derived class can supply its own.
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
            // Equality is delegated to the IsEntityEqual extension rather than to reference
            // identity.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Entities with a positive key hash by it, e.g. ID 42 gives 42; an ID of 0 or below
            // falls back to the reference-based default hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

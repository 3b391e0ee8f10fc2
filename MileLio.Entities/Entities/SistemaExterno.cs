/*
 * Holds one external-system record (name, implementation, connection data, audit users and dates)
 * with an optional reference to an Empresa, and tracks its own edits for a later save. Scalar
 * setters record the old value in the ChangeTracker and then move the state to Modified through
 * OnPropertyChanged. The IDEmpresa foreign key and the Empresa reference are kept in step in both
 * directions, except while DataContract deserialization is filling the fields. Moving the tracker
 * to Deleted clears the reference. Equality and hashing rest on the saved ID.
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
    public partial class SistemaExterno : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and HasOnePropertyID let the shared extensions, such as IsNewEntity and
        /// IsEntityEqual, treat this type as having a single long key.
        /// </summary>
        public long ID { get { return _iDSistemaExterno; } }
        public static string StaticIDPropertyName { get { return "IDSistemaExterno"; } }
        public string IDPropertyName { get { return "IDSistemaExterno"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDSistemaExterno;
        [DataMember]
        public long IDSistemaExterno
        {
            get { return _iDSistemaExterno; }
            set
            {
                // The key can change only while tracking is off or the entity is still Added, so
                // an unsaved entity can still be given its database ID. Unlike the other
                // properties, no original value is recorded for it.
                if (_iDSistemaExterno != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSistemaExterno' is part of the object's key and cannot be changed.");
                    _iDSistemaExterno = value;
                    OnPropertyChanged("IDSistemaExterno");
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
                // Assigning the current value does nothing: no original is recorded, no event
                // fires and the state stays as it is.
                if (_usrCreacion != value)
                {
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps the value that was loaded.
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

        private string _conexionDatos;
        [DataMember]
        public string ConexionDatos
        {
            get { return _conexionDatos; }
            set
            {
                if (_conexionDatos != value)
                {
                    ChangeTracker.RecordOriginalValue("ConexionDatos", _conexionDatos);
                    _conexionDatos = value;
                    OnPropertyChanged("ConexionDatos");
                }
            }
        }

        private string _implementacion;
        [DataMember]
        public string Implementacion
        {
            get { return _implementacion; }
            set
            {
                if (_implementacion != value)
                {
                    ChangeTracker.RecordOriginalValue("Implementacion", _implementacion);
                    _implementacion = value;
                    OnPropertyChanged("Implementacion");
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
                    // A loaded Empresa whose key differs from the new value is dropped, so the
                    // reference and the foreign key never disagree. Example: Empresa has IDEmpresa
                    // 5 and IDEmpresa is set to 7. Clearing Empresa runs FixupEmpresa, which
                    // briefly sets IDEmpresa to null through this same setter. The outer call then
                    // stores 7. The check is skipped during deserialization, when Empresa may
                    // already be filled from the stream.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                // Compared by reference, so assigning another instance with the same ID still
                // counts as a change and runs the fixup.
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    // The field is assigned before the fixup, so FixupEmpresa reads the new
                    // reference through the property and receives the old one as its argument.
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, so editing a new or deleted entity doesn't turn it into
            // an update. Any other state becomes Modified. This method itself doesn't check
            // ChangeTrackingEnabled.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify listeners and leave the state alone. Their original
        /// values are kept by the fixup methods.
        /// </summary>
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
                // The tracker is created on first use and wired to HandleObjectStateChanging. The
                // setter unhooks the old tracker and hooks the new one, so a tracker assigned by
                // deserialization still reacts to state changes.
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
        /// True between the OnDeserializing and OnDeserialized callbacks. The setters and the fixup
        /// use it to leave fields exactly as the serializer sets them.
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
            // Tracking is switched on only after every member has been read, so filling the object
            // isn't counted as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a move to Deleted the Empresa reference is cleared, and through FixupEmpresa this
            // also sets IDEmpresa to null.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Empresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupEmpresa(Empresa previousValue)
        {
            // During deserialization both the key and the reference come from the stream, so no
            // syncing is done.
            if (IsDeserializing) return;
            // Only this side is synced: the foreign key follows the reference, and no collection
            // on Empresa is touched.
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
                // Here == compares object references. If the recorded original is the new
                // reference, the edit has been undone and the entry is removed. Otherwise the
                // previous reference is recorded. Example: A to B records A, and then B back to A
                // removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                // A newly attached Empresa starts tracking too, so its later edits are recorded.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Empty and virtual, so a derived class can override it with its own checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list, when no unique keys are declared.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equal when it is the same instance, or the same type with the same ID above zero.
            // Unsaved copies are equal only to themselves.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Saved entities hash by ID, which matches Equals. The cast keeps the low 32 bits, so
            // 4294967297 hashes as 1. Unsaved entities fall back to the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

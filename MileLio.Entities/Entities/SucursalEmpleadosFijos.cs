/*
 * Links one employee assignment to a Sucursal, a TipoEmpleado and an Empleado, each held both as a
 * reference and as a key. Assigning a reference runs its Fixup method, which copies the related ID
 * into the key; only the Sucursal link also updates a collection on the other side,
 * EmpleadosFijos. Writing a key that differs from the attached object's ID drops that reference.
 * Scalar changes go to the lazily created ChangeTracker and mark the record Modified.
 * IsDeserializing keeps fixup idle during DataContract deserialization, after which tracking is
 * enabled.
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
    public partial class SucursalEmpleadosFijos : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID is read-only and shares its field with IDSucursalEmplFijos, the one key column
        /// reported by the name members.
        /// </summary>
        public long ID { get { return _iDSucursalEmplFijos; } }
        public static string StaticIDPropertyName { get { return "IDSucursalEmplFijos"; } }
        public string IDPropertyName { get { return "IDSucursalEmplFijos"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDSucursalEmplFijos;
        [DataMember]
        public long IDSucursalEmplFijos
        {
            get { return _iDSucursalEmplFijos; }
            set
            {
                if (_iDSucursalEmplFijos != value)
                {
                    // Key writes throw once tracking is on unless the record is still Added; the
                    // key has no original-value entry.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSucursalEmplFijos' is part of the object's key and cannot be changed.");
                    _iDSucursalEmplFijos = value;
                    OnPropertyChanged("IDSucursalEmplFijos");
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
                    // The old value is recorded before it is overwritten; unchanged writes were
                    // stopped by the check above.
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

        private long _iDEmpleado;
        [DataMember]
        public long IDEmpleado
        {
            get { return _iDEmpleado; }
            set
            {
                if (_iDEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpleado", _iDEmpleado);
                    // IDEmpleado is compared with Empleado.IDCliente, the same property
                    // FixupEmpleado copies from, so a matching write keeps the Empleado. Unlike
                    // the other keys, this one is a non-nullable long.
                    if (!IsDeserializing && Empleado != null && Empleado.IDCliente != value) Empleado = null;
                    _iDEmpleado = value;
                    OnPropertyChanged("IDEmpleado");
                }
            }
        }

        private long? _iDSucursal;
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // Detach first, assign after. FixupSucursal's nested write of null is
                    // overwritten by this setter, so setting 3 over an attached Sucursal with ID 8
                    // leaves IDSucursal 3 and Sucursal null.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long? _iDTipoEmpleado;
        [DataMember]
        public long? IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    // The same detach-then-assign order applies to TipoEmpleado, matched on
                    // TipoEmpleado.IDTipoEmpleado.
                    if (!IsDeserializing && TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value) TipoEmpleado = null;
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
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
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = _sucursal;
                    _sucursal = value;
                    // The field is updated before FixupSucursal so the fixup sees the new
                    // Sucursal; the reference test skips all work when the same instance is
                    // assigned again.
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        private TipoEmpleado _tipoEmpleado;
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    var previousValue = _tipoEmpleado;
                    _tipoEmpleado = value;
                    FixupTipoEmpleado(previousValue);
                    OnNavigationPropertyChanged("TipoEmpleado");
                }
            }
        }

        private Empleado _empleado;
        [DataMember]
        public Empleado Empleado
        {
            get { return _empleado; }
            set
            {
                if (!ReferenceEquals(_empleado, value))
                {
                    var previousValue = _empleado;
                    _empleado = value;
                    FixupEmpleado(previousValue);
                    OnNavigationPropertyChanged("Empleado");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Scalar changes move the state to Modified unless it is Added or Deleted. Navigation
            // changes only notify, and they reach the state through the key they rewrite.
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
                // Only the tracker currently held is subscribed, so a replaced tracker going to
                // Deleted leaves this record's links alone.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // This flag is raised before members are restored, so the key setters skip detaching
            // and the fixups return at once while references and keys arrive independently.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled after this record is restored, so from here the key is locked
            // for records that are not Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move to Deleted clears Sucursal, TipoEmpleado and Empleado.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing Sucursal removes this record from EmpleadosFijos and nulls IDSucursal;
            // clearing TipoEmpleado nulls IDTipoEmpleado; clearing Empleado leaves IDEmpleado
            // unchanged.
            Sucursal = null;
            TipoEmpleado = null;
            Empleado = null;
        }

        #endregion
        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // The record leaves the previous Sucursal's EmpleadosFijos before joining the new one;
            // the Contains checks prevent a double add or the removal of an absent entry.
            if (previousValue != null && previousValue.EmpleadosFijos.Contains(this)) previousValue.EmpleadosFijos.Remove(this);
            if (Sucursal != null)
            {
                if (!Sucursal.EmpleadosFijos.Contains(this)) Sucursal.EmpleadosFijos.Add(this);
                // Copying the ID runs the IDSucursal setter, which keeps the reference because the
                // IDs match.
                IDSucursal = Sucursal.IDSucursal;
            }
            else
            {
                IDSucursal = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // When the stored original equals the new Sucursal the change was undone and the
                // entry is removed; otherwise the previous Sucursal is recorded. Switching A to B
                // records A, and switching back removes that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                // A newly attached Sucursal that is not yet tracking is started with
                // StartTracking.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            if (IsDeserializing) return;
            // TipoEmpleado has no reverse collection to update; only IDTipoEmpleado follows the
            // reference.
            if (TipoEmpleado != null)
            {
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
            else
            {
                IDTipoEmpleado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado") && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                else
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled) TipoEmpleado.StartTracking();
            }
        }

        private void FixupEmpleado(Empleado previousValue)
        {
            if (IsDeserializing) return;
            // There is no null branch. IDEmpleado is a non-nullable long, so clearing Empleado
            // keeps the last key; for example, 12 stays 12 after Empleado = null.
            if (Empleado != null)
            {
                IDEmpleado = Empleado.IDCliente;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empleado") && ChangeTracker.OriginalValues["Empleado"] == Empleado)
                    ChangeTracker.OriginalValues.Remove("Empleado");
                else
                    ChangeTracker.RecordOriginalValue("Empleado", previousValue);
                if (Empleado != null && !Empleado.ChangeTracker.ChangeTrackingEnabled) Empleado.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list, is returned.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is its own hash, so ID 15 gives 15; while the ID is 0 the object's
            // identity hash is used.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

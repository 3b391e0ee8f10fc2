/*
 * A change-tracked warehouse entity with audit fields, a name, a code, a deleted flag, a required
 * link to a Sucursal and an optional default DepositoUbicacion. Each link is held both as a
 * foreign key value and as a navigation reference, and the setters keep the two consistent.
 * Assigning a reference copies its key into the ID property, and assigning an ID that no longer
 * matches a loaded reference drops that reference. The Sucursal link also keeps the branch's
 * Depositos collection up to date, while the default location link is one-way. Deleting the entity
 * clears both references, and deserialization skips the fixups until tracking is enabled at the
 * end.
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
    public partial class Deposito : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDDeposito; } }
        public static string StaticIDPropertyName { get { return "IDDeposito"; } }
        public string IDPropertyName { get { return "IDDeposito"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDDeposito;
        [DataMember]
        public long IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                if (_iDDeposito != value)
                {
                    // The key can change only while tracking is off or the entity is Added; for
                    // any other tracked state a different value throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDeposito' is part of the object's key and cannot be changed.");
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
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
                    // Like every scalar setter here, the old value is recorded before it is
                    // overwritten, and OnPropertyChanged then moves an Unchanged entity to
                    // Modified.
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

        private long _iDSucursal;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    // The old ID is recorded first. If a loaded Sucursal has a different ID, the
                    // reference is dropped so the two values cannot disagree. Dropping it runs
                    // FixupSucursal, which removes this depot from that branch's Depositos without
                    // touching IDSucursal. During deserialization the reference is left alone.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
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

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    // Borrado is a plain flag. Setting it changes state like any other field and
                    // does not detach or delete anything in this class.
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
                // Codigo is compared by string value, so assigning the same text does not mark the
                // entity Modified.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private long? _iDUbicacionDefault;
        [DataMember]
        public long? IDUbicacionDefault
        {
            get { return _iDUbicacionDefault; }
            set
            {
                if (_iDUbicacionDefault != value)
                {
                    // For example, with a loaded location of ID 5, setting the ID to 7 first
                    // records 5. It then nulls UbicacionDefault, whose fixup sets the ID to null
                    // through this same setter. Finally 7 is stored, so the result is 7 with two
                    // change notifications. Assigning null also drops a loaded location.
                    ChangeTracker.RecordOriginalValue("IDUbicacionDefault", _iDUbicacionDefault);
                    if (!IsDeserializing && UbicacionDefault != null && UbicacionDefault.IDDepositoUbicacion != value) UbicacionDefault = null;
                    _iDUbicacionDefault = value;
                    OnPropertyChanged("IDUbicacionDefault");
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
                    // The previous reference is kept so the fixup can remove this depot from the
                    // old branch's Depositos.
                    var previousValue = _sucursal;
                    _sucursal = value;
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        private DepositoUbicacion _ubicacionDefault;
        [DataMember]
        public DepositoUbicacion UbicacionDefault
        {
            get { return _ubicacionDefault; }
            set
            {
                if (!ReferenceEquals(_ubicacionDefault, value))
                {
                    // The field is written before FixupUbicacionDefault runs, so the fixup reads
                    // the new location through the property.
                    var previousValue = _ubicacionDefault;
                    _ubicacionDefault = value;
                    FixupUbicacionDefault(previousValue);
                    OnNavigationPropertyChanged("UbicacionDefault");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // New and deleted depots keep their state when edited; any other state becomes
            // Modified.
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
                    // The tracker is created lazily, and the handler that clears navigation
                    // properties on Deleted is subscribed together with it.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler follows the tracker, so only the currently assigned tracker can
                // trigger ClearNavigationProperties.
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
            // Tracking is enabled once reading ends, after which both fixups and the ID setters
            // work normally.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Nulling both references runs their fixups. The depot leaves its branch's Depositos
            // and IDUbicacionDefault becomes null, while IDSucursal keeps its value.
            Sucursal = null;
            UbicacionDefault = null;
        }

        #endregion
        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // The depot is removed from the old branch only if that branch still lists it, and
            // added to the new one only if it is missing, so repeated fixups do not duplicate
            // entries.
            if (previousValue != null && previousValue.Depositos.Contains(this)) previousValue.Depositos.Remove(this);
            if (Sucursal != null)
            {
                if (!Sucursal.Depositos.Contains(this)) Sucursal.Depositos.Add(this);
                // The key is copied through IDSucursal's setter. Because Sucursal already holds
                // this branch, the IDs match and the reference is not dropped again; linking a
                // branch with ID 5 sets IDSucursal to 5 and keeps Sucursal.
                IDSucursal = Sucursal.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting to the recorded original branch removes the entry; any other change
                // records the previous branch.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                // A branch linked to a tracked depot starts being tracked if it was not already.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        private void FixupUbicacionDefault(DepositoUbicacion previousValue)
        {
            if (IsDeserializing) return;
            // Unlike IDSucursal, this key is nullable, so clearing the reference also clears
            // IDUbicacionDefault. The copy goes through the setter, whose mismatch check passes
            // because the IDs now agree.
            if (UbicacionDefault != null)
            {
                IDUbicacionDefault = UbicacionDefault.IDDepositoUbicacion;
            }
            else
            {
                IDUbicacionDefault = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original values for the default location follow the same rule as for Sucursal:
                // switching back to the recorded location removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("UbicacionDefault") && ChangeTracker.OriginalValues["UbicacionDefault"] == UbicacionDefault)
                    ChangeTracker.OriginalValues.Remove("UbicacionDefault");
                else
                    ChangeTracker.RecordOriginalValue("UbicacionDefault", previousValue);
                // No collection on DepositoUbicacion is updated; the link exists only on this
                // side.
                if (UbicacionDefault != null && !UbicacionDefault.ChangeTracker.ChangeTrackingEnabled) UbicacionDefault.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // This returns null, not an empty list, so a caller that iterates the result needs a
            // null check.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved depot hashes by its ID cast to int, for example ID 12 gives 12. An unsaved
            // one with ID 0 uses the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Holds one data record of a Sucursal and links it to three neighbours: its Sucursal, a Usuario
 * held in UsuarioEncargado, and a collection of SucursalCostoFijo rows. Each single reference is
 * paired with a nullable key, and assigning either side updates the other through the Fixup
 * methods; only the Sucursal link also updates the parent's Datos collection. CostosFijos is a
 * lazily created TrackableCollection whose CollectionChanged event drives FixupCostosFijos, so
 * adding or removing rows sets or clears their back-reference. Scalar setters record old values on
 * the ChangeTracker and mark the record Modified, and IsDeserializing holds back fixup while
 * DataContract deserialization runs.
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
    public partial class SucursalDatos : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDSucursalDatos; SucursalCostoFijo rows copy this value into their own
        /// IDSucursalDatos when they are attached.
        /// </summary>
        public long ID { get { return _iDSucursalDatos; } }
        public static string StaticIDPropertyName { get { return "IDSucursalDatos"; } }
        public string IDPropertyName { get { return "IDSucursalDatos"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDSucursalDatos;
        [DataMember]
        public long IDSucursalDatos
        {
            get { return _iDSucursalDatos; }
            set
            {
                if (_iDSucursalDatos != value)
                {
                    // With tracking on, any key change throws unless the state is Added. Attached
                    // cost rows are not updated here, because their key is copied only when their
                    // fixup runs.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSucursalDatos' is part of the object's key and cannot be changed.");
                    _iDSucursalDatos = value;
                    OnPropertyChanged("IDSucursalDatos");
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
                    // The old value is recorded before the overwrite; equal writes never reach
                    // this line.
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
                    // A new key that differs from the attached Sucursal's ID detaches it first.
                    // The nested FixupSucursal call writes IDSucursal = null, and this setter then
                    // stores the new value, so setting 9 over an attached Sucursal with ID 4 ends
                    // with IDSucursal 9 and no Sucursal.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long? _iDUsuarioEncargado;
        [DataMember]
        public long? IDUsuarioEncargado
        {
            get { return _iDUsuarioEncargado; }
            set
            {
                if (_iDUsuarioEncargado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioEncargado", _iDUsuarioEncargado);
                    // This key is matched against UsuarioEncargado.IDUsuario; the same
                    // detach-then-assign order keeps the new key after the nested null write.
                    if (!IsDeserializing && UsuarioEncargado != null && UsuarioEncargado.IDUsuario != value) UsuarioEncargado = null;
                    _iDUsuarioEncargado = value;
                    OnPropertyChanged("IDUsuarioEncargado");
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
                    // Fixup runs after the field is set because it reads Sucursal as the new
                    // parent; the reference test means assigning the same instance again does
                    // nothing.
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        private Usuario _usuarioEncargado;
        [DataMember]
        public Usuario UsuarioEncargado
        {
            get { return _usuarioEncargado; }
            set
            {
                if (!ReferenceEquals(_usuarioEncargado, value))
                {
                    var previousValue = _usuarioEncargado;
                    _usuarioEncargado = value;
                    FixupUsuarioEncargado(previousValue);
                    OnNavigationPropertyChanged("UsuarioEncargado");
                }
            }
        }

        private TrackableCollection<SucursalCostoFijo> _costosFijos;
        [DataMember]
        public TrackableCollection<SucursalCostoFijo> CostosFijos
        {
            get
            {
                if (_costosFijos == null)
                {
                    // The collection is hooked as soon as it is created, so the changes it reports
                    // reach FixupCostosFijos.
                    _costosFijos = new TrackableCollection<SucursalCostoFijo>();
                    _costosFijos.CollectionChanged += FixupCostosFijos;
                }
                return _costosFijos;
            }
            set
            {
                if (!ReferenceEquals(_costosFijos, value))
                {
                    // Replacing the collection is refused while tracking is on unless
                    // ManualPropertySet is set. The handler moves from the old collection to the
                    // new one so only the current collection drives fixup; rows already inside the
                    // new collection get no fixup from this swap.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_costosFijos != null) _costosFijos.CollectionChanged -= FixupCostosFijos;
                    _costosFijos = value;
                    if (_costosFijos != null) _costosFijos.CollectionChanged += FixupCostosFijos;
                    // With ManualPropertySet on, the swap is silent and no PropertyChanged is
                    // raised.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("CostosFijos");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept; every other state becomes Modified on a scalar change.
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
                // Unhook the old tracker before replacing it, so that only the current tracker's
                // move to Deleted clears navigation.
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
            // Once this record is restored, CostosFijos can no longer be replaced unless
            // ManualPropertySet is on, and the key is fixed unless the record is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted clears all three navigation links.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing Sucursal removes this record from the Sucursal's Datos and nulls
            // IDSucursal; clearing UsuarioEncargado only nulls IDUsuarioEncargado.
            Sucursal = null;
            UsuarioEncargado = null;
            CostosFijos.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // The Contains checks keep this record from being added twice, or removed when it is
            // absent.
            if (previousValue != null && previousValue.Datos.Contains(this)) previousValue.Datos.Remove(this);
            if (Sucursal != null)
            {
                if (!Sucursal.Datos.Contains(this)) Sucursal.Datos.Add(this);
                IDSucursal = Sucursal.IDSucursal;
            }
            else
            {
                IDSucursal = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A stored original equal to the new Sucursal means the change was reverted, so
                // the entry is dropped; otherwise the previous Sucursal is recorded. Going A to B
                // records A, and going back to A clears it.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        private void FixupUsuarioEncargado(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Unlike FixupSucursal, no collection on Usuario is updated; only IDUsuarioEncargado
            // follows the reference, becoming null when the reference is cleared.
            if (UsuarioEncargado != null)
            {
                IDUsuarioEncargado = UsuarioEncargado.IDUsuario;
            }
            else
            {
                IDUsuarioEncargado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UsuarioEncargado") && ChangeTracker.OriginalValues["UsuarioEncargado"] == UsuarioEncargado)
                    ChangeTracker.OriginalValues.Remove("UsuarioEncargado");
                else
                    ChangeTracker.RecordOriginalValue("UsuarioEncargado", previousValue);
                if (UsuarioEncargado != null && !UsuarioEncargado.ChangeTracker.ChangeTrackingEnabled) UsuarioEncargado.StartTracking();
            }
        }

        private void FixupCostosFijos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SucursalCostoFijo item in e.NewItems)
                {
                    // Setting the back-reference runs the item's own fixup. That fixup removes the
                    // item from any previous parent's CostosFijos, finds it already present here,
                    // and copies IDSucursalDatos into the item.
                    item.SucursalDatos = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Items joining a tracked record start tracking too, and the addition is
                        // logged under CostosFijos.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("CostosFijos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SucursalCostoFijo item in e.OldItems)
                {
                    // Only a back-reference that still points here is cleared. When a row moves to
                    // another record, its fixup removes it from this collection after its
                    // back-reference already points elsewhere, so this check keeps the move
                    // intact.
                    if (ReferenceEquals(item.SucursalDatos, this)) item.SucursalDatos = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("CostosFijos", item);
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
            // Positive IDs hash by value, so ID 7 gives 7; a record with ID 0 uses the identity
            // hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

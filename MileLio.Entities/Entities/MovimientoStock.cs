/*
 * Holds one MovimientoStock record as a self-tracking entity with five navigation objects:
 * TipoMovimiento, Ubicacion, EntregaParcial, UsrResponsable and Documento. Each primitive setter
 * passes the old value to the ChangeTracker and marks the entity Modified unless it is Added or
 * Deleted. Key and object are kept in step in both directions: assigning an object copies its key
 * into the matching key property through a Fixup method, and assigning a key that differs from the
 * loaded object's key releases that object. The related types name their keys differently, so each
 * pairing compares against its own key property. Deserialization pauses this syncing, and a move
 * to Deleted nulls all five navigations.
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
    public partial class MovimientoStock : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the single key field. IDPropertyName and StaticIDPropertyName give that key's
        /// name as a string, so code with either an instance or only the type can refer to the key.
        /// </summary>
        public long ID { get { return _iDMovimientoStock; } }
        public static string StaticIDPropertyName { get { return "IDMovimientoStock"; } }
        public string IDPropertyName { get { return "IDMovimientoStock"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDMovimientoStock;
        [DataMember]
        public long IDMovimientoStock
        {
            get { return _iDMovimientoStock; }
            set
            {
                if (_iDMovimientoStock != value)
                {
                    // Once tracking is on, only an Added entity may take a new key; a tracked,
                    // loaded row with key 7 throws if it is set to 8. Before tracking starts, as
                    // during deserialization, any value is accepted. No original value is recorded
                    // for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDMovimientoStock' is part of the object's key and cannot be changed.");
                    _iDMovimientoStock = value;
                    OnPropertyChanged("IDMovimientoStock");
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
                    // The old value goes to the tracker before the field is overwritten; swapping
                    // the two lines would hand the tracker the new value.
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

        /// <summary>
        /// For nullable fields, null is unequal to any value and equal to null, so clearing a set
        /// value counts as a change and clearing an already-null value does not.
        /// </summary>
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

        /// <summary>
        /// IDSKUEmpresa and IDSucursal have no navigation property in this class, so their setters
        /// only record the old value, store the new one and notify.
        /// </summary>
        private long _iDSKUEmpresa;
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }

        private long? _iDEntregaParcial;
        [DataMember]
        public long? IDEntregaParcial
        {
            get { return _iDEntregaParcial; }
            set
            {
                if (_iDEntregaParcial != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntregaParcial", _iDEntregaParcial);
                    // The loaded EntregaParcial is compared by its IDOrdenEntregaParcial. A
                    // mismatch releases the object before the new key is stored, and its fixup
                    // re-entrantly writes null here first. The check is skipped during
                    // deserialization.
                    if (!IsDeserializing && EntregaParcial != null && EntregaParcial.IDOrdenEntregaParcial != value) EntregaParcial = null;
                    _iDEntregaParcial = value;
                    OnPropertyChanged("IDEntregaParcial");
                }
            }
        }

        private double _cantidad;
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                // Cantidad is a double compared with !=, so exact bits decide: 0.1 + 0.2 differs
                // from 0.3 as a double, and storing one over the other counts as a change and
                // marks the entity Modified.
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }

        private long? _iDDocumento;
        [DataMember]
        public long? IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    // For example, with a Documento whose IDDocumento is 20 loaded and IDDocumento
                    // set to 21, the navigation is set to null, its fixup writes null here
                    // re-entrantly, and this outer call then stores 21 and notifies. The result is
                    // key 21 with no Documento object.
                    if (!IsDeserializing && Documento != null && Documento.IDDocumento != value) Documento = null;
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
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
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long _iDUsrResponsable;
        [DataMember]
        public long IDUsrResponsable
        {
            get { return _iDUsrResponsable; }
            set
            {
                if (_iDUsrResponsable != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsrResponsable", _iDUsrResponsable);
                    // The loaded user is compared by IDUsuario against a non-nullable long.
                    // Assigning 0 therefore also releases a user whose IDUsuario is nonzero, and
                    // the key then holds 0.
                    if (!IsDeserializing && UsrResponsable != null && UsrResponsable.IDUsuario != value) UsrResponsable = null;
                    _iDUsrResponsable = value;
                    OnPropertyChanged("IDUsrResponsable");
                }
            }
        }

        private string _observaciones;
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set
            {
                if (_observaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("Observaciones", _observaciones);
                    _observaciones = value;
                    OnPropertyChanged("Observaciones");
                }
            }
        }

        private long? _iDTipoMovimiento;
        [DataMember]
        public long? IDTipoMovimiento
        {
            get { return _iDTipoMovimiento; }
            set
            {
                if (_iDTipoMovimiento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimiento", _iDTipoMovimiento);
                    // The loaded TipoMovimiento is compared by its IDTipoMovimientoStock, so a
                    // type object carrying a different key is released before the new key is
                    // stored.
                    if (!IsDeserializing && TipoMovimiento != null && TipoMovimiento.IDTipoMovimientoStock != value) TipoMovimiento = null;
                    _iDTipoMovimiento = value;
                    OnPropertyChanged("IDTipoMovimiento");
                }
            }
        }

        private long? _iDUbicacion;
        [DataMember]
        public long? IDUbicacion
        {
            get { return _iDUbicacion; }
            set
            {
                if (_iDUbicacion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUbicacion", _iDUbicacion);
                    // The loaded Ubicacion is compared by its IDDepositoUbicacion; a mismatch
                    // releases it and nulls this key for a moment before the new value is stored.
                    if (!IsDeserializing && Ubicacion != null && Ubicacion.IDDepositoUbicacion != value) Ubicacion = null;
                    _iDUbicacion = value;
                    OnPropertyChanged("IDUbicacion");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TipoMovimientoStock _tipoMovimiento;
        [DataMember]
        public TipoMovimientoStock TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set
            {
                // The comparison is by reference, so assigning a different instance with the same
                // key still runs the fixup and raises the event.
                if (!ReferenceEquals(_tipoMovimiento, value))
                {
                    // The previous object is captured before the field changes, so the fixup can
                    // record it as the original value.
                    var previousValue = _tipoMovimiento;
                    _tipoMovimiento = value;
                    // The fixup runs before notification, so listeners already see
                    // IDTipoMovimiento matching the new object. The four other navigation setters
                    // below follow the same order.
                    FixupTipoMovimiento(previousValue);
                    OnNavigationPropertyChanged("TipoMovimiento");
                }
            }
        }

        private DepositoUbicacion _ubicacion;
        [DataMember]
        public DepositoUbicacion Ubicacion
        {
            get { return _ubicacion; }
            set
            {
                if (!ReferenceEquals(_ubicacion, value))
                {
                    var previousValue = _ubicacion;
                    _ubicacion = value;
                    FixupUbicacion(previousValue);
                    OnNavigationPropertyChanged("Ubicacion");
                }
            }
        }

        private OrdenEntregaParcial _entregaParcial;
        [DataMember]
        public OrdenEntregaParcial EntregaParcial
        {
            get { return _entregaParcial; }
            set
            {
                if (!ReferenceEquals(_entregaParcial, value))
                {
                    var previousValue = _entregaParcial;
                    _entregaParcial = value;
                    FixupEntregaParcial(previousValue);
                    OnNavigationPropertyChanged("EntregaParcial");
                }
            }
        }

        private Usuario _usrResponsable;
        [DataMember]
        public Usuario UsrResponsable
        {
            get { return _usrResponsable; }
            set
            {
                if (!ReferenceEquals(_usrResponsable, value))
                {
                    var previousValue = _usrResponsable;
                    _usrResponsable = value;
                    FixupUsrResponsable(previousValue);
                    OnNavigationPropertyChanged("UsrResponsable");
                }
            }
        }

        private Documento _documento;
        [DataMember]
        public Documento Documento
        {
            get { return _documento; }
            set
            {
                if (!ReferenceEquals(_documento, value))
                {
                    var previousValue = _documento;
                    _documento = value;
                    FixupDocumento(previousValue);
                    OnNavigationPropertyChanged("Documento");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a pending insert or delete is not turned
            // into an update; any other state becomes Modified, even while ChangeTrackingEnabled
            // is off. The state changes before the event fires.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Only raises the event. Any state change comes from the key setter that each fixup
            // calls.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Implemented explicitly, so subscribers must go through an INotifyPropertyChanged
        /// reference. The backing event may have no handlers, hence the null checks.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first access, so ChangeTracker never reads as null, and the new
                // tracker is hooked to HandleObjectStateChanging immediately.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks the old tracker before storing the new one, so only the current tracker
                // can trigger the handler. Assigning null leaves none until the next read creates
                // one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. Four key setters and
        /// all five fixups read it to suspend syncing while members are being read.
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
            // Tracking is switched on after the last member is read, so the key guard and the
            // original-value bookkeeping in the fixups apply only to later edits.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted does anything; every other transition is ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each null assignment runs its fixup, so IDTipoMovimiento, IDUbicacion,
            // IDEntregaParcial and IDDocumento become null. IDUsrResponsable keeps its value,
            // because FixupUsrResponsable writes the key only when a user is present.
            TipoMovimiento = null;
            Ubicacion = null;
            EntregaParcial = null;
            UsrResponsable = null;
            Documento = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTipoMovimiento(TipoMovimientoStock previousValue)
        {
            // Skipped during deserialization, so the key read from the stream is not overwritten
            // by whichever navigation arrives first.
            if (IsDeserializing) return;
            if (TipoMovimiento != null)
            {
                // Writes the object's IDTipoMovimientoStock through the setter. The keys then
                // match, so the setter keeps the object. A null object writes a null key.
                IDTipoMovimiento = TipoMovimiento.IDTipoMovimientoStock;
            }
            else
            {
                IDTipoMovimiento = null;
            }
            // Bookkeeping runs only while tracking is on. If the stored original equals the new
            // object, the assignment is a revert and the entry is removed; otherwise the previous
            // object is recorded. For example, with A loaded, setting B records A, and setting A
            // again removes the entry.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimiento") && ChangeTracker.OriginalValues["TipoMovimiento"] == TipoMovimiento)
                    ChangeTracker.OriginalValues.Remove("TipoMovimiento");
                else
                    ChangeTracker.RecordOriginalValue("TipoMovimiento", previousValue);
                // A newly attached type that is not yet tracking is started, so later edits to it
                // are recorded too.
                if (TipoMovimiento != null && !TipoMovimiento.ChangeTracker.ChangeTrackingEnabled) TipoMovimiento.StartTracking();
            }
        }

        private void FixupUbicacion(DepositoUbicacion previousValue)
        {
            if (IsDeserializing) return;
            if (Ubicacion != null)
            {
                // Copies IDDepositoUbicacion, the key name the DepositoUbicacion type uses, into
                // IDUbicacion.
                IDUbicacion = Ubicacion.IDDepositoUbicacion;
            }
            else
            {
                IDUbicacion = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Assigning the original Ubicacion back removes its entry, and any other
                // assignment records the previous one.
                if (ChangeTracker.OriginalValues.ContainsKey("Ubicacion") && ChangeTracker.OriginalValues["Ubicacion"] == Ubicacion)
                    ChangeTracker.OriginalValues.Remove("Ubicacion");
                else
                    ChangeTracker.RecordOriginalValue("Ubicacion", previousValue);
                if (Ubicacion != null && !Ubicacion.ChangeTracker.ChangeTrackingEnabled) Ubicacion.StartTracking();
            }
        }

        private void FixupEntregaParcial(OrdenEntregaParcial previousValue)
        {
            if (IsDeserializing) return;
            if (EntregaParcial != null)
            {
                // Copies IDOrdenEntregaParcial into IDEntregaParcial; a null object clears the
                // key.
                IDEntregaParcial = EntregaParcial.IDOrdenEntregaParcial;
            }
            else
            {
                IDEntregaParcial = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("EntregaParcial") && ChangeTracker.OriginalValues["EntregaParcial"] == EntregaParcial)
                    ChangeTracker.OriginalValues.Remove("EntregaParcial");
                else
                    ChangeTracker.RecordOriginalValue("EntregaParcial", previousValue);
                // A newly attached EntregaParcial that is not yet tracking is started.
                if (EntregaParcial != null && !EntregaParcial.ChangeTracker.ChangeTrackingEnabled) EntregaParcial.StartTracking();
            }
        }

        private void FixupUsrResponsable(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // Only a non-null user writes its IDUsuario into IDUsrResponsable. With no else
            // branch, clearing the user leaves the previous ID in place, and the long property
            // cannot hold null.
            if (UsrResponsable != null)
            {
                IDUsrResponsable = UsrResponsable.IDUsuario;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The original-value bookkeeping still runs when the user is cleared, so the
                // previous user is recorded even though the key keeps its value.
                if (ChangeTracker.OriginalValues.ContainsKey("UsrResponsable") && ChangeTracker.OriginalValues["UsrResponsable"] == UsrResponsable)
                    ChangeTracker.OriginalValues.Remove("UsrResponsable");
                else
                    ChangeTracker.RecordOriginalValue("UsrResponsable", previousValue);
                if (UsrResponsable != null && !UsrResponsable.ChangeTracker.ChangeTrackingEnabled) UsrResponsable.StartTracking();
            }
        }

        private void FixupDocumento(Documento previousValue)
        {
            if (IsDeserializing) return;
            if (Documento != null)
            {
                // Copies the object's IDDocumento into IDDocumento; a null object clears the key.
                IDDocumento = Documento.IDDocumento;
            }
            else
            {
                IDDocumento = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Documento") && ChangeTracker.OriginalValues["Documento"] == Documento)
                    ChangeTracker.OriginalValues.Remove("Documento");
                else
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                // A newly attached Documento that is not yet tracking is started, so later edits
                // to it are recorded as well.
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled) Documento.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Checks nothing and never throws. It is virtual, so a subclass can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must check for null before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual, and GetHashCode is overridden alongside it
            // so that hashed collections use both together.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved row (ID > 0) hashes by its key, while an unsaved one with ID 0 uses the
            // reference hash. The hash therefore changes once a key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

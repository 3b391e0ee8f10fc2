/*
 * Holds one order line as a serializable self-tracking entity: the requested, supplied and
 * not-to-supply quantities, the order and SKUEmpresa it belongs to, and the RemitoLinea rows it
 * supplies. Each scalar setter records the old value in the ChangeTracker and then calls
 * OnPropertyChanged, which moves an unchanged line to Modified. Navigation setters call a Fixup
 * method that copies the related key into the foreign-key field, keeps the order's SKUs collection
 * in step and records the original reference. While a data contract deserializer is reading the
 * object, IsDeserializing suppresses the fixups, and tracking is switched on once reading ends.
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
    public partial class PedidoSKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the same field as IDPedidoProducto; the key name strings are
        /// "IDPedidoProducto", not the class name, and both the static and instance members report
        /// a single-property key.
        /// </summary>
        public long ID { get { return _iDPedidoProducto; } }
        public static string StaticIDPropertyName { get { return "IDPedidoProducto"; } }
        public string IDPropertyName { get { return "IDPedidoProducto"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPedidoProducto;
        [DataMember]
        public long IDPedidoProducto
        {
            get { return _iDPedidoProducto; }
            set
            {
                // Once tracking is enabled, the key can change only while the state is Added; an
                // untracked line can take any key, and assigning the current value never throws.
                if (_iDPedidoProducto != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPedidoProducto' is part of the object's key and cannot be changed.");
                    _iDPedidoProducto = value;
                    OnPropertyChanged("IDPedidoProducto");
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
                    // Same pattern for every scalar setter here: reassigning an equal value
                    // neither records an original nor marks the line Modified, and the old value
                    // is recorded before the field is overwritten.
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

        private long _iDPedido;
        [DataMember]
        public long IDPedido
        {
            get { return _iDPedido; }
            set
            {
                if (_iDPedido != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPedido", _iDPedido);
                    // A loaded Pedido whose IDDocumento no longer matches the new key is dropped,
                    // and its fixup removes this line from that order's SKUs. This is skipped
                    // while deserializing, so a reference already read from the stream is kept.
                    // When FixupPedido itself writes the key, the ids match and nothing is
                    // cleared.
                    if (!IsDeserializing && Pedido != null && Pedido.IDDocumento != value) Pedido = null;
                    _iDPedido = value;
                    OnPropertyChanged("IDPedido");
                }
            }
        }

        /// <summary>
        /// CantidadPendiente subtracts this and CantidadNoAbastecer from CantidadPedida; for
        /// example, pedida 10, abastecida 6 and no abastecer 1 leave 3 pending.
        /// </summary>
        private double _cantidadAbastecida;
        [DataMember]
        public double CantidadAbastecida
        {
            get { return _cantidadAbastecida; }
            set
            {
                if (_cantidadAbastecida != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadAbastecida", _cantidadAbastecida);
                    _cantidadAbastecida = value;
                    OnPropertyChanged("CantidadAbastecida");
                }
            }
        }

        private double _cantidadNoAbastecer;
        [DataMember]
        public double CantidadNoAbastecer
        {
            get { return _cantidadNoAbastecer; }
            set
            {
                if (_cantidadNoAbastecer != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadNoAbastecer", _cantidadNoAbastecer);
                    _cantidadNoAbastecer = value;
                    OnPropertyChanged("CantidadNoAbastecer");
                }
            }
        }

        private double _cantidadPedida;
        [DataMember]
        public double CantidadPedida
        {
            get { return _cantidadPedida; }
            set
            {
                if (_cantidadPedida != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadPedida", _cantidadPedida);
                    _cantidadPedida = value;
                    OnPropertyChanged("CantidadPedida");
                }
            }
        }

        private bool _esSaldo;
        [DataMember]
        public bool EsSaldo
        {
            get { return _esSaldo; }
            set
            {
                if (_esSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
                    _esSaldo = value;
                    OnPropertyChanged("EsSaldo");
                }
            }
        }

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
                    // Same rule as for IDPedido, but SKUEmpresa keeps no collection of lines, so
                    // dropping it only clears the reference.
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        private bool _vigente;
        [DataMember]
        public bool Vigente
        {
            get { return _vigente; }
            set
            {
                if (_vigente != value)
                {
                    ChangeTracker.RecordOriginalValue("Vigente", _vigente);
                    _vigente = value;
                    OnPropertyChanged("Vigente");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Pedido _pedido;
        [DataMember]
        public Pedido Pedido
        {
            get { return _pedido; }
            set
            {
                // Compared by reference, not by Equals (which goes through IsEntityEqual), so
                // swapping in a different instance of the same order still runs the fixup.
                // OnNavigationPropertyChanged itself leaves the state untouched.
                if (!ReferenceEquals(_pedido, value))
                {
                    // The previous order is kept so the fixup can remove the line from it and
                    // record it as the original reference.
                    var previousValue = _pedido;
                    _pedido = value;
                    FixupPedido(previousValue);
                    OnNavigationPropertyChanged("Pedido");
                }
            }
        }

        private SKUEmpresa _sKUEmpresa;
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    FixupSKUEmpresa(previousValue);
                    OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }

        private TrackableCollection<RemitoLinea> _remitoLineasAbastecidas;
        [DataMember]
        public TrackableCollection<RemitoLinea> RemitoLineasAbastecidas
        {
            get
            {
                // Created on first read with the fixup handler attached, so the getter never
                // returns null and added items always get their back reference.
                if (_remitoLineasAbastecidas == null)
                {
                    _remitoLineasAbastecidas = new TrackableCollection<RemitoLinea>();
                    _remitoLineasAbastecidas.CollectionChanged += FixupRemitoLineasAbastecidas;
                }
                return _remitoLineasAbastecidas;
            }
            set
            {
                if (!ReferenceEquals(_remitoLineasAbastecidas, value))
                {
                    // While tracking is on, the whole collection can be replaced only when
                    // ManualPropertySet is set; otherwise items must be added or removed
                    // individually.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler is moved from the old collection to the new one, so edits to a
                    // discarded collection no longer reach this line.
                    if (_remitoLineasAbastecidas != null) _remitoLineasAbastecidas.CollectionChanged -= FixupRemitoLineasAbastecidas;
                    _remitoLineasAbastecidas = value;
                    if (_remitoLineasAbastecidas != null) _remitoLineasAbastecidas.CollectionChanged += FixupRemitoLineasAbastecidas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("RemitoLineasAbastecidas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, so editing a new line leaves it Added, while Unchanged
            // or Modified becomes Modified. This runs whether or not tracking is enabled.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Only notifies listeners; the state is left as it was.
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
                // Created lazily, so every line has a tracker with the state-change hook attached.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The hook is moved when the tracker is replaced, for example when the
                // deserializer fills the ChangeTracker data member, so a later move to Deleted is
                // still observed.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Raised before members are read; setters and fixups check this flag to skip back
            // references and the clearing of mismatched navigations while the object is only
            // partly built.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking starts only after every member is in place, so values restored from the
            // stream are not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Setting Pedido to null runs FixupPedido, which removes the line from the order's
            // SKUs but leaves IDPedido as it was.
            Pedido = null;
            SKUEmpresa = null;
            RemitoLineasAbastecidas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupPedido(Pedido previousValue)
        {
            if (IsDeserializing) return;
            // Contains keeps the line from being removed when absent or added twice to the new
            // order's SKUs.
            if (previousValue != null && previousValue.SKUs.Contains(this)) previousValue.SKUs.Remove(this);
            if (Pedido != null)
            {
                if (!Pedido.SKUs.Contains(this)) Pedido.SKUs.Add(this);
                // A null order leaves IDPedido unchanged, because the key is not nullable.
                IDPedido = Pedido.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the recorded original, that entry is dropped, so A
                // then B then back to A ends with no recorded change; otherwise the previous
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Pedido") && ChangeTracker.OriginalValues["Pedido"] == Pedido)
                    ChangeTracker.OriginalValues.Remove("Pedido");
                else
                    ChangeTracker.RecordOriginalValue("Pedido", previousValue);
                // The new order is brought under tracking too, so edits made through it are
                // recorded.
                if (Pedido != null && !Pedido.ChangeTracker.ChangeTrackingEnabled) Pedido.StartTracking();
            }
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            if (SKUEmpresa != null)
            {
                // No back collection is maintained here; only the key is copied, and a null
                // SKUEmpresa leaves IDSKUEmpresa unchanged.
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        private void FixupRemitoLineasAbastecidas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (RemitoLinea item in e.NewItems)
                {
                    // Each added RemitoLinea is pointed back at this line and, if this line is
                    // tracking, is itself tracked and recorded as an addition.
                    item.PedidoSKUAbastece = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("RemitoLineasAbastecidas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (RemitoLinea item in e.OldItems)
                {
                    // The back reference is cleared only if it still points here, so a RemitoLinea
                    // already moved to another line keeps its new owner.
                    if (ReferenceEquals(item.PedidoSKUAbastece, this)) item.PedidoSKUAbastece = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("RemitoLineasAbastecidas", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must check for null.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved line with ID 5 hashes to 5; with ID 0 it falls back to the object's own
            // hash, so two unsaved lines hash differently.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Holds one line of an Inventario (an SKU key, IDSKUempresa, with counted and theoretical
 * quantities) as a self-tracking entity built like Inventario. Its only navigation reference is
 * the parent Inventario. FixupInventario keeps IDInventario and the parent's SKUs in step from
 * this side, and Inventario.FixupSKUs does so from the collection side. Contains and reference
 * checks on both sides stop the two from calling each other endlessly. Fixups pause during
 * DataContract deserialization, and tracking switches on once it ends.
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
    public partial class InventarioSKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors IDInventarioSKU; the name members and flags describe a single-column key.
        /// </summary>
        public long ID { get { return _iDInventarioSKU; } }
        public static string StaticIDPropertyName { get { return "IDInventarioSKU"; } }
        public string IDPropertyName { get { return "IDInventarioSKU"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDInventarioSKU;
        [DataMember]
        public long IDInventarioSKU
        {
            get { return _iDInventarioSKU; }
            set
            {
                if (_iDInventarioSKU != value)
                {
                    // Once tracked in any state other than Added, a key change throws. The key
                    // gets no original-value entry.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDInventarioSKU' is part of the object's key and cannot be changed.");
                    _iDInventarioSKU = value;
                    OnPropertyChanged("IDInventarioSKU");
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
                    // The previous value is handed to the tracker first, then the field changes,
                    // then state and event follow.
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

        private double _cantidadContada;
        [DataMember]
        public double CantidadContada
        {
            get { return _cantidadContada; }
            set
            {
                // Compared with !=, so because NaN never equals itself, assigning NaN over NaN
                // still records a change and marks the entity Modified.
                if (_cantidadContada != value)
                {
                    ChangeTracker.RecordOriginalValue("CantidadContada", _cantidadContada);
                    _cantidadContada = value;
                    OnPropertyChanged("CantidadContada");
                }
            }
        }

        private double _cantidadTeorica;
        [DataMember]
        public double CantidadTeorica
        {
            get { return _cantidadTeorica; }
            set
            {
                if (_cantidadTeorica != value)
                {
                    // Nothing in this class relates this value to CantidadContada.
                    ChangeTracker.RecordOriginalValue("CantidadTeorica", _cantidadTeorica);
                    _cantidadTeorica = value;
                    OnPropertyChanged("CantidadTeorica");
                }
            }
        }

        private long _iDInventario;
        [DataMember]
        public long IDInventario
        {
            get { return _iDInventario; }
            set
            {
                if (_iDInventario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDInventario", _iDInventario);
                    // A loaded parent with a different key is dropped. For example, with a line
                    // under Inventario 10, setting IDInventario to 12 runs Inventario = null;
                    // FixupInventario removes the line from 10's SKUs; then 12 is stored. This is
                    // skipped while deserializing.
                    if (!IsDeserializing && Inventario != null && Inventario.IDInventario != value) Inventario = null;
                    _iDInventario = value;
                    OnPropertyChanged("IDInventario");
                }
            }
        }

        private long _iDSKUempresa;
        [DataMember]
        public long IDSKUempresa
        {
            get { return _iDSKUempresa; }
            set
            {
                if (_iDSKUempresa != value)
                {
                    // No navigation object for this key exists here, so only the key and the
                    // tracker change.
                    ChangeTracker.RecordOriginalValue("IDSKUempresa", _iDSKUempresa);
                    _iDSKUempresa = value;
                    OnPropertyChanged("IDSKUempresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Inventario _inventario;
        [DataMember]
        public Inventario Inventario
        {
            get { return _inventario; }
            set
            {
                // Reference comparison, so a different instance with the same key still runs the
                // fixup.
                if (!ReferenceEquals(_inventario, value))
                {
                    var previousValue = _inventario;
                    // Assigned before the fixup so that FixupInventario and the IDInventario
                    // setter it calls see the new parent and do not clear it.
                    _inventario = value;
                    FixupInventario(previousValue);
                    // Raises the event only. State changes to Modified through the IDInventario
                    // update when the key differs.
                    OnNavigationPropertyChanged("Inventario");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are preserved; any other state turns into Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only reachable through an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access, wired to HandleObjectStateChanging.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Swapping trackers rewires the state handler so a detached tracker stops calling
                // back.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Set by the serialization callbacks; while true, fixups and key guards stand down.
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
            // Deserialized lines start with tracking enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // When the line is being deleted, its parent link is cleared.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Goes through the setter, so FixupInventario also removes the line from the parent's
            // SKUs.
            Inventario = null;
        }

        #endregion
        #region Association Fixup

        private void FixupInventario(Inventario previousValue)
        {
            if (IsDeserializing) return;
            // Step one is to leave the old parent's collection. The Contains check covers removals
            // started from that collection: the item is already gone, so nothing is removed twice.
            if (previousValue != null && previousValue.SKUs.Contains(this)) previousValue.SKUs.Remove(this);
            if (Inventario != null)
            {
                // Step two is to join the new parent unless already there. Starting from
                // line.Inventario = P, Add fires P's FixupSKUs, which sets line.Inventario = P
                // again, a reference no-op. Starting from P.SKUs.Add, the line is already present
                // and the add is skipped.
                if (!Inventario.SKUs.Contains(this)) Inventario.SKUs.Add(this);
                // The key follows the parent. The setter sees a matching parent, so it keeps the
                // reference.
                IDInventario = Inventario.IDInventario;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original parent is the one being assigned again, the entry is
                // dropped because the change was undone.
                if (ChangeTracker.OriginalValues.ContainsKey("Inventario") && ChangeTracker.OriginalValues["Inventario"] == Inventario)
                    ChangeTracker.OriginalValues.Remove("Inventario");
                else
                    ChangeTracker.RecordOriginalValue("Inventario", previousValue);
                // A parent that has tracking off has StartTracking called on it.
                if (Inventario != null && !Inventario.ChangeTracker.ChangeTrackingEnabled) Inventario.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Empty; a derived class may override it.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list: no unique constraints are declared here.
            return null;
        }

        public override bool Equals(object o)
        {
            // Delegates to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is the hash (ID 7 gives 7); key 0 falls back to the reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

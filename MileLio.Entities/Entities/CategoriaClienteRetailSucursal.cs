/*
 * Holds one CategoriaClienteRetailSucursal as a serializable, self-tracking entity that links a
 * CategoriaClienteRetail to an optional Sucursal and an optional ListaPrecio. Scalar setters
 * record the old value with ChangeTracker, assign, and mark the object Modified through
 * OnPropertyChanged. Each of the three references has a fixup that copies the referenced key into
 * its foreign key. Each foreign-key setter drops a reference whose key no longer matches.
 * FixupCategoriaClienteRetail also moves this object between owners' Sucursales collections,
 * working with CategoriaClienteRetail.FixupSucursales without looping. Deserialization suppresses
 * all fixup and then enables tracking, and entering Deleted clears the three references.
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
    public partial class CategoriaClienteRetailSucursal : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDCategoriaClienteRetailSucursal read the same field. IDPropertyName gives the
        /// key's name, and HasOnePropertyID marks a single-column key.
        /// </summary>
        public long ID { get { return _iDCategoriaClienteRetailSucursal; } }
        public static string StaticIDPropertyName { get { return "IDCategoriaClienteRetailSucursal"; } }
        public string IDPropertyName { get { return "IDCategoriaClienteRetailSucursal"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCategoriaClienteRetailSucursal;
        [DataMember]
        public long IDCategoriaClienteRetailSucursal
        {
            get { return _iDCategoriaClienteRetailSucursal; }
            set
            {
                if (_iDCategoriaClienteRetailSucursal != value)
                {
                    // Once tracking is on, changing the key throws unless the state is Added. With
                    // tracking off, any value is accepted and no original value is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCategoriaClienteRetailSucursal' is part of the object's key and cannot be changed.");
                    _iDCategoriaClienteRetailSucursal = value;
                    OnPropertyChanged("IDCategoriaClienteRetailSucursal");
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
                // Equal values return early, so reassigning the current value neither records
                // anything nor marks the object Modified.
                if (_usrCreacion != value)
                {
                    // The prior value is recorded before the field is overwritten, because after
                    // the assignment it is lost. Each setter below keeps this order.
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

        private double? _descuento;
        [DataMember]
        public double? Descuento
        {
            get { return _descuento; }
            set
            {
                // Descuento is nullable here, so null and 0 are distinct values and switching
                // between them is recorded.
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }

        private long _iDCategoriaClienteRetail;
        [DataMember]
        public long IDCategoriaClienteRetail
        {
            get { return _iDCategoriaClienteRetail; }
            set
            {
                if (_iDCategoriaClienteRetail != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoriaClienteRetail", _iDCategoriaClienteRetail);
                    // A loaded owner whose key differs from the new value is dropped. Example: the
                    // owner has key 3 and 4 is assigned. CategoriaClienteRetail becomes null, and
                    // its fixup removes this object from the owner's Sucursales. The owner's
                    // FixupSucursales sees a back reference that is no longer itself and records
                    // the removal. Then the field becomes 4.
                    if (!IsDeserializing && CategoriaClienteRetail != null && CategoriaClienteRetail.IDCategoriaClienteRetail != value) CategoriaClienteRetail = null;
                    _iDCategoriaClienteRetail = value;
                    OnPropertyChanged("IDCategoriaClienteRetail");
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
                    // The same consistency rule applies to Sucursal: the reference is dropped when
                    // its IDSucursal differs from the new value.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long? _iDListaPrecio;
        [DataMember]
        public long? IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaPrecio", _iDListaPrecio);
                    // Nested example: ListaPrecio has key 5 and 7 is assigned. Dropping
                    // ListaPrecio runs FixupListaPrecio, which writes IDListaPrecio = null through
                    // this setter. The outer call then stores 7, so the final key is 7 with no
                    // reference.
                    if (!IsDeserializing && ListaPrecio != null && ListaPrecio.IDListaPrecio != value) ListaPrecio = null;
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ListaPrecio _listaPrecio;
        [DataMember]
        public ListaPrecio ListaPrecio
        {
            get { return _listaPrecio; }
            set
            {
                if (!ReferenceEquals(_listaPrecio, value))
                {
                    var previousValue = _listaPrecio;
                    // The field is set before the fixup so FixupListaPrecio reads the new
                    // reference. The key it then writes matches, so the IDListaPrecio setter
                    // leaves the reference in place.
                    _listaPrecio = value;
                    FixupListaPrecio(previousValue);
                    OnNavigationPropertyChanged("ListaPrecio");
                }
            }
        }

        private CategoriaClienteRetail _categoriaClienteRetail;
        [DataMember]
        public CategoriaClienteRetail CategoriaClienteRetail
        {
            get { return _categoriaClienteRetail; }
            set
            {
                if (!ReferenceEquals(_categoriaClienteRetail, value))
                {
                    var previousValue = _categoriaClienteRetail;
                    // The field must hold the new owner before the fixup. Otherwise the
                    // IDCategoriaClienteRetail write inside the fixup would compare against the
                    // old owner and drop the reference.
                    _categoriaClienteRetail = value;
                    FixupCategoriaClienteRetail(previousValue);
                    OnNavigationPropertyChanged("CategoriaClienteRetail");
                }
            }
        }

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
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are; only other states become Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Reference changes raise PropertyChanged without touching the state. The foreign-key
            // write in the fixup is what marks the object Modified, and only when the key actually
            // differs.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The interface event is backed by the private _propertyChanged, so subscribers go through
        /// an INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first access with HandleObjectStateChanging attached.
                // The setter below moves that handler to any tracker assigned later.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Detaching from the old tracker means its state changes can no longer clear this
                // object's references.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// This is set only between the two deserialization callbacks. While it is set, every fixup
        /// and every foreign-key consistency check is skipped.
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
            // Tracking is switched on after reading, so an object received from a stream records
            // changes immediately.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the change to Deleted acts here, by clearing all three references.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing ListaPrecio and Sucursal also nulls IDListaPrecio and IDSucursal through
            // their fixups. Clearing CategoriaClienteRetail removes this object from the owner's
            // Sucursales but leaves IDCategoriaClienteRetail unchanged.
            ListaPrecio = null;
            CategoriaClienteRetail = null;
            Sucursal = null;
        }

        #endregion
        #region Association Fixup

        private void FixupListaPrecio(ListaPrecio previousValue)
        {
            // While deserializing, keys and references both come from the stream, so nothing is
            // synced.
            if (IsDeserializing) return;
            if (ListaPrecio != null)
            {
                IDListaPrecio = ListaPrecio.IDListaPrecio;
            }
            else
            {
                // IDListaPrecio is nullable here, so clearing the reference clears the key too.
                IDListaPrecio = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // A change back to the recorded original removes the entry: A to B records A, and
                // B back to A finds A and removes it. Any other change records the previous
                // reference.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaPrecio") && ChangeTracker.OriginalValues["ListaPrecio"] == ListaPrecio)
                    ChangeTracker.OriginalValues.Remove("ListaPrecio");
                else
                    ChangeTracker.RecordOriginalValue("ListaPrecio", previousValue);
                // A newly referenced ListaPrecio that is not yet tracking is started.
                if (ListaPrecio != null && !ListaPrecio.ChangeTracker.ChangeTrackingEnabled) ListaPrecio.StartTracking();
            }
        }

        private void FixupCategoriaClienteRetail(CategoriaClienteRetail previousValue)
        {
            if (IsDeserializing) return;
            // The previous owner loses this object first. Its FixupSucursales then sees a back
            // reference that no longer points to it, so the new owner is kept.
            if (previousValue != null && previousValue.Sucursales.Contains(this)) previousValue.Sucursales.Remove(this);
            // Only a non-null owner updates the key. A null reference leaves
            // IDCategoriaClienteRetail as it was, since it is a non-nullable long.
            if (CategoriaClienteRetail != null)
            {
                // Contains prevents a second entry when the owner's Sucursales.Add is what set
                // this reference. Adding here raises the owner's FixupSucursales, which assigns
                // this same owner back; by reference, that is a no-op.
                if (!CategoriaClienteRetail.Sucursales.Contains(this)) CategoriaClienteRetail.Sucursales.Add(this);
                IDCategoriaClienteRetail = CategoriaClienteRetail.IDCategoriaClienteRetail;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CategoriaClienteRetail") && ChangeTracker.OriginalValues["CategoriaClienteRetail"] == CategoriaClienteRetail)
                    ChangeTracker.OriginalValues.Remove("CategoriaClienteRetail");
                else
                    ChangeTracker.RecordOriginalValue("CategoriaClienteRetail", previousValue);
                // The new owner is made to track if it is not already tracking.
                if (CategoriaClienteRetail != null && !CategoriaClienteRetail.ChangeTracker.ChangeTrackingEnabled) CategoriaClienteRetail.StartTracking();
            }
        }

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // IDSucursal follows the reference: it gets the referenced key, or null when Sucursal
            // is cleared.
            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            else
            {
                IDSucursal = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo rule as the other references: returning to the recorded Sucursal
                // removes its original-value entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                // A newly referenced Sucursal that is not yet tracking is started.
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Performs no checks and never throws.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check for null before
            // enumerating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved object hashes by its key; for example, ID 17 hashes to 17. With ID 0, the
            // identity-based object hash is used. The hash changes when a key is assigned, so an
            // object added to a hash set before that may not be found afterwards.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

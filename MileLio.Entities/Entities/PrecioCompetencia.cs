/*
 * Stores a key, creation and modification audit values and an optional link to a ProductoEmpresa,
 * and reports every edit to a lazily created ObjectChangeTracker. Primitive setters pass the old
 * value to ChangeTracker.RecordOriginalValue, store the new one, then call OnPropertyChanged,
 * which marks the object Modified unless it is Added or Deleted and raises PropertyChanged.
 * Assigning ProductoEmpresa runs FixupProductoEmpresa, which keeps the product's
 * PreciosCompetencia collection and IDProductoEmpresa in step with the reference. IsDeserializing
 * suppresses that linking while a DataContract read is in progress, and the tracker is switched on
 * when the read ends. Moving the tracker to Deleted drops the product link.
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
    public partial class PrecioCompetencia : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the key's backing field directly, bypassing the setter, so it is 0 on a new object
        /// until IDPrecioCompetencia is assigned; GetHashCode depends on that.
        /// </summary>
        public long ID { get { return _iDPrecioCompetencia; } }
        public static string StaticIDPropertyName { get { return "IDPrecioCompetencia"; } }
        public string IDPropertyName { get { return "IDPrecioCompetencia"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPrecioCompetencia;
        [DataMember]
        public long IDPrecioCompetencia
        {
            get { return _iDPrecioCompetencia; }
            set
            {
                if (_iDPrecioCompetencia != value)
                {
                    // A different key is accepted only while tracking is off or the object is
                    // still Added; otherwise the setter throws. Unlike the other setters, no
                    // original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPrecioCompetencia' is part of the object's key and cannot be changed.");
                    _iDPrecioCompetencia = value;
                    OnPropertyChanged("IDPrecioCompetencia");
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
                    // The old value is handed to RecordOriginalValue before it is overwritten, and
                    // OnPropertyChanged runs last so listeners read the new value.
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
                // On long? the != operator counts null and 0 as different, so going from null to 0
                // is recorded and marks the object Modified.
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

        private long? _iDProductoEmpresa;
        [DataMember]
        public long? IDProductoEmpresa
        {
            get { return _iDProductoEmpresa; }
            set
            {
                if (_iDProductoEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProductoEmpresa", _iDProductoEmpresa);
                    // A product reference with a different key is dropped, and
                    // FixupProductoEmpresa then re-enters this setter with null before the new
                    // value is stored. Example: field 5, product 5, set 7: 5 is recorded, the
                    // reference is cleared and the row leaves that product's PreciosCompetencia,
                    // the nested call records 5 and stores null, then 7 is stored. The check is
                    // skipped during deserialization.
                    if (!IsDeserializing && ProductoEmpresa != null && ProductoEmpresa.IDProductoEmpresa != value) ProductoEmpresa = null;
                    _iDProductoEmpresa = value;
                    OnPropertyChanged("IDProductoEmpresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ProductoEmpresa _productoEmpresa;
        [DataMember]
        public ProductoEmpresa ProductoEmpresa
        {
            get { return _productoEmpresa; }
            set
            {
                // Only a different instance counts as a change. The field is assigned before
                // FixupProductoEmpresa because that method reads the new value through the
                // property and gets the old one as its argument.
                if (!ReferenceEquals(_productoEmpresa, value))
                {
                    var previousValue = _productoEmpresa;
                    _productoEmpresa = value;
                    FixupProductoEmpresa(previousValue);
                    // A navigation change raises PropertyChanged without touching the state
                    // itself; the state can still become Modified through the foreign key that
                    // FixupProductoEmpresa sets.
                    OnNavigationPropertyChanged("ProductoEmpresa");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are, so edits to a new row keep it Added and
            // edits to a deleted row do not turn it back into Modified.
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
                // Created on first access and subscribed at once, so any code that reads
                // ChangeTracker, the setters included, finds a tracker that already reports state
                // changes.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing from the old tracker first keeps the handler on the current
                // tracker only, for example when the serializer assigns one from the data.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. While it is set, the
        /// foreign-key setter and FixupProductoEmpresa leave references and collections alone, so
        /// members can arrive in any order.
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
            // Tracking is switched on only after every member has been read.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted runs ClearNavigationProperties. Its null assignment goes through
            // FixupProductoEmpresa, which removes this row from the product's collection and sets
            // IDProductoEmpresa to null.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            ProductoEmpresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupProductoEmpresa(ProductoEmpresa previousValue)
        {
            // Both sides of the link come from the data during deserialization, so nothing is
            // adjusted here.
            if (IsDeserializing) return;
            // The row leaves the old product's collection first, so after a move it is never in
            // two collections.
            if (previousValue != null && previousValue.PreciosCompetencia.Contains(this)) previousValue.PreciosCompetencia.Remove(this);
            if (ProductoEmpresa != null)
            {
                // The Contains check keeps the row in the new product's collection just once, even
                // when the same link is set again.
                if (!ProductoEmpresa.PreciosCompetencia.Contains(this)) ProductoEmpresa.PreciosCompetencia.Add(this);
                IDProductoEmpresa = ProductoEmpresa.IDProductoEmpresa;
            }
            else
            {
                // Clearing the reference also clears the foreign key, so IDProductoEmpresa does
                // not keep pointing at a product the row no longer holds.
                IDProductoEmpresa = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original removes the record instead of adding a new
                // one: moving from A to B records A, and moving back from B to A finds A and
                // deletes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoEmpresa") && ChangeTracker.OriginalValues["ProductoEmpresa"] == ProductoEmpresa)
                    ChangeTracker.OriginalValues.Remove("ProductoEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("ProductoEmpresa", previousValue);
                // A newly linked product whose tracking is off gets StartTracking, so it is
                // tracked as soon as it is attached.
                if (ProductoEmpresa != null && !ProductoEmpresa.ChangeTracker.ChangeTrackingEnabled) ProductoEmpresa.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check for null; derived or
        /// partial code can override it.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension, while GetHashCode below
            // depends only on the key.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Objects without a positive key fall back to the reference hash, so the hash changes
            // once a key is assigned. In the default unchecked context the cast keeps only the low
            // 32 bits, so key 4294967297 hashes as 1.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

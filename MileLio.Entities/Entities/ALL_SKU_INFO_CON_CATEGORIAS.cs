/*
 * Same change-tracked entity shape as ALL_SKU_INFO, but it carries only the ID_SKU_Empresa key,
 * with no other columns and no navigation properties. Its one setter rejects key changes once
 * tracking is on unless the entity is Added, then goes through OnPropertyChanged, which updates
 * the tracker state and raises PropertyChanged.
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
    public partial class ALL_SKU_INFO_CON_CATEGORIAS : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        public long ID { get { return _iD_SKU_Empresa; } }
        public static string StaticIDPropertyName { get { return "ID_SKU_Empresa"; } }
        public string IDPropertyName { get { return "ID_SKU_Empresa"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        /// <summary>
        /// Reports true, since ID_SKU_Empresa is the only key-guarded property in this class.
        /// </summary>
        public bool HasOnePropertyID { get { return true; } }

        private long _iD_SKU_Empresa;
        [DataMember]
        public long ID_SKU_Empresa
        {
            get { return _iD_SKU_Empresa; }
            set
            {
                if (_iD_SKU_Empresa != value)
                {
                    // Setting the key while tracking is off works. Doing it on a tracked entity in
                    // any state except Added throws InvalidOperationException before the field
                    // changes.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'ID_SKU_Empresa' is part of the object's key and cannot be changed.");
                    _iD_SKU_Empresa = value;
                    OnPropertyChanged("ID_SKU_Empresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An Unchanged entity becomes Modified after a key change made with tracking off;
            // Added and Deleted states are kept.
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
                    // The handler is wired as the tracker is created, so a move to Deleted always
                    // reaches HandleObjectStateChanging, even though the cleanup it calls is
                    // empty.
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
            // Tracking is switched on after the serializer has filled the key, so a later key
            // change on the received object throws unless its state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Association Fixup

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list, is the answer when no unique constraints exist.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // ID 15 hashes to 15. An ID of 0 falls back to the reference hash from object, so two
            // instances with no key yet hash independently.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

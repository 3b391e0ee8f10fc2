/*
 * Holds one CurvaTallesItem as a self-tracking entity keyed by IDCurvaTalles and IDTalle, with one
 * navigation back to its CurvaTalles. Assigning that navigation moves the item between the old and
 * new curve's Items and copies the curve's key. The curve's FixupItems sets the navigation when
 * the item is added to Items, so either side can link them. Deserialization suppresses this
 * syncing and then turns tracking on, after which both key parts are frozen unless the item is
 * Added.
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
    public partial class CurvaTallesItem : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        public long ID { get { return _iDCurvaTalles; } }
        public static string StaticIDPropertyName { get { return "IDCurvaTalles"; } }
        public string IDPropertyName { get { return "IDCurvaTalles"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return false; } }

        private long _iDCurvaTalles;
        [DataMember]
        public long IDCurvaTalles
        {
            get { return _iDCurvaTalles; }
            set
            {
                if (_iDCurvaTalles != value)
                {
                    // Both key parts follow this rule: a change throws InvalidOperationException
                    // once tracking is on, unless the item is Added.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCurvaTalles' is part of the object's key and cannot be changed.");
                    _iDCurvaTalles = value;
                    OnPropertyChanged("IDCurvaTalles");
                }
            }
        }

        private long _iDTalle;
        [DataMember]
        public long IDTalle
        {
            get { return _iDTalle; }
            set
            {
                if (_iDTalle != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTalle' is part of the object's key and cannot be changed.");
                    _iDTalle = value;
                    OnPropertyChanged("IDTalle");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private CurvaTalles _curvaTalles;
        [DataMember]
        public CurvaTalles CurvaTalles
        {
            get { return _curvaTalles; }
            set
            {
                // Reference comparison ends the round trip from the curve's FixupItems, which
                // assigns the same curve again.
                if (!ReferenceEquals(_curvaTalles, value))
                {
                    var previousValue = _curvaTalles;
                    _curvaTalles = value;
                    FixupCurvaTalles(previousValue);
                    OnNavigationPropertyChanged("CurvaTalles");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Deleting an item detaches it from its curve, and the fixup also removes it from that
            // curve's Items.
            CurvaTalles = null;
        }

        #endregion
        #region Association Fixup

        private void FixupCurvaTalles(CurvaTalles previousValue)
        {
            if (IsDeserializing) return;
            // The item leaves the previous curve's Items first; when the removal started on the
            // curve's side it is already gone, so Contains prevents a second removal.
            if (previousValue != null && previousValue.Items.Contains(this)) previousValue.Items.Remove(this);
            // With no else branch, detaching leaves IDCurvaTalles unchanged.
            if (CurvaTalles != null)
            {
                // Adding to Items raises the curve's FixupItems, which sets this navigation again;
                // the setter's reference check turns that into a no-op.
                if (!CurvaTalles.Items.Contains(this)) CurvaTalles.Items.Add(this);
                // This runs the key setter, so a tracked item that is not Added throws when moved
                // to a curve with another key. Example: an Unchanged item with IDCurvaTalles 4
                // moved to curve 9 throws; an Added item put on a new curve with key 0 gets key 0.
                IDCurvaTalles = CurvaTalles.IDCurvaTalles;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the reference stored as original drops that entry; any other change
                // records the previous curve.
                if (ChangeTracker.OriginalValues.ContainsKey("CurvaTalles") && ChangeTracker.OriginalValues["CurvaTalles"] == CurvaTalles)
                    ChangeTracker.OriginalValues.Remove("CurvaTalles");
                else
                    ChangeTracker.RecordOriginalValue("CurvaTalles", previousValue);
                // An untracked curve gets StartTracking called, but only while this item is
                // tracked.
                if (CurvaTalles != null && !CurvaTalles.ChangeTracker.ChangeTrackingEnabled) CurvaTalles.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // ID is the IDCurvaTalles part of the key, so items of the same saved curve share a
            // hash code; for example, two items of curve 7 both hash to 7.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

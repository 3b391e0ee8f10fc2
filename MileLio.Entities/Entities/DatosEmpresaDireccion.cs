/*
 * A change-tracked link row that joins a DatosEmpresa to a Direccion, with both IDDireccion and
 * IDDatosEmpresa guarded as key columns. Setting either navigation property stores the new
 * reference and then runs its fixup. The fixup copies the related entity's key into the matching
 * ID property and, while tracking is on, records or cancels the original reference and starts
 * tracking the related entity. Only the DatosEmpresa side also maintains the company's Direcciones
 * collection; the Direccion side is one-way. Deleting the row clears both references, and
 * deserialization skips the fixups.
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
    public partial class DatosEmpresaDireccion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        public long ID { get { return _iDDireccion; } }
        public static string StaticIDPropertyName { get { return "IDDireccion"; } }
        public string IDPropertyName { get { return "IDDireccion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return false; } }

        private long _iDDireccion;
        [DataMember]
        public long IDDireccion
        {
            get { return _iDDireccion; }
            set
            {
                if (_iDDireccion != value)
                {
                    // Both key columns follow this rule: they are free while tracking is off or
                    // the row is Added, and any different value on a tracked Unchanged or Modified
                    // row throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDireccion' is part of the object's key and cannot be changed.");
                    _iDDireccion = value;
                    OnPropertyChanged("IDDireccion");
                }
            }
        }

        private long _iDDatosEmpresa;
        [DataMember]
        public long IDDatosEmpresa
        {
            get { return _iDDatosEmpresa; }
            set
            {
                if (_iDDatosEmpresa != value)
                {
                    // Fixups write this property too, so the same rule limits which company a
                    // tracked row can be relinked to.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDatosEmpresa' is part of the object's key and cannot be changed.");
                    _iDDatosEmpresa = value;
                    OnPropertyChanged("IDDatosEmpresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private DatosEmpresa _datosEmpresa;
        [DataMember]
        public DatosEmpresa DatosEmpresa
        {
            get { return _datosEmpresa; }
            set
            {
                if (!ReferenceEquals(_datosEmpresa, value))
                {
                    // The field is assigned before the fixup runs, so FixupDatosEmpresa reads the
                    // new value through the property and receives the old one as its argument.
                    var previousValue = _datosEmpresa;
                    _datosEmpresa = value;
                    FixupDatosEmpresa(previousValue);
                    OnNavigationPropertyChanged("DatosEmpresa");
                }
            }
        }

        private Direccion _direccion;
        [DataMember]
        public Direccion Direccion
        {
            get { return _direccion; }
            set
            {
                if (!ReferenceEquals(_direccion, value))
                {
                    // The same order applies here: store first, fix up with the previous
                    // reference, then notify.
                    var previousValue = _direccion;
                    _direccion = value;
                    FixupDireccion(previousValue);
                    OnNavigationPropertyChanged("Direccion");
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
            // Both references are set through their properties, so both fixups run. The row leaves
            // its company's Direcciones, and the key values stay as they were.
            DatosEmpresa = null;
            Direccion = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDatosEmpresa(DatosEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // Removing the row from the old company's collection runs that company's
            // FixupDirecciones, which leaves the back reference alone because it already points at
            // the new company.
            if (previousValue != null && previousValue.Direcciones.Contains(this)) previousValue.Direcciones.Remove(this);
            if (DatosEmpresa != null)
            {
                if (!DatosEmpresa.Direcciones.Contains(this)) DatosEmpresa.Direcciones.Add(this);
                // The key is copied through the key setter, so on a tracked row that is not Added,
                // linking a company with a different ID throws. Setting DatosEmpresa to null
                // leaves IDDatosEmpresa unchanged.
                IDDatosEmpresa = DatosEmpresa.IDDatosEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original equals the new reference, the change has been undone
                // and the entry is removed; otherwise the previous reference is recorded. For
                // example, switching A to B records A, and switching back to A finds A recorded
                // and drops the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("DatosEmpresa") && ChangeTracker.OriginalValues["DatosEmpresa"] == DatosEmpresa)
                    ChangeTracker.OriginalValues.Remove("DatosEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("DatosEmpresa", previousValue);
                // A company linked to a tracked row starts being tracked if it was not already.
                if (DatosEmpresa != null && !DatosEmpresa.ChangeTracker.ChangeTrackingEnabled) DatosEmpresa.StartTracking();
            }
        }

        private void FixupDireccion(Direccion previousValue)
        {
            if (IsDeserializing) return;
            // Direccion has no collection pointing back at these rows, so only the key is copied.
            // The key rule above applies, and null leaves IDDireccion unchanged.
            if (Direccion != null)
            {
                IDDireccion = Direccion.IDDireccion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Original-value handling is the same as for DatosEmpresa: reverting to the
                // recorded reference removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Direccion") && ChangeTracker.OriginalValues["Direccion"] == Direccion)
                    ChangeTracker.OriginalValues.Remove("Direccion");
                else
                    ChangeTracker.RecordOriginalValue("Direccion", previousValue);
                if (Direccion != null && !Direccion.ChangeTracker.ChangeTrackingEnabled) Direccion.StartTracking();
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
            // A saved row hashes by IDDireccion cast to int, and an unsaved one uses the reference
            // hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

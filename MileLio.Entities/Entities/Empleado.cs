/*
 * Extends the retail client entity with employee data: an optional employee type, an enabled flag,
 * an employee number, and links to a user, a wholesale seller and a set of areas. Scalar setters
 * skip equal values, record the old value in the inherited change tracker and call
 * OnPropertyChanged. Reference setters run fixup methods that keep back-references and foreign
 * keys in step. TipoEmpleado keeps this employee in its Empleados list, and User and Vendedor each
 * point back through their Empleado property. Changes to Areas are recorded as collection
 * additions and removals.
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
    public partial class Empleado : ClienteRetail
    {
        #region Primitive Properties

        private long? _iDTipoEmpleado;
        [DataMember]
        public long? IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    // A directly set type key that differs from the loaded TipoEmpleado drops that
                    // reference. The check is skipped during deserialization.
                    if (!IsDeserializing && TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value) TipoEmpleado = null;
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }

        private bool _empleadoHabilitado;
        [DataMember]
        public bool EmpleadoHabilitado
        {
            get { return _empleadoHabilitado; }
            set
            {
                if (_empleadoHabilitado != value)
                {
                    ChangeTracker.RecordOriginalValue("EmpleadoHabilitado", _empleadoHabilitado);
                    _empleadoHabilitado = value;
                    OnPropertyChanged("EmpleadoHabilitado");
                }
            }
        }

        private long _numeroEmpleado;
        [DataMember]
        public long NumeroEmpleado
        {
            get { return _numeroEmpleado; }
            set
            {
                if (_numeroEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroEmpleado", _numeroEmpleado);
                    _numeroEmpleado = value;
                    OnPropertyChanged("NumeroEmpleado");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private TipoEmpleado _tipoEmpleado;
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                // Compares references, so fixup runs for any new instance, even one equal by key.
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    var previousValue = _tipoEmpleado;
                    _tipoEmpleado = value;
                    FixupTipoEmpleado(previousValue);
                    OnNavigationPropertyChanged("TipoEmpleado");
                }
            }
        }

        private Usuario _user;
        [DataMember]
        public Usuario User
        {
            get { return _user; }
            set
            {
                if (!ReferenceEquals(_user, value))
                {
                    var previousValue = _user;
                    _user = value;
                    FixupUser(previousValue);
                    OnNavigationPropertyChanged("User");
                }
            }
        }

        private VendedorMayorista _vendedor;
        [DataMember]
        public VendedorMayorista Vendedor
        {
            get { return _vendedor; }
            set
            {
                if (!ReferenceEquals(_vendedor, value))
                {
                    var previousValue = _vendedor;
                    _vendedor = value;
                    FixupVendedor(previousValue);
                    OnNavigationPropertyChanged("Vendedor");
                }
            }
        }

        private TrackableCollection<Area> _areas;
        [DataMember]
        public TrackableCollection<Area> Areas
        {
            get
            {
                // The collection is created lazily with the fixup handler attached, so adding to a
                // never-assigned Areas is still tracked.
                if (_areas == null)
                {
                    _areas = new TrackableCollection<Area>();
                    _areas.CollectionChanged += FixupAreas;
                }
                return _areas;
            }
            set
            {
                if (!ReferenceEquals(_areas, value))
                {
                    // With tracking on, the collection may be replaced only while
                    // ManualPropertySet is true; otherwise this throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so edits to a
                    // replaced collection no longer reach the tracker.
                    if (_areas != null) _areas.CollectionChanged -= FixupAreas;
                    _areas = value;
                    if (_areas != null) _areas.CollectionChanged += FixupAreas;
                    // No PropertyChanged is raised while ManualPropertySet is set.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Areas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected override void ClearNavigationProperties()
        {
            // Base references are cleared first, then this type's. Areas is emptied rather than
            // set to null, because its setter throws whenever tracking is on and ManualPropertySet
            // is false.
            base.ClearNavigationProperties();
            TipoEmpleado = null;
            User = null;
            Vendedor = null;
            Areas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            if (IsDeserializing) return;
            // Keeps the type's Empleados list in step: this employee is removed from the old type
            // and added once to the new one.
            if (previousValue != null && previousValue.Empleados.Contains(this)) previousValue.Empleados.Remove(this);
            if (TipoEmpleado != null)
            {
                if (!TipoEmpleado.Empleados.Contains(this)) TipoEmpleado.Empleados.Add(this);
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
            else
            {
                // This key is nullable, so clearing the type also clears IDTipoEmpleado.
                IDTipoEmpleado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the reference stored as original removes that entry, and any other
                // change records the previous type.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado") && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                else
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled) TipoEmpleado.StartTracking();
            }
        }

        private void FixupUser(Usuario previousValue)
        {
            if (IsDeserializing) return;
            // One-to-one link: the old user's Empleado is cleared only if it still points here, so
            // a user already moved to another employee is left alone. The new user is then pointed
            // at this employee.
            if (previousValue != null && ReferenceEquals(previousValue.Empleado, this)) previousValue.Empleado = null;
            if (User != null) User.Empleado = this;
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("User") && ChangeTracker.OriginalValues["User"] == User)
                    ChangeTracker.OriginalValues.Remove("User");
                else
                    ChangeTracker.RecordOriginalValue("User", previousValue);
                if (User != null && !User.ChangeTracker.ChangeTrackingEnabled) User.StartTracking();
            }
        }

        private void FixupVendedor(VendedorMayorista previousValue)
        {
            if (IsDeserializing) return;
            // Same one-to-one handling as User, through VendedorMayorista.Empleado.
            if (previousValue != null && ReferenceEquals(previousValue.Empleado, this)) previousValue.Empleado = null;
            if (Vendedor != null) Vendedor.Empleado = this;
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Vendedor") && ChangeTracker.OriginalValues["Vendedor"] == Vendedor)
                    ChangeTracker.OriginalValues.Remove("Vendedor");
                else
                    ChangeTracker.RecordOriginalValue("Vendedor", previousValue);
                if (Vendedor != null && !Vendedor.ChangeTracker.ChangeTrackingEnabled) Vendedor.StartTracking();
            }
        }

        private void FixupAreas(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Nothing is recorded while deserializing or before tracking starts, so areas filled
            // during loading carry no recorded additions.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (Area item in e.NewItems)
                {
                    // Added areas start tracking if they have not already, then are recorded as
                    // additions; removed ones are recorded as removals. A Replace event carries
                    // both lists, so it runs both loops.
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Areas", item);
                }
            if (e.OldItems != null)
                foreach (Area item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Areas", item);
        }

        #endregion
    }
}

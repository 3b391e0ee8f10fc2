/*
 * Keeps an Empresa record whose setters all report to its ChangeTracker. Scalar setters pass the
 * old value to RecordOriginalValue and then call OnPropertyChanged, which marks the entity
 * Modified unless it is Added or Deleted. Reference setters call a Fixup method that copies the
 * related key into the foreign key field, keeps the other side's list or Empresa reference in
 * step, and records the previous reference. Foreign key setters in turn drop a loaded reference
 * whose key no longer matches. Fixup is skipped while deserializing, and a move to Deleted clears
 * every reference.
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
    public partial class Empresa : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only alias of the IDEmpresa key, used by GetHashCode. The paired static and
        /// instance members below describe the key as the single column "IDEmpresa".
        /// </summary>
        public long ID { get { return _iDEmpresa; } }
        public static string StaticIDPropertyName { get { return "IDEmpresa"; } }
        public string IDPropertyName { get { return "IDEmpresa"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDEmpresa;
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                // Assigning the same value returns early, so no state change or event is raised.
                if (_iDEmpresa != value)
                {
                    // Once tracking is on, the key may change only while the entity is Added. For
                    // example, a tracked Unchanged Empresa with key 5 throws if set to 6. Unlike
                    // the other setters, no original value is recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDEmpresa' is part of the object's key and cannot be changed.");
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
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
                    // The old value is handed to the tracker before the field is overwritten;
                    // swapping these two lines would record the new value as the original.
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
                // With nullable types != is lifted, so null to 3 or 3 to null counts as a change,
                // while null to null does not.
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

        private string _nroRegImpositivo;
        [DataMember]
        public string NroRegImpositivo
        {
            get { return _nroRegImpositivo; }
            set
            {
                // String != compares contents, so assigning an equal but distinct string does
                // nothing.
                if (_nroRegImpositivo != value)
                {
                    ChangeTracker.RecordOriginalValue("NroRegImpositivo", _nroRegImpositivo);
                    _nroRegImpositivo = value;
                    OnPropertyChanged("NroRegImpositivo");
                }
            }
        }

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                // Borrado is an ordinary tracked flag here. Setting it moves the entity to
                // Modified through OnPropertyChanged, not to Deleted, and clears no references.
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private string _nombre;
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private long? _iDGrupoComercial;
        [DataMember]
        public long? IDGrupoComercial
        {
            get { return _iDGrupoComercial; }
            set
            {
                if (_iDGrupoComercial != value)
                {
                    ChangeTracker.RecordOriginalValue("IDGrupoComercial", _iDGrupoComercial);
                    // A loaded GrupoComercial whose key differs from the new value is dropped, so
                    // key and reference agree. Dropping it runs FixupGrupoComercial, which sets
                    // this property to null through a nested call before the outer call stores the
                    // value. Changing 5 to 7 therefore passes 5, then null, then 7, and ends at 7
                    // with no reference. During deserialization the check is skipped, so values
                    // set by the serializer do not discard one another.
                    if (!IsDeserializing && GrupoComercial != null && GrupoComercial.IDGrupoComercial != value) GrupoComercial = null;
                    _iDGrupoComercial = value;
                    OnPropertyChanged("IDGrupoComercial");
                }
            }
        }

        private long? _iDMonedaLocal;
        [DataMember]
        public long? IDMonedaLocal
        {
            get { return _iDMonedaLocal; }
            set
            {
                if (_iDMonedaLocal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMonedaLocal", _iDMonedaLocal);
                    // The Moneda reference is matched on its own key, IDMoneda, against the
                    // IDMonedaLocal field.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMonedaLocal = value;
                    OnPropertyChanged("IDMonedaLocal");
                }
            }
        }

        /// <summary>
        /// ImplGadgetCotizaciones has no reference property, so it is a plain tracked value with no
        /// fixup.
        /// </summary>
        private long? _implGadgetCotizaciones;
        [DataMember]
        public long? ImplGadgetCotizaciones
        {
            get { return _implGadgetCotizaciones; }
            set
            {
                if (_implGadgetCotizaciones != value)
                {
                    ChangeTracker.RecordOriginalValue("ImplGadgetCotizaciones", _implGadgetCotizaciones);
                    _implGadgetCotizaciones = value;
                    OnPropertyChanged("ImplGadgetCotizaciones");
                }
            }
        }

        private long? _iDImpuestoIVA;
        [DataMember]
        public long? IDImpuestoIVA
        {
            get { return _iDImpuestoIVA; }
            set
            {
                if (_iDImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIVA", _iDImpuestoIVA);
                    // Same key check as for GrupoComercial, here comparing ImpuestoIVA.IDImpuesto
                    // with the new value.
                    if (!IsDeserializing && ImpuestoIVA != null && ImpuestoIVA.IDImpuesto != value) ImpuestoIVA = null;
                    _iDImpuestoIVA = value;
                    OnPropertyChanged("IDImpuestoIVA");
                }
            }
        }

        private long? _iDImagen;
        [DataMember]
        public long? IDImagen
        {
            get { return _iDImagen; }
            set
            {
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    // Same key check, against Imagen.IDImagen.
                    if (!IsDeserializing && Imagen != null && Imagen.IDImagen != value) Imagen = null;
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private GrupoComercial _grupoComercial;
        [DataMember]
        public GrupoComercial GrupoComercial
        {
            get { return _grupoComercial; }
            set
            {
                // ReferenceEquals decides here, not the overridden Equals. A different instance
                // with the same key still counts as a change and runs fixup, while reassigning the
                // same instance does nothing.
                if (!ReferenceEquals(_grupoComercial, value))
                {
                    // The previous reference is kept so the fixup can detach this Empresa from it.
                    var previousValue = _grupoComercial;
                    _grupoComercial = value;
                    FixupGrupoComercial(previousValue);
                    // Only the event is raised; any state change comes from the foreign key setter
                    // that the fixup calls.
                    OnNavigationPropertyChanged("GrupoComercial");
                }
            }
        }

        private Impuesto _impuestoIVA;
        [DataMember]
        public Impuesto ImpuestoIVA
        {
            get { return _impuestoIVA; }
            set
            {
                if (!ReferenceEquals(_impuestoIVA, value))
                {
                    var previousValue = _impuestoIVA;
                    _impuestoIVA = value;
                    FixupImpuestoIVA(previousValue);
                    OnNavigationPropertyChanged("ImpuestoIVA");
                }
            }
        }

        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
                }
            }
        }

        private Imagen _imagen;
        [DataMember]
        public Imagen Imagen
        {
            get { return _imagen; }
            set
            {
                if (!ReferenceEquals(_imagen, value))
                {
                    var previousValue = _imagen;
                    _imagen = value;
                    FixupImagen(previousValue);
                    OnNavigationPropertyChanged("Imagen");
                }
            }
        }

        private ConfiguracionContableEmpresa _configuracionContable;
        [DataMember]
        public ConfiguracionContableEmpresa ConfiguracionContable
        {
            get { return _configuracionContable; }
            set
            {
                // ConfiguracionContable has no foreign key on this side; its fixup links the two
                // objects by setting the other side's Empresa.
                if (!ReferenceEquals(_configuracionContable, value))
                {
                    var previousValue = _configuracionContable;
                    _configuracionContable = value;
                    FixupConfiguracionContable(previousValue);
                    OnNavigationPropertyChanged("ConfiguracionContable");
                }
            }
        }

        private TrackableCollection<Sucursal> _sucursales;
        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                // The collection is created on first read and wired to FixupSucursales, so adds
                // and removes through it link each Sucursal to this Empresa.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<Sucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    // Replacing the whole collection is allowed only while tracking is off or
                    // ManualPropertySet is on; otherwise it throws.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so the old list no
                    // longer fixes up this entity and the new one does.
                    if (_sucursales != null) _sucursales.CollectionChanged -= FixupSucursales;
                    _sucursales = value;
                    if (_sucursales != null) _sucursales.CollectionChanged += FixupSucursales;
                    // No change event is raised while ManualPropertySet is on.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Any scalar change turns Unchanged into Modified. Added and Deleted are left as they
            // are.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reference changes raise the event but leave the state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This is an explicit implementation, so subscribers must go through
        /// INotifyPropertyChanged. Both raisers above use the private _propertyChanged event it
        /// wraps.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // A tracker is created on first read, so reading ChangeTracker never returns null,
                // and HandleObjectStateChanging is hooked to it at once.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the handler, so the delete cascade follows the new
                // tracker. Setting null leaves no tracker attached, but the next read creates a
                // fresh one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. The fixup methods and
        /// the foreign key checks test it.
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
            // Tracking is switched on after deserialization whatever its earlier state. From then
            // on the key setter refuses changes unless the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted clears references; other state changes are ignored.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Each reference is set to null, so its fixup detaches this Empresa from the other side,
        /// nulls the matching foreign key where there is one, and records the previous reference.
        /// The Sucursales list is then emptied.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            GrupoComercial = null;
            ImpuestoIVA = null;
            Moneda = null;
            Imagen = null;
            ConfiguracionContable = null;
            Sucursales.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupGrupoComercial(GrupoComercial previousValue)
        {
            // During deserialization the reference is stored without touching the other side, the
            // foreign key or the tracker.
            if (IsDeserializing) return;
            // The entity is removed from the old group's Empresas first, so it never sits in two
            // groups' lists.
            if (previousValue != null && previousValue.Empresas.Contains(this)) previousValue.Empresas.Remove(this);
            if (GrupoComercial != null)
            {
                // The Contains check prevents a second entry when the other side has already added
                // this Empresa.
                if (!GrupoComercial.Empresas.Contains(this)) GrupoComercial.Empresas.Add(this);
                // Copying the key goes through the IDGrupoComercial setter. Its key check then
                // matches, so the reference just set is kept.
                IDGrupoComercial = GrupoComercial.IDGrupoComercial;
            }
            else
            {
                IDGrupoComercial = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Moving back to the recorded original reference deletes that entry, undoing the
                // change; any other move records the previous reference. With original A, changing
                // A to B records A, and changing B back to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("GrupoComercial") && ChangeTracker.OriginalValues["GrupoComercial"] == GrupoComercial)
                    ChangeTracker.OriginalValues.Remove("GrupoComercial");
                else
                    ChangeTracker.RecordOriginalValue("GrupoComercial", previousValue);
                // A newly linked group is put under tracking too, so its own edits are recorded.
                if (GrupoComercial != null && !GrupoComercial.ChangeTracker.ChangeTrackingEnabled) GrupoComercial.StartTracking();
            }
        }

        private void FixupImpuestoIVA(Impuesto previousValue)
        {
            if (IsDeserializing) return;
            // No list on the Impuesto side is updated; only IDImpuestoIVA follows the reference.
            if (ImpuestoIVA != null)
            {
                IDImpuestoIVA = ImpuestoIVA.IDImpuesto;
            }
            else
            {
                IDImpuestoIVA = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImpuestoIVA") && ChangeTracker.OriginalValues["ImpuestoIVA"] == ImpuestoIVA)
                    ChangeTracker.OriginalValues.Remove("ImpuestoIVA");
                else
                    ChangeTracker.RecordOriginalValue("ImpuestoIVA", previousValue);
                if (ImpuestoIVA != null && !ImpuestoIVA.ChangeTracker.ChangeTrackingEnabled) ImpuestoIVA.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            // As with ImpuestoIVA, only IDMonedaLocal follows the reference, set from
            // Moneda.IDMoneda.
            if (Moneda != null)
            {
                IDMonedaLocal = Moneda.IDMoneda;
            }
            else
            {
                IDMonedaLocal = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        private void FixupImagen(Imagen previousValue)
        {
            if (IsDeserializing) return;
            // Imagen, like GrupoComercial, keeps an Empresas list, so this Empresa moves from the
            // old image's list to the new one.
            if (previousValue != null && previousValue.Empresas.Contains(this)) previousValue.Empresas.Remove(this);
            if (Imagen != null)
            {
                if (!Imagen.Empresas.Contains(this)) Imagen.Empresas.Add(this);
                IDImagen = Imagen.IDImagen;
            }
            else
            {
                IDImagen = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen") && ChangeTracker.OriginalValues["Imagen"] == Imagen)
                    ChangeTracker.OriginalValues.Remove("Imagen");
                else
                    ChangeTracker.RecordOriginalValue("Imagen", previousValue);
                if (Imagen != null && !Imagen.ChangeTracker.ChangeTrackingEnabled) Imagen.StartTracking();
            }
        }

        private void FixupConfiguracionContable(ConfiguracionContableEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // The old configuration is unlinked only if it still points to this Empresa, so one
            // already given to another Empresa is left alone.
            if (previousValue != null && ReferenceEquals(previousValue.Empresa, this)) previousValue.Empresa = null;
            // The link is made by setting the configuration's Empresa; no key field on this
            // Empresa changes here.
            if (ConfiguracionContable != null) ConfiguracionContable.Empresa = this;
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ConfiguracionContable") && ChangeTracker.OriginalValues["ConfiguracionContable"] == ConfiguracionContable)
                    ChangeTracker.OriginalValues.Remove("ConfiguracionContable");
                else
                    ChangeTracker.RecordOriginalValue("ConfiguracionContable", previousValue);
                if (ConfiguracionContable != null && !ConfiguracionContable.ChangeTracker.ChangeTrackingEnabled) ConfiguracionContable.StartTracking();
            }
        }

        /// <summary>
        /// Runs on every change to Sucursales. NewItems and OldItems may each be null, as with a
        /// reset, so both are checked.
        /// </summary>
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Sucursal item in e.NewItems)
                {
                    // Each added Sucursal is pointed at this Empresa. Only while tracking is on is
                    // the item put under tracking and the addition recorded.
                    item.Empresa = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Sucursal item in e.OldItems)
                {
                    // A removed Sucursal is unlinked only if it still points here, so one already
                    // moved to another Empresa keeps that link.
                    if (ReferenceEquals(item.Empresa, this)) item.Empresa = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                }
        }

        #endregion

        /// <summary>
        /// Validate does nothing, and GetUniqueKeyProperties returns null, so callers get no rules
        /// from this class.
        /// </summary>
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
            // A positive key is used as the hash, cut to 32 bits. Key 42 hashes to 42, and so does
            // key 4294967338 (2^32 plus 42). Key 0 falls back to the object hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public override string ToString()
        {
            // Shows Nombre, which is null when it was never set.
            return Nombre;
        }
    }
}

/*
 * Models an image with audit fields, name, description, raw image and thumbnail bytes, a format
 * code, and ten inverse collections of entities that refer to it. Scalar setters compare the
 * values, record the original, assign and then call OnPropertyChanged, so any real change marks an
 * Unchanged image Modified. Each collection is created lazily with its fixup handler attached.
 * Eight of the fixups set or clear the item's reference back to this image and report additions
 * and removals to the tracker, while the SKUs and Productos fixups only report them. Moving the
 * tracker to Deleted empties all ten collections.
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
    public partial class Imagen : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the IDImagen field; the static and instance name strings let code address the
        /// single key column by name.
        /// </summary>
        public long ID { get { return _iDImagen; } }
        public static string StaticIDPropertyName { get { return "IDImagen"; } }
        public string IDPropertyName { get { return "IDImagen"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDImagen;
        [DataMember]
        public long IDImagen
        {
            get { return _iDImagen; }
            set
            {
                if (_iDImagen != value)
                {
                    // The key is writable only before tracking is enabled or while the state is
                    // Added; changing it on an Unchanged or Modified image throws
                    // InvalidOperationException without recording anything.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDImagen' is part of the object's key and cannot be changed.");
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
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
                    // Audit setters pass the previous value to the tracker before assigning, and
                    // an equal value returns early, so rewriting the same creator leaves the state
                    // untouched.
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
                // DateTime equality looks at ticks and ignores Kind, so re-setting the same
                // instant as Utc instead of Local is not a change.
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
                // Nullable comparison: clearing a set modifier to null is a change and is
                // recorded, while null to null is skipped.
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
                    // The same lifted comparison applies here, so the first assignment of a
                    // timestamp to an image that had none counts as a change.
                    ChangeTracker.RecordOriginalValue("FechaModificacion", _fechaModificacion);
                    _fechaModificacion = value;
                    OnPropertyChanged("FechaModificacion");
                }
            }
        }

        private string _dato4;
        [DataMember]
        public string Dato4
        {
            get { return _dato4; }
            set
            {
                // String inequality compares contents, so assigning an equal string from another
                // source is no change and records nothing.
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }

        private string _descripcion;
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                // Compared by contents, like Dato4; the recorded original is the text held before
                // this call.
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        private byte[] _img;
        [DataMember]
        public byte[] Img
        {
            get { return _img; }
            set
            {
                // Arrays compare by reference: a new array with identical bytes counts as a change
                // and is recorded, while editing bytes inside the current array never reaches the
                // tracker or raises PropertyChanged.
                if (_img != value)
                {
                    ChangeTracker.RecordOriginalValue("Img", _img);
                    _img = value;
                    OnPropertyChanged("Img");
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

        private byte[] _thumbnail;
        [DataMember]
        public byte[] Thumbnail
        {
            get { return _thumbnail; }
            set
            {
                // Uses the same reference comparison as Img; the thumbnail is tracked on its own,
                // so replacing one array leaves the other untouched.
                if (_thumbnail != value)
                {
                    ChangeTracker.RecordOriginalValue("Thumbnail", _thumbnail);
                    _thumbnail = value;
                    OnPropertyChanged("Thumbnail");
                }
            }
        }

        private int _tFormato;
        [DataMember]
        public int tFormato
        {
            get { return _tFormato; }
            set
            {
                // Plain integer comparison; the Formato wrapper forwards here, so its changes are
                // tracked and announced under the name tFormato.
                if (_tFormato != value)
                {
                    ChangeTracker.RecordOriginalValue("tFormato", _tFormato);
                    _tFormato = value;
                    OnPropertyChanged("tFormato");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Sucursales whose Imagen refers to this image; FixupSucursales keeps that back-reference
        /// in step with membership.
        /// </summary>
        private TrackableCollection<Sucursal> _sucursales;
        [DataMember]
        public TrackableCollection<Sucursal> Sucursales
        {
            get
            {
                // Created on first read with FixupSucursales attached, so additions to the
                // collection returned here reach the fixup.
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
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker's ManualPropertySet flag is raised. With the flag raised the swap
                    // also raises no PropertyChanged.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so later edits to
                    // the discarded collection no longer touch this image.
                    if (_sucursales != null) _sucursales.CollectionChanged -= FixupSucursales;
                    _sucursales = value;
                    if (_sucursales != null) _sucursales.CollectionChanged += FixupSucursales;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        /// <summary>
        /// Usuarios link back through their Foto property, not through a property named after this
        /// type.
        /// </summary>
        private TrackableCollection<Usuario> _usuarios;
        [DataMember]
        public TrackableCollection<Usuario> Usuarios
        {
            get
            {
                if (_usuarios == null)
                {
                    _usuarios = new TrackableCollection<Usuario>();
                    _usuarios.CollectionChanged += FixupUsuarios;
                }
                return _usuarios;
            }
            set
            {
                if (!ReferenceEquals(_usuarios, value))
                {
                    // Swapping the collection of a tracked image outside ManualPropertySet throws
                    // InvalidOperationException here, as it does for Sucursales.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_usuarios != null) _usuarios.CollectionChanged -= FixupUsuarios;
                    _usuarios = value;
                    if (_usuarios != null) _usuarios.CollectionChanged += FixupUsuarios;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Usuarios");
                }
            }
        }

        /// <summary>
        /// TiposDocumento refer to this image as their ImagenMenu.
        /// </summary>
        private TrackableCollection<TipoDocumento> _tiposDocumento;
        [DataMember]
        public TrackableCollection<TipoDocumento> TiposDocumento
        {
            get
            {
                if (_tiposDocumento == null)
                {
                    _tiposDocumento = new TrackableCollection<TipoDocumento>();
                    _tiposDocumento.CollectionChanged += FixupTiposDocumento;
                }
                return _tiposDocumento;
            }
            set
            {
                if (!ReferenceEquals(_tiposDocumento, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tiposDocumento != null) _tiposDocumento.CollectionChanged -= FixupTiposDocumento;
                    _tiposDocumento = value;
                    if (_tiposDocumento != null) _tiposDocumento.CollectionChanged += FixupTiposDocumento;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TiposDocumento");
                }
            }
        }

        /// <summary>
        /// TarjetasCredito link back through their Imagen property, like Sucursales.
        /// </summary>
        private TrackableCollection<TarjetaCredito> _tarjetasCredito;
        [DataMember]
        public TrackableCollection<TarjetaCredito> TarjetasCredito
        {
            get
            {
                if (_tarjetasCredito == null)
                {
                    _tarjetasCredito = new TrackableCollection<TarjetaCredito>();
                    _tarjetasCredito.CollectionChanged += FixupTarjetasCredito;
                }
                return _tarjetasCredito;
            }
            set
            {
                if (!ReferenceEquals(_tarjetasCredito, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_tarjetasCredito != null) _tarjetasCredito.CollectionChanged -= FixupTarjetasCredito;
                    _tarjetasCredito = value;
                    if (_tarjetasCredito != null) _tarjetasCredito.CollectionChanged += FixupTarjetasCredito;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("TarjetasCredito");
                }
            }
        }

        /// <summary>
        /// The SKUs fixup sets no back-reference; membership changes are only reported to the
        /// tracker.
        /// </summary>
        private TrackableCollection<SKU> _sKUs;
        [DataMember]
        public TrackableCollection<SKU> SKUs
        {
            get
            {
                if (_sKUs == null)
                {
                    _sKUs = new TrackableCollection<SKU>();
                    _sKUs.CollectionChanged += FixupSKUs;
                }
                return _sKUs;
            }
            set
            {
                if (!ReferenceEquals(_sKUs, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sKUs != null) _sKUs.CollectionChanged -= FixupSKUs;
                    _sKUs = value;
                    if (_sKUs != null) _sKUs.CollectionChanged += FixupSKUs;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUs");
                }
            }
        }

        /// <summary>
        /// Products that use this image as ImagenPrincipal; the fixup writes that property on each
        /// added item.
        /// </summary>
        private TrackableCollection<Producto> _productosImagenPrincipal;
        [DataMember]
        public TrackableCollection<Producto> ProductosImagenPrincipal
        {
            get
            {
                if (_productosImagenPrincipal == null)
                {
                    _productosImagenPrincipal = new TrackableCollection<Producto>();
                    _productosImagenPrincipal.CollectionChanged += FixupProductosImagenPrincipal;
                }
                return _productosImagenPrincipal;
            }
            set
            {
                if (!ReferenceEquals(_productosImagenPrincipal, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosImagenPrincipal != null) _productosImagenPrincipal.CollectionChanged -= FixupProductosImagenPrincipal;
                    _productosImagenPrincipal = value;
                    if (_productosImagenPrincipal != null) _productosImagenPrincipal.CollectionChanged += FixupProductosImagenPrincipal;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosImagenPrincipal");
                }
            }
        }

        /// <summary>
        /// A second Producto collection whose fixup writes nothing on the items, so membership here
        /// is independent of ProductosImagenPrincipal.
        /// </summary>
        private TrackableCollection<Producto> _productos;
        [DataMember]
        public TrackableCollection<Producto> Productos
        {
            get
            {
                if (_productos == null)
                {
                    _productos = new TrackableCollection<Producto>();
                    _productos.CollectionChanged += FixupProductos;
                }
                return _productos;
            }
            set
            {
                if (!ReferenceEquals(_productos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productos != null) _productos.CollectionChanged -= FixupProductos;
                    _productos = value;
                    if (_productos != null) _productos.CollectionChanged += FixupProductos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Productos");
                }
            }
        }

        /// <summary>
        /// POS entries that use this image as ImagenFondo.
        /// </summary>
        private TrackableCollection<POS> _pOSsImgFondo;
        [DataMember]
        public TrackableCollection<POS> POSsImgFondo
        {
            get
            {
                if (_pOSsImgFondo == null)
                {
                    _pOSsImgFondo = new TrackableCollection<POS>();
                    _pOSsImgFondo.CollectionChanged += FixupPOSsImgFondo;
                }
                return _pOSsImgFondo;
            }
            set
            {
                if (!ReferenceEquals(_pOSsImgFondo, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_pOSsImgFondo != null) _pOSsImgFondo.CollectionChanged -= FixupPOSsImgFondo;
                    _pOSsImgFondo = value;
                    if (_pOSsImgFondo != null) _pOSsImgFondo.CollectionChanged += FixupPOSsImgFondo;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("POSsImgFondo");
                }
            }
        }

        /// <summary>
        /// GadgetWindowUsuario items link back through ImagenMenu, like TiposDocumento.
        /// </summary>
        private TrackableCollection<GadgetWindowUsuario> _gadgetWindowsUsuarios;
        [DataMember]
        public TrackableCollection<GadgetWindowUsuario> GadgetWindowsUsuarios
        {
            get
            {
                if (_gadgetWindowsUsuarios == null)
                {
                    _gadgetWindowsUsuarios = new TrackableCollection<GadgetWindowUsuario>();
                    _gadgetWindowsUsuarios.CollectionChanged += FixupGadgetWindowsUsuarios;
                }
                return _gadgetWindowsUsuarios;
            }
            set
            {
                if (!ReferenceEquals(_gadgetWindowsUsuarios, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_gadgetWindowsUsuarios != null) _gadgetWindowsUsuarios.CollectionChanged -= FixupGadgetWindowsUsuarios;
                    _gadgetWindowsUsuarios = value;
                    if (_gadgetWindowsUsuarios != null) _gadgetWindowsUsuarios.CollectionChanged += FixupGadgetWindowsUsuarios;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("GadgetWindowsUsuarios");
                }
            }
        }

        /// <summary>
        /// Empresas link back through Imagen.
        /// </summary>
        private TrackableCollection<Empresa> _empresas;
        [DataMember]
        public TrackableCollection<Empresa> Empresas
        {
            get
            {
                if (_empresas == null)
                {
                    _empresas = new TrackableCollection<Empresa>();
                    _empresas.CollectionChanged += FixupEmpresas;
                }
                return _empresas;
            }
            set
            {
                if (!ReferenceEquals(_empresas, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_empresas != null) _empresas.CollectionChanged -= FixupEmpresas;
                    _empresas = value;
                    if (_empresas != null) _empresas.CollectionChanged += FixupEmpresas;
                    // Notification is skipped under ManualPropertySet, as in every collection
                    // setter above.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Empresas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Added and Deleted survive a scalar change, and any other state becomes Modified before
        /// listeners run, so a handler reading the tracker already sees the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Collection swaps go through here, so replacing a collection alone never changes the
        /// entity state; additions and removals are recorded by the fixups instead.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly over _propertyChanged, so listeners must subscribe
        /// through INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation guarantees a tracker exists, and its ObjectStateChanging event is
                // wired to the delete handler from the start.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Rewiring on assignment keeps a single subscription, on the tracker currently
                // held.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Every fixup below returns at once while this is true, so collections filled in from the
        /// stream neither rewrite back-references nor record additions.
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
            // Tracking is switched on once the object has been read, so later collection edits are
            // recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the transition to Deleted empties the collections.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the getters first creates any collection not yet built, so all ten are
            // handled even if none was read before.
            Sucursales.Clear();
            Usuarios.Clear();
            TiposDocumento.Clear();
            TarjetasCredito.Clear();
            SKUs.Clear();
            ProductosImagenPrincipal.Clear();
            Productos.Clear();
            POSsImgFondo.Clear();
            GadgetWindowsUsuarios.Clear();
            Empresas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Returns early while deserializing. Otherwise each added Sucursal gets this image as
            // its Imagen even with tracking off, and the tracking steps run only when tracking is
            // on. Example: adding s with tracking on sets s.Imagen, starts tracking on s if
            // needed, and records s under Sucursales.
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Sucursal item in e.NewItems)
                {
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // An added item that is not yet tracked starts tracking, so its own later
                        // edits are captured along with the addition.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Sucursal item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here, so an item
                    // already moved to another image, e.g. with its Imagen set to image B, keeps
                    // that link.
                    if (ReferenceEquals(item.Imagen, this)) item.Imagen = null;
                    // The removal is recorded even when the item's back-reference was left alone.
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                }
        }

        private void FixupUsuarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Usuario item in e.NewItems)
                {
                    // Adding a user here sets its Foto to this image.
                    item.Foto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Usuarios", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Usuario item in e.OldItems)
                {
                    // Removal nulls Foto only while it still refers to this image.
                    if (ReferenceEquals(item.Foto, this)) item.Foto = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Usuarios", item);
                }
        }

        private void FixupTiposDocumento(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (TipoDocumento item in e.NewItems)
                {
                    // Each added TipoDocumento gets this image as its ImagenMenu.
                    item.ImagenMenu = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("TiposDocumento", item);
                    }
                }
            if (e.OldItems != null)
                foreach (TipoDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenMenu, this)) item.ImagenMenu = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("TiposDocumento", item);
                }
        }

        private void FixupTarjetasCredito(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (TarjetaCredito item in e.NewItems)
                {
                    // Each added TarjetaCredito gets this image as its Imagen.
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("TarjetasCredito", item);
                    }
                }
            if (e.OldItems != null)
                foreach (TarjetaCredito item in e.OldItems)
                {
                    if (ReferenceEquals(item.Imagen, this)) item.Imagen = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("TarjetasCredito", item);
                }
        }

        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With tracking off this fixup does nothing at all, and it never writes a property on
            // an added or removed SKU.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (SKU item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                }
            if (e.OldItems != null)
                foreach (SKU item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
        }

        private void FixupProductosImagenPrincipal(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Producto item in e.NewItems)
                {
                    // Adding a product here makes this image its ImagenPrincipal.
                    item.ImagenPrincipal = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosImagenPrincipal", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Producto item in e.OldItems)
                {
                    // Unlinks only while ImagenPrincipal still refers to this image.
                    if (ReferenceEquals(item.ImagenPrincipal, this)) item.ImagenPrincipal = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ProductosImagenPrincipal", item);
                }
        }

        private void FixupProductos(object sender, NotifyCollectionChangedEventArgs e)
        {
            // As with SKUs, Productos entries are recorded but never modified, and changes are
            // ignored while tracking is off.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (Producto item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Productos", item);
                }
            if (e.OldItems != null)
                foreach (Producto item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Productos", item);
        }

        private void FixupPOSsImgFondo(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (POS item in e.NewItems)
                {
                    // Each added POS gets this image as its ImagenFondo.
                    item.ImagenFondo = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("POSsImgFondo", item);
                    }
                }
            if (e.OldItems != null)
                foreach (POS item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenFondo, this)) item.ImagenFondo = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("POSsImgFondo", item);
                }
        }

        private void FixupGadgetWindowsUsuarios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (GadgetWindowUsuario item in e.NewItems)
                {
                    // Added items get this image as ImagenMenu, and the tracker entry uses the
                    // collection name GadgetWindowsUsuarios.
                    item.ImagenMenu = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("GadgetWindowsUsuarios", item);
                    }
                }
            if (e.OldItems != null)
                foreach (GadgetWindowUsuario item in e.OldItems)
                {
                    if (ReferenceEquals(item.ImagenMenu, this)) item.ImagenMenu = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("GadgetWindowsUsuarios", item);
                }
        }

        private void FixupEmpresas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (Empresa item in e.NewItems)
                {
                    // Each added Empresa gets this image as its Imagen; removal unlinks only the
                    // ones still pointing here.
                    item.Imagen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Empresas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (Empresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Imagen, this)) item.Imagen = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Empresas", item);
                }
        }

        #endregion

        /// <summary>
        /// Empty validation hook that an override can fill.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null means no unique constraints are declared, so callers need a null check rather
            // than an empty-list check.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated entirely to IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Images with a positive key hash by that key, e.g. IDImagen 15 gives 15; images with
            // an ID of zero or less use the object hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// Código del formato de la imagen (columna Formato).
         /// </summary>
         public int Formato { get { return tFormato; } set { tFormato = value; } }
    }
}

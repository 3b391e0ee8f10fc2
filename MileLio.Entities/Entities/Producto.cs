/*
 * Defines a product entity that tracks its own changes, is serialized as a data contract, and
 * keeps each foreign-key value consistent with its loaded related object. Scalar setters record
 * the old value on the shared ObjectChangeTracker, raise PropertyChanged and mark the entity
 * Modified. Reference setters store the new object, then call a matching Fixup method that copies
 * its key, updates the inverse collection where one exists, records or reverts the original value,
 * and starts tracking on the related object. Collection properties are created on first read and
 * forward their CollectionChanged events to Fixup handlers that set back-references on child items
 * and record additions and removals. IsDeserializing, set between the OnDeserializing and
 * OnDeserialized callbacks, turns these fixups off while fields are being filled.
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
    public partial class Producto : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Read-only view of the key backing field; unlike IDProducto it has no setter, so reading
        /// it never touches the change tracker.
        /// </summary>
        public long ID { get { return _iDProducto; } }
        /// <summary>
        /// The static and instance members both return the same key property name, so code holding
        /// only the type and code holding an instance get the same answer; keep them in step with
        /// the IDProducto property if it is ever renamed.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDProducto"; } }
        public string IDPropertyName { get { return "IDProducto"; } }
        /// <summary>
        /// Both forms report a single-column key, matching the one IDProducto member that the ID
        /// property exposes.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDProducto;
        /// <summary>
        /// Primary key; it can be changed freely while tracking is off or while the entity is still
        /// in the Added state, and is otherwise frozen.
        /// </summary>
        [DataMember]
        public long IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                    // Guard example: on a tracked entity in state Unchanged or Modified, setting
                    // IDProducto from 10 to 11 throws here and leaves the field at 10; setting it
                    // to 10 again is skipped by the equality check above and never reaches this
                    // line.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDProducto' is part of the object's key and cannot be changed.");
                    _iDProducto = value;
                    // The key setter does not call RecordOriginalValue, unlike every other scalar
                    // setter here; it only raises the notification, which also moves an Unchanged
                    // entity to Modified.
                    OnPropertyChanged("IDProducto");
                }
            }
        }

        private long _usrCreacion;
        /// <summary>
        /// Every scalar setter follows the same order: compare, record the old value under the
        /// property name, assign, then notify. The comparison means assigning an equal value
        /// records nothing and leaves the state as it was.
        /// </summary>
        [DataMember]
        public long UsrCreacion
        {
            get { return _usrCreacion; }
            set
            {
                if (_usrCreacion != value)
                {
                    // The old value is recorded before the field is overwritten, because after the
                    // assignment the previous value is no longer available to pass to the tracker.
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
        /// <summary>
        /// Nullable audit field; the != comparison on long? treats null and a number as different,
        /// so going from null to 5 or from 5 to null both count as a change.
        /// </summary>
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

        private long _iDUnidadMedida;
        /// <summary>
        /// Foreign key paired with the UnidadMedida reference. Setting the number directly does not
        /// load a new object; it only drops a loaded reference whose IDUnidad no longer matches, so
        /// the key and reference never disagree.
        /// </summary>
        [DataMember]
        public long IDUnidadMedida
        {
            get { return _iDUnidadMedida; }
            set
            {
                if (_iDUnidadMedida != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadMedida", _iDUnidadMedida);
                    // Skipped while deserializing, because fields arrive in no guaranteed order
                    // and the reference may be filled before or after this key; clearing it then
                    // would discard data that was just read.
                    if (!IsDeserializing && UnidadMedida != null && UnidadMedida.IDUnidad != value) UnidadMedida = null;
                    // The field is written after the reference is cleared on purpose: clearing
                    // runs the Fixup method, which may itself write the key, and writing here last
                    // makes the caller's value win.
                    _iDUnidadMedida = value;
                    OnPropertyChanged("IDUnidadMedida");
                }
            }
        }

        private long? _iDUnidadVtaDefecto;
        /// <summary>
        /// Nullable foreign key paired with UnidadVtaDefecto; a null value means no default sales
        /// unit and also detaches a loaded one.
        /// </summary>
        [DataMember]
        public long? IDUnidadVtaDefecto
        {
            get { return _iDUnidadVtaDefecto; }
            set
            {
                if (_iDUnidadVtaDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadVtaDefecto", _iDUnidadVtaDefecto);
                    // Trace: with UnidadVtaDefecto loaded with IDUnidad 5, setting this to 7
                    // records 5, then clears the reference; FixupUnidadVtaDefecto sets
                    // IDUnidadVtaDefecto to null through this setter, which records and notifies
                    // again. Control returns here and the next line stores 7, so the field ends at
                    // 7 with no reference loaded.
                    if (!IsDeserializing && UnidadVtaDefecto != null && UnidadVtaDefecto.IDUnidad != value) UnidadVtaDefecto = null;
                    _iDUnidadVtaDefecto = value;
                    OnPropertyChanged("IDUnidadVtaDefecto");
                }
            }
        }

        private long? _iDUnidadStockDefecto;
        [DataMember]
        public long? IDUnidadStockDefecto
        {
            get { return _iDUnidadStockDefecto; }
            set
            {
                if (_iDUnidadStockDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadStockDefecto", _iDUnidadStockDefecto);
                    // Same pattern as the sales unit: a mismatched stock unit reference is
                    // cleared, its Fixup sets the key to null through this setter, and the
                    // assignment that follows restores the caller's value.
                    if (!IsDeserializing && UnidadStockDefecto != null && UnidadStockDefecto.IDUnidad != value) UnidadStockDefecto = null;
                    _iDUnidadStockDefecto = value;
                    OnPropertyChanged("IDUnidadStockDefecto");
                }
            }
        }

        private long? _iDTemporada;
        [DataMember]
        public long? IDTemporada
        {
            get { return _iDTemporada; }
            set
            {
                if (_iDTemporada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTemporada", _iDTemporada);
                    // The comparison here uses Temporada.IDTemporada, the related object's own
                    // key, against the new foreign-key value.
                    if (!IsDeserializing && Temporada != null && Temporada.IDTemporada != value) Temporada = null;
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
                }
            }
        }

        private string _codigoInterno;
        /// <summary>
        /// String comparison with != is by value, so assigning a different string instance with the
        /// same characters is treated as no change; null and the empty string count as different
        /// values.
        /// </summary>
        [DataMember]
        public string CodigoInterno
        {
            get { return _codigoInterno; }
            set
            {
                if (_codigoInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoInterno", _codigoInterno);
                    _codigoInterno = value;
                    OnPropertyChanged("CodigoInterno");
                }
            }
        }

        private long _iDUnidadGestion;
        [DataMember]
        public long IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadGestion", _iDUnidadGestion);
                    // Non-nullable key for UnidadGestion; its Fixup never writes zero or null back
                    // here when the reference is cleared, so this value survives a cleared
                    // reference.
                    if (!IsDeserializing && UnidadGestion != null && UnidadGestion.IDUnidadGestion != value) UnidadGestion = null;
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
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

        private bool _borrado;
        /// <summary>
        /// Setting this flag goes through OnPropertyChanged like any scalar, so it only marks the
        /// entity Modified; it does not put the change tracker into the Deleted state.
        /// </summary>
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private bool _cambiarDescripcion;
        [DataMember]
        public bool CambiarDescripcion
        {
            get { return _cambiarDescripcion; }
            set
            {
                if (_cambiarDescripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("CambiarDescripcion", _cambiarDescripcion);
                    _cambiarDescripcion = value;
                    OnPropertyChanged("CambiarDescripcion");
                }
            }
        }

        private bool _cambiarPrecio;
        [DataMember]
        public bool CambiarPrecio
        {
            get { return _cambiarPrecio; }
            set
            {
                if (_cambiarPrecio != value)
                {
                    ChangeTracker.RecordOriginalValue("CambiarPrecio", _cambiarPrecio);
                    _cambiarPrecio = value;
                    OnPropertyChanged("CambiarPrecio");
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
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        private bool _temporadaANivelProducto;
        [DataMember]
        public bool TemporadaANivelProducto
        {
            get { return _temporadaANivelProducto; }
            set
            {
                if (_temporadaANivelProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("TemporadaANivelProducto", _temporadaANivelProducto);
                    _temporadaANivelProducto = value;
                    OnPropertyChanged("TemporadaANivelProducto");
                }
            }
        }

        private int _tTemporalidad;
        /// <summary>
        /// Raw integer storage for the Temporalidad enum property at the end of the class; that
        /// property reads and writes through this setter, so enum changes are tracked under the
        /// name tTemporalidad.
        /// </summary>
        [DataMember]
        public int tTemporalidad
        {
            get { return _tTemporalidad; }
            set
            {
                if (_tTemporalidad != value)
                {
                    ChangeTracker.RecordOriginalValue("tTemporalidad", _tTemporalidad);
                    _tTemporalidad = value;
                    OnPropertyChanged("tTemporalidad");
                }
            }
        }

        private long? _iDTipoProducto;
        [DataMember]
        public long? IDTipoProducto
        {
            get { return _iDTipoProducto; }
            set
            {
                if (_iDTipoProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoProducto", _iDTipoProducto);
                    // A loaded TipoProducto whose IDTipoProducto differs from the new value is
                    // dropped; its Fixup then writes null here before this setter stores the
                    // requested number.
                    if (!IsDeserializing && TipoProducto != null && TipoProducto.IDTipoProducto != value) TipoProducto = null;
                    _iDTipoProducto = value;
                    OnPropertyChanged("IDTipoProducto");
                }
            }
        }

        private long? _iDCurvaTalles;
        [DataMember]
        public long? IDCurvaTalles
        {
            get { return _iDCurvaTalles; }
            set
            {
                if (_iDCurvaTalles != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCurvaTalles", _iDCurvaTalles);
                    // Same key-versus-reference check for CurvaTalles, matched on
                    // CurvaTalles.IDCurvaTalles.
                    if (!IsDeserializing && CurvaTalles != null && CurvaTalles.IDCurvaTalles != value) CurvaTalles = null;
                    _iDCurvaTalles = value;
                    OnPropertyChanged("IDCurvaTalles");
                }
            }
        }

        private bool _requiereTalle;
        [DataMember]
        public bool RequiereTalle
        {
            get { return _requiereTalle; }
            set
            {
                if (_requiereTalle != value)
                {
                    ChangeTracker.RecordOriginalValue("RequiereTalle", _requiereTalle);
                    _requiereTalle = value;
                    OnPropertyChanged("RequiereTalle");
                }
            }
        }

        private bool _usaLote;
        [DataMember]
        public bool UsaLote
        {
            get { return _usaLote; }
            set
            {
                if (_usaLote != value)
                {
                    ChangeTracker.RecordOriginalValue("UsaLote", _usaLote);
                    _usaLote = value;
                    OnPropertyChanged("UsaLote");
                }
            }
        }

        private bool _contabilizaStockDefecto;
        [DataMember]
        public bool ContabilizaStockDefecto
        {
            get { return _contabilizaStockDefecto; }
            set
            {
                if (_contabilizaStockDefecto != value)
                {
                    ChangeTracker.RecordOriginalValue("ContabilizaStockDefecto", _contabilizaStockDefecto);
                    _contabilizaStockDefecto = value;
                    OnPropertyChanged("ContabilizaStockDefecto");
                }
            }
        }

        private long? _iDImagenPrincipal;
        [DataMember]
        public long? IDImagenPrincipal
        {
            get { return _iDImagenPrincipal; }
            set
            {
                if (_iDImagenPrincipal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenPrincipal", _iDImagenPrincipal);
                    // The related image is matched on its IDImagen; a mismatch detaches it, and
                    // FixupImagenPrincipal also removes this product from that image's
                    // ProductosImagenPrincipal collection.
                    if (!IsDeserializing && ImagenPrincipal != null && ImagenPrincipal.IDImagen != value) ImagenPrincipal = null;
                    _iDImagenPrincipal = value;
                    OnPropertyChanged("IDImagenPrincipal");
                }
            }
        }

        private long? _iDTalleria;
        [DataMember]
        public long? IDTalleria
        {
            get { return _iDTalleria; }
            set
            {
                if (_iDTalleria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTalleria", _iDTalleria);
                    // The reference type is TalleriaProducto, but the match is still made on its
                    // IDTalleria member against the new key.
                    if (!IsDeserializing && Talleria != null && Talleria.IDTalleria != value) Talleria = null;
                    _iDTalleria = value;
                    OnPropertyChanged("IDTalleria");
                }
            }
        }

        private long? _iDProductoSustituto;
        [DataMember]
        public long? IDProductoSustituto
        {
            get { return _iDProductoSustituto; }
            set
            {
                if (_iDProductoSustituto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProductoSustituto", _iDProductoSustituto);
                    // Self-referencing key: the substitute is another Producto matched on its
                    // IDProducto, which on a tracked, non-Added substitute cannot change
                    // underneath this value.
                    if (!IsDeserializing && ProductoSustituto != null && ProductoSustituto.IDProducto != value) ProductoSustituto = null;
                    _iDProductoSustituto = value;
                    OnPropertyChanged("IDProductoSustituto");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Unidad _unidadMedida;
        /// <summary>
        /// Reference setters compare by identity, not by Equals, so swapping in a different
        /// instance that compares equal by key still counts as a change and runs the Fixup.
        /// </summary>
        [DataMember]
        public Unidad UnidadMedida
        {
            get { return _unidadMedida; }
            set
            {
                if (!ReferenceEquals(_unidadMedida, value))
                {
                    var previousValue = _unidadMedida;
                    // The new value is stored before the Fixup call because the Fixup reads the
                    // UnidadMedida property to decide what to add and which key to copy, and
                    // receives only the old value as a parameter.
                    _unidadMedida = value;
                    FixupUnidadMedida(previousValue);
                    // Reference changes raise PropertyChanged without moving the entity to
                    // Modified here; any state change comes from the Fixup writing the matching
                    // foreign key through its setter.
                    OnNavigationPropertyChanged("UnidadMedida");
                }
            }
        }

        private Unidad _unidadVtaDefecto;
        /// <summary>
        /// Uses the same Unidad type as UnidadMedida but a different inverse collection,
        /// ProductosUnidadVentaDefault, so one unit can hold a product in several roles at once.
        /// </summary>
        [DataMember]
        public Unidad UnidadVtaDefecto
        {
            get { return _unidadVtaDefecto; }
            set
            {
                if (!ReferenceEquals(_unidadVtaDefecto, value))
                {
                    var previousValue = _unidadVtaDefecto;
                    _unidadVtaDefecto = value;
                    FixupUnidadVtaDefecto(previousValue);
                    OnNavigationPropertyChanged("UnidadVtaDefecto");
                }
            }
        }

        private Unidad _unidadStockDefecto;
        [DataMember]
        public Unidad UnidadStockDefecto
        {
            get { return _unidadStockDefecto; }
            set
            {
                if (!ReferenceEquals(_unidadStockDefecto, value))
                {
                    var previousValue = _unidadStockDefecto;
                    _unidadStockDefecto = value;
                    FixupUnidadStockDefecto(previousValue);
                    OnNavigationPropertyChanged("UnidadStockDefecto");
                }
            }
        }

        private Temporada _temporada;
        /// <summary>
        /// Its Fixup only syncs IDTemporada and tracking; no collection on Temporada is updated
        /// from this side.
        /// </summary>
        [DataMember]
        public Temporada Temporada
        {
            get { return _temporada; }
            set
            {
                if (!ReferenceEquals(_temporada, value))
                {
                    var previousValue = _temporada;
                    _temporada = value;
                    FixupTemporada(previousValue);
                    OnNavigationPropertyChanged("Temporada");
                }
            }
        }

        private UnidadGestion _unidadGestion;
        [DataMember]
        public UnidadGestion UnidadGestion
        {
            get { return _unidadGestion; }
            set
            {
                if (!ReferenceEquals(_unidadGestion, value))
                {
                    var previousValue = _unidadGestion;
                    _unidadGestion = value;
                    FixupUnidadGestion(previousValue);
                    OnNavigationPropertyChanged("UnidadGestion");
                }
            }
        }

        private Imagen _imagenPrincipal;
        [DataMember]
        public Imagen ImagenPrincipal
        {
            get { return _imagenPrincipal; }
            set
            {
                if (!ReferenceEquals(_imagenPrincipal, value))
                {
                    var previousValue = _imagenPrincipal;
                    _imagenPrincipal = value;
                    FixupImagenPrincipal(previousValue);
                    OnNavigationPropertyChanged("ImagenPrincipal");
                }
            }
        }

        private TalleriaProducto _talleria;
        /// <summary>
        /// Like Temporada, this reference has no inverse collection maintained from here; only
        /// IDTalleria is kept in step.
        /// </summary>
        [DataMember]
        public TalleriaProducto Talleria
        {
            get { return _talleria; }
            set
            {
                if (!ReferenceEquals(_talleria, value))
                {
                    var previousValue = _talleria;
                    _talleria = value;
                    FixupTalleria(previousValue);
                    OnNavigationPropertyChanged("Talleria");
                }
            }
        }

        private Producto _productoSustituto;
        /// <summary>
        /// Points at another product; its Fixup copies that product's key into IDProductoSustituto
        /// and may start tracking on it, but adds nothing to any collection on it.
        /// </summary>
        [DataMember]
        public Producto ProductoSustituto
        {
            get { return _productoSustituto; }
            set
            {
                if (!ReferenceEquals(_productoSustituto, value))
                {
                    var previousValue = _productoSustituto;
                    _productoSustituto = value;
                    FixupProductoSustituto(previousValue);
                    OnNavigationPropertyChanged("ProductoSustituto");
                }
            }
        }

        private TipoProducto _tipoProducto;
        [DataMember]
        public TipoProducto TipoProducto
        {
            get { return _tipoProducto; }
            set
            {
                if (!ReferenceEquals(_tipoProducto, value))
                {
                    var previousValue = _tipoProducto;
                    _tipoProducto = value;
                    FixupTipoProducto(previousValue);
                    OnNavigationPropertyChanged("TipoProducto");
                }
            }
        }

        private CurvaTalles _curvaTalles;
        [DataMember]
        public CurvaTalles CurvaTalles
        {
            get { return _curvaTalles; }
            set
            {
                if (!ReferenceEquals(_curvaTalles, value))
                {
                    var previousValue = _curvaTalles;
                    _curvaTalles = value;
                    FixupCurvaTalles(previousValue);
                    OnNavigationPropertyChanged("CurvaTalles");
                }
            }
        }

        private TrackableCollection<ValorCategoria> _valoresCategoria;
        /// <summary>
        /// Created on first read and wired to FixupValoresCategoria at once, so callers never see
        /// null and items added through the getter always pass through the fixup handler.
        /// </summary>
        [DataMember]
        public TrackableCollection<ValorCategoria> ValoresCategoria
        {
            get
            {
                if (_valoresCategoria == null)
                {
                    _valoresCategoria = new TrackableCollection<ValorCategoria>();
                    _valoresCategoria.CollectionChanged += FixupValoresCategoria;
                }
                return _valoresCategoria;
            }
            set
            {
                if (!ReferenceEquals(_valoresCategoria, value))
                {
                    // Replacing the whole collection is refused on a tracked entity unless
                    // ManualPropertySet is on; item-by-item changes to the existing collection
                    // stay allowed and are recorded by the handler.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler is moved from the old collection to the new one so that later
                    // edits to a detached collection no longer alter this entity's tracking state.
                    if (_valoresCategoria != null) _valoresCategoria.CollectionChanged -= FixupValoresCategoria;
                    _valoresCategoria = value;
                    if (_valoresCategoria != null) _valoresCategoria.CollectionChanged += FixupValoresCategoria;
                    // When ManualPropertySet is on the swap is silent; otherwise listeners get a
                    // notification, and the entity state is left unchanged either way.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ValoresCategoria");
                }
            }
        }

        private TrackableCollection<SKU> _sKUs;
        /// <summary>
        /// Child SKUs; items added here get their Producto reference pointed at this entity by
        /// FixupSKUs.
        /// </summary>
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

        private TrackableCollection<ProductoEmpresa> _productosEmpresa;
        [DataMember]
        public TrackableCollection<ProductoEmpresa> ProductosEmpresa
        {
            get
            {
                if (_productosEmpresa == null)
                {
                    _productosEmpresa = new TrackableCollection<ProductoEmpresa>();
                    _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                }
                return _productosEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_productosEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosEmpresa != null) _productosEmpresa.CollectionChanged -= FixupProductosEmpresa;
                    _productosEmpresa = value;
                    if (_productosEmpresa != null) _productosEmpresa.CollectionChanged += FixupProductosEmpresa;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosEmpresa");
                }
            }
        }

        private TrackableCollection<ProductoRelacionado> _productosRelacionadosOrigen;
        /// <summary>
        /// ProductoRelacionado rows in which this product fills the ProductoOrigen role; the
        /// handler sets that member on each added row.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoRelacionado> ProductosRelacionadosOrigen
        {
            get
            {
                if (_productosRelacionadosOrigen == null)
                {
                    _productosRelacionadosOrigen = new TrackableCollection<ProductoRelacionado>();
                    _productosRelacionadosOrigen.CollectionChanged += FixupProductosRelacionadosOrigen;
                }
                return _productosRelacionadosOrigen;
            }
            set
            {
                if (!ReferenceEquals(_productosRelacionadosOrigen, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosRelacionadosOrigen != null) _productosRelacionadosOrigen.CollectionChanged -= FixupProductosRelacionadosOrigen;
                    _productosRelacionadosOrigen = value;
                    if (_productosRelacionadosOrigen != null) _productosRelacionadosOrigen.CollectionChanged += FixupProductosRelacionadosOrigen;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosRelacionadosOrigen");
                }
            }
        }

        private TrackableCollection<ProductoRelacionado> _productosRelacionadosDestino;
        /// <summary>
        /// The same row type seen from the other side: rows here get ProductoDestino set to this
        /// product, so a single relation row can sit in one product's Origen list and another's
        /// Destino list.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoRelacionado> ProductosRelacionadosDestino
        {
            get
            {
                if (_productosRelacionadosDestino == null)
                {
                    _productosRelacionadosDestino = new TrackableCollection<ProductoRelacionado>();
                    _productosRelacionadosDestino.CollectionChanged += FixupProductosRelacionadosDestino;
                }
                return _productosRelacionadosDestino;
            }
            set
            {
                if (!ReferenceEquals(_productosRelacionadosDestino, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_productosRelacionadosDestino != null) _productosRelacionadosDestino.CollectionChanged -= FixupProductosRelacionadosDestino;
                    _productosRelacionadosDestino = value;
                    if (_productosRelacionadosDestino != null) _productosRelacionadosDestino.CollectionChanged += FixupProductosRelacionadosDestino;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ProductosRelacionadosDestino");
                }
            }
        }

        private TrackableCollection<ProductoRestriccion> _restricciones;
        /// <summary>
        /// Restriction rows owned by this product; their Producto member is kept pointing here by
        /// FixupRestricciones.
        /// </summary>
        [DataMember]
        public TrackableCollection<ProductoRestriccion> Restricciones
        {
            get
            {
                if (_restricciones == null)
                {
                    _restricciones = new TrackableCollection<ProductoRestriccion>();
                    _restricciones.CollectionChanged += FixupRestricciones;
                }
                return _restricciones;
            }
            set
            {
                if (!ReferenceEquals(_restricciones, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_restricciones != null) _restricciones.CollectionChanged -= FixupRestricciones;
                    _restricciones = value;
                    if (_restricciones != null) _restricciones.CollectionChanged += FixupRestricciones;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Restricciones");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Scalar changes move Unchanged or Modified entities to Modified; an Added entity stays
        /// Added and a Deleted one stays Deleted, so a new row is still inserted and a removed row
        /// is still deleted.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            // Reads ChangeTracker first, which creates the tracker on demand, so this method works
            // even on a fresh instance with no tracker assigned.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Notification only; navigation changes reach the entity state through foreign-key setters
        /// or collection recording, not through this method.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Exposed only through the INotifyPropertyChanged interface, so subscribers must cast the
        /// entity to that interface to attach a handler.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Backing store for the tracker, possibly null until the ChangeTracker getter or setter
        /// runs.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        /// <summary>
        /// Serialized with the entity, so the recorded state and original values travel with it; on
        /// the receiving side OnDeserializedMethod switches tracking on.
        /// </summary>
        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The handler is attached when the tracker is created lazily, so a tracker made
                // here already clears navigation properties on deletion.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Assigning a new tracker moves the state-change subscription; without detaching
                // first, the old tracker could still clear this entity's references when it is
                // marked Deleted.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serialization callbacks below; every Fixup method checks it
        /// and returns at once so the graph is rebuilt exactly as serialized.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Runs before any DataMember field is filled, which is why the setters above can rely
            // on the flag during deserialization.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // The flag is cleared before tracking is enabled so that later changes run their
            // fixups; enabling tracking here means every deserialized instance starts tracked
            // whatever it was when sent.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        /// <summary>
        /// Reacts only to a move into Deleted; other state changes leave the references alone.
        /// </summary>
        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Sets each reference to null and empties each collection through the public members, so
        /// every Fixup and CollectionChanged handler runs and inverse collections and
        /// back-references are updated too.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            // Clearing UnidadMedida leaves IDUnidadMedida at its last value, because
            // FixupUnidadMedida has no branch for a null reference on this non-nullable key.
            UnidadMedida = null;
            UnidadVtaDefecto = null;
            UnidadStockDefecto = null;
            Temporada = null;
            UnidadGestion = null;
            ImagenPrincipal = null;
            Talleria = null;
            ProductoSustituto = null;
            TipoProducto = null;
            CurvaTalles = null;
            // Clear goes through the collection, so whatever items its CollectionChanged event
            // reports as removed are recorded and, for child types, detached by the handlers.
            ValoresCategoria.Clear();
            SKUs.Clear();
            ProductosEmpresa.Clear();
            ProductosRelacionadosOrigen.Clear();
            ProductosRelacionadosDestino.Clear();
            Restricciones.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Runs after the UnidadMedida field holds the new value, with the old reference passed in;
        /// it keeps both ends of the link and the foreign key consistent and records the change.
        /// </summary>
        private void FixupUnidadMedida(Unidad previousValue)
        {
            // While deserializing, collections and keys already hold their serialized values, so
            // nothing is adjusted.
            if (IsDeserializing) return;
            // The old unit's inverse collection is emptied of this product first, so moving from
            // unit A to unit B leaves the product in only B's list.
            if (previousValue != null && previousValue.ProductosUnidadMedida.Contains(this)) previousValue.ProductosUnidadMedida.Remove(this);
            if (UnidadMedida != null)
            {
                // The Contains check stops duplicates when the inverse side has already added this
                // product before setting the reference.
                if (!UnidadMedida.ProductosUnidadMedida.Contains(this)) UnidadMedida.ProductosUnidadMedida.Add(this);
                // Copying the key goes through the IDUnidadMedida setter; since the loaded unit
                // now matches that key, the setter does not clear the reference again.
                IDUnidadMedida = UnidadMedida.IDUnidad;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Revert example: unit A is replaced by B, so A is recorded as the original; later
                // A is set again, the stored original equals the current value, and the entry is
                // removed, leaving no recorded change for this reference.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadMedida") && ChangeTracker.OriginalValues["UnidadMedida"] == UnidadMedida)
                    ChangeTracker.OriginalValues.Remove("UnidadMedida");
                else
                    ChangeTracker.RecordOriginalValue("UnidadMedida", previousValue);
                // A newly linked object not yet tracked is started so that later edits to it are
                // recorded as well.
                if (UnidadMedida != null && !UnidadMedida.ChangeTracker.ChangeTrackingEnabled) UnidadMedida.StartTracking();
            }
        }

        /// <summary>
        /// Same steps as FixupUnidadMedida, but this key is nullable, so clearing the reference
        /// also sets IDUnidadVtaDefecto to null.
        /// </summary>
        private void FixupUnidadVtaDefecto(Unidad previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.ProductosUnidadVentaDefault.Contains(this)) previousValue.ProductosUnidadVentaDefault.Remove(this);
            if (UnidadVtaDefecto != null)
            {
                if (!UnidadVtaDefecto.ProductosUnidadVentaDefault.Contains(this)) UnidadVtaDefecto.ProductosUnidadVentaDefault.Add(this);
                IDUnidadVtaDefecto = UnidadVtaDefecto.IDUnidad;
            }
            else
            {
                // Going through the setter records the old key and marks the entity Modified, so
                // removing the default sales unit is saved as a change.
                IDUnidadVtaDefecto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadVtaDefecto") && ChangeTracker.OriginalValues["UnidadVtaDefecto"] == UnidadVtaDefecto)
                    ChangeTracker.OriginalValues.Remove("UnidadVtaDefecto");
                else
                    ChangeTracker.RecordOriginalValue("UnidadVtaDefecto", previousValue);
                if (UnidadVtaDefecto != null && !UnidadVtaDefecto.ChangeTracker.ChangeTrackingEnabled) UnidadVtaDefecto.StartTracking();
            }
        }

        private void FixupUnidadStockDefecto(Unidad previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.ProductosUnidadStockDefault.Contains(this)) previousValue.ProductosUnidadStockDefault.Remove(this);
            if (UnidadStockDefecto != null)
            {
                if (!UnidadStockDefecto.ProductosUnidadStockDefault.Contains(this)) UnidadStockDefecto.ProductosUnidadStockDefault.Add(this);
                IDUnidadStockDefecto = UnidadStockDefecto.IDUnidad;
            }
            else
            {
                IDUnidadStockDefecto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadStockDefecto") && ChangeTracker.OriginalValues["UnidadStockDefecto"] == UnidadStockDefecto)
                    ChangeTracker.OriginalValues.Remove("UnidadStockDefecto");
                else
                    ChangeTracker.RecordOriginalValue("UnidadStockDefecto", previousValue);
                if (UnidadStockDefecto != null && !UnidadStockDefecto.ChangeTracker.ChangeTrackingEnabled) UnidadStockDefecto.StartTracking();
            }
        }

        /// <summary>
        /// No inverse collection is touched; only the key is synced and the change recorded.
        /// </summary>
        private void FixupTemporada(Temporada previousValue)
        {
            if (IsDeserializing) return;
            if (Temporada != null)
            {
                IDTemporada = Temporada.IDTemporada;
            }
            else
            {
                IDTemporada = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Temporada") && ChangeTracker.OriginalValues["Temporada"] == Temporada)
                    ChangeTracker.OriginalValues.Remove("Temporada");
                else
                    ChangeTracker.RecordOriginalValue("Temporada", previousValue);
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled) Temporada.StartTracking();
            }
        }

        /// <summary>
        /// There is no else branch: clearing UnidadGestion keeps the last IDUnidadGestion, because
        /// that key is a non-nullable long.
        /// </summary>
        private void FixupUnidadGestion(UnidadGestion previousValue)
        {
            if (IsDeserializing) return;
            if (UnidadGestion != null)
            {
                IDUnidadGestion = UnidadGestion.IDUnidadGestion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadGestion") && ChangeTracker.OriginalValues["UnidadGestion"] == UnidadGestion)
                    ChangeTracker.OriginalValues.Remove("UnidadGestion");
                else
                    ChangeTracker.RecordOriginalValue("UnidadGestion", previousValue);
                if (UnidadGestion != null && !UnidadGestion.ChangeTracker.ChangeTrackingEnabled) UnidadGestion.StartTracking();
            }
        }

        private void FixupImagenPrincipal(Imagen previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.ProductosImagenPrincipal.Contains(this)) previousValue.ProductosImagenPrincipal.Remove(this);
            if (ImagenPrincipal != null)
            {
                if (!ImagenPrincipal.ProductosImagenPrincipal.Contains(this)) ImagenPrincipal.ProductosImagenPrincipal.Add(this);
                IDImagenPrincipal = ImagenPrincipal.IDImagen;
            }
            else
            {
                IDImagenPrincipal = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenPrincipal") && ChangeTracker.OriginalValues["ImagenPrincipal"] == ImagenPrincipal)
                    ChangeTracker.OriginalValues.Remove("ImagenPrincipal");
                else
                    ChangeTracker.RecordOriginalValue("ImagenPrincipal", previousValue);
                if (ImagenPrincipal != null && !ImagenPrincipal.ChangeTracker.ChangeTrackingEnabled) ImagenPrincipal.StartTracking();
            }
        }

        /// <summary>
        /// Key-only fixup for the TalleriaProducto reference, writing its IDTalleria into this
        /// entity or null when cleared.
        /// </summary>
        private void FixupTalleria(TalleriaProducto previousValue)
        {
            if (IsDeserializing) return;
            if (Talleria != null)
            {
                IDTalleria = Talleria.IDTalleria;
            }
            else
            {
                IDTalleria = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Talleria") && ChangeTracker.OriginalValues["Talleria"] == Talleria)
                    ChangeTracker.OriginalValues.Remove("Talleria");
                else
                    ChangeTracker.RecordOriginalValue("Talleria", previousValue);
                if (Talleria != null && !Talleria.ChangeTracker.ChangeTrackingEnabled) Talleria.StartTracking();
            }
        }

        /// <summary>
        /// Key-only fixup for the substitute product; IDProductoSustituto becomes the substitute's
        /// IDProducto, or null when the reference is cleared.
        /// </summary>
        private void FixupProductoSustituto(Producto previousValue)
        {
            if (IsDeserializing) return;
            if (ProductoSustituto != null)
            {
                IDProductoSustituto = ProductoSustituto.IDProducto;
            }
            else
            {
                IDProductoSustituto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProductoSustituto") && ChangeTracker.OriginalValues["ProductoSustituto"] == ProductoSustituto)
                    ChangeTracker.OriginalValues.Remove("ProductoSustituto");
                else
                    ChangeTracker.RecordOriginalValue("ProductoSustituto", previousValue);
                if (ProductoSustituto != null && !ProductoSustituto.ChangeTracker.ChangeTrackingEnabled) ProductoSustituto.StartTracking();
            }
        }

        /// <summary>
        /// Same key-only pattern for TipoProducto, setting IDTipoProducto from the related object
        /// or null.
        /// </summary>
        private void FixupTipoProducto(TipoProducto previousValue)
        {
            if (IsDeserializing) return;
            if (TipoProducto != null)
            {
                IDTipoProducto = TipoProducto.IDTipoProducto;
            }
            else
            {
                IDTipoProducto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoProducto") && ChangeTracker.OriginalValues["TipoProducto"] == TipoProducto)
                    ChangeTracker.OriginalValues.Remove("TipoProducto");
                else
                    ChangeTracker.RecordOriginalValue("TipoProducto", previousValue);
                if (TipoProducto != null && !TipoProducto.ChangeTracker.ChangeTrackingEnabled) TipoProducto.StartTracking();
            }
        }

        /// <summary>
        /// Same key-only pattern for CurvaTalles, setting IDCurvaTalles from the related object or
        /// null.
        /// </summary>
        private void FixupCurvaTalles(CurvaTalles previousValue)
        {
            if (IsDeserializing) return;
            if (CurvaTalles != null)
            {
                IDCurvaTalles = CurvaTalles.IDCurvaTalles;
            }
            else
            {
                IDCurvaTalles = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CurvaTalles") && ChangeTracker.OriginalValues["CurvaTalles"] == CurvaTalles)
                    ChangeTracker.OriginalValues.Remove("CurvaTalles");
                else
                    ChangeTracker.RecordOriginalValue("CurvaTalles", previousValue);
                if (CurvaTalles != null && !CurvaTalles.ChangeTracker.ChangeTrackingEnabled) CurvaTalles.StartTracking();
            }
        }

        /// <summary>
        /// Unlike the other collection handlers, this one sets no back-reference on ValorCategoria
        /// items and does nothing at all while tracking is off.
        /// </summary>
        private void FixupValoresCategoria(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With tracking disabled, additions and removals in this collection pass unrecorded
            // and the items are not started.
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (ValorCategoria item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    // The item is started before the addition is recorded, so it is already being
                    // tracked when it appears in the recorded additions.
                    ChangeTracker.RecordAdditionToCollectionProperties("ValoresCategoria", item);
                }
            if (e.OldItems != null)
                foreach (ValorCategoria item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("ValoresCategoria", item);
        }

        /// <summary>
        /// Keeps each SKU's Producto reference pointed at the collection that holds it;
        /// back-references are set even when tracking is off, recording happens only when it is on.
        /// </summary>
        private void FixupSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SKU item in e.NewItems)
                {
                    // Assigning through the SKU's Producto property ties the child to this product
                    // as soon as it is added to the list.
                    item.Producto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SKU item in e.OldItems)
                {
                    // The back-reference is cleared only if it still points here; if the SKU has
                    // already been reassigned to another product, that newer link is kept.
                    if (ReferenceEquals(item.Producto, this)) item.Producto = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUs", item);
                }
        }

        /// <summary>
        /// Same pattern as FixupSKUs for ProductoEmpresa children: set Producto on added items,
        /// clear it on removed ones still pointing here, record only while tracking.
        /// </summary>
        private void FixupProductosEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ProductoEmpresa item in e.NewItems)
                {
                    item.Producto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosEmpresa", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ProductoEmpresa item in e.OldItems)
                {
                    if (ReferenceEquals(item.Producto, this)) item.Producto = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ProductosEmpresa", item);
                }
        }

        /// <summary>
        /// Maintains the ProductoOrigen role; removing a row clears ProductoOrigen only when it
        /// still refers to this product.
        /// </summary>
        private void FixupProductosRelacionadosOrigen(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ProductoRelacionado item in e.NewItems)
                {
                    item.ProductoOrigen = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosRelacionadosOrigen", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ProductoRelacionado item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoOrigen, this)) item.ProductoOrigen = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ProductosRelacionadosOrigen", item);
                }
        }

        /// <summary>
        /// Maintains the ProductoDestino role; kept separate from the Origen handler so a row's two
        /// ends are set independently.
        /// </summary>
        private void FixupProductosRelacionadosDestino(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ProductoRelacionado item in e.NewItems)
                {
                    item.ProductoDestino = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ProductosRelacionadosDestino", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ProductoRelacionado item in e.OldItems)
                {
                    if (ReferenceEquals(item.ProductoDestino, this)) item.ProductoDestino = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ProductosRelacionadosDestino", item);
                }
        }

        /// <summary>
        /// Same child pattern for restrictions, keyed on their Producto member.
        /// </summary>
        private void FixupRestricciones(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ProductoRestriccion item in e.NewItems)
                {
                    item.Producto = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Restricciones", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ProductoRestriccion item in e.OldItems)
                {
                    if (ReferenceEquals(item.Producto, this)) item.Producto = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Restricciones", item);
                }
        }

        #endregion

        /// <summary>
        /// Does nothing here; being virtual, it can be overridden to add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must handle null to mean no unique
        /// keys are declared.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        /// <summary>
        /// Equality is delegated to IsEntityEqual rather than reference identity; GetHashCode below
        /// must stay consistent with whatever that method compares.
        /// </summary>
        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// Example: ID 42 gives hash 42; an unsaved product with ID 0 falls back to the object
        /// hash. Because the result changes once the key is assigned, the key should not change
        /// while the instance sits in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// Gives the empty string when no Temporada object is loaded, even if IDTemporada holds a
         /// value.
         /// </summary>
         public string TemporadaString { get { return Temporada != null ? Temporada.Nombre : ""; } }

        /// <summary>
        /// Typed view over tTemporalidad; the casts do not check that the integer is a defined
        /// TemporalidadProducto member, and setting it runs the tracked tTemporalidad setter.
        /// </summary>
        public TemporalidadProducto Temporalidad
        {
            get { return (TemporalidadProducto)tTemporalidad; }
            set { tTemporalidad = (int)value; }
        }
    }
}

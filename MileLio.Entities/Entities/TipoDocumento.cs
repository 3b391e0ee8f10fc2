/*
 * TipoDocumento is a tracked, serializable entity holding a key, audit fields, boolean flags,
 * printing counts, codes stored as ints, and two references, TipoMovimientoCaja and ImagenMenu.
 * Scalar setters record the old value, store the new one and request Modified unless the object is
 * Added or Deleted. Each reference is kept in step with its nullable foreign key. Setting the
 * reference copies its key or nulls the key, and setting a key that no longer matches drops the
 * reference. ImagenMenu also updates Imagen.TiposDocumento, removing this object from the old
 * image and adding it to the new one. Tipo, ModoImpresion, Modo and CondicionIVA cast the stored
 * ints to and from enums.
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
    public partial class TipoDocumento : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and the name properties resolve to IDTipoDocumento, so generic code can reach the key
        /// by value or by name.
        /// </summary>
        public long ID { get { return _iDTipoDocumento; } }
        public static string StaticIDPropertyName { get { return "IDTipoDocumento"; } }
        public string IDPropertyName { get { return "IDTipoDocumento"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        /// <summary>
        /// Key field; the setter below guards it and records no original value.
        /// </summary>
        private long _iDTipoDocumento;
        [DataMember]
        public long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    // With tracking on, only an Added object may take a new key; otherwise
                    // InvalidOperationException is thrown. With tracking off the key is set
                    // freely.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTipoDocumento' is part of the object's key and cannot be changed.");
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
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
                    // Like every non-key scalar setter here, the old value goes to the tracker
                    // before the field is overwritten.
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

        private bool _esDevolucion;
        [DataMember]
        public bool EsDevolucion
        {
            get { return _esDevolucion; }
            set
            {
                if (_esDevolucion != value)
                {
                    // A plain flag: nothing else in this class reads it.
                    ChangeTracker.RecordOriginalValue("EsDevolucion", _esDevolucion);
                    _esDevolucion = value;
                    OnPropertyChanged("EsDevolucion");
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

        private bool _calculaImpuestos;
        [DataMember]
        public bool CalculaImpuestos
        {
            get { return _calculaImpuestos; }
            set
            {
                if (_calculaImpuestos != value)
                {
                    ChangeTracker.RecordOriginalValue("CalculaImpuestos", _calculaImpuestos);
                    _calculaImpuestos = value;
                    OnPropertyChanged("CalculaImpuestos");
                }
            }
        }

        /// <summary>
        /// No range check is applied, so zero or negative counts are stored as given.
        /// </summary>
        private int _cantViasImprimir;
        [DataMember]
        public int CantViasImprimir
        {
            get { return _cantViasImprimir; }
            set
            {
                if (_cantViasImprimir != value)
                {
                    ChangeTracker.RecordOriginalValue("CantViasImprimir", _cantViasImprimir);
                    _cantViasImprimir = value;
                    OnPropertyChanged("CantViasImprimir");
                }
            }
        }

        /// <summary>
        /// Strings are compared by value, so assigning equal text records nothing and raises no
        /// event.
        /// </summary>
        private string _textoVias;
        [DataMember]
        public string TextoVias
        {
            get { return _textoVias; }
            set
            {
                if (_textoVias != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoVias", _textoVias);
                    _textoVias = value;
                    OnPropertyChanged("TextoVias");
                }
            }
        }

        /// <summary>
        /// Stored as int and read as ModoTipoDocumento through Modo. The cast does not check that
        /// the number is a defined member.
        /// </summary>
        private int _tModo;
        [DataMember]
        public int tModo
        {
            get { return _tModo; }
            set
            {
                if (_tModo != value)
                {
                    ChangeTracker.RecordOriginalValue("tModo", _tModo);
                    _tModo = value;
                    OnPropertyChanged("tModo");
                }
            }
        }

        /// <summary>
        /// Read through ModoImpresion. Fiscal is true when it equals ModoImpresion.Fiscal, and
        /// Manual is true when it equals ModoImpresion.Disabled.
        /// </summary>
        private int _tModoImpresion;
        [DataMember]
        public int tModoImpresion
        {
            get { return _tModoImpresion; }
            set
            {
                if (_tModoImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("tModoImpresion", _tModoImpresion);
                    _tModoImpresion = value;
                    OnPropertyChanged("tModoImpresion");
                }
            }
        }

        /// <summary>
        /// Read and written as TipoDoc through Tipo, with an unchecked cast in both directions.
        /// </summary>
        private int _tTipo;
        [DataMember]
        public int tTipo
        {
            get { return _tTipo; }
            set
            {
                if (_tTipo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipo", _tTipo);
                    _tTipo = value;
                    OnPropertyChanged("tTipo");
                }
            }
        }

        /// <summary>
        /// Nullable key with no reference property in this class, so setting it never clears an
        /// object.
        /// </summary>
        private long? _iDTipoMovimientoStockEntrada;
        [DataMember]
        public long? IDTipoMovimientoStockEntrada
        {
            get { return _iDTipoMovimientoStockEntrada; }
            set
            {
                if (_iDTipoMovimientoStockEntrada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoStockEntrada", _iDTipoMovimientoStockEntrada);
                    _iDTipoMovimientoStockEntrada = value;
                    OnPropertyChanged("IDTipoMovimientoStockEntrada");
                }
            }
        }

        /// <summary>
        /// Nullable key handled like IDTipoMovimientoStockEntrada: no paired reference and no
        /// fixup.
        /// </summary>
        private long? _iDTipoMovimientoStockSalida;
        [DataMember]
        public long? IDTipoMovimientoStockSalida
        {
            get { return _iDTipoMovimientoStockSalida; }
            set
            {
                if (_iDTipoMovimientoStockSalida != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoStockSalida", _iDTipoMovimientoStockSalida);
                    _iDTipoMovimientoStockSalida = value;
                    OnPropertyChanged("IDTipoMovimientoStockSalida");
                }
            }
        }

        private bool _mueveStock;
        [DataMember]
        public bool MueveStock
        {
            get { return _mueveStock; }
            set
            {
                if (_mueveStock != value)
                {
                    ChangeTracker.RecordOriginalValue("MueveStock", _mueveStock);
                    _mueveStock = value;
                    OnPropertyChanged("MueveStock");
                }
            }
        }

        /// <summary>
        /// Stored as given; null and empty are both accepted.
        /// </summary>
        private string _prefijo;
        [DataMember]
        public string Prefijo
        {
            get { return _prefijo; }
            set
            {
                if (_prefijo != value)
                {
                    ChangeTracker.RecordOriginalValue("Prefijo", _prefijo);
                    _prefijo = value;
                    OnPropertyChanged("Prefijo");
                }
            }
        }

        /// <summary>
        /// Exposed as CondicionIVA through an int cast that performs no validation.
        /// </summary>
        private int _tCondicionIVA;
        [DataMember]
        public int tCondicionIVA
        {
            get { return _tCondicionIVA; }
            set
            {
                if (_tCondicionIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("tCondicionIVA", _tCondicionIVA);
                    _tCondicionIVA = value;
                    OnPropertyChanged("tCondicionIVA");
                }
            }
        }

        /// <summary>
        /// Zero makes ImpresionEnRollo true, meaning no per-form line limit. Any other value is
        /// stored unchecked.
        /// </summary>
        private int _cantLineasFormulario;
        [DataMember]
        public int CantLineasFormulario
        {
            get { return _cantLineasFormulario; }
            set
            {
                if (_cantLineasFormulario != value)
                {
                    ChangeTracker.RecordOriginalValue("CantLineasFormulario", _cantLineasFormulario);
                    _cantLineasFormulario = value;
                    OnPropertyChanged("CantLineasFormulario");
                }
            }
        }

        private bool _admiteCancelacion;
        [DataMember]
        public bool AdmiteCancelacion
        {
            get { return _admiteCancelacion; }
            set
            {
                if (_admiteCancelacion != value)
                {
                    ChangeTracker.RecordOriginalValue("AdmiteCancelacion", _admiteCancelacion);
                    _admiteCancelacion = value;
                    OnPropertyChanged("AdmiteCancelacion");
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

        private bool _esContado;
        [DataMember]
        public bool EsContado
        {
            get { return _esContado; }
            set
            {
                if (_esContado != value)
                {
                    ChangeTracker.RecordOriginalValue("EsContado", _esContado);
                    _esContado = value;
                    OnPropertyChanged("EsContado");
                }
            }
        }

        private bool _generaAsiento;
        [DataMember]
        public bool GeneraAsiento
        {
            get { return _generaAsiento; }
            set
            {
                if (_generaAsiento != value)
                {
                    ChangeTracker.RecordOriginalValue("GeneraAsiento", _generaAsiento);
                    _generaAsiento = value;
                    OnPropertyChanged("GeneraAsiento");
                }
            }
        }

        /// <summary>
        /// Foreign key paired with TipoMovimientoCaja; FixupTipoMovimientoCaja writes it whenever
        /// the reference changes.
        /// </summary>
        private long? _iDTipoMovimientoCaja;
        [DataMember]
        public long? IDTipoMovimientoCaja
        {
            get { return _iDTipoMovimientoCaja; }
            set
            {
                if (_iDTipoMovimientoCaja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoMovimientoCaja", _iDTipoMovimientoCaja);
                    // A loaded TipoMovimientoCaja with a different key is dropped. Assigning null
                    // also drops it, because a key compared with null is unequal. The fixup then
                    // sets this key to null through this same setter before the outer call stores
                    // the new value.
                    if (!IsDeserializing && TipoMovimientoCaja != null && TipoMovimientoCaja.IDTipoMovimientoCaja != value) TipoMovimientoCaja = null;
                    _iDTipoMovimientoCaja = value;
                    OnPropertyChanged("IDTipoMovimientoCaja");
                }
            }
        }

        /// <summary>
        /// Foreign key paired with ImagenMenu and compared against Imagen.IDImagen.
        /// </summary>
        private long? _iDImagenMenu;
        [DataMember]
        public long? IDImagenMenu
        {
            get { return _iDImagenMenu; }
            set
            {
                if (_iDImagenMenu != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenMenu", _iDImagenMenu);
                    // Example: with ImagenMenu.IDImagen 4, assigning 9 first records 4, then sets
                    // ImagenMenu to null. That fixup removes this object from the image's
                    // TiposDocumento and sets IDImagenMenu to null through this setter, raising a
                    // change for null. Control then returns here, where 9 is stored and a second
                    // change is raised.
                    if (!IsDeserializing && ImagenMenu != null && ImagenMenu.IDImagen != value) ImagenMenu = null;
                    _iDImagenMenu = value;
                    OnPropertyChanged("IDImagenMenu");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// Reference paired with IDTipoMovimientoCaja; unlike ImagenMenu, no inverse collection is
        /// updated for it.
        /// </summary>
        private TipoMovimientoCaja _tipoMovimientoCaja;
        [DataMember]
        public TipoMovimientoCaja TipoMovimientoCaja
        {
            get { return _tipoMovimientoCaja; }
            set
            {
                // Compared by reference, so a different instance of the same record still runs the
                // fixup.
                if (!ReferenceEquals(_tipoMovimientoCaja, value))
                {
                    var previousValue = _tipoMovimientoCaja;
                    _tipoMovimientoCaja = value;
                    // The fixup runs before the notification, so IDTipoMovimientoCaja is already
                    // updated when listeners are told.
                    FixupTipoMovimientoCaja(previousValue);
                    OnNavigationPropertyChanged("TipoMovimientoCaja");
                }
            }
        }

        /// <summary>
        /// Reference paired with IDImagenMenu; its fixup also maintains Imagen.TiposDocumento.
        /// </summary>
        private Imagen _imagenMenu;
        [DataMember]
        public Imagen ImagenMenu
        {
            get { return _imagenMenu; }
            set
            {
                // Reference comparison: reassigning the same instance does nothing, so the
                // collection is not touched.
                if (!ReferenceEquals(_imagenMenu, value))
                {
                    var previousValue = _imagenMenu;
                    _imagenMenu = value;
                    // The fixup updates the image collections and the key before PropertyChanged
                    // fires for ImagenMenu.
                    FixupImagenMenu(previousValue);
                    OnNavigationPropertyChanged("ImagenMenu");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are; Unchanged and Modified become Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Raises the event only; tracker state changes through the foreign-key setters that
            // the fixups call.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation; handlers are stored in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazily created and hooked to HandleObjectStateChanging, so deletion can release
                // both references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the ObjectStateChanging subscription from the outgoing tracker to the
                // incoming one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While set, the fixups return at once and the foreign-key setters keep their
            // references.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is enabled once every member has been read.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a change to Deleted reacts, by releasing both references.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Runs both fixups. Both keys become null, this object leaves the old image's
            // TiposDocumento, and the old references are recorded while tracking is on.
            TipoMovimientoCaja = null;
            ImagenMenu = null;
        }

        #endregion
        #region Association Fixup

        private void FixupTipoMovimientoCaja(TipoMovimientoCaja previousValue)
        {
            // During deserialization, keys and references keep the values read from the stream.
            if (IsDeserializing) return;
            if (TipoMovimientoCaja != null)
            {
                // The key setter sees a matching key and keeps the reference.
                IDTipoMovimientoCaja = TipoMovimientoCaja.IDTipoMovimientoCaja;
            }
            else
            {
                // Unlike TerminoPagoEmpresa, a null reference here also nulls the nullable key.
                IDTipoMovimientoCaja = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds the new reference as the original, the reference is
                // back at its starting value and the entry is removed. Otherwise the replaced
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoMovimientoCaja") && ChangeTracker.OriginalValues["TipoMovimientoCaja"] == TipoMovimientoCaja)
                    ChangeTracker.OriginalValues.Remove("TipoMovimientoCaja");
                else
                    ChangeTracker.RecordOriginalValue("TipoMovimientoCaja", previousValue);
                // A newly attached TipoMovimientoCaja that is not yet tracking gets StartTracking.
                if (TipoMovimientoCaja != null && !TipoMovimientoCaja.ChangeTracker.ChangeTrackingEnabled) TipoMovimientoCaja.StartTracking();
            }
        }

        private void FixupImagenMenu(Imagen previousValue)
        {
            if (IsDeserializing) return;
            // The old image stops listing this object, so Imagen.TiposDocumento stays consistent
            // with the reference.
            if (previousValue != null && previousValue.TiposDocumento.Contains(this)) previousValue.TiposDocumento.Remove(this);
            if (ImagenMenu != null)
            {
                // The Contains check keeps this object from being listed twice in the new image's
                // collection.
                if (!ImagenMenu.TiposDocumento.Contains(this)) ImagenMenu.TiposDocumento.Add(this);
                // The key is copied after the collection update, so the IDImagenMenu setter finds
                // a matching key and keeps the reference.
                IDImagenMenu = ImagenMenu.IDImagen;
            }
            else
            {
                IDImagenMenu = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same original-value rule as the other references: A to B records A, and B back
                // to A removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenMenu") && ChangeTracker.OriginalValues["ImagenMenu"] == ImagenMenu)
                    ChangeTracker.OriginalValues.Remove("ImagenMenu");
                else
                    ChangeTracker.RecordOriginalValue("ImagenMenu", previousValue);
                // A newly attached image that is not yet tracking gets StartTracking, so edits to
                // it are tracked too.
                if (ImagenMenu != null && !ImagenMenu.ChangeTracker.ChangeTrackingEnabled) ImagenMenu.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Null rather than an empty list; callers must test for it.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive IDTipoDocumento is the hash; 0 or below uses the object-based hash, so
            // the hash changes once a positive key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        /// <summary>
        /// Setting Tipo goes through the tTipo setter, so the change is recorded and the state is
        /// updated like any scalar edit.
        /// </summary>
        public TipoDoc Tipo
        {
            get { return (TipoDoc)tTipo; }
            set { tTipo = (int)value; }
        }

        /// <summary>
        /// Casts tModoImpresion both ways without validation; writes are tracked through the
        /// tModoImpresion setter.
        /// </summary>
        public ModoImpresion ModoImpresion
        {
            get { return (ModoImpresion)tModoImpresion; }
            set { tModoImpresion = (int)value; }
        }
    }
}

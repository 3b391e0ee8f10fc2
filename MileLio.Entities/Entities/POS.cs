/*
 * Holds a point-of-sale record as a self-tracking entity with one required reference, Sucursal,
 * and four optional ones: CajaAcumula, MonedaFacturacionDefault, TipoDocumentoFacturacionDefault
 * and ImagenFondo. Scalar setters record originals and mark the entity Modified. Each navigation
 * setter stores the new reference and then runs a fixup. The fixup updates the inverse collection
 * where there is one and copies the key, or nulls it for optional references. It also keeps
 * original-value entries in step. Foreign-key setters clear a contradicting reference, which
 * re-enters the fixups. Deserialization pauses all of this, and a move to Deleted clears all five
 * references.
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
    public partial class POS : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// The name strings must equal the key property name, IDPOS, for code that looks the key up
        /// by name.
        /// </summary>
        public long ID { get { return _iDPOS; } }
        public static string StaticIDPropertyName { get { return "IDPOS"; } }
        public string IDPropertyName { get { return "IDPOS"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPOS;
        [DataMember]
        public long IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    // A tracked entity may change its key only while Added; every other state
                    // throws, and the key change is not recorded as an original value.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPOS' is part of the object's key and cannot be changed.");
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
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
                    // The old value is recorded before assignment; the equality guard above means
                    // identical assignments neither record nor notify.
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
                    // DateTime equality compares ticks only, so the same instant with a different
                    // Kind is not treated as a change.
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

        private int _numero;
        [DataMember]
        public int Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }

        private long _iDSucursal;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    // A loaded Sucursal whose IDSucursal differs is dropped first, and
                    // FixupSucursal removes this POS from its POSs. Because Sucursal is required,
                    // that fixup leaves IDSucursal alone and the new value is simply stored.
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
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

        private long? _iDCajaAcumula;
        [DataMember]
        public long? IDCajaAcumula
        {
            get { return _iDCajaAcumula; }
            set
            {
                if (_iDCajaAcumula != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCajaAcumula", _iDCajaAcumula);
                    // Clearing a mismatched CajaAcumula re-enters this setter, because
                    // FixupCajaAcumula sets IDCajaAcumula to null. Only afterwards is the
                    // requested value stored. Changing 5 to 7 passes through null on the way: it
                    // records the original value twice and raises two IDCajaAcumula change events.
                    if (!IsDeserializing && CajaAcumula != null && CajaAcumula.IDCaja != value) CajaAcumula = null;
                    _iDCajaAcumula = value;
                    OnPropertyChanged("IDCajaAcumula");
                }
            }
        }

        private int? _numeroFiscal;
        [DataMember]
        public int? NumeroFiscal
        {
            get { return _numeroFiscal; }
            set
            {
                if (_numeroFiscal != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroFiscal", _numeroFiscal);
                    _numeroFiscal = value;
                    OnPropertyChanged("NumeroFiscal");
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
                // String inequality is by value, so null and an empty string count as different
                // and a change between them is recorded.
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        private bool _esFijo;
        [DataMember]
        public bool EsFijo
        {
            get { return _esFijo; }
            set
            {
                if (_esFijo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsFijo", _esFijo);
                    _esFijo = value;
                    OnPropertyChanged("EsFijo");
                }
            }
        }

        private bool _puedeCerrarVta;
        [DataMember]
        public bool PuedeCerrarVta
        {
            get { return _puedeCerrarVta; }
            set
            {
                if (_puedeCerrarVta != value)
                {
                    ChangeTracker.RecordOriginalValue("PuedeCerrarVta", _puedeCerrarVta);
                    _puedeCerrarVta = value;
                    OnPropertyChanged("PuedeCerrarVta");
                }
            }
        }

        private long? _iDMonedaFacturacionDefault;
        [DataMember]
        public long? IDMonedaFacturacionDefault
        {
            get { return _iDMonedaFacturacionDefault; }
            set
            {
                if (_iDMonedaFacturacionDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMonedaFacturacionDefault", _iDMonedaFacturacionDefault);
                    // Works like IDCajaAcumula: clearing a mismatched MonedaFacturacionDefault
                    // nulls this key through the fixup before the new value is stored.
                    if (!IsDeserializing && MonedaFacturacionDefault != null && MonedaFacturacionDefault.IDMoneda != value) MonedaFacturacionDefault = null;
                    _iDMonedaFacturacionDefault = value;
                    OnPropertyChanged("IDMonedaFacturacionDefault");
                }
            }
        }

        private long? _iDTipoDocumentoFacturacionDefault;
        [DataMember]
        public long? IDTipoDocumentoFacturacionDefault
        {
            get { return _iDTipoDocumentoFacturacionDefault; }
            set
            {
                if (_iDTipoDocumentoFacturacionDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumentoFacturacionDefault", _iDTipoDocumentoFacturacionDefault);
                    // Same nested clearing as the other optional keys: the fixup nulls the key,
                    // then the requested value is written.
                    if (!IsDeserializing && TipoDocumentoFacturacionDefault != null && TipoDocumentoFacturacionDefault.IDTipoDocumento != value) TipoDocumentoFacturacionDefault = null;
                    _iDTipoDocumentoFacturacionDefault = value;
                    OnPropertyChanged("IDTipoDocumentoFacturacionDefault");
                }
            }
        }

        private long? _iDImagenFondo;
        [DataMember]
        public long? IDImagenFondo
        {
            get { return _iDImagenFondo; }
            set
            {
                if (_iDImagenFondo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenFondo", _iDImagenFondo);
                    // Clearing a mismatched ImagenFondo also removes this POS from that image's
                    // POSsImgFondo collection.
                    if (!IsDeserializing && ImagenFondo != null && ImagenFondo.IDImagen != value) ImagenFondo = null;
                    _iDImagenFondo = value;
                    OnPropertyChanged("IDImagenFondo");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Sucursal _sucursal;
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    // The reference is stored before FixupSucursal so the key copy in the fixup
                    // matches it and is not cleared. ReferenceEquals turns a repeated assignment
                    // of the same object into a no-op.
                    var previousValue = _sucursal;
                    _sucursal = value;
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        private Caja _cajaAcumula;
        [DataMember]
        public Caja CajaAcumula
        {
            get { return _cajaAcumula; }
            set
            {
                if (!ReferenceEquals(_cajaAcumula, value))
                {
                    // The field is set first; by the time the nested key setter runs, CajaAcumula
                    // is already the new value, so the key setter does not clear it.
                    var previousValue = _cajaAcumula;
                    _cajaAcumula = value;
                    FixupCajaAcumula(previousValue);
                    OnNavigationPropertyChanged("CajaAcumula");
                }
            }
        }

        private Moneda _monedaFacturacionDefault;
        [DataMember]
        public Moneda MonedaFacturacionDefault
        {
            get { return _monedaFacturacionDefault; }
            set
            {
                if (!ReferenceEquals(_monedaFacturacionDefault, value))
                {
                    var previousValue = _monedaFacturacionDefault;
                    _monedaFacturacionDefault = value;
                    FixupMonedaFacturacionDefault(previousValue);
                    OnNavigationPropertyChanged("MonedaFacturacionDefault");
                }
            }
        }

        private TipoDocumento _tipoDocumentoFacturacionDefault;
        [DataMember]
        public TipoDocumento TipoDocumentoFacturacionDefault
        {
            get { return _tipoDocumentoFacturacionDefault; }
            set
            {
                if (!ReferenceEquals(_tipoDocumentoFacturacionDefault, value))
                {
                    var previousValue = _tipoDocumentoFacturacionDefault;
                    _tipoDocumentoFacturacionDefault = value;
                    FixupTipoDocumentoFacturacionDefault(previousValue);
                    OnNavigationPropertyChanged("TipoDocumentoFacturacionDefault");
                }
            }
        }

        private Imagen _imagenFondo;
        [DataMember]
        public Imagen ImagenFondo
        {
            get { return _imagenFondo; }
            set
            {
                if (!ReferenceEquals(_imagenFondo, value))
                {
                    var previousValue = _imagenFondo;
                    _imagenFondo = value;
                    FixupImagenFondo(previousValue);
                    OnNavigationPropertyChanged("ImagenFondo");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Unchanged or Modified entities become Modified on any scalar change; Added and
            // Deleted stay as they are, and navigation changes do not touch the state.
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
                    // A tracker is created on first access and subscribed to state changes right
                    // away.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing the previous tracker keeps it from clearing this POS's references
                // after a replacement.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While set, fixups return immediately and key setters skip reference clearing, so
            // serialized keys and references are restored exactly as received.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Every deserialized POS resumes with tracking enabled.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers clearing of the references.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup, removing this POS from the Sucursal, CajaAcumula and
            // ImagenFondo collections and nulling the optional keys. IDSucursal keeps its value.
            Sucursal = null;
            CajaAcumula = null;
            MonedaFacturacionDefault = null;
            TipoDocumentoFacturacionDefault = null;
            ImagenFondo = null;
        }

        #endregion
        #region Association Fixup

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            // Removal from the old collection comes first, so the POS is never listed under two
            // branches.
            if (previousValue != null && previousValue.POSs.Contains(this)) previousValue.POSs.Remove(this);
            if (Sucursal != null)
            {
                if (!Sucursal.POSs.Contains(this)) Sucursal.POSs.Add(this);
                // Only a non-null Sucursal updates the key; setting it to null leaves IDSucursal
                // unchanged.
                IDSucursal = Sucursal.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the stored original reference deletes the entry, otherwise the
                // previous one is recorded: A to B records A, and B back to A removes it. A new
                // Sucursal not yet tracking is started.
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        private void FixupCajaAcumula(Caja previousValue)
        {
            if (IsDeserializing) return;
            // The CajaAcumula side is kept in sync through its POSs collection, with Contains
            // checks against duplicates.
            if (previousValue != null && previousValue.POSs.Contains(this)) previousValue.POSs.Remove(this);
            if (CajaAcumula != null)
            {
                if (!CajaAcumula.POSs.Contains(this)) CajaAcumula.POSs.Add(this);
                IDCajaAcumula = CajaAcumula.IDCaja;
            }
            else
            {
                // Because this reference is optional, clearing it also nulls IDCajaAcumula, so the
                // key follows the reference in both directions.
                IDCajaAcumula = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("CajaAcumula") && ChangeTracker.OriginalValues["CajaAcumula"] == CajaAcumula)
                    ChangeTracker.OriginalValues.Remove("CajaAcumula");
                else
                    ChangeTracker.RecordOriginalValue("CajaAcumula", previousValue);
                if (CajaAcumula != null && !CajaAcumula.ChangeTracker.ChangeTrackingEnabled) CajaAcumula.StartTracking();
            }
        }

        private void FixupMonedaFacturacionDefault(Moneda previousValue)
        {
            if (IsDeserializing) return;
            // No inverse collection exists for Moneda here; only the key is copied, or nulled when
            // the reference is cleared.
            if (MonedaFacturacionDefault != null)
            {
                IDMonedaFacturacionDefault = MonedaFacturacionDefault.IDMoneda;
            }
            else
            {
                IDMonedaFacturacionDefault = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MonedaFacturacionDefault") && ChangeTracker.OriginalValues["MonedaFacturacionDefault"] == MonedaFacturacionDefault)
                    ChangeTracker.OriginalValues.Remove("MonedaFacturacionDefault");
                else
                    ChangeTracker.RecordOriginalValue("MonedaFacturacionDefault", previousValue);
                if (MonedaFacturacionDefault != null && !MonedaFacturacionDefault.ChangeTracker.ChangeTrackingEnabled) MonedaFacturacionDefault.StartTracking();
            }
        }

        private void FixupTipoDocumentoFacturacionDefault(TipoDocumento previousValue)
        {
            if (IsDeserializing) return;
            // As with the default currency, only the key is synced, with null when the reference
            // is cleared.
            if (TipoDocumentoFacturacionDefault != null)
            {
                IDTipoDocumentoFacturacionDefault = TipoDocumentoFacturacionDefault.IDTipoDocumento;
            }
            else
            {
                IDTipoDocumentoFacturacionDefault = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumentoFacturacionDefault") && ChangeTracker.OriginalValues["TipoDocumentoFacturacionDefault"] == TipoDocumentoFacturacionDefault)
                    ChangeTracker.OriginalValues.Remove("TipoDocumentoFacturacionDefault");
                else
                    ChangeTracker.RecordOriginalValue("TipoDocumentoFacturacionDefault", previousValue);
                if (TipoDocumentoFacturacionDefault != null && !TipoDocumentoFacturacionDefault.ChangeTracker.ChangeTrackingEnabled) TipoDocumentoFacturacionDefault.StartTracking();
            }
        }

        private void FixupImagenFondo(Imagen previousValue)
        {
            if (IsDeserializing) return;
            // The image side uses POSsImgFondo, not POSs; the POS is taken from the old image's
            // collection before joining the new one.
            if (previousValue != null && previousValue.POSsImgFondo.Contains(this)) previousValue.POSsImgFondo.Remove(this);
            if (ImagenFondo != null)
            {
                if (!ImagenFondo.POSsImgFondo.Contains(this)) ImagenFondo.POSsImgFondo.Add(this);
                IDImagenFondo = ImagenFondo.IDImagen;
            }
            else
            {
                IDImagenFondo = null;
            }
            // Original-value bookkeeping matches the other fixups: reverting removes the entry,
            // any other change records the previous image.
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenFondo") && ChangeTracker.OriginalValues["ImagenFondo"] == ImagenFondo)
                    ChangeTracker.OriginalValues.Remove("ImagenFondo");
                else
                    ChangeTracker.RecordOriginalValue("ImagenFondo", previousValue);
                if (ImagenFondo != null && !ImagenFondo.ChangeTracker.ChangeTrackingEnabled) ImagenFondo.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list when asked for unique keys.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to IsEntityEqual.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive IDPOS hashes as its int cast: 12 gives 12, and a key beyond int.MaxValue
            // wraps in the default unchecked context. Key 0 uses the reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Forms the abstract base of the document entities, with Factura, Remito, Pedido, Vale and
 * HojaRuta registered as known types. It holds audit, numbering and ownership fields, references
 * to currency, document type, tax, company, branch, POS and a following document, and two child
 * collections. Scalar setters record original values in the ChangeTracker and mark the entity
 * Modified. Foreign-key setters also drop a loaded reference whose key no longer matches.
 * Reference setters run a Fixup method that copies the referenced key into the foreign-key
 * property, records or cancels the original reference and starts tracking on the new target, and
 * collection events do the same for child items, pointing them back at this document. Every fixup
 * is skipped while IsDeserializing is true, and tracking is switched on once deserialization ends.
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
    [KnownType(typeof(Factura))]
    [KnownType(typeof(Remito))]
    [KnownType(typeof(Pedido))]
    [KnownType(typeof(Vale))]
    [KnownType(typeof(HojaRuta))]
    public abstract partial class Documento : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID mirrors the IDDocumento field as read-only for generic code, and the name properties
        /// report "IDDocumento" as a single-column key.
        /// </summary>
        public long ID { get { return _iDDocumento; } }
        public static string StaticIDPropertyName { get { return "IDDocumento"; } }
        public string IDPropertyName { get { return "IDDocumento"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDDocumento;
        [DataMember]
        public long IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    // The key can change only while tracking is off or the document is Added. For
                    // example, once a saved document is tracked as Unchanged, writing a new
                    // IDDocumento throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDocumento' is part of the object's key and cannot be changed.");
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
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

        private DateTime _fechaDocumento;
        [DataMember]
        public DateTime FechaDocumento
        {
            get { return _fechaDocumento; }
            set
            {
                if (_fechaDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaDocumento", _fechaDocumento);
                    _fechaDocumento = value;
                    OnPropertyChanged("FechaDocumento");
                }
            }
        }

        private DateTime? _fechaImpresion;
        [DataMember]
        public DateTime? FechaImpresion
        {
            get { return _fechaImpresion; }
            set
            {
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }

        private long? _iDMoneda;
        [DataMember]
        public long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // A loaded Moneda whose IDMoneda differs from the new value is dropped, so the
                    // reference and the key cannot disagree. With Moneda 5 attached, setting 7
                    // records 5 and sets Moneda to null. FixupMoneda then sets IDMoneda to null,
                    // which re-enters this setter while the field still holds 5 and stores null.
                    // On return, the outer setter stores 7. Setting 5 again keeps the reference.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
                }
            }
        }

        private long _iDTipoDocumento;
        [DataMember]
        public long IDTipoDocumento
        {
            get { return _iDTipoDocumento; }
            set
            {
                if (_iDTipoDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoDocumento", _iDTipoDocumento);
                    // The document type follows the same pairing. FixupTipoDocumento does not
                    // write the key when the reference becomes null, so the nested call seen for
                    // IDMoneda does not happen here and the new value is simply stored.
                    if (!IsDeserializing && TipoDocumento != null && TipoDocumento.IDTipoDocumento != value) TipoDocumento = null;
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
                }
            }
        }

        private long _numeroInterno;
        [DataMember]
        public long NumeroInterno
        {
            get { return _numeroInterno; }
            set
            {
                if (_numeroInterno != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroInterno", _numeroInterno);
                    _numeroInterno = value;
                    OnPropertyChanged("NumeroInterno");
                }
            }
        }

        private string _serieInterna;
        [DataMember]
        public string SerieInterna
        {
            get { return _serieInterna; }
            set
            {
                if (_serieInterna != value)
                {
                    ChangeTracker.RecordOriginalValue("SerieInterna", _serieInterna);
                    _serieInterna = value;
                    OnPropertyChanged("SerieInterna");
                }
            }
        }

        private string _versionApp;
        [DataMember]
        public string VersionApp
        {
            get { return _versionApp; }
            set
            {
                if (_versionApp != value)
                {
                    ChangeTracker.RecordOriginalValue("VersionApp", _versionApp);
                    _versionApp = value;
                    OnPropertyChanged("VersionApp");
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

        private long _iDEmpresa;
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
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
                    if (!IsDeserializing && Sucursal != null && Sucursal.IDSucursal != value) Sucursal = null;
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long? _iDPOS;
        [DataMember]
        public long? IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    if (!IsDeserializing && POS != null && POS.IDPOS != value) POS = null;
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }

        private DateTime? _ultimaReimpresion;
        [DataMember]
        public DateTime? UltimaReimpresion
        {
            get { return _ultimaReimpresion; }
            set
            {
                if (_ultimaReimpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("UltimaReimpresion", _ultimaReimpresion);
                    _ultimaReimpresion = value;
                    OnPropertyChanged("UltimaReimpresion");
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
                if (_dato4 != value)
                {
                    ChangeTracker.RecordOriginalValue("Dato4", _dato4);
                    _dato4 = value;
                    OnPropertyChanged("Dato4");
                }
            }
        }

        private bool _renumerando;
        [DataMember]
        public bool Renumerando
        {
            get { return _renumerando; }
            set
            {
                if (_renumerando != value)
                {
                    ChangeTracker.RecordOriginalValue("Renumerando", _renumerando);
                    _renumerando = value;
                    OnPropertyChanged("Renumerando");
                }
            }
        }

        private long? _iDProximaHoja;
        [DataMember]
        public long? IDProximaHoja
        {
            get { return _iDProximaHoja; }
            set
            {
                if (_iDProximaHoja != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProximaHoja", _iDProximaHoja);
                    // ProximaHoja is itself a Documento, so its key is compared through
                    // IDDocumento, and it may be any document subclass.
                    if (!IsDeserializing && ProximaHoja != null && ProximaHoja.IDDocumento != value) ProximaHoja = null;
                    _iDProximaHoja = value;
                    OnPropertyChanged("IDProximaHoja");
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
                    if (!IsDeserializing && ImpuestoIVA != null && ImpuestoIVA.IDImpuesto != value) ImpuestoIVA = null;
                    _iDImpuestoIVA = value;
                    OnPropertyChanged("IDImpuestoIVA");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                // Reference equality decides whether anything changed. A different instance with
                // the same key still runs fixup, while reassigning the same instance does nothing.
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    // The field is stored before fixup so that FixupMoneda reads the new reference
                    // through the property, and previousValue lets it record what was replaced.
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
                }
            }
        }

        private TipoDocumento _tipoDocumento;
        [DataMember]
        public TipoDocumento TipoDocumento
        {
            get { return _tipoDocumento; }
            set
            {
                if (!ReferenceEquals(_tipoDocumento, value))
                {
                    var previousValue = _tipoDocumento;
                    _tipoDocumento = value;
                    FixupTipoDocumento(previousValue);
                    OnNavigationPropertyChanged("TipoDocumento");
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

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        private Sucursal _sucursal;
        [DataMember]
        public Sucursal Sucursal
        {
            get { return _sucursal; }
            set
            {
                if (!ReferenceEquals(_sucursal, value))
                {
                    var previousValue = _sucursal;
                    _sucursal = value;
                    FixupSucursal(previousValue);
                    OnNavigationPropertyChanged("Sucursal");
                }
            }
        }

        private POS _pOS;
        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                if (!ReferenceEquals(_pOS, value))
                {
                    var previousValue = _pOS;
                    _pOS = value;
                    FixupPOS(previousValue);
                    OnNavigationPropertyChanged("POS");
                }
            }
        }

        private Documento _proximaHoja;
        [DataMember]
        public Documento ProximaHoja
        {
            get { return _proximaHoja; }
            set
            {
                if (!ReferenceEquals(_proximaHoja, value))
                {
                    var previousValue = _proximaHoja;
                    _proximaHoja = value;
                    FixupProximaHoja(previousValue);
                    OnNavigationPropertyChanged("ProximaHoja");
                }
            }
        }

        private TrackableCollection<DocumentoFormulario> _formularios;
        [DataMember]
        public TrackableCollection<DocumentoFormulario> Formularios
        {
            get
            {
                // The collection is created on first read and subscribed to FixupFormularios, so
                // items added or removed through it pass through fixup.
                if (_formularios == null)
                {
                    _formularios = new TrackableCollection<DocumentoFormulario>();
                    _formularios.CollectionChanged += FixupFormularios;
                }
                return _formularios;
            }
            set
            {
                if (!ReferenceEquals(_formularios, value))
                {
                    // Replacing the whole collection is refused while tracking is on, unless the
                    // tracker's ManualPropertySet flag is raised. Otherwise items are added and
                    // removed one by one so that each change is recorded.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves from the old collection to the new one, so edits on the
                    // discarded collection no longer reach this document. No change notification
                    // is raised when ManualPropertySet is set.
                    if (_formularios != null) _formularios.CollectionChanged -= FixupFormularios;
                    _formularios = value;
                    if (_formularios != null) _formularios.CollectionChanged += FixupFormularios;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Formularios");
                }
            }
        }

        private TrackableCollection<ReimpresionDocumento> _reimpresionesDocumentos;
        [DataMember]
        public TrackableCollection<ReimpresionDocumento> ReimpresionesDocumentos
        {
            get
            {
                if (_reimpresionesDocumentos == null)
                {
                    _reimpresionesDocumentos = new TrackableCollection<ReimpresionDocumento>();
                    _reimpresionesDocumentos.CollectionChanged += FixupReimpresionesDocumentos;
                }
                return _reimpresionesDocumentos;
            }
            set
            {
                if (!ReferenceEquals(_reimpresionesDocumentos, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_reimpresionesDocumentos != null) _reimpresionesDocumentos.CollectionChanged -= FixupReimpresionesDocumentos;
                    _reimpresionesDocumentos = value;
                    if (_reimpresionesDocumentos != null) _reimpresionesDocumentos.CollectionChanged += FixupReimpresionesDocumentos;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ReimpresionesDocumentos");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A scalar change marks an Unchanged or Modified document as Modified, while Added and
        /// Deleted are kept. For example, setting FechaImpresion on a new document leaves it Added.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reference and collection changes only notify. The state changes only through the
        /// foreign-key setter that the fixup calls, and only if the key actually differs.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is explicit, so subscribing requires INotifyPropertyChanged; handlers are
        /// stored in _propertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily and wired to HandleObjectStateChanging, so moving
                // to Deleted always has a handler.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // On replacement, the deletion handler is moved to the new tracker so
                // ClearNavigationProperties still runs on deletion.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// While this is true, every Fixup method and the reference-mismatch checks in the
        /// foreign-key setters are skipped. Keys and references read from the stream therefore keep
        /// the values written, whatever order the members arrive in.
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
            // Tracking starts only after all members are read. From here on, fixups record
            // original values and start tracking on referenced entities.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a transition to Deleted clears references; other state changes pass through.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// Setting each reference to null runs its fixup. That nulls IDMoneda, IDImpuestoIVA, IDPOS
        /// and IDProximaHoja but leaves the non-nullable IDTipoDocumento, IDEmpresa and IDSucursal
        /// at their last values. Both child collections are then emptied.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Moneda = null;
            TipoDocumento = null;
            ImpuestoIVA = null;
            Empresa = null;
            Sucursal = null;
            POS = null;
            ProximaHoja = null;
            Formularios.Clear();
            ReimpresionesDocumentos.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupMoneda(Moneda previousValue)
        {
            // During deserialization, no key is copied and nothing is recorded.
            if (IsDeserializing) return;
            // The key follows the reference: attaching a Moneda with IDMoneda 3 sets IDMoneda to
            // 3, and removing the reference sets it to null.
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the instance stored as the original, the entry is
                // removed so the tracker no longer holds a change. For example, replacing A with B
                // records A, and setting A again removes the entry. The == here compares object
                // references.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                // A newly attached entity that is not yet tracked starts tracking, so later
                // changes to it are tracked too.
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        private void FixupTipoDocumento(TipoDocumento previousValue)
        {
            if (IsDeserializing) return;
            // Only a non-null reference writes the key. Clearing TipoDocumento keeps the previous
            // IDTipoDocumento because the key cannot be null.
            if (TipoDocumento != null)
            {
                IDTipoDocumento = TipoDocumento.IDTipoDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("TipoDocumento") && ChangeTracker.OriginalValues["TipoDocumento"] == TipoDocumento)
                    ChangeTracker.OriginalValues.Remove("TipoDocumento");
                else
                    ChangeTracker.RecordOriginalValue("TipoDocumento", previousValue);
                if (TipoDocumento != null && !TipoDocumento.ChangeTracker.ChangeTrackingEnabled) TipoDocumento.StartTracking();
            }
        }

        private void FixupImpuestoIVA(Impuesto previousValue)
        {
            if (IsDeserializing) return;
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

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            // As with TipoDocumento, a null Empresa leaves IDEmpresa unchanged, since the key is
            // non-nullable.
            if (Empresa != null)
            {
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        private void FixupSucursal(Sucursal previousValue)
        {
            if (IsDeserializing) return;
            if (Sucursal != null)
            {
                IDSucursal = Sucursal.IDSucursal;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Sucursal") && ChangeTracker.OriginalValues["Sucursal"] == Sucursal)
                    ChangeTracker.OriginalValues.Remove("Sucursal");
                else
                    ChangeTracker.RecordOriginalValue("Sucursal", previousValue);
                if (Sucursal != null && !Sucursal.ChangeTracker.ChangeTrackingEnabled) Sucursal.StartTracking();
            }
        }

        /// <summary>
        /// IDPOS is nullable, so unlike the Empresa and Sucursal fixups, a null POS also clears the
        /// key.
        /// </summary>
        private void FixupPOS(POS previousValue)
        {
            if (IsDeserializing) return;
            if (POS != null)
            {
                IDPOS = POS.IDPOS;
            }
            else
            {
                IDPOS = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("POS") && ChangeTracker.OriginalValues["POS"] == POS)
                    ChangeTracker.OriginalValues.Remove("POS");
                else
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled) POS.StartTracking();
            }
        }

        /// <summary>
        /// The key copied is whatever IDDocumento the target holds at this moment. A later change
        /// to the target's own key is not carried over here.
        /// </summary>
        private void FixupProximaHoja(Documento previousValue)
        {
            if (IsDeserializing) return;
            if (ProximaHoja != null)
            {
                IDProximaHoja = ProximaHoja.IDDocumento;
            }
            else
            {
                IDProximaHoja = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("ProximaHoja") && ChangeTracker.OriginalValues["ProximaHoja"] == ProximaHoja)
                    ChangeTracker.OriginalValues.Remove("ProximaHoja");
                else
                    ChangeTracker.RecordOriginalValue("ProximaHoja", previousValue);
                if (ProximaHoja != null && !ProximaHoja.ChangeTracker.ChangeTrackingEnabled) ProximaHoja.StartTracking();
            }
        }

        /// <summary>
        /// Keeps both sides of the child relation in step. Added items get their Documento set to
        /// this document and, under tracking, start tracking and are recorded as added; removed
        /// items are recorded as removed.
        /// </summary>
        private void FixupFormularios(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (DocumentoFormulario item in e.NewItems)
                {
                    // The back reference is set before the tracking check, so it is assigned even
                    // while tracking is off.
                    item.Documento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Formularios", item);
                    }
                }
            if (e.OldItems != null)
                foreach (DocumentoFormulario item in e.OldItems)
                {
                    // A removed item is detached only if it still points here, so an item already
                    // moved to another document keeps its new owner.
                    if (ReferenceEquals(item.Documento, this)) item.Documento = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Formularios", item);
                }
        }

        /// <summary>
        /// Handles reprint records the same way as FixupFormularios, recording them under
        /// "ReimpresionesDocumentos".
        /// </summary>
        private void FixupReimpresionesDocumentos(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ReimpresionDocumento item in e.NewItems)
                {
                    item.Documento = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ReimpresionesDocumentos", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ReimpresionDocumento item in e.OldItems)
                {
                    if (ReferenceEquals(item.Documento, this)) item.Documento = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ReimpresionesDocumentos", item);
                }
        }

        #endregion

        /// <summary>
        /// Performs no checks, so every document passes.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list; callers must treat null as "no unique keys".
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // An ID of 1234 hashes to 1234, and a document with ID 0 falls back to the reference
            // hash. The cast keeps only the low 32 bits of the long.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// Serie y número de un documento como se muestran: "A-123", o sólo "123" sin serie; vacío sin número.
         /// </summary>
         public static string GetSerieYNumero(string serie, long? numero)
         {
             // A null number yields an empty string, whatever the serie.
             if (numero == null) return "";
             // For example, serie "A" with 123 gives "A-123", and serie null or "" with 123 gives
             // "123"; the nullable long prints as its value when concatenated.
             return string.IsNullOrEmpty(serie) ? numero.ToString() : serie + "-" + numero;
         }
    }
}

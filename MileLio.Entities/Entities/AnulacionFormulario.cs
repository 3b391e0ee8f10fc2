/*
 * Stores a change-tracked row whose fields include the original pre-printed series and number, a
 * comment, a timestamp, optional ids for an opening cash count and a reprint reason, and audit
 * columns. It also holds three navigation references (POS, Formulario, MotivoReimpresionDocumento)
 * that are kept in step with their id columns in both directions. Assigning a reference runs its
 * Fixup method, which copies an id into the column and records the previous reference as an
 * original value. Changing an id column that no longer matches the loaded reference drops that
 * reference. Both directions are skipped while IsDeserializing is true, and the three references
 * are cleared when the tracker moves to Deleted.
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
    public partial class AnulacionFormulario : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDAnulacionFormulario; } }
        public static string StaticIDPropertyName { get { return "IDAnulacionFormulario"; } }
        public string IDPropertyName { get { return "IDAnulacionFormulario"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDAnulacionFormulario;
        [DataMember]
        public long IDAnulacionFormulario
        {
            get { return _iDAnulacionFormulario; }
            set
            {
                if (_iDAnulacionFormulario != value)
                {
                    // Key guard: with tracking on, only an Added entity may change its key;
                    // otherwise this throws before any state or event change.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDAnulacionFormulario' is part of the object's key and cannot be changed.");
                    _iDAnulacionFormulario = value;
                    OnPropertyChanged("IDAnulacionFormulario");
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

        private string _comentario;
        [DataMember]
        public string Comentario
        {
            get { return _comentario; }
            set
            {
                if (_comentario != value)
                {
                    ChangeTracker.RecordOriginalValue("Comentario", _comentario);
                    _comentario = value;
                    OnPropertyChanged("Comentario");
                }
            }
        }

        private DateTime _fechaHora;
        [DataMember]
        public DateTime FechaHora
        {
            get { return _fechaHora; }
            set
            {
                if (_fechaHora != value)
                {
                    // FechaHora compares by ticks, so reassigning the same instant is ignored.
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }

        private long? _iDFormulario;
        [DataMember]
        public long? IDFormulario
        {
            get { return _iDFormulario; }
            set
            {
                if (_iDFormulario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFormulario", _iDFormulario);
                    // Same guard as in IDPOS, applied to the loaded Formulario and its
                    // IDImpresora. It is skipped during deserialization.
                    if (!IsDeserializing && Formulario != null && Formulario.IDImpresora != value) Formulario = null;
                    _iDFormulario = value;
                    OnPropertyChanged("IDFormulario");
                }
            }
        }

        private long _iDPOS;
        [DataMember]
        public long IDPOS
        {
            get { return _iDPOS; }
            set
            {
                if (_iDPOS != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPOS", _iDPOS);
                    // Keeps reference and column consistent. If POS with IDPOS 7 is loaded and
                    // IDPOS is set to 9, POS becomes null first (FixupPOS then leaves IDPOS alone
                    // and records the old POS), and the field becomes 9. When FixupPOS itself
                    // writes IDPOS, the values match and the reference stays.
                    if (!IsDeserializing && POS != null && POS.IDPOS != value) POS = null;
                    _iDPOS = value;
                    OnPropertyChanged("IDPOS");
                }
            }
        }

        private long _numeroPreImpOriginal;
        [DataMember]
        public long NumeroPreImpOriginal
        {
            get { return _numeroPreImpOriginal; }
            set
            {
                if (_numeroPreImpOriginal != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImpOriginal", _numeroPreImpOriginal);
                    _numeroPreImpOriginal = value;
                    OnPropertyChanged("NumeroPreImpOriginal");
                }
            }
        }

        private string _seriePreImpOriginal;
        [DataMember]
        public string SeriePreImpOriginal
        {
            get { return _seriePreImpOriginal; }
            set
            {
                if (_seriePreImpOriginal != value)
                {
                    ChangeTracker.RecordOriginalValue("SeriePreImpOriginal", _seriePreImpOriginal);
                    _seriePreImpOriginal = value;
                    OnPropertyChanged("SeriePreImpOriginal");
                }
            }
        }

        private long? _iDArqueoApertura;
        [DataMember]
        public long? IDArqueoApertura
        {
            get { return _iDArqueoApertura; }
            set
            {
                if (_iDArqueoApertura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDArqueoApertura", _iDArqueoApertura);
                    // Plain column with no matching navigation property, so no reference needs to
                    // be dropped here.
                    _iDArqueoApertura = value;
                    OnPropertyChanged("IDArqueoApertura");
                }
            }
        }

        private long? _iDMotivoReimpresionDocumento;
        [DataMember]
        public long? IDMotivoReimpresionDocumento
        {
            get { return _iDMotivoReimpresionDocumento; }
            set
            {
                if (_iDMotivoReimpresionDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMotivoReimpresionDocumento", _iDMotivoReimpresionDocumento);
                    // Same guard for the reprint reason, compared against the loaded
                    // MotivoReimpresionDocumento's IDMotivoReimpDoc.
                    if (!IsDeserializing && MotivoReimpresionDocumento != null && MotivoReimpresionDocumento.IDMotivoReimpDoc != value) MotivoReimpresionDocumento = null;
                    _iDMotivoReimpresionDocumento = value;
                    OnPropertyChanged("IDMotivoReimpresionDocumento");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private POS _pOS;
        [DataMember]
        public POS POS
        {
            get { return _pOS; }
            set
            {
                // Reference comparison, not Equals: a different instance that IsEntityEqual would
                // call equal still counts as a change and runs the fixup.
                if (!ReferenceEquals(_pOS, value))
                {
                    var previousValue = _pOS;
                    _pOS = value;
                    // The field is written before the fixup so FixupPOS reads the new reference
                    // through POS, while previousValue carries the one it replaced.
                    FixupPOS(previousValue);
                    // Navigation changes raise PropertyChanged without touching the tracker state
                    // directly. The state moves only through the id-column setter that the fixup
                    // calls.
                    OnNavigationPropertyChanged("POS");
                }
            }
        }

        private FormularioNumerador _formulario;
        [DataMember]
        public FormularioNumerador Formulario
        {
            get { return _formulario; }
            set
            {
                if (!ReferenceEquals(_formulario, value))
                {
                    var previousValue = _formulario;
                    _formulario = value;
                    // The fixup may write IDFormulario, whose setter compares against the
                    // reference just stored and therefore keeps it.
                    FixupFormulario(previousValue);
                    OnNavigationPropertyChanged("Formulario");
                }
            }
        }

        private MotivoReimpresionDocumento _motivoReimpresionDocumento;
        [DataMember]
        public MotivoReimpresionDocumento MotivoReimpresionDocumento
        {
            get { return _motivoReimpresionDocumento; }
            set
            {
                if (!ReferenceEquals(_motivoReimpresionDocumento, value))
                {
                    var previousValue = _motivoReimpresionDocumento;
                    _motivoReimpresionDocumento = value;
                    // Same order as POS: store, fix up using the previous value, then notify.
                    FixupMotivoReimpresionDocumento(previousValue);
                    OnNavigationPropertyChanged("MotivoReimpresionDocumento");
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

        /// <summary>
        /// Runs when the tracker moves to Deleted. Each null assignment goes through its setter and
        /// fixup, so IDFormulario and IDMotivoReimpresionDocumento become null, and with tracking
        /// on the previous references are recorded as originals. IDPOS keeps its value.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            POS = null;
            Formulario = null;
            MotivoReimpresionDocumento = null;
        }

        #endregion
        #region Association Fixup

        private void FixupPOS(POS previousValue)
        {
            // During deserialization both the reference and its id arrive from the stream, so no
            // copying or recording is done.
            if (IsDeserializing) return;
            // Only a non-null POS writes IDPOS. For example, POS 7 on an Unchanged entity with
            // IDPOS 3 records 3, stores 7 and marks the entity Modified. Clearing POS leaves the
            // old id in place, unlike the other two fixups.
            if (POS != null)
            {
                IDPOS = POS.IDPOS;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Undo detection: if the recorded original for POS is the very reference now
                // assigned (A to B, then back to A), the entry is removed; otherwise the outgoing
                // reference is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("POS") && ChangeTracker.OriginalValues["POS"] == POS)
                    ChangeTracker.OriginalValues.Remove("POS");
                else
                    ChangeTracker.RecordOriginalValue("POS", previousValue);
                // A newly attached POS whose own tracking is off gets StartTracking called on it.
                if (POS != null && !POS.ChangeTracker.ChangeTrackingEnabled) POS.StartTracking();
            }
        }

        private void FixupFormulario(FormularioNumerador previousValue)
        {
            if (IsDeserializing) return;
            if (Formulario != null)
            {
                IDFormulario = Formulario.IDImpresora;
            }
            else
            {
                // Clearing Formulario also clears IDFormulario. The setter records the old id and
                // moves an Unchanged entity to Modified.
                IDFormulario = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo detection as for POS, keyed by "Formulario".
                if (ChangeTracker.OriginalValues.ContainsKey("Formulario") && ChangeTracker.OriginalValues["Formulario"] == Formulario)
                    ChangeTracker.OriginalValues.Remove("Formulario");
                else
                    ChangeTracker.RecordOriginalValue("Formulario", previousValue);
                if (Formulario != null && !Formulario.ChangeTracker.ChangeTrackingEnabled) Formulario.StartTracking();
            }
        }

        private void FixupMotivoReimpresionDocumento(MotivoReimpresionDocumento previousValue)
        {
            if (IsDeserializing) return;
            if (MotivoReimpresionDocumento != null)
            {
                // The reason's id is copied into the column, whose setter then finds a match and
                // keeps the reference.
                IDMotivoReimpresionDocumento = MotivoReimpresionDocumento.IDMotivoReimpDoc;
            }
            else
            {
                // Removing the reason nulls its column, so the row no longer points at a reason
                // once saved from this state.
                IDMotivoReimpresionDocumento = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("MotivoReimpresionDocumento") && ChangeTracker.OriginalValues["MotivoReimpresionDocumento"] == MotivoReimpresionDocumento)
                    ChangeTracker.OriginalValues.Remove("MotivoReimpresionDocumento");
                else
                    ChangeTracker.RecordOriginalValue("MotivoReimpresionDocumento", previousValue);
                // StartTracking is called only for a reason whose tracking is off, so an already
                // tracked one is left as is.
                if (MotivoReimpresionDocumento != null && !MotivoReimpresionDocumento.ChangeTracker.ChangeTrackingEnabled) MotivoReimpresionDocumento.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list when no unique constraints are declared.
            return null;
        }

        public override bool Equals(object o)
        {
            // Delegates to the IsEntityEqual extension method; the navigation setters still use
            // reference comparison.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive IDAnulacionFormulario is cast to int as the hash (ID 9 gives 9). Zero or
            // below uses the hash from object.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

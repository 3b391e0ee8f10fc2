/*
 * Holds one document-form record as a self-tracking entity that serializes by data contract. Its
 * fields are a document ID, a preprinted series and number, a copy number, a form ID, a
 * renumbering flag and audit fields. Each scalar setter ignores same-value writes, records the old
 * value in the shared ObjectChangeTracker, then calls OnPropertyChanged, which moves an unchanged
 * or modified entity to Modified and raises PropertyChanged. The two reference setters hand off to
 * fixup methods. These keep the foreign-key field, the Documento's Formularios collection and the
 * tracker's original values in step. While data-contract deserialization runs, IsDeserializing
 * turns fixup off, and the end-of-deserialization callback switches tracking on.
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
    public partial class DocumentoFormulario : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same backing field as IDDocumentoFormulario, so code working against the
        /// generic key gets the key value without knowing the property name.
        /// </summary>
        public long ID { get { return _iDDocumentoFormulario; } }
        /// <summary>
        /// The key property name is returned as a literal string both statically and per instance,
        /// and must match the DataMember property below.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDDocumentoFormulario"; } }
        public string IDPropertyName { get { return "IDDocumentoFormulario"; } }
        /// <summary>
        /// The key is a single column, so both flags return true.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDDocumentoFormulario;
        [DataMember]
        public long IDDocumentoFormulario
        {
            get { return _iDDocumentoFormulario; }
            set
            {
                if (_iDDocumentoFormulario != value)
                {
                    // Once tracking is on, the key may change only while the entity is still
                    // Added; any other state throws here. No original value is recorded for the
                    // key, unlike the other properties.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDocumentoFormulario' is part of the object's key and cannot be changed.");
                    _iDDocumentoFormulario = value;
                    OnPropertyChanged("IDDocumentoFormulario");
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
                    // The original value is recorded before the field is overwritten, since
                    // afterwards the old value is gone.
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
                // The lifted != treats null and a value as different and two nulls as equal, so
                // setting or clearing the modifier counts as a change but null to null does not.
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

        private long _iDDocumento;
        [DataMember]
        public long IDDocumento
        {
            get { return _iDDocumento; }
            set
            {
                if (_iDDocumento != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDocumento", _iDDocumento);
                    // Setting the key directly drops a loaded Documento whose own IDDocumento
                    // differs, so the reference does not keep pointing at another document. The
                    // check is skipped during deserialization because Documento may not be filled
                    // yet.
                    if (!IsDeserializing && Documento != null && Documento.IDDocumento != value) Documento = null;
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
                }
            }
        }

        private string _seriePreImp;
        [DataMember]
        public string SeriePreImp
        {
            get { return _seriePreImp; }
            set
            {
                // Strings compare by value, so assigning an equal string from another instance
                // records no change.
                if (_seriePreImp != value)
                {
                    ChangeTracker.RecordOriginalValue("SeriePreImp", _seriePreImp);
                    _seriePreImp = value;
                    OnPropertyChanged("SeriePreImp");
                }
            }
        }

        private long _numeroPreImp;
        [DataMember]
        public long NumeroPreImp
        {
            get { return _numeroPreImp; }
            set
            {
                if (_numeroPreImp != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImp", _numeroPreImp);
                    _numeroPreImp = value;
                    OnPropertyChanged("NumeroPreImp");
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
                    // Same guard as for IDDocumento, but the match is tested against the
                    // numerator's IDImpresora, the value FixupFormulario copies into IDFormulario,
                    // so a key set by fixup keeps the reference.
                    if (!IsDeserializing && Formulario != null && Formulario.IDImpresora != value) Formulario = null;
                    _iDFormulario = value;
                    OnPropertyChanged("IDFormulario");
                }
            }
        }

        private int _nroVia;
        [DataMember]
        public int NroVia
        {
            get { return _nroVia; }
            set
            {
                if (_nroVia != value)
                {
                    ChangeTracker.RecordOriginalValue("NroVia", _nroVia);
                    _nroVia = value;
                    OnPropertyChanged("NroVia");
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

        #endregion
        #region Navigation Properties

        private Documento _documento;
        [DataMember]
        public Documento Documento
        {
            get { return _documento; }
            set
            {
                // Compares references, not Equals, so assigning a different instance that compares
                // equal by key still runs fixup.
                if (!ReferenceEquals(_documento, value))
                {
                    var previousValue = _documento;
                    _documento = value;
                    // Fixup runs after the field is set, so it reads the new Documento through the
                    // property and receives the old one as an argument. Navigation changes raise
                    // PropertyChanged without marking the entity Modified; only a key change made
                    // by fixup does that.
                    FixupDocumento(previousValue);
                    OnNavigationPropertyChanged("Documento");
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
                    FixupFormulario(previousValue);
                    OnNavigationPropertyChanged("Formulario");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept as they are, so a new row stays an insert and a deleted
            // row stays a delete even if fields are touched afterwards. Any other state, including
            // Unchanged, becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so callers subscribe through
        /// INotifyPropertyChanged, while the private backing event lets the class raise it.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily on first access, so setters called before any
                // tracker is assigned still have one to record into. Its ObjectStateChanging event
                // is hooked so that a move to Deleted clears navigation properties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler is unhooked from the old tracker before the swap, so a replaced
                // tracker no longer clears this entity's references. Assigning null leaves no
                // tracker until the getter next creates one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        /// <summary>
        /// The serializer calls this before filling members. Setters then skip reference fixup and
        /// the key-versus-reference checks, because related members may not be filled yet.
        /// </summary>
        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // After members are filled, tracking is switched on, so a deserialized entity records
            // its later edits.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted clears references, detaching this row from its document and
            // numerator.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Documento = null;
            Formulario = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDocumento(Documento previousValue)
        {
            if (IsDeserializing) return;
            // The row is detached from the old document's collection first and then attached to
            // the new one. The Contains checks keep it from being added twice or removed when
            // absent.
            if (previousValue != null && previousValue.Formularios.Contains(this)) previousValue.Formularios.Remove(this);
            if (Documento != null)
            {
                if (!Documento.Formularios.Contains(this)) Documento.Formularios.Add(this);
                // Copies the document's key into IDDocumento, whose setter then finds Documento
                // matching and keeps the reference. Setting Documento to null leaves IDDocumento
                // at its last value, because that field is not nullable.
                IDDocumento = Documento.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference returns to the object stored as original, that entry is
                // removed; otherwise the previous reference is recorded. Example: changing A to B
                // records A, then changing B back to A finds A stored and removes the entry,
                // leaving no recorded change.
                if (ChangeTracker.OriginalValues.ContainsKey("Documento") && ChangeTracker.OriginalValues["Documento"] == Documento)
                    ChangeTracker.OriginalValues.Remove("Documento");
                else
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                // A newly attached document that is not yet tracked starts tracking, so its own
                // later changes are recorded too.
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled) Documento.StartTracking();
            }
        }

        private void FixupFormulario(FormularioNumerador previousValue)
        {
            if (IsDeserializing) return;
            if (Formulario != null)
            {
                // IDFormulario is filled from the numerator's IDImpresora. Clearing Formulario
                // sets it to null, which the nullable field allows.
                IDFormulario = Formulario.IDImpresora;
            }
            else
            {
                IDFormulario = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Formulario") && ChangeTracker.OriginalValues["Formulario"] == Formulario)
                    ChangeTracker.OriginalValues.Remove("Formulario");
                else
                    ChangeTracker.RecordOriginalValue("Formulario", previousValue);
                if (Formulario != null && !Formulario.ChangeTracker.ChangeTrackingEnabled) Formulario.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Performs no checks; the method is virtual, so a derived class can add them.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list, so callers must check for null before iterating.
        /// </summary>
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
            // Saved rows hash by key, and rows with ID 0 or below hash by reference. Example: ID
            // 42 gives 42. In the default unchecked context the cast keeps only the low 32 bits,
            // so ID 4294967297 hashes to 1.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

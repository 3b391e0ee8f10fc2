/*
 * ReimpresionDocumento is a serializable entity keyed by IDReimpresionDocumento. It holds audit
 * fields, FechaHora, Comentario, NumeroPreImpOriginal and SeriePreImpOriginal, plus three foreign
 * keys, each paired with a reference: IDDocumento with Documento, IDPos with POS and IDMotivo with
 * Motivo. Setting a reference runs its Fixup method, which copies the referenced key into the
 * scalar, records the previous reference as an original value and starts tracking on the new
 * object. Setting a scalar to a key that differs from the attached reference drops that reference.
 * Only Documento is kept in step from both sides, through Documento.ReimpresionesDocumentos, and
 * all of this syncing is skipped while deserializing.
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
    public partial class ReimpresionDocumento : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID, IDPropertyName and the HasOnePropertyID pair expose the single key
        /// IDReimpresionDocumento to code that works through ISTEntity.
        /// </summary>
        public long ID { get { return _iDReimpresionDocumento; } }
        public static string StaticIDPropertyName { get { return "IDReimpresionDocumento"; } }
        public string IDPropertyName { get { return "IDReimpresionDocumento"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDReimpresionDocumento;
        [DataMember]
        public long IDReimpresionDocumento
        {
            get { return _iDReimpresionDocumento; }
            set
            {
                if (_iDReimpresionDocumento != value)
                {
                    // Once tracking is on, the key can change only while the entity is Added; any
                    // other state throws before the field is touched.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDReimpresionDocumento' is part of the object's key and cannot be changed.");
                    _iDReimpresionDocumento = value;
                    OnPropertyChanged("IDReimpresionDocumento");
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
                    // Dropping a Documento whose IDDocumento no longer matches keeps the scalar
                    // and the reference in agreement. Example: with a Documento of IDDocumento 10
                    // attached, assigning 12 sets Documento to null. FixupDocumento then removes
                    // this row from that Documento's ReimpresionesDocumentos, leaves the long key
                    // alone, and the field is set to 12.
                    if (!IsDeserializing && Documento != null && Documento.IDDocumento != value) Documento = null;
                    _iDDocumento = value;
                    OnPropertyChanged("IDDocumento");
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
                    ChangeTracker.RecordOriginalValue("FechaHora", _fechaHora);
                    _fechaHora = value;
                    OnPropertyChanged("FechaHora");
                }
            }
        }

        private long _iDPos;
        [DataMember]
        public long IDPos
        {
            get { return _iDPos; }
            set
            {
                if (_iDPos != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPos", _iDPos);
                    // IDPos is compared with POS.IDPOS. As with IDDocumento, the key is a plain
                    // long, so FixupPOS never writes it back when POS is cleared and the new value
                    // is stored with one notification.
                    if (!IsDeserializing && POS != null && POS.IDPOS != value) POS = null;
                    _iDPos = value;
                    OnPropertyChanged("IDPos");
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

        private long? _iDMotivo;
        [DataMember]
        public long? IDMotivo
        {
            get { return _iDMotivo; }
            set
            {
                if (_iDMotivo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMotivo", _iDMotivo);
                    // Here the drop re-enters this setter. With a Motivo of key 3 attached and 5
                    // assigned, Motivo = null calls FixupMotivo, which sets IDMotivo to null; that
                    // records 3 again and raises IDMotivo once. Control then returns here, the
                    // field becomes 5 and IDMotivo is raised a second time.
                    if (!IsDeserializing && Motivo != null && Motivo.IDMotivoReimpDoc != value) Motivo = null;
                    _iDMotivo = value;
                    OnPropertyChanged("IDMotivo");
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
                // Reference identity decides whether anything changes, so assigning a distinct
                // Documento that Equals the current one still runs the fixup.
                if (!ReferenceEquals(_documento, value))
                {
                    var previousValue = _documento;
                    // The field is stored before the fixup, so FixupDocumento reads the new
                    // reference through the property and gets the old one as its argument.
                    _documento = value;
                    FixupDocumento(previousValue);
                    // Reference changes only raise PropertyChanged. The state moves to Modified
                    // through the scalar key set inside the fixup, and only when that key actually
                    // differs.
                    OnNavigationPropertyChanged("Documento");
                }
            }
        }

        private MotivoReimpresionDocumento _motivo;
        [DataMember]
        public MotivoReimpresionDocumento Motivo
        {
            get { return _motivo; }
            set
            {
                if (!ReferenceEquals(_motivo, value))
                {
                    var previousValue = _motivo;
                    _motivo = value;
                    FixupMotivo(previousValue);
                    OnNavigationPropertyChanged("Motivo");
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

        /// <summary>
        /// PropertyChanged is implemented explicitly, so subscribers must reach it through the
        /// INotifyPropertyChanged interface.
        /// </summary>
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
                // Replacing the tracker moves the state-changing handler from the old instance to
                // the new one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is true, the key setters keep their references and every Fixup
            // method returns at once. Members arrive one at a time, and a half-read graph would
            // otherwise have keys overwritten or references cleared.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on only after all members, including the tracker itself, have
            // been assigned.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move into Deleted detaches all three references through ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup. Documento = null takes this row
            // out of the old Documento's ReimpresionesDocumentos, Motivo = null also sets IDMotivo
            // to null, and POS = null leaves IDPos as it was.
            Documento = null;
            Motivo = null;
            POS = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDocumento(Documento previousValue)
        {
            // An early return keeps deserialization from rewriting IDDocumento or editing either
            // Documento's collection.
            if (IsDeserializing) return;
            // The Contains checks keep the collection free of duplicates and make repeated fixups
            // harmless.
            if (previousValue != null && previousValue.ReimpresionesDocumentos.Contains(this)) previousValue.ReimpresionesDocumentos.Remove(this);
            if (Documento != null)
            {
                if (!Documento.ReimpresionesDocumentos.Contains(this)) Documento.ReimpresionesDocumentos.Add(this);
                // The key is copied after the reference is stored, so the IDDocumento setter finds
                // Documento already matching and does not drop it again.
                IDDocumento = Documento.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has been set back to the value stored as its original, that
                // entry is removed and the relation no longer counts as changed; otherwise the
                // replaced reference goes to RecordOriginalValue. Example: with original A,
                // assigning B passes A; assigning A again removes the entry.
                if (ChangeTracker.OriginalValues.ContainsKey("Documento") && ChangeTracker.OriginalValues["Documento"] == Documento)
                    ChangeTracker.OriginalValues.Remove("Documento");
                else
                    ChangeTracker.RecordOriginalValue("Documento", previousValue);
                // An untracked object attached here starts tracking, so edits made through the
                // reference are tracked as well.
                if (Documento != null && !Documento.ChangeTracker.ChangeTrackingEnabled) Documento.StartTracking();
            }
        }

        private void FixupMotivo(MotivoReimpresionDocumento previousValue)
        {
            if (IsDeserializing) return;
            if (Motivo != null)
            {
                IDMotivo = Motivo.IDMotivoReimpDoc;
            }
            else
            {
                // IDMotivo is nullable, so clearing Motivo also clears the key, unlike Documento
                // and POS, whose long keys stay in place.
                IDMotivo = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Motivo") && ChangeTracker.OriginalValues["Motivo"] == Motivo)
                    ChangeTracker.OriginalValues.Remove("Motivo");
                else
                    ChangeTracker.RecordOriginalValue("Motivo", previousValue);
                if (Motivo != null && !Motivo.ChangeTracker.ChangeTrackingEnabled) Motivo.StartTracking();
            }
        }

        private void FixupPOS(POS previousValue)
        {
            if (IsDeserializing) return;
            if (POS != null)
            {
                // The key is copied only when a POS is set; there is no else branch because IDPos
                // cannot hold null.
                IDPos = POS.IDPOS;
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

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list, stands for no unique constraints here.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // The hash follows the positive key truncated to int and falls back to the reference
            // hash when ID is 0 or less.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * ParametroInst is a self-tracking, audited entity that belongs to one Parametro and optionally
 * refers to one ParametroValor. It stores each link both as a reference (Parametro, Valor) and as
 * a foreign key (IDParametro, IDValor). The navigation setters call FixupParametro or FixupValor.
 * Those copy the related key into the foreign-key property, keep Parametro.Instancias in step and
 * record the previous reference with the tracker. In the other direction, writing a foreign key
 * that no longer matches the attached object drops that reference. Key, reference and parent
 * collection therefore stay consistent outside deserialization.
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
    public partial class ParametroInst : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDParametroInst read one field.
        /// </summary>
        public long ID { get { return _iDParametroInst; } }
        public static string StaticIDPropertyName { get { return "IDParametroInst"; } }
        public string IDPropertyName { get { return "IDParametroInst"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDParametroInst;
        [DataMember]
        public long IDParametroInst
        {
            get { return _iDParametroInst; }
            set
            {
                if (_iDParametroInst != value)
                {
                    // A new key is accepted before tracking starts or while the state is Added;
                    // otherwise a different value throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDParametroInst' is part of the object's key and cannot be changed.");
                    _iDParametroInst = value;
                    OnPropertyChanged("IDParametroInst");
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
                    // The old value is recorded before it is overwritten, and only when the value
                    // actually differs.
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

        private long _iDParametro;
        [DataMember]
        public long IDParametro
        {
            get { return _iDParametro; }
            set
            {
                if (_iDParametro != value)
                {
                    ChangeTracker.RecordOriginalValue("IDParametro", _iDParametro);
                    // A foreign key that disagrees with the attached Parametro detaches it first,
                    // which removes this instance from that parent's Instancias. For example, with
                    // Parametro ID 7 attached, assigning 9 leaves Parametro null and IDParametro
                    // 9. The match check makes the assignment done by FixupParametro a no-op here.
                    if (!IsDeserializing && Parametro != null && Parametro.IDParametro != value) Parametro = null;
                    _iDParametro = value;
                    OnPropertyChanged("IDParametro");
                }
            }
        }

        private long _iDEntidadSistema;
        [DataMember]
        public long IDEntidadSistema
        {
            get { return _iDEntidadSistema; }
            set
            {
                if (_iDEntidadSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEntidadSistema", _iDEntidadSistema);
                    _iDEntidadSistema = value;
                    OnPropertyChanged("IDEntidadSistema");
                }
            }
        }

        private int _tEntidad;
        [DataMember]
        public int tEntidad
        {
            get { return _tEntidad; }
            set
            {
                if (_tEntidad != value)
                {
                    // Handled like the other primitive values: old value recorded, then state set
                    // to Modified.
                    ChangeTracker.RecordOriginalValue("tEntidad", _tEntidad);
                    _tEntidad = value;
                    OnPropertyChanged("tEntidad");
                }
            }
        }

        private string _valorPrimitivo;
        [DataMember]
        public string ValorPrimitivo
        {
            get { return _valorPrimitivo; }
            set
            {
                if (_valorPrimitivo != value)
                {
                    // The raw value is kept as a string; the partial class converts it on read.
                    ChangeTracker.RecordOriginalValue("ValorPrimitivo", _valorPrimitivo);
                    _valorPrimitivo = value;
                    OnPropertyChanged("ValorPrimitivo");
                }
            }
        }

        private long? _iDValor;
        [DataMember]
        public long? IDValor
        {
            get { return _iDValor; }
            set
            {
                if (_iDValor != value)
                {
                    ChangeTracker.RecordOriginalValue("IDValor", _iDValor);
                    // Mirrors the IDParametro setter: a differing IDValor drops the Valor
                    // reference. When FixupValor writes the key of the Valor just attached, the
                    // values match and the reference is kept.
                    if (!IsDeserializing && Valor != null && Valor.IDParametroValor != value) Valor = null;
                    _iDValor = value;
                    OnPropertyChanged("IDValor");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Parametro _parametro;
        [DataMember]
        public Parametro Parametro
        {
            get { return _parametro; }
            set
            {
                // The field is assigned before FixupParametro runs, so the fixup reads the new
                // parent through the property and gets the old one as an argument.
                if (!ReferenceEquals(_parametro, value))
                {
                    var previousValue = _parametro;
                    _parametro = value;
                    FixupParametro(previousValue);
                    OnNavigationPropertyChanged("Parametro");
                }
            }
        }

        private ParametroValor _valor;
        [DataMember]
        public ParametroValor Valor
        {
            get { return _valor; }
            set
            {
                // Same order as Parametro: store the new reference, fix up with the previous one,
                // then notify.
                if (!ReferenceEquals(_valor, value))
                {
                    var previousValue = _valor;
                    _valor = value;
                    FixupValor(previousValue);
                    OnNavigationPropertyChanged("Valor");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted entities keep their state; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Raises PropertyChanged only; the state change for a new reference comes from the
            // foreign-key setter that FixupParametro or FixupValor calls.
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
                // Created on first use and subscribed, so deletion always clears both references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler follows whichever tracker is current; the previous tracker is
                // detached before replacement.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While set, both fixups and both foreign-key checks are skipped, so deserialized keys
            // and references are taken as they come.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is on for every deserialized instance, which locks IDParametroInst unless
            // the state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted clears the references.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Detaching the parent removes this instance from its Instancias but leaves
            // IDParametro at its last value, since FixupParametro copies the key only when a
            // parent is present. Clearing Valor, by contrast, sets IDValor to null.
            Parametro = null;
            Valor = null;
        }

        #endregion
        #region Association Fixup

        private void FixupParametro(Parametro previousValue)
        {
            if (IsDeserializing) return;
            // Leaves the old parent's collection first; that removal clears this back-reference
            // only if it still points at the old parent, which by now it does not.
            if (previousValue != null && previousValue.Instancias.Contains(this)) previousValue.Instancias.Remove(this);
            if (Parametro != null)
            {
                // The Contains check stops the loop when this call started from
                // Parametro.Instancias.Add. The key is then copied from the parent.
                if (!Parametro.Instancias.Contains(this)) Parametro.Instancias.Add(this);
                IDParametro = Parametro.IDParametro;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the tracker already holds an original for Parametro and the new parent is
                // that same object, the entry is dropped. For example, original A, set to B, then
                // back to A leaves no recorded change. Otherwise the previous parent is handed to
                // RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Parametro") && ChangeTracker.OriginalValues["Parametro"] == Parametro)
                    ChangeTracker.OriginalValues.Remove("Parametro");
                else
                    ChangeTracker.RecordOriginalValue("Parametro", previousValue);
                // A parent attached to a tracked instance is started on tracking as well.
                if (Parametro != null && !Parametro.ChangeTracker.ChangeTrackingEnabled) Parametro.StartTracking();
            }
        }

        private void FixupValor(ParametroValor previousValue)
        {
            // During deserialization IDValor is left exactly as read.
            if (IsDeserializing) return;
            if (Valor != null)
            {
                // Copying the key goes through the IDValor setter, which records the old key and
                // marks the entity Modified. Because Valor already holds the new object, its key
                // check keeps the reference.
                IDValor = Valor.IDParametroValor;
            }
            else
            {
                // Removing the reference also empties the foreign key, unlike FixupParametro,
                // which leaves IDParametro unchanged.
                IDValor = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reverting Valor to the object already stored as its original removes that entry;
                // any other change passes the previous Valor to RecordOriginalValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Valor") && ChangeTracker.OriginalValues["Valor"] == Valor)
                    ChangeTracker.OriginalValues.Remove("Valor");
                else
                    ChangeTracker.RecordOriginalValue("Valor", previousValue);
                // A newly attached Valor is started on tracking when this instance is tracked.
                if (Valor != null && !Valor.ChangeTracker.ChangeTrackingEnabled) Valor.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list, is returned, so callers must handle null.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved key above zero is used directly, for example ID 12 gives hash 12. ID 0 falls
            // back to the reference hash, and keys above the int range keep only their low 32
            // bits.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

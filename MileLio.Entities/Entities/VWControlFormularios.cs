/*
 * Holds one form-control view row, keyed by an ID together with a record-type code and carrying
 * form, cash-opening, document-type, print-date, branch, copy-number and series/number data. Every
 * setter goes through one change tracker: the two key columns refuse changes once tracking is on,
 * and the other columns record their previous value. Each change then passes through
 * OnPropertyChanged, which marks the row Modified and raises PropertyChanged. The tracker is
 * created on first access, and it is switched on when deserialization finishes, which locks the
 * key columns from then on.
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
    public partial class VWControlFormularios : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// ID only reads the backing field and has no setter, so the key can change only through
        /// IDDocFormularioOAnulacion and its key check.
        /// </summary>
        public long ID { get { return _iDDocFormularioOAnulacion; } }
        public static string StaticIDPropertyName { get { return "IDDocFormularioOAnulacion"; } }
        public string IDPropertyName { get { return "IDDocFormularioOAnulacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return false; } }

        private long _iDDocFormularioOAnulacion;
        [DataMember]
        public long IDDocFormularioOAnulacion
        {
            get { return _iDDocFormularioOAnulacion; }
            set
            {
                // Assigning the current value does nothing. A different value throws while
                // tracking is enabled unless the row is still Added, so a new row can get its key
                // before it is saved but a loaded one cannot.
                if (_iDDocFormularioOAnulacion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDocFormularioOAnulacion' is part of the object's key and cannot be changed.");
                    _iDDocFormularioOAnulacion = value;
                    OnPropertyChanged("IDDocFormularioOAnulacion");
                }
            }
        }

        private int _tTipoRegistro;
        [DataMember]
        public int tTipoRegistro
        {
            get { return _tTipoRegistro; }
            set
            {
                if (_tTipoRegistro != value)
                {
                    // Follows the same key rule as IDDocFormularioOAnulacion. The TipoRegistro
                    // wrapper at the end of the class writes through this setter, so it is locked
                    // under the same conditions.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'tTipoRegistro' is part of the object's key and cannot be changed.");
                    _tTipoRegistro = value;
                    OnPropertyChanged("tTipoRegistro");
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
                // The comparison on long? is lifted: null to null is no change, but null to 0 is a
                // change. The old value is recorded before the field is overwritten; the other
                // order would record the new value as the original.
                if (_iDFormulario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFormulario", _iDFormulario);
                    _iDFormulario = value;
                    OnPropertyChanged("IDFormulario");
                }
            }
        }

        private long? _iD_Apertura_Caja;
        [DataMember]
        public long? ID_Apertura_Caja
        {
            get { return _iD_Apertura_Caja; }
            set
            {
                if (_iD_Apertura_Caja != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Apertura_Caja", _iD_Apertura_Caja);
                    _iD_Apertura_Caja = value;
                    OnPropertyChanged("ID_Apertura_Caja");
                }
            }
        }

        private long _numeroPreImpreso;
        [DataMember]
        public long NumeroPreImpreso
        {
            get { return _numeroPreImpreso; }
            set
            {
                if (_numeroPreImpreso != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroPreImpreso", _numeroPreImpreso);
                    _numeroPreImpreso = value;
                    OnPropertyChanged("NumeroPreImpreso");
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
                    _iDTipoDocumento = value;
                    OnPropertyChanged("IDTipoDocumento");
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
                // DateTime equality compares ticks only, so assigning the same instant with a
                // different Kind counts as no change and records nothing.
                if (_fechaImpresion != value)
                {
                    ChangeTracker.RecordOriginalValue("FechaImpresion", _fechaImpresion);
                    _fechaImpresion = value;
                    OnPropertyChanged("FechaImpresion");
                }
            }
        }

        private string _seriePreImpresa;
        [DataMember]
        public string SeriePreImpresa
        {
            get { return _seriePreImpresa; }
            set
            {
                // Strings are compared by value and case-sensitively: changing "a" to "A" is
                // recorded, while assigning an equal string is ignored.
                if (_seriePreImpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("SeriePreImpresa", _seriePreImpresa);
                    _seriePreImpresa = value;
                    OnPropertyChanged("SeriePreImpresa");
                }
            }
        }

        private long? _iDSucursal;
        [DataMember]
        public long? IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private long _numeroVia;
        [DataMember]
        public long NumeroVia
        {
            get { return _numeroVia; }
            set
            {
                if (_numeroVia != value)
                {
                    ChangeTracker.RecordOriginalValue("NumeroVia", _numeroVia);
                    _numeroVia = value;
                    OnPropertyChanged("NumeroVia");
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

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Any property change marks the row Modified, except a row that is Added, which stays a
        /// pending insert, or Deleted, which stays a pending delete. Subscribers are then told the
        /// property name.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify listeners and leave the tracker state as it is.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// PropertyChanged is exposed only through the INotifyPropertyChanged interface and backed
        /// by a private event, so a caller must go through the interface to subscribe.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily, so every setter can use ChangeTracker without a
                // null check. It is hooked to HandleObjectStateChanging as it is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unhooks from the outgoing tracker before replacing it, so a detached tracker no
                // longer reaches this row's handler. Assigning null leaves the row unhooked until
                // the getter builds a fresh tracker.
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
            // Tracking is switched on once the members are restored, so from then on the key
            // columns reject changes unless the row is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reaching Deleted clears navigation properties. This class has none, so the hook
            // below is empty and exists for overrides.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Association Fixup

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers have to read null as no unique
        /// constraints.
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
            // A positive ID hashes to its own value cast to int; for example, ID 42 gives 42. An
            // ID of zero or less falls back to the reference-based hash from object.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public TipoRegistroControl TipoRegistro
        {
            // Casts between the stored int and TipoRegistroControl with no range check, so an int
            // with no matching enum member still round-trips. Setting goes through tTipoRegistro
            // and its key lock.
            get { return (TipoRegistroControl)tTipoRegistro; }
            set { tTipoRegistro = (int)value; }
        }
    }
}

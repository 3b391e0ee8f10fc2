/*
 * Represents a conversion between two units as a serializable, self-tracking entity linking an
 * origin Unidad and a destination Unidad. Each link is held as a non-nullable key and a navigation
 * reference, and a per-link fixup method keeps the two in step. Each fixup registers this
 * conversion in the matching collection on Unidad: ConversionesUnidadesOrigen for the origin and
 * ConversionesUnidadesDestino for the destination. A key setter that no longer matches its loaded
 * reference drops that reference. Edits flow through the lazily created ChangeTracker, and
 * IsDeserializing suspends the syncing while the serializer restores values.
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
    public partial class ConversionUnidad : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDConversionUnidad; } }
        public static string StaticIDPropertyName { get { return "IDConversionUnidad"; } }
        public string IDPropertyName { get { return "IDConversionUnidad"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConversionUnidad;
        [DataMember]
        public long IDConversionUnidad
        {
            get { return _iDConversionUnidad; }
            set
            {
                if (_iDConversionUnidad != value)
                {
                    // The key can change only while tracking is off or the entity is Added; any
                    // other real change throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConversionUnidad' is part of the object's key and cannot be changed.");
                    _iDConversionUnidad = value;
                    OnPropertyChanged("IDConversionUnidad");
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
                    // RecordOriginalValue receives the old value before the field is overwritten.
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

        private long _iDUnidadOrigen;
        [DataMember]
        public long IDUnidadOrigen
        {
            get { return _iDUnidadOrigen; }
            set
            {
                if (_iDUnidadOrigen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadOrigen", _iDUnidadOrigen);
                    // Detaches an origin whose key differs from the new one. For example, with
                    // UnidadOrigen holding IDUnidad 3, setting 8 makes UnidadOrigen null, which
                    // removes this conversion from unit 3's ConversionesUnidadesOrigen, and then 8
                    // is stored. The check is skipped during deserialization.
                    if (!IsDeserializing && UnidadOrigen != null && UnidadOrigen.IDUnidad != value) UnidadOrigen = null;
                    _iDUnidadOrigen = value;
                    OnPropertyChanged("IDUnidadOrigen");
                }
            }
        }

        private long _iDUnidadDestino;
        [DataMember]
        public long IDUnidadDestino
        {
            get { return _iDUnidadDestino; }
            set
            {
                if (_iDUnidadDestino != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadDestino", _iDUnidadDestino);
                    // Same rule as the origin key, applied to the destination and its
                    // ConversionesUnidadesDestino collection.
                    if (!IsDeserializing && UnidadDestino != null && UnidadDestino.IDUnidad != value) UnidadDestino = null;
                    _iDUnidadDestino = value;
                    OnPropertyChanged("IDUnidadDestino");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Unidad _unidadOrigen;
        [DataMember]
        public Unidad UnidadOrigen
        {
            get { return _unidadOrigen; }
            set
            {
                // Reference comparison means reassigning the same Unidad object is a no-op, while
                // a distinct object with the same key still runs the fixup.
                if (!ReferenceEquals(_unidadOrigen, value))
                {
                    // The previous unit is kept so the fixup can remove this conversion from that
                    // unit's origin collection.
                    var previousValue = _unidadOrigen;
                    _unidadOrigen = value;
                    FixupUnidadOrigen(previousValue);
                    // The reference swap itself does not mark the entity Modified; only the key
                    // copy in the fixup does, and only when the key actually differs.
                    OnNavigationPropertyChanged("UnidadOrigen");
                }
            }
        }

        private Unidad _unidadDestino;
        [DataMember]
        public Unidad UnidadDestino
        {
            get { return _unidadDestino; }
            set
            {
                if (!ReferenceEquals(_unidadDestino, value))
                {
                    // The previous unit is kept so FixupUnidadDestino can remove this conversion
                    // from that unit's destination collection.
                    var previousValue = _unidadDestino;
                    _unidadDestino = value;
                    FixupUnidadDestino(previousValue);
                    OnNavigationPropertyChanged("UnidadDestino");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An Unchanged entity becomes Modified; Added and Deleted are kept, so a pending
            // insert or delete is not turned into an update.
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
                    // Created on first read and hooked immediately, so state changes reach
                    // HandleObjectStateChanging from the first setter call on.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription is moved from the old tracker to the new one, so a replaced
                // tracker can no longer clear this entity's references.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While true, the key setters and both fixups skip reference syncing, so serialized
            // keys and references are kept exactly as read.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Enabled only after every member is read; afterwards a key change throws unless the
            // entity is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // On a move to Deleted, both unit references are cleared so the deleted conversion
            // leaves the units' collections.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Clearing through the properties runs both fixups, which remove this conversion from
            // each unit's collection; the two key fields keep their values because a null
            // reference copies no key.
            UnidadOrigen = null;
            UnidadDestino = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Works after the field already holds the new origin: it unlinks the old unit, links the
        /// new one, copies its key, then records the reference change.
        /// </summary>
        private void FixupUnidadOrigen(Unidad previousValue)
        {
            if (IsDeserializing) return;
            // Only the origin collection is touched here. If the same unit is also the
            // destination, this conversion stays in that unit's ConversionesUnidadesDestino.
            if (previousValue != null && previousValue.ConversionesUnidadesOrigen.Contains(this)) previousValue.ConversionesUnidadesOrigen.Remove(this);
            if (UnidadOrigen != null)
            {
                // The Contains check keeps a unit from listing this conversion twice.
                if (!UnidadOrigen.ConversionesUnidadesOrigen.Contains(this)) UnidadOrigen.ConversionesUnidadesOrigen.Add(this);
                // Copies the key. The origin's IDUnidad equals the value being set, so the
                // IDUnidadOrigen setter's mismatch check does not clear UnidadOrigen again.
                IDUnidadOrigen = UnidadOrigen.IDUnidad;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Returning to the recorded original unit cancels the entry rather than recording
                // another change; for example, U1 then U2 records U1, and U2 then back to U1
                // removes that entry.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadOrigen") && ChangeTracker.OriginalValues["UnidadOrigen"] == UnidadOrigen)
                    ChangeTracker.OriginalValues.Remove("UnidadOrigen");
                else
                    ChangeTracker.RecordOriginalValue("UnidadOrigen", previousValue);
                // A unit that is not yet tracking starts tracking once this conversion refers to
                // it.
                if (UnidadOrigen != null && !UnidadOrigen.ChangeTracker.ChangeTrackingEnabled) UnidadOrigen.StartTracking();
            }
        }

        /// <summary>
        /// Mirrors FixupUnidadOrigen for the destination side, using ConversionesUnidadesDestino
        /// and IDUnidadDestino.
        /// </summary>
        private void FixupUnidadDestino(Unidad previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.ConversionesUnidadesDestino.Contains(this)) previousValue.ConversionesUnidadesDestino.Remove(this);
            if (UnidadDestino != null)
            {
                if (!UnidadDestino.ConversionesUnidadesDestino.Contains(this)) UnidadDestino.ConversionesUnidadesDestino.Add(this);
                // The destination's IDUnidad matches the value being set, so IDUnidadDestino's
                // setter keeps the reference instead of clearing it.
                IDUnidadDestino = UnidadDestino.IDUnidad;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the destination back to its recorded original removes the entry instead
                // of recording another change.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadDestino") && ChangeTracker.OriginalValues["UnidadDestino"] == UnidadDestino)
                    ChangeTracker.OriginalValues.Remove("UnidadDestino");
                else
                    ChangeTracker.RecordOriginalValue("UnidadDestino", previousValue);
                if (UnidadDestino != null && !UnidadDestino.ChangeTracker.ChangeTrackingEnabled) UnidadDestino.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is truncated to int and used as the hash (ID 42 gives 42); a key of 0
            // or below uses the reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

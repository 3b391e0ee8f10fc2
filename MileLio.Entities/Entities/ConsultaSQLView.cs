/*
 * Represents a saved view over a SQL query as a serializable, self-tracking entity, with audit
 * fields, a layout string, a name, an integer view-type code with an enum wrapper, and a link to
 * its ConsultaSQL. The link is held twice, as the key IDConsultaSQL and as the ConsultaSQL
 * reference, and the two are kept in step from both sides. Setting the reference runs
 * FixupConsultaSQL, which moves this view between the Views collections and copies the key;
 * setting a different key drops a reference that no longer matches. Changes go through the lazily
 * created ChangeTracker, and while IsDeserializing is true that syncing is skipped so values
 * arrive as stored.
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
    public partial class ConsultaSQLView : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDConsultaSQLView; } }
        public static string StaticIDPropertyName { get { return "IDConsultaSQLView"; } }
        public string IDPropertyName { get { return "IDConsultaSQLView"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConsultaSQLView;
        [DataMember]
        public long IDConsultaSQLView
        {
            get { return _iDConsultaSQLView; }
            set
            {
                if (_iDConsultaSQLView != value)
                {
                    // The key may change only while tracking is off or the entity is Added; any
                    // other real change throws, while reassigning the same value is skipped above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConsultaSQLView' is part of the object's key and cannot be changed.");
                    _iDConsultaSQLView = value;
                    OnPropertyChanged("IDConsultaSQLView");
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
                    // The pre-change value is handed to RecordOriginalValue before the field is
                    // overwritten.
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

        private string _layout;
        [DataMember]
        public string Layout
        {
            get { return _layout; }
            set
            {
                if (_layout != value)
                {
                    ChangeTracker.RecordOriginalValue("Layout", _layout);
                    _layout = value;
                    OnPropertyChanged("Layout");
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

        private long _iDConsultaSQL;
        [DataMember]
        public long IDConsultaSQL
        {
            get { return _iDConsultaSQL; }
            set
            {
                if (_iDConsultaSQL != value)
                {
                    ChangeTracker.RecordOriginalValue("IDConsultaSQL", _iDConsultaSQL);
                    // A key that disagrees with the loaded reference detaches it. For example,
                    // with ConsultaSQL holding ID 5, setting 7 makes 5 != 7, so ConsultaSQL
                    // becomes null (removing this view from its Views) before 7 is stored. The
                    // check is skipped during deserialization, when the reference may arrive
                    // before or after the key.
                    if (!IsDeserializing && ConsultaSQL != null && ConsultaSQL.IDConsultaSQL != value) ConsultaSQL = null;
                    _iDConsultaSQL = value;
                    OnPropertyChanged("IDConsultaSQL");
                }
            }
        }

        /// <summary>
        /// Raw integer behind TipoView; writes through the enum land here and are tracked.
        /// </summary>
        private int _tTipoVista;
        [DataMember]
        public int tTipoVista
        {
            get { return _tTipoVista; }
            set
            {
                if (_tTipoVista != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoVista", _tTipoVista);
                    _tTipoVista = value;
                    OnPropertyChanged("tTipoVista");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ConsultaSQL _consultaSQL;
        [DataMember]
        public ConsultaSQL ConsultaSQL
        {
            get { return _consultaSQL; }
            set
            {
                // Compared by reference, so assigning the same object again does nothing, while a
                // different object with the same key still runs the fixup.
                if (!ReferenceEquals(_consultaSQL, value))
                {
                    // The old reference is kept so FixupConsultaSQL can take this view out of its
                    // Views.
                    var previousValue = _consultaSQL;
                    _consultaSQL = value;
                    FixupConsultaSQL(previousValue);
                    // A reference swap alone does not mark the entity Modified; that happens only
                    // if the fixup's key copy actually changes IDConsultaSQL.
                    OnNavigationPropertyChanged("ConsultaSQL");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An Unchanged entity becomes Modified; Added and Deleted stay as they are, so a
            // pending insert or delete is not turned into an update.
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
                    // Created on first read and hooked at once, so the first setter call already
                    // has a tracker reporting back to this entity.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The old tracker is unhooked before the new one is hooked, so only the current
                // tracker can trigger ClearNavigationProperties; null is allowed and the next read
                // creates a new tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While true, the key setter and FixupConsultaSQL skip reference syncing, leaving the
            // serializer's values untouched.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is turned on only after every member is read, so a key change from here on
            // throws unless the entity is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move to Deleted detaches this view so the deleted entity no longer sits in a
            // ConsultaSQL's Views.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the property runs FixupConsultaSQL, which removes this view from the
            // old Views; IDConsultaSQL keeps its value because a null reference does not copy a
            // key.
            ConsultaSQL = null;
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// Runs after the field holds the new reference. It fixes both sides of the link, then
        /// records the reference change in the tracker.
        /// </summary>
        private void FixupConsultaSQL(ConsultaSQL previousValue)
        {
            if (IsDeserializing) return;
            // Removes this view from the old query's Views so it is not listed under two queries.
            if (previousValue != null && previousValue.Views.Contains(this)) previousValue.Views.Remove(this);
            if (ConsultaSQL != null)
            {
                // The Contains check keeps the view from being added twice when it is already
                // listed.
                if (!ConsultaSQL.Views.Contains(this)) ConsultaSQL.Views.Add(this);
                // Copies the key. Because the new reference's key equals the value being set, the
                // IDConsultaSQL setter's mismatch check passes and does not clear the reference
                // again.
                IDConsultaSQL = ConsultaSQL.IDConsultaSQL;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting the reference back to its recorded original cancels the entry instead of
                // recording another change. For example, A then B records A, and B then back to A
                // finds A stored, matching the current value, so the entry is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("ConsultaSQL") && ChangeTracker.OriginalValues["ConsultaSQL"] == ConsultaSQL)
                    ChangeTracker.OriginalValues.Remove("ConsultaSQL");
                else
                    ChangeTracker.RecordOriginalValue("ConsultaSQL", previousValue);
                // Tracking spreads along the link: a related query that is not yet tracking starts
                // tracking once this view points to it.
                if (ConsultaSQL != null && !ConsultaSQL.ChangeTracker.ChangeTrackingEnabled) ConsultaSQL.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null, not an empty list, so callers must check before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is truncated to int and used as the hash (ID 42 gives 42); a key of 0
            // or below uses the reference-based hash instead.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public TipoViewConsultaSQL TipoView
        {
            // The cast is unchecked, so an unknown code reads back as its number; the setter
            // routes through tTipoVista for tracking.
            get { return (TipoViewConsultaSQL)tTipoVista; }
            set { tTipoVista = (int)value; }
        }
    }
}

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
    public partial class UnidadGestion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDUnidadGestion; } }
        public static string StaticIDPropertyName { get { return "IDUnidadGestion"; } }
        public string IDPropertyName { get { return "IDUnidadGestion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDUnidadGestion;
        [DataMember]
        public long IDUnidadGestion
        {
            get { return _iDUnidadGestion; }
            set
            {
                if (_iDUnidadGestion != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDUnidadGestion' is part of the object's key and cannot be changed.");
                    _iDUnidadGestion = value;
                    OnPropertyChanged("IDUnidadGestion");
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

        private long? _iDUnidadMedidaDefault;
        [DataMember]
        public long? IDUnidadMedidaDefault
        {
            get { return _iDUnidadMedidaDefault; }
            set
            {
                if (_iDUnidadMedidaDefault != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadMedidaDefault", _iDUnidadMedidaDefault);
                    if (!IsDeserializing && UnidadMedidaDefault != null && UnidadMedidaDefault.IDUnidad != value) UnidadMedidaDefault = null;
                    _iDUnidadMedidaDefault = value;
                    OnPropertyChanged("IDUnidadMedidaDefault");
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

        private long _nivel;
        [DataMember]
        public long Nivel
        {
            get { return _nivel; }
            set
            {
                if (_nivel != value)
                {
                    ChangeTracker.RecordOriginalValue("Nivel", _nivel);
                    _nivel = value;
                    OnPropertyChanged("Nivel");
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

        #endregion
        #region Navigation Properties

        private Unidad _unidadMedidaDefault;
        [DataMember]
        public Unidad UnidadMedidaDefault
        {
            get { return _unidadMedidaDefault; }
            set
            {
                if (!ReferenceEquals(_unidadMedidaDefault, value))
                {
                    var previousValue = _unidadMedidaDefault;
                    _unidadMedidaDefault = value;
                    FixupUnidadMedidaDefault(previousValue);
                    OnNavigationPropertyChanged("UnidadMedidaDefault");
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

        protected virtual void ClearNavigationProperties()
        {
            UnidadMedidaDefault = null;
        }

        #endregion
        #region Association Fixup

        private void FixupUnidadMedidaDefault(Unidad previousValue)
        {
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.UnidadesGestionDefecto.Contains(this)) previousValue.UnidadesGestionDefecto.Remove(this);
            if (UnidadMedidaDefault != null)
            {
                if (!UnidadMedidaDefault.UnidadesGestionDefecto.Contains(this)) UnidadMedidaDefault.UnidadesGestionDefecto.Add(this);
                IDUnidadMedidaDefault = UnidadMedidaDefault.IDUnidad;
            }
            else
            {
                IDUnidadMedidaDefault = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadMedidaDefault") && ChangeTracker.OriginalValues["UnidadMedidaDefault"] == UnidadMedidaDefault)
                    ChangeTracker.OriginalValues.Remove("UnidadMedidaDefault");
                else
                    ChangeTracker.RecordOriginalValue("UnidadMedidaDefault", previousValue);
                if (UnidadMedidaDefault != null && !UnidadMedidaDefault.ChangeTracker.ChangeTrackingEnabled) UnidadMedidaDefault.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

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
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Stores one row of SKU data as a serializable, change-tracked entity made only of scalar columns,
 * with no navigation properties. Every setter ignores a value equal to the current one. Otherwise
 * the two key setters throw once tracking is on unless the entity is Added, and every other setter
 * hands its old value to the ObjectChangeTracker before storing the new one. Both paths end in
 * OnPropertyChanged, which moves the tracker state to Modified and raises PropertyChanged. The
 * tracker is created on first access, and the end of deserialization switches tracking on, so
 * edits made to a received object are recorded.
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
    public partial class ALL_SKU_INFO : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// Single-value identity used by GetHashCode. It reads only ID_SKU_Empresa, even though
        /// ID_Codigo_Barra below is guarded as a key too.
        /// </summary>
        public long ID { get { return _iD_SKU_Empresa; } }
        /// <summary>
        /// Same name as IDPropertyName, but available without an instance.
        /// </summary>
        public static string StaticIDPropertyName { get { return "ID_SKU_Empresa"; } }
        public string IDPropertyName { get { return "ID_SKU_Empresa"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        /// <summary>
        /// The instance answer is false, in line with the two setters in this class that are
        /// guarded as key parts.
        /// </summary>
        public bool HasOnePropertyID { get { return false; } }

        private long _iD_SKU_Empresa;
        [DataMember]
        public long ID_SKU_Empresa
        {
            get { return _iD_SKU_Empresa; }
            set
            {
                // An equal value leaves everything untouched: no exception, no state change and no
                // event.
                if (_iD_SKU_Empresa != value)
                {
                    // Key guard: with tracking on, the key may change only while the entity is
                    // Added, and in any other state this throws before the field is written. With
                    // tracking off, any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'ID_SKU_Empresa' is part of the object's key and cannot be changed.");
                    _iD_SKU_Empresa = value;
                    // Key changes skip RecordOriginalValue, so no original key is kept. With
                    // tracking on, this line is reached only in the Added state, which
                    // OnPropertyChanged leaves alone; with tracking off, it can move an Unchanged
                    // entity to Modified.
                    OnPropertyChanged("ID_SKU_Empresa");
                }
            }
        }

        private long _iD_Codigo_Barra;
        [DataMember]
        public long ID_Codigo_Barra
        {
            get { return _iD_Codigo_Barra; }
            set
            {
                if (_iD_Codigo_Barra != value)
                {
                    // Second key guard, with the same rule as ID_SKU_Empresa, so changing either
                    // column on a tracked entity that isn't Added throws
                    // InvalidOperationException.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'ID_Codigo_Barra' is part of the object's key and cannot be changed.");
                    _iD_Codigo_Barra = value;
                    OnPropertyChanged("ID_Codigo_Barra");
                }
            }
        }

        private bool _a_Liquidar;
        [DataMember]
        public bool A_Liquidar
        {
            get { return _a_Liquidar; }
            set
            {
                if (_a_Liquidar != value)
                {
                    // The old value is recorded before the field is overwritten. Swapping these
                    // two lines would record the new value as the original.
                    ChangeTracker.RecordOriginalValue("A_Liquidar", _a_Liquidar);
                    _a_Liquidar = value;
                    OnPropertyChanged("A_Liquidar");
                }
            }
        }

        private string _cALIDAD_COD;
        [DataMember]
        public string CALIDAD_COD
        {
            get { return _cALIDAD_COD; }
            set
            {
                // String != compares content, so assigning an equal string from another instance
                // is a no-op. Null and the empty string count as different values.
                if (_cALIDAD_COD != value)
                {
                    ChangeTracker.RecordOriginalValue("CALIDAD_COD", _cALIDAD_COD);
                    _cALIDAD_COD = value;
                    OnPropertyChanged("CALIDAD_COD");
                }
            }
        }

        private bool _cOD_BARRA_ES_INTERNO;
        [DataMember]
        public bool COD_BARRA_ES_INTERNO
        {
            get { return _cOD_BARRA_ES_INTERNO; }
            set
            {
                if (_cOD_BARRA_ES_INTERNO != value)
                {
                    ChangeTracker.RecordOriginalValue("COD_BARRA_ES_INTERNO", _cOD_BARRA_ES_INTERNO);
                    _cOD_BARRA_ES_INTERNO = value;
                    OnPropertyChanged("COD_BARRA_ES_INTERNO");
                }
            }
        }

        private string _calidad_Nombre;
        [DataMember]
        public string Calidad_Nombre
        {
            get { return _calidad_Nombre; }
            set
            {
                if (_calidad_Nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Calidad_Nombre", _calidad_Nombre);
                    _calidad_Nombre = value;
                    OnPropertyChanged("Calidad_Nombre");
                }
            }
        }

        private string _codigo_Barras;
        [DataMember]
        public string Codigo_Barras
        {
            get { return _codigo_Barras; }
            set
            {
                if (_codigo_Barras != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo_Barras", _codigo_Barras);
                    _codigo_Barras = value;
                    OnPropertyChanged("Codigo_Barras");
                }
            }
        }

        private string _codigo_Interno;
        [DataMember]
        public string Codigo_Interno
        {
            get { return _codigo_Interno; }
            set
            {
                if (_codigo_Interno != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo_Interno", _codigo_Interno);
                    _codigo_Interno = value;
                    OnPropertyChanged("Codigo_Interno");
                }
            }
        }

        private bool _es_Saldo;
        [DataMember]
        public bool Es_Saldo
        {
            get { return _es_Saldo; }
            set
            {
                if (_es_Saldo != value)
                {
                    ChangeTracker.RecordOriginalValue("Es_Saldo", _es_Saldo);
                    _es_Saldo = value;
                    OnPropertyChanged("Es_Saldo");
                }
            }
        }

        private long _iD_Calidad;
        [DataMember]
        public long ID_Calidad
        {
            get { return _iD_Calidad; }
            set
            {
                if (_iD_Calidad != value)
                {
                    // Unlike the two key columns, ID_Calidad is an ordinary column. Changing it on
                    // a tracked Unchanged entity is allowed, recorded and marks the entity
                    // Modified.
                    ChangeTracker.RecordOriginalValue("ID_Calidad", _iD_Calidad);
                    _iD_Calidad = value;
                    OnPropertyChanged("ID_Calidad");
                }
            }
        }

        private long? _iD_Imagen_Principal;
        [DataMember]
        public long? ID_Imagen_Principal
        {
            get { return _iD_Imagen_Principal; }
            set
            {
                // Lifted comparison on long?: null to 5 and 5 to null are both changes, while null
                // to null is not.
                if (_iD_Imagen_Principal != value)
                {
                    // A null original is passed to RecordOriginalValue as a plain null, because a
                    // boxed empty Nullable is null.
                    ChangeTracker.RecordOriginalValue("ID_Imagen_Principal", _iD_Imagen_Principal);
                    _iD_Imagen_Principal = value;
                    OnPropertyChanged("ID_Imagen_Principal");
                }
            }
        }

        private long _iD_Producto;
        [DataMember]
        public long ID_Producto
        {
            get { return _iD_Producto; }
            set
            {
                if (_iD_Producto != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Producto", _iD_Producto);
                    _iD_Producto = value;
                    OnPropertyChanged("ID_Producto");
                }
            }
        }

        private long _iD_Producto_Empresa;
        [DataMember]
        public long ID_Producto_Empresa
        {
            get { return _iD_Producto_Empresa; }
            set
            {
                if (_iD_Producto_Empresa != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Producto_Empresa", _iD_Producto_Empresa);
                    _iD_Producto_Empresa = value;
                    OnPropertyChanged("ID_Producto_Empresa");
                }
            }
        }

        private long _iD_SKU;
        [DataMember]
        public long ID_SKU
        {
            get { return _iD_SKU; }
            set
            {
                if (_iD_SKU != value)
                {
                    // Plain column, so the tracker records its previous value, unlike the guarded
                    // ID_SKU_Empresa whose name is similar.
                    ChangeTracker.RecordOriginalValue("ID_SKU", _iD_SKU);
                    _iD_SKU = value;
                    OnPropertyChanged("ID_SKU");
                }
            }
        }

        private long _iD_Talle;
        [DataMember]
        public long ID_Talle
        {
            get { return _iD_Talle; }
            set
            {
                if (_iD_Talle != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Talle", _iD_Talle);
                    _iD_Talle = value;
                    OnPropertyChanged("ID_Talle");
                }
            }
        }

        private long _iD_Unidad_Gestion;
        [DataMember]
        public long ID_Unidad_Gestion
        {
            get { return _iD_Unidad_Gestion; }
            set
            {
                if (_iD_Unidad_Gestion != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Unidad_Gestion", _iD_Unidad_Gestion);
                    _iD_Unidad_Gestion = value;
                    OnPropertyChanged("ID_Unidad_Gestion");
                }
            }
        }

        private bool _importado;
        [DataMember]
        public bool Importado
        {
            get { return _importado; }
            set
            {
                if (_importado != value)
                {
                    ChangeTracker.RecordOriginalValue("Importado", _importado);
                    _importado = value;
                    OnPropertyChanged("Importado");
                }
            }
        }

        private decimal _impuesto_Tasa;
        [DataMember]
        public decimal Impuesto_Tasa
        {
            get { return _impuesto_Tasa; }
            set
            {
                // Decimal equality ignores scale. With 0.10m stored, assigning 0.1m counts as no
                // change, nothing is recorded, and the stored value keeps its 0.10m form.
                if (_impuesto_Tasa != value)
                {
                    ChangeTracker.RecordOriginalValue("Impuesto_Tasa", _impuesto_Tasa);
                    _impuesto_Tasa = value;
                    OnPropertyChanged("Impuesto_Tasa");
                }
            }
        }

        private string _nombre_Producto;
        [DataMember]
        public string Nombre_Producto
        {
            get { return _nombre_Producto; }
            set
            {
                if (_nombre_Producto != value)
                {
                    // Recording happens only when the name actually differs. Setting the same text
                    // repeatedly leaves the tracker and its state as they were.
                    ChangeTracker.RecordOriginalValue("Nombre_Producto", _nombre_Producto);
                    _nombre_Producto = value;
                    OnPropertyChanged("Nombre_Producto");
                }
            }
        }

        private bool _saldo_Nivel_Producto;
        [DataMember]
        public bool Saldo_Nivel_Producto
        {
            get { return _saldo_Nivel_Producto; }
            set
            {
                if (_saldo_Nivel_Producto != value)
                {
                    ChangeTracker.RecordOriginalValue("Saldo_Nivel_Producto", _saldo_Nivel_Producto);
                    _saldo_Nivel_Producto = value;
                    OnPropertyChanged("Saldo_Nivel_Producto");
                }
            }
        }

        private bool _tAG_ON;
        [DataMember]
        public bool TAG_ON
        {
            get { return _tAG_ON; }
            set
            {
                if (_tAG_ON != value)
                {
                    ChangeTracker.RecordOriginalValue("TAG_ON", _tAG_ON);
                    _tAG_ON = value;
                    OnPropertyChanged("TAG_ON");
                }
            }
        }

        private string _tEMPORADA_NOMBRE;
        [DataMember]
        public string TEMPORADA_NOMBRE
        {
            get { return _tEMPORADA_NOMBRE; }
            set
            {
                if (_tEMPORADA_NOMBRE != value)
                {
                    ChangeTracker.RecordOriginalValue("TEMPORADA_NOMBRE", _tEMPORADA_NOMBRE);
                    _tEMPORADA_NOMBRE = value;
                    OnPropertyChanged("TEMPORADA_NOMBRE");
                }
            }
        }

        private long _iD_Empresa;
        [DataMember]
        public long ID_Empresa
        {
            get { return _iD_Empresa; }
            set
            {
                if (_iD_Empresa != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Empresa", _iD_Empresa);
                    _iD_Empresa = value;
                    OnPropertyChanged("ID_Empresa");
                }
            }
        }

        private bool _borrado_Producto;
        [DataMember]
        public bool Borrado_Producto
        {
            get { return _borrado_Producto; }
            set
            {
                if (_borrado_Producto != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado_Producto", _borrado_Producto);
                    _borrado_Producto = value;
                    OnPropertyChanged("Borrado_Producto");
                }
            }
        }

        private bool _borrado_SKU_EMPRESA;
        [DataMember]
        public bool Borrado_SKU_EMPRESA
        {
            get { return _borrado_SKU_EMPRESA; }
            set
            {
                if (_borrado_SKU_EMPRESA != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado_SKU_EMPRESA", _borrado_SKU_EMPRESA);
                    _borrado_SKU_EMPRESA = value;
                    OnPropertyChanged("Borrado_SKU_EMPRESA");
                }
            }
        }

        private long? _iD_Temporada;
        [DataMember]
        public long? ID_Temporada
        {
            get { return _iD_Temporada; }
            set
            {
                if (_iD_Temporada != value)
                {
                    // Same nullable rule as ID_Imagen_Principal: clearing a season id back to null
                    // is recorded, with the earlier id as the original.
                    ChangeTracker.RecordOriginalValue("ID_Temporada", _iD_Temporada);
                    _iD_Temporada = value;
                    OnPropertyChanged("ID_Temporada");
                }
            }
        }

        private bool _activo;
        [DataMember]
        public bool Activo
        {
            get { return _activo; }
            set
            {
                if (_activo != value)
                {
                    // A bool has only two values, so assigning the opposite value always records
                    // the old one and moves an Unchanged entity to Modified.
                    ChangeTracker.RecordOriginalValue("Activo", _activo);
                    _activo = value;
                    OnPropertyChanged("Activo");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Every setter in this class ends here. Unchanged or Modified becomes Modified, while
        /// Added and Deleted are left as they are. The event fires after the state update, so
        /// handlers already see the new state.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged only and leaves the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface implementation: subscribers must go through an INotifyPropertyChanged
        /// reference, and the handlers are stored in the private event below.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Backing field for ChangeTracker. It stays null until the first read or an explicit
        /// assignment.
        /// </summary>
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Lazy creation: the first read, including the one inside any setter, builds a
                // tracker and wires HandleObjectStateChanging, so no separate initialisation call
                // is needed.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The subscription moves from the old tracker to the new one, so only the current
                // tracker is wired to this entity. Assigning null unhooks the old tracker and
                // leaves the field null until the next read creates a fresh one.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. It is protected, so
        /// subclasses can read it.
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
            IsDeserializing = false;
            // Tracking is enabled after all members have been read, whatever the deserialized
            // tracker held, so later edits to the received object are recorded.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted first clears navigation properties. Here ClearNavigationProperties
            // is empty, so this handler has no further effect.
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
        /// Declares no unique constraints by returning null rather than an empty list, so callers
        /// receive null.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension method rather than to reference
            // identity.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is cast to int and used as the hash (ID 42 gives 42). An ID of 0 or
            // below falls back to the reference-based hash from object.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

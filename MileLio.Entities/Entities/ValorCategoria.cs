/*
 * Change-tracked entity for one category value (Valor, Codigo), with audit fields and a
 * soft-delete flag, linked to one CategoriaProducto through Categoria and IDCategoria. Each scalar
 * setter ignores equal values, passes the old value to the ChangeTracker, stores the new one and
 * calls OnPropertyChanged. Setting Categoria runs FixupCategoria, which moves this object between
 * the categories' Valores collections and copies the category key into IDCategoria. During
 * data-contract deserialization IsDeserializing turns that fixup off, tracking is enabled once
 * deserialization ends, and a move to Deleted clears Categoria.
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
    public partial class ValorCategoria : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDValorCategoria; } }
        public static string StaticIDPropertyName { get { return "IDValorCategoria"; } }
        public string IDPropertyName { get { return "IDValorCategoria"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDValorCategoria;
        [DataMember]
        public long IDValorCategoria
        {
            get { return _iDValorCategoria; }
            set
            {
                // Key changes are refused once tracking is on and the state is not Added. For
                // example, an Unchanged tracked entity throws, while an Added entity, or one whose
                // tracking is off, may take a new id. Unlike the other setters, this one records
                // no original value.
                if (_iDValorCategoria != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDValorCategoria' is part of the object's key and cannot be changed.");
                    _iDValorCategoria = value;
                    OnPropertyChanged("IDValorCategoria");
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
                    // The old value reaches the tracker before the field is overwritten, so the
                    // tracker sees the value from before the change; every scalar setter below
                    // follows the same order.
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

        private string _valor;
        [DataMember]
        public string Valor
        {
            get { return _valor; }
            set
            {
                if (_valor != value)
                {
                    ChangeTracker.RecordOriginalValue("Valor", _valor);
                    _valor = value;
                    OnPropertyChanged("Valor");
                }
            }
        }

        private long _iDCategoria;
        [DataMember]
        public long IDCategoria
        {
            get { return _iDCategoria; }
            set
            {
                if (_iDCategoria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoria", _iDCategoria);
                    // If a loaded Categoria has a different key, the reference is dropped first so
                    // the id and the navigation property agree. Assigning null runs
                    // FixupCategoria, which removes this object from the old category's Valores
                    // and leaves IDCategoria untouched because Categoria is now null. While
                    // deserializing, incoming values are kept as they arrive.
                    if (!IsDeserializing && Categoria != null && Categoria.IDCategoriaProducto != value) Categoria = null;
                    _iDCategoria = value;
                    OnPropertyChanged("IDCategoria");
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

        #endregion
        #region Navigation Properties

        private CategoriaProducto _categoria;
        [DataMember]
        public CategoriaProducto Categoria
        {
            get { return _categoria; }
            set
            {
                if (!ReferenceEquals(_categoria, value))
                {
                    var previousValue = _categoria;
                    _categoria = value;
                    FixupCategoria(previousValue);
                    // This only raises the event. A state change comes from the IDCategoria
                    // assignment in the fixup, and that assignment changes state only when the key
                    // actually differs.
                    OnNavigationPropertyChanged("Categoria");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are left as they are; any other state becomes Modified on the
            // first real change.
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

        /// <summary>
        /// This is true only between the OnDeserializing and OnDeserialized callbacks; while it is
        /// set, FixupCategoria returns at once and the IDCategoria setter keeps Categoria.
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
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted matters here. Clearing Categoria runs the fixup, which takes
            // this value out of its category's Valores.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Categoria = null;
        }

        #endregion
        #region Association Fixup

        private void FixupCategoria(CategoriaProducto previousValue)
        {
            // While deserializing, Categoria and IDCategoria are both read as data members, so no
            // collection is touched and no original value is recorded.
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.Valores.Contains(this)) previousValue.Valores.Remove(this);
            if (Categoria != null)
            {
                if (!Categoria.Valores.Contains(this)) Categoria.Valores.Add(this);
                // The key is copied through the IDCategoria setter, which records the old id and
                // marks the entity Modified; that setter keeps Categoria because the keys now
                // match.
                IDCategoria = Categoria.IDCategoriaProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This detects an undo. After A is replaced by B, the tracker holds A under
                // "Categoria". Setting A back finds A stored, equal to the new value, so the entry
                // is removed instead of B being recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Categoria") && ChangeTracker.OriginalValues["Categoria"] == Categoria)
                    ChangeTracker.OriginalValues.Remove("Categoria");
                else
                    ChangeTracker.RecordOriginalValue("Categoria", previousValue);
                if (Categoria != null && !Categoria.ChangeTracker.ChangeTrackingEnabled) Categoria.StartTracking();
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
            // A saved entity hashes by its key, so ID 42 gives 42. With an ID of 0 or less the
            // default object hash is used, so the hash changes when a positive ID is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

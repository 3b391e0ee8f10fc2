/*
 * Entity with a long key, several scalar fields and two references, wired to a per-object change
 * tracker. Each non-key setter skips equal values, records the old value, stores the new one and
 * calls OnPropertyChanged, which marks the entity Modified unless it is Added or Deleted.
 * Reference setters run a Fixup method that copies the referenced key into the matching
 * foreign-key field and, for ConfiguracionCodBarras, keeps that object's Items collection in step.
 * Foreign-key setters in turn drop a reference whose key no longer matches. Deserialization pauses
 * this syncing and then enables tracking, and a move to Deleted clears both references.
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
    public partial class ConfiguracionCodBarrasItem : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Reads the key field, so it is 0 until a key is assigned; GetHashCode depends on it.
        /// </summary>
        public long ID { get { return _iDConfigCodBarrasItem; } }
        /// <summary>
        /// These strings must stay equal to the key property's name, which also appears in the key
        /// setter's exception text.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDConfigCodBarrasItem"; } }
        public string IDPropertyName { get { return "IDConfigCodBarrasItem"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDConfigCodBarrasItem;
        [DataMember]
        public long IDConfigCodBarrasItem
        {
            get { return _iDConfigCodBarrasItem; }
            set
            {
                if (_iDConfigCodBarrasItem != value)
                {
                    // A key may change only while tracking is off or the entity is still Added: a
                    // tracked Unchanged entity with key 5 throws when set to 6, while an Added one
                    // can still receive its key. Unlike the other setters, no original value is
                    // recorded for the key.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDConfigCodBarrasItem' is part of the object's key and cannot be changed.");
                    _iDConfigCodBarrasItem = value;
                    OnPropertyChanged("IDConfigCodBarrasItem");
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
                    // The old value is recorded before the field is overwritten, so the tracker
                    // keeps what was there; an equal value never gets here, so reassigning it
                    // leaves the state untouched.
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
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // counts as unchanged and is not stored.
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
                // Lifted comparison on long?: null to null is no change, while null to 0 or 0 to
                // null is a change.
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

        private long _iDConfigCodBarras;
        [DataMember]
        public long IDConfigCodBarras
        {
            get { return _iDConfigCodBarras; }
            set
            {
                if (_iDConfigCodBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("IDConfigCodBarras", _iDConfigCodBarras);
                    // Keeps reference and key consistent: if ConfiguracionCodBarras has key 3 and
                    // this is set to 8, the reference is cleared first, whose fixup removes this
                    // item from the old object's Items without touching the key, and then the
                    // field becomes 8. Skipped during deserialization, when keys and references
                    // arrive in any order.
                    if (!IsDeserializing && ConfiguracionCodBarras != null && ConfiguracionCodBarras.IDConfigCodBarras != value) ConfiguracionCodBarras = null;
                    _iDConfigCodBarras = value;
                    OnPropertyChanged("IDConfigCodBarras");
                }
            }
        }

        private int _posicion;
        [DataMember]
        public int Posicion
        {
            get { return _posicion; }
            set
            {
                if (_posicion != value)
                {
                    ChangeTracker.RecordOriginalValue("Posicion", _posicion);
                    _posicion = value;
                    OnPropertyChanged("Posicion");
                }
            }
        }

        private int _digitosDesde;
        [DataMember]
        public int DigitosDesde
        {
            get { return _digitosDesde; }
            set
            {
                if (_digitosDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("DigitosDesde", _digitosDesde);
                    _digitosDesde = value;
                    OnPropertyChanged("DigitosDesde");
                }
            }
        }

        private int _digitos;
        [DataMember]
        public int Digitos
        {
            get { return _digitos; }
            set
            {
                if (_digitos != value)
                {
                    ChangeTracker.RecordOriginalValue("Digitos", _digitos);
                    _digitos = value;
                    OnPropertyChanged("Digitos");
                }
            }
        }

        private int _tTipoItemCodigo;
        /// <summary>
        /// Raw int behind the TipoItemCodigo enum property below; both paths go through this
        /// tracked setter.
        /// </summary>
        [DataMember]
        public int tTipoItemCodigo
        {
            get { return _tTipoItemCodigo; }
            set
            {
                if (_tTipoItemCodigo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoItemCodigo", _tTipoItemCodigo);
                    _tTipoItemCodigo = value;
                    OnPropertyChanged("tTipoItemCodigo");
                }
            }
        }

        private long? _iDCategoriaProducto;
        [DataMember]
        public long? IDCategoriaProducto
        {
            get { return _iDCategoriaProducto; }
            set
            {
                if (_iDCategoriaProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCategoriaProducto", _iDCategoriaProducto);
                    // Trace with Categoria keyed 3 and a new value 7: clearing Categoria runs
                    // FixupCategoria, which sets this property to null through a nested call that
                    // records 3 and stores null; control then returns here and stores 7, leaving
                    // key 7 with no reference.
                    if (!IsDeserializing && Categoria != null && Categoria.IDCategoriaProducto != value) Categoria = null;
                    _iDCategoriaProducto = value;
                    OnPropertyChanged("IDCategoriaProducto");
                }
            }
        }

        private string _caracterRelleno;
        [DataMember]
        public string CaracterRelleno
        {
            get { return _caracterRelleno; }
            set
            {
                if (_caracterRelleno != value)
                {
                    ChangeTracker.RecordOriginalValue("CaracterRelleno", _caracterRelleno);
                    _caracterRelleno = value;
                    OnPropertyChanged("CaracterRelleno");
                }
            }
        }

        private int _tTipoRelleno;
        [DataMember]
        public int tTipoRelleno
        {
            get { return _tTipoRelleno; }
            set
            {
                if (_tTipoRelleno != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoRelleno", _tTipoRelleno);
                    _tTipoRelleno = value;
                    OnPropertyChanged("tTipoRelleno");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ConfiguracionCodBarras _configuracionCodBarras;
        [DataMember]
        public ConfiguracionCodBarras ConfiguracionCodBarras
        {
            get { return _configuracionCodBarras; }
            set
            {
                // Compared by reference, so a different instance with the same key still counts as
                // a change and runs fixup.
                if (!ReferenceEquals(_configuracionCodBarras, value))
                {
                    var previousValue = _configuracionCodBarras;
                    _configuracionCodBarras = value;
                    // Fixup runs before notification so listeners already see the updated foreign
                    // key.
                    FixupConfiguracionCodBarras(previousValue);
                    OnNavigationPropertyChanged("ConfiguracionCodBarras");
                }
            }
        }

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
                    OnNavigationPropertyChanged("Categoria");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// Added and Deleted are kept so a pending insert or delete is not turned into an update;
        /// any other state becomes Modified on a scalar change.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Reference changes leave the state alone; it changes through the foreign-key setter that
        /// the fixup calls, and only when the key actually differs.
        /// </summary>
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
                // Created on first read, so the getter never returns null; the handler hooked up
                // here is what lets a move to Deleted clear the references.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the Deleted handler from the old tracker to the new one, as when a tracker
                // is deserialized into this property.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the two serializer callbacks below; setters and fixups read it to skip
        /// syncing while the object graph is half built.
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
            // Tracking is switched on for every deserialized instance.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move into Deleted reacts; clearing goes through each reference setter, so
            // the item also leaves its parent's Items collection.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            ConfiguracionCodBarras = null;
            Categoria = null;
        }

        #endregion
        #region Association Fixup

        private void FixupConfiguracionCodBarras(ConfiguracionCodBarras previousValue)
        {
            if (IsDeserializing) return;
            // Takes the item out of the previous parent's Items so it is not left listed under two
            // parents.
            if (previousValue != null && previousValue.Items.Contains(this)) previousValue.Items.Remove(this);
            if (ConfiguracionCodBarras != null)
            {
                // The Contains check prevents a second entry when the item is already listed.
                if (!ConfiguracionCodBarras.Items.Contains(this)) ConfiguracionCodBarras.Items.Add(this);
                // On a null reference the key is left as it was, unlike FixupCategoria, because
                // IDConfigCodBarras is a non-nullable long.
                IDConfigCodBarras = ConfiguracionCodBarras.IDConfigCodBarras;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Setting a reference back to its recorded original cancels the change: original
                // A, set to B records A; setting back to A finds A stored and removes the entry
                // instead of recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("ConfiguracionCodBarras") && ChangeTracker.OriginalValues["ConfiguracionCodBarras"] == ConfiguracionCodBarras)
                    ChangeTracker.OriginalValues.Remove("ConfiguracionCodBarras");
                else
                    ChangeTracker.RecordOriginalValue("ConfiguracionCodBarras", previousValue);
                // A newly attached object that is not yet tracking is started, so changes made
                // through it are tracked too.
                if (ConfiguracionCodBarras != null && !ConfiguracionCodBarras.ChangeTracker.ChangeTrackingEnabled) ConfiguracionCodBarras.StartTracking();
            }
        }

        private void FixupCategoria(CategoriaProducto previousValue)
        {
            if (IsDeserializing) return;
            // Mirrors the reference into the nullable key: a Categoria with key 4 gives 4, and no
            // Categoria gives null.
            if (Categoria != null)
            {
                IDCategoriaProducto = Categoria.IDCategoriaProducto;
            }
            else
            {
                IDCategoriaProducto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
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

        /// <summary>
        /// No unique constraints are declared; callers receive null rather than an empty list.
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
            // Saved entities hash by key cast to int, which wraps in an unchecked context (key
            // 4294967297 gives 1); with key 0 the object's identity hash is used, so the hash
            // changes once a key is assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public TipoItemCodigo TipoItemCodigo
        {
            // Plain casts both ways, so an int with no matching enum member passes through
            // unchanged.
            get { return (TipoItemCodigo)tTipoItemCodigo; }
            set { tTipoItemCodigo = (int)value; }
        }

        public ConfigCodBarraTipoRelleno TipoRelleno
        {
            get { return (ConfigCodBarraTipoRelleno)tTipoRelleno; }
            set { tTipoRelleno = (int)value; }
        }
    }
}

/*
 * Holds one CategoriaProducto as a serializable, self-tracking entity that can point to a parent
 * of its own type and owns a collection of ValorCategoria values. Scalar setters record the old
 * value with ChangeTracker, assign, then mark the object Modified through OnPropertyChanged. The
 * CategoriaPadre reference and the nullable IDCatProdpadre key are kept in step in both
 * directions. FixupValores sets or clears each value's Categoria as items enter or leave Valores.
 * Fixup is skipped between the deserialization callbacks, tracking is turned on afterwards, and
 * entering Deleted drops the parent and empties Valores.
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
    public partial class CategoriaProducto : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDCategoriaProducto. IDPropertyName returns the key's name,
        /// and HasOnePropertyID marks a single-column key.
        /// </summary>
        public long ID { get { return _iDCategoriaProducto; } }
        public static string StaticIDPropertyName { get { return "IDCategoriaProducto"; } }
        public string IDPropertyName { get { return "IDCategoriaProducto"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDCategoriaProducto;
        [DataMember]
        public long IDCategoriaProducto
        {
            get { return _iDCategoriaProducto; }
            set
            {
                if (_iDCategoriaProducto != value)
                {
                    // Once tracking is on, a new key is accepted only while the state is Added;
                    // any other state throws. With tracking off, any value is accepted.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDCategoriaProducto' is part of the object's key and cannot be changed.");
                    _iDCategoriaProducto = value;
                    OnPropertyChanged("IDCategoriaProducto");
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
                // An equal value returns early, so nothing is recorded and the state does not
                // change.
                if (_usrCreacion != value)
                {
                    // The old value is recorded before overwriting, because after the assignment
                    // it is gone. Each setter below keeps this order.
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

        private bool _borrado;
        [DataMember]
        public bool Borrado
        {
            get { return _borrado; }
            set
            {
                // Borrado is an ordinary tracked flag here: changing it marks the entity Modified
                // like any other scalar.
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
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
                // String != compares contents, so an equal but distinct string is ignored.
                if (_nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Nombre", _nombre);
                    _nombre = value;
                    OnPropertyChanged("Nombre");
                }
            }
        }

        private long? _iDCatProdpadre;
        [DataMember]
        public long? IDCatProdpadre
        {
            get { return _iDCatProdpadre; }
            set
            {
                if (_iDCatProdpadre != value)
                {
                    ChangeTracker.RecordOriginalValue("IDCatProdpadre", _iDCatProdpadre);
                    // A loaded parent whose key differs from the new value is dropped. Example:
                    // the parent has key 10 and 12 is assigned. CategoriaPadre becomes null, and
                    // its fixup writes IDCatProdpadre = null through this setter. The outer call
                    // then stores 12, leaving key 12 with no parent reference.
                    if (!IsDeserializing && CategoriaPadre != null && CategoriaPadre.IDCategoriaProducto != value) CategoriaPadre = null;
                    _iDCatProdpadre = value;
                    OnPropertyChanged("IDCatProdpadre");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private CategoriaProducto _categoriaPadre;
        [DataMember]
        public CategoriaProducto CategoriaPadre
        {
            get { return _categoriaPadre; }
            set
            {
                // This compares references, so the same instance is ignored, while a different
                // instance with an equal key still runs the fixup.
                if (!ReferenceEquals(_categoriaPadre, value))
                {
                    var previousValue = _categoriaPadre;
                    // The field is set before the fixup so FixupCategoriaPadre reads the new
                    // parent. The key it writes then matches, so the IDCatProdpadre setter keeps
                    // the reference.
                    _categoriaPadre = value;
                    FixupCategoriaPadre(previousValue);
                    OnNavigationPropertyChanged("CategoriaPadre");
                }
            }
        }

        private TrackableCollection<ValorCategoria> _valores;
        [DataMember]
        public TrackableCollection<ValorCategoria> Valores
        {
            get
            {
                // The collection is created on first read with FixupValores attached, so the
                // getter never returns null.
                if (_valores == null)
                {
                    _valores = new TrackableCollection<ValorCategoria>();
                    _valores.CollectionChanged += FixupValores;
                }
                return _valores;
            }
            set
            {
                if (!ReferenceEquals(_valores, value))
                {
                    // Replacing the collection throws while tracking is on, unless
                    // ChangeTracker.ManualPropertySet is true.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The handler moves to the new collection. Items already inside it are not
                    // fixed up by the swap, and edits to the old collection no longer reach this
                    // entity.
                    if (_valores != null) _valores.CollectionChanged -= FixupValores;
                    _valores = value;
                    if (_valores != null) _valores.CollectionChanged += FixupValores;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Only states other than Added and Deleted become Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // State is left unchanged. A parent change marks the entity Modified only through the
            // IDCatProdpadre write in the fixup, when the key differs.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Subscribers reach PropertyChanged only through an INotifyPropertyChanged reference. The
        /// private _propertyChanged event stores the handlers.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily with HandleObjectStateChanging attached. The
                // setter moves that handler to any tracker assigned later.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing means a replaced tracker can no longer clear this entity's
                // navigations.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between OnDeserializingMethod and OnDeserializedMethod. While it is set, both
        /// fixups and the parent-key check are skipped.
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
            // Tracking is switched on when reading completes, so a deserialized category records
            // changes without a StartTracking call.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only the move to Deleted acts here.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            CategoriaPadre = null;
            // This goes through the CategoriaPadre setter and the collection's Clear, so the usual
            // fixup runs and IDCatProdpadre becomes null.
            Valores.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupCategoriaPadre(CategoriaProducto previousValue)
        {
            // While deserializing, the parent and its key both come from the stream, so no syncing
            // is done.
            if (IsDeserializing) return;
            if (CategoriaPadre != null)
            {
                IDCatProdpadre = CategoriaPadre.IDCategoriaProducto;
            }
            else
            {
                // IDCatProdpadre is nullable, so dropping the parent clears the key too.
                IDCatProdpadre = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the recorded original parent removes the entry: P to Q records P,
                // and Q back to P removes it. Any other change records the previous parent.
                if (ChangeTracker.OriginalValues.ContainsKey("CategoriaPadre") && ChangeTracker.OriginalValues["CategoriaPadre"] == CategoriaPadre)
                    ChangeTracker.OriginalValues.Remove("CategoriaPadre");
                else
                    ChangeTracker.RecordOriginalValue("CategoriaPadre", previousValue);
                // A newly referenced parent that is not yet tracking is started, so its edits are
                // recorded too.
                if (CategoriaPadre != null && !CategoriaPadre.ChangeTracker.ChangeTrackingEnabled) CategoriaPadre.StartTracking();
            }
        }

        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ValorCategoria item in e.NewItems)
                {
                    // Each added value is pointed at this category through its Categoria property.
                    item.Categoria = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // The item starts tracking before its addition is recorded in this
                        // category's tracker.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ValorCategoria item in e.OldItems)
                {
                    // The back reference is cleared only while it still names this category, so a
                    // value already reassigned elsewhere keeps its new Categoria.
                    if (ReferenceEquals(item.Categoria, this)) item.Categoria = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check for null before
            // enumerating.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A saved category hashes by its key, for example 10 hashes to 10, while key 0 falls
            // back to the identity-based object hash. The hash therefore changes once a key is
            // assigned.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

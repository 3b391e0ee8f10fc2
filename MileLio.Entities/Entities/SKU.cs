/*
 * Holds an SKU with audit values, the Borrado and ContabilizaStock flags, foreign keys to
 * Producto, Talle and Temporada, and collections of ValorCategoria and SKUEmpresa items, as a
 * serializable entity that tracks its own edits. Each foreign key is kept in step with its
 * reference: assigning a reference runs a Fixup method that copies its ID into the key, and
 * assigning a key that disagrees with the loaded reference drops that reference. The fixups also
 * maintain Producto.SKUs and each SKUEmpresa's SKU back-reference, and record original references
 * and collection changes on ChangeTracker. Both steps are skipped while deserializing.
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
    public partial class SKU : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDSKU; } }
        public static string StaticIDPropertyName { get { return "IDSKU"; } }
        public string IDPropertyName { get { return "IDSKU"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        /// <summary>
        /// The key can change only while tracking is off or the SKU is still Added; otherwise the
        /// setter throws before the field changes.
        /// </summary>
        private long _iDSKU;
        [DataMember]
        public long IDSKU
        {
            get { return _iDSKU; }
            set
            {
                if (_iDSKU != value)
                {
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDSKU' is part of the object's key and cannot be changed.");
                    _iDSKU = value;
                    OnPropertyChanged("IDSKU");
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

        /// <summary>
        /// Setting a key that disagrees with the loaded Talle drops the reference, which re-enters
        /// this setter through FixupTalle. Example: with a Talle of ID 3 loaded, IDTalle = 5
        /// records 3 and sets Talle to null. FixupTalle then sets IDTalle to null through this
        /// setter, and finally this call stores 5, leaving IDTalle 5 with no Talle. The
        /// IsDeserializing check leaves references alone while members are being filled, whatever
        /// order they arrive in.
        /// </summary>
        private long? _iDTalle;
        [DataMember]
        public long? IDTalle
        {
            get { return _iDTalle; }
            set
            {
                if (_iDTalle != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTalle", _iDTalle);
                    if (!IsDeserializing && Talle != null && Talle.IDTalle != value) Talle = null;
                    _iDTalle = value;
                    OnPropertyChanged("IDTalle");
                }
            }
        }

        /// <summary>
        /// This follows the same rule as IDTalle: a Producto whose IDProducto differs from the new
        /// key is dropped, unless deserializing.
        /// </summary>
        private long _iDProducto;
        [DataMember]
        public long IDProducto
        {
            get { return _iDProducto; }
            set
            {
                if (_iDProducto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDProducto", _iDProducto);
                    if (!IsDeserializing && Producto != null && Producto.IDProducto != value) Producto = null;
                    _iDProducto = value;
                    OnPropertyChanged("IDProducto");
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

        private bool _contabilizaStock;
        [DataMember]
        public bool ContabilizaStock
        {
            get { return _contabilizaStock; }
            set
            {
                if (_contabilizaStock != value)
                {
                    ChangeTracker.RecordOriginalValue("ContabilizaStock", _contabilizaStock);
                    _contabilizaStock = value;
                    OnPropertyChanged("ContabilizaStock");
                }
            }
        }

        private long? _iDTemporada;
        [DataMember]
        public long? IDTemporada
        {
            get { return _iDTemporada; }
            set
            {
                if (_iDTemporada != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTemporada", _iDTemporada);
                    if (!IsDeserializing && Temporada != null && Temporada.IDTemporada != value) Temporada = null;
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
                }
            }
        }

        #endregion
        #region Navigation Properties

        /// <summary>
        /// The field is written before FixupProducto runs, so the fixup reads the new reference
        /// through Producto and receives the old one as its argument. The notification comes last,
        /// after the key and Producto.SKUs are already in step.
        /// </summary>
        private Producto _producto;
        [DataMember]
        public Producto Producto
        {
            get { return _producto; }
            set
            {
                if (!ReferenceEquals(_producto, value))
                {
                    var previousValue = _producto;
                    _producto = value;
                    FixupProducto(previousValue);
                    OnNavigationPropertyChanged("Producto");
                }
            }
        }

        private Talle _talle;
        [DataMember]
        public Talle Talle
        {
            get { return _talle; }
            set
            {
                if (!ReferenceEquals(_talle, value))
                {
                    var previousValue = _talle;
                    _talle = value;
                    FixupTalle(previousValue);
                    OnNavigationPropertyChanged("Talle");
                }
            }
        }

        private Temporada _temporada;
        [DataMember]
        public Temporada Temporada
        {
            get { return _temporada; }
            set
            {
                if (!ReferenceEquals(_temporada, value))
                {
                    var previousValue = _temporada;
                    _temporada = value;
                    FixupTemporada(previousValue);
                    OnNavigationPropertyChanged("Temporada");
                }
            }
        }

        /// <summary>
        /// Replacing this collection follows the same rule as SKUsEmpresa. Its fixup only records
        /// changes and sets no reference on ValorCategoria items.
        /// </summary>
        private TrackableCollection<ValorCategoria> _valores;
        [DataMember]
        public TrackableCollection<ValorCategoria> Valores
        {
            get
            {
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
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_valores != null) _valores.CollectionChanged -= FixupValores;
                    _valores = value;
                    if (_valores != null) _valores.CollectionChanged += FixupValores;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Valores");
                }
            }
        }

        /// <summary>
        /// This is the parent side of the SKUEmpresa link. Adding an item here makes
        /// FixupSKUsEmpresa point that item's SKU at this instance.
        /// </summary>
        private TrackableCollection<SKUEmpresa> _sKUsEmpresa;
        [DataMember]
        public TrackableCollection<SKUEmpresa> SKUsEmpresa
        {
            get
            {
                if (_sKUsEmpresa == null)
                {
                    _sKUsEmpresa = new TrackableCollection<SKUEmpresa>();
                    _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                }
                return _sKUsEmpresa;
            }
            set
            {
                if (!ReferenceEquals(_sKUsEmpresa, value))
                {
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_sKUsEmpresa != null) _sKUsEmpresa.CollectionChanged -= FixupSKUsEmpresa;
                    _sKUsEmpresa = value;
                    if (_sKUsEmpresa != null) _sKUsEmpresa.CollectionChanged += FixupSKUsEmpresa;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("SKUsEmpresa");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// An Added or Deleted SKU keeps its state; any other state becomes Modified before
        /// listeners are notified.
        /// </summary>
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
            // Swapping trackers moves the delete-hook subscription, so only the current tracker
            // can clear this SKU's references.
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

        /// <summary>
        /// This runs when the tracker moves to Deleted. Nulling the three references goes through
        /// their setters, so the fixups remove this SKU from Producto.SKUs and set IDTalle and
        /// IDTemporada to null, while IDProducto keeps its value. Any removal events from clearing
        /// SKUsEmpresa go through FixupSKUsEmpresa, which detaches items still pointing here.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            Producto = null;
            Talle = null;
            Temporada = null;
            Valores.Clear();
            SKUsEmpresa.Clear();
        }

        #endregion
        #region Association Fixup

        /// <summary>
        /// This keeps the Producto link consistent in three places: the old and new product's SKUs
        /// collections, the IDProducto key, and the tracker's record of the original reference.
        /// </summary>
        private void FixupProducto(Producto previousValue)
        {
            if (IsDeserializing) return;
            // The Contains checks keep Producto.SKUs free of duplicates and make the call harmless
            // when this SKU is already absent.
            if (previousValue != null && previousValue.SKUs.Contains(this)) previousValue.SKUs.Remove(this);
            if (Producto != null)
            {
                if (!Producto.SKUs.Contains(this)) Producto.SKUs.Add(this);
                // The key is copied only for a non-null product. IDProducto is not nullable, so
                // clearing Producto keeps the old key.
                IDProducto = Producto.IDProducto;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This compares by reference. Example: moving from A to B records A as the
                // original; moving back from B to A finds A recorded and equal to the new value,
                // so the entry is removed and the reference no longer counts as changed.
                if (ChangeTracker.OriginalValues.ContainsKey("Producto") && ChangeTracker.OriginalValues["Producto"] == Producto)
                    ChangeTracker.OriginalValues.Remove("Producto");
                else
                    ChangeTracker.RecordOriginalValue("Producto", previousValue);
                // A newly assigned product starts tracking so its own edits are recorded too.
                if (Producto != null && !Producto.ChangeTracker.ChangeTrackingEnabled) Producto.StartTracking();
            }
        }

        /// <summary>
        /// Unlike FixupProducto, this maintains no inverse collection. It also writes null into the
        /// nullable key when the reference is cleared.
        /// </summary>
        private void FixupTalle(Talle previousValue)
        {
            if (IsDeserializing) return;
            if (Talle != null)
            {
                IDTalle = Talle.IDTalle;
            }
            else
            {
                // Because Talle is already null here, the IDTalle setter skips its reference check
                // and does not recurse again.
                IDTalle = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Talle") && ChangeTracker.OriginalValues["Talle"] == Talle)
                    ChangeTracker.OriginalValues.Remove("Talle");
                else
                    ChangeTracker.RecordOriginalValue("Talle", previousValue);
                if (Talle != null && !Talle.ChangeTracker.ChangeTrackingEnabled) Talle.StartTracking();
            }
        }

        /// <summary>
        /// This works the same way as FixupTalle for the Temporada reference and the nullable
        /// IDTemporada key.
        /// </summary>
        private void FixupTemporada(Temporada previousValue)
        {
            if (IsDeserializing) return;
            if (Temporada != null)
            {
                IDTemporada = Temporada.IDTemporada;
            }
            else
            {
                IDTemporada = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Temporada") && ChangeTracker.OriginalValues["Temporada"] == Temporada)
                    ChangeTracker.OriginalValues.Remove("Temporada");
                else
                    ChangeTracker.RecordOriginalValue("Temporada", previousValue);
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled) Temporada.StartTracking();
            }
        }

        /// <summary>
        /// Nothing is recorded while deserializing or while tracking is off. New items start
        /// tracking before being recorded as additions.
        /// </summary>
        private void FixupValores(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing || !ChangeTracker.ChangeTrackingEnabled) return;
            if (e.NewItems != null)
                foreach (ValorCategoria item in e.NewItems)
                {
                    if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                    ChangeTracker.RecordAdditionToCollectionProperties("Valores", item);
                }
            if (e.OldItems != null)
                foreach (ValorCategoria item in e.OldItems)
                    ChangeTracker.RecordRemovalFromCollectionProperties("Valores", item);
        }

        /// <summary>
        /// Unlike FixupValores, this always keeps the item's back-reference in step, even with
        /// tracking off. Only the recording on ChangeTracker depends on tracking being enabled.
        /// </summary>
        private void FixupSKUsEmpresa(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (SKUEmpresa item in e.NewItems)
                {
                    item.SKU = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("SKUsEmpresa", item);
                    }
                }
            if (e.OldItems != null)
                foreach (SKUEmpresa item in e.OldItems)
                {
                    // An item is detached only if it still points here. If it was already moved to
                    // another SKU, that newer link stays intact.
                    if (ReferenceEquals(item.SKU, this)) item.SKU = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("SKUsEmpresa", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// This returns null rather than an empty list, so callers must check before iterating.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        /// <summary>
        /// A saved SKU hashes by its key, for example ID 12 gives 12. ID 0 uses the identity hash,
        /// and IDs above int.MaxValue wrap in the cast.
        /// </summary>
        public override int GetHashCode()
        {
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Holds a price list as a self-tracking entity, with names, colors, three int-coded type fields
 * (wrapped as enums at the end), a Borrado flag and an IDEmpresa key. It references a
 * ListaPrecioBase, a Moneda and a Temporada, and owns collections of ListaPrecioSucursal,
 * ListaPrecioBase and PrecioSKU rows. Each reference setter runs a Fixup that copies the related
 * key into the matching nullable ID, or sets it to null when the reference is cleared.
 * FixupListaBase also keeps the base's ListasHijas collection in step. The collection handlers
 * point added rows at this list, detach removed ones and record both in the tracker, and all
 * fixups pause during deserialization.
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
    public partial class ListaPrecio : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID aliases IDListaPrecio; the name members describe a single-column key for code that
        /// works through ISTEntity.
        /// </summary>
        public long ID { get { return _iDListaPrecio; } }
        public static string StaticIDPropertyName { get { return "IDListaPrecio"; } }
        public string IDPropertyName { get { return "IDListaPrecio"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDListaPrecio;
        [DataMember]
        public long IDListaPrecio
        {
            get { return _iDListaPrecio; }
            set
            {
                if (_iDListaPrecio != value)
                {
                    // Changing the key of a tracked list throws unless it is still Added, and no
                    // original value is kept for it.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDListaPrecio' is part of the object's key and cannot be changed.");
                    _iDListaPrecio = value;
                    OnPropertyChanged("IDListaPrecio");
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
                    // The tracker receives the old value before the field is overwritten;
                    // OnPropertyChanged then updates state and notifies.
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
                    // Ticks are compared, not Kind, so a Kind-only difference is not a change.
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
                    // Null against a value counts as a change; null over null does not.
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

        private string _colorFondo;
        [DataMember]
        public string ColorFondo
        {
            get { return _colorFondo; }
            set
            {
                // Strings compare by value, so null and "" are different: switching between them
                // records a change.
                if (_colorFondo != value)
                {
                    ChangeTracker.RecordOriginalValue("ColorFondo", _colorFondo);
                    _colorFondo = value;
                    OnPropertyChanged("ColorFondo");
                }
            }
        }

        private string _colorFuente;
        [DataMember]
        public string ColorFuente
        {
            get { return _colorFuente; }
            set
            {
                if (_colorFuente != value)
                {
                    ChangeTracker.RecordOriginalValue("ColorFuente", _colorFuente);
                    _colorFuente = value;
                    OnPropertyChanged("ColorFuente");
                }
            }
        }

        private string _descripcion;
        [DataMember]
        public string Descripcion
        {
            get { return _descripcion; }
            set
            {
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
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

        /// <summary>
        /// Raw int code behind TipoListaPrecios. Any int is stored; nothing here checks it against
        /// the enum.
        /// </summary>
        private int _tTipoLista;
        [DataMember]
        public int tTipoLista
        {
            get { return _tTipoLista; }
            set
            {
                if (_tTipoLista != value)
                {
                    // The enum wrappers at the end of the class assign through these setters, so
                    // their changes are tracked too.
                    ChangeTracker.RecordOriginalValue("tTipoLista", _tTipoLista);
                    _tTipoLista = value;
                    OnPropertyChanged("tTipoLista");
                }
            }
        }

        private int _tTipoPrecios;
        [DataMember]
        public int tTipoPrecios
        {
            get { return _tTipoPrecios; }
            set
            {
                if (_tTipoPrecios != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoPrecios", _tTipoPrecios);
                    _tTipoPrecios = value;
                    OnPropertyChanged("tTipoPrecios");
                }
            }
        }

        private int _tTipoRedondeo;
        [DataMember]
        public int tTipoRedondeo
        {
            get { return _tTipoRedondeo; }
            set
            {
                if (_tTipoRedondeo != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoRedondeo", _tTipoRedondeo);
                    _tTipoRedondeo = value;
                    OnPropertyChanged("tTipoRedondeo");
                }
            }
        }

        /// <summary>
        /// Nullable link to a ListaPrecioBase; FixupListaBase sets it to null whenever ListaBase is
        /// cleared.
        /// </summary>
        private long? _iDListaBase;
        [DataMember]
        public long? IDListaBase
        {
            get { return _iDListaBase; }
            set
            {
                if (_iDListaBase != value)
                {
                    ChangeTracker.RecordOriginalValue("IDListaBase", _iDListaBase);
                    // With ListaBase loaded under key 5, setting IDListaBase to 7 records 5 and
                    // then sets ListaBase = null. That fixup removes this list from the base's
                    // ListasHijas and sets IDListaBase to null through this setter; the nested
                    // call finds ListaBase already null and does not recurse. The outer call then
                    // stores 7.
                    if (!IsDeserializing && ListaBase != null && ListaBase.IDListaPrecioBase != value) ListaBase = null;
                    _iDListaBase = value;
                    OnPropertyChanged("IDListaBase");
                }
            }
        }

        private long? _iDMoneda;
        [DataMember]
        public long? IDMoneda
        {
            get { return _iDMoneda; }
            set
            {
                if (_iDMoneda != value)
                {
                    ChangeTracker.RecordOriginalValue("IDMoneda", _iDMoneda);
                    // Dropping a mismatched Moneda runs FixupMoneda, which nulls IDMoneda before
                    // the new value is stored, as traced for IDListaBase.
                    if (!IsDeserializing && Moneda != null && Moneda.IDMoneda != value) Moneda = null;
                    _iDMoneda = value;
                    OnPropertyChanged("IDMoneda");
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
                    // Same guard for Temporada; its fixup also briefly sets the key to null before
                    // the new value lands.
                    if (!IsDeserializing && Temporada != null && Temporada.IDTemporada != value) Temporada = null;
                    _iDTemporada = value;
                    OnPropertyChanged("IDTemporada");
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
                    // An ordinary tracked flag; nothing in this class reads it.
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private long? _iDEmpresa;
        [DataMember]
        public long? IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    // No navigation reference corresponds to this key, so only the tracker and
                    // event are involved.
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private ListaPrecioBase _listaBase;
        [DataMember]
        public ListaPrecioBase ListaBase
        {
            get { return _listaBase; }
            set
            {
                // Reference comparison: a new instance with equal key still goes through
                // FixupListaBase.
                if (!ReferenceEquals(_listaBase, value))
                {
                    var previousValue = _listaBase;
                    // Stored first so that the IDListaBase assignment inside the fixup sees a
                    // matching ListaBase and keeps it.
                    _listaBase = value;
                    FixupListaBase(previousValue);
                    // Notification only; any state change comes from the key update in the fixup.
                    OnNavigationPropertyChanged("ListaBase");
                }
            }
        }

        private Moneda _moneda;
        [DataMember]
        public Moneda Moneda
        {
            get { return _moneda; }
            set
            {
                // Same reference check and fixup-then-notify order as ListaBase.
                if (!ReferenceEquals(_moneda, value))
                {
                    var previousValue = _moneda;
                    _moneda = value;
                    FixupMoneda(previousValue);
                    OnNavigationPropertyChanged("Moneda");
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
                // Same pattern; FixupTemporada syncs IDTemporada.
                if (!ReferenceEquals(_temporada, value))
                {
                    var previousValue = _temporada;
                    _temporada = value;
                    FixupTemporada(previousValue);
                    OnNavigationPropertyChanged("Temporada");
                }
            }
        }

        private TrackableCollection<ListaPrecioSucursal> _sucursales;
        [DataMember]
        public TrackableCollection<ListaPrecioSucursal> Sucursales
        {
            get
            {
                // Created on first read and wired to FixupSucursales, so the getter never returns
                // null.
                if (_sucursales == null)
                {
                    _sucursales = new TrackableCollection<ListaPrecioSucursal>();
                    _sucursales.CollectionChanged += FixupSucursales;
                }
                return _sucursales;
            }
            set
            {
                if (!ReferenceEquals(_sucursales, value))
                {
                    // Assigning a different collection throws while tracking is on, unless
                    // ManualPropertySet is set.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    // The CollectionChanged handler follows the collection instance. Rows already
                    // in an assigned collection do not go through FixupSucursales.
                    if (_sucursales != null) _sucursales.CollectionChanged -= FixupSucursales;
                    _sucursales = value;
                    if (_sucursales != null) _sucursales.CollectionChanged += FixupSucursales;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("Sucursales");
                }
            }
        }

        /// <summary>
        /// Holds the ListaPrecioBase rows whose ListaPrecio is this list; FixupListasBasadas keeps
        /// them pointed here.
        /// </summary>
        private TrackableCollection<ListaPrecioBase> _listasBasadas;
        [DataMember]
        public TrackableCollection<ListaPrecioBase> ListasBasadas
        {
            get
            {
                // Lazily created with its handler attached.
                if (_listasBasadas == null)
                {
                    _listasBasadas = new TrackableCollection<ListaPrecioBase>();
                    _listasBasadas.CollectionChanged += FixupListasBasadas;
                }
                return _listasBasadas;
            }
            set
            {
                if (!ReferenceEquals(_listasBasadas, value))
                {
                    // Wholesale replacement follows the same rule as Sucursales.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_listasBasadas != null) _listasBasadas.CollectionChanged -= FixupListasBasadas;
                    _listasBasadas = value;
                    if (_listasBasadas != null) _listasBasadas.CollectionChanged += FixupListasBasadas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("ListasBasadas");
                }
            }
        }

        /// <summary>
        /// Holds PrecioSKU rows belonging to this list, maintained by FixupPreciosSKUs.
        /// </summary>
        private TrackableCollection<PrecioSKU> _preciosSKUs;
        [DataMember]
        public TrackableCollection<PrecioSKU> PreciosSKUs
        {
            get
            {
                if (_preciosSKUs == null)
                {
                    _preciosSKUs = new TrackableCollection<PrecioSKU>();
                    _preciosSKUs.CollectionChanged += FixupPreciosSKUs;
                }
                return _preciosSKUs;
            }
            set
            {
                if (!ReferenceEquals(_preciosSKUs, value))
                {
                    // Same replacement rule as the other collections.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_preciosSKUs != null) _preciosSKUs.CollectionChanged -= FixupPreciosSKUs;
                    _preciosSKUs = value;
                    if (_preciosSKUs != null) _preciosSKUs.CollectionChanged += FixupPreciosSKUs;
                    // Notification is skipped when ManualPropertySet is true.
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PreciosSKUs");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // An Added or Deleted list keeps that state; any other state becomes Modified, then
            // listeners are told.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Reference and collection changes notify without touching the tracker state.
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit implementation backed by the private _propertyChanged event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The first access builds the tracker and subscribes to its state changes.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moving the subscription keeps only the current tracker wired to this list.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Guards every Fixup and key setter during deserialization.
        /// </summary>
        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Members are read in any order, so fixups pause until the graph is complete.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            // Once reading ends, fixups resume and tracking is on for every deserialized list.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers detaching.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        /// <summary>
        /// References are cleared through their setters, so their fixups null IDListaBase, IDMoneda
        /// and IDTemporada and record originals. The three collections are then emptied with Clear.
        /// </summary>
        protected virtual void ClearNavigationProperties()
        {
            ListaBase = null;
            Moneda = null;
            Temporada = null;
            Sucursales.Clear();
            ListasBasadas.Clear();
            PreciosSKUs.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupListaBase(ListaPrecioBase previousValue)
        {
            if (IsDeserializing) return;
            // Leaves the previous base's ListasHijas; the Contains check avoids removing a row
            // that is already gone.
            if (previousValue != null && previousValue.ListasHijas.Contains(this)) previousValue.ListasHijas.Remove(this);
            if (ListaBase != null)
            {
                // Joins the new base's ListasHijas unless already present, then copies
                // IDListaPrecioBase into IDListaBase.
                if (!ListaBase.ListasHijas.Contains(this)) ListaBase.ListasHijas.Add(this);
                IDListaBase = ListaBase.IDListaPrecioBase;
            }
            else
            {
                // The key is nullable here, so clearing ListaBase also clears IDListaBase.
                IDListaBase = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the recorded original ListaBase is the one assigned now, the change was
                // undone and its entry is removed; otherwise the previous base is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("ListaBase") && ChangeTracker.OriginalValues["ListaBase"] == ListaBase)
                    ChangeTracker.OriginalValues.Remove("ListaBase");
                else
                    ChangeTracker.RecordOriginalValue("ListaBase", previousValue);
                // A base that has tracking off has StartTracking called on it.
                if (ListaBase != null && !ListaBase.ChangeTracker.ChangeTrackingEnabled) ListaBase.StartTracking();
            }
        }

        private void FixupMoneda(Moneda previousValue)
        {
            if (IsDeserializing) return;
            // IDMoneda follows the reference; for example, setting Moneda to one with IDMoneda 2
            // sets the key to 2, and setting it to null sets the key to null.
            if (Moneda != null)
            {
                IDMoneda = Moneda.IDMoneda;
            }
            else
            {
                IDMoneda = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Revert detection, as for ListaBase.
                if (ChangeTracker.OriginalValues.ContainsKey("Moneda") && ChangeTracker.OriginalValues["Moneda"] == Moneda)
                    ChangeTracker.OriginalValues.Remove("Moneda");
                else
                    ChangeTracker.RecordOriginalValue("Moneda", previousValue);
                if (Moneda != null && !Moneda.ChangeTracker.ChangeTrackingEnabled) Moneda.StartTracking();
            }
        }

        private void FixupTemporada(Temporada previousValue)
        {
            if (IsDeserializing) return;
            // IDTemporada is copied from Temporada, or set to null when the reference is cleared.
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
                // An untracked Temporada has StartTracking called on it.
                if (Temporada != null && !Temporada.ChangeTracker.ChangeTrackingEnabled) Temporada.StartTracking();
            }
        }

        /// <summary>
        /// Handles Sucursales changes: rows added point at this list and are recorded when
        /// tracking; rows removed are detached and recorded.
        /// </summary>
        private void FixupSucursales(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ListaPrecioSucursal item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        // Tracking is started on a new row before its addition is recorded.
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("Sucursales", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ListaPrecioSucursal item in e.OldItems)
                {
                    // Rows already pointing elsewhere, because they were moved, keep their new
                    // ListaPrecio.
                    if (ReferenceEquals(item.ListaPrecio, this)) item.ListaPrecio = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("Sucursales", item);
                }
        }

        /// <summary>
        /// Same handling for ListasBasadas rows, recorded under "ListasBasadas".
        /// </summary>
        private void FixupListasBasadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (ListaPrecioBase item in e.NewItems)
                {
                    // Setting item.ListaPrecio ties the added ListaPrecioBase row to this list.
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("ListasBasadas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (ListaPrecioBase item in e.OldItems)
                {
                    // Only rows still pointing here are detached.
                    if (ReferenceEquals(item.ListaPrecio, this)) item.ListaPrecio = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("ListasBasadas", item);
                }
        }

        /// <summary>
        /// Same handling for PreciosSKUs, recorded under "PreciosSKUs".
        /// </summary>
        private void FixupPreciosSKUs(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            if (e.NewItems != null)
                foreach (PrecioSKU item in e.NewItems)
                {
                    item.ListaPrecio = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("PreciosSKUs", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PrecioSKU item in e.OldItems)
                {
                    // A row reassigned to another list before removal keeps that list.
                    if (ReferenceEquals(item.ListaPrecio, this)) item.ListaPrecio = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("PreciosSKUs", item);
                }
        }

        #endregion

        /// <summary>
        /// Empty; derived classes may add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null, not an empty list.
        /// </summary>
        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            return null;
        }

        public override bool Equals(object o)
        {
            // Delegates to the IsEntityEqual extension.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive ID is the hash; an unsaved list (ID 0) uses its reference hash until
            // keyed.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        /// <summary>
        /// A plain cast in both directions, with no range check: an int with no matching member
        /// reads back as an unnamed enum value. Setting goes through tTipoLista's tracked setter.
        /// </summary>
        public TipoListaPrecios TipoListaPrecios
        {
            get { return (TipoListaPrecios)tTipoLista; }
            set { tTipoLista = (int)value; }
        }

        /// <summary>
        /// The same cast wrapper over tTipoPrecios.
        /// </summary>
        public TipoPreciosLista TipoPreciosLista
        {
            get { return (TipoPreciosLista)tTipoPrecios; }
            set { tTipoPrecios = (int)value; }
        }

        /// <summary>
        /// The same cast wrapper over tTipoRedondeo.
        /// </summary>
        public TipoRedondeo TipoRedondeo
        {
            get { return (TipoRedondeo)tTipoRedondeo; }
            set { tTipoRedondeo = (int)value; }
        }
    }
}

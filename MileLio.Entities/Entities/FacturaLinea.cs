/*
 * Holds the stored fields of an invoice line as a self-tracking entity. Each scalar setter returns
 * early when the value is unchanged, passes the old value to ChangeTracker.RecordOriginalValue,
 * stores the new one and calls OnPropertyChanged, which sets the line to Modified unless it is
 * Added or Deleted. The Fixup methods keep the unit, invoice and company SKU references in step
 * with their foreign keys, move the line between the parents' line collections and record original
 * references, while the applied promotions collection is watched through CollectionChanged. The
 * serialization callbacks set and clear the IsDeserializing flag, which turns off every fixup and
 * key-clearing step so stored data comes back as saved, and tracking is switched on afterwards.
 * The line is also exposed to the promotions engine as an invoice article and as a rule object
 * whose Properties combine the product properties registered for rules with the SKU's category
 * codes and values.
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
    public partial class FacturaLinea : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, Brilania.PromocionesCommons.Interfaces.IInvoiceArticle, Brilania.PromocionesCommons.Interfaces.IRuleBusinessObject
    {
        #region Primitive Properties

        /// <summary>
        /// ID, both IDPropertyName members and the HasOnePropertyID pair all describe the same
        /// single key, IDFacturaLinea, so code that reads the key by name or through ID gets the
        /// same field.
        /// </summary>
        public long ID { get { return _iDFacturaLinea; } }
        public static string StaticIDPropertyName { get { return "IDFacturaLinea"; } }
        public string IDPropertyName { get { return "IDFacturaLinea"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDFacturaLinea;
        [DataMember]
        public long IDFacturaLinea
        {
            get { return _iDFacturaLinea; }
            set
            {
                if (_iDFacturaLinea != value)
                {
                    // Once tracking is on, the key can change only while the line is still Added,
                    // and a tracked line in any other state throws here. The key's old value is
                    // never passed to RecordOriginalValue, unlike every other scalar property.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDFacturaLinea' is part of the object's key and cannot be changed.");
                    _iDFacturaLinea = value;
                    OnPropertyChanged("IDFacturaLinea");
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
                    // Every scalar setter below follows this order: compare, record the old value,
                    // store, then notify. Assigning the value the property already has records
                    // nothing and leaves the object state as it is.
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

        private long? _iDUnidadVenta;
        [DataMember]
        public long? IDUnidadVenta
        {
            get { return _iDUnidadVenta; }
            set
            {
                if (_iDUnidadVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUnidadVenta", _iDUnidadVenta);
                    // The loaded UnidadVenta is dropped when its IDUnidad differs from the new
                    // key. Trace from unit 3 to key 5: UnidadVenta = null runs FixupUnidadVenta,
                    // which re-enters this setter with null, and then the outer call stores 5. So
                    // the final key is 5 and the line has left unit 3's FacturasLineas.
                    if (!IsDeserializing && UnidadVenta != null && UnidadVenta.IDUnidad != value) UnidadVenta = null;
                    _iDUnidadVenta = value;
                    OnPropertyChanged("IDUnidadVenta");
                }
            }
        }

        private long _iDFacura;
        [DataMember]
        public long IDFacura
        {
            get { return _iDFacura; }
            set
            {
                if (_iDFacura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacura", _iDFacura);
                    // A loaded Factura whose IDDocumento differs is dropped. FixupFactura never
                    // writes IDFacura when the reference becomes null, so this does not re-enter
                    // the setter. While deserializing, the key and the reference are both kept as
                    // stored.
                    if (!IsDeserializing && Factura != null && Factura.IDDocumento != value) Factura = null;
                    _iDFacura = value;
                    OnPropertyChanged("IDFacura");
                }
            }
        }

        private long _iDSKUEmpresa;
        [DataMember]
        public long IDSKUEmpresa
        {
            get { return _iDSKUEmpresa; }
            set
            {
                if (_iDSKUEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDSKUEmpresa", _iDSKUEmpresa);
                    // Dropping a mismatched SKUEmpresa also makes CodigoSKU, NombreProducto and
                    // the SKU category values in the rule Properties empty until a matching
                    // SKUEmpresa is attached again.
                    if (!IsDeserializing && SKUEmpresa != null && SKUEmpresa.IDSKUEmpresa != value) SKUEmpresa = null;
                    _iDSKUEmpresa = value;
                    OnPropertyChanged("IDSKUEmpresa");
                }
            }
        }

        /// <summary>
        /// Kept as a double and cast to decimal by the amount properties. A negative quantity is
        /// what makes IsReturnItem report the line as a return.
        /// </summary>
        private double _cantidad;
        [DataMember]
        public double Cantidad
        {
            get { return _cantidad; }
            set
            {
                if (_cantidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Cantidad", _cantidad);
                    _cantidad = value;
                    OnPropertyChanged("Cantidad");
                }
            }
        }

        /// <summary>
        /// Unit price before tax and discounts. ImporteLinea, PrecioUnitarioImpuestoInc,
        /// PrecioUnitarioMasDescuentos and ItemUnitPrice all start from this value.
        /// </summary>
        private decimal _precioUnitario;
        [DataMember]
        public decimal PrecioUnitario
        {
            get { return _precioUnitario; }
            set
            {
                if (_precioUnitario != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioUnitario", _precioUnitario);
                    _precioUnitario = value;
                    OnPropertyChanged("PrecioUnitario");
                }
            }
        }

        private decimal _costoSKU;
        [DataMember]
        public decimal CostoSKU
        {
            get { return _costoSKU; }
            set
            {
                if (_costoSKU != value)
                {
                    ChangeTracker.RecordOriginalValue("CostoSKU", _costoSKU);
                    _costoSKU = value;
                    OnPropertyChanged("CostoSKU");
                }
            }
        }

        /// <summary>
        /// Line discount as a percentage. PrecioUnitarioMasDescuentos applies it after
        /// DescuentoPromoReglas, so 10 on top of a promotion of 20 on a price of 100 gives 100 ×
        /// 0.8 × 0.9 = 72, not 70.
        /// </summary>
        private decimal _descuento;
        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set
            {
                if (_descuento != value)
                {
                    ChangeTracker.RecordOriginalValue("Descuento", _descuento);
                    _descuento = value;
                    OnPropertyChanged("Descuento");
                }
            }
        }

        private bool _esSaldo;
        [DataMember]
        public bool EsSaldo
        {
            get { return _esSaldo; }
            set
            {
                if (_esSaldo != value)
                {
                    ChangeTracker.RecordOriginalValue("EsSaldo", _esSaldo);
                    _esSaldo = value;
                    OnPropertyChanged("EsSaldo");
                }
            }
        }

        private long? _iDImpuestoIVA;
        [DataMember]
        public long? IDImpuestoIVA
        {
            get { return _iDImpuestoIVA; }
            set
            {
                if (_iDImpuestoIVA != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImpuestoIVA", _iDImpuestoIVA);
                    _iDImpuestoIVA = value;
                    OnPropertyChanged("IDImpuestoIVA");
                }
            }
        }

        /// <summary>
        /// Tax rate as a percentage. For example, 21 turns a unit price of 100 into 121 in
        /// PrecioUnitarioImpuestoInc.
        /// </summary>
        private decimal _impuesto;
        [DataMember]
        public decimal Impuesto
        {
            get { return _impuesto; }
            set
            {
                if (_impuesto != value)
                {
                    ChangeTracker.RecordOriginalValue("Impuesto", _impuesto);
                    _impuesto = value;
                    OnPropertyChanged("Impuesto");
                }
            }
        }

        private decimal _precioUnitarioLista;
        [DataMember]
        public decimal PrecioUnitarioLista
        {
            get { return _precioUnitarioLista; }
            set
            {
                if (_precioUnitarioLista != value)
                {
                    ChangeTracker.RecordOriginalValue("PrecioUnitarioLista", _precioUnitarioLista);
                    _precioUnitarioLista = value;
                    OnPropertyChanged("PrecioUnitarioLista");
                }
            }
        }

        private string _productoPropiedades;
        [DataMember]
        public string ProductoPropiedades
        {
            get { return _productoPropiedades; }
            set
            {
                if (_productoPropiedades != value)
                {
                    ChangeTracker.RecordOriginalValue("ProductoPropiedades", _productoPropiedades);
                    _productoPropiedades = value;
                    OnPropertyChanged("ProductoPropiedades");
                }
            }
        }

        private string _textoLinea;
        [DataMember]
        public string TextoLinea
        {
            get { return _textoLinea; }
            set
            {
                if (_textoLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoLinea", _textoLinea);
                    _textoLinea = value;
                    OnPropertyChanged("TextoLinea");
                }
            }
        }

        /// <summary>
        /// A stored value only: nothing in this class derives it from price, quantity or discounts,
        /// so it changes only when assigned.
        /// </summary>
        private decimal _totalLinea;
        [DataMember]
        public decimal TotalLinea
        {
            get { return _totalLinea; }
            set
            {
                if (_totalLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("TotalLinea", _totalLinea);
                    _totalLinea = value;
                    OnPropertyChanged("TotalLinea");
                }
            }
        }

        /// <summary>
        /// Promotion discount percentage kept as a double. It is cast to decimal and applied before
        /// the line's own Descuento.
        /// </summary>
        private double _descuentoPromoReglas;
        [DataMember]
        public double DescuentoPromoReglas
        {
            get { return _descuentoPromoReglas; }
            set
            {
                if (_descuentoPromoReglas != value)
                {
                    ChangeTracker.RecordOriginalValue("DescuentoPromoReglas", _descuentoPromoReglas);
                    _descuentoPromoReglas = value;
                    OnPropertyChanged("DescuentoPromoReglas");
                }
            }
        }

        private double? _factorPuntosGeneradosPromociones;
        [DataMember]
        public double? FactorPuntosGeneradosPromociones
        {
            get { return _factorPuntosGeneradosPromociones; }
            set
            {
                if (_factorPuntosGeneradosPromociones != value)
                {
                    ChangeTracker.RecordOriginalValue("FactorPuntosGeneradosPromociones", _factorPuntosGeneradosPromociones);
                    _factorPuntosGeneradosPromociones = value;
                    OnPropertyChanged("FactorPuntosGeneradosPromociones");
                }
            }
        }

        private long? _iDFacturaOrigenVenta;
        [DataMember]
        public long? IDFacturaOrigenVenta
        {
            get { return _iDFacturaOrigenVenta; }
            set
            {
                if (_iDFacturaOrigenVenta != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaOrigenVenta", _iDFacturaOrigenVenta);
                    _iDFacturaOrigenVenta = value;
                    OnPropertyChanged("IDFacturaOrigenVenta");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Unidad _unidadVenta;
        [DataMember]
        public Unidad UnidadVenta
        {
            get { return _unidadVenta; }
            set
            {
                // References are compared by identity, so assigning an equal but distinct Unidad
                // still runs the fixup. The field is written before FixupUnidadVenta runs, which
                // reads the new value through the property and gets only the old one as its
                // argument.
                if (!ReferenceEquals(_unidadVenta, value))
                {
                    var previousValue = _unidadVenta;
                    _unidadVenta = value;
                    FixupUnidadVenta(previousValue);
                    // OnNavigationPropertyChanged does not change the object state. The line
                    // becomes Modified only through the foreign key that the fixup assigns.
                    OnNavigationPropertyChanged("UnidadVenta");
                }
            }
        }

        private Factura _factura;
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = _factura;
                    _factura = value;
                    FixupFactura(previousValue);
                    OnNavigationPropertyChanged("Factura");
                }
            }
        }

        private SKUEmpresa _sKUEmpresa;
        [DataMember]
        public SKUEmpresa SKUEmpresa
        {
            get { return _sKUEmpresa; }
            set
            {
                if (!ReferenceEquals(_sKUEmpresa, value))
                {
                    var previousValue = _sKUEmpresa;
                    _sKUEmpresa = value;
                    FixupSKUEmpresa(previousValue);
                    OnNavigationPropertyChanged("SKUEmpresa");
                }
            }
        }

        private TrackableCollection<PromocionAplicada> _promocionesAplicadas;
        [DataMember]
        public TrackableCollection<PromocionAplicada> PromocionesAplicadas
        {
            get
            {
                // Created on first read with the fixup handler attached, so reading the collection
                // never returns null and any item added to it is linked back to this line.
                if (_promocionesAplicadas == null)
                {
                    _promocionesAplicadas = new TrackableCollection<PromocionAplicada>();
                    _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                }
                return _promocionesAplicadas;
            }
            set
            {
                if (!ReferenceEquals(_promocionesAplicadas, value))
                {
                    // While tracking is on, the whole collection may be replaced only when
                    // ManualPropertySet is set. In that case the handler moves to the new
                    // collection and no notification is raised. Items already inside the new
                    // collection never pass through FixupPromocionesAplicadas.
                    if (ChangeTracker.ChangeTrackingEnabled && !ChangeTracker.ManualPropertySet)
                        throw new InvalidOperationException("Cannot set the FixupChangeTrackingCollection when ChangeTracking is enabled");
                    if (_promocionesAplicadas != null) _promocionesAplicadas.CollectionChanged -= FixupPromocionesAplicadas;
                    _promocionesAplicadas = value;
                    if (_promocionesAplicadas != null) _promocionesAplicadas.CollectionChanged += FixupPromocionesAplicadas;
                    if (!ChangeTracker.ManualPropertySet) OnNavigationPropertyChanged("PromocionesAplicadas");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Lines in the Added and Deleted states keep their state, so editing a new or deleted
            // line does not turn it into an update.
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
                // Created lazily because every setter uses it. The setter moves the
                // HandleObjectStateChanging subscription to whatever tracker is assigned,
                // including one restored by deserialization.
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
        /// True between the two serialization callbacks. It keeps foreign key setters from clearing
        /// references and makes all four fixups return at once, so both sides of each association
        /// are restored exactly as stored.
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
            // Tracking starts only after every member is restored. From then on, changing the key
            // throws unless the line is Added, and reference changes record original values.
            IsDeserializing = false;
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Moving to Deleted clears all references, which through the fixups takes the line out
            // of its unit's FacturasLineas and its invoice's Lineas, and empties the applied
            // promotions.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            UnidadVenta = null;
            Factura = null;
            SKUEmpresa = null;
            PromocionesAplicadas.Clear();
        }

        #endregion
        #region Association Fixup

        private void FixupUnidadVenta(Unidad previousValue)
        {
            // The steps run in a fixed order: detach from the previous unit's collection, attach
            // to the new one if it is missing, and sync IDUnidadVenta, which becomes null when the
            // reference is cleared. Original-value bookkeeping comes after that.
            if (IsDeserializing) return;
            if (previousValue != null && previousValue.FacturasLineas.Contains(this)) previousValue.FacturasLineas.Remove(this);
            if (UnidadVenta != null)
            {
                if (!UnidadVenta.FacturasLineas.Contains(this)) UnidadVenta.FacturasLineas.Add(this);
                IDUnidadVenta = UnidadVenta.IDUnidad;
            }
            else
            {
                IDUnidadVenta = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // This check notices a revert. If the line went from unit A to B, recording A, and
                // then back to A, the stored original matches the current reference and the entry
                // is removed instead of recording B.
                if (ChangeTracker.OriginalValues.ContainsKey("UnidadVenta") && ChangeTracker.OriginalValues["UnidadVenta"] == UnidadVenta)
                    ChangeTracker.OriginalValues.Remove("UnidadVenta");
                else
                    ChangeTracker.RecordOriginalValue("UnidadVenta", previousValue);
                // A newly attached unit that is not yet tracked starts tracking here, so later
                // changes on it are recorded too.
                if (UnidadVenta != null && !UnidadVenta.ChangeTracker.ChangeTrackingEnabled) UnidadVenta.StartTracking();
            }
        }

        private void FixupFactura(Factura previousValue)
        {
            if (IsDeserializing) return;
            // Setting Factura to null leaves IDFacura as it is, because that key is a non-nullable
            // long and this method only assigns it from a present Factura.
            if (previousValue != null && previousValue.Lineas.Contains(this)) previousValue.Lineas.Remove(this);
            if (Factura != null)
            {
                if (!Factura.Lineas.Contains(this)) Factura.Lineas.Add(this);
                IDFacura = Factura.IDDocumento;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Factura") && ChangeTracker.OriginalValues["Factura"] == Factura)
                    ChangeTracker.OriginalValues.Remove("Factura");
                else
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled) Factura.StartTracking();
            }
        }

        private void FixupSKUEmpresa(SKUEmpresa previousValue)
        {
            if (IsDeserializing) return;
            // Only the foreign key is synced here. No collection on SKUEmpresa is updated, and
            // clearing the reference leaves IDSKUEmpresa unchanged.
            if (SKUEmpresa != null)
            {
                IDSKUEmpresa = SKUEmpresa.IDSKUEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("SKUEmpresa") && ChangeTracker.OriginalValues["SKUEmpresa"] == SKUEmpresa)
                    ChangeTracker.OriginalValues.Remove("SKUEmpresa");
                else
                    ChangeTracker.RecordOriginalValue("SKUEmpresa", previousValue);
                if (SKUEmpresa != null && !SKUEmpresa.ChangeTracker.ChangeTrackingEnabled) SKUEmpresa.StartTracking();
            }
        }

        private void FixupPromocionesAplicadas(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (IsDeserializing) return;
            // Each added promotion is pointed at this line. When tracking is on, it also starts
            // tracking and is recorded as an addition to PromocionesAplicadas.
            if (e.NewItems != null)
                foreach (PromocionAplicada item in e.NewItems)
                {
                    item.FacturaLinea = this;
                    if (ChangeTracker.ChangeTrackingEnabled)
                    {
                        if (!item.ChangeTracker.ChangeTrackingEnabled) item.StartTracking();
                        ChangeTracker.RecordAdditionToCollectionProperties("PromocionesAplicadas", item);
                    }
                }
            if (e.OldItems != null)
                foreach (PromocionAplicada item in e.OldItems)
                {
                    // A removed promotion is detached only if it still points at this line, so one
                    // that was already moved to another line keeps its new parent. The removal is
                    // recorded either way while tracking is on.
                    if (ReferenceEquals(item.FacturaLinea, this)) item.FacturaLinea = null;
                    if (ChangeTracker.ChangeTrackingEnabled) ChangeTracker.RecordRemovalFromCollectionProperties("PromocionesAplicadas", item);
                }
        }

        #endregion

        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must handle null.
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
            // A positive ID is truncated to int, so 4294967297 hashes as 1. A line with an ID of 0
            // or less uses the reference hash, so its hash changes once it gets a positive key.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         long Brilania.PromocionesCommons.Interfaces.IInvoiceArticle.InvoiceArticleID { get { return IDFacturaLinea; } }
         /// <summary>
         /// The article code given to the promotions engine is the company SKU key as text, so
         /// IDSKUEmpresa 1532 becomes "1532".
         /// </summary>
         string Brilania.PromocionesCommons.Interfaces.IInvoiceArticle.ArticleCode { get { return IDSKUEmpresa.ToString(); } }
         decimal Brilania.PromocionesCommons.Interfaces.IInvoiceArticle.ItemUnitPrice { get { return PrecioUnitario; } }
         /// <summary>
         /// Only a negative quantity counts as a return: -2 gives true, while 0 and 3 give false.
         /// </summary>
         bool Brilania.PromocionesCommons.Interfaces.IInvoiceArticle.IsReturnItem { get { return Cantidad < 0; } }

         /// <summary>
         /// Las propiedades del producto que registró la línea al crearse, una por categoría ("Color"), y los valores
         /// de categoría del SKU, como los nombran las reglas ("Color_Codigo", "Color_Valor"; null si el SKU no la tiene).
         /// </summary>
         IDictionary<string, object> Brilania.PromocionesCommons.Interfaces.IRuleBusinessObject.Properties
         {
             get
             {
         // A new dictionary is built on every read, so changes made to it are not kept. For each
         // registered property such as "Color" = "Rojo", the keys Color, Color_Codigo and
         // Color_Valor are created, with the last two set to null.
         var props = new Dictionary<string, object>();
         foreach (var p in PropiedadesProductoParaReglas)
         {
             props[p.Key] = p.Value;
             props[p.Key + "_Codigo"] = null;
             props[p.Key + "_Valor"] = null;
         }
         // SKU values then fill or overwrite the _Codigo and _Valor keys under the category name
         // as passed through QuitSpaces_Dots_Dash. This also adds keys for categories that were
         // never registered, and values without a Categoria are skipped. When two values give the
         // same key, the later one wins.
         if (SKUEmpresa != null && SKUEmpresa.SKU != null)
             foreach (var v in SKUEmpresa.SKU.Valores)
                 if (v.Categoria != null)
                 {
                     props[v.Categoria.Nombre.QuitSpaces_Dots_Dash() + "_Codigo"] = v.Codigo;
                     props[v.Categoria.Nombre.QuitSpaces_Dots_Dash() + "_Valor"] = v.Valor;
                 }
         return props;
             }
         }
    }
}

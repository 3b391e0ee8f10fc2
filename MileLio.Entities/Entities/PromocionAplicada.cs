/*
 * Links a Promocion and a PromocionesGrupo to an optional TipoEmpleado, Factura and FacturaLinea,
 * together with two optional decimals, DescuentoAplicado and PtajePagaTercero. Scalar setters
 * record the old value on the ChangeTracker and mark the entity Modified. Each of the five
 * navigation setters runs a Fixup method that keeps its foreign key in step, and IsDeserializing
 * suppresses those fixups while data contract callbacks run. Only Factura and FacturaLinea also
 * keep this object in their PromocionesAplicadas collections. When the tracker moves to Deleted,
 * all five navigations are set to null, which also unlinks the object from those collections.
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
    public partial class PromocionAplicada : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDPropertyName both refer to IDPromocionAplicada, the single key column.
        /// </summary>
        public long ID { get { return _iDPromocionAplicada; } }
        public static string StaticIDPropertyName { get { return "IDPromocionAplicada"; } }
        public string IDPropertyName { get { return "IDPromocionAplicada"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPromocionAplicada;
        [DataMember]
        public long IDPromocionAplicada
        {
            get { return _iDPromocionAplicada; }
            set
            {
                if (_iDPromocionAplicada != value)
                {
                    // Once tracking is on, the key can change only while the entity is Added; a
                    // later change throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPromocionAplicada' is part of the object's key and cannot be changed.");
                    _iDPromocionAplicada = value;
                    OnPropertyChanged("IDPromocionAplicada");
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

        private decimal? _descuentoAplicado;
        [DataMember]
        public decimal? DescuentoAplicado
        {
            get { return _descuentoAplicado; }
            set
            {
                if (_descuentoAplicado != value)
                {
                    // The lifted != treats null and 0 as different, so going from null to 0 is
                    // recorded and marks the entity Modified. PtajePagaTercero behaves the same
                    // way.
                    ChangeTracker.RecordOriginalValue("DescuentoAplicado", _descuentoAplicado);
                    _descuentoAplicado = value;
                    OnPropertyChanged("DescuentoAplicado");
                }
            }
        }

        private long _iDPromocion;
        [DataMember]
        public long IDPromocion
        {
            get { return _iDPromocion; }
            set
            {
                if (_iDPromocion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocion", _iDPromocion);
                    // A Promocion whose IDPromocion differs from the new value is detached before
                    // the value is stored. FixupPromocion then leaves the key alone because the
                    // reference is null, so the new value stays.
                    if (!IsDeserializing && Promocion != null && Promocion.IDPromocion != value) Promocion = null;
                    _iDPromocion = value;
                    OnPropertyChanged("IDPromocion");
                }
            }
        }

        private long _iDPromocionesGrupo;
        [DataMember]
        public long IDPromocionesGrupo
        {
            get { return _iDPromocionesGrupo; }
            set
            {
                if (_iDPromocionesGrupo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPromocionesGrupo", _iDPromocionesGrupo);
                    // Same pattern as IDPromocion: a mismatching PromocionesGrupo is dropped, and
                    // the non-nullable key keeps the new value.
                    if (!IsDeserializing && PromocionesGrupo != null && PromocionesGrupo.IDPromocionesGrupo != value) PromocionesGrupo = null;
                    _iDPromocionesGrupo = value;
                    OnPropertyChanged("IDPromocionesGrupo");
                }
            }
        }

        private long? _iDTipoEmpleado;
        [DataMember]
        public long? IDTipoEmpleado
        {
            get { return _iDTipoEmpleado; }
            set
            {
                if (_iDTipoEmpleado != value)
                {
                    ChangeTracker.RecordOriginalValue("IDTipoEmpleado", _iDTipoEmpleado);
                    // Because this key is nullable, detaching TipoEmpleado runs FixupTipoEmpleado,
                    // which sets this key to null through this same setter. The outer assignment
                    // below then stores the requested value, as traced for IDFactura.
                    if (!IsDeserializing && TipoEmpleado != null && TipoEmpleado.IDTipoEmpleado != value) TipoEmpleado = null;
                    _iDTipoEmpleado = value;
                    OnPropertyChanged("IDTipoEmpleado");
                }
            }
        }

        private decimal? _ptajePagaTercero;
        [DataMember]
        public decimal? PtajePagaTercero
        {
            get { return _ptajePagaTercero; }
            set
            {
                if (_ptajePagaTercero != value)
                {
                    ChangeTracker.RecordOriginalValue("PtajePagaTercero", _ptajePagaTercero);
                    _ptajePagaTercero = value;
                    OnPropertyChanged("PtajePagaTercero");
                }
            }
        }

        private long? _iDFactura;
        [DataMember]
        public long? IDFactura
        {
            get { return _iDFactura; }
            set
            {
                if (_iDFactura != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFactura", _iDFactura);
                    // Factura is matched on IDDocumento. Example: Factura has IDDocumento 10 and
                    // IDFactura is set to 20. 10 is recorded and Factura becomes null.
                    // FixupFactura then removes this object from that Factura's
                    // PromocionesAplicadas and calls this setter with null, which records 10
                    // again, stores null and notifies. Back here, 20 is stored. While
                    // deserializing, the detach is skipped so that keys and references are kept
                    // whatever their order.
                    if (!IsDeserializing && Factura != null && Factura.IDDocumento != value) Factura = null;
                    _iDFactura = value;
                    OnPropertyChanged("IDFactura");
                }
            }
        }

        private long? _iDFacturaLinea;
        [DataMember]
        public long? IDFacturaLinea
        {
            get { return _iDFacturaLinea; }
            set
            {
                if (_iDFacturaLinea != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFacturaLinea", _iDFacturaLinea);
                    // Same sequence as IDFactura, except that FacturaLinea is matched on its own
                    // IDFacturaLinea.
                    if (!IsDeserializing && FacturaLinea != null && FacturaLinea.IDFacturaLinea != value) FacturaLinea = null;
                    _iDFacturaLinea = value;
                    OnPropertyChanged("IDFacturaLinea");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Factura _factura;
        [DataMember]
        public Factura Factura
        {
            get { return _factura; }
            set
            {
                // Reference comparison stops re-entry with the same object. If adding to a
                // PromocionesAplicadas collection assigns Factura back to this object, the setter
                // does nothing.
                if (!ReferenceEquals(_factura, value))
                {
                    var previousValue = _factura;
                    _factura = value;
                    FixupFactura(previousValue);
                    OnNavigationPropertyChanged("Factura");
                }
            }
        }

        private Promocion _promocion;
        [DataMember]
        public Promocion Promocion
        {
            get { return _promocion; }
            set
            {
                if (!ReferenceEquals(_promocion, value))
                {
                    var previousValue = _promocion;
                    _promocion = value;
                    FixupPromocion(previousValue);
                    OnNavigationPropertyChanged("Promocion");
                }
            }
        }

        private FacturaLinea _facturaLinea;
        [DataMember]
        public FacturaLinea FacturaLinea
        {
            get { return _facturaLinea; }
            set
            {
                if (!ReferenceEquals(_facturaLinea, value))
                {
                    var previousValue = _facturaLinea;
                    _facturaLinea = value;
                    FixupFacturaLinea(previousValue);
                    OnNavigationPropertyChanged("FacturaLinea");
                }
            }
        }

        private PromocionesGrupo _promocionesGrupo;
        [DataMember]
        public PromocionesGrupo PromocionesGrupo
        {
            get { return _promocionesGrupo; }
            set
            {
                if (!ReferenceEquals(_promocionesGrupo, value))
                {
                    var previousValue = _promocionesGrupo;
                    _promocionesGrupo = value;
                    FixupPromocionesGrupo(previousValue);
                    OnNavigationPropertyChanged("PromocionesGrupo");
                }
            }
        }

        private TipoEmpleado _tipoEmpleado;
        [DataMember]
        public TipoEmpleado TipoEmpleado
        {
            get { return _tipoEmpleado; }
            set
            {
                if (!ReferenceEquals(_tipoEmpleado, value))
                {
                    var previousValue = _tipoEmpleado;
                    _tipoEmpleado = value;
                    FixupTipoEmpleado(previousValue);
                    OnNavigationPropertyChanged("TipoEmpleado");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// During a fixup this can run from a nested key assignment. The entity then becomes
        /// Modified even though no loaded value has finally changed.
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
                    // The tracker is created lazily with the delete handler attached, so every
                    // setter can rely on it.
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moving to another tracker moves the ObjectStateChanging subscription along with
                // it.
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
            // Tracking is enabled only after all members have been read, so the loaded state is
            // not recorded as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment goes through its setter and fixup. Factura and FacturaLinea remove
            // this object from their collections, IDFactura, IDFacturaLinea and IDTipoEmpleado
            // become null, and IDPromocion and IDPromocionesGrupo keep their values.
            Factura = null;
            Promocion = null;
            FacturaLinea = null;
            PromocionesGrupo = null;
            TipoEmpleado = null;
        }

        #endregion
        #region Association Fixup

        private void FixupFactura(Factura previousValue)
        {
            // While deserializing, the reference and the collections on both sides arrive as
            // serialized, so no linking is done.
            if (IsDeserializing) return;
            // The object is unlinked from the former Factura first, so it never sits in two
            // Facturas' collections at once.
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this)) previousValue.PromocionesAplicadas.Remove(this);
            if (Factura != null)
            {
                // Contains guards against a duplicate entry when the collection already holds this
                // object.
                if (!Factura.PromocionesAplicadas.Contains(this)) Factura.PromocionesAplicadas.Add(this);
                IDFactura = Factura.IDDocumento;
            }
            else
            {
                // Clearing Factura also clears the nullable key, unlike IDPromocion and
                // IDPromocionesGrupo.
                IDFactura = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the reference has been set back to the recorded original, the entry is
                // removed so nothing is left marked as changed; otherwise the previous Factura is
                // recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Factura") && ChangeTracker.OriginalValues["Factura"] == Factura)
                    ChangeTracker.OriginalValues.Remove("Factura");
                else
                    ChangeTracker.RecordOriginalValue("Factura", previousValue);
                // A Factura newly attached with tracking off starts tracking, so later edits made
                // through this link are recorded.
                if (Factura != null && !Factura.ChangeTracker.ChangeTrackingEnabled) Factura.StartTracking();
            }
        }

        private void FixupPromocion(Promocion previousValue)
        {
            if (IsDeserializing) return;
            // This fixup does not touch any collection on Promocion. Clearing the reference keeps
            // IDPromocion, because that key cannot be null.
            if (Promocion != null)
            {
                IDPromocion = Promocion.IDPromocion;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Promocion") && ChangeTracker.OriginalValues["Promocion"] == Promocion)
                    ChangeTracker.OriginalValues.Remove("Promocion");
                else
                    ChangeTracker.RecordOriginalValue("Promocion", previousValue);
                if (Promocion != null && !Promocion.ChangeTracker.ChangeTrackingEnabled) Promocion.StartTracking();
            }
        }

        private void FixupFacturaLinea(FacturaLinea previousValue)
        {
            if (IsDeserializing) return;
            // FacturaLinea is handled like Factura: it is removed from the old line's collection,
            // added to the new one without duplicates, and the key is set from IDFacturaLinea or
            // cleared to null.
            if (previousValue != null && previousValue.PromocionesAplicadas.Contains(this)) previousValue.PromocionesAplicadas.Remove(this);
            if (FacturaLinea != null)
            {
                if (!FacturaLinea.PromocionesAplicadas.Contains(this)) FacturaLinea.PromocionesAplicadas.Add(this);
                IDFacturaLinea = FacturaLinea.IDFacturaLinea;
            }
            else
            {
                IDFacturaLinea = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("FacturaLinea") && ChangeTracker.OriginalValues["FacturaLinea"] == FacturaLinea)
                    ChangeTracker.OriginalValues.Remove("FacturaLinea");
                else
                    ChangeTracker.RecordOriginalValue("FacturaLinea", previousValue);
                if (FacturaLinea != null && !FacturaLinea.ChangeTracker.ChangeTrackingEnabled) FacturaLinea.StartTracking();
            }
        }

        private void FixupPromocionesGrupo(PromocionesGrupo previousValue)
        {
            if (IsDeserializing) return;
            // As with Promocion, there is no collection upkeep, and a null reference leaves
            // IDPromocionesGrupo unchanged.
            if (PromocionesGrupo != null)
            {
                IDPromocionesGrupo = PromocionesGrupo.IDPromocionesGrupo;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("PromocionesGrupo") && ChangeTracker.OriginalValues["PromocionesGrupo"] == PromocionesGrupo)
                    ChangeTracker.OriginalValues.Remove("PromocionesGrupo");
                else
                    ChangeTracker.RecordOriginalValue("PromocionesGrupo", previousValue);
                if (PromocionesGrupo != null && !PromocionesGrupo.ChangeTracker.ChangeTrackingEnabled) PromocionesGrupo.StartTracking();
            }
        }

        private void FixupTipoEmpleado(TipoEmpleado previousValue)
        {
            if (IsDeserializing) return;
            if (TipoEmpleado != null)
            {
                IDTipoEmpleado = TipoEmpleado.IDTipoEmpleado;
            }
            else
            {
                // Clearing TipoEmpleado clears its nullable key. There is no collection on
                // TipoEmpleado to update.
                IDTipoEmpleado = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // The revert check and StartTracking follow the same rules as for Factura.
                if (ChangeTracker.OriginalValues.ContainsKey("TipoEmpleado") && ChangeTracker.OriginalValues["TipoEmpleado"] == TipoEmpleado)
                    ChangeTracker.OriginalValues.Remove("TipoEmpleado");
                else
                    ChangeTracker.RecordOriginalValue("TipoEmpleado", previousValue);
                if (TipoEmpleado != null && !TipoEmpleado.ChangeTracker.ChangeTrackingEnabled) TipoEmpleado.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null stands for no unique constraints, so callers must test for null before
            // iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is used as the hash; for example, ID 7 gives 7. An unsaved entity
            // with ID 0 uses the reference-based hash from object.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

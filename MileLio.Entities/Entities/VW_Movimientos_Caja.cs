/*
 * Holds one cash-movement view row, keyed by a single movement ID and carrying amount, exchange
 * rate, currency name and symbol, payment-type and movement-type data, the cash box, an optional
 * document and opening count, and a manual flag. Every setter follows one pattern: a key change is
 * refused once tracking is on unless the row is Added, and any other column records its prior
 * value with the tracker. Each change then runs OnPropertyChanged, which marks the row Modified
 * and notifies listeners. The tracker is built on first use and is enabled when deserialization
 * completes.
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
    public partial class VW_Movimientos_Caja : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        /// <summary>
        /// ID both reads and writes through ID_Movimiento_Caja, so assigning ID gets the same key
        /// lock. For example, changing it from 5 to 6 on a tracked row that is not Added throws.
        /// </summary>
        public long ID { get { return ID_Movimiento_Caja; } set { ID_Movimiento_Caja = value; } }
        public static string StaticIDPropertyName { get { return "ID_Movimiento_Caja"; } }
        public string IDPropertyName { get { return "ID_Movimiento_Caja"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iD_Movimiento_Caja;
        [DataMember]
        public long ID_Movimiento_Caja
        {
            get { return _iD_Movimiento_Caja; }
            set
            {
                if (_iD_Movimiento_Caja != value)
                {
                    // The key check runs only when the value really differs, so assigning the
                    // current value never throws, even on a tracked row.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'ID_Movimiento_Caja' is part of the object's key and cannot be changed.");
                    _iD_Movimiento_Caja = value;
                    OnPropertyChanged("ID_Movimiento_Caja");
                }
            }
        }

        private decimal _cotizacion;
        [DataMember]
        public decimal Cotizacion
        {
            get { return _cotizacion; }
            set
            {
                // Decimal equality ignores scale, so assigning 1.50 when 1.5 is stored counts as
                // no change. Nothing is recorded, no notification is raised, and the stored value
                // keeps its old scale.
                if (_cotizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("Cotizacion", _cotizacion);
                    _cotizacion = value;
                    OnPropertyChanged("Cotizacion");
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
                // Strings are compared by value and case-sensitively, so "Pago" to "pago" is
                // recorded as an edit.
                if (_descripcion != value)
                {
                    ChangeTracker.RecordOriginalValue("Descripcion", _descripcion);
                    _descripcion = value;
                    OnPropertyChanged("Descripcion");
                }
            }
        }

        private DateTime _fecha_Hora;
        [DataMember]
        public DateTime Fecha_Hora
        {
            get { return _fecha_Hora; }
            set
            {
                // DateTime equality looks at ticks only, so the same instant with another Kind is
                // not treated as a change.
                if (_fecha_Hora != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha_Hora", _fecha_Hora);
                    _fecha_Hora = value;
                    OnPropertyChanged("Fecha_Hora");
                }
            }
        }

        private long? _iD_Arqueo_Apertura;
        [DataMember]
        public long? ID_Arqueo_Apertura
        {
            get { return _iD_Arqueo_Apertura; }
            set
            {
                // The nullable comparison is lifted: clearing a set value to null, or setting a
                // value where there was null, counts as a change, while null to null does not.
                if (_iD_Arqueo_Apertura != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Arqueo_Apertura", _iD_Arqueo_Apertura);
                    _iD_Arqueo_Apertura = value;
                    OnPropertyChanged("ID_Arqueo_Apertura");
                }
            }
        }

        private long _iD_Caja;
        [DataMember]
        public long ID_Caja
        {
            get { return _iD_Caja; }
            set
            {
                if (_iD_Caja != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Caja", _iD_Caja);
                    _iD_Caja = value;
                    OnPropertyChanged("ID_Caja");
                }
            }
        }

        private long? _iD_Documento;
        [DataMember]
        public long? ID_Documento
        {
            get { return _iD_Documento; }
            set
            {
                if (_iD_Documento != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Documento", _iD_Documento);
                    _iD_Documento = value;
                    OnPropertyChanged("ID_Documento");
                }
            }
        }

        private long _iD_Moneda;
        [DataMember]
        public long ID_Moneda
        {
            get { return _iD_Moneda; }
            set
            {
                if (_iD_Moneda != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Moneda", _iD_Moneda);
                    _iD_Moneda = value;
                    OnPropertyChanged("ID_Moneda");
                }
            }
        }

        private bool _manual;
        [DataMember]
        public bool Manual
        {
            get { return _manual; }
            set
            {
                // Each toggle records the old value and calls OnPropertyChanged. Toggling twice
                // restores the value, but the row stays Modified because nothing here resets the
                // state.
                if (_manual != value)
                {
                    ChangeTracker.RecordOriginalValue("Manual", _manual);
                    _manual = value;
                    OnPropertyChanged("Manual");
                }
            }
        }

        private string _moneda;
        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                if (_moneda != value)
                {
                    ChangeTracker.RecordOriginalValue("Moneda", _moneda);
                    _moneda = value;
                    OnPropertyChanged("Moneda");
                }
            }
        }

        private string _moneda_Simbolo;
        [DataMember]
        public string Moneda_Simbolo
        {
            get { return _moneda_Simbolo; }
            set
            {
                if (_moneda_Simbolo != value)
                {
                    ChangeTracker.RecordOriginalValue("Moneda_Simbolo", _moneda_Simbolo);
                    _moneda_Simbolo = value;
                    OnPropertyChanged("Moneda_Simbolo");
                }
            }
        }

        private decimal _monto;
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set
            {
                if (_monto != value)
                {
                    // The original is recorded before the field is overwritten; the reverse order
                    // would store the new amount as the original.
                    ChangeTracker.RecordOriginalValue("Monto", _monto);
                    _monto = value;
                    OnPropertyChanged("Monto");
                }
            }
        }

        private int? _tipo_Medio_Pago_Medio_Pago;
        [DataMember]
        public int? Tipo_Medio_Pago_Medio_Pago
        {
            get { return _tipo_Medio_Pago_Medio_Pago; }
            set
            {
                // The lifted comparison on int? counts null to 0 as a change, so it is recorded
                // and notified.
                if (_tipo_Medio_Pago_Medio_Pago != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Medio_Pago_Medio_Pago", _tipo_Medio_Pago_Medio_Pago);
                    _tipo_Medio_Pago_Medio_Pago = value;
                    OnPropertyChanged("Tipo_Medio_Pago_Medio_Pago");
                }
            }
        }

        private string _tipo_Medio_Pago_Nombre;
        [DataMember]
        public string Tipo_Medio_Pago_Nombre
        {
            get { return _tipo_Medio_Pago_Nombre; }
            set
            {
                if (_tipo_Medio_Pago_Nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Medio_Pago_Nombre", _tipo_Medio_Pago_Nombre);
                    _tipo_Medio_Pago_Nombre = value;
                    OnPropertyChanged("Tipo_Medio_Pago_Nombre");
                }
            }
        }

        private string _tipo_Mov_Caja_Codigo;
        [DataMember]
        public string Tipo_Mov_Caja_Codigo
        {
            get { return _tipo_Mov_Caja_Codigo; }
            set
            {
                if (_tipo_Mov_Caja_Codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Mov_Caja_Codigo", _tipo_Mov_Caja_Codigo);
                    _tipo_Mov_Caja_Codigo = value;
                    OnPropertyChanged("Tipo_Mov_Caja_Codigo");
                }
            }
        }

        private string _tipo_Mov_Caja_Nombre;
        [DataMember]
        public string Tipo_Mov_Caja_Nombre
        {
            get { return _tipo_Mov_Caja_Nombre; }
            set
            {
                if (_tipo_Mov_Caja_Nombre != value)
                {
                    ChangeTracker.RecordOriginalValue("Tipo_Mov_Caja_Nombre", _tipo_Mov_Caja_Nombre);
                    _tipo_Mov_Caja_Nombre = value;
                    OnPropertyChanged("Tipo_Mov_Caja_Nombre");
                }
            }
        }

        private long? _iD_Tipo_Medio_Pago;
        [DataMember]
        public long? ID_Tipo_Medio_Pago
        {
            get { return _iD_Tipo_Medio_Pago; }
            set
            {
                if (_iD_Tipo_Medio_Pago != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Tipo_Medio_Pago", _iD_Tipo_Medio_Pago);
                    _iD_Tipo_Medio_Pago = value;
                    OnPropertyChanged("ID_Tipo_Medio_Pago");
                }
            }
        }

        private long _iD_Tipo_Movimiento_Caja;
        [DataMember]
        public long ID_Tipo_Movimiento_Caja
        {
            get { return _iD_Tipo_Movimiento_Caja; }
            set
            {
                if (_iD_Tipo_Movimiento_Caja != value)
                {
                    ChangeTracker.RecordOriginalValue("ID_Tipo_Movimiento_Caja", _iD_Tipo_Movimiento_Caja);
                    _iD_Tipo_Movimiento_Caja = value;
                    OnPropertyChanged("ID_Tipo_Movimiento_Caja");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A row in Added stays a pending insert and a row in Deleted stays a pending delete. Any
        /// other state becomes Modified on the first change, and listeners are notified after that.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes raise the notification only and leave the tracker state alone.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Subscribing works only through the INotifyPropertyChanged interface; the backing event
        /// is private.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created lazily so every setter can touch ChangeTracker without a null check, and
                // hooked to HandleObjectStateChanging at creation.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves from the old tracker to the new one, so the state changes of
                // only one tracker reach this row. Assigning null leaves it unhooked until the
                // getter creates a replacement.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this flag is set, derived code can tell restored values from ordinary edits.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Enabling tracking only after deserialization lets the key be restored freely;
            // afterwards key changes throw unless the row is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Going to Deleted triggers ClearNavigationProperties. It is empty here because the
            // row has no navigations, and it is virtual for overrides.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
        }

        #endregion
        #region Association Fixup

        #endregion

        /// <summary>
        /// No rules are checked; the method is virtual so overrides can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Null, not an empty list, means the row declares no unique constraints.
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
            // A positive ID hashes to its own value cast to int; for example, 17 gives 17. An ID
            // of 0 or less uses object's reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

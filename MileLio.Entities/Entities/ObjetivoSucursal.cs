/*
 * Holds one target record for a branch: a code and description, a count of sales days, amount and
 * unit targets, a validity range, and audit fields. The record can be serialized by DataContract
 * and tracks its own changes. Each scalar setter skips equal values, passes the old value to
 * ChangeTracker.RecordOriginalValue, stores the new one and calls OnPropertyChanged, which marks
 * the entity Modified unless it is Added or Deleted. IDSucursal is a plain key with no object
 * reference, so nothing is fixed up, and the deletion hook clears nothing. Deserialization
 * callbacks set a flag and then turn tracking on.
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
    public partial class ObjetivoSucursal : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// Key as seen through the entity interface; it reads the same field as IDObjetivoSucursal
        /// and is 0 until a key is assigned.
        /// </summary>
        public long ID { get { return _iDObjetivoSucursal; } }
        /// <summary>
        /// Name of the key property as text, matching IDObjetivoSucursal, available with or without
        /// an instance.
        /// </summary>
        public static string StaticIDPropertyName { get { return "IDObjetivoSucursal"; } }
        public string IDPropertyName { get { return "IDObjetivoSucursal"; } }
        /// <summary>
        /// Reports a key made of a single property, in both static and instance form.
        /// </summary>
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDObjetivoSucursal;
        [DataMember]
        public long IDObjetivoSucursal
        {
            get { return _iDObjetivoSucursal; }
            set
            {
                if (_iDObjetivoSucursal != value)
                {
                    // With tracking on, the key may change only while the entity is Added, and
                    // other states throw. Equal values return before this check, so reassigning
                    // the current key never throws.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDObjetivoSucursal' is part of the object's key and cannot be changed.");
                    _iDObjetivoSucursal = value;
                    OnPropertyChanged("IDObjetivoSucursal");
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
                    // The current value is handed to the tracker before the field is overwritten;
                    // every scalar setter in this class follows the same order.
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
                    // Nullable comparison: null against null is equal and does nothing, while null
                    // to a value or a value to null is a change.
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

        private int _cantidadDiasVenta;
        [DataMember]
        public int CantidadDiasVenta
        {
            get { return _cantidadDiasVenta; }
            set
            {
                if (_cantidadDiasVenta != value)
                {
                    // Any int is stored; the setter places no range on the count of days, so 0 or
                    // a negative number is accepted.
                    ChangeTracker.RecordOriginalValue("CantidadDiasVenta", _cantidadDiasVenta);
                    _cantidadDiasVenta = value;
                    OnPropertyChanged("CantidadDiasVenta");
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
                // Strings compare by value, so an equal string from another source is not a
                // change, while null and empty differ.
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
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

        private long _iDSucursal;
        [DataMember]
        public long IDSucursal
        {
            get { return _iDSucursal; }
            set
            {
                if (_iDSucursal != value)
                {
                    // Plain key with no object reference behind it, so nothing is cleared or fixed
                    // up when it changes.
                    ChangeTracker.RecordOriginalValue("IDSucursal", _iDSucursal);
                    _iDSucursal = value;
                    OnPropertyChanged("IDSucursal");
                }
            }
        }

        private decimal _objetivoMonto;
        [DataMember]
        public decimal ObjetivoMonto
        {
            get { return _objetivoMonto; }
            set
            {
                // Decimal equality ignores scale, so 10.0 and 10.00 compare equal; assigning one
                // over the other records nothing and keeps the stored scale.
                if (_objetivoMonto != value)
                {
                    ChangeTracker.RecordOriginalValue("ObjetivoMonto", _objetivoMonto);
                    _objetivoMonto = value;
                    OnPropertyChanged("ObjetivoMonto");
                }
            }
        }

        private decimal _objetivoUnidades;
        [DataMember]
        public decimal ObjetivoUnidades
        {
            get { return _objetivoUnidades; }
            set
            {
                if (_objetivoUnidades != value)
                {
                    ChangeTracker.RecordOriginalValue("ObjetivoUnidades", _objetivoUnidades);
                    _objetivoUnidades = value;
                    OnPropertyChanged("ObjetivoUnidades");
                }
            }
        }

        private DateTime _vigenciaDesde;
        [DataMember]
        public DateTime VigenciaDesde
        {
            get { return _vigenciaDesde; }
            set
            {
                // VigenciaDesde and VigenciaHasta are set independently, and neither setter
                // compares one with the other, so any pair is stored.
                if (_vigenciaDesde != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaDesde", _vigenciaDesde);
                    _vigenciaDesde = value;
                    OnPropertyChanged("VigenciaDesde");
                }
            }
        }

        private DateTime _vigenciaHasta;
        [DataMember]
        public DateTime VigenciaHasta
        {
            get { return _vigenciaHasta; }
            set
            {
                if (_vigenciaHasta != value)
                {
                    ChangeTracker.RecordOriginalValue("VigenciaHasta", _vigenciaHasta);
                    _vigenciaHasta = value;
                    OnPropertyChanged("VigenciaHasta");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted are kept, so a pending insert or delete is not turned into an
            // update; any other state becomes Modified.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged without changing the tracker state, unlike OnPropertyChanged.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Explicit interface event backed by a private one, so handlers attach only through
        /// INotifyPropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created lazily, so setters that run before tracking starts still
                // have one; the state handler is attached when it is created.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Moves the state handler from the old tracker to the new one, so only the current
                // tracker drives this entity's deletion hook.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks.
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
            // Tracking is enabled after the members are filled, so deserialization is not recorded
            // as edits.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Reacts only to a move to Deleted; ClearNavigationProperties is empty in this class,
            // so this has an effect only where it is overridden.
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

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // Uses the key once it is positive; for example, ID 15 gives 15, while an unsaved
            // entity with ID 0 uses the object hash. In the default unchecked context the cast
            // keeps the low 32 bits of larger keys.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

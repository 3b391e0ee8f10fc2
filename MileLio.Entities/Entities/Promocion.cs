/*
 * Holds one promotion's data and carries its change tracking with it through data contract
 * serialization. Each scalar setter hands the old value to the ChangeTracker, stores the new one
 * and calls OnPropertyChanged, which marks the entity Modified and raises PropertyChanged. The
 * only navigation, Empresa, is kept in step with the IDEmpresa foreign key by FixupEmpresa, and it
 * is cleared when the tracker reports a move to Deleted. While serialization callbacks run,
 * IsDeserializing suppresses that fixup so members can arrive in any order. The three rule texts
 * are also exposed through explicit rule-interface members.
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
    public partial class Promocion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity, Brilania.PromocionesCommons.Interfaces.IPromoRule
    {
        #region Primitive Properties

        /// <summary>
        /// ID reads the same field as IDPromocion. IDPropertyName and its static twin give that
        /// key's name, and the HasOnePropertyID pair reports a key made of one column.
        /// </summary>
        public long ID { get { return _iDPromocion; } }
        public static string StaticIDPropertyName { get { return "IDPromocion"; } }
        public string IDPropertyName { get { return "IDPromocion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDPromocion;
        [DataMember]
        public long IDPromocion
        {
            get { return _iDPromocion; }
            set
            {
                if (_iDPromocion != value)
                {
                    // The key may change only while tracking is off or the entity is still Added.
                    // In any other tracked state a different value throws. Assigning the same
                    // value fails the equality check above and never reaches this test.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDPromocion' is part of the object's key and cannot be changed.");
                    _iDPromocion = value;
                    OnPropertyChanged("IDPromocion");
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
                    // The old value goes to RecordOriginalValue before the field is overwritten,
                    // so the tracker keeps what was there first. The other scalar setters follow
                    // the same order: record, assign, notify.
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

        private string _textoCondicion;
        [DataMember]
        public string TextoCondicion
        {
            get { return _textoCondicion; }
            set
            {
                if (_textoCondicion != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoCondicion", _textoCondicion);
                    _textoCondicion = value;
                    OnPropertyChanged("TextoCondicion");
                }
            }
        }

        private string _textoCADA;
        [DataMember]
        public string TextoCADA
        {
            get { return _textoCADA; }
            set
            {
                if (_textoCADA != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoCADA", _textoCADA);
                    _textoCADA = value;
                    OnPropertyChanged("TextoCADA");
                }
            }
        }

        private string _textoAccion;
        [DataMember]
        public string TextoAccion
        {
            get { return _textoAccion; }
            set
            {
                if (_textoAccion != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoAccion", _textoAccion);
                    _textoAccion = value;
                    OnPropertyChanged("TextoAccion");
                }
            }
        }

        private long _iDEmpresa;
        [DataMember]
        public long IDEmpresa
        {
            get { return _iDEmpresa; }
            set
            {
                if (_iDEmpresa != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEmpresa", _iDEmpresa);
                    // A loaded Empresa that no longer matches the new key is detached, so the
                    // reference and the key cannot disagree. Example: Empresa has IDEmpresa 3 and
                    // IDEmpresa is set to 7. Empresa becomes null, FixupEmpresa leaves the key
                    // alone because Empresa is null, and then 7 is stored. During deserialization
                    // this step is skipped, because Empresa may be read before or after the key.
                    if (!IsDeserializing && Empresa != null && Empresa.IDEmpresa != value) Empresa = null;
                    _iDEmpresa = value;
                    OnPropertyChanged("IDEmpresa");
                }
            }
        }

        private bool _habilitada;
        [DataMember]
        public bool Habilitada
        {
            get { return _habilitada; }
            set
            {
                if (_habilitada != value)
                {
                    ChangeTracker.RecordOriginalValue("Habilitada", _habilitada);
                    _habilitada = value;
                    OnPropertyChanged("Habilitada");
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

        private int _tTipoPromocionComision;
        [DataMember]
        public int tTipoPromocionComision
        {
            get { return _tTipoPromocionComision; }
            set
            {
                if (_tTipoPromocionComision != value)
                {
                    ChangeTracker.RecordOriginalValue("tTipoPromocionComision", _tTipoPromocionComision);
                    _tTipoPromocionComision = value;
                    OnPropertyChanged("tTipoPromocionComision");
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

        private string _mensajePantalla;
        [DataMember]
        public string MensajePantalla
        {
            get { return _mensajePantalla; }
            set
            {
                if (_mensajePantalla != value)
                {
                    ChangeTracker.RecordOriginalValue("MensajePantalla", _mensajePantalla);
                    _mensajePantalla = value;
                    OnPropertyChanged("MensajePantalla");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Empresa _empresa;
        [DataMember]
        public Empresa Empresa
        {
            get { return _empresa; }
            set
            {
                // Only a change of reference counts. The field is assigned before FixupEmpresa
                // runs, so the fixup reads the new value, and the previous one is passed in so it
                // can be recorded.
                if (!ReferenceEquals(_empresa, value))
                {
                    var previousValue = _empresa;
                    _empresa = value;
                    FixupEmpresa(previousValue);
                    OnNavigationPropertyChanged("Empresa");
                }
            }
        }

        #endregion
        #region ChangeTracking

        /// <summary>
        /// A scalar change moves an Unchanged or Modified entity to Modified. Added and Deleted are
        /// left alone, so a pending insert or delete keeps its kind.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Navigation changes only notify listeners. Any state change they cause comes from the
        /// foreign-key setter the fixup may call.
        /// </summary>
        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The event is implemented explicitly, so subscribers must attach through an
        /// INotifyPropertyChanged reference.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // The tracker is created on first read and subscribed at once, so setters can use
                // ChangeTracker without a null check and delete handling is always wired.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Replacing the tracker moves the ObjectStateChanging subscription from the old
                // instance to the new one; assigning null just detaches.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// True only between the OnDeserializing and OnDeserialized callbacks. The foreign-key
        /// setter and FixupEmpresa test it so incoming values are not overwritten.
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
            // Tracking is switched on after every member has been read, so a received entity
            // records later edits but not its own loading.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted drops the Empresa reference through its setter, so the normal fixup
            // and notification still run.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            Empresa = null;
        }

        #endregion
        #region Association Fixup

        private void FixupEmpresa(Empresa previousValue)
        {
            if (IsDeserializing) return;
            if (Empresa != null)
            {
                // A non-null Empresa overwrites the key with its own ID. Clearing Empresa leaves
                // IDEmpresa unchanged because that key is not nullable.
                IDEmpresa = Empresa.IDEmpresa;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original matches the current Empresa, the reference has returned
                // to where it started and the entry is removed; otherwise the previous value is
                // recorded. Example: A is loaded and set to B, so A is recorded. Then it is set
                // back to A, and the entry is removed.
                if (ChangeTracker.OriginalValues.ContainsKey("Empresa") && ChangeTracker.OriginalValues["Empresa"] == Empresa)
                    ChangeTracker.OriginalValues.Remove("Empresa");
                else
                    ChangeTracker.RecordOriginalValue("Empresa", previousValue);
                // A newly attached Empresa with tracking off gets StartTracking, so objects
                // reached through this one are tracked as well.
                if (Empresa != null && !Empresa.ChangeTracker.ChangeTrackingEnabled) Empresa.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Empty here; being virtual, an override supplies the checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must read null as no unique
        /// constraints declared.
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
            // A saved entity hashes by its key; for example, ID 42 gives 42. An ID of 0 or less,
            // as before insertion, falls back to the reference-based hash from object.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// TextoRegla comes from IComsRule. Together with the next two members, it maps the
         /// rule-interface names onto TextoCondicion, TextoCADA and TextoAccion.
         /// </summary>
         string Brilania.PromocionesCommons.Interfaces.IComsRule.TextoRegla { get { return TextoCondicion; } }
         string Brilania.PromocionesCommons.Interfaces.IPromoRule.ForEachText { get { return TextoCADA; } }
         string Brilania.PromocionesCommons.Interfaces.IPromoRule.ActionText { get { return TextoAccion; } }
    }
}

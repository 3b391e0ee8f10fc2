/*
 * Holds one DepositoUbicacion with a long key, audit fields, a CodigoBarras and four optional
 * links. Each link is kept both as a foreign-key ID (IDDeposito, IDPasillo, IDEstanteria,
 * IDEstante) and as a reference to a Deposito, DepositoPasillo, DepositoEstanteria or
 * DepositoEstante. Assigning a reference runs its Fixup method, which copies that object's key
 * into the ID and records the previous reference. Assigning an ID that no longer matches the held
 * reference drops the reference. Both rules are suspended while IsDeserializing is set. Each
 * primitive setter ends in OnPropertyChanged, and a move to Deleted clears all four references.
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
    public partial class DepositoUbicacion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and IDDepositoUbicacion share one field, so GetHashCode follows the key.
        /// </summary>
        public long ID { get { return _iDDepositoUbicacion; } }
        public static string StaticIDPropertyName { get { return "IDDepositoUbicacion"; } }
        public string IDPropertyName { get { return "IDDepositoUbicacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDDepositoUbicacion;
        [DataMember]
        public long IDDepositoUbicacion
        {
            get { return _iDDepositoUbicacion; }
            set
            {
                if (_iDDepositoUbicacion != value)
                {
                    // Once tracking is on, the key may change only while the object is Added;
                    // otherwise the setter throws before anything is stored.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDDepositoUbicacion' is part of the object's key and cannot be changed.");
                    _iDDepositoUbicacion = value;
                    OnPropertyChanged("IDDepositoUbicacion");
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
                    // The old value is handed to the tracker before it is overwritten.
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
                // Null and a value compare as different and two nulls as equal, so only real
                // changes reach the tracker.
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
                if (_borrado != value)
                {
                    ChangeTracker.RecordOriginalValue("Borrado", _borrado);
                    _borrado = value;
                    OnPropertyChanged("Borrado");
                }
            }
        }

        private string _codigoBarras;
        [DataMember]
        public string CodigoBarras
        {
            get { return _codigoBarras; }
            set
            {
                if (_codigoBarras != value)
                {
                    ChangeTracker.RecordOriginalValue("CodigoBarras", _codigoBarras);
                    _codigoBarras = value;
                    OnPropertyChanged("CodigoBarras");
                }
            }
        }

        private long? _iDPasillo;
        [DataMember]
        public long? IDPasillo
        {
            get { return _iDPasillo; }
            set
            {
                // Setting an equal ID, including null over null, returns at once without touching
                // Pasillo.
                if (_iDPasillo != value)
                {
                    ChangeTracker.RecordOriginalValue("IDPasillo", _iDPasillo);
                    // A held Pasillo whose key differs from the new ID is dropped so reference and
                    // ID cannot disagree; this is skipped during deserialization, when the two
                    // arrive as separate members. Example: Pasillo has key 3 and IDPasillo is set
                    // to 4. Pasillo = null runs FixupPasillo, which re-enters this setter with
                    // null and stores it. This call then stores 4, so the result is IDPasillo 4
                    // with no reference.
                    if (!IsDeserializing && Pasillo != null && Pasillo.IDDepositoPasillo != value) Pasillo = null;
                    _iDPasillo = value;
                    OnPropertyChanged("IDPasillo");
                }
            }
        }

        private long? _iDEstanteria;
        [DataMember]
        public long? IDEstanteria
        {
            get { return _iDEstanteria; }
            set
            {
                if (_iDEstanteria != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEstanteria", _iDEstanteria);
                    // Same rule as for IDPasillo, compared against the IDDepositoEstanteria of the
                    // held DepositoEstanteria.
                    if (!IsDeserializing && Estanteria != null && Estanteria.IDDepositoEstanteria != value) Estanteria = null;
                    _iDEstanteria = value;
                    OnPropertyChanged("IDEstanteria");
                }
            }
        }

        private long? _iDEstante;
        [DataMember]
        public long? IDEstante
        {
            get { return _iDEstante; }
            set
            {
                if (_iDEstante != value)
                {
                    ChangeTracker.RecordOriginalValue("IDEstante", _iDEstante);
                    // Same rule, compared against the IDDepositoEstante of the held
                    // DepositoEstante.
                    if (!IsDeserializing && Estante != null && Estante.IDDepositoEstante != value) Estante = null;
                    _iDEstante = value;
                    OnPropertyChanged("IDEstante");
                }
            }
        }

        private long? _iDDeposito;
        [DataMember]
        public long? IDDeposito
        {
            get { return _iDDeposito; }
            set
            {
                if (_iDDeposito != value)
                {
                    ChangeTracker.RecordOriginalValue("IDDeposito", _iDDeposito);
                    // Same rule, compared against the IDDeposito of the held Deposito.
                    if (!IsDeserializing && Deposito != null && Deposito.IDDeposito != value) Deposito = null;
                    _iDDeposito = value;
                    OnPropertyChanged("IDDeposito");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Deposito _deposito;
        [DataMember]
        public Deposito Deposito
        {
            get { return _deposito; }
            set
            {
                // Compared by reference rather than Equals, so a different instance with the same
                // key still replaces the old one and runs the fixup.
                if (!ReferenceEquals(_deposito, value))
                {
                    var previousValue = _deposito;
                    _deposito = value;
                    // The fixup runs after the field is set because it reads Deposito to derive
                    // IDDeposito; the old reference is passed so it can be recorded.
                    FixupDeposito(previousValue);
                    // Only the event is raised here; the object becomes Modified through the
                    // IDDeposito setter, and only if the key actually changed.
                    OnNavigationPropertyChanged("Deposito");
                }
            }
        }

        private DepositoPasillo _pasillo;
        [DataMember]
        public DepositoPasillo Pasillo
        {
            get { return _pasillo; }
            set
            {
                if (!ReferenceEquals(_pasillo, value))
                {
                    var previousValue = _pasillo;
                    _pasillo = value;
                    FixupPasillo(previousValue);
                    OnNavigationPropertyChanged("Pasillo");
                }
            }
        }

        private DepositoEstanteria _estanteria;
        [DataMember]
        public DepositoEstanteria Estanteria
        {
            get { return _estanteria; }
            set
            {
                if (!ReferenceEquals(_estanteria, value))
                {
                    var previousValue = _estanteria;
                    _estanteria = value;
                    FixupEstanteria(previousValue);
                    OnNavigationPropertyChanged("Estanteria");
                }
            }
        }

        private DepositoEstante _estante;
        [DataMember]
        public DepositoEstante Estante
        {
            get { return _estante; }
            set
            {
                if (!ReferenceEquals(_estante, value))
                {
                    var previousValue = _estante;
                    _estante = value;
                    FixupEstante(previousValue);
                    OnNavigationPropertyChanged("Estante");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted stay as they are; any other state becomes Modified before
            // listeners are told.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            // Reference changes raise the event without touching the tracker state.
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
                // Built on first read, so every setter and fixup can use ChangeTracker without a
                // null check.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // The handler moves with the tracker: it is removed from the old one and added to
                // the new one unless that is null.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // While this is true, the ID setters keep mismatched references and the fixups return
            // early, so serialized IDs and references are taken as they come.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Tracking is switched on once loading ends, so later reference changes are recorded
            // by the fixups.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // A move to Deleted detaches all four references through ClearNavigationProperties.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Each assignment runs its fixup, so the matching ID also becomes null and, with
            // tracking on, the old reference is recorded; a reference that is already null is
            // skipped by the setter's check.
            Deposito = null;
            Pasillo = null;
            Estanteria = null;
            Estante = null;
        }

        #endregion
        #region Association Fixup

        private void FixupDeposito(Deposito previousValue)
        {
            // During loading nothing is derived or recorded; the ID and the reference are both
            // read from the serialized data.
            if (IsDeserializing) return;
            if (Deposito != null)
            {
                // The ID follows the reference, e.g. a Deposito with IDDeposito 12 sets IDDeposito
                // to 12; the ID setter then finds the reference matching and keeps it.
                IDDeposito = Deposito.IDDeposito;
            }
            else
            {
                // Removing the reference also clears the ID, so no stale key remains.
                IDDeposito = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the entry stored under "Deposito" is the reference now being set, the change
                // has been undone and the entry is removed; otherwise the previous reference goes
                // to RecordOriginalValue. Example: with the entry holding A, setting Deposito from
                // B back to A removes it.
                if (ChangeTracker.OriginalValues.ContainsKey("Deposito") && ChangeTracker.OriginalValues["Deposito"] == Deposito)
                    ChangeTracker.OriginalValues.Remove("Deposito");
                else
                    ChangeTracker.RecordOriginalValue("Deposito", previousValue);
                // A referenced Deposito whose tracking is off has StartTracking called, so
                // tracking follows the reference.
                if (Deposito != null && !Deposito.ChangeTracker.ChangeTrackingEnabled) Deposito.StartTracking();
            }
        }

        private void FixupPasillo(DepositoPasillo previousValue)
        {
            if (IsDeserializing) return;
            if (Pasillo != null)
            {
                // IDPasillo takes the DepositoPasillo key IDDepositoPasillo, e.g. 3 gives 3.
                IDPasillo = Pasillo.IDDepositoPasillo;
            }
            else
            {
                IDPasillo = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same undo check as for Deposito, under the name "Pasillo".
                if (ChangeTracker.OriginalValues.ContainsKey("Pasillo") && ChangeTracker.OriginalValues["Pasillo"] == Pasillo)
                    ChangeTracker.OriginalValues.Remove("Pasillo");
                else
                    ChangeTracker.RecordOriginalValue("Pasillo", previousValue);
                if (Pasillo != null && !Pasillo.ChangeTracker.ChangeTrackingEnabled) Pasillo.StartTracking();
            }
        }

        private void FixupEstanteria(DepositoEstanteria previousValue)
        {
            if (IsDeserializing) return;
            if (Estanteria != null)
            {
                // IDEstanteria takes IDDepositoEstanteria from the referenced DepositoEstanteria.
                IDEstanteria = Estanteria.IDDepositoEstanteria;
            }
            else
            {
                IDEstanteria = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Estanteria") && ChangeTracker.OriginalValues["Estanteria"] == Estanteria)
                    ChangeTracker.OriginalValues.Remove("Estanteria");
                else
                    ChangeTracker.RecordOriginalValue("Estanteria", previousValue);
                if (Estanteria != null && !Estanteria.ChangeTracker.ChangeTrackingEnabled) Estanteria.StartTracking();
            }
        }

        private void FixupEstante(DepositoEstante previousValue)
        {
            if (IsDeserializing) return;
            if (Estante != null)
            {
                // IDEstante takes IDDepositoEstante from the referenced DepositoEstante.
                IDEstante = Estante.IDDepositoEstante;
            }
            else
            {
                IDEstante = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                if (ChangeTracker.OriginalValues.ContainsKey("Estante") && ChangeTracker.OriginalValues["Estante"] == Estante)
                    ChangeTracker.OriginalValues.Remove("Estante");
                else
                    ChangeTracker.RecordOriginalValue("Estante", previousValue);
                // This covers a DepositoEstante that is attached while its own tracking is still
                // off.
                if (Estante != null && !Estante.ChangeTracker.ChangeTrackingEnabled) Estante.StartTracking();
            }
        }

        #endregion

        /// <summary>
        /// Virtual and empty, so a derived class can add checks.
        /// </summary>
        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Null, not an empty list, so callers must test for null.
            return null;
        }

        public override bool Equals(object o)
        {
            // Equality is delegated to the IsEntityEqual extension method.
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // A positive key is used as the hash, e.g. key 42 gives 42; zero or a negative key
            // falls back to the default reference-based hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

/*
 * Tracks one entity keyed by IDTarjetaCredito, with audit fields, a Borrado flag, Nombre, Codigo
 * and an optional link to an Imagen, kept both as the IDImagen number and as the Imagen reference.
 * Primitive setters skip equal values, pass the old value to RecordOriginalValue and let
 * OnPropertyChanged mark the entity Modified unless it is Added or Deleted. Setting Imagen runs
 * FixupImagen, which moves this entity between the images' TarjetasCredito collections, copies the
 * image's key into IDImagen and records the old reference. Setting IDImagen to a number the
 * current Imagen does not have drops that reference. Deserialization suspends the fixup and ends
 * with tracking on, and a change to Deleted clears Imagen.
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
    public partial class TarjetaCredito : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID returns the key field, and IDPropertyName and StaticIDPropertyName give its name as
        /// text, for code that handles entity types alike.
        /// </summary>
        public long ID { get { return _iDTarjetaCredito; } }
        public static string StaticIDPropertyName { get { return "IDTarjetaCredito"; } }
        public string IDPropertyName { get { return "IDTarjetaCredito"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDTarjetaCredito;
        [DataMember]
        public long IDTarjetaCredito
        {
            get { return _iDTarjetaCredito; }
            set
            {
                if (_iDTarjetaCredito != value)
                {
                    // Once tracking is on, the key can change only while the state is Added;
                    // assigning the current value again never throws, because of the check above.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDTarjetaCredito' is part of the object's key and cannot be changed.");
                    _iDTarjetaCredito = value;
                    OnPropertyChanged("IDTarjetaCredito");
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
        /// Borrado is an ordinary tracked flag; nothing in this class acts on its value.
        /// </summary>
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

        private string _codigo;
        [DataMember]
        public string Codigo
        {
            get { return _codigo; }
            set
            {
                if (_codigo != value)
                {
                    ChangeTracker.RecordOriginalValue("Codigo", _codigo);
                    _codigo = value;
                    OnPropertyChanged("Codigo");
                }
            }
        }

        private long? _iDImagen;
        [DataMember]
        public long? IDImagen
        {
            get { return _iDImagen; }
            set
            {
                // Lifted != means that going from null to 5, or from 5 to null, both count as
                // changes.
                if (_iDImagen != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagen", _iDImagen);
                    // A number the current Imagen does not have drops the reference first. For
                    // example, with IDImagen 5 and Imagen 5, setting 7 makes Imagen = null run
                    // FixupImagen. That detaches this entity from image 5 and sets IDImagen to
                    // null through this same setter. The outer call then stores 7, leaving
                    // IDImagen 7 and Imagen null. This step is skipped during deserialization, so
                    // both serialized values are kept as read.
                    if (!IsDeserializing && Imagen != null && Imagen.IDImagen != value) Imagen = null;
                    _iDImagen = value;
                    OnPropertyChanged("IDImagen");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Imagen _imagen;
        [DataMember]
        public Imagen Imagen
        {
            get { return _imagen; }
            set
            {
                // Comparison is by reference, so assigning the same instance does nothing, while a
                // different Imagen object with equal data still runs the fixup.
                if (!ReferenceEquals(_imagen, value))
                {
                    // The old reference is kept because FixupImagen needs it to detach from the
                    // former image and to record the original.
                    var previousValue = _imagen;
                    _imagen = value;
                    FixupImagen(previousValue);
                    OnNavigationPropertyChanged("Imagen");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Added and Deleted survive edits; any other state becomes Modified.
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
                // Lazy creation gives a tracker already subscribed to HandleObjectStateChanging,
                // so a later move to Deleted clears Imagen.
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
            // Tracking is switched on only after every member, Imagen included, has been read.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the Imagen setter runs FixupImagen, so the deleted entity also leaves
            // the image's TarjetasCredito and IDImagen becomes null.
            Imagen = null;
        }

        #endregion
        #region Association Fixup

        private void FixupImagen(Imagen previousValue)
        {
            // During deserialization both ends of the link arrive from the data, so no fixup is
            // done.
            if (IsDeserializing) return;
            // The Contains checks keep this entity listed at most once in an image's
            // TarjetasCredito and avoid removing it when it is absent.
            if (previousValue != null && previousValue.TarjetasCredito.Contains(this)) previousValue.TarjetasCredito.Remove(this);
            if (Imagen != null)
            {
                if (!Imagen.TarjetasCredito.Contains(this)) Imagen.TarjetasCredito.Add(this);
                // This goes through the IDImagen setter; because the numbers now match, that
                // setter keeps Imagen and only records and updates the number.
                IDImagen = Imagen.IDImagen;
            }
            else
            {
                // Clearing the reference also clears the key number.
                IDImagen = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // If the stored original for Imagen is the reference now assigned, the entry is
                // removed so the link no longer counts as changed. For example, with original A,
                // setting B calls RecordOriginalValue with A, and setting A again then removes the
                // entry. Any other change records previousValue.
                if (ChangeTracker.OriginalValues.ContainsKey("Imagen") && ChangeTracker.OriginalValues["Imagen"] == Imagen)
                    ChangeTracker.OriginalValues.Remove("Imagen");
                else
                    ChangeTracker.RecordOriginalValue("Imagen", previousValue);
                // A newly linked image that is not yet tracking has StartTracking called.
                if (Imagen != null && !Imagen.ChangeTracker.ChangeTrackingEnabled) Imagen.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

        public virtual List<UniqueConstraint> GetUniqueKeyProperties()
        {
            // Returns null rather than an empty list, so callers must check for it.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // ID 0 uses the identity hash and a positive ID hashes to itself, so ID 7 gives 7.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

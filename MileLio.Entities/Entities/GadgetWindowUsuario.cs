/*
 * Holds a GadgetWindowUsuario record: a key, audit fields, IDUsuario, Nombre, Numero and an
 * optional link to an Imagen, kept both as the number IDImagenMenu and as the object ImagenMenu.
 * Scalar setters record the old value with ChangeTracker and call OnPropertyChanged on real
 * changes. The link is kept consistent in both directions. Setting ImagenMenu runs
 * FixupImagenMenu, which moves this entity between the images' GadgetWindowsUsuarios collections,
 * copies the image's IDImagen into IDImagenMenu and records the original reference. Setting
 * IDImagenMenu to a different number drops a loaded ImagenMenu that no longer matches. While
 * IsDeserializing is true, both synchronisations are skipped.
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
    public partial class GadgetWindowUsuario : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        /// <summary>
        /// ID and the name properties expose IDGadgetWindowUsuario generically. The
        /// HasOnePropertyID pair state that the key is a single property.
        /// </summary>
        public long ID { get { return _iDGadgetWindowUsuario; } }
        public static string StaticIDPropertyName { get { return "IDGadgetWindowUsuario"; } }
        public string IDPropertyName { get { return "IDGadgetWindowUsuario"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDGadgetWindowUsuario;
        [DataMember]
        public long IDGadgetWindowUsuario
        {
            get { return _iDGadgetWindowUsuario; }
            set
            {
                if (_iDGadgetWindowUsuario != value)
                {
                    // Only an Added or untracked entity may change its key. For example, a tracked
                    // Unchanged entity with ID 3 throws when set to 4.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDGadgetWindowUsuario' is part of the object's key and cannot be changed.");
                    _iDGadgetWindowUsuario = value;
                    OnPropertyChanged("IDGadgetWindowUsuario");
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
                // Equal assignments are ignored. Otherwise the tracker receives the previous value
                // before the field changes.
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

        private long _iDUsuario;
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuario", _iDUsuario);
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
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

        private long _numero;
        [DataMember]
        public long Numero
        {
            get { return _numero; }
            set
            {
                if (_numero != value)
                {
                    ChangeTracker.RecordOriginalValue("Numero", _numero);
                    _numero = value;
                    OnPropertyChanged("Numero");
                }
            }
        }

        private long? _iDImagenMenu;
        [DataMember]
        public long? IDImagenMenu
        {
            get { return _iDImagenMenu; }
            set
            {
                if (_iDImagenMenu != value)
                {
                    ChangeTracker.RecordOriginalValue("IDImagenMenu", _iDImagenMenu);
                    // A loaded image whose IDImagen differs from the new number is detached so the
                    // object and the number cannot disagree. Trace from 7 to 9 with image 7
                    // loaded: ImagenMenu becomes null, FixupImagenMenu sets IDImagenMenu to null
                    // through this setter, and then the outer call stores 9. During
                    // deserialization the reference is left as received.
                    if (!IsDeserializing && ImagenMenu != null && ImagenMenu.IDImagen != value) ImagenMenu = null;
                    _iDImagenMenu = value;
                    OnPropertyChanged("IDImagenMenu");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Imagen _imagenMenu;
        [DataMember]
        public Imagen ImagenMenu
        {
            get { return _imagenMenu; }
            set
            {
                // Compares references, not Equals, so a different instance counts as a change even
                // if it would compare equal to the current one.
                if (!ReferenceEquals(_imagenMenu, value))
                {
                    var previousValue = _imagenMenu;
                    _imagenMenu = value;
                    // Fixup runs after the field is replaced, so it sees the new ImagenMenu and
                    // gets the old one as a parameter. The notification is raised only after both
                    // sides are consistent.
                    FixupImagenMenu(previousValue);
                    OnNavigationPropertyChanged("ImagenMenu");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Does not move the state to Modified. A navigation change marks the entity only through
        /// the IDImagenMenu assignment made during fixup.
        /// </summary>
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
            set
            {
                // The old tracker loses the handler and the new one gains it, so deletion of this
                // entity is observed only through the current tracker.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        /// <summary>
        /// Guards both fixup paths so the graph is rebuilt exactly as serialized.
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
            // From here on the entity is tracked, so later changes to ImagenMenu are recorded by
            // FixupImagenMenu.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only a move to Deleted triggers cleanup.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Going through the property runs FixupImagenMenu, which removes this entity from the
            // image's collection and sets IDImagenMenu to null.
            ImagenMenu = null;
        }

        #endregion
        #region Association Fixup

        private void FixupImagenMenu(Imagen previousValue)
        {
            // While deserializing, the collections and the number already arrive consistent, so no
            // fixup is done.
            if (IsDeserializing) return;
            // The Contains checks keep each image's collection free of duplicates and avoid
            // removing something that is not there.
            if (previousValue != null && previousValue.GadgetWindowsUsuarios.Contains(this)) previousValue.GadgetWindowsUsuarios.Remove(this);
            if (ImagenMenu != null)
            {
                if (!ImagenMenu.GadgetWindowsUsuarios.Contains(this)) ImagenMenu.GadgetWindowsUsuarios.Add(this);
                // The number is copied from the object, so after fixup IDImagenMenu always equals
                // ImagenMenu.IDImagen, or null with no image.
                IDImagenMenu = ImagenMenu.IDImagen;
            }
            else
            {
                IDImagenMenu = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Going back to the image held as the original removes the record, so nothing is
                // reported. For example, changing A to B records A, and changing B back to A finds
                // A stored and deletes the entry. Any other change records the previous image.
                if (ChangeTracker.OriginalValues.ContainsKey("ImagenMenu") && ChangeTracker.OriginalValues["ImagenMenu"] == ImagenMenu)
                    ChangeTracker.OriginalValues.Remove("ImagenMenu");
                else
                    ChangeTracker.RecordOriginalValue("ImagenMenu", previousValue);
                // A newly attached image that is not yet tracked starts tracking, so later edits
                // to it are recorded as well.
                if (ImagenMenu != null && !ImagenMenu.ChangeTracker.ChangeTrackingEnabled) ImagenMenu.StartTracking();
            }
        }

        #endregion

        public virtual void Validate()
        {
        }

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
            // A positive ID becomes the hash, for example 55 gives 55. Otherwise the reference
            // hash is used, so the value changes once a new entity gets its ID.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
    }
}

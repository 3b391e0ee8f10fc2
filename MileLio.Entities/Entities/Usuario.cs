/*
 * Holds one Usuario row as a serializable, self-tracking entity. Scalar setters give the old value
 * to ChangeTracker and mark the object Modified, and navigation setters run fixups that keep both
 * ends of each link in step. The user links to one Imagen through Foto, synced with IDFoto and
 * with the image's Usuarios collection, and to one Empleado whose User property points back, with
 * no id kept on this side. Fixups are suppressed while IsDeserializing is set, tracking starts
 * when deserialization ends, and entering Deleted clears both links.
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
    public partial class Usuario : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged, ISTAuditableEntity
    {
        #region Primitive Properties

        public long ID { get { return _iDUsuario; } }
        public static string StaticIDPropertyName { get { return "IDUsuario"; } }
        public string IDPropertyName { get { return "IDUsuario"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDUsuario;
        [DataMember]
        public long IDUsuario
        {
            get { return _iDUsuario; }
            set
            {
                if (_iDUsuario != value)
                {
                    // The key may only change while tracking is off or the entity is still Added;
                    // otherwise the setter throws before writing. Equal values skip the check.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDUsuario' is part of the object's key and cannot be changed.");
                    _iDUsuario = value;
                    OnPropertyChanged("IDUsuario");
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
                    // Record-assign-notify order, shared by every scalar setter here; an equal
                    // value neither records nor marks the entity Modified.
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

        private string _nombreUsuario;
        [DataMember]
        public string NombreUsuario
        {
            get { return _nombreUsuario; }
            set
            {
                if (_nombreUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("NombreUsuario", _nombreUsuario);
                    _nombreUsuario = value;
                    OnPropertyChanged("NombreUsuario");
                }
            }
        }

        private string _password;
        [DataMember]
        public string Password
        {
            get { return _password; }
            set
            {
                if (_password != value)
                {
                    ChangeTracker.RecordOriginalValue("Password", _password);
                    _password = value;
                    OnPropertyChanged("Password");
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

        private long? _iDFoto;
        [DataMember]
        public long? IDFoto
        {
            get { return _iDFoto; }
            set
            {
                if (_iDFoto != value)
                {
                    ChangeTracker.RecordOriginalValue("IDFoto", _iDFoto);
                    // A loaded Foto whose IDImagen differs from the new id is dropped; its fixup
                    // briefly writes null into IDFoto, then this call stores the new id. Example:
                    // IDImagen 3, set 8: Foto becomes null, IDFoto ends at 8. Skipped while
                    // deserializing.
                    if (!IsDeserializing && Foto != null && Foto.IDImagen != value) Foto = null;
                    _iDFoto = value;
                    OnPropertyChanged("IDFoto");
                }
            }
        }

        #endregion
        #region Navigation Properties

        private Imagen _foto;
        [DataMember]
        public Imagen Foto
        {
            get { return _foto; }
            set
            {
                // Compared by reference; the field is written before FixupFoto so the fixup sees
                // the new image and gets the old one.
                if (!ReferenceEquals(_foto, value))
                {
                    var previousValue = _foto;
                    _foto = value;
                    FixupFoto(previousValue);
                    OnNavigationPropertyChanged("Foto");
                }
            }
        }

        private Empleado _empleado;
        [DataMember]
        public Empleado Empleado
        {
            get { return _empleado; }
            set
            {
                // Same pattern for Empleado; no id property changes with it here.
                if (!ReferenceEquals(_empleado, value))
                {
                    var previousValue = _empleado;
                    _empleado = value;
                    FixupEmpleado(previousValue);
                    OnNavigationPropertyChanged("Empleado");
                }
            }
        }

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // Scalar changes turn Unchanged into Modified; Added and Deleted are kept. Listeners
            // are raised afterwards.
            if (ChangeTracker.State != ObjectState.Added && ChangeTracker.State != ObjectState.Deleted)
                ChangeTracker.State = ObjectState.Modified;
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnNavigationPropertyChanged(String propertyName)
        {
            if (_propertyChanged != null) _propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// PropertyChanged is exposed only through INotifyPropertyChanged; both notifiers raise
        /// this private event.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged { add { _propertyChanged += value; } remove { _propertyChanged -= value; } }
        private event PropertyChangedEventHandler _propertyChanged;
        private ObjectChangeTracker _changeTracker;

        [DataMember]
        public ObjectChangeTracker ChangeTracker
        {
            get
            {
                // Created on first use, so never null when read; the setter moves the state-change
                // handler to a replacing tracker.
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
        /// Set only between the two deserialization callbacks; fixups and the IDFoto reference
        /// check do nothing meanwhile.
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
            // Tracking starts here, so a received user records later changes.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Entering Deleted runs ClearNavigationProperties, detaching the user from its image
            // and employee.
            if (e.NewState == ObjectState.Deleted) ClearNavigationProperties();
        }

        protected virtual void ClearNavigationProperties()
        {
            // Nulling Foto removes this user from the image's Usuarios and sets IDFoto null;
            // nulling Empleado clears that employee's User if it still points here.
            Foto = null;
            Empleado = null;
        }

        #endregion
        #region Association Fixup

        private void FixupFoto(Imagen previousValue)
        {
            if (IsDeserializing) return;
            // Removes this user from the old image's Usuarios, adds it to the new one's if absent,
            // then copies IDImagen into IDFoto, or null when cleared; the matching id keeps the
            // reference.
            if (previousValue != null && previousValue.Usuarios.Contains(this)) previousValue.Usuarios.Remove(this);
            if (Foto != null)
            {
                if (!Foto.Usuarios.Contains(this)) Foto.Usuarios.Add(this);
                IDFoto = Foto.IDImagen;
            }
            else
            {
                IDFoto = null;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Reference comparison: returning to the recorded original removes the entry;
                // otherwise the previous image is recorded. An untracked new image is then
                // started.
                if (ChangeTracker.OriginalValues.ContainsKey("Foto") && ChangeTracker.OriginalValues["Foto"] == Foto)
                    ChangeTracker.OriginalValues.Remove("Foto");
                else
                    ChangeTracker.RecordOriginalValue("Foto", previousValue);
                if (Foto != null && !Foto.ChangeTracker.ChangeTrackingEnabled) Foto.StartTracking();
            }
        }

        private void FixupEmpleado(Empleado previousValue)
        {
            if (IsDeserializing) return;
            // One-to-one link: the old employee is released only if its User is still this user,
            // so an employee already given to another user keeps it; the new employee's User is
            // set to this user.
            if (previousValue != null && ReferenceEquals(previousValue.User, this)) previousValue.User = null;
            if (Empleado != null)
            {
                Empleado.User = this;
            }
            if (ChangeTracker.ChangeTrackingEnabled)
            {
                // Same original-value rule as Foto: reverting removes the entry, otherwise the
                // previous employee is recorded.
                if (ChangeTracker.OriginalValues.ContainsKey("Empleado") && ChangeTracker.OriginalValues["Empleado"] == Empleado)
                    ChangeTracker.OriginalValues.Remove("Empleado");
                else
                    ChangeTracker.RecordOriginalValue("Empleado", previousValue);
                if (Empleado != null && !Empleado.ChangeTracker.ChangeTrackingEnabled) Empleado.StartTracking();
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
            // Positive IDs hash as their int cast (ID 42 hashes to 42); ID 0 or below uses the
            // reference hash.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }

        public override string ToString()
        {
            // Returns null when NombreUsuario is unset.
            return NombreUsuario;
        }
    }
}

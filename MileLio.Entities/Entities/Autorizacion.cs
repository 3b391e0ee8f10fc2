/*
 * Stores a date, two user IDs, two texts and a reference to another entity kept as its type name
 * in Entidad and its key in IDEntidad rather than as a navigation property. It follows the
 * self-tracking pattern of the other entities here: setters record the old value, write the field
 * and call OnPropertyChanged, which promotes the tracker state to Modified unless the object is
 * Added or Deleted. Unlike the audited entities it does not implement ISTAuditableEntity and has
 * no creation or modification fields. GetEntityDisplayName turns an Entidad value into readable
 * text.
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
    public partial class Autorizacion : ISTEntity, IObjectWithChangeTracker, INotifyPropertyChanged
    {
        #region Primitive Properties

        public long ID { get { return _iDAutorizacion; } }
        public static string StaticIDPropertyName { get { return "IDAutorizacion"; } }
        public string IDPropertyName { get { return "IDAutorizacion"; } }
        public static bool StaticHasOnePropertyID { get { return true; } }
        public bool HasOnePropertyID { get { return true; } }

        private long _iDAutorizacion;
        [DataMember]
        public long IDAutorizacion
        {
            get { return _iDAutorizacion; }
            set
            {
                if (_iDAutorizacion != value)
                {
                    // Changing IDAutorizacion throws once tracking is on, unless the object is
                    // still in the Added state.
                    if (ChangeTracker.ChangeTrackingEnabled && ChangeTracker.State != ObjectState.Added)
                        throw new InvalidOperationException("The property 'IDAutorizacion' is part of the object's key and cannot be changed.");
                    _iDAutorizacion = value;
                    OnPropertyChanged("IDAutorizacion");
                }
            }
        }

        private long _iDEntidad;
        [DataMember]
        public long IDEntidad
        {
            get { return _iDEntidad; }
            set
            {
                if (_iDEntidad != value)
                {
                    // IDEntidad and Entidad are plain values with no navigation property behind
                    // them, so nothing here keeps them in step with the entity they name; they are
                    // tracked like any other field.
                    ChangeTracker.RecordOriginalValue("IDEntidad", _iDEntidad);
                    _iDEntidad = value;
                    OnPropertyChanged("IDEntidad");
                }
            }
        }

        private DateTime _fecha;
        [DataMember]
        public DateTime Fecha
        {
            get { return _fecha; }
            set
            {
                if (_fecha != value)
                {
                    ChangeTracker.RecordOriginalValue("Fecha", _fecha);
                    _fecha = value;
                    OnPropertyChanged("Fecha");
                }
            }
        }

        private long _iDUsuarioAutorizaAccion;
        [DataMember]
        public long IDUsuarioAutorizaAccion
        {
            get { return _iDUsuarioAutorizaAccion; }
            set
            {
                if (_iDUsuarioAutorizaAccion != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAutorizaAccion", _iDUsuarioAutorizaAccion);
                    _iDUsuarioAutorizaAccion = value;
                    OnPropertyChanged("IDUsuarioAutorizaAccion");
                }
            }
        }

        private long _iDUsuarioAutorizaSistema;
        [DataMember]
        public long IDUsuarioAutorizaSistema
        {
            get { return _iDUsuarioAutorizaSistema; }
            set
            {
                if (_iDUsuarioAutorizaSistema != value)
                {
                    ChangeTracker.RecordOriginalValue("IDUsuarioAutorizaSistema", _iDUsuarioAutorizaSistema);
                    _iDUsuarioAutorizaSistema = value;
                    OnPropertyChanged("IDUsuarioAutorizaSistema");
                }
            }
        }

        private string _entidad;
        [DataMember]
        public string Entidad
        {
            get { return _entidad; }
            set
            {
                // String != compares contents, so assigning an equal string held in another
                // instance records nothing and leaves the tracker state alone; null to null is
                // also no change.
                if (_entidad != value)
                {
                    ChangeTracker.RecordOriginalValue("Entidad", _entidad);
                    _entidad = value;
                    OnPropertyChanged("Entidad");
                }
            }
        }

        private string _textoAutorizacion;
        [DataMember]
        public string TextoAutorizacion
        {
            get { return _textoAutorizacion; }
            set
            {
                if (_textoAutorizacion != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoAutorizacion", _textoAutorizacion);
                    _textoAutorizacion = value;
                    OnPropertyChanged("TextoAutorizacion");
                }
            }
        }

        private string _textoAutorizacionUsuario;
        [DataMember]
        public string TextoAutorizacionUsuario
        {
            get { return _textoAutorizacionUsuario; }
            set
            {
                if (_textoAutorizacionUsuario != value)
                {
                    ChangeTracker.RecordOriginalValue("TextoAutorizacionUsuario", _textoAutorizacionUsuario);
                    _textoAutorizacionUsuario = value;
                    OnPropertyChanged("TextoAutorizacionUsuario");
                }
            }
        }

        #endregion
        #region Navigation Properties

        #endregion
        #region ChangeTracking

        protected virtual void OnPropertyChanged(String propertyName)
        {
            // The field is already written when this runs, so PropertyChanged handlers read the
            // new value.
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
                // Built lazily so an object made with new has a tracker without any setup; the
                // subscription added here is what lets a Deleted transition reach
                // ClearNavigationProperties.
                if (_changeTracker == null)
                {
                    _changeTracker = new ObjectChangeTracker();
                    _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
                }
                return _changeTracker;
            }
            set
            {
                // Unsubscribing before replacing stops the old tracker from still calling back
                // into this object.
                if (_changeTracker != null) _changeTracker.ObjectStateChanging -= HandleObjectStateChanging;
                _changeTracker = value;
                if (_changeTracker != null) _changeTracker.ObjectStateChanging += HandleObjectStateChanging;
            }
        }

        protected bool IsDeserializing { get; private set; }

        [OnDeserializing]
        public void OnDeserializingMethod(StreamingContext context)
        {
            // Set by the serializer before any member is read; OnDeserializedMethod clears it
            // again.
            IsDeserializing = true;
        }

        [OnDeserialized]
        public void OnDeserializedMethod(StreamingContext context)
        {
            IsDeserializing = false;
            // Because tracking is enabled here, the key setter throws for later key changes unless
            // the tracker state is Added.
            ChangeTracker.ChangeTrackingEnabled = true;
        }

        private void HandleObjectStateChanging(object sender, ObjectStateChangingEventArgs e)
        {
            // Only Deleted triggers clearing; with no navigation properties,
            // ClearNavigationProperties does nothing in this class.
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
            // Null, not an empty list, so callers must test for null before iterating.
            return null;
        }

        public override bool Equals(object o)
        {
            return this.IsEntityEqual(o);
        }

        public override int GetHashCode()
        {
            // The hash follows the key once it is positive and is the reference-based hash before
            // that, so it changes when the object first gets a positive ID; for example
            // IDAutorizacion 7 hashes to 7.
            return ID > 0 ? (int)ID : base.GetHashCode();
        }
         /// <summary>
         /// Nombre para mostrar de la entidad autorizada: el nombre de su clase separado en palabras (ListaPrecio -> Lista Precio).
         /// </summary>
         public static string GetEntityDisplayName(string entidad)
         {
             // The pattern matches the empty position between an ASCII lowercase letter and an
             // ASCII uppercase one: AsuntoClienteEvento becomes Asunto Cliente Evento, while
             // IDEntidad stays as is because no lowercase letter precedes a capital; an accented
             // lowercase letter is outside [a-z] and causes no split. Null gives an empty string.
             return entidad == null ? "" : System.Text.RegularExpressions.Regex.Replace(entidad, "(?<=[a-z])(?=[A-Z])", " ");
         }
    }
}

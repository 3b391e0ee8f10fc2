using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.Serialization;

namespace MileLio.Entities
{
    /// <summary>
    /// Estado de una entidad self-tracking respecto de lo que está guardado.
    /// </summary>
    [Flags]
    public enum ObjectState
    {
        Unchanged = 0x1,
        Added = 0x2,
        Modified = 0x4,
        Deleted = 0x8
    }

    public interface IObjectWithChangeTracker
    {
        ObjectChangeTracker ChangeTracker { get; }
    }

    public class ObjectStateChangingEventArgs : EventArgs
    {
        public ObjectState NewState { get; set; }
    }

    /// <summary>
    /// Colección de navegación que avisa sus cambios a la entidad dueña (fixup de la asociación).
    /// </summary>
    [CollectionDataContract]
    public class TrackableCollection<T> : ObservableCollection<T>
    {
        protected override void ClearItems()
        {
            // Se quitan de a uno para que la entidad dueña registre cada baja.
            new List<T>(this).ForEach(t => Remove(t));
        }

        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
                base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Registra el estado de una entidad, los valores originales de las propiedades cambiadas y
    /// lo que se agregó o quitó de sus colecciones de navegación.
    /// </summary>
    [DataContract(IsReference = true)]
    public class ObjectChangeTracker
    {
        private ObjectState _objectState = ObjectState.Added;
        private bool _changeTrackingEnabled;
        private Dictionary<string, object> _originalValues;
        private Dictionary<string, List<object>> _objectsAddedToCollections;
        private Dictionary<string, List<object>> _objectsRemovedFromCollections;

        public event EventHandler<ObjectStateChangingEventArgs> ObjectStateChanging;

        /// <summary>
        /// Los cambios de estado sólo se registran con el tracking activo (StartTracking, MarkAs...).
        /// Mientras es true las asignaciones a colecciones de navegación se aceptan sin error ni aviso.
        /// </summary>
        public bool ManualPropertySet { get; set; }

        [DataMember]
        public bool ChangeTrackingEnabled
        {
            get { return _changeTrackingEnabled; }
            set { _changeTrackingEnabled = value; }
        }

        [DataMember]
        public ObjectState State
        {
            get { return _objectState; }
            set
            {
                if (_changeTrackingEnabled)
                {
                    if (ObjectStateChanging != null)
                        ObjectStateChanging(this, new ObjectStateChangingEventArgs { NewState = value });
                    _objectState = value;
                }
            }
        }

        [DataMember]
        public Dictionary<string, object> OriginalValues
        {
            get { return _originalValues ?? (_originalValues = new Dictionary<string, object>()); }
        }

        [DataMember]
        public Dictionary<string, List<object>> ObjectsAddedToCollectionProperties
        {
            get { return _objectsAddedToCollections ?? (_objectsAddedToCollections = new Dictionary<string, List<object>>()); }
        }

        [DataMember]
        public Dictionary<string, List<object>> ObjectsRemovedFromCollectionProperties
        {
            get { return _objectsRemovedFromCollections ?? (_objectsRemovedFromCollections = new Dictionary<string, List<object>>()); }
        }

        public void AcceptChanges()
        {
            OriginalValues.Clear();
            ObjectsAddedToCollectionProperties.Clear();
            ObjectsRemovedFromCollectionProperties.Clear();
            _objectState = ObjectState.Unchanged;
        }

        /// <summary>
        /// Guarda el valor original de una propiedad la primera vez que cambia (sólo con tracking y sin estado Added).
        /// </summary>
        public void RecordOriginalValue(string propertyName, object value)
        {
            if (_changeTrackingEnabled && _objectState != ObjectState.Added && !OriginalValues.ContainsKey(propertyName))
                OriginalValues[propertyName] = value;
        }

        public void RecordAdditionToCollectionProperties(string propertyName, object value)
        {
            if (!_changeTrackingEnabled) return;
            if (!Take(ObjectsRemovedFromCollectionProperties, propertyName, value))
                Put(ObjectsAddedToCollectionProperties, propertyName, value);
        }

        public void RecordRemovalFromCollectionProperties(string propertyName, object value)
        {
            if (!_changeTrackingEnabled) return;
            if (!Take(ObjectsAddedToCollectionProperties, propertyName, value))
                Put(ObjectsRemovedFromCollectionProperties, propertyName, value);
        }

        private static bool Take(Dictionary<string, List<object>> d, string name, object value)
        {
            List<object> l;
            return d.TryGetValue(name, out l) && l.Remove(value);
        }

        private static void Put(Dictionary<string, List<object>> d, string name, object value)
        {
            List<object> l;
            if (!d.TryGetValue(name, out l)) d[name] = l = new List<object>();
            if (!l.Contains(value)) l.Add(value);
        }
    }
}

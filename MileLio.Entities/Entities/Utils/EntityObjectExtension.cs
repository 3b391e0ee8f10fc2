/*
 * Deep-copies an Entity Framework EntityObject by reflection: scalar properties are assigned as
 * they are, key and state members are skipped, and navigation properties are rebuilt with clones
 * of the related entities. Each clone is recorded in a thread-static list next to the original
 * EntityKey, so an entity reached twice, or through a cycle, maps to the same clone instead of
 * being cloned again. Clone is re-entered through CloneOrTracked for related entities, and a depth
 * counter makes only the outermost call on each thread start a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core;
using MileLio.Commons.Utils;
using System.Reflection;
using MileLio.Commons.Exceptions;

namespace MileLio.Entities.Utils
{
    /// <summary>
    /// One entry of the clone map: the original key and entity set name, together with the new
    /// object built from them.
    /// </summary>
    public class SelfReferencesTracking
    {
        public string EntitySetName;
        public EntityObject NewEntityObject;
        public EntityKey OriginalKeys;
    }

    /// <summary>
    /// Clasa pensada para poder hacer una copia del entity object
    /// Si tiene relaciones las preserva (solo 2 niveles (conoce lo clonado y lo lo ya clonado))
    /// usado en principio para clonar permisos puesto que esta relacionado con una collection de atributos y un grupo de usuario
    /// el objetivo de la clonacion es poder mantener una cache en el cliente y por cualquier actualizacion  
    /// </summary>
    public static class EntityObjectExtension
    {
        /// <summary>
        /// ThreadStatic gives every thread its own map and depth, so clones running on different
        /// threads do not share entries.
        /// </summary>
        [ThreadStatic]
        private static List<SelfReferencesTracking> _tracking;
        [ThreadStatic]
        private static int _depth;
        /// <summary>
        /// The entity must have an EntityKey and a public parameterless constructor; both are used
        /// before the per-property try, so a failure there propagates to the caller.
        /// </summary>
        public static EntityObject Clone(this EntityObject entityObject)
        {
            //entityObject de otro modelo
            //cargar las claves
            //agregarlo a la lista

            if (_depth == 0) _tracking = new List<SelfReferencesTracking>();
            object newEntity = entityObject.GetType().GetConstructor(new Type[] { }).Invoke(new object[] { }); 
            // Registered before any property is visited, so children that point back to this
            // entity find its clone.
            _tracking.Add(new SelfReferencesTracking() { EntitySetName = entityObject.EntityKey.EntitySetName, OriginalKeys = entityObject.EntityKey, NewEntityObject = (EntityObject)newEntity });
            _depth++;
            PropertyInfo[] info = entityObject.GetType().GetProperties();

            foreach (PropertyInfo prop in info)
            {
                try
                {
                    object propValue = prop.GetValue(entityObject, null);
                    // Key properties are skipped, so the clone keeps the default values of its key
                    // members.
                    if (entityObject.EntityKey.EntityKeyValues.Where(x => x.Key == prop.Name).Count() == 0)
                    {
                        // EntityKey, EntityState and EntityReference<> wrapper properties are not
                        // copied; relations are carried only through their navigation properties.
                        if (prop.PropertyType != typeof(EntityKey) && prop.PropertyType != typeof(EntityState)
                            && !(prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(EntityReference<>)))
                        {
                            // null propierties entity attributes
                            if (prop.GetCustomAttributes(typeof(EdmRelationshipNavigationPropertyAttribute), false).Count() == 1)
                            {
                                //relaciones
                                if (propValue.GetType() == entityObject.GetType())
                                {
                                    EntityObject selfRefrencedEntityObject = (EntityObject)prop.GetValue(entityObject, null);
                                    EntityObject selfRefrencedEntityObjectClon = null;
                                    // A self-reference is never cloned here; it is resolved only
                                    // from map entries with the same entity set and an equal key,
                                    // which leaves null when none matches, or the property
                                    // untouched when no entry shares the set.
                                    foreach (SelfReferencesTracking tracking in _tracking.Where(x => x.EntitySetName == selfRefrencedEntityObject.EntityKey.EntitySetName))
                                    {
                                        foreach (EntityKeyMember keyMember in selfRefrencedEntityObject.EntityKey.EntityKeyValues)
                                        {
                                            foreach (EntityKeyMember ekm in tracking.OriginalKeys.EntityKeyValues)
                                            {
                                                if (selfRefrencedEntityObjectClon == null)
                                                {
                                                    if (tracking.OriginalKeys.Equals(selfRefrencedEntityObject.EntityKey))
                                                    {
                                                        selfRefrencedEntityObjectClon = tracking.NewEntityObject;
                                                    }
                                                }
                                                else break;
                                            }
                                        }
                                        // Pretty trivial : final iteration: have to also set the new naviagation property to the original reference
                                        prop.SetValue(newEntity, selfRefrencedEntityObjectClon, null);

                                    }
                                }
                                else
                                {
                                    if (propValue.GetType().IsGenericType)
                                    {
                                        // Collections whose element type is the entity's own type
                                        // are skipped; other collections are loaded from the
                                        // context if needed, then rebuilt as a new
                                        // EntityCollection filled with clones or already tracked
                                        // copies.
                                        if (!propValue.GetType().GetGenericArguments().First().FullName.Equals(entityObject.GetType().FullName))
                                        {
                                            // it is an collection object
                                            RelatedEnd childList = (RelatedEnd)prop.GetValue(entityObject, null);
                                            if (!childList.IsLoaded)
                                                childList.Load();

                                            // generalize generic list
                                            var genericEntityCollection = typeof(EntityCollection<>).MakeGenericType(new Type[] { prop.PropertyType.GetGenericArguments()[0] });

                                            // create collection list
                                            object instance = Activator.CreateInstance(genericEntityCollection);

                                            // add all childs
                                            foreach (object child in childList)
                                            {
                                                MethodInfo add = instance.GetType().GetMethod("Add");
                                                add.Invoke(instance, new object[] { CloneOrTracked((EntityObject)child) });
                                            }
                                            // assign child list to property
                                            prop.SetValue(newEntity, instance, null);
                                        }
                                    }
                                    else
                                    {
                                        // A single related entity is taken from the map if it was
                                        // already cloned, otherwise it is cloned recursively.
                                        prop.SetValue(newEntity, CloneOrTracked((EntityObject)propValue), null);
                                    }
                                }
                            }
                            else
                            {
                                //asigna valor/clase
                                prop.SetValue(newEntity, prop.GetValue(entityObject, null), null);
                            }

                        }
                    }
                }
                catch (InvalidCastException ex)
                {
                    // A failure on one property, such as a null navigation value reaching GetType,
                    // is logged and the loop moves to the next property, leaving that property at
                    // the clone's default value.
                    LogHelper.LogUnhandledException(ex, null);
                }
                catch (Exception e)
                {
                    LogHelper.LogUnhandledException(e, null);
                }
            } 
            // Restores the depth, so that once the outermost call returns, the next Clone on this
            // thread starts a new map.
            _depth--;
            return (EntityObject)newEntity;
        }

        private static EntityObject CloneOrTracked(EntityObject original)
        {
            // Lookup by whole-key equality keeps shared and cyclic references from being cloned
            // twice or recursing without end.
            SelfReferencesTracking tracked = _tracking.FirstOrDefault(x => x.OriginalKeys.Equals(original.EntityKey));
            return tracked != null ? tracked.NewEntityObject : Clone(original);
        }
    }
}

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public static class STEntityExtensions
    {
        public static void StartTracking(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
        }

        public static void StopTracking(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = false;
        }

        public static T MarkAsDeleted<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            trackingItem.ChangeTracker.State = ObjectState.Deleted;
            return trackingItem;
        }

        public static T MarkAsUnchanged<T>(this T trackingItem) where T : IObjectWithChangeTracker
        {
            trackingItem.ChangeTracker.ChangeTrackingEnabled = true;
            trackingItem.ChangeTracker.State = ObjectState.Unchanged;
            return trackingItem;
        }

        public static void AcceptChanges(this IObjectWithChangeTracker trackingItem)
        {
            trackingItem.ChangeTracker.AcceptChanges();
        }

        public static EntityID<T> GetEntityID<T>(this T entity) where T : ISTEntity
        {
            return new EntityID<T>(entity.ID);
        }

        /// <summary>
        /// El ID de la entidad, o null si no hay entidad.
        /// </summary>
        public static long? IdOrNull(this ISTEntity entity)
        {
            return IDsHelper.IdOrNull(entity);
        }

        public static long IdOrMenos1IfNull(this ISTEntity entity)
        {
            return IDsHelper.IdOrMenos1IfNull(entity);
        }

        /// <summary>
        /// True si la entidad todavía no se guardó: su estado es Added y la base no le dio un ID (un Save
        /// devuelve con CopyTo el ID al objeto de la UI, que así se vuelve a guardar como existente).
        /// </summary>
        public static bool IsNewEntity(this IObjectWithChangeTracker entity)
        {
            var st = entity as ISTEntity;
            return entity.ChangeTracker.State == ObjectState.Added && (st == null || !st.HasOnePropertyID || st.ID == 0);
        }

        public static long? ReferenceNulleableID<T, TRef>(this T entity, Expression<Func<T, TRef>> reference) where TRef : class, ISTEntity
        {
            return IDsHelper.ReferenceNulleableID(entity, reference);
        }

        /// <summary>El ID de la entidad referida (cargada o por su clave foránea); falla si no hay.</summary>
        public static long ReferenceID<T, TRef>(this T entity, Expression<Func<T, TRef>> reference) where TRef : class, ISTEntity
        {
            var id = entity.ReferenceNulleableID(reference);
            if (id == null) throw new InvalidOperationException("La referencia '" + ((MemberExpression)reference.Body).Member.Name + "' es nula.");
            return id.Value;
        }

        public static EntityID<TRef> GetReferenceEntityID<T, TRef>(this T entity, Expression<Func<T, TRef>> reference) where TRef : class, ISTEntity
        {
            return IDsHelper.GetReferenceEntityID(entity, reference);
        }

        /// <summary>
        /// Valor de la propiedad que guarda la columna dbName (ID_Producto -> IDProducto); null si no hay tal propiedad.
        /// </summary>
        public static object GetPropertyByDbName(this ISTEntity entity, string dbName)
        {
            var p = entity.GetType().GetProperty(dbName.Replace("_", ""), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return p == null ? null : p.GetValue(entity, null);
        }

        /// <summary>
        /// Dos entidades son iguales si son la misma instancia o si son del mismo tipo y tienen el mismo ID guardado.
        /// </summary>
        public static bool IsEntityEqual(this ISTEntity entity, object o)
        {
            if (ReferenceEquals(entity, o)) return true;
            var other = o as ISTEntity;
            if (other == null || other.GetType() != entity.GetType() || !entity.HasOnePropertyID) return false;
            return entity.ID > 0 && entity.ID == other.ID;
        }
    }
}

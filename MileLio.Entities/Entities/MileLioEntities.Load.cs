/*
 * Loads navigation properties of entities already in memory. Each dotted path such as "Lineas.SKU"
 * is walked one segment at a time using reflection and ObjectContext.LoadProperty. A segment is
 * loaded only when it is null or an empty collection, or always when forced. The lambda overloads
 * turn their expressions into path strings through ParamsAsString and pass them to the string
 * overloads, which all end in the recursive Load. A second class adds query helpers: Include from
 * an expression, ApplyChanges on a set, and Entity SQL filters on IDEmpresa, Borrado and a LIKE
 * prefix.
 */
using System;
using System.Collections;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    /// <summary>
    /// Carga de propiedades de navegación de entidades ya leídas, por rutas "A.B.C".
    /// </summary>
    public partial class MileLioEntities
    {
        /// <summary>
        /// Los precios con su SKU de la empresa y su lista de precios.
        /// </summary>
        public ObjectQuery<PrecioSKU> EmptyPrecioSKUSetWithLoadedSKUEmpresaAndLoadedListaPrecio
        {
            // Composes a new query on every read, because only EmptyPrecioSKUSet is cached. That
            // base query has no Borrado filter, so prices and their included rows come back
            // whatever their Borrado value.
            get { return EmptyPrecioSKUSet.Include("SKUEmpresa").Include("ListaPrecio"); }
        }

        /// <summary>
        /// Each lambda becomes a dotted path before the string overload walks it, so the lambda and
        /// string forms load the same properties.
        /// </summary>
        public void LoadPropertiesIfNull<T>(T entity, params Expression<Func<T, object>>[] properties) where T : class
        {
            LoadPropertiesIfNull(entity, properties.ParamsAsString());
        }

        public void LoadPropertiesForced<T>(T entity, params Expression<Func<T, object>>[] properties) where T : class
        {
            LoadPropertiesForced(entity, properties.ParamsAsString());
        }

        public void LoadCollectionPropertiesIfNull<T>(System.Collections.Generic.IEnumerable<T> entities, params Expression<Func<T, object>>[] properties) where T : class
        {
            LoadCollectionPropertiesIfNull(entities, properties.ParamsAsString());
        }

        /// <summary>
        /// Each path starts again at the root entity. With "A.B" and "A.C", the second path finds A
        /// already loaded and goes straight on to C.
        /// </summary>
        public void LoadPropertiesIfNull(object entity, params string[] paths)
        {
            foreach (var path in paths) Load(entity, path.Split('.'), 0, false);
        }

        public void LoadPropertiesForced(object entity, params string[] paths)
        {
            foreach (var path in paths) Load(entity, path.Split('.'), 0, true);
        }

        public void LoadCollectionPropertiesIfNull(IEnumerable entities, params string[] paths)
        {
            if (entities == null) return;
            // Copies the items into a list before looping, so that loading, which can attach
            // entities and fill collections, does not change the sequence being enumerated.
            foreach (var e in entities.Cast<object>().ToList()) LoadPropertiesIfNull(e, paths);
        }

        public void LoadCollectionPropertiesForced(IEnumerable entities, params string[] paths)
        {
            if (entities == null) return;
            foreach (var e in entities.Cast<object>().ToList()) LoadPropertiesForced(e, paths);
        }

        private void Load(object entity, string[] path, int i, bool forced)
        {
            // Recursion stops at a null reference or once every segment has been used. For
            // "Lineas.SKU", the call with i = 2 returns at once.
            if (entity == null || i == path.Length) return;
            // If a segment is not a public property of the runtime type, prop is null and the next
            // line throws.
            var prop = entity.GetType().GetProperty(path[i]);
            var value = prop.GetValue(entity, null);
            // Null, or a collection with no items, counts as not loaded. A collection that really
            // has no rows is therefore queried again on every call that is not forced.
            bool vacio = value == null || (value is ICollection && ((ICollection)value).Count == 0);
            if (forced || vacio)
            {
                ObjectStateEntry entry;
                // LoadProperty needs the entity to be tracked by this context, so a detached
                // entity is first attached under the set name that GetEntitySetName returns. The
                // cast throws for entities that are not ISTEntity.
                if (!ObjectStateManager.TryGetObjectStateEntry(entity, out entry))
                    AttachTo(ContextExtensions.GetEntitySetName((ISTEntity)entity, this), entity);
                var tracker = entity as IObjectWithChangeTracker;
                bool tracking = tracker != null && tracker.ChangeTracker.ChangeTrackingEnabled;
                // Change tracking is switched off while loading so the loaded values are not
                // recorded as changes. The finally block restores the earlier setting even if the
                // load throws.
                if (tracker != null) tracker.ChangeTracker.ChangeTrackingEnabled = false;
                // OverwriteChanges replaces in-memory values with the database values. AppendOnly
                // leaves entities that are already in the context untouched.
                try { LoadProperty(entity, path[i], forced ? MergeOption.OverwriteChanges : MergeOption.AppendOnly); }
                finally { if (tracker != null) tracker.ChangeTracker.ChangeTrackingEnabled = tracking; }
                value = prop.GetValue(entity, null);
            }
            // A string is also IEnumerable, so it is excluded here. For "Lineas.SKU", each item of
            // Lineas goes on to the SKU segment separately.
            if (value is IEnumerable && !(value is string))
                foreach (var item in ((IEnumerable)value).Cast<object>().ToList()) Load(item, path, i + 1, forced);
            else
                Load(value, path, i + 1, forced);
        }
    }
}

namespace MileLio.Entities
{
    /// <summary>
    /// Extension methods over entities and ObjectQuery. The filters pass their values as
    /// ObjectParameter rather than as part of the query text.
    /// </summary>
    public static class ObjectQueryExtensions
    {
        /// <summary>
        /// context.LoadPropertiesIfNull(entity, ...) escrito desde la entidad.
        /// </summary>
        public static void LoadPropertiesIfNull<T>(this T entity, MileLioEntities context, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            context.LoadPropertiesIfNull(entity, properties);
        }

        /// <summary>
        /// Include con la ruta escrita como expresión: x => x.Valores[0].PlanPagos equivale a Include("Valores.PlanPagos").
        /// </summary>
        public static ObjectQuery<T> Include<T, TProperty>(this ObjectQuery<T> query, Expression<Func<T, TProperty>> path)
        {
            // Converting the body to object gives the Func<T, object> shape that ParamsAsString
            // takes. One lambda yields one path, so index 0 is the only result.
            return query.Include(new[] { Expression.Lambda<Func<T, object>>(Expression.Convert(path.Body, typeof(object)), path.Parameters) }.ParamsAsString()[0]);
        }

        /// <summary>
        /// Incorpora al contexto del set el grafo de la entidad, con los estados que registró (ver ContextExtensions.ApplyChanges).
        /// </summary>
        public static void ApplyChanges<T>(this ObjectQuery<T> set, T entity) where T : IObjectWithChangeTracker
        {
            // The cast throws for entities that are not ISTEntity. The set name comes from the
            // entity, not from the query the method is called on.
            set.Context.ApplyChanges(ContextExtensions.GetEntitySetName((ISTEntity)entity, set.Context), entity);
        }

        /// <summary>
        /// Las filas de la empresa (IDEmpresa); sin empresa, todas.
        /// </summary>
        public static ObjectQuery<T> FilterEmpresa<T>(this ObjectQuery<T> query, Empresa empresa)
        {
            // T must map an IDEmpresa property for this Entity SQL to work. A null empresa returns
            // the query object passed in, unchanged.
            return empresa == null ? query : query.Where("it.IDEmpresa = @idEmpresa", new ObjectParameter("idEmpresa", empresa.IDEmpresa));
        }

        /// <summary>
        /// Las filas de la empresa que no están borradas.
        /// </summary>
        public static ObjectQuery<T> FilterEmpresaAndBorrados<T>(this ObjectQuery<T> query, Empresa empresa)
        {
            // With a null empresa, only the Borrado predicate is added.
            return query.FilterEmpresa(empresa).Where("it.Borrado = false");
        }

        /// <summary>
        /// Las filas cuya propiedad empieza con el valor (LIKE 'valor%'), sin distinguir mayúsculas; sin valor, todas.
        /// </summary>
        public static ObjectQuery<T> PropertyStartsWithUsingLikeIgnoreCase<T>(this ObjectQuery<T> query, string propertyName, string value)
        {
            // A null or empty value leaves the query as it was, so no LIKE is added.
            if (string.IsNullOrEmpty(value)) return query;
            string like = value.ToUpper() + "%";
            // For property "Nombre" and value "ab", this builds ToUpper(it.Nombre) LIKE
            // @likeNombre with @likeNombre set to "AB%". The parameter name carries the property
            // name, so filters on different properties can be chained.
            return query.Where("ToUpper(it." + propertyName + ") LIKE @like" + propertyName, new ObjectParameter("like" + propertyName, like));
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Linq;
using MileLio.Commons.Interfaces;

namespace MileLio.Entities
{
    /// <summary>
    /// Lleva a un ObjectContext lo que registraron las entidades self-tracking de un grafo.
    /// </summary>
    public static class ContextExtensions
    {
        /// <summary>
        /// Nombre del entity set del modelo que guarda el tipo de la entidad (o uno de sus tipos base).
        /// </summary>
        public static string GetEntitySetName(ISTEntity entity, ObjectContext context)
        {
            var container = context.MetadataWorkspace.GetEntityContainer(context.DefaultContainerName, DataSpace.CSpace);
            for (Type t = entity.GetType(); t != null; t = t.BaseType)
            {
                var set = container.BaseEntitySets.OfType<EntitySet>().FirstOrDefault(s => s.ElementType.Name == t.Name);
                if (set != null) return set.Name;
            }
            throw new InvalidOperationException("No hay un entity set para " + entity.GetType().Name);
        }

        /// <summary>
        /// Incorpora al contexto el grafo que cuelga de root: cada entidad queda en el estado que registró
        /// su ChangeTracker (Added, Modified, Deleted o Unchanged), de modo que SaveChanges lo escribe.
        /// </summary>
        public static void ApplyChanges<TEntity>(this ObjectContext context, string entitySetName, TEntity root) where TEntity : IObjectWithChangeTracker
        {
            var graph = new List<IObjectWithChangeTracker>();
            Collect(root, graph);
            // Las que el contexto leyó y se marcaron borradas fuera del grafo, como las líneas que CopyTo quitó.
            graph.AddRange(context.ObjectStateManager.GetObjectStateEntries(EntityState.Unchanged | EntityState.Modified).Select(x => x.Entity)
                .OfType<IObjectWithChangeTracker>().Where(x => x.ChangeTracker.State == ObjectState.Deleted).Except(graph, ReferenceComparer.Instance).ToList());
            var manager = context.ObjectStateManager;
            ObjectStateEntry entry;

            // Primero las nuevas, para que adjuntar las demás no encuentre dos claves sin asignar.
            foreach (var e in graph.Where(x => x.ChangeTracker.State == ObjectState.Added))
                if (!manager.TryGetObjectStateEntry(e, out entry))
                    context.AddObject(GetEntitySetName((ISTEntity)e, context), e);
            foreach (var e in graph.Where(x => x.ChangeTracker.State != ObjectState.Added))
                if (!manager.TryGetObjectStateEntry(e, out entry))
                    context.AttachTo(GetEntitySetName((ISTEntity)e, context), e);

            foreach (var e in graph)
            {
                entry = manager.GetObjectStateEntry(e);
                switch (e.ChangeTracker.State)
                {
                    case ObjectState.Unchanged:
                        if (entry.State == EntityState.Added) entry.ChangeState(EntityState.Unchanged);
                        break;
                    case ObjectState.Modified:
                        if (entry.State != EntityState.Added) entry.ChangeState(EntityState.Modified);
                        break;
                    case ObjectState.Deleted:
                        if (entry.State != EntityState.Deleted && entry.State != EntityState.Detached) context.DeleteObject(e);
                        break;
                }
            }
        }

        /// <summary>
        /// Con asociaciones por clave foránea los valores de las claves ya están en las propiedades de la
        /// entidad materializada, así que no queda nada que guardar aparte.
        /// </summary>
        public static void StoreReferenceKeyValues(this ObjectContext context, IObjectWithChangeTracker entity)
        {
        }

        private static void Collect(IObjectWithChangeTracker entity, List<IObjectWithChangeTracker> graph)
        {
            if (entity == null || graph.Contains(entity, ReferenceComparer.Instance)) return;
            graph.Add(entity);
            foreach (var p in entity.GetType().GetProperties())
            {
                if (p.GetIndexParameters().Length > 0 || p.Name == "ChangeTracker" || !p.CanWrite) continue;
                if (typeof(IObjectWithChangeTracker).IsAssignableFrom(p.PropertyType))
                    Collect((IObjectWithChangeTracker)p.GetValue(entity, null), graph);
                else if (p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(TrackableCollection<>))
                    foreach (var item in ((IEnumerable)p.GetValue(entity, null)).Cast<object>().ToList())
                        Collect(item as IObjectWithChangeTracker, graph);
            }
            foreach (var removed in entity.ChangeTracker.ObjectsRemovedFromCollectionProperties.Values.SelectMany(l => l).ToList())
                Collect(removed as IObjectWithChangeTracker, graph);
        }

        private class ReferenceComparer : IEqualityComparer<IObjectWithChangeTracker>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(IObjectWithChangeTracker x, IObjectWithChangeTracker y) { return ReferenceEquals(x, y); }
            public int GetHashCode(IObjectWithChangeTracker obj) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj); }
        }
    }
}

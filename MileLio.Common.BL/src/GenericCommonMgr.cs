using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Lectura y borrado de cualquier tipo de entidad. Las variantes "Empty" parten del set sin Includes
    /// (EmptyXSet); las otras, del set con sus Includes por defecto (XSet). Las propiedades pedidas se
    /// agregan como Includes o, si propertiesAsIncludes es false, se cargan después de la consulta.
    /// </summary>
    public class GenericCommonMgr : BLManager
    {
        public GenericCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #region Get

        public List<T> GetAllObject<T>(bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return LoadAll<T>(false, null, propertiesAsIncludes, properties);
        }

        public List<T> GetAllEmptyObject<T>(bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return LoadAll<T>(true, null, propertiesAsIncludes, properties);
        }

        public T GetObjectByID<T>(long id, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return LoadAll<T>(false, WhereEquals<T>(IDPropertyName(typeof(T)), id), propertiesAsIncludes, properties).FirstOrDefault();
        }

        public T GetEmptyObjectByID<T>(long id, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return LoadAll<T>(true, WhereEquals<T>(IDPropertyName(typeof(T)), id), propertiesAsIncludes, properties).FirstOrDefault();
        }

        public T GetObjectByCode<T>(string code, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return LoadAll<T>(false, WhereEquals<T>("Codigo", code), propertiesAsIncludes, properties).FirstOrDefault();
        }

        public T GetEmptyObjectByCode<T>(string code, bool propertiesAsIncludes = true, params Expression<Func<T, object>>[] properties) where T : class, ISTEntity
        {
            return LoadAll<T>(true, WhereEquals<T>("Codigo", code), propertiesAsIncludes, properties).FirstOrDefault();
        }

        #endregion

        #region Refresh

        /// <summary>
        /// Vuelve a leer de la base las propiedades dadas (la primera propiedad de cada ruta) y las pone en la
        /// entidad sin marcarla como modificada.
        /// </summary>
        public void Refresh<T>(T entity, params Expression<Func<T, object>>[] propertiesToRefresh) where T : ISTEntity, IObjectWithChangeTracker
        {
            var paths = propertiesToRefresh.ParamsAsString().ToArray();
            var load = GetType().GetMethod("LoadByIDIncluding", BindingFlags.Instance | BindingFlags.NonPublic).MakeGenericMethod(entity.GetType());
            var dbVersion = load.Invoke(this, new object[] { entity.ID, paths });
            if (dbVersion == null) return;

            bool tracking = entity.ChangeTracker.ChangeTrackingEnabled;
            entity.StopTracking();
            foreach (var name in paths.Select(x => x.Split('.')[0]).Distinct())
            {
                var prop = entity.GetType().GetProperty(name);
                prop.SetValue(entity, prop.GetValue(dbVersion, null), null);
            }
            if (tracking) entity.StartTracking();
        }

        private TEntity LoadByIDIncluding<TEntity>(long id, string[] paths) where TEntity : class
        {
            IQueryable<TEntity> query = paths.Aggregate(GetSet<TEntity>(true), (q, p) => q.Include(p));
            return query.Where(WhereEquals<TEntity>(IDPropertyName(typeof(TEntity)), id)).FirstOrDefault();
        }

        #endregion

        #region Delete

        /// <summary>
        /// Borra la entidad en el contexto: las que tienen Borrado quedan marcadas como borradas, las demás se
        /// eliminan. Guarda quien llama.
        /// </summary>
        public void DeleteObject(ISTEntity obj)
        {
            var borrado = obj.GetType().GetProperty("Borrado");
            if (borrado == null || borrado.PropertyType != typeof(bool))
            {
                RealDeleteEntity(obj);
                return;
            }
            ((IObjectWithChangeTracker)obj).StartTracking();
            borrado.SetValue(obj, true, null);
            Context.ApplyChanges((IObjectWithChangeTracker)obj);
        }

        /// <summary>
        /// Elimina la entidad (DELETE) al guardar, aunque tenga Borrado.
        /// </summary>
        public void RealDeleteEntity(ISTEntity obj)
        {
            var tracked = (IObjectWithChangeTracker)obj;
            tracked.MarkAsDeleted();
            Context.ApplyChanges(tracked);
        }

        public void DeleteObjectByID<T>(long id) where T : class, ISTEntity
        {
            var entity = GetEmptyObjectByID<T>(id);
            if (entity == null)
                throw new MileLio.Commons.Exceptions.EntityNotFoundException(typeof(T), id);

            var borrado = typeof(T).GetProperty("Borrado");
            if (borrado != null && borrado.PropertyType == typeof(bool))
                borrado.SetValue(entity, true, null);
            else
                Context.DeleteObject(entity);
        }

        #endregion

        #region Helpers

        private List<T> LoadAll<T>(bool empty, Expression<Func<T, bool>> filter, bool propertiesAsIncludes, Expression<Func<T, object>>[] properties) where T : class
        {
            var paths = properties == null ? new string[0] : properties.ParamsAsString().ToArray();
            Func<IEnumerable<string>, List<T>> load = includes =>
            {
                IQueryable<T> query = includes.Aggregate(GetSet<T>(empty), (q, p) => q.Include(p));
                return (filter != null ? query.Where(filter) : query).ToList();
            };

            // One query per include path: the context's fix-up hangs each path's entities on the same objects, and
            // the store (Effort) cannot read the UNION that several collection includes make in one query.
            var res = load(propertiesAsIncludes ? paths.Take(1) : new string[0]);
            if (propertiesAsIncludes)
                foreach (var path in paths.Skip(1)) load(new[] { path });
            if (!propertiesAsIncludes && paths.Any())
                Context.LoadCollectionPropertiesIfNull(res, paths);
            return res;
        }

        /// <summary>
        /// El set del contexto para T: EmptyTSet o TSet (si no hay Empty, el otro), o uno nuevo sin filtros.
        /// </summary>
        private ObjectQuery<T> GetSet<T>(bool empty) where T : class
        {
            var names = empty ? new[] { "Empty" + typeof(T).Name + "Set", typeof(T).Name + "Set" } : new[] { typeof(T).Name + "Set", "Empty" + typeof(T).Name + "Set" };
            foreach (var name in names)
            {
                var prop = Context.GetType().GetProperty(name);
                if (prop != null && typeof(ObjectQuery<T>).IsAssignableFrom(prop.PropertyType))
                    return (ObjectQuery<T>)prop.GetValue(Context, null);
            }
            return Context.CreateObjectSet<T>();
        }

        private static string IDPropertyName(Type type)
        {
            return ((ISTEntity)Activator.CreateInstance(type)).IDPropertyName;
        }

        private static Expression<Func<T, bool>> WhereEquals<T>(string propertyName, object value)
        {
            var x = Expression.Parameter(typeof(T), "x");
            var prop = Expression.Property(x, propertyName);
            return Expression.Lambda<Func<T, bool>>(Expression.Equal(prop, Expression.Convert(Expression.Constant(value), prop.Type)), x);
        }

        #endregion
    }
}

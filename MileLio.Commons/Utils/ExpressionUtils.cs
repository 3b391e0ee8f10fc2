using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MileLio.Commons.Utils
{
    public static class ExpressionUtils
    {
        /// <summary>
        /// Filtra por una condición sobre una lista de valores grande, aplicándola por bloques de 1000
        /// valores y uniendo los resultados (un IN por bloque).
        /// </summary>
        public static IQueryable<T> GetMultipleWhere<T, K>(this IQueryable<T> query, IEnumerable<K> valores, Expression<Func<T, IEnumerable<K>, bool>> condicion)
        {
            const int tamanioBloque = 1000;
            var lista = valores.ToList();
            IQueryable<T> ret = null;
            for (int i = 0; i < lista.Count; i += tamanioBloque)
            {
                var bloque = Expression.Constant(lista.Skip(i).Take(tamanioBloque).ToList(), typeof(IEnumerable<K>));
                var cuerpo = new ParameterReplacer(condicion.Parameters[1], bloque).Visit(condicion.Body);
                var q = query.Where(Expression.Lambda<Func<T, bool>>(cuerpo, condicion.Parameters[0]));
                ret = ret == null ? q : ret.Concat(q);
            }
            return ret ?? query.Where(x => false);
        }

        private class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _parametro;
            private readonly Expression _reemplazo;

            public ParameterReplacer(ParameterExpression parametro, Expression reemplazo)
            {
                _parametro = parametro;
                _reemplazo = reemplazo;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _parametro ? _reemplazo : base.VisitParameter(node);
            }
        }

        /// <summary>
        /// Las rutas de propiedades de las expresiones, como las usa Include: x => x.SKU.Talle da "SKU.Talle"
        /// y x => x.Sucursales[0].Sucursal o x => x.Sucursales.FirstOrDefault().Sucursal dan "Sucursales.Sucursal".
        /// </summary>
        public static string[] ParamsAsString<T>(this Expression<Func<T, object>>[] properties)
        {
            return properties.Select(p => Path(p.Body)).ToArray();
        }

        private static string Path(Expression e)
        {
            var names = new List<string>();
            while (e != null)
            {
                if (e is UnaryExpression) e = ((UnaryExpression)e).Operand;
                else if (e is MemberExpression) { names.Insert(0, ((MemberExpression)e).Member.Name); e = ((MemberExpression)e).Expression; }
                else if (e is MethodCallExpression && ((MethodCallExpression)e).Method.Name == "get_Item") e = ((MethodCallExpression)e).Object;
                // x => x.Precios.Select(p => p.ListaPrecio) da "Precios.ListaPrecio"; x => x.SKUs.First().Valores da "SKUs.Valores".
                else if (e is MethodCallExpression && ((MethodCallExpression)e).Method.Name == "Select")
                {
                    var lambda = (LambdaExpression)StripQuote(((MethodCallExpression)e).Arguments[1]);
                    names.InsertRange(0, Path(lambda.Body).Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries));
                    e = ((MethodCallExpression)e).Arguments[0];
                }
                else if (e is BinaryExpression && e.NodeType == ExpressionType.ArrayIndex) e = ((BinaryExpression)e).Left;
                else if (e is MethodCallExpression && ((MethodCallExpression)e).Method.DeclaringType == typeof(Enumerable)) e = ((MethodCallExpression)e).Arguments[0];
                else break;
            }
            return string.Join(".", names);
        }

        private static Expression StripQuote(Expression e)
        {
            return e.NodeType == ExpressionType.Quote ? ((UnaryExpression)e).Operand : e;
        }
    }

    public static class IDsHelper
    {
        /// <summary>
        /// El EntityID de la entidad; null si no hay entidad.
        /// </summary>
        public static EntityID<T> GetEntityID<T>(T entity) where T : class, MileLio.Commons.Interfaces.ISTEntity
        {
            return entity == null ? null : new EntityID<T>(entity.ID);
        }

        /// <summary>
        /// El ID; -1 si no hay EntityID (sin filtro).
        /// </summary>
        public static long GetIDOrMenos1IfNull<T>(this EntityID<T> id)
        {
            return id == null ? -1 : id.ID;
        }

        public static long IdOrMenos1IfNull(MileLio.Commons.Interfaces.ISTEntity entity)
        {
            return entity == null ? -1 : entity.ID;
        }

        /// <summary>
        /// El ID de la entidad referida (cargada o por su clave foránea); 0 si no hay.
        /// </summary>
        public static long ReferenceID<T, TRef>(T entity, Expression<Func<T, TRef>> reference) where TRef : class, MileLio.Commons.Interfaces.ISTEntity
        {
            return ReferenceNulleableID(entity, reference) ?? 0;
        }

        public static long? IdOrNull(MileLio.Commons.Interfaces.ISTEntity entity)
        {
            return entity == null ? (long?)null : entity.ID;
        }

        /// <summary>
        /// El ID de la entidad referida: el de la referencia cargada o, si no está cargada, el de su clave
        /// foránea ("ID" + nombre de la referencia); null si no hay.
        /// </summary>
        public static long? ReferenceNulleableID<T, TRef>(T entity, Expression<Func<T, TRef>> reference) where TRef : class, MileLio.Commons.Interfaces.ISTEntity
        {
            var cargada = reference.Compile()(entity);
            if (cargada != null) return cargada.ID;
            var fk = typeof(T).GetProperty("ID" + ((MemberExpression)reference.Body).Member.Name);
            var valor = fk == null ? null : fk.GetValue(entity, null);
            return valor == null ? (long?)null : Convert.ToInt64(valor);
        }

        public static EntityID<TRef> GetReferenceEntityID<T, TRef>(T entity, Expression<Func<T, TRef>> reference) where TRef : class, MileLio.Commons.Interfaces.ISTEntity
        {
            var id = ReferenceNulleableID(entity, reference);
            return id == null ? null : new EntityID<TRef>(id.Value);
        }
    }
}

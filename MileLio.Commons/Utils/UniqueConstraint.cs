/*
 * Holds a uniqueness rule as a name plus property paths. The generic form builds those paths from
 * lambdas, so x => x.SKU.Talle becomes SKU.Talle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Conjunto de propiedades (o rutas "A.B") cuyo valor no puede repetirse entre entidades del mismo set.
    /// </summary>
    public class UniqueConstraint
    {
        public string Nombre { get; private set; }
        public List<string> Unique { get; private set; }

        public UniqueConstraint(string nombre, params string[] unique)
        {
            Nombre = nombre;
            Unique = unique.ToList();
        }

        public override string ToString()
        {
            // An unnamed rule is labelled by its paths joined with commas.
            return Nombre ?? string.Join(", ", Unique);
        }
    }

    public class UniqueConstraint<T> : UniqueConstraint
    {
        public UniqueConstraint(string nombre, params Expression<Func<T, object>>[] properties)
            : base(nombre, properties.Select(Path).ToArray())
        {
        }

        private static string Path(Expression<Func<T, object>> property)
        {
            // Drops the conversion to object that value-type properties carry.
            var body = property.Body is UnaryExpression ? ((UnaryExpression)property.Body).Operand : property.Body;
            var names = new List<string>();
            // Prepends names while walking back toward the parameter. Any other node, such as a
            // method call, stops the walk and drops everything before it.
            for (var m = body as MemberExpression; m != null; m = m.Expression as MemberExpression)
                names.Insert(0, m.Member.Name);
            return string.Join(".", names);
        }
    }
}

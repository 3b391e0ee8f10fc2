using System;
using System.Linq;
using System.Linq.Expressions;

namespace MileLio.Commons.Utils
{
    public static class ReflectionUtils
    {
        /// <summary>El nombre de la propiedad que la expresión lee (x => x.Prop).</summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> property)
        {
            var body = property.Body is UnaryExpression u ? u.Operand : property.Body;
            return ((MemberExpression)body).Member.Name;
        }

        /// <summary>True si las dos entidades tienen los mismos valores en esas propiedades.</summary>
        public static bool CompareTwoEntitiesByGivenReadonlyPrimitiveFields<T>(this T entity, T other, string[] propertyNames)
        {
            return propertyNames.All(n => Equals(typeof(T).GetProperty(n).GetValue(entity), typeof(T).GetProperty(n).GetValue(other)));
        }
    }
}

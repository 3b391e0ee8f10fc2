/*
 * Finds a class by its name and lists its public instance properties and methods as nodes of the
 * rule tree. When a rule runs, it reads a property or calls a method on any object by name,
 * converting the arguments and unwrapping reflection errors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace MileLio.Commons.ClassExplorerUtils
{
    /// <summary>
    /// Recorre por reflexión las propiedades y métodos públicos de una clase, para el árbol de llamados
    /// del editor de reglas, e invoca propiedades y métodos al ejecutar una regla. Los nombres no
    /// distinguen mayúsculas.
    /// </summary>
    public class ExploradorClase
    {
        private const BindingFlags Publicos = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        public Type Tipo { get; private set; }

        public ExploradorClase(string nombreClase)
        {
            // Type.GetType finds a bare full name only in the calling assembly and mscorlib, so
            // each loaded assembly is then tried and the first match is kept.
            Tipo = Type.GetType(nombreClase) ?? AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(nombreClase)).FirstOrDefault(t => t != null);
            if (Tipo == null) throw new ArgumentException("Clase no encontrada: " + nombreClase);
        }

        public List<CallabeRuleMethod> GetPropiedades()
        {
            // Indexers are skipped, since reading them needs arguments that a node cannot give.
            return Tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => CallabeRuleMethod.Crear(p.Name, p.PropertyType)).ToList();
        }

        public List<CallabeRuleMethod> GetMetodos()
        {
            // IsSpecialName drops property accessors and operators, and methods declared on object
            // are left out. A method Sumar(int a, int b) shows as "Sumar(<a>,<b>)", and its
            // children come from its return type.
            return Tipo.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => !m.IsSpecialName && m.DeclaringType != typeof(object))
                .Select(m => (CallabeRuleMethod)new ObjectFunctionForRule(
                    m.Name + "(" + string.Join(",", m.GetParameters().Select(p => "<" + p.Name + ">")) + ")",
                    CallabeRuleMethod.Crear(m.Name, m.ReturnType))).ToList();
        }

        public static object InvokeProperty(object o, string nombre)
        {
            var propiedad = o.GetType().GetProperty(nombre, Publicos);
            if (propiedad == null) throw new MissingMemberException("La propiedad " + nombre + " no existe en " + o.GetType().Name);
            return propiedad.GetValue(o, null);
        }

        /// <summary>
        /// Llama al método con esa cantidad de parámetros; los valores de la regla (números decimales,
        /// textos) se convierten a los tipos de los parámetros.
        /// </summary>
        public static object InvokeMethod(object o, string nombre, object[] parametros)
        {
            parametros = parametros ?? new object[0];
            // When overloads share the name and the argument count, the first one that reflection
            // returns is used.
            var metodo = o.GetType().GetMethods(Publicos).FirstOrDefault(m =>
                string.Equals(m.Name, nombre, StringComparison.OrdinalIgnoreCase) && m.GetParameters().Length == parametros.Length);
            if (metodo == null) throw new MissingMethodException("El método " + nombre + " con " + parametros.Length + " parámetros no existe en " + o.GetType().Name);

            // Nullable types are unwrapped because Convert.ChangeType cannot target Nullable<T>.
            var tipos = metodo.GetParameters().Select(p => Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType).ToArray();
            // For example, the value 3m for an int parameter becomes 3. Null, values that are not
            // IConvertible and values already of the parameter type pass unchanged.
            var argumentos = parametros.Select((v, i) => v is IConvertible && !tipos[i].IsInstanceOfType(v)
                ? Convert.ChangeType(v, tipos[i], CultureInfo.InvariantCulture) : v).ToArray();
            try
            {
                return metodo.Invoke(o, argumentos);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception with its original stack trace. The bare
                // throw below is never reached; it only ends the block as the language requires.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}

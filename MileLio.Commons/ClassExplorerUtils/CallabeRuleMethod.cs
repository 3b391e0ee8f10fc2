using System;
using System.Collections.Generic;

namespace MileLio.Commons.ClassExplorerUtils
{
    /// <summary>
    /// Un nodo del árbol de llamados del editor de reglas: una propiedad de valor simple, sin hijos.
    /// Se ordenan por nombre.
    /// </summary>
    public class CallabeRuleMethod : IComparable<CallabeRuleMethod>
    {
        private readonly List<CallabeRuleMethod> sinHijos = new List<CallabeRuleMethod>();

        public string Nombre { get; private set; }
        public Type Tipo { get; private set; }

        public virtual List<CallabeRuleMethod> Properties { get { return sinHijos; } }
        public virtual List<CallabeRuleMethod> Methods { get { return sinHijos; } }

        public CallabeRuleMethod(string nombre, Type tipo)
        {
            Nombre = nombre;
            Tipo = tipo;
        }

        /// <summary>
        /// Nodo simple para números, textos, fechas, booleanos y enumerados; de objeto complejo para el resto.
        /// </summary>
        public static CallabeRuleMethod Crear(string nombre, Type tipo)
        {
            var t = Nullable.GetUnderlyingType(tipo) ?? tipo;
            bool simple = t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(void);
            return simple ? new CallabeRuleMethod(nombre, tipo) : new ComplexObjectProperty(nombre, tipo);
        }

        public int CompareTo(CallabeRuleMethod otro)
        {
            return string.Compare(Nombre, otro.Nombre, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return Nombre;
        }
    }

    /// <summary>
    /// Propiedad cuyo valor es un objeto: sus propiedades y métodos se exploran la primera vez que se piden,
    /// así el árbol crece un nivel por vez.
    /// </summary>
    public class ComplexObjectProperty : CallabeRuleMethod
    {
        private List<CallabeRuleMethod> properties;
        private List<CallabeRuleMethod> methods;

        public ComplexObjectProperty(string nombre, Type tipo) : base(nombre, tipo) { }

        public override List<CallabeRuleMethod> Properties
        {
            get { return properties ?? (properties = new ExploradorClase(Tipo.FullName).GetPropiedades()); }
        }

        public override List<CallabeRuleMethod> Methods
        {
            get { return methods ?? (methods = new ExploradorClase(Tipo.FullName).GetMetodos()); }
        }
    }

    /// <summary>
    /// Método que una regla puede llamar; sus hijos son los del valor que retorna.
    /// </summary>
    public class ObjectFunctionForRule : CallabeRuleMethod
    {
        private readonly CallabeRuleMethod returnType;

        public ObjectFunctionForRule(string nombre, CallabeRuleMethod returnType) : base(nombre, returnType.Tipo)
        {
            this.returnType = returnType;
        }

        public CallabeRuleMethod getReturnType()
        {
            return returnType;
        }

        public override List<CallabeRuleMethod> Properties { get { return returnType.Properties; } }
        public override List<CallabeRuleMethod> Methods { get { return returnType.Methods; } }
    }
}

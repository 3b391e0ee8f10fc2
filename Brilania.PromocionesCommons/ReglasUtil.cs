using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using RuleFunctions;

namespace Brilania.PromocionesCommons
{
    /// <summary>
    /// Conversiones de valores de las reglas y las listas de funciones y acciones del editor de reglas.
    /// </summary>
    public static class ReglasUtil
    {
        private static readonly ReglaFuncion[] Acciones =
        {
            new ReglaFuncion("APLICARDESCUENTOFACTURA(<descuento>)", "APPLYINVOICEDISCOUNT: descuento excluyente en % sobre la factura"),
            new ReglaFuncion("APLICARDESCUENTOARTICULO(<descuento>,<condición línea>)", "APPLYITEMDISCOUNT: descuento en % a la primera línea que cumple la condición"),
            new ReglaFuncion("APLICARDESCUENTOARTICULOMASBARATO(<descuento>,<condición línea>)", "APPLYCHEAPESTAITEMDISCOUNT: descuento en % a la línea más barata que cumple la condición"),
            new ReglaFuncion("APLICARDESCUENTOTODOSARTICULOS(<descuento>,<condición línea>)", "APPLYALLITEMDISCOUNT: descuento en % a todas las líneas que cumplen la condición"),
            new ReglaFuncion("SETEARPRECIOTODOSARTICULOS(<precio>,<condición línea>)", "SETALLITEMPRICE: precio unitario de todas las líneas que cumplen la condición"),
            new ReglaFuncion("SETEARPRECIOARTICULOMASBARATO(<precio>,<condición línea>)", "SETCHEAPESTITEMPRICE: precio unitario de la línea más barata que cumple la condición"),
            new ReglaFuncion("APLICARDESCUENTOARTICULOSSELECCIONADOS(<descuento>)", "APPLYSELECTEDITEMSDISCOUNT: descuento en % a las líneas elegidas por CADA"),
            new ReglaFuncion("SETEARPRECIOSARTICULOSSELECCIONADOS(<precio>)", "SETSELECTEDITEMSPRICE: precio unitario de las líneas elegidas por CADA")
        };

        /// <summary>
        /// Número de un texto: con punto decimal (como en las reglas) o en la cultura actual (como lo escribe ToString).
        /// </summary>
        public static decimal ToNumber(string texto)
        {
            decimal? numero = ToNumberOrNull(texto);
            if (numero == null) throw new FormatException("[" + texto + "] no es un número");
            return numero.Value;
        }

        /// <summary>
        /// El valor como número, o null si no es un número ni un texto que lo represente.
        /// </summary>
        public static decimal? ToNumberOrNull(object valor)
        {
            if (valor == null) return null;
            var codigo = Type.GetTypeCode(valor.GetType());
            if (codigo >= TypeCode.SByte && codigo <= TypeCode.Decimal) return Convert.ToDecimal(valor);
            decimal numero;
            var texto = valor as string;
            if (texto != null && (decimal.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero)
                || decimal.TryParse(texto, NumberStyles.Number, CultureInfo.CurrentCulture, out numero)))
                return numero;
            return null;
        }

        /// <summary>
        /// LIKE de SQL: % es cualquier texto y _ cualquier carácter, sin distinguir mayúsculas.
        /// </summary>
        public static bool IsSqlLikeMatch(string texto, string patron)
        {
            string regex = "^" + Regex.Escape(patron).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(texto, regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }

        /// <summary>
        /// Las funciones incorporadas (Func.*) que empiezan con el filtro; todas si es null.
        /// </summary>
        public static List<ReglaFuncion> GetPromocionesFunciones(string filtro)
        {
            var funciones = typeof(DateFunctions).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Select(m => new ReglaFuncion("Func." + m.Name + "(" + string.Join(",", m.GetParameters().Select(p => "<" + p.Name + ">")) + ")",
                    m.ReturnType.Name));
            return Filtrar(funciones, filtro);
        }

        /// <summary>
        /// Las acciones que una promoción puede aplicar que empiezan con el filtro; todas si es null.
        /// </summary>
        public static List<ReglaFuncion> GetPromocionesAcciones(string filtro)
        {
            return Filtrar(Acciones, filtro);
        }

        private static List<ReglaFuncion> Filtrar(IEnumerable<ReglaFuncion> funciones, string filtro)
        {
            return funciones.Where(f => filtro == null || f.Codigo.StartsWith(filtro, StringComparison.OrdinalIgnoreCase)).ToList();
        }
    }
}

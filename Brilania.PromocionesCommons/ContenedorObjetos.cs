using System;
using System.Collections.Generic;
using Brilania.PromocionesCommons.Interfaces;
using RuleFunctions;

namespace Brilania.PromocionesCommons
{
    /// <summary>
    /// Los objetos a los que una regla llega por nombre (Factura/Invoice, Linea/Line, Func para las
    /// funciones incorporadas) y las variables de negocio. Los nombres no distinguen mayúsculas.
    /// </summary>
    public class ContenedorObjetos
    {
        private readonly Dictionary<string, object> propiedades = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, object> variablesNegocio = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public ContenedorObjetos()
        {
            setProperty("Func", new DateFunctions());
        }

        public void setInvoice(IInvoice f)
        {
            setProperty("Factura", f);
            setProperty("Invoice", f);
        }

        public void setProperty(string nombre, object valor)
        {
            propiedades[nombre] = valor;
        }

        public object getProperty(string nombre)
        {
            object valor;
            return propiedades.TryGetValue(nombre, out valor) ? valor : null;
        }

        public void setBusinessVariable(string nombre, object valor)
        {
            variablesNegocio[nombre] = valor;
        }

        public object getBusinessVariable(string nombre)
        {
            object valor;
            return variablesNegocio.TryGetValue(nombre, out valor) ? valor : null;
        }

        /// <summary>
        /// Copia con los mismos objetos y variables, para agregarle uno (la línea) sin tocar este contenedor.
        /// </summary>
        public ContenedorObjetos CreateNewContext()
        {
            var nuevo = new ContenedorObjetos();
            foreach (var p in propiedades) nuevo.setProperty(p.Key, p.Value);
            foreach (var v in variablesNegocio) nuevo.setBusinessVariable(v.Key, v.Value);
            return nuevo;
        }

        public override string ToString()
        {
            return "ContenedorObjetos [" + string.Join(", ", propiedades.Keys) + "]";
        }
    }
}

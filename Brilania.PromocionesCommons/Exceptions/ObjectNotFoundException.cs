using System;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// La regla nombra un objeto que el contenedor no tiene (p.ej. Linea fuera de una condición de línea).
    /// </summary>
    public class ObjectNotFoundException : Exception
    {
        public ObjectNotFoundException(string nombre, string contenedor)
            : base("No se encontró el objeto " + nombre + " en " + contenedor) { }
    }
}

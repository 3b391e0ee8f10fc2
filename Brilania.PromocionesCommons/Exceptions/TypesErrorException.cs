/*
 * Exceptions for type mismatches whose messages describe each value and its runtime type through
 * Describir, which NodeTypeNotExpectedException also uses.
 */
using System;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// Los valores de una comparación u operación lógica no son de tipos compatibles.
    /// </summary>
    public class TypesErrorException : Exception
    {
        public TypesErrorException(object valorIzquierda, object valorDerecha)
            : base("Error de tipos entre " + Describir(valorIzquierda) + " y " + Describir(valorDerecha)) { }

        public TypesErrorException(object valorIzquierda, object valorDerecha, string operacion)
            : base("Error de tipos en " + operacion + " entre " + Describir(valorIzquierda) + " y " + Describir(valorDerecha)) { }

        internal static string Describir(object valor)
        {
            // Null reads as nulo; otherwise ToString in brackets plus the short type name, so 5
            // gives [5] (Int32).
            return valor == null ? "nulo" : "[" + valor + "] (" + valor.GetType().Name + ")";
        }
    }
}

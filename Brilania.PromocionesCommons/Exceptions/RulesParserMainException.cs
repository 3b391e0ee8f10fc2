using System;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// Error de sintaxis o de significado en el texto de una regla.
    /// </summary>
    public class RulesParserMainException : Exception
    {
        public RulesParserMainException(string message) : base(message) { }
    }
}

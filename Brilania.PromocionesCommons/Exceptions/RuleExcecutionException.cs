using System;
using Brilania.PromocionesCommons.Interfaces;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// Falló la ejecución de una regla sobre una factura.
    /// </summary>
    public class RuleExcecutionException : Exception
    {
        public RuleExcecutionException(IComsRule regla, IInvoice invoice, Exception inner)
            : base("Error al ejecutar la regla [" + regla.TextoRegla + "]: " + inner.Message, inner) { }
    }
}

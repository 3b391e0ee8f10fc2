using System;

namespace Brilania.PromocionesCommons.Exceptions
{
    /// <summary>
    /// Un valor de la regla no es del tipo que la operación espera.
    /// </summary>
    public class NodeTypeNotExpectedException : Exception
    {
        public NodeTypeNotExpectedException(object valor, string tipoEsperado)
            : base("Se esperaba un valor " + tipoEsperado + " y se obtuvo " + TypesErrorException.Describir(valor)) { }
    }
}

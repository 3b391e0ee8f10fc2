using System;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// Una regla del negocio no permite la operación; el mensaje es para el usuario.
    /// </summary>
    public class BusinessException : Exception
    {
        public BusinessException(string message) : base(message) { }

        public BusinessException(string message, Exception innerException) : base(message, innerException) { }
    }
}

using System;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// Una regla del negocio no permite la operación; el mensaje es para el usuario.
    /// </summary>
    public class BusinessException : Exception
    {
        public ExceptionType Type { get; private set; }

        public BusinessException(string message) : this(message, ExceptionType.BusinessException) { }

        public BusinessException(string message, ExceptionType type) : base(message)
        {
            Type = type;
        }

        public BusinessException(string message, Exception innerException) : this(message, innerException, ExceptionType.BusinessException) { }

        public BusinessException(string message, Exception innerException, ExceptionType type) : base(message, innerException)
        {
            Type = type;
        }
    }

    /// <summary>
    /// Clase de una excepción, que decide cómo se muestra o registra.
    /// </summary>
    public enum ExceptionType
    {
        APIException, BusinessError, BusinessException, CONFIGURATION, Common, DataLayerException, DependenciesError, ERROR,
        EntityInUse, EntityValidation, Error, FunctionalBusiness, INFORMATION, IncorrectValues, Local, Logic, NotFound, SellItem,
        Semantic, Stop, Technical, User, UserConfirmation, UserVisible, Validate, Validation, WARNING, Warning
    }
}

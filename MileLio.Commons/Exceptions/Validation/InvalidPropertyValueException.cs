using System;

namespace MileLio.Commons.Exceptions.Validation
{
    /// <summary>
    /// Una propiedad de la entidad tiene un valor que no es válido (por ejemplo, falta un dato obligatorio).
    /// </summary>
    public class InvalidPropertyValueException : Exception
    {
        public object Entity { get; private set; }
        public string PropertyName { get; private set; }

        public InvalidPropertyValueException(object entity, string propertyName)
            : base("Valor no válido en " + propertyName + " de " + entity.GetType().Name)
        {
            Entity = entity;
            PropertyName = propertyName;
        }
    }
}

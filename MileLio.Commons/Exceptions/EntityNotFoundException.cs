using System;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// No existe (o está borrada) la entidad pedida.
    /// </summary>
    public class EntityNotFoundException : BusinessException
    {
        public EntityNotFoundException(Type entityType, long id)
            : base("No se encontró " + entityType.Name + " con ID " + id, ExceptionType.NotFound)
        {
        }
    }
}

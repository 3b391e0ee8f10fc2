using System;

namespace MileLio.Commons.Exceptions
{
    /// <summary>
    /// Un uso del código que no debería ocurrir (error del programador, no del usuario).
    /// </summary>
    public class ErrorDeProgramacionException : Exception
    {
        public ErrorDeProgramacionException(string message) : base(message) { }
    }

    /// <summary>
    /// Guardar la entidad repetiría el valor de una de sus claves únicas.
    /// </summary>
    public class UniqueConstraintException : Exception
    {
        public object Entity { get; private set; }
        public MileLio.Commons.Utils.UniqueConstraint Constraint { get; private set; }

        public UniqueConstraintException(object entity, MileLio.Commons.Utils.UniqueConstraint constraint)
            : base("Ya existe " + entity.GetType().Name + " con el mismo valor de " + constraint)
        {
            Entity = entity;
            Constraint = constraint;
        }
    }
}

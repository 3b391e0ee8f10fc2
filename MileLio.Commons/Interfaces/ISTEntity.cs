using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    /// <summary>
    /// Entidad self-tracking del modelo: su clave, su validación y sus claves únicas.
    /// </summary>
    public interface ISTEntity
    {
        long ID { get; }
        string IDPropertyName { get; }
        bool HasOnePropertyID { get; }
        void Validate();
        List<UniqueConstraint> GetUniqueKeyProperties();
    }

    /// <summary>
    /// Entidad con datos de auditoría, que el contexto completa al guardar.
    /// </summary>
    public interface ISTAuditableEntity
    {
        long UsrCreacion { get; set; }
        DateTime FechaCreacion { get; set; }
        long? UsrModificacion { get; set; }
        DateTime? FechaModificacion { get; set; }
    }
}

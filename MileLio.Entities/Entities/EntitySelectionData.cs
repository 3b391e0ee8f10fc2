namespace MileLio.Entities
{
    /// <summary>
    /// Datos de una entidad para listas y selectores, sin la entidad misma.
    /// </summary>
    public abstract class EntitySelectionData
    {
        public virtual long ID { get; set; }
    }
}

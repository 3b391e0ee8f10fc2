namespace MileLio.Commons.Utils
{
    /// <summary>
    /// El ID de una entidad de tipo T, para no confundir IDs de distintas entidades en las firmas.
    /// </summary>
    public class EntityID<T>
    {
        public long ID { get; private set; }

        public EntityID(long id)
        {
            ID = id;
        }

        /// <summary>
        /// Un EntityID se usa donde se espera el ID y viceversa.
        /// </summary>
        public static implicit operator long(EntityID<T> entityID)
        {
            return entityID.ID;
        }

        public static implicit operator EntityID<T>(long id)
        {
            return new EntityID<T>(id);
        }

        public override bool Equals(object obj)
        {
            return obj is EntityID<T> && ((EntityID<T>)obj).ID == ID;
        }

        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }

        public override string ToString()
        {
            return ID.ToString();
        }
    }
}

/*
 * Turns a selection row into an EntityID of the same entity type, built from its ID; a null row
 * gives null instead of throwing.
 */
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public static class EntitySelectionDataExtenstion
    {
        public static EntityID<T> GetSelectionEntityID<T>(this EntitySelectionData<T> entity) where T : MileLio.Commons.Interfaces.ISTEntity
        {
            if (entity == null)
            {
                return null;
            }
            else
            {
                return new EntityID<T>(entity.ID);
            }
        }
    }
}

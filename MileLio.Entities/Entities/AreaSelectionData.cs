/*
 * Turns an Area into an AreaSelectionData that carries only its key, Codigo and Nombre, through
 * the CreateSelectionDataFromEntity override.
 */
namespace MileLio.Entities
{
    public class AreaSelectionData : EntitySelectionData<Area>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }

        public override EntitySelectionData<Area> CreateSelectionDataFromEntity(Area entity)
        {
            return new AreaSelectionData { ID = entity.IDArea, Codigo = entity.Codigo, Nombre = entity.Nombre };
        }
    }
}

/*
 * Builds a selection summary from a TalleriaProducto, copying IDTalleria into ID along with its
 * Nombre.
 */
namespace MileLio.Entities
{
    public class TalleriaSelectionData : EntitySelectionData<TalleriaProducto>
    {
        public string Nombre { get; set; }

        public override EntitySelectionData<TalleriaProducto> CreateSelectionDataFromEntity(TalleriaProducto entity)
        {
            return new TalleriaSelectionData { ID = entity.IDTalleria, Nombre = entity.Nombre };
        }
    }
}

/*
 * Flat projection of a Proveedor that copies only its key, Codigo, Nombre and NumRegImpositivo,
 * and leaves out audit fields, Borrado and the tracker.
 */
namespace MileLio.Entities
{
    public class ProveedorSelectionData : EntitySelectionData<Proveedor>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public long? NumRegImpositivo { get; set; }

        public override EntitySelectionData<Proveedor> CreateSelectionDataFromEntity(Proveedor entity)
        {
            // entity must not be null; its IDProveedor becomes ID.
            return new ProveedorSelectionData { ID = entity.IDProveedor, Codigo = entity.Codigo, Nombre = entity.Nombre, NumRegImpositivo = entity.NumRegImpositivo };
        }
    }
}

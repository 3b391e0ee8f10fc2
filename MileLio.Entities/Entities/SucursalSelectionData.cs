/*
 * Builds a lightweight selection record for a Sucursal holding its key, Codigo, Nombre and, when
 * an image is loaded, its thumbnail.
 */
namespace MileLio.Entities
{
    public class SucursalSelectionData : EntitySelectionData<Sucursal>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// La imagen sólo viene si la consulta la incluyó.
        /// </summary>
        public override EntitySelectionData<Sucursal> CreateSelectionDataFromEntity(Sucursal entity)
        {
            // A null entity throws here; a null Imagen yields a null Thumbnail.
            return new SucursalSelectionData
            {
                ID = entity.IDSucursal,
                Codigo = entity.Codigo,
                Nombre = entity.Nombre,
                Thumbnail = entity.Imagen != null ? entity.Imagen.Thumbnail : null
            };
        }
    }
}

/*
 * Builds a flat selection record for an Imagen. CreateSelectionDataFromEntity copies the entity's
 * IDImagen into ID, and its Nombre, Descripcion, Formato, Img and Thumbnail into a new instance,
 * then returns it as the base selection type.
 */
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ImagenSelectionData : EntitySelectionData<Imagen>
    {
        public CategoriaImagen Categoria { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int Formato { get; set; }
        public byte[] Img { get; set; }
        public byte[] Thumbnail { get; set; }

        public override EntitySelectionData<Imagen> CreateSelectionDataFromEntity(Imagen entity)
        {
            return new ImagenSelectionData
            {
                ID = entity.IDImagen,
                Nombre = entity.Nombre,
                Descripcion = entity.Descripcion,
                Formato = entity.Formato,
                Img = entity.Img,
                Thumbnail = entity.Thumbnail
            };
        }
    }
}

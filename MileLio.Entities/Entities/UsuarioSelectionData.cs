/*
 * Builds a UsuarioSelectionData carrying only a user's IDUsuario and NombreUsuario, read from the
 * given entity.
 */
namespace MileLio.Entities
{
    public class UsuarioSelectionData : EntitySelectionData<Usuario>
    {
        public string NombreUsuario { get; set; }

        public override EntitySelectionData<Usuario> CreateSelectionDataFromEntity(Usuario entity)
        {
            return new UsuarioSelectionData { ID = entity.IDUsuario, NombreUsuario = entity.NombreUsuario };
        }
    }
}

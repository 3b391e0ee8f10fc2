using System.Linq;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Valida el ingreso de un usuario antes de que haya una sesión (sin usuario, empresa ni sucursal).
    /// </summary>
    public class LoginCommonMgr
    {
        /// <summary>
        /// El usuario habilitado con ese nombre y clave, o null.
        /// </summary>
        public Usuario ValidateUser(string usuario, string password, MileLioEntities context)
        {
            return context.EmptyUsuarioSet.Where(x => x.NombreUsuario == usuario && x.Password == password && !x.Borrado).FirstOrDefault();
        }
    }
}

using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Fachada de los gadgets del tablero del usuario: atiende sus consultas a través de la fachada (Facade)
    /// de quien llama.
    /// </summary>
    public class GadgetCommonFacade
    {
        protected CommonFacade Facade { get; set; }

        /// <param name="recargarDesdeBD">Si es true, la fachada carga usuario, empresa y sucursal de la base; si no, usa las entidades dadas.</param>
        /// <param name="facade">La fachada a usar; si es null se crea una.</param>
        public GadgetCommonFacade(Usuario usuario, Sucursal sucursal, Empresa empresa, bool recargarDesdeBD, CommonFacade facade)
        {
            if (facade == null)
                facade = recargarDesdeBD
                    ? new CommonFacade(usuario.ID, IDsHelper.IdOrNull(empresa), IDsHelper.IdOrNull(sucursal))
                    : new CommonFacade { CallerUser = usuario, Empresa = empresa, Sucursal = sucursal };
            Facade = facade;
        }
    }
}

using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public interface IProductoCommonMgr
    {
        /// <summary>Carga en el contexto las estructuras de las unidades de gestión (con sus categorías y valores si loadMaestroAsCols).</summary>
        List<UnidadGestion> LoadEstructuras(bool loadMaestroAsCols, bool loadEANsFromEmpresaSucursal);
    }

    public partial class ProductoCommonMgr : IProductoCommonMgr
    {
        List<UnidadGestion> IProductoCommonMgr.LoadEstructuras(bool loadMaestroAsCols, bool loadEANsFromEmpresaSucursal)
        {
            return LoadEstructuras(loadMaestroAsCols);
        }
    }
}

using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    public partial class ConfiguracionCodBarras
    {
        /// <summary>Los ítems del código en el orden en que se arman (Posicion).</summary>
        public IEnumerable<ConfiguracionCodBarrasItem> OrderedItems
        {
            get { return Items.OrderBy(x => x.Posicion); }
        }
    }

    public partial class ConfiguracionCodBarrasItem
    {
        /// <summary>La categoría de producto cuyo código aporta el ítem.</summary>
        public long? IDCategoria
        {
            get { return IDCategoriaProducto; }
        }
    }
}

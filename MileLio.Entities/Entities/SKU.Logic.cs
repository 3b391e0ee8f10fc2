using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    public partial class SKU
    {
        /// <summary>Los códigos de barras del SKU en todas sus empresas (se guardan por SKUEmpresa), entre los cargados.</summary>
        public IEnumerable<CodigoBarra> CodigosBarras
        {
            get { return SKUsEmpresa.SelectMany(x => x.CodigosBarras); }
        }
    }
}

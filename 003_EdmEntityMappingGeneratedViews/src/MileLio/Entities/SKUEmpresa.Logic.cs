using System.Linq;

namespace MileLio.Entities
{
    public partial class SKUEmpresa
    {
        /// <summary>El código de barras interno del SKU (el de EsInterno), entre los cargados.</summary>
        public CodigoBarra CodigoInterno
        {
            get { return CodigosBarras == null ? null : CodigosBarras.FirstOrDefault(x => x.EsInterno); }
        }
    }
}

using System.Linq;

namespace MileLio.Entities
{
    public partial class OrdenEntregaParcialSKU
    {
        /// <summary>
        /// Carga desde el contexto el SKUEmpresa que la línea trae sólo por su ID (las que llegan de la
        /// UI), para que los saldos de stock de la entrega lo tengan.
        /// </summary>
        public void FillReferences(MileLioEntities ctx)
        {
            if (SKUEmpresa == null || SKUEmpresa.IDSKUEmpresa != IDSKUEmpresa)
                SKUEmpresa = ctx.EmptySKUEmpresaSet.Single(x => x.IDSKUEmpresa == IDSKUEmpresa);
        }
    }
}

/*
 * Builds lightweight VariableNegocio selection entries holding only the id and Nombre, copied from
 * a full entity by CreateSelectionDataFromEntity.
 */
namespace MileLio.Entities
{
    public class VariableNegocioSelectionData : EntitySelectionData<VariableNegocio>
    {
        public string Nombre { get; set; }

        public override EntitySelectionData<VariableNegocio> CreateSelectionDataFromEntity(VariableNegocio entity)
        {
            return new VariableNegocioSelectionData { ID = entity.IDVariableNegocio, Nombre = entity.Nombre };
        }
    }
}

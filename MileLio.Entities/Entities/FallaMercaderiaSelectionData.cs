/*
 * Projects a FallaMercaderia into a small selection record holding only its key and Falla text.
 */
namespace MileLio.Entities
{
    public class FallaMercaderiaSelectionData : EntitySelectionData<FallaMercaderia>
    {
        public string Falla { get; set; }

        public override EntitySelectionData<FallaMercaderia> CreateSelectionDataFromEntity(FallaMercaderia entity)
        {
            return new FallaMercaderiaSelectionData { ID = entity.IDFallaSKU, Falla = entity.Falla };
        }
    }
}

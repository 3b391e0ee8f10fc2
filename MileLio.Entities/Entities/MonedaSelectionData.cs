/*
 * Builds a selection row for a Moneda by copying IDMoneda into ID, along with its code, name and
 * symbol; the entity argument must not be null.
 */
namespace MileLio.Entities
{
    public class MonedaSelectionData : EntitySelectionData<Moneda>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
        public string Simbolo { get; set; }

        public override EntitySelectionData<Moneda> CreateSelectionDataFromEntity(Moneda entity)
        {
            return new MonedaSelectionData { ID = entity.IDMoneda, Codigo = entity.Codigo, Nombre = entity.Nombre, Simbolo = entity.Simbolo };
        }
    }
}

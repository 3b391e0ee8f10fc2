/*
 * Adds new OrdenSKU, OrdenEntregaParcial and OrdenEntregaParcialSKU objects through
 * ObjectContext.AddObject under their entity set names. This puts each one in the Added state, so
 * the next SaveChanges inserts it.
 */
namespace MileLio.Entities
{
    // Los AddTo<Set> del contexto: agregan una entidad nueva a su conjunto.
    public partial class MileLioEntities
    {
        public void AddToOrdenSKUSet(OrdenSKU ordenSKU)
        {
            base.AddObject("OrdenSKUSet", ordenSKU);
        }

        public void AddToOrdenEntregaParcialSet(OrdenEntregaParcial ordenEntregaParcial)
        {
            base.AddObject("OrdenEntregaParcialSet", ordenEntregaParcial);
        }

        public void AddToOrdenEntregaParcialSKUSet(OrdenEntregaParcialSKU ordenEntregaParcialSKU)
        {
            base.AddObject("OrdenEntregaParcialSKUSet", ordenEntregaParcialSKU);
        }
    }
}

namespace MileLio.Entities
{
    public partial class Orden
    {
        /// <summary>Fecha del documento de la orden.</summary>
        public System.DateTime FechaDoc { get { return Fecha; } }

        /// <summary>
        /// Empieza a registrar cambios de la orden, si no lo hacía ya (la orden puede venir de la base
        /// sin seguimiento, o ya seguida por su entrega).
        /// </summary>
        public void StartNulleableTracking()
        {
            if (!ChangeTracker.ChangeTrackingEnabled) this.StartTracking();
        }

        /// <summary>
        /// Copia esta orden (la de la UI) sobre target (la leída de la base), o al revés, con sus
        /// SKUs, sus entregas parciales y los SKUs de éstas. Devuelve lo agregado y lo quitado.
        /// </summary>
        public OrdenCloneReturn CopyTo(Orden target)
        {
            var ret = new OrdenCloneReturn();
            EntityCopy.CopyScalars(this, target);
            var skus = EntityCopy.CopyLines(SKUs, target.SKUs);
            ret.SKUsBorrados.AddRange(skus.Item1);
            ret.SKUsNuevos.AddRange(skus.Item2);
            var entregas = EntityCopy.CopyLines(EntregasParciales, target.EntregasParciales, (entrega, destino) =>
            {
                var entregaSKUs = EntityCopy.CopyLines(entrega.SKUs, destino.SKUs);
                ret.EntregaSKUsBorrados.AddRange(entregaSKUs.Item1);
                ret.EntregaSKUsNuevos.AddRange(entregaSKUs.Item2);
            });
            ret.EntregasBorradas.AddRange(entregas.Item1);
            ret.EntregasNuevas.AddRange(entregas.Item2);
            return ret;
        }
    }
}

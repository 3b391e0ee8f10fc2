using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public partial class OrdenEntregaParcial
    {
        /// <summary>Fecha estimada de la entrega.</summary>
        public DateTime? FechaEstimada { get { return FechaEstimadaEntrega; } }

        /// <summary>
        /// Copia esta entrega (la de la UI) sobre target (la leída de la base), o al revés.
        /// Devuelve los SKUs agregados a target y los quitados de target.
        /// </summary>
        public Tuple<List<OrdenEntregaParcialSKU>, List<OrdenEntregaParcialSKU>> CopyTo(OrdenEntregaParcial target)
        {
            EntityCopy.CopyScalars(this, target);
            var skus = EntityCopy.CopyLines(SKUs, target.SKUs);
            return Tuple.Create(skus.Item2, skus.Item1);
        }
    }
}

using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public partial class Pedido
    {
        /// <summary>
        /// Copia este pedido (el de la UI) sobre target (el leído de la base), o al revés.
        /// Devuelve las líneas agregadas a target, las quitadas de target y la dirección nueva o
        /// modificada que hay que guardar aplicando sus cambios (null si no hay).
        /// </summary>
        public Tuple<List<PedidoSKU>, List<PedidoSKU>, Direccion> CopyTo(Pedido target)
        {
            EntityCopy.CopyScalars(this, target);
            var lineas = EntityCopy.CopyLines(SKUs, target.SKUs);
            Direccion direccion = null;
            if (Direccion != null && Direccion.ChangeTracker.State != ObjectState.Unchanged)
                target.Direccion = direccion = Direccion;
            return Tuple.Create(lineas.Item2, lineas.Item1, direccion);
        }
    }
}

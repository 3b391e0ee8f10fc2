using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public partial class Remito
    {
        /// <summary>
        /// Copia este remito (el de la UI) sobre target (el leído de la base), o al revés.
        /// Devuelve las líneas quitadas de target, las líneas agregadas a target y la dirección de
        /// destino nueva o modificada que hay que guardar aplicando sus cambios (null si no hay).
        /// </summary>
        public Tuple<List<RemitoLinea>, List<RemitoLinea>, Direccion> CopyTo(Remito target)
        {
            EntityCopy.CopyScalars(this, target);
            var lineas = EntityCopy.CopyLines(Lineas, target.Lineas);
            Direccion direccion = null;
            if (DireccionDestino != null && DireccionDestino.ChangeTracker.State != ObjectState.Unchanged)
                target.DireccionDestino = direccion = DireccionDestino;
            return Tuple.Create(lineas.Item1, lineas.Item2, direccion);
        }
    }
}

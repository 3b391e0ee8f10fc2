using System;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL.Model
{
    /// <summary>
    /// Una línea de un remito con la ubicación de depósito de donde sale o a donde entra la mercadería, y,
    /// al resolver diferencias de una recepción, la acción elegida para su diferencia.
    /// </summary>
    public class ArticuloRemito
    {
        public RemitoLinea Linea { get; set; }
        public EntityID<DepositoUbicacion> Ubicacion { get; set; }
        public AccionDiferenciaRemito? AccionDiferencia { get; set; }

        /// <summary>(línea, ubicación), como los toma StockCommonMgr.</summary>
        /// <summary>
        /// (IDSKUEmpresa, IDDepositoUbicacion, cantidad) de la línea en la ubicación elegida, como los recibe StockCommonMgr.EntregarRemito.
        /// </summary>
        public Tuple<long, long, double> ToTuple()
        {
            return Tuple.Create(Linea.IDSKUEmpresa, Ubicacion.ID, Linea.CantidadEnviar);
        }
    }

    /// <summary>
    /// Cómo se resuelve la diferencia entre lo enviado y lo recibido en una línea de remito.
    /// </summary>
    public enum AccionDiferenciaRemito
    {
        DevolverAOrigen
    }
}

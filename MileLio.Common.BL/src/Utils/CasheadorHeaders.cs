using MileLio.Entities;

namespace MileLio.Common.BL.Utils
{
    /// <summary>
    /// Deja en cada línea que Remito.CopyTo separó el estado con que ApplyChanges la guarda junto con su cabezal:
    /// las quitadas se borran; las nuevas se agregan y las demás se modifican.
    /// </summary>
    public static class CasheadorHeaders
    {
        public static void RemovedLinea(RemitoLinea linea)
        {
            linea.MarkAsDeleted();
        }

        public static void NewLinea(RemitoLinea linea)
        {
            linea.ChangeTracker.ChangeTrackingEnabled = true;
            linea.ChangeTracker.State = linea.IsNewEntity() ? ObjectState.Added : ObjectState.Modified;
        }
    }
}

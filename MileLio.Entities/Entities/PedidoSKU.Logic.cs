/*
 * Translates between the self-tracking ObjectState kept on the line and Entity Framework's
 * EntityState, so a caller can read or force how the line will be saved.
 */
namespace MileLio.Entities
{
    public partial class PedidoSKU
    {
        /// <summary>Lo que falta abastecer de la línea.</summary>
        public double CantidadPendiente { get { return CantidadPedida - CantidadAbastecida - CantidadNoAbastecer; } }

        /// <summary>El estado de la línea para guardarla aplicando cambios.</summary>
        public System.Data.Entity.EntityState EntityState
        {
            // Added, Deleted and Modified map one to one; every other state reads as Unchanged.
            get
            {
                switch (ChangeTracker.State)
                {
                    case ObjectState.Added: return System.Data.Entity.EntityState.Added;
                    case ObjectState.Deleted: return System.Data.Entity.EntityState.Deleted;
                    case ObjectState.Modified: return System.Data.Entity.EntityState.Modified;
                    default: return System.Data.Entity.EntityState.Unchanged;
                }
            }
            set
            {
                // Tracking is turned on first, so afterwards the fixup code records navigation
                // changes and the key setter refuses key edits unless the state is Added.
                ChangeTracker.ChangeTrackingEnabled = true;
                switch (value)
                {
                    case System.Data.Entity.EntityState.Added: ChangeTracker.State = ObjectState.Added; break;
                    case System.Data.Entity.EntityState.Deleted: ChangeTracker.State = ObjectState.Deleted; break;
                    case System.Data.Entity.EntityState.Modified: ChangeTracker.State = ObjectState.Modified; break;
                    // Detached and Unchanged both land here, so assigning Detached stores
                    // Unchanged.
                    default: ChangeTracker.State = ObjectState.Unchanged; break;
                }
            }
        }
    }
}

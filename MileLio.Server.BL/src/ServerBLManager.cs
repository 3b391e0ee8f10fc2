using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Server.BL
{
    /// <summary>
    /// Base de los managers del servidor: los de BLManager más lo que comparten los de productos.
    /// </summary>
    internal abstract class ServerBLManager : BLManager
    {
        private Lote _emptyLote;

        protected ServerBLManager(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>
        /// El lote sin número ni vencimiento que reciben los SKUs de productos con lote; si la base no lo tiene,
        /// uno nuevo, el mismo para todo el manager, que se guarda con el primero que lo use.
        /// </summary>
        protected Lote EmptyLote
        {
            get
            {
                if (_emptyLote == null)
                    _emptyLote = Context.LoteSet.Where(x => x.Numero == null && x.FechaVencimiento == null).FirstOrDefault() ?? new Lote();
                return _emptyLote;
            }
        }

        /// <summary>
        /// La calidad inicial (la primera dada de alta), que reciben los SKUs nuevos.
        /// </summary>
        protected EntityID<Calidad> GetCalidadPrimeraID()
        {
            return new EntityID<Calidad>(Context.EmptyCalidadSet.OrderBy(x => x.IDCalidad).Select(x => x.IDCalidad).First());
        }
    }
}

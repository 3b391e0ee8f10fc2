using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Interfaces;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public class GadgetCommonMgr : BLManager
    {
        public GadgetCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        /// <summary>La implementación de gadget de ese tipo con ese ID, o null si ninguna extensión la trae.</summary>
        public IGadget GetGadget(GadgetType type, long implGadget)
        {
            return GetAllAvailableGadgets(type).FirstOrDefault(x => x.GetGadgetID() == implGadget);
        }

        /// <summary>Una instancia de cada gadget de ese tipo que traen las DLL de extensión.</summary>
        public List<IGadget> GetAllAvailableGadgets(GadgetType type)
        {
            return new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetExtensionesTypes(typeof(IGadget))
                .Select(t => (IGadget)t.GetConstructor(Type.EmptyTypes).Invoke(null))
                .Where(x => x.Type == type)
                .ToList();
        }
    }
}

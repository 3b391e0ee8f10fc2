using MileLio.Entities;

namespace MileLio.Server.BL
{
    // The constructor every manager is built with (context, caller user, company, branch), for the
    // managers whose parts declare none.

    internal partial class ProductoMgr
    {
        internal ProductoMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }
    }
}

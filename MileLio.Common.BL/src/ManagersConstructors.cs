using MileLio.Entities;

namespace MileLio.Common.BL
{
    // The constructor every manager is built with (context, caller user, company, branch), for the
    // managers whose parts declare none.

    public partial class StockCommonMgr
    {
        public StockCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }
    }

    public partial class DocumentoCommonMgr
    {
        public DocumentoCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }
    }

    public partial class NotificacionesCommonMgr
    {
        public NotificacionesCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }
    }
}

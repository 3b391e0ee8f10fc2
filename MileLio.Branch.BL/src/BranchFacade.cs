using System;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// La fachada de la sucursal: la de CommonFacade más los servicios del punto de venta (FacturacionMgr),
    /// para el POS que se le asigna (Pos).
    /// </summary>
    public class BranchFacade : CommonFacade
    {
        public BranchFacade(long idUsuario, long? idEmpresa, long? idSucursal)
            : base(idUsuario, idEmpresa, idSucursal)
        {
        }

        public Factura GetFacturaForFacturacion(EntityID<Factura> idFactura)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new FacturacionMgr(ctx, CallerUser, Sucursal, Pos).GetFacturaForFacturacion(idFactura);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}

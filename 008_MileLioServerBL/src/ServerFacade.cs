using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Server.BL
{
    /// <summary>
    /// La fachada del servidor: la de CommonFacade más los reportes de ventas y objetivos de los tableros.
    /// </summary>
    public class ServerFacade : CommonFacade
    {
        public ServerFacade(long idUsuario, long? idEmpresa, long? idSucursal)
            : base(idUsuario, idEmpresa, idSucursal)
        {
        }

        public List<RptResumenVentas> GetResumenVentas(DateTime fechaDesde, DateTime? fechaHasta, Moneda moneda)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetResumenVentas(fechaDesde, fechaHasta, moneda);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        public List<RptVentasPorAtributo> GetResumenVentasPorUnidadGestion(DateTime fechaDesde, EntityID<UnidadGestion> idUnidadGestionPadre, Moneda moneda)
        {
            try
            {
                using (var ctx = CreateNewContext())
                    return new FacturacionCommonMgr(ctx, CallerUser, Empresa, Sucursal).GetResumenVentasPorUnidadGestion(fechaDesde, idUnidadGestionPadre, moneda);
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Los objetivos vigentes de esas sucursales; codigoObjetivo y descripcionObjetivo, si se dan, los filtran.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosSucursales(string codigoObjetivo, string descripcionObjetivo, EntityID<Sucursal>[] sucursales, bool includeObjetivoDiario)
        {
            try
            {
                using (var ctx = CreateNewContext())
                {
                    var mgr = new SucursalCommonMgr(ctx, CallerUser, Empresa, Sucursal);
                    return sucursales.SelectMany(s => mgr.GetObjetivosActualesSucursal(s, includeObjetivoDiario))
                        .Where(x => (codigoObjetivo == null || x.Codigo == codigoObjetivo)
                            && (descripcionObjetivo == null || x.Descripcion == descripcionObjetivo))
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}

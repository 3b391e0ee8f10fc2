/*
 * Hands a finished invoice or a closed cash count to an external shopping interface chosen by
 * branch parameters. Each method first reads a list-of-values parameter for the branch, and stops
 * when it is missing or set to its NONE code. Otherwise it resolves the interface from that code
 * through ConfiguracionCommonMgr and reads a second parameter holding a free-form string. It then
 * loads the code mappings whose external system name matches the interface's CodeName and passes
 * all of these, with the context's connection, to the interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileLio.Entities;
using MileLio.Commons.Utils;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using System.Data.Entity.SqlServer;
using MileLio.AsientosCommon;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.EntityClient;
using MileLio.Reports.ListadosOperativos.Adapters;
using MileLio.CommisionsEngine;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
        public string ExecuteAfterFactura(Entities.FacturaSelectionData factura, bool isRollbackFactura = false)
        {
            if (factura == null)
                throw new ArgumentNullException("factura");

            // The manager's own Sucursal takes precedence; only when it is null is the branch
            // looked up by the invoice's SucursalNombre, taking the first match.
            Entities.Sucursal s = this.Sucursal == null ? this.Context.SucursalSet.Where(x => x.Nombre == factura.SucursalNombre).FirstOrDefault() : this.Sucursal;
            if (s == null)
                throw new EntityNotFoundException(typeof(Sucursal), -10);

            Entities.ParametroInst pInst = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(s, ParametrosCodes.EXEC_PROG_AFTER_FACTURA, true);
            if (pInst != null && pInst.GetLOV() != null && pInst.GetLOV().Codigo != ParametrosValues.EXEC_PROG_AFTER_FACTURA_NONE)
            {
                IShopping iShopping = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetInterfazShopping(pInst.GetLOV().Codigo);
                // A configured code that resolves to no interface is treated like NONE: nothing is
                // reported and null is returned.
                if (iShopping == null)
                    return null;

                Entities.ParametroInst prInst = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(s, ParametrosCodes.EXEC_PROG_AFTER_FACTURA_PARAMS, true);

                // ToList runs the query before Cast, so the conversion to IMapeoCodigosSistema
                // happens in memory on the loaded rows.
                List<IMapeoCodigosSistema> mapeos = this.Context.EmptyMapeoCodigosSistemaSet.Where(x => x.SistemaExterno.Nombre == iShopping.CodeName).ToList().Cast<IMapeoCodigosSistema>().ToList();

                // A missing parameters entry becomes an empty string, and the string returned here
                // is the one the interface returns.
                return iShopping.ReportarVenta(factura, isRollbackFactura, prInst != null ? prInst.GetString() : "", mapeos, this.Context.Connection);
            }
            else
                return null;
        }


        public void ExecuteAfterCierreCaja(EntityID<ArqueoCaja> cierreID)
        {
            if (cierreID == null)
                throw new ArgumentNullException("cierreID");

            // Unlike ExecuteAfterFactura, there is no fallback branch lookup here: the parameter
            // is read for this.Sucursal as it stands.
            Entities.ParametroInst pInst = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(this.Sucursal, ParametrosCodes.EXEC_PROG_AFTER_CIERRE_CAJA, true);
            if (pInst != null && pInst.GetLOV() != null && pInst.GetLOV().Codigo != ParametrosValues.EXEC_PROG_AFTER_CIERRE_NONE)
            {
                IShopping iShopping = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetInterfazShopping(pInst.GetLOV().Codigo);
                if (iShopping == null)
                    return;

                // The cash count is loaded only after an interface has been resolved, so an
                // unknown ID throws only when reporting is configured.
                IArqueoCaja cierre = this.Context.EmptyArqueoCajaSet.Where(x => x.IDArqueoCaja == cierreID.ID).FirstOrDefault();
                if (cierre == null)
                    throw new EntityNotFoundException(typeof(ArqueoCaja), cierreID.ID);

                Entities.ParametroInst prInst = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal).GetValorParametro(this.Sucursal, ParametrosCodes.EXEC_PROG_AFTER_CIERRE_CAJA_PARAMS, true);

                List<IMapeoCodigosSistema> mapeos = this.Context.EmptyMapeoCodigosSistemaSet.Where(x => x.SistemaExterno.Nombre == iShopping.CodeName).ToList().Cast<IMapeoCodigosSistema>().ToList();

                iShopping.ReportarCierreCaja(cierre, prInst != null ? prInst.GetString() : "", mapeos, this.Context.Connection);
            }
        }
    }
}

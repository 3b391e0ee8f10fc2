/*
 * Gathers closed cash-register sessions (tTipoArqueo 1) in one of two ways: for a whole company,
 * optionally limited to one day, or by a single session ID. Either way the list and the company ID
 * go to GenerarAsientosPrivate, whose result pair is returned. Both queries eager-load each
 * session's values with their payment plan and credit card.
 */
using System;
using System.Linq;
using System.Data;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Entity.Core.Objects;

namespace MileLio.Common.BL
{
    internal partial class AsientosMgr : BLManager
    {
        internal AsientosMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }

        #region CIERRES DE CAJA

        internal Tuple<int, int> GenerarAsientos(EntityID<Empresa> idEmpresa, DateTime? fechaProcesar, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad)
        {
            bool procesarPorFecha = fechaProcesar != null;

            var cierres = Context.ArqueoCajaSet
                .Include(x => x.Valores[0].PlanPagos.TarjetaCredito)
                .Where(x => x.tTipoArqueo == 1
                    && x.Caja.Sucursal.IDEmpresa == idEmpresa.ID
                    && (x.FechaPasajeContabilidad == null || procesarPorFecha || forzarRegeneracion == true));

            if (procesarPorFecha)
            {
                var fechaDesde = DateTimeUtil.GetDateFloorOrMinDate(fechaProcesar);
                var fechaHasta = DateTimeUtil.GetDateCeilingOrMaxDate(fechaProcesar);

                // The opening date must lie within the bounds DateTimeUtil returns, both included.
                cierres = cierres.Where(x => x.AperturaCaja.Fecha >= fechaDesde && x.AperturaCaja.Fecha <= fechaHasta);
            }

            // The list is ordered by opening date, then branch name, so sessions are handed on
            // chronologically.
            var cierresOrdenados = cierres.OrderBy(x => x.AperturaCaja.Fecha).ThenBy(x => x.Caja.Sucursal.Nombre)
                .ToList();

            return GenerarAsientosPrivate(cierresOrdenados, idEmpresa.ID, outputDir, logFile, actualizarFechaPasajeContabilidad);
        }

        internal Tuple<int, int> GenerarAsientos(EntityID<ArqueoCaja> idArqueo, bool forzarRegeneracion, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad)
        {
            var cierres = Context.ArqueoCajaSet
                .Include(x => x.Valores[0].PlanPagos.TarjetaCredito)
                .Where(x => x.tTipoArqueo == 1
                    && x.IDArqueoCaja == idArqueo.ID)
                .ToList();

            ArqueoCaja arq = cierres.FirstOrDefault();

            if (arq == null)
            {
                LogLine(StringUtils.FormatString("No se encontró el cierre de caja [{0}]", idArqueo.ID), logFile);
                // Both rejections here return null instead of a pair, so callers must check for
                // null.
                return null;
            }

            // This overload checks "already passed" in memory after loading, unlike the company
            // overload, which filters in the query.
            if (arq.FechaPasajeContabilidad != null && forzarRegeneracion == false)
            {
                LogLine(StringUtils.FormatString("El cierre de caja [{0}] ya ha sido pasado a contabilidad. Ingrese ForzarRegeneracion para volver a generarlo de todas formas.", idArqueo.ID), logFile);
                return null;
            }

            // The company ID comes from a separate query through Caja.Sucursal rather than from
            // arq's navigation properties.
            var idEmpresa = Context.EmptyArqueoCajaSet
                .Where(x => x.IDArqueoCaja == arq.IDArqueoCaja)
                .Select(x => x.Caja.Sucursal.IDEmpresa)
                .First();

            return GenerarAsientosPrivate(cierres, idEmpresa, outputDir, logFile, actualizarFechaPasajeContabilidad);
        }

        #endregion

        #region Constants

        private const Int32 CIFRAS_REDONDEO = 4;

        #endregion
    }
}

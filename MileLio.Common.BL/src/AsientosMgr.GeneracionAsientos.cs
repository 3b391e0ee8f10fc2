/*
 * For each closing cash count, loads the matching opening count with its values, has
 * GenerarAsiento build an accounting entry and writes that entry as a CSV file in outputDir. When
 * actualizarFechaPasajeContabilidad is set, it also stamps the closing as passed to accounting and
 * saves it. Reference data and company configuration are loaded once, before the loop, and shared
 * by every entry. A failure on one closing is logged and counted, and the loop goes on to the
 * next. The result pairs the count of closings processed with the count that failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using System.Data.Entity.Core.Objects;
using MileLio.AsientosCommon;
using MileLio.Commons;
using MileLio.Commons.Utils;
using System.IO;
using MileLio.Commons.Exceptions;

namespace MileLio.Common.BL
{
    internal partial class AsientosMgr : BLManager
    {
        /// <summary>
        /// dependiendo de actualizarFechaPasajeContabilidad, marca como pasados a contabilidad, o no
        /// </summary>
        private Tuple<int, int> GenerarAsientosPrivate(List<ArqueoCaja> cierres, long idEmpresa, string outputDir, string logFile, bool actualizarFechaPasajeContabilidad)
        {
            // Checked before any query, so a missing directory throws at once and no closing is
            // exported or marked.
            if (!Directory.Exists(outputDir))
                throw new BusinessException("No se encontró el directorio: " + outputDir);

            #region Get Data

            //obtiene los datos del context


            List<Moneda> allMonedas = Context.EmptyMonedaSet.ToList();
            List<CuentaContable> allCuentaContables = Context.EmptyCuentaContableSet.ToList();
            List<Caja> allCajas = Context.EmptyCajaSet.Include(x => x.Sucursal).ToList();
            List<Sucursal> allSucursales = allCajas.Select(x => x.Sucursal).Distinct().ToList();
            List<TipoMedioPago> allTipoMedioPago = Context.EmptyTipoMedioPagoSet.ToList();
            List<TipoMovimientoCaja> allTipoMovimientoCaja = Context.EmptyTipoMovimientoCajaSet.ToList();
            List<TipoDocumento> allTipoDocumento = Context.EmptyTipoDocumentoSet.ToList();

            // Single throws when the company has no accounting configuration or more than one;
            // this runs outside the per-closing try, so the whole run fails instead of counting
            // errors.
            ConfiguracionContableEmpresa configuracionContableEmpresa = Context.ConfiguracionContableEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).Single();
            List<ConfiguracionContableTarjetaCredito> configuracionContableTarjetaCreditos = Context.ConfiguracionContableTarjetaCreditoSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            List<ConfiguracionContableUnidadGestion> configuracionContableUnidadGestion = Context.ConfiguracionContableUnidadGestionSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            List<TipoMovimientoCajaEmpresa> tipoMovimientoCajaEmpresa = Context.TipoMovimientoCajaEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            List<TipoMedioPagoEmpresa> tipoMedioPagoEmpresa = Context.TipoMedioPagoEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            List<ConfiguracionContableVale> configuracionContableVale = Context.ConfiguracionContableValeSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            List<ImpuestoEmpresa> impuestoEmpresa = Context.ImpuestoEmpresaSet.Where(x => x.IDEmpresa == idEmpresa).ToList();
            Moneda monedaEmpresa = Context.EmptyEmpresaSet
                .Where(x => x.IDEmpresa == idEmpresa)
                .Select(x => x.Moneda)
                .First();
            // First throws if idEmpresa matches no company; the IVA tax found here goes to every
            // GenerarAsiento call.
            Impuesto impuestoIVAEmpresa = Context.EmptyEmpresaSet
                .Where(x => x.IDEmpresa == idEmpresa)
                .Select(x => x.ImpuestoIVA)
                .First();

            List<UnidadGestion> allUnidadesGestion = Context.EmptyUnidadGestionSet.ToList();

            // Codes of the company's accounts flagged NetearCuenta; the list is handed to
            // GenerarAsiento for each closing.
            List<string> codigoCuentasConCompensacion = Context.EmptyCuentaContableSet.Where(x => x.IDEmpresa == idEmpresa && x.NetearCuenta == true).Select(x => x.Codigo).ToList();

            #endregion

            List<AsientoContable> listaAsientosContables = new List<AsientoContable>();
            int cantidadOK = 0;
            int cantidadError = 0;
            foreach (var cierreCaja in cierres)
            {
                // Lookup, generation, export and the optional save all sit in this try. Any
                // exception therefore only marks this closing as failed. If the save fails after
                // the export, the CSV file stays on disk even though the closing is counted as an
                // error.
                try
                {
                    #region genera el asiento
                    // The opening is found through cierreCaja.IDAperturaCaja, with its Valores
                    // included; First throws when it is missing, which counts as an error for this
                    // closing.
                    var aperturaCaja = Context.ArqueoCajaSet
                        .Include(x => x.Valores)
                        .Where(x => x.IDArqueoCaja == cierreCaja.IDAperturaCaja)
                        .First();
                    // Both this line and the catch dereference cierreCaja.Caja.Sucursal, so the
                    // closings passed in need Caja and Sucursal loaded.
                    LogLine(StringUtils.FormatString("Procesando: {0}, {1}, {2}. ID [{3}]", cierreCaja.Caja.Sucursal.Nombre, cierreCaja.Caja.NombreCaja, aperturaCaja.Fecha, cierreCaja.IDArqueoCaja), logFile);

                    AsientoContable asientoContable = GenerarAsiento(
                        allMonedas,
                        configuracionContableEmpresa,
                        configuracionContableTarjetaCreditos,
                        configuracionContableUnidadGestion,
                        tipoMovimientoCajaEmpresa,
                        tipoMedioPagoEmpresa,
                        configuracionContableVale,
                        impuestoEmpresa,
                        impuestoIVAEmpresa,
                        allUnidadesGestion,
                        cierreCaja,
                        aperturaCaja,
                        codigoCuentasConCompensacion);

                    //Guardar Asiento
                    string outputFile;
                    // The name is asiento_<SucursalPath>_<Fecha as yyyyMMdd>_<IDCierreCaja>.csv,
                    // for example ending in _57.csv for closing 57. When IDCierreCaja is 0, the
                    // last part is the literal MES.
                    if (asientoContable.IDCierreCaja != 0)
                        outputFile = Path.Combine(outputDir, string.Format("asiento_{0}_{1:yyyyMMdd}_{2}.csv", asientoContable.SucursalPath, asientoContable.Fecha, asientoContable.IDCierreCaja));
                    else
                        outputFile = Path.Combine(outputDir, string.Format("asiento_{0}_{1:yyyyMMdd}_{2}.csv", asientoContable.SucursalPath, asientoContable.Fecha, "MES"));

                    LogLine(outputFile, logFile);
                    asientoContable.ExportToFile(outputFile);

                    //Opcional: actualiza el cierre de caja, marcandolo como pasado a contabilidad
                    if (actualizarFechaPasajeContabilidad)
                    {
                        // Reached only after the export succeeded, so a closing whose file could
                        // not be written is never stamped.
                        cierreCaja.FechaPasajeContabilidad = DateTime.Now;
                        this.Context.ApplyChanges(cierreCaja);
                        this.Context.SaveChanges();
                    }

                    #endregion


                    cantidadOK++;
                    LogLine("- OK - ", logFile);
                }
                catch (Exception ex)
                {
                    cantidadError++;
                    // Logs branch, closing date, register, ID and the exception message; the stack
                    // trace is not kept.
                    LogLine(StringUtils.FormatString("Error Procesando el Cierre: {0} del {1}. Caja: {2}. ID [{3}] \n{4}\n", cierreCaja.Caja.Sucursal.Nombre, cierreCaja.Fecha, cierreCaja.Caja.NombreCaja, cierreCaja.IDArqueoCaja, ex.Message), logFile);
                    LogLine("\n", logFile);
                }

            }

            // Item1 holds the closings processed without error and Item2 those that threw.
            return new Tuple<int, int>(cantidadOK, cantidadError);

        }

    }
}

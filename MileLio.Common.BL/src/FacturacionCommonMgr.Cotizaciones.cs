/*
 * Finds the exchange rate for a currency at a branch, and prints a cashier's cash-count report.
 * GetCotizacionMoneda first checks that the branch exists. It returns null when the currency is
 * the company's local one. Otherwise it returns the newest rate dated on or before the conversion
 * date, and throws if there is none. PrintArqueoCambioCajero builds closing data for one cash
 * count and sends it to a named system printer.
 */
using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class FacturacionCommonMgr : BLManager
    {
        public MonedaCotizacion GetCotizacionMoneda(EntityID<Sucursal> sucursal, EntityID<Moneda> moneda, DateTime fechaConversion)
        {
            if (moneda == null)
                throw new ArgumentNullException("moneda");
            if (sucursal == null)
                throw new ArgumentNullException("sucursal");
            string sucursalName = Context.SucursalSet
                .Where(x => x.IDSucursal == sucursal.ID)
                .Select(x => x.Nombre)
                .FirstOrDefault();
            // The name is read first so a missing branch fails with EntityNotFoundException; the
            // same name is reused in the later exception message.
            if (sucursalName == null)
                throw new EntityNotFoundException(typeof(Sucursal), sucursal.ID);
            long? monedaIDLocal = Context.EmptySucursalSet
                .Where(x => x.IDSucursal == sucursal.ID)
                .Select(x => x.Empresa.IDMonedaLocal)
                .FirstOrDefault();
            // Null means no conversion is needed, so callers must handle a null result.
            if (moneda.ID == monedaIDLocal) return null;

            // With rates dated the 1st and 10th and a conversion on the 5th, the rate of the 1st
            // is returned. A rate dated after fechaConversion is never used.
            var mCotizacion = Context.MonedaCotizacionSet
                .Where(c => c.IDSucursal == sucursal.ID && c.IDMoneda == moneda.ID && c.Fecha <= fechaConversion)
                .OrderByDescending(c => c.Fecha)
                .FirstOrDefault();
            if (mCotizacion == null)
            {
                // Falls back to the literal "moneda" so the exception still carries a name when
                // the currency row is missing.
                var monedaName = Context.EmptyMonedaSet
                    .Where(x => x.IDMoneda == moneda.ID)
                    .Select(x => x.Nombre)
                    .FirstOrDefault() ?? "moneda";
                throw new CotizacionMonedaNotFoundException(monedaName, sucursalName);
            }
            return mCotizacion;
        }


        public void PrintArqueoCambioCajero(EntityID<ArqueoCaja> arqueoID, string NombreImpresoraSistema)
        {
            // Rejects whitespace-only names as well as null and empty ones.
            if (StringUtils.IsNullOrWhiteSpace(NombreImpresoraSistema))
                throw new ArgumentException("NombreImpresoraSistema");

            Reports.ListadosOperativos.Adapters.CierreDeCajaData cierreCajaData =
    new FacturacionCommonMgr(Context, CallerUser, Empresa, Sucursal).CreateCierreCajaDataForPrintArqueo(arqueoID);

            ConfiguracionCommonMgr ConfMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);

            Reports.ListadosOperativos.ImpresionCierreZ_EPL.PrintCierreZ(cierreCajaData, NombreImpresoraSistema);

        }


    }
}

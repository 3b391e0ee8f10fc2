/*
 * Checks that cash closings become accounting entry files and that saving the accounting
 * configuration is all-or-nothing. CierreDeCaja writes the company setup, accounts, payment types,
 * an opening and closing count and one invoice straight through a store context, and returns the
 * closing id. The facade tests then run CommonFacade.GenerarAsiento or GenerarAsientos on that
 * data, read the CSV back with AsientoContable.ReadFromFileFile, and check the database stamp and
 * the log. Every test starts from its own Store.Instalacion, whose tuple holds the user, company
 * and branch ids in that order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileLio.AsientosCommon;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class AsientosTests
    {
        // A day of one cash box: opened with 100 in cash, one sale of 100 + 22% VAT, closed with 222; the cash account is netted.
        // It also holds 10 dollars (400 in pesos), left uncounted at the opening and counted at the closing.
        static long CierreDeCaja(Tuple<long, long, long> ids, DateTime dia)
        {
            // All setup goes through one context. The first SaveChanges stores the configuration
            // before the cash box, the counts and the invoice refer to it.
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // These branch codes are what the entry is expected to carry: AUX1 on the cash
                // account, which moves by branch auxiliary, and CC1 on the sales account, which
                // moves by branch cost centre.
                sucursal.Cont_Nro_Aux = "AUX1";
                sucursal.Cont_Nro_CC = "CC1";
                var empresa = ctx.EmpresaSet.Single(e => e.IDEmpresa == ids.Item2);
                var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
                var dolares = new Moneda { Codigo = "USD", Nombre = "Dólares", Simbolo = "U$S" };
                var iva = new Impuesto { Nombre = "IVA", Tasa = 22 };
                empresa.Moneda = pesos;
                empresa.ImpuestoIVA = iva;
                // Each call creates a new account object for the company, so asking twice for one
                // code would give two objects.
                Func<string, CuentaContable> cuenta = c => new CuentaContable { Codigo = c, Nombre = c, IDEmpresa = ids.Item2 };
                var ctaCaja = cuenta("1101");
                ctaCaja.MuevePorAuxSucursal = true;
                ctaCaja.NetearCuenta = true;
                var ctaVentas = cuenta("4101");
                ctaVentas.MuevePorCCSucursal = true;
                var ctaIva = cuenta("2141");
                var efectivo = new TipoMedioPago { Nombre = "Efectivo" };
                ctx.ApplyChanges(empresa);
                ctx.ApplyChanges(new ConfiguracionContableEmpresa { IDEmpresa = ids.Item2, CuentaRedondeo = cuenta("4901"), CuentaRecargos = cuenta("4902"), CuentaDescuentos = cuenta("4903"), NombreAuxiliarSucursales = "Locales" });
                // Cash in pesos posts to 1101 and cash in dollars to 1102, both under the one
                // Efectivo payment type.
                ctx.ApplyChanges(new TipoMedioPagoEmpresa { IDEmpresa = ids.Item2, TipoMedioPago = efectivo, Moneda = pesos, CuentaContable = ctaCaja });
                ctx.ApplyChanges(new TipoMedioPagoEmpresa { IDEmpresa = ids.Item2, TipoMedioPago = efectivo, Moneda = dolares, CuentaContable = cuenta("1102") });
                ctx.ApplyChanges(new ImpuestoEmpresa { IDEmpresa = ids.Item2, Impuesto = iva, CuentaContable = ctaIva });
                ctx.SaveChanges();

                var caja = new Caja { Sucursal = sucursal, NombreCaja = "Caja 1" };
                // tipo 0 gives the opening at 09:00 and tipo 1 the closing at 18:00, since the
                // hour is 9 + 9 × tipo. The dollar row always expects 10 (400 in pesos) but counts
                // 10 × tipo: 0 at the opening and 10, or 400 in pesos, at the closing.
                Func<int, decimal, decimal, ArqueoCaja> arqueo = (tipo, teorico, real) =>
                {
                    var a = new ArqueoCaja { Caja = caja, Fecha = dia.AddHours(9 + 9 * tipo), tTipoArqueo = tipo, IDUsuarioAuditoria = ids.Item1 };
                    a.Valores.Add(new ArqueoValorCaja { Nombre = "Efectivo", Moneda = pesos, TipoMedioPago = efectivo, MontoTeorico = teorico, MontoReal = real, MontoRealML = real });
                    a.Valores.Add(new ArqueoValorCaja { Nombre = "Dólares", Moneda = dolares, TipoMedioPago = efectivo, MontoTeorico = 10, MontoTeoricoML = 400, MontoReal = 10 * tipo, MontoRealML = 400 * tipo });
                    return a;
                };
                var apertura = arqueo(0, 100, 100);
                // An opening of 100 and a closing of 222 in pesos leave a difference of 122. That
                // is the invoice total: 100 plus 22 of VAT.
                var cierre = arqueo(1, 222, 222);
                cierre.AperturaCaja = apertura;
                // The sales account comes from the product's company entry, which is why 4101
                // carries the 100 credit in the expected rows.
                var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Ropa" } };
                var sku = new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto, CuentaContableVentas = ctaVentas }, Calidad = new Calidad { Codigo = "C1", Nombre = "Primera" } };
                // ArqueoApertura ties the sale to the opening count. A rate of 1 keeps the peso
                // amounts equal in both currencies.
                var factura = new Factura { Empresa = empresa, Sucursal = sucursal, POS = new POS { Numero = 1, Sucursal = sucursal }, TipoDocumento = new TipoDocumento { Nombre = "Factura" },
                    FechaDocumento = dia.AddHours(12), Moneda = pesos, ValorCotizacion = 1, ArqueoApertura = apertura, Monto = 122 };
                // IDImpuestoIVA points the 22 of tax at the IVA mapping whose account is 2141.
                factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = 1, PrecioUnitario = 100, Impuesto = 22, IDImpuestoIVA = iva.IDImpuesto, TotalLinea = 122 });
                // The closing is applied with its opening attached, so both counts are stored by
                // the same save.
                ctx.ApplyChanges(cierre);
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
                return cierre.IDArqueoCaja;
            }
        }

        [Fact]
        public void AccountingConfigurationIsSavedInOneGo()
        {
            // A facade is built from the installation's user, company and branch ids. The
            // configuration saved through it is then checked by reading the database directly.
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var deudores = new CuentaContable { Codigo = Store.Unique("13"), Nombre = "Deudores", IDEmpresa = ids.Item2, NetearCuenta = true };
            var descuentos = new CuentaContable { Codigo = "4903", Nombre = "Descuentos", IDEmpresa = ids.Item2 };
            var sucursal = facade.Sucursal;
            // StartTracking before the change lets the branch be saved as an update by the facade
            // call.
            sucursal.StartTracking();
            sucursal.Cont_Nro_Aux = "AUX9";
            var iva = new ImpuestoEmpresa { IDEmpresa = ids.Item2, Impuesto = new Impuesto { Nombre = "IVA", Tasa = 22 }, CuentaContable = deudores };
            // Every list except the tax mapping and the branch is passed empty. One call therefore
            // saves the company configuration, the tax account and the branch auxiliary code
            // together.
            Action<ConfiguracionContableEmpresa, ImpuestoEmpresa> guardar = (config, impuesto) => facade.SaveConfiguracionContable(config,
                new List<ConfiguracionContableUnidadGestion>(), new List<ImpuestoEmpresa> { impuesto }, new List<ConfiguracionContableTarjetaCredito>(),
                new List<TipoMovimientoCajaEmpresa>(), new List<TipoMedioPagoEmpresa>(), new List<ConfiguracionContableVale>(), new List<Sucursal> { sucursal });

            guardar(new ConfiguracionContableEmpresa { IDEmpresa = ids.Item2, CuentaDescuentos = descuentos, NombreAuxiliarSucursales = "Locales" }, iva);

            // Only deudores has NetearCuenta set, and its code is unique, so it is the single
            // account listed for netting.
            Assert.Equal(deudores.Codigo, Assert.Single(facade.GetCuentasContablesANetear(ids.Item2)).Codigo);
            // A second configuration for the company is refused, and the tax entry that came with it is not kept.
            var otro = new ImpuestoEmpresa { IDEmpresa = ids.Item2, Impuesto = iva.Impuesto, CuentaContable = descuentos };
            Assert.ThrowsAny<Exception>(() => guardar(new ConfiguracionContableEmpresa { IDEmpresa = ids.Item2 }, otro));
            using (var ctx = Store.NewContext())
            {
                // The reloaded rows still hold the first save: the discount account, the auxiliary
                // name Locales, the deudores tax account and AUX9 on the branch.
                var config = ctx.ConfiguracionContableEmpresaSet.Single(c => c.IDEmpresa == ids.Item2);
                Assert.Equal(descuentos.IDCuentaContable, config.IDCuentaDescuentos);
                Assert.Equal("Locales", config.NombreAuxiliarSucursales);
                Assert.Equal(deudores.IDCuentaContable, ctx.ImpuestoEmpresaSet.Single(i => i.IDEmpresa == ids.Item2).IDCuentaContable);
                Assert.Equal("AUX9", ctx.SucursalSet.Single(x => x.IDSucursal == ids.Item3).Cont_Nro_Aux);
            }
        }

        [Fact]
        public void CashClosingGivesABalancedEntryFileAndIsMarkedPassed()
        {
            var ids = Store.Instalacion();
            // The closing id is wrapped in EntityID<ArqueoCaja>, which is what the facade takes.
            var idCierre = new EntityID<ArqueoCaja>(CierreDeCaja(ids, new DateTime(2026, 12, 17)));
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Store.Unique("asientos"))).FullName;
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // GenerarAsiento is expected to return true once the entry file has been written to
            // dir.
            Assert.True(facade.GenerarAsiento(idCierre, dir, null, true));

            var archivo = Assert.Single(Directory.GetFiles(dir));
            // The expected name joins "asiento_S1_", the closing day as yyyyMMdd and the closing
            // id, with a .csv extension.
            Assert.Equal("asiento_S1_20261217_" + idCierre.ID + ".csv", Path.GetFileName(archivo));
            var asiento = AsientoContable.ReadFromFileFile(archivo);
            Assert.Equal("P", asiento.FlagBalancea);
            Assert.True(asiento.AsientoBalancea());
            // Traced rows: dollars at 1102 are credited and debited 400 each; sales 4101 is
            // credited 100 with cost centre CC1; VAT 2141 is credited 22; netted cash 1101 is
            // debited the 122 between 222 and 100, with auxiliary AUX1 and the configured name
            // Locales. Debits 400 + 122 = 522 match credits 400 + 100 + 22.
            Assert.Equal(new[] { "1102 C 400 //", "1102 D 400 //", "4101 C 100 //CC1", "2141 C 22 //", "1101 D 122 AUX1/Locales/" },
                asiento.Lineas.Select(l => string.Format("{0} {1} {2:0} {3}/{4}/{5}", l.Cta, l.EsDebe ? "D" : "C", l.ImporteML, l.Auxiliar, l.NombreAuxiliar, l.CC)));
            // Generating the entry stamps FechaPasajeContabilidad on the closing count.
            using (var ctx = Store.NewContext())
                Assert.NotNull(ctx.ArqueoCajaSet.Single(a => a.IDArqueoCaja == idCierre.ID).FechaPasajeContabilidad);
            // Once the closing is stamped, asking for it again with the second argument false
            // returns null.
            Assert.Null(facade.GenerarAsientos(idCierre, false, dir, null, false));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ClosingsOfADayWithoutBranchAccountsAreCountedAsErrorsAndLogged()
        {
            var ids = Store.Instalacion();
            var dia = new DateTime(2026, 12, 16);
            CierreDeCaja(ids, dia);
            using (var ctx = Store.NewContext())
            {
                // Clearing the branch cost centre leaves the sales account, which moves by cost
                // centre, with nothing to fill in. That turns this closing into an error.
                ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3).Cont_Nro_CC = null;
                ctx.SaveChanges();
            }
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Store.Unique("asientos"))).FullName;
            var log = Path.Combine(dir, "log.txt");
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // The tuple counts generated entries first and errors second. The next day has no
            // closings, so it gives (0, 0); the closing day gives one error.
            Assert.Equal(Tuple.Create(0, 0), facade.GenerarAsientos(new EntityID<Empresa>(ids.Item2), dia.AddDays(1), false, dir, log, false));
            Assert.Equal(Tuple.Create(0, 1), facade.GenerarAsientos(new EntityID<Empresa>(ids.Item2), dia, false, dir, log, false));
            // The error text goes to the log file given as the fifth argument and names the
            // branch, which is called "Sucursal" here.
            Assert.Contains("No se configuró el número centro de costos de la sucursal Sucursal", File.ReadAllText(log));
            // No entry file is left beside the log for the failed closing.
            Assert.Equal(new[] { log }, Directory.GetFiles(dir));
            // An unknown closing id gives null.
            Assert.Null(facade.GenerarAsientos(new EntityID<ArqueoCaja>(-1), true, dir, log, false));
            // A session opened exactly at midnight (00:00:00) belongs to that day.
            var otra = Store.Instalacion();
            // Starting nine hours before midnight puts the opening at exactly 00:00 of dia and the
            // closing at 09:00. With both branch codes set, this closing counts for dia and
            // succeeds as (1, 0).
            CierreDeCaja(otra, dia.AddHours(-9));
            Assert.Equal(Tuple.Create(1, 0), new CommonFacade(otra.Item1, otra.Item2, otra.Item3).GenerarAsientos(new EntityID<Empresa>(otra.Item2), dia, false, dir, log, false));
            Directory.Delete(dir, true);
        }
    }
}

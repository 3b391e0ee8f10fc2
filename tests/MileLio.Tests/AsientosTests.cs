using System;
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
        // A day of one cash box: opened with 100 in cash, one sale of 100 + 22% VAT, closed with 222.
        static long CierreDeCaja(Tuple<long, long, long> ids, DateTime dia)
        {
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                sucursal.Cont_Nro_Aux = "AUX1";
                sucursal.Cont_Nro_CC = "CC1";
                var empresa = ctx.EmpresaSet.Single(e => e.IDEmpresa == ids.Item2);
                var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
                var iva = new Impuesto { Nombre = "IVA", Tasa = 22 };
                empresa.Moneda = pesos;
                empresa.ImpuestoIVA = iva;
                Func<string, CuentaContable> cuenta = c => new CuentaContable { Codigo = c, Nombre = c, IDEmpresa = ids.Item2 };
                var ctaCaja = cuenta("1101");
                ctaCaja.MuevePorAuxSucursal = true;
                var ctaVentas = cuenta("4101");
                ctaVentas.MuevePorCCSucursal = true;
                var ctaIva = cuenta("2141");
                var efectivo = new TipoMedioPago { Nombre = "Efectivo" };
                ctx.ApplyChanges(empresa);
                ctx.ApplyChanges(new ConfiguracionContableEmpresa { IDEmpresa = ids.Item2, CuentaRedondeo = cuenta("4901"), CuentaRecargos = cuenta("4902"), CuentaDescuentos = cuenta("4903") });
                ctx.ApplyChanges(new TipoMedioPagoEmpresa { IDEmpresa = ids.Item2, TipoMedioPago = efectivo, Moneda = pesos, CuentaContable = ctaCaja });
                ctx.ApplyChanges(new ImpuestoEmpresa { IDEmpresa = ids.Item2, Impuesto = iva, CuentaContable = ctaIva });
                ctx.SaveChanges();

                var caja = new Caja { Sucursal = sucursal, NombreCaja = "Caja 1" };
                Func<int, decimal, decimal, ArqueoCaja> arqueo = (tipo, teorico, real) =>
                {
                    var a = new ArqueoCaja { Caja = caja, Fecha = dia.AddHours(9 + 9 * tipo), tTipoArqueo = tipo, IDUsuarioAuditoria = ids.Item1 };
                    a.Valores.Add(new ArqueoValorCaja { Nombre = "Efectivo", Moneda = pesos, TipoMedioPago = efectivo, MontoTeorico = teorico, MontoReal = real, MontoRealML = real });
                    return a;
                };
                var apertura = arqueo(0, 100, 100);
                var cierre = arqueo(1, 222, 222);
                cierre.AperturaCaja = apertura;
                var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Ropa" } };
                var sku = new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto, CuentaContableVentas = ctaVentas }, Calidad = new Calidad { Codigo = "C1", Nombre = "Primera" } };
                var factura = new Factura { Empresa = empresa, Sucursal = sucursal, POS = new POS { Numero = 1, Sucursal = sucursal }, TipoDocumento = new TipoDocumento { Nombre = "Factura" },
                    FechaDocumento = dia.AddHours(12), Moneda = pesos, ValorCotizacion = 1, ArqueoApertura = apertura, Monto = 122 };
                factura.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = 1, PrecioUnitario = 100, Impuesto = 22, IDImpuestoIVA = iva.IDImpuesto, TotalLinea = 122 });
                ctx.ApplyChanges(cierre);
                ctx.ApplyChanges(factura);
                ctx.SaveChanges();
                return cierre.IDArqueoCaja;
            }
        }

        [Fact]
        public void J48_CashClosingGivesABalancedEntryFile()
        {
            var ids = Store.Instalacion();
            var idCierre = CierreDeCaja(ids, new DateTime(2026, 12, 17));
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Store.Unique("asientos"))).FullName;
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            Assert.True(facade.GenerarAsiento(new EntityID<ArqueoCaja>(idCierre), dir, null, true));

            var archivo = Assert.Single(Directory.GetFiles(dir));
            Assert.Equal("asiento_S1_20261217_" + idCierre + ".csv", Path.GetFileName(archivo));
            var asiento = AsientoContable.ReadFromFileFile(archivo);
            Assert.True(asiento.AsientoBalancea());
            Assert.Equal("P", asiento.FlagBalancea);
            Console.WriteLine(File.ReadAllText(archivo));
            Directory.Delete(dir, true);
        }
    }
}

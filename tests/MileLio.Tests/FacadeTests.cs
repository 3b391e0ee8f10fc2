/*
 * Drives CommonFacade end to end against a store set up by Store.Instalacion, whose tuple gives
 * the caller user, company and branch IDs in that order. Each test builds a facade from those IDs,
 * saves through it and reads back. Between them the tests cover the session objects, password
 * checks, plain saves and lookups, customer deletion, compiling of promotion rules and currency
 * conversion. The conversion test writes currencies and a rate straight through a context and only
 * then creates the facade.
 */
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class FacadeTests
    {
        [Fact]
        public void SessionHoldsTheCallerCompanyAndBranch()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // The facade loads the user, company and branch for the IDs it was given, and the
            // branch is among the company's branches.
            Assert.Equal(ids.Item1, facade.CallerUser.IDUsuario);
            Assert.Equal(ids.Item2, facade.Empresa.IDEmpresa);
            Assert.Equal(ids.Item3, facade.Sucursal.IDSucursal);
            Assert.Contains(facade.Empresa.Sucursales, s => s.IDSucursal == ids.Item3);
            string mensaje;
            // TryConnectionString reports success through its return value; the out message is not
            // checked here.
            Assert.True(CommonFacade.TryConnectionString(PropertiesManager.GetConnectionString(), out mensaje));
            Assert.Contains(CommonFacade.GetAllEmpresas(), e => e.IDEmpresa == ids.Item2);
        }

        [Fact]
        public void LoginChecksThePasswordAndTheUserCanChangeIt()
        {
            // Passing a password to Instalacion sets the installed user's password, which the
            // login checks below depend on.
            var ids = Store.Instalacion("vieja");
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var usuario = facade.CallerUser.NombreUsuario;

            CommonFacade.CheckUser(usuario, "vieja");
            Assert.Throws<BusinessException>(() => CommonFacade.CheckUser(usuario, "otra"));

            // Changing the password requires the current one: a wrong old password throws and
            // leaves "vieja" in place, as the next call shows.
            Assert.Throws<BusinessException>(() => facade.CambiarClaveUsr("otra", "nueva"));
            facade.CambiarClaveUsr("vieja", "nueva");
            CommonFacade.CheckUser(usuario, "nueva");
            // After the change only the new password logs in.
            Assert.Throws<BusinessException>(() => CommonFacade.CheckUser(usuario, "vieja"));
        }

        [Fact]
        public void SavedBankIsListedAndReadByID()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var banco = new Banco { Nombre = Store.Unique("Banco") };

            facade.SaveBanco(banco);

            Assert.Contains(facade.GetBancos(), b => b.Nombre == banco.Nombre);
            // SaveBanco fills in the generated IDBanco on the same object, which GetObjectByID
            // then reads back.
            Assert.Equal(banco.Nombre, facade.GetObjectByID<Banco>(banco.IDBanco).Nombre);
        }

        [Fact]
        public void WholesaleCustomerIsSavedFoundAndDeleted()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var cliente = new ClienteMayorista { Codigo = Store.Unique("C"), Nombre = Store.Unique("Mayorista"), IDEmpresa = ids.Item2 };

            facade.SaveClienteMayorista(cliente);

            // The caller's branch is stamped as the creating branch on save, although the test
            // never set it.
            Assert.Equal(ids.Item3, cliente.IDSucursalCreacion);
            var encontrado = facade.GetClientesMayoristasByFilters(cliente.Codigo, null, null, null, null);
            // Filtering by the code finds only this customer, and its selection ID is the customer
            // ID.
            Assert.Equal(cliente.IDCliente, Assert.Single(encontrado).ID);
            // Deletion takes a typed ID of the base Cliente type, not of ClienteMayorista.
            facade.DeleteClienteMayorista(new EntityID<Cliente>(cliente.IDCliente));
            // After deletion the same filter finds nothing.
            Assert.Empty(facade.GetClientesMayoristasByFilters(cliente.Codigo, null, null, null, null));
        }

        [Fact]
        public void PromotionIsCompiledBeforeItIsSaved()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
            var nombre = Store.Unique("Promo");
            // The condition and action texts are compiled on save; a valid pair is stored and
            // listed under the Promocion kind.
            var promo = new Promocion { Nombre = nombre, IDEmpresa = ids.Item2, TextoCondicion = "Factura.Monto >= 100", TextoAccion = "APPLYINVOICEDISCOUNT(10)" };

            facade.SaveReglaPromocion(promo);
            Assert.Contains(facade.GetPromocionesByFilters(nombre, TipoPromocionComision.Promocion), p => p.ID == promo.IDPromocion);

            // The condition ends in a bare operator, so compilation fails and the save throws
            // BusinessException instead of storing the rule.
            var mala = new Promocion { Nombre = Store.Unique("Mala"), IDEmpresa = ids.Item2, TextoCondicion = "Factura.Monto >", TextoAccion = "APPLYINVOICEDISCOUNT(10)" };
            Assert.Throws<BusinessException>(() => facade.SaveReglaPromocion(mala));
        }

        [Fact]
        public void PricesConvertThroughTheLocalCurrencyAtTheBranchRates()
        {
            var ids = Store.Instalacion();
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            var dolares = new Moneda { Codigo = "USD", Nombre = "Dólares", Simbolo = "U$S" };
            var euros = new Moneda { Codigo = "EUR", Nombre = "Euros", Simbolo = "€" };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pesos); ctx.ApplyChanges(dolares); ctx.ApplyChanges(euros);
                ctx.SaveChanges();
                var empresa = ctx.EmpresaSet.Single(e => e.IDEmpresa == ids.Item2);
                // Pesos becomes the company's local currency; only dollars get a rate at the
                // branch, dated yesterday, with buy 40 and sell 42.
                empresa.IDMonedaLocal = pesos.IDMoneda;
                ctx.ApplyChanges(new MonedaCotizacion { IDMoneda = dolares.IDMoneda, IDSucursal = ids.Item3, Fecha = System.DateTime.Today.AddDays(-1), Compra = 40, Venta = 42 });
                ctx.SaveChanges();
            }
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // Dollars to pesos use the buy rate, 100 × 40 = 4000; pesos to dollars divide by the
            // sell rate, 4200 / 42 = 100.
            Assert.Equal(4000m, facade.ConvertPrecio(100, dolares, pesos));
            Assert.Equal(100m, facade.ConvertPrecio(4200, pesos, dolares));
            // The fourth argument true moves dollars to pesos onto the sell rate: 100 × 42 = 4200.
            Assert.Equal(4200m, facade.ConvertPrecio(100, dolares, pesos, true));
            // Euros have no rate at the branch, so conversion throws
            // CotizacionMonedaNotFoundException rather than returning a value.
            Assert.Throws<CotizacionMonedaNotFoundException>(() => facade.ConvertPrecio(100, euros, pesos));
        }
    }
}

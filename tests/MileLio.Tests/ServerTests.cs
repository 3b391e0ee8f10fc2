using System;
using MileLio.Entities;
using MileLio.Server.BL;
using Xunit;

namespace MileLio.Tests
{
    public class ServerTests
    {
        [Fact]
        public void SalesSummaryRunsOverTheStoredInvoices()
        {
            var ids = Store.Instalacion();
            var pesos = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pesos);
                ctx.SaveChanges();
            }
            var facade = new ServerFacade(ids.Item1, ids.Item2, ids.Item3);

            Assert.Empty(facade.GetResumenVentas(DateTime.Today.AddYears(-1), DateTime.Today, pesos));
        }
    }
}

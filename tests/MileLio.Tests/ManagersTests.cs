/*
 * Drives DocumentoCommonMgr and NotificacionesCommonMgr, each built over a context with its caller
 * user, a branch and the branch's company. Each test writes rows in one context and saves them,
 * then queries in a second context. The assertions therefore see what was stored, not objects
 * still tracked by the first context.
 */
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class ManagersTests
    {
        [Fact]
        public void DocumentTypesAreListedByKindAndPrefixedForPrinting()
        {
            var ids = Store.Instalacion();
            var codigo = Store.Unique("F");
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(new TipoDocumento { Nombre = codigo + " contado", Tipo = TipoDoc.Factura, Prefijo = "FC" });
                // Of the three types, the deleted invoice type and the delivery-note type are the
                // ones the invoice listing below must leave out.
                ctx.ApplyChanges(new TipoDocumento { Nombre = codigo + " borrada", Tipo = TipoDoc.Factura, Prefijo = "FB", Borrado = true });
                ctx.ApplyChanges(new TipoDocumento { Nombre = codigo + " remito", Tipo = TipoDoc.Remito, Prefijo = "R" });
                ctx.SaveChanges();
            }
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == ids.Item3);
                // The branch prefix is changed but never saved, so the expected C1-FC is built
                // from the branch object passed in plus the type's FC prefix.
                sucursal.PrefijoNumeracion = "C1-";
                var mgr = new DocumentoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);

                // Filtering on the codigo prefix keeps other tests' document types out of the
                // count that Assert.Single checks.
                var facturas = mgr.GetTiposDocumento(TipoDoc.Factura).Where(t => t.Nombre.StartsWith(codigo)).ToList();

                Assert.Equal(codigo + " contado", Assert.Single(facturas).Nombre);
                Assert.Equal("C1-FC", mgr.GetPrefijoDocumento(facturas[0], sucursal));
            }
        }

        [Fact]
        public void MessageSentToABranchArrivesInItsInbox()
        {
            var origen = Store.Instalacion();
            var destino = Store.Instalacion();
            var titulo = Store.Unique("Aviso");
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == origen.Item3);
                var mgr = new NotificacionesCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);
                // The call gets the origin installation's company and branch ids and the
                // destination installation's branch id. The message is read below through a
                // manager built for the destination branch.
                mgr.CreateNotifiacionMensaje(TipoDestinatarioMensaje.Sucursal, titulo, "Llegó mercadería", origen.Item2, origen.Item3, destino.Item3, null, null, null);
                ctx.SaveChanges();
            }
            using (var ctx = Store.NewContext())
            {
                var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == destino.Item3);
                var mgr = new NotificacionesCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);
                var inbox = mgr.GetNotificacionesInbox(MileLio.Common.NotificationFilterType.ALL, null, null, false);
                Assert.Contains(inbox, n => n.Titulo == titulo);
            }
        }
    }
}

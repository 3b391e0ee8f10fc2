/*
 * Reads entities back through CommonFacade.GetObjectByID, built from the user, company and branch
 * ids of an installation. One test calls it for thirteen entity types with an id that matches
 * nothing and expects null from each, so each type's read path runs without failing. The other
 * test saves a delivery note with its related rows in one context and checks which related objects
 * come back loaded.
 */
using System;
using MileLio.Common.BL;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class ModeloTests
    {
        [Fact]
        public void GenericReadsGoThroughEverySetWithItsIncludes()
        {
            var ids = Store.Instalacion();
            var facade = new CommonFacade(ids.Item1, ids.Item2, ids.Item3);

            // An id of -1 matches no row, so each call must return null rather than throw.
            Assert.Null(facade.GetObjectByID<Factura>(-1));
            Assert.Null(facade.GetObjectByID<Remito>(-1));
            Assert.Null(facade.GetObjectByID<Pedido>(-1));
            Assert.Null(facade.GetObjectByID<Vale>(-1));
            Assert.Null(facade.GetObjectByID<HojaRuta>(-1));
            Assert.Null(facade.GetObjectByID<ClienteMayorista>(-1));
            Assert.Null(facade.GetObjectByID<Empleado>(-1));
            Assert.Null(facade.GetObjectByID<CuponesConciliacion>(-1));
            Assert.Null(facade.GetObjectByID<MapeoCodigosSistema>(-1));
            Assert.Null(facade.GetObjectByID<Promocion>(-1));
            Assert.Null(facade.GetObjectByID<PromocionAplicada>(-1));
            Assert.Null(facade.GetObjectByID<PromocionEnGrupo>(-1));
            Assert.Null(facade.GetObjectByID<TerminoPagoEmpresa>(-1));
        }

        [Fact]
        public void DeliveryNoteIsReadBackWithItsDispatchUserAndCarrier()
        {
            var ids = Store.Instalacion();
            long idRemito;
            using (var ctx = Store.NewContext())
            {
                var tipo = new TipoDocumento { Nombre = Store.Unique("Remito") };
                var pos = new POS { Numero = 1, IDSucursal = ids.Item3 };
                var pedido = new Pedido { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = pos, TipoDocumento = tipo, IDSucursalOrigen = ids.Item3, IDSucursalDestino = ids.Item3, FechaDocumento = DateTime.Today, FechaPedido = DateTime.Today };
                // The whole graph, including the new type, POS, order, depot and carrier, is saved
                // through the one ApplyChanges call on the delivery note.
                var remito = new Remito { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = pos, TipoDocumento = tipo, Pedido = pedido, FechaDocumento = DateTime.Today, NumeroInterno = 1,
                    DepositoOrigen = new Deposito { IDSucursal = ids.Item3, Nombre = "Central", Codigo = "D1" }, IDUsuarioSalida = ids.Item1, Transporte = new Transporte() };
                ctx.ApplyChanges(remito);
                ctx.SaveChanges();
                // The id is read after SaveChanges, once saving has filled it in.
                idRemito = remito.IDDocumento;
            }

            var leido = new CommonFacade(ids.Item1, ids.Item2, ids.Item3).GetObjectByID<Remito>(idRemito);

            Assert.Equal(ids.Item1, leido.UsuarioSalida.IDUsuario);
            Assert.NotNull(leido.Transporte);
            // No receiving user was set, so that reference is expected to stay null while the
            // dispatch user and carrier come back filled.
            Assert.Null(leido.UsuarioRecepcion);
        }
    }
}

/*
 * Integration tests drive stock queries, branch orders, remitos between depots, supplier orders,
 * inventory counts, packs and merchandise defects against a database. Each test starts with its
 * own company from NuevaTienda, which stores two branches, a depot per branch with a default
 * location, one SKU and the document and movement types. Helpers seed stock rows or orders through
 * short-lived contexts, which commit before the facade or StockCommonMgr reads them back.
 * Assertions then pin quantities traced step by step. For example, 10 units in depot 1 less a
 * remito of 4 leaves 6.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    public class StockTests
    {
        /// <summary>A company with two branches (each with a depot and its default location), a product SKU and the document types.</summary>
        private class Tienda
        {
            /// <summary>
            /// Keys generated while building the fixture. The unnumbered IDs are branch 1, which is
            /// the origin and the facade's own branch; IDSucursal2, IDDeposito2 and IDUbicacion2
            /// are branch 2, the destination.
            /// </summary>
            public long IDUsuario, IDEmpresa, IDSucursal, IDSucursal2, IDPOS, IDDeposito, IDUbicacion, IDDeposito2, IDUbicacion2, IDSKUEmpresa, IDTipoRemito, IDTipoPedido;
            /// <summary>
            /// Every call returns a new facade bound to the user, company and branch 1, so
            /// operations run from the origin branch's side.
            /// </summary>
            public CommonFacade Facade() { return new CommonFacade(IDUsuario, IDEmpresa, IDSucursal); }
            /// <summary>
            /// Fresh selection object carrying only the SKU key, which is what the stock queries
            /// read.
            /// </summary>
            public SKUEmpresaSelectionData Sku { get { return new SKUEmpresaSelectionData { ID = IDSKUEmpresa }; } }
        }

        /// <summary>
        /// Builds and commits the whole fixture in one context, then copies the generated keys into
        /// a Tienda.
        /// </summary>
        private static Tienda NuevaTienda()
        {
            // The tuple's first three items are taken as user, company and branch, in that order.
            var ids = Store.Instalacion();
            var t = new Tienda { IDUsuario = ids.Item1, IDEmpresa = ids.Item2, IDSucursal = ids.Item3 };
            using (var ctx = Store.NewContext())
            {
                var s2 = new Sucursal { Codigo = "S2", Nombre = "Destino", IDEmpresa = t.IDEmpresa };
                var pos = new POS { Numero = 1, IDSucursal = t.IDSucursal };
                var d1 = new Deposito { Codigo = "D1", Nombre = "Central", IDSucursal = t.IDSucursal };
                // Depot 2 points to branch 2 through the navigation property, because s2 has no
                // key until the first SaveChanges.
                var d2 = new Deposito { Codigo = "D2", Nombre = "Local", Sucursal = s2 };
                var producto = new Producto { Nombre = Store.Unique("Remera"), CodigoInterno = Store.Unique("R"), UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") },
                    UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Unidad" } };
                var sku = new SKUEmpresa { IDEmpresa = t.IDEmpresa, SKU = new SKU { Producto = producto }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" },
                    ProductoEmpresa = new ProductoEmpresa { Producto = producto, IDEmpresa = t.IDEmpresa, Activo = true, Impuesto = new Impuesto { Nombre = "IVA", Tasa = 22 } } };
                // Values starting with "CB" matter later: tests expect error messages and movement
                // listings to show a code with this prefix.
                sku.CodigosBarras.Add(new CodigoBarra { CodigoBarras = Store.Unique("CB"), EsInterno = true });
                var entrada = TipoMov(ctx, Store.Unique("ENT"), TipoMovimientoStock.Signo.Positivo);
                var salida = TipoMov(ctx, Store.Unique("SAL"), TipoMovimientoStock.Signo.Negativo);
                // These movement types have fixed codes that StockCommonMgr looks up for partial
                // receptions, inventory regularization and pack creation. Each is inserted only
                // when no row with that code exists, so fixtures built on the same database reuse
                // the first one.
                foreach (var codigo in new[] { StockCommonMgr.TipoMovStockRecepcionEntregaParcialCode, StockCommonMgr.TipoMovStockRegularizacionInventarioCode, StockCommonMgr.TipoMovStockCrearPackCode })
                    if (!ctx.TipoMovimientoStockSet.Any(x => x.Codigo == codigo)) TipoMov(ctx, codigo, TipoMovimientoStock.Signo.Positivo);
                // Opening a pack uses a negative movement type, created under the same
                // only-if-absent rule.
                if (!ctx.TipoMovimientoStockSet.Any(x => x.Codigo == StockCommonMgr.TipoMovStockAbrirPackCode))
                    TipoMov(ctx, StockCommonMgr.TipoMovStockAbrirPackCode, TipoMovimientoStock.Signo.Negativo);
                // Only the remito type is marked as moving stock. Its entry and exit movement
                // types are attached after the first save.
                var tipoRemito = new TipoDocumento { Nombre = "Remito", Tipo = TipoDoc.Remito, MueveStock = true };
                var tipoPedido = new TipoDocumento { Nombre = "Pedido", Tipo = TipoDoc.Pedido };
                // All graphs are applied first and committed by one SaveChanges, which assigns the
                // keys used by the next steps.
                ctx.ApplyChanges(s2); ctx.ApplyChanges(pos); ctx.ApplyChanges(d1); ctx.ApplyChanges(d2); ctx.ApplyChanges(sku); ctx.ApplyChanges(tipoRemito); ctx.ApplyChanges(tipoPedido);
                ctx.SaveChanges();
                // Assigned after the first commit and persisted by the second SaveChanges below.
                tipoRemito.IDTipoMovimientoStockEntrada = entrada.IDTipoMovimientoStock;
                tipoRemito.IDTipoMovimientoStockSalida = salida.IDTipoMovimientoStock;
                // Default locations are created once the depots exist. The second save fills
                // IDUbicacionDefault, which is read with .Value below and would throw if it stayed
                // null.
                d1.UbicacionDefault = new DepositoUbicacion { Deposito = d1 };
                d2.UbicacionDefault = new DepositoUbicacion { Deposito = d2 };
                ctx.SaveChanges();
                t.IDSucursal2 = s2.IDSucursal; t.IDPOS = pos.IDPOS; t.IDDeposito = d1.IDDeposito; t.IDDeposito2 = d2.IDDeposito;
                t.IDUbicacion = d1.IDUbicacionDefault.Value; t.IDUbicacion2 = d2.IDUbicacionDefault.Value; t.IDSKUEmpresa = sku.IDSKUEmpresa;
                t.IDTipoRemito = tipoRemito.IDTipoDocumento; t.IDTipoPedido = tipoPedido.IDTipoDocumento;
            }
            return t;
        }

        /// <summary>
        /// Saves at once so the returned entity already has its key. The sign enum is stored as its
        /// int value in tSigno.
        /// </summary>
        private static TipoMovimientoStock TipoMov(MileLioEntities ctx, string codigo, TipoMovimientoStock.Signo signo)
        {
            var tipo = new TipoMovimientoStock { Codigo = codigo, Nombre = codigo, tSigno = (int)signo };
            ctx.ApplyChanges(tipo);
            ctx.SaveChanges();
            return tipo;
        }

        /// <summary>Stores units of the SKU in the depot's default location, as a stock count leaves them.</summary>
        private static void Existencias(Tienda t, double cantidad)
        {
            using (var ctx = Store.NewContext())
            {
                // Writes the location quantity row directly, without any stock movement document.
                ctx.ApplyChanges(new SKUEmpresaUbicacion { IDSKUEmpresa = t.IDSKUEmpresa, IDUbicacion = t.IDUbicacion, Cantidad = cantidad });
                ctx.SaveChanges();
            }
        }

        /// <summary>An order of branch 2 to branch 1 for the SKU, stored in the given state.</summary>
        private static Pedido NuevoPedido(Tienda t, EstadoPedido estado, double pedida, double abastecida = 0)
        {
            // Branch 1 supplies and branch 2 requests. abastecida is the quantity already
            // supplied, so the pending amount is pedida minus abastecida, e.g. 4 - 1 = 3.
            var pedido = new Pedido { IDEmpresa = t.IDEmpresa, IDSucursal = t.IDSucursal, IDPOS = t.IDPOS, IDTipoDocumento = t.IDTipoPedido, FechaDocumento = DateTime.Now,
                FechaPedido = DateTime.Now, IDSucursalOrigen = t.IDSucursal, IDSucursalDestino = t.IDSucursal2, EstadoPedido = estado };
            pedido.SKUs.Add(new PedidoSKU { IDSKUEmpresa = t.IDSKUEmpresa, CantidadPedida = pedida, CantidadAbastecida = abastecida, Vigente = true });
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(pedido);
                ctx.SaveChanges();
            }
            return pedido;
        }

        private static StockCommonMgr Mgr(MileLioEntities ctx, Tienda t)
        {
            // The caller user is set on the context before the manager is built, and the manager
            // receives that same user.
            ctx.CallerUser = ctx.UsuarioSet.Single(u => u.IDUsuario == t.IDUsuario);
            var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == t.IDSucursal);
            // The company comes from branch 1's navigation property, so the manager works from the
            // origin branch.
            return new StockCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal);
        }

        private static double EnDeposito(CommonFacade facade, Tienda t, long idDeposito)
        {
            // Reads only CantDeposito, the physical quantity in that single depot.
            return facade.GetConsultaStockSKUEmpresaEnDeposito(t.Sku, idDeposito, false).CantDeposito;
        }

        /// <summary>A pending remito from depot 1 to depot 2 with the units of the SKU, saved through the facade.</summary>
        private static Remito RemitoPendiente(CommonFacade facade, Tienda t, double cantidad)
        {
            // Pending remito from depot 1 to depot 2. The description "Reposición" later gets the
            // carrier text appended when the remito is sent.
            var remito = new Remito { IDTipoDocumento = t.IDTipoRemito, IDDepositoOrigen = t.IDDeposito, IDDepositoDestino = t.IDDeposito2, Descripcion = "Reposición" };
            remito.Lineas.Add(new RemitoLinea { IDSKUEmpresa = t.IDSKUEmpresa, CantidadEnviar = cantidad });
            // After saving, the remito carries its key, so callers can use GetEntityID on the
            // returned object.
            facade.SaveRemito(remito);
            return remito;
        }

        /// <summary>
        /// 10 units on hand. The processed order reserves 4 - 1 = 3 pending units, and the new
        /// order reserves nothing. Available stock is 10 - 3 = 7, and branch 2 has no stock at all.
        /// </summary>
        [Fact]
        public void StockQueryReadsTheDepotsLessWhatAcceptedOrdersReserve()
        {
            var t = NuevaTienda();
            Existencias(t, 10);
            NuevoPedido(t, EstadoPedido.Procesado, 4, 1);
            NuevoPedido(t, EstadoPedido.Nuevo, 5);
            using (var ctx = Store.NewContext())
            {
                var stock = Mgr(ctx, t).GetConsultaStockSKUsEmpresa(new List<SKUEmpresaSelectionData> { t.Sku }, new List<long> { t.IDSucursal, t.IDSucursal2 });

                var central = stock.Single(x => x.IDSucursal == t.IDSucursal);
                Assert.Equal(10, central.CantDeposito);
                Assert.Equal(3, central.CantReservada);
                Assert.Equal(7, central.CantDisponibleTeorica);
                Assert.Equal(0, stock.Single(x => x.IDSucursal == t.IDSucursal2).CantDeposito);
            }
        }

        /// <summary>
        /// A processed order asking for 4 with 1 already supplied yields one remito line of 3,
        /// linked to the order line it supplies and bound for branch 2's depot. An order still in
        /// the new state is refused with a BusinessException.
        /// </summary>
        [Fact]
        public void RemitoFromAnOrderTakesItsPendingUnitsAndNeedsAProcessedOrder()
        {
            var t = NuevaTienda();
            var pedido = NuevoPedido(t, EstadoPedido.Procesado, 4, 1);
            var nuevo = NuevoPedido(t, EstadoPedido.Nuevo, 4);
            using (var ctx = Store.NewContext())
            {
                var mgr = Mgr(ctx, t);
                // Uses the manager overload that names the origin depot explicitly.
                var remito = mgr.CrearRemitoDePedido(pedido.GetEntityID(), new EntityID<TipoDocumento>(t.IDTipoRemito), new EntityID<Deposito>(t.IDDeposito));

                var linea = Assert.Single(remito.Lineas);
                Assert.Equal(3, linea.CantidadEnviar);
                Assert.Equal(pedido.SKUs.Single().IDPedidoProducto, linea.IDPedidoSKUAbastece);
                Assert.Equal(t.IDDeposito2, remito.DepositoDestino.IDDeposito);
                Assert.Throws<BusinessException>(() => mgr.CrearRemitoDePedido(nuevo.GetEntityID(), new EntityID<TipoDocumento>(t.IDTipoRemito), new EntityID<Deposito>(t.IDDeposito)));
            }
        }

        /// <summary>
        /// Walks an order through editing and its states. Two saves add lines of 2 and 3. The edit
        /// drops the line of 2 and sets the other to 5. Acceptance fails until the requester
        /// confirms. Cancelling hides the order from the unfiltered listing, and reactivating
        /// brings it back in the new state.
        /// </summary>
        [Fact]
        public void OrderIsSavedConfirmedAcceptedCancelledAndReactivated()
        {
            var t = NuevaTienda();
            var facade = t.Facade();
            // IDEmpresa, IDSucursal and EstadoPedido are not set here, unlike in NuevoPedido; the
            // saved order is later found by its origin branch and state.
            var pedido = new Pedido { IDPOS = t.IDPOS, IDTipoDocumento = t.IDTipoPedido, FechaDocumento = DateTime.Now, IDSucursalOrigen = t.IDSucursal, IDSucursalDestino = t.IDSucursal2 };
            pedido.SKUs.Add(new PedidoSKU { IDSKUEmpresa = t.IDSKUEmpresa, CantidadPedida = 2, Vigente = true });

            facade.SavePedido(pedido);
            pedido.SKUs.Add(new PedidoSKU { IDSKUEmpresa = t.IDSKUEmpresa, CantidadPedida = 3, Vigente = true });
            facade.SavePedido(pedido);
            using (var qh = new QueryHelper())
            {
                var editado = facade.GetPedidoForEdit(pedido.GetEntityID(), qh);
                // Removing a line from the loaded graph and saving is expected to delete that
                // line, leaving the single line that the next statement changes to 5.
                editado.SKUs.Remove(editado.SKUs.Single(x => x.CantidadPedida == 2));
                editado.SKUs.Single().CantidadPedida = 5;
                facade.SavePedido(editado);
            }
            using (var qh = new QueryHelper())
                Assert.Equal(5, facade.GetPedidoForEdit(pedido.GetEntityID(), qh).SKUs.Single().CantidadPedida);
            // Acceptance before ConfirmarPedidoPorSolicitante must throw, so the requester's
            // confirmation is required first.
            Assert.Throws<BusinessException>(() => facade.AceptarPedido(pedido.GetEntityID()));
            facade.ConfirmarPedidoPorSolicitante(pedido.GetEntityID());
            facade.AceptarPedido(pedido.GetEntityID());

            var origen = new EntityID<Sucursal>(t.IDSucursal);
            Assert.Equal(pedido.ID, Assert.Single(facade.GetPedidosByFilter(origen, null, null, EstadoPedido.Procesado, null, null, null, null, false)).ID);
            using (var qh = new QueryHelper())
                facade.CancelarPedido(facade.GetPedidoForEdit(pedido.GetEntityID(), qh));
            // With every filter null except the origin branch, the cancelled order is expected to
            // be left out.
            Assert.Empty(facade.GetPedidosByFilter(origen, null, null, null, null, null, null, null, false));
            using (var qh = new QueryHelper())
                facade.ReactivarPedido(facade.GetPedidoForEdit(pedido.GetEntityID(), qh));
            Assert.Equal(EstadoPedido.Nuevo, Assert.Single(facade.GetPedidosByFilter(origen, null, null, null, null, null, null, null, false)).EstadoPedido);
        }

        /// <summary>
        /// A remito for the processed order's 4 units is sent, which drops depot 1 from 10 to 6.
        /// Branch 2 then shows 4 pending entry and branch 1 no longer reserves them. Full reception
        /// puts 4 into depot 2 and confirms the remito. A later order for 7 exceeds the 6 left and
        /// is refused.
        /// </summary>
        [Fact]
        public void RemitoFromAnOrderIsSentAndReceivedMovingTheStock()
        {
            var t = NuevaTienda();
            Existencias(t, 10);
            var pedido = NuevoPedido(t, EstadoPedido.Procesado, 4);
            var facade = t.Facade();

            // This facade overload takes the order entity and no depot.
            var remito = facade.CrearRemitoDePedido(pedido, new EntityID<TipoDocumento>(t.IDTipoRemito));
            using (var qh = new QueryHelper())
            {
                var leido = facade.GetRemitoForEdit(remito.GetEntityID(), qh);
                Assert.Equal(4, leido.Lineas.Single().CantidadEnviar);
                facade.EnviarRemito(leido);
            }

            Assert.Equal(6, facade.GetConsultaStockSKUEmpresaEnDeposito(t.Sku, t.IDDeposito, false).CantDeposito);
            var destino = facade.GetConsultaStockSKUEmpresa(t.Sku, t.IDSucursal2, true);
            Assert.Equal(4, destino.CantPendienteIngresar);
            // After sending, the order's units are expected to stop counting as reserved at the
            // origin branch.
            Assert.Equal(0, facade.GetConsultaStockSKUEmpresa(t.Sku, t.IDSucursal, true).CantReservada);

            facade.RecepcionarRemitoCompleto(remito.GetEntityID());
            Assert.Equal(4, facade.GetConsultaStockSKUEmpresaEnDeposito(t.Sku, t.IDDeposito2, false).CantDeposito);
            using (var qh = new QueryHelper())
                Assert.Equal((int)EstadoRemito.Confirmado, facade.GetRemitoForEdit(remito.GetEntityID(), qh).tEstado);
            // Stock as of five minutes earlier reads 10, so the later send does not count before
            // its own time.
            Assert.Equal(10, facade.GetStockRealAFecha(t.Sku, new EntityID<Deposito>(t.IDDeposito), DateTime.Now.AddMinutes(-5), false).CantDeposito);
            // Depot 1 now holds 6: an order for 7 is refused naming the SKU.
            var excedido = Assert.Throws<BusinessException>(() => facade.CrearRemitoDePedido(NuevoPedido(t, EstadoPedido.Procesado, 7), new EntityID<TipoDocumento>(t.IDTipoRemito)));
            Assert.Contains("SKU CB", excedido.Message);
        }
        /// <summary>
        /// Two pending remitos of 2 and 3 are created. The second gets a line of 4 added, then
        /// loses it and is set to 5. The listing for branch 1 shows 2 and 5 in key order. One is
        /// deleted and the other sent, which takes depot 1 from 0 to -5 because no stock was
        /// seeded. A sent remito can no longer be deleted.
        /// </summary>
        [Fact]
        public void PendingRemitoIsSavedReadAndDeletedButNotOnceSent()
        {
            var t = NuevaTienda();
            var facade = t.Facade();
            var borrar = RemitoPendiente(facade, t, 2);
            var enviar = RemitoPendiente(facade, t, 3);
            using (var qh = new QueryHelper())
                Assert.Equal(2, facade.GetRemitoForEdit(borrar.GetEntityID(), qh).Lineas.Single().CantidadEnviar);
            enviar.Lineas.Add(new RemitoLinea { IDSKUEmpresa = t.IDSKUEmpresa, CantidadEnviar = 4 });
            facade.SaveRemito(enviar);
            using (var qh = new QueryHelper())
            {
                var editado = facade.GetRemitoForEdit(enviar.GetEntityID(), qh);
                editado.Lineas.Remove(editado.Lineas.Single(x => x.CantidadEnviar == 4));
                editado.Lineas.Single().CantidadEnviar = 5;
                facade.SaveRemito(editado);
            }
            var listados = facade.GetRemitosByFilter(null, new EntityID<Sucursal>(t.IDSucursal), null, null, null, null, null, null, null);
            Assert.Equal(new[] { 2.0, 5.0 }, listados.OrderBy(x => x.ID).Select(x => x.Lineas.Single().Cantidad));

            facade.BorrarRemito(borrar.GetEntityID(), null);
            // Sending appends the carrier text to the description with " - ", giving "Reposición -
            // Flete", as asserted below.
            facade.EnviarRemitos(new List<EntityID<Remito>> { enviar.GetEntityID() }, DateTime.Today, "Flete");

            using (var qh = new QueryHelper())
            {
                // A deleted remito reads back as null rather than throwing.
                Assert.Null(facade.GetRemitoForEdit(borrar.GetEntityID(), qh));
                var enviado = facade.GetRemitoForEdit(enviar.GetEntityID(), qh);
                Assert.Equal((int)EstadoRemito.Enviado, enviado.tEstado);
                Assert.Equal("Reposición - Flete", enviado.Descripcion);
            }
            Assert.Equal(-5, EnDeposito(facade, t, t.IDDeposito));
            Assert.Throws<BusinessException>(() => facade.BorrarRemito(enviar.GetEntityID(), null));

            // A line made without a branch has no price to read and is priced at 0.
            var linea = facade.CreateRemitoLinea(null, new SKUEmpresa { IDSKUEmpresa = t.IDSKUEmpresa }, enviar, 6, null, null);
            // Packs the three values into arrays so one assertion compares them. The 0m literal
            // makes the expected price a decimal.
            Assert.Equal(new object[] { t.IDSKUEmpresa, 6.0, 0m }, new object[] { linea.IDSKUEmpresa, linea.CantidadEnviar, linea.PrecioUnitario });
        }

        /// <summary>
        /// 5 units are sent from depot 1, which had 10, and only 3 are received into branch 2's
        /// location. The 2 missing units show up only when differences are included. Resolving
        /// without an action is refused. Returning to origin puts the 2 back, so depot 1 holds 10 -
        /// 5 + 2 = 7.
        /// </summary>
        [Fact]
        public void ShortReceptionIsSettledByReturningTheMissingUnitsToTheOrigin()
        {
            var t = NuevaTienda();
            Existencias(t, 10);
            var facade = t.Facade();
            var remito = RemitoPendiente(facade, t, 5);
            facade.EnviarRemitos(new List<EntityID<Remito>> { remito.GetEntityID() }, DateTime.Today, null);
            // With a null origin, the listing for branch 2 finds the single in-transit line of 5.
            var enCamino = Assert.Single(facade.GetSKUsPendientesRecibir(null, t.IDSucursal2, false));
            Assert.Equal(5, enCamino.Cantidad);
            Assert.Equal(t.IDSKUEmpresa, enCamino.SKUEmpresa.ID);

            using (var qh = new QueryHelper())
            {
                var leido = facade.GetRemitoForEdit(remito.GetEntityID(), qh);
                // Receiving fewer units than were sent marks the remito as having differences,
                // which is checked later.
                leido.Lineas.Single().CantidadRecibida = 3;
                facade.RecepcionarRemito(leido, new EntityID<DepositoUbicacion>(t.IDUbicacion2));
            }
            Assert.Equal(3, EnDeposito(facade, t, t.IDDeposito2));
            Assert.Empty(facade.GetSKUsPendientesRecibir(t.IDSucursal, t.IDSucursal2, false));
            // The third argument switches to lines with reception differences, here 5 - 3 = 2.
            Assert.Equal(2, Assert.Single(facade.GetSKUsPendientesRecibir(t.IDSucursal, t.IDSucursal2, true)).Cantidad);

            using (var qh = new QueryHelper())
            {
                var leido = facade.GetRemitoForEdit(remito.GetEntityID(), qh);
                Assert.True(leido.HuboDiferenciasSKU);
                var accion = new ArticuloRemito { Linea = leido.Lineas.Single() };
                // An ArticuloRemito with no AccionDiferencia set is rejected.
                Assert.Throws<BusinessException>(() => facade.ResolverDiferenciasRemito(leido, new List<ArticuloRemito> { accion }));
                accion.AccionDiferencia = AccionDiferenciaRemito.DevolverAOrigen;
                facade.ResolverDiferenciasRemito(leido, new List<ArticuloRemito> { accion });
            }
            Assert.Equal(7, EnDeposito(facade, t, t.IDDeposito));
            Assert.Empty(facade.GetSKUsPendientesRecibir(t.IDSucursal, t.IDSucursal2, true));
        }

        /// <summary>
        /// A ';'-separated format with seven fields is saved and listed. The test file has a line
        /// starting with '#' and a blank line, plus two lines for document A-7 with 2 and 1 units.
        /// These are expected to merge into one remito of 3, which is imported as sent: depot 1
        /// goes from 10 to 7 and branch 2 expects 3.
        /// </summary>
        [Fact]
        public void RemitosReadFromATextFileAreImportedAndSent()
        {
            var t = NuevaTienda();
            Existencias(t, 10);
            var facade = t.Facade();
            var formato = new DataImportFormat { Name = Store.Unique("Formato"), FieldSeparator = ";", tType = (int)DataImportType.RemitoCompleto,
                Fields = "NumeroDocumento,SucursalOrigen,DepositoOrigen,SucursalDestino,FechaDocumento,CodigoBarras,Cantidad" };
            facade.SaveDataImportFormat(formato);
            Assert.Contains(facade.GetAllDataImportFormats(DataImportType.RemitoCompleto), f => f.Name == formato.Name);
            var archivo = Path.Combine(Path.GetTempPath(), Store.Unique("remitos") + ".txt");
            // Lines for the same NumeroDocumento are combined by the parser; the comment line and
            // the blank line are not expected to yield a remito.
            File.WriteAllLines(archivo, new[] { "# remitos del proveedor", "A-7;S1;D1;S2;01/12/2026;779001;2", "", "A-7;S1;D1;S2;01/12/2026;779001;1" });

            // Each parsed item is cast to RemitoSelectionData; the codes in the file stay as text
            // until the caller fills in the keys.
            var leidos = facade.ParseDataFile(archivo, formato).Cast<RemitoSelectionData>().ToList();
            // The file is deleted before the assertions run, so a failing check still removes it.
            File.Delete(archivo);
            var leido = Assert.Single(leidos);
            Assert.Equal(3, leido.TotalArticulos);
            Assert.Equal("D1", leido.DepositoOrigen);
            // The caller resolves the file's codes to the branch, depots and SKU.
            leido.IDSucursalOrigen = t.IDSucursal; leido.IDDepositoOrigen = t.IDDeposito; leido.IDDepositoDestino = t.IDDeposito2;
            leido.LineasList.ForEach(l => l.IDSKUEmpresa = t.IDSKUEmpresa);
            facade.ImportRemitos(leidos, EstadoRemito.Enviado, new EntityID<TipoDocumento>(t.IDTipoRemito));

            Assert.Equal(7, EnDeposito(facade, t, t.IDDeposito));
            Assert.Equal(3, facade.GetConsultaStockSKUEmpresa(t.Sku, t.IDSucursal2, true).CantPendienteIngresar);
            // A line with three fields where the format declares seven makes parsing throw.
            File.WriteAllLines(archivo, new[] { "A-8;S1;D1" });
            Assert.Throws<BusinessException>(() => facade.ParseDataFile(archivo, formato));
        }

        /// <summary>
        /// A supplier order with a delivery of 5 into depot 1's location enters 5 units and is
        /// saved as finished. A second order with the same supplier number is refused. Editing the
        /// delivery to 3 sets the depot to 3, not 8, so only the difference is applied. Deleting
        /// the order takes the stock back to 0.
        /// </summary>
        [Fact]
        public void SupplierDeliveryEntersStockFinishesTheOrderAndDeletingItTakesTheStockBack()
        {
            var t = NuevaTienda();
            var facade = t.Facade();
            var proveedor = new Proveedor { Codigo = Store.Unique("P"), Nombre = "Proveedor" };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(proveedor);
                ctx.SaveChanges();
            }
            var orden = new Orden { Fecha = DateTime.Today, IDSucursalRecepcion = t.IDSucursal, NroOrdenProveedor = Store.Unique("OC"), IDProveedor = proveedor.IDProveedor };
            orden.SKUs.Add(new OrdenSKU { IDSKUEmpresa = t.IDSKUEmpresa, Cantidad = 5 });
            var entrega = new OrdenEntregaParcial { FechaRecepcionReal = DateTime.Today, NroDocProveedor = "R-1", IDDepositoUbicacionIngreso = t.IDUbicacion };
            entrega.SKUs.Add(new OrdenEntregaParcialSKU { IDSKUEmpresa = t.IDSKUEmpresa, CantEntregada = 5, CantEstimada = 5 });
            orden.EntregasParciales.Add(entrega);

            // The second argument is passed as true in every SaveOrden call here.
            facade.SaveOrden(orden, true);

            Assert.Equal(5, EnDeposito(facade, t, t.IDDeposito));
            // The first argument is the TipoOrden value 0, passed as a cast number.
            var guardada = Assert.Single(facade.GetOrdenesByFilter((TipoOrden)0, true, null, new EntityID<Sucursal>(t.IDSucursal), null, null));
            Assert.True(guardada.Finalizado);
            Assert.Equal(5, guardada.CantidadTotalEnviada);
            var repetida = new Orden { Fecha = DateTime.Today, IDSucursalRecepcion = t.IDSucursal, NroOrdenProveedor = orden.NroOrdenProveedor, IDProveedor = proveedor.IDProveedor };
            Assert.Throws<BusinessException>(() => facade.SaveOrden(repetida, true));
            // The include paths load the order's SKUs and the first delivery's SKUs, so the edited
            // quantity is part of the graph that SaveOrden receives.
            var editada = facade.GetObjectByID<Orden>(orden.IDOrden, null, true, x => x.SKUs, x => x.EntregasParciales[0].SKUs);
            editada.EntregasParciales.Single().SKUs.Single().CantEntregada = 3;
            facade.SaveOrden(editada, true);
            Assert.Equal(3, EnDeposito(facade, t, t.IDDeposito));

            facade.DeleteOrden(orden.GetEntityID());
            Assert.Equal(0, EnDeposito(facade, t, t.IDDeposito));
        }

        /// <summary>
        /// A remito of 3 is sent and fully received. Depot 1 then lists one -3 movement pointing to
        /// the remito. The product-wide listing holds that -3 plus a +3 in depot 2.
        /// </summary>
        [Fact]
        public void StockMovementsOfARemitoAreListedPerSKUAndPerFilter()
        {
            var t = NuevaTienda();
            Existencias(t, 10);
            var facade = t.Facade();
            var remito = RemitoPendiente(facade, t, 3);
            facade.EnviarRemitos(new List<EntityID<Remito>> { remito.GetEntityID() }, DateTime.Today, "Flete");
            facade.RecepcionarRemitoCompleto(remito.GetEntityID());

            var salida = Assert.Single(facade.GetAllMovimientosDeStock(new EntityID<SKUEmpresa>(t.IDSKUEmpresa), new EntityID<Deposito>(t.IDDeposito),
                DateTime.Today, DateTime.Today, null));
            Assert.Equal(-3, salida.Cantidad);
            Assert.Equal(remito.ID, salida.DocumentoID);
            // Filtering by product rather than by depot returns the movements of both depots.
            var movs = facade.GetAllMovimientosDeStock(new ProductoFilterParam(new List<long> { t.IDSKUEmpresa }), false, null, null, DateTime.Today, DateTime.Today, null);
            Assert.Equal(new[] { -3.0, 3.0 }, movs.Select(x => x.Cantidad).OrderBy(x => x).ToArray());
            Assert.Equal(t.IDDeposito2, movs.Single(x => x.Cantidad > 0).DepositoID);
            // The internal code shown for the SKU starts with "CB", the prefix of the barcode set
            // in NuevaTienda.
            Assert.StartsWith("CB", salida.CodigoInternoSKU);
        }

        /// <summary>
        /// A draft count of 8 against a theoretical 10 is stored. A second draft for the same depot
        /// is refused while the first one exists. Regularizing posts the -2 difference, leaving 8,
        /// and closes the draft. A new draft that is deleted also leaves no open count.
        /// </summary>
        [Fact]
        public void InventoryCountIsSavedAsDraftThenPostsItsDifferencesToStock()
        {
            var t = NuevaTienda();
            Existencias(t, 10);
            var facade = t.Facade();
            var deposito = new EntityID<Deposito>(t.IDDeposito);
            var lineas = new List<InventarioSKUSelectionData> { new InventarioSKUSelectionData { IDSKUEmpresa = t.IDSKUEmpresa, CantidadContada = 8, CantidadTeorica = 10 } };
            var inventario = new Inventario { IDDeposito = t.IDDeposito };

            facade.SaveInventarioNoFinalizado(inventario, lineas);

            Assert.True(facade.ExisteInventarioNoFinalizado(deposito));
            // Only one unfinished count per depot is allowed, so this second draft must throw.
            Assert.Throws<BusinessException>(() => facade.SaveInventarioNoFinalizado(new Inventario { IDDeposito = t.IDDeposito }, lineas));
            Assert.Single(facade.GetInventariosByFilter(null, null, deposito, true));
            var guardada = Assert.Single(facade.GetInvetarioSKUs(inventario.GetEntityID()));
            Assert.Equal(8, guardada.CantidadContada);
            Assert.Equal(t.IDSKUEmpresa, guardada.SKUEmpresa.ID);
            // The same lines are passed again when regularizing; the stored draft lines are not
            // reloaded here.
            facade.RegularizarInventario(inventario.GetEntityID(), lineas, "Conteo anual");
            Assert.Equal(8, EnDeposito(facade, t, t.IDDeposito));
            Assert.False(facade.ExisteInventarioNoFinalizado(deposito));

            var borrador = new Inventario { IDDeposito = t.IDDeposito };
            facade.SaveInventarioNoFinalizado(borrador, lineas);
            facade.DeleteInventario(borrador.GetEntityID());
            Assert.False(facade.ExisteInventarioNoFinalizado(deposito));
        }

        /// <summary>
        /// A closing from the day before records 5 packs. Each pack holds 2 loose units of a second
        /// SKU, and 10 loose units sit in the depot. Assembling 3 and opening 1 leaves 3 - 1 = 2
        /// packs, and 10 - 6 + 2 = 6 loose units. Stock at a date adds the movements after the
        /// closing, giving 5 + 2 = 7 now and just 5 an hour ago.
        /// </summary>
        [Fact]
        public void StockAtADateStartsFromTheLastClosingAndAddsThePacksMovedSince()
        {
            var t = NuevaTienda();
            var cierre = new StockCierre { IDDeposito = t.IDDeposito, FechaCierre = DateTime.Now.AddDays(-1) };
            cierre.SKUs.Add(new StockCierreSKU { IDSKUEmpresa = t.IDSKUEmpresa, Cantidad = 5, FechaCierre = cierre.FechaCierre });
            SKUEmpresa suelto;
            using (var ctx = Store.NewContext())
            {
                var pack = ctx.SKUEmpresaSet.Single(x => x.IDSKUEmpresa == t.IDSKUEmpresa);
                // The pack holds two loose units of another SKU, of which the depot has 10.
                suelto = new SKUEmpresa { IDEmpresa = t.IDEmpresa, IDSKU = pack.IDSKU, IDCalidad = pack.IDCalidad, IDProductoEmpresa = pack.IDProductoEmpresa };
                ctx.ApplyChanges(cierre);
                ctx.ApplyChanges(suelto);
                // Committed first so the loose SKU's key exists for the component and location
                // rows below.
                ctx.SaveChanges();
                ctx.ApplyChanges(new SKUComponente { IDCompuesto = pack.IDSKUEmpresa, IDComponente = suelto.IDSKUEmpresa, Cantidad = 2 });
                ctx.ApplyChanges(new SKUEmpresaUbicacion { IDSKUEmpresa = suelto.IDSKUEmpresa, IDUbicacion = t.IDUbicacion, Cantidad = 10 });
                ctx.SaveChanges();
            }
            var facade = t.Facade();
            var sku = new EntityID<SKUEmpresa>(t.IDSKUEmpresa);
            var deposito = new EntityID<Deposito>(t.IDDeposito);

            // false assembles 3 packs from 6 loose units, and true opens 1, returning 2.
            facade.Abrir_CrearPack(sku, 3, false, deposito, "Armado");
            facade.Abrir_CrearPack(sku, 1, true, deposito, "Apertura");
            // A quantity of zero is refused.
            Assert.Throws<BusinessException>(() => facade.Abrir_CrearPack(sku, 0, true, deposito, null));

            Assert.Equal(cierre.IDStockCierre, facade.GetUltimoCierreStock(t.IDDeposito, false).IDStockCierre);
            Assert.Equal(7, facade.GetStockRealAFecha(t.Sku, deposito, DateTime.Now.AddMinutes(1), true).CantDeposito);
            Assert.Equal(5, facade.GetStockRealAFecha(t.Sku, deposito, DateTime.Now.AddHours(-1), true).CantDeposito);
            // The pack's location had no seeded stock, so its current quantity is only the net of
            // the two operations: 3 - 1 = 2.
            Assert.Equal(2, EnDeposito(facade, t, t.IDDeposito));
            Assert.Equal(6, facade.GetConsultaStockSKUEmpresaEnDeposito(new SKUEmpresaSelectionData { ID = suelto.IDSKUEmpresa }, t.IDDeposito, false).CantDeposito);
        }

        /// <summary>
        /// A stored defect is registered for the SKU twice, in separate contexts, with 3 and then 2
        /// units. The SKU ends up with a single defect row holding 5. The defect is also found by
        /// searching on its name.
        /// </summary>
        [Fact]
        public void MerchandiseDefectIsCountedPerSKU()
        {
            var t = NuevaTienda();
            var falla = new FallaMercaderia { Falla = Store.Unique("Mancha") };
            using (var ctx = Store.NewContext())
            {
                ctx.ApplyChanges(falla);
                ctx.SaveChanges();
            }
            for (var i = 0; i < 2; i++)
                using (var ctx = Store.NewContext())
                {
                    var sucursal = ctx.SucursalSet.Single(s => s.IDSucursal == t.IDSucursal);
                    var leida = ctx.FallaMercaderiaSet.Single(f => f.IDFallaSKU == falla.IDFallaSKU);
                    var sku = ctx.SKUEmpresaSet.Single(s => s.IDSKUEmpresa == t.IDSKUEmpresa);
                    // 3 - i gives 3 on the first pass and 2 on the second, for a total of 5.
                    new ProductoCommonMgr(ctx, ctx.CallerUser, sucursal.Empresa, sucursal).RegistrarFallaMercaderia(sku, leida, 3 - i);
                    ctx.SaveChanges();
                }

            Assert.Contains(t.Facade().GetFallasByFilters(falla.Falla), f => f.ID == falla.IDFallaSKU);
            // Single() requires the two registrations to share one row, whose quantity is the sum.
            using (var ctx = Store.NewContext())
                Assert.Equal(5, ctx.SKUEmpresaSet.Include("Fallas").Single(s => s.IDSKUEmpresa == t.IDSKUEmpresa).Fallas.Single().Cantidad);
        }
    }
}

/*
 * Integration tests that run CommonFacade against a real store, each starting from a fresh
 * installation from Store.Instalacion. The installation's tuple gives the caller's user (Item1),
 * company (Item2) and branch (Item3), and Facade turns it into a facade acting as that user in
 * that branch. Fixtures are written straight through Guardar or a raw Store context, bypassing the
 * facade, and the facade's results are then checked against them. No test depends on another test,
 * and most values built from Store.Unique keep fixtures from different runs from matching each
 * other's filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using Xunit;

namespace MileLio.Tests
{
    /// <summary>Jobs of the session's own data through CommonFacade: generic reads, security, employees, dashboards, customers, branches, images, saved queries.</summary>
    public class SesionTests
    {
        /// <summary>
        /// Passes the tuple's three ids to the constructor in order, so every facade acts for the
        /// installation's user, company and branch.
        /// </summary>
        private static CommonFacade Facade(Tuple<long, long, long> ids)
        {
            return new CommonFacade(ids.Item1, ids.Item2, ids.Item3);
        }

        /// <summary>
        /// Opens one context for all given entities and saves them in a single SaveChanges; the
        /// tests read generated keys such as IDTipoEmpleado straight off the passed objects
        /// afterwards.
        /// </summary>
        private static void Guardar(params IObjectWithChangeTracker[] entidades)
        {
            using (var ctx = Store.NewContext())
            {
                foreach (var e in entidades) ctx.ApplyChanges(e);
                ctx.SaveChanges();
            }
        }

        [Fact]
        public void AnyEntityIsReadWithItsPropertiesAndReloaded()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);

            // Loads the branch together with its Empresa through the include expression.
            var sucursal = facade.GetObjectByID<Sucursal>(ids.Item3, null, true, x => x.Empresa);
            Assert.Equal(ids.Item2, sucursal.Empresa.IDEmpresa);
            // The fresh installation has exactly one branch under its company, so Single on the
            // included Sucursales must find the installation's branch.
            var empresa = facade.GetEmptyObjectByCode<Empresa>(sucursal.Empresa.Codigo, null, false, x => x.Sucursales);
            Assert.Equal(ids.Item3, Assert.Single(empresa.Sucursales).IDSucursal);

            using (var qHelper = new QueryHelper())
            {
                // GetEmptyObjectByID loads no navigation properties, which is why the following
                // line expects Empresa to be null.
                var sola = facade.GetEmptyObjectByID<Sucursal>(ids.Item3, qHelper);
                Assert.Null(sola.Empresa);
                // The include path runs two levels deep, so LoadPropertiesIfNull fills both
                // Empresa and its GrupoComercial on the already loaded branch through the same
                // query helper.
                facade.LoadPropertiesIfNull(sola, qHelper, x => x.Empresa.GrupoComercial);
                Assert.Equal("Grupo", sola.Empresa.GrupoComercial.Nombre);
            }

            var leida = facade.GetEmptyObjectByID<Sucursal>(ids.Item3);
            // Tracking starts before the edit so the rename is recorded as a pending local change.
            leida.StartTracking();
            leida.Nombre = "Cambiada";
            using (var ctx = Store.NewContext())
            {
                // Writes a different name straight to the database behind the facade's back.
                ctx.SucursalSet.Single(x => x.IDSucursal == ids.Item3).Nombre = "En la base";
                ctx.SaveChanges();
            }
            using (var qHelper = new QueryHelper())
                facade.Refresh(leida, qHelper, x => x.Empresa);
            Assert.Equal(ids.Item2, leida.Empresa.IDEmpresa);
            Assert.Equal("Cambiada", leida.Nombre);
        }

        [Fact]
        public void DeleteMarksEntitiesWithBorradoAndRemovesTheOthers()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var tipo = new TipoEmpleado { Nombre = Store.Unique("Tipo") };
            var autorizacion = new Autorizacion { Entidad = "Sucursal", IDEntidad = ids.Item3, Fecha = DateTime.Now, IDUsuarioAutorizaAccion = ids.Item1, IDUsuarioAutorizaSistema = ids.Item1 };
            Guardar(tipo, autorizacion);

            // TipoEmpleado has a Borrado flag, so this delete only marks the row; Autorizacion is
            // deleted by id and its row is removed.
            facade.DeleteObject(facade.GetEmptyObjectByID<TipoEmpleado>(tipo.IDTipoEmpleado));
            facade.DeleteObjectByID<Autorizacion>(autorizacion.IDAutorizacion);

            // The facade hides the marked row, while the raw context on the next lines still finds
            // it with Borrado set.
            Assert.Null(facade.GetEmptyObjectByID<TipoEmpleado>(tipo.IDTipoEmpleado));
            using (var ctx = Store.NewContext())
                Assert.True(ctx.CreateObjectSet<TipoEmpleado>().Single(x => x.IDTipoEmpleado == tipo.IDTipoEmpleado).Borrado);
            Assert.Null(facade.GetEmptyObjectByID<Autorizacion>(autorizacion.IDAutorizacion));
            // The authorization row is gone, so deleting it by id a second time throws
            // EntityNotFoundException.
            Assert.Throws<EntityNotFoundException>(() => facade.DeleteObjectByID<Autorizacion>(autorizacion.IDAutorizacion));
        }

        [Fact]
        public void PermissionGivenOnACompanyHoldsInItsBranchesOnly()
        {
            var ids = Store.Instalacion();
            // A second installation supplies a foreign user and branch to test against.
            var otra = Store.Instalacion();
            var funcion = Store.Unique("VENDER");
            var rol = new Rol();
            rol.Funciones.Add(new Funcion { Nombre = funcion });
            Guardar(rol);
            // Grants the role to the first user on the company (tEntidad Empresa, IDEntidad the
            // company id), not on a single branch.
            Guardar(new PermisoSeguridad { IDUsuario = ids.Item1, IDRol = rol.IDRol, tEntidad = (int)Entidad.Empresa, IDEntidad = ids.Item2 });
            var facade = Facade(ids);
            var sucursal = facade.Sucursal;
            var ajena = Facade(otra).Sucursal;
            // A branch whose new company has no GrupoComercial set, belonging to neither
            // installation.
            var sinGrupo = new Sucursal { Codigo = "S1", Nombre = "Sin grupo", Empresa = new Empresa { Codigo = Store.Unique("E"), Nombre = "Sin grupo" } };
            Guardar(sinGrupo);

            // The grant on the company covers its branch, but not the other installation's branch,
            // and it does not cover the other user.
            Assert.True(facade.UsuarioTienePermiso(funcion, sucursal, ids.Item1));
            Assert.False(facade.UsuarioTienePermiso(funcion, ajena, ids.Item1));
            Assert.False(facade.UsuarioTienePermiso(funcion, sucursal, otra.Item1));
            // The overloads that take a permission list reuse one fetch of the caller's
            // permissions instead of querying per check.
            var permisos = facade.GetAllPermisosUsuario();
            Assert.True(facade.UsuarioTienePermiso(funcion, facade.Empresa, permisos));
            // Each requested function gets its own entry; "OTRA" is not in the role, so the
            // results in order are true for the granted function and false for it.
            Assert.Equal(new[] { true, false }, facade.UsuarioTienePermisos(new List<string> { funcion, "OTRA" }, sucursal, permisos).Select(x => x.Value));
            Assert.True(facade.UsuarioTieneRol(new EntityID<Usuario>(ids.Item1), rol.GetEntityID(), sucursal));
            Assert.False(facade.UsuarioTieneRol(new EntityID<Usuario>(ids.Item1), rol.GetEntityID(), ajena));

            // A grant with no entity set: after it the other user holds the function in the first
            // installation's branch and in the branch outside any group.
            Guardar(new PermisoSeguridad { IDUsuario = otra.Item1, IDRol = rol.IDRol });
            Assert.True(facade.UsuarioTienePermiso(funcion, sucursal, otra.Item1));
            Assert.True(facade.UsuarioTienePermiso(funcion, sinGrupo, otra.Item1));
            // The first user's company grant still does not reach the branch of the unrelated
            // company.
            Assert.False(facade.UsuarioTienePermiso(funcion, sinGrupo, ids.Item1));
        }

        [Fact]
        public void AuthorizationIsSavedAndListedWithItsUsers()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var texto = Store.Unique("Descuento");

            // Only EntityTemp points at the branch and IDEntidad is left unset; the listing below
            // expects EntityID to come back as the branch id.
            facade.SaveAutorizacion(new Autorizacion { EntityTemp = facade.Sucursal, Entidad = "Sucursal", Fecha = DateTime.Now, IDUsuarioAutorizaAccion = ids.Item1, IDUsuarioAutorizaSistema = ids.Item1, TextoAutorizacion = texto });

            // Filters from today onward for this installation's user, so only the authorization
            // just saved matches.
            var leida = Assert.Single(facade.GetAutorizaciones(DateTime.Today, null, ids.Item1, null));
            Assert.Equal(texto, leida.TextoAutorizacion);
            Assert.Equal(ids.Item3, leida.EntityID);
            // The listing returns the authorizing user's name rather than the id stored on the
            // row.
            Assert.Equal(facade.CallerUser.NombreUsuario, leida.UsuarioAutorizaSistema);
        }

        [Fact]
        public void UserRenamedWithANewPhotoLosesTheOldOne()
        {
            // The installation is created with a known password so the renamed user can be checked
            // against it.
            var ids = Store.Instalacion("clave");
            var facade = Facade(ids);
            var primera = new Imagen { Nombre = Store.Unique("Foto"), Img = new byte[] { 1 }, Thumbnail = new byte[] { 1 } };
            var segunda = new Imagen { Nombre = Store.Unique("Foto"), Img = new byte[] { 2 }, Thumbnail = new byte[] { 2 } };
            Guardar(primera, segunda);
            var nombre = Store.Unique("nuevo");

            // Renames the caller's user and assigns the first photo.
            facade.CambiarUsuarioYFoto(nombre, primera);
            // CheckUser succeeding with the new name and the original password shows the rename
            // kept the credentials.
            CommonFacade.CheckUser(nombre, "clave");
            // Changing the photo again, with the same name, must replace the first image.
            facade.CambiarUsuarioYFoto(nombre, segunda);

            Assert.Equal(segunda.IDImagen, facade.GetEmptyObjectByID<Usuario>(ids.Item1).IDFoto);
            // The replaced photo is deleted: its full-size image no longer exists, while the new
            // one returns its bytes.
            Assert.Null(facade.GetFullSizeImage(primera.IDImagen));
            Assert.Equal(new byte[] { 2 }, facade.GetFullSizeImage(segunda.IDImagen));
        }

        [Fact]
        public void EmployeesAndUsersAreFoundAndTheirPositionIsTheExceptionOrTheDefault()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var apellido = Store.Unique("Pérez");
            var cajero = new TipoEmpleado { Nombre = Store.Unique("Cajero"), HabilitadoControlHorario = true };
            var encargado = new TipoEmpleado { Nombre = Store.Unique("Encargado") };
            var libre = new TipoEmpleado { Nombre = Store.Unique("Libre") };
            // The employee gets cajero as its type, and cajero is the one type enabled for time
            // control.
            var empleado = new Empleado { Nombre = "Ana", Apellido = apellido, NumeroEmpleado = 4711, IDEmpresa = ids.Item2, EmpleadoHabilitado = true, TipoEmpleado = cajero };
            Guardar(cajero, encargado, libre, empleado);
            using (var ctx = Store.NewContext())
            {
                var usuario = ctx.UsuarioSet.Single(x => x.IDUsuario == ids.Item1);
                // Links the installation's user to the new employee so that user-based lookups
                // reach the employee's position.
                usuario.Empleado = ctx.EmptyEmpleadoSet.Single(x => x.IDCliente == empleado.IDCliente);
                // A fixed assignment makes cajero the employee's default position in the
                // installation's branch.
                ctx.ApplyChanges(new SucursalEmpleadosFijos { IDEmpleado = empleado.IDCliente, IDSucursal = ids.Item3, IDTipoEmpleado = cajero.IDTipoEmpleado });
                ctx.SaveChanges();
            }

            // The employee number and surname find the employee, and the result carries the linked
            // user's name.
            var encontrado = Assert.Single(facade.GetEmpleadosByFilter("4711", null, apellido, null, null, null, null));
            Assert.Equal(facade.CallerUser.NombreUsuario, encontrado.NombreUsuario);
            // Filtering by the encargado type finds nothing, because the employee's type and fixed
            // position are cajero.
            Assert.Empty(facade.GetEmpleadosByFilter(null, null, apellido, null, encargado.IDTipoEmpleado, null, null));
            // Looks up users by employee number, first name and surname and expects the
            // installation's user; the last flag is true.
            Assert.Equal(ids.Item1, Assert.Single(facade.GetUsuariosByFilters(null, "4711", "Ana", apellido, true)).ID);
            var viejo = new Usuario { NombreUsuario = Store.Unique("viejo") };
            Guardar(viejo);
            // The facade deletes this user, and the next two filters differ only in the last flag.
            facade.DeleteObjectByID<Usuario>(viejo.IDUsuario);
            // With the flag true the deleted user is left out, and with false it is still found by
            // name.
            Assert.Empty(facade.GetUsuariosByFilters(null, viejo.NombreUsuario, null, null, true));
            Assert.Equal(viejo.IDUsuario, Assert.Single(facade.GetUsuariosByFilters(null, viejo.NombreUsuario, null, null, false)).ID);
            // Only types marked HabilitadoControlHorario are listed: cajero is in, encargado is
            // out.
            Assert.Contains(facade.GetAllTipoEmpleadosHabilitadosParaControlHorario(), t => t.IDTipoEmpleado == cajero.IDTipoEmpleado);
            Assert.DoesNotContain(facade.GetAllTipoEmpleadosHabilitadosParaControlHorario(), t => t.IDTipoEmpleado == encargado.IDTipoEmpleado);

            // With only the fixed assignment, the current position is the default, cajero.
            Assert.Equal(cajero.IDTipoEmpleado, facade.GetPuestoActualEmpleado(new EntityID<Usuario>(ids.Item1)).IDTipoEmpleado);
            // A variable assignment valid from yesterday to tomorrow covers today, so it takes
            // precedence over the fixed one.
            Guardar(new SucursalEmpleadosVar { IDEmpleado = empleado.IDCliente, IDSucursal = ids.Item3, IDTipoEmpleado = encargado.IDTipoEmpleado, VigenciaDesde = DateTime.Today.AddDays(-1), VigenciaHasta = DateTime.Today.AddDays(1) });
            Assert.Equal(encargado.IDTipoEmpleado, facade.GetPuestoActualEmpleado(new EntityID<Usuario>(ids.Item1)).IDTipoEmpleado);
            // The tuple holds the exception in Item1 (encargado, from the variable assignment) and
            // the default in Item2 (cajero, from the fixed one).
            var puesto = facade.GetPuestoEmpleadoPorDefectoOExcepcionEnSucursal(new EntityID<Empleado>(empleado.IDCliente));
            Assert.Equal(encargado.IDTipoEmpleado, puesto.Item1.IDTipoEmpleado);
            Assert.Equal(cajero.IDTipoEmpleado, puesto.Item2.IDTipoEmpleado);

            // cajero is still referenced by the employee and its assignment, so deleting it throws
            // BusinessException; libre is unused and is deleted.
            Assert.Throws<BusinessException>(() => facade.DeleteTipoEmpleado(cajero));
            facade.DeleteTipoEmpleado(libre);
            Assert.Null(facade.GetEmptyObjectByID<TipoEmpleado>(libre.IDTipoEmpleado));
        }

        [Fact]
        public void ClockInIsActiveUntilTheClockOut()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var sucursal = new EntityID<Sucursal>(ids.Item3);
            var usuario = new EntityID<Usuario>(ids.Item1);
            // An entry with Entrada set and no Salida counts as an active clock-in for this user
            // and branch.
            var entrada = new EntradaSalida { IDUsuario = ids.Item1, IDSucursal = ids.Item3, FechaHora = DateTime.Now, Entrada = "E" };

            facade.SaveEntradaSalida(entrada);
            Assert.Equal(entrada.IDEntradaSalida, Assert.Single(facade.GetEntradasSalidasActivas(sucursal, usuario)).IDEntradaSalida);

            // Tracking starts before Salida is set so the second save updates the saved row rather
            // than adding a new one.
            entrada.StartTracking();
            entrada.Salida = "S";
            facade.SaveEntradaSalida(entrada);
            // Once Salida is set the record leaves the active list but is still in the history
            // from today.
            Assert.Empty(facade.GetEntradasSalidasActivas(sucursal, usuario));
            Assert.Equal("S", Assert.Single(facade.GetEntradasSalidas(sucursal, usuario, DateTime.Today, null)).Salida);
        }

        [Fact]
        public void DashboardWindowIsSavedWithItsGadgetsAndDeletedWithThem()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);

            // The window is created and then saved twice; the listing later finds a single window
            // with the second name, so the second save updates it.
            var ventana = facade.CreateNewGadgetWindow();
            ventana.Nombre = "Ventas";
            facade.SaveUserGadegtWindow(ventana);
            ventana.Nombre = "Ventas del mes";
            facade.SaveUserGadegtWindow(ventana);
            var segunda = facade.CreateNewGadgetWindow();
            // The new window's number is one more than the saved window's; the second window
            // itself is never saved, so it is not listed later.
            Assert.Equal(ventana.Numero + 1, segunda.Numero);
            var gadget = new GadgetUsuario { IDGadgetWindow = ventana.IDGadgetWindowUsuario, Pagina = 1 };
            // The gadget goes on page 1 of the saved window.
            facade.SaveUserGadget(gadget, GadgetType.Cotizaciones);
            // Stores "USD,EUR" as the gadget's settings, which GetUserGadgets returns in Settings.
            facade.SaveGadgetSettings(facade.Empresa, facade.CallerUser, 0, gadget.IDGadgetUsuario, "USD,EUR", GadgetType.Cotizaciones);

            Assert.Equal("Ventas del mes", Assert.Single(facade.GetUserGadegtWindows()).Nombre);
            Assert.Equal("USD,EUR", Assert.Single(facade.GetUserGadgets(GadgetType.Cotizaciones, 1)).Settings);
            // Passing a page filters gadgets by page, so page 2 is empty until the gadget is moved
            // there.
            Assert.Empty(facade.GetUserGadgets(GadgetType.Cotizaciones, 2));
            gadget.Pagina = 2;
            facade.SaveUserGadget(gadget, GadgetType.Cotizaciones);
            // Without a page argument every gadget of the type is listed, now showing page 2.
            Assert.Equal(2, Assert.Single(facade.GetUserGadgets(GadgetType.Cotizaciones)).Pagina);

            // Deleting the window also removes its gadgets, so both listings end up empty.
            facade.DeleteUserGadegtWindow(ventana);
            Assert.Empty(facade.GetUserGadegtWindows());
            Assert.Empty(facade.GetUserGadgets(GadgetType.Cotizaciones));
        }

        [Fact]
        public void RetailCustomerIsSavedFoundAndItsCategoryGivesTheBranchDiscountAndList()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var general = new ListaPrecio { Nombre = Store.Unique("General") };
            var local = new ListaPrecio { Nombre = Store.Unique("Local") };
            // The category's default is a 5 discount with the general list; the nested row below
            // overrides this for the installation's branch with 12 and the local list.
            var categoria = new CategoriaClienteRetail { Habilitado = true, Descuento = 5, ListaPrecio = general };
            categoria.Sucursales.Add(new CategoriaClienteRetailSucursal { IDSucursal = ids.Item3, Descuento = 12, ListaPrecio = local });
            Guardar(categoria);
            var apellido = Store.Unique("Gómez");
            var cliente = new ClienteFinalRetail { Nombre = "Luis", Apellido = apellido, DocumentoIdentidad = "1234567", IDEmpresa = ids.Item2, IDCategoriaCliente = categoria.IDCategoriaClienteRetail };

            // Saving through the facade sets IDSucursalCreacion to the facade's branch, as the
            // assert below checks.
            facade.SaveClienteFinalRetail(cliente);
            // One loyalty record is marked Borrado; the listing below returns only the other, with
            // 30 points.
            Guardar(new FidelizacionCliente { IDClienteRetail = cliente.IDCliente, Puntos = 30 }, new FidelizacionCliente { IDClienteRetail = cliente.IDCliente, Puntos = 9, Borrado = true });

            Assert.Equal(ids.Item3, cliente.IDSucursalCreacion);
            // A partial document number, "123" of "1234567", together with the surname finds the
            // customer.
            Assert.Equal(cliente.IDCliente, Assert.Single(facade.GetClientesRetailByFilters(null, apellido, "123", null, null, null)).ID);
            var leido = facade.GetClienteByID(cliente.IDCliente);
            Assert.Equal(categoria.IDCategoriaClienteRetail, leido.CategoriaCliente.IDCategoriaClienteRetail);
            Assert.Equal(30, Assert.Single(facade.GetFidelizacionesCliente(new EntityID<Cliente>(cliente.IDCliente))).Puntos);

            // A branch from another installation, which has no override row in the category.
            var otra = new EntityID<Sucursal>(Store.Instalacion().Item3);
            // Without a branch the facade's own branch is used, so 12 and the local list apply;
            // for the other branch the defaults 5 and the general list apply.
            Assert.Equal(12, facade.GetDescuentoCategoriaCliente(categoria));
            Assert.Equal(5, facade.GetDescuentoCategoriaCliente(categoria, otra));
            Assert.Equal(local.IDListaPrecio, facade.GetListaPreciosCategoriaCliente(categoria).IDListaPrecio);
            Assert.Equal(general.IDListaPrecio, facade.GetListaPreciosCategoriaCliente(categoria, otra).IDListaPrecio);
            // The change is in memory only; a disabled category gives a discount of 0 even with a
            // branch override.
            categoria.Habilitado = false;
            Assert.Equal(0, facade.GetDescuentoCategoriaCliente(categoria));
        }

        [Fact]
        public void CustomerStatisticsCountSalesAndSubtractReturns()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var cliente = new ClienteFinalRetail { Nombre = "Eva", Apellido = Store.Unique("Ruiz"), IDEmpresa = ids.Item2 };
            facade.SaveClienteFinalRetail(cliente);
            var producto = new Producto { Nombre = "Remera", UnidadMedida = new Unidad { Codigo = Store.Unique("U"), Nombre = Store.Unique("N") }, UnidadGestion = new UnidadGestion { Codigo = "UG", Nombre = "Unidad" } };
            var sku = new SKUEmpresa { SKU = new SKU { Producto = producto }, ProductoEmpresa = new ProductoEmpresa { Producto = producto }, Calidad = new Calidad { Codigo = "C", Nombre = "Primera" } };
            var pos = new POS { Numero = 1, IDSucursal = ids.Item3 };
            // Builds one invoice per call, with its own document type whose cash movement has the
            // given tSigno; all four share the same POS and SKU objects.
            Func<int, decimal, double, bool, Factura> factura = (signo, total, cantidad, suspendida) =>
            {
                var f = new Factura { IDEmpresa = ids.Item2, IDSucursal = ids.Item3, POS = pos, IDCliente = cliente.IDCliente, FechaDocumento = DateTime.Today, TotalFinalIVAIncl = total, Suspendida = suspendida,
                    TipoDocumento = new TipoDocumento { Nombre = "Doc", TipoMovimientoCaja = new TipoMovimientoCaja { Codigo = Store.Unique("M"), tSigno = signo } } };
                f.Lineas.Add(new FacturaLinea { SKUEmpresa = sku, Cantidad = cantidad });
                return f;
            };
            // Sales (tSigno 0) of 300 with 3 units and 100 with 1 unit, a return (tSigno 1) of 50
            // with 1 unit, and a suspended sale of 999 with 9 units.
            Guardar(factura(0, 300, 3, false), factura(0, 100, 1, false), factura(1, 50, 1, false), factura(0, 999, 9, true));

            var estadistica = facade.GetEstadisticaCliente(cliente);

            // Only the two non-suspended sales count as invoices; the suspended one adds nothing
            // to any total.
            Assert.Equal(2, estadistica.TotalFacutras);
            // Units sold are 3 + 1 = 4 and returned units are 1; the net amount is 300 + 100 - 50
            // = 350.
            Assert.Equal(4, estadistica.TotalArtVentas);
            Assert.Equal(1, estadistica.TotalArtDevoluciones);
            Assert.Equal(350, estadistica.TotalImporteNeto);
        }

        [Fact]
        public void FacebookFanDateAndPictureAreAddedToTheCustomer()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var pagina = Store.Unique("pagina");
            var usuario = Store.Unique("fb");
            var token = Store.Unique("tk");
            // ConexionDatos holds the user token and page id as comma-separated KEY=value pairs.
            var sistema = new SistemaExterno { Nombre = "Facebook", Implementacion = "Facebook", ConexionDatos = "USR_TK=" + token + ",PAGE_ID=" + pagina };
            Guardar(sistema);
            // Builds the user object with name, picture and one like of the configured page, and
            // the page object with its like count and picture.
            var pic = new JsonObject();
            pic["url"] = "http://graph.example/" + usuario + ".jpg";
            var picture = new JsonObject();
            picture["data"] = pic;
            var like = new JsonObject();
            like["id"] = pagina;
            like["created_time"] = "2024-03-05T10:00:00";
            var fb = new JsonObject();
            fb["id"] = usuario; fb["name"] = "Ana Fan"; fb["picture"] = picture; fb["likes"] = new JsonArray { like };
            var page = new JsonObject();
            page["id"] = pagina; page["likes"] = 1234; page["picture"] = "http://graph.example/" + pagina + ".jpg";
            // The user, the page and the token mapping to the page are placed in FacebookClient's
            // static Objetos and Tokens maps, keyed by id and by token, which the facade calls
            // below read.
            FacebookClient.Objetos[usuario] = fb;
            FacebookClient.Objetos[pagina] = page;
            FacebookClient.Tokens[token] = pagina;
            var cliente = new ClienteFinalRetail { Nombre = "Ana", IDEmpresa = ids.Item2 };
            // Links the customer to the external system through the user's external identifier.
            cliente.CuentasSistExterno.Add(new CuentaCliente { IdentificadorExterno = usuario, IDSistemaExterno = sistema.IDSistemaExterno });
            facade.SaveClienteFinalRetail(cliente);

            Assert.Contains(facade.GetSistemasExternos(), s => s.ConexionDatos != null && s.ConexionDatos.Contains(token));
            var cuentas = facade.GetSistemasExternosCliente(new EntityID<ClienteFinalRetail>(cliente.IDCliente));
            var datos = facade.GetFacebookUser(usuario);
            // Item1 is the user's name and Item3 the time the user liked the configured page,
            // parsed from created_time.
            Assert.Equal("Ana Fan", datos.Item1);
            Assert.Equal(new DateTime(2024, 3, 5, 10, 0, 0), datos.Item3);
            // Page info pairs the page's like count with its picture as a Uri.
            Assert.Equal(Tuple.Create(1234, new Uri("http://graph.example/" + pagina + ".jpg")), facade.GetPageInfo(usuario));

            // Loading twice still leaves a single "page_fan" property, so a repeated load does not
            // add a duplicate.
            facade.LoadClienteSistemasExternosProperties(cliente, cuentas);
            facade.LoadClienteSistemasExternosProperties(cliente, cuentas);
            Assert.Equal("page_fan", Assert.Single(cliente.PropiedadesExternas).Propiedad);
            // An account whose identifier is not in the map makes the load throw
            // BusinessException.
            Assert.Throws<BusinessException>(() => facade.LoadClienteSistemasExternosProperties(cliente, new List<CuentaCliente> { new CuentaCliente { IdentificadorExterno = "nadie" } }));
        }

        [Fact]
        public void BranchIsReadSearchedAndItsCurrentObjectivesListed()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var descripcion = Store.Unique("Ventas");
            // Objective A is current (ten days back to twenty ahead); B ended a month ago and must
            // not be listed.
            Guardar(new ObjetivoSucursal { IDSucursal = ids.Item3, Codigo = "A", Descripcion = descripcion, ObjetivoMonto = 3000, ObjetivoUnidades = 30, CantidadDiasVenta = 30, VigenciaDesde = DateTime.Today.AddDays(-10), VigenciaHasta = DateTime.Today.AddDays(20) },
                new ObjetivoSucursal { IDSucursal = ids.Item3, Codigo = "B", Descripcion = descripcion, ObjetivoMonto = 1, VigenciaDesde = DateTime.Today.AddMonths(-2), VigenciaHasta = DateTime.Today.AddMonths(-1) });

            using (var qHelper = new QueryHelper())
                Assert.Equal(ids.Item2, facade.GetSucursal(ids.Item3, qHelper).Empresa.IDEmpresa);
            // The search by code "S1" and the name fragment "Sucur" is expected to return only the
            // installation's branch.
            Assert.Equal(ids.Item3, Assert.Single(facade.SearchSucursales("S1", "Sucur", null, null, false, false)).ID);
            Assert.Equal(ids.Item3, Assert.Single(facade.GetSucursalesByFilters(new EntityID<Sucursal>(ids.Item3), null, null, false)).ID);
            // With the flag true the daily target is computed: 3000 over 30 sale days gives 100.
            var objetivo = Assert.Single(facade.GetObjetivosActualesSucursal(new EntityID<Sucursal>(ids.Item3), true));
            Assert.Equal(100m, objetivo.ObjetivoDiarioMonto);
            // With the flag false ObjetivoDiarioMonto stays null.
            Assert.Null(Assert.Single(facade.GetObjetivosActualesSucursal(new EntityID<Sucursal>(ids.Item3), false)).ObjetivoDiarioMonto);
            // Both objectives share one description, yet it appears only once among the names.
            Assert.Single(facade.GetNombresObjetivos(), descripcion);
        }

        [Fact]
        public void ImageIsSavedReadAndDeletedOnlyWhenUnused()
        {
            var ids = Store.Instalacion();
            var facade = Facade(ids);
            var nombre = Store.Unique("Logo");
            var img = new ImagenSelectionData { Nombre = nombre, Img = new byte[] { 1, 2, 3, 4 }, Thumbnail = new byte[] { 1 } };

            // After the first save the same object is changed and saved again.
            facade.SaveImagen(img);
            img.Img = new byte[] { 9 };
            img.Thumbnail = new byte[] { 8 };
            img.Descripcion = "igual tamaño";
            facade.SaveImagen(img);

            // A second image in another category whose name starts with the first one's name.
            facade.SaveImagen(new ImagenSelectionData { Categoria = (CategoriaImagen)1, Nombre = nombre + " Costa", Img = new byte[] { 5 }, Thumbnail = new byte[] { 5 } });
            // The category filters the name search, so each category returns only its own image.
            Assert.Equal("igual tamaño", Assert.Single(facade.GetImagenesByNombre(default(CategoriaImagen), nombre)).Descripcion);
            Assert.Equal(nombre + " Costa", Assert.Single(facade.GetImagenesByNombre((CategoriaImagen)1, nombre)).Nombre);
            // The second save kept the original full-size bytes but replaced the thumbnail and the
            // description.
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, facade.GetFullSizeImage(img.ID));
            Assert.Equal(new byte[] { 8 }, facade.GetThumbnailImage(img.ID));
            var imagen = new EntityID<Imagen>(img.ID);
            // CheckDeleteImagen returns null while nothing uses the image.
            Assert.Null(facade.CheckDeleteImagen(imagen));
            using (var ctx = Store.NewContext())
            {
                // Pointing the branch at the image makes CheckDeleteImagen return a non-null
                // result; the reference is cleared before deleting.
                ctx.SucursalSet.Single(x => x.IDSucursal == ids.Item3).IDImagen = img.ID;
                ctx.SaveChanges();
            }
            Assert.NotNull(facade.CheckDeleteImagen(imagen));
            using (var ctx = Store.NewContext())
            {
                ctx.SucursalSet.Single(x => x.IDSucursal == ids.Item3).IDImagen = null;
                ctx.SaveChanges();
            }
            facade.DeleteImagen(imagen);
            Assert.Null(facade.GetFullSizeImage(img.ID));
            // After deletion the image has no data, and checking it again throws
            // EntityNotFoundException.
            Assert.Throws<EntityNotFoundException>(() => facade.CheckDeleteImagen(imagen));
        }

        [Fact]
        public void SavedQueriesAreListedByRoleAndKeepTheirViews()
        {
            var ids = Store.Instalacion();
            var otra = Store.Instalacion();
            var rol = new Rol();
            var abierta = new ConsultaSQL { Query = "SELECT 1 -- " + Store.Unique("abierta") };
            var restringida = new ConsultaSQL { Query = "SELECT 2 -- " + Store.Unique("rol") };
            // Only the restricted query has an authorized role; the open one has none.
            restringida.RolesAutorizados.Add(rol);
            Guardar(abierta, restringida);
            // The role is granted to the first user on the installation's branch.
            Guardar(new PermisoSeguridad { IDUsuario = ids.Item1, IDRol = rol.IDRol, tEntidad = (int)Entidad.Sucursal, IDEntidad = ids.Item3 });
            var facade = Facade(ids);

            // The role holder sees the restricted query; a user without the role sees the open
            // query and not the restricted one.
            Assert.Contains(facade.GetAllConsultasSQLHabilitadasUsuario(), c => c.IDConsultaSQL == restringida.IDConsultaSQL);
            var ajenas = Facade(otra).GetAllConsultasSQLHabilitadasUsuario();
            Assert.Contains(ajenas, c => c.IDConsultaSQL == abierta.IDConsultaSQL);
            Assert.DoesNotContain(ajenas, c => c.IDConsultaSQL == restringida.IDConsultaSQL);

            // A null view creates a new one; passing the returned view saves over it, so the query
            // ends up with a single renamed view.
            var vista = facade.SaveConsultaSQLView(abierta, null, "<layout/>", "Vista", default(TipoViewConsultaSQL));
            facade.SaveConsultaSQLView(abierta, vista, "<layout2/>", "Renombrada", default(TipoViewConsultaSQL));
            Assert.Equal("Renombrada", facade.GetEmptyObjectByID<ConsultaSQL>(abierta.IDConsultaSQL, null, true, x => x.Views).Views.Single().Nombre);
            // Deleting by view id removes only that view.
            facade.DeleteConsultaSQLView(vista.GetEntityID());
            Assert.Null(facade.GetEmptyObjectByID<ConsultaSQLView>(vista.IDConsultaSQLView));
            var segunda = facade.SaveConsultaSQLView(abierta, null, "<layout/>", "Otra", default(TipoViewConsultaSQL));
            // Deleting through the query removes the query and its views: the second view is gone
            // as well.
            facade.DeleteConsultaSQLView(abierta);
            facade.DeleteConsultaSQLView(restringida);
            Assert.Null(facade.GetEmptyObjectByID<ConsultaSQL>(abierta.IDConsultaSQL));
            Assert.Null(facade.GetEmptyObjectByID<ConsultaSQLView>(segunda.IDConsultaSQLView));
            Assert.Null(facade.GetEmptyObjectByID<ConsultaSQL>(restringida.IDConsultaSQL));
        }
    }
}

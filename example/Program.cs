using System;
using System.Linq;
using MileLio.Common.BL;
using MileLio.Commons.Properties;
using MileLio.Entities;
using MileLio.Server.BL;

namespace MileLio.Example
{
    /// <summary>
    /// Starts the library as a host program would: the store that stands in for SQL Server (Effort,
    /// registered in App.config), the first records of an installation, then the library's own entry
    /// points on them.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            long idUsuario, idEmpresa, idSucursal;
            using (var ctx = new MileLioEntities(PropertiesManager.GetConnectionString()))
            {
                ctx.CreateDatabase();

                // The first user records itself as its creator.
                var admin = new Usuario { NombreUsuario = "admin", Password = "admin" };
                ctx.CallerUser = admin;
                ctx.ApplyChanges(admin);
                ctx.SaveChanges();
                admin.AcceptChanges();
                idUsuario = admin.IDUsuario;

                var grupo = new GrupoComercial { Nombre = "Grupo Sur" };
                var empresa = new Empresa { Codigo = "TS", Nombre = "Tiendas del Sur", GrupoComercial = grupo };
                var sucursal = new Sucursal { Codigo = "CEN", Nombre = "Centro" };
                empresa.Sucursales.Add(sucursal);
                ctx.ApplyChanges(empresa);
                ctx.SaveChanges();
                idEmpresa = empresa.IDEmpresa;
                idSucursal = sucursal.IDSucursal;
            }

            using (var ctx = new MileLioEntities(PropertiesManager.GetConnectionString()))
            {
                var usuario = ctx.UsuarioSet.First(u => u.IDUsuario == idUsuario);
                var empresa = ctx.EmpresaSet.First(e => e.IDEmpresa == idEmpresa);
                var sucursal = ctx.SucursalSet.First(s => s.IDSucursal == idSucursal);
                Console.WriteLine("Usuario {0}: {1} (creado {2:yyyy-MM-dd})", usuario.IDUsuario, usuario, usuario.FechaCreacion);
                Console.WriteLine("Empresa {0}: {1}, grupo {2}", empresa.IDEmpresa, empresa, empresa.GrupoComercial);
                Console.WriteLine("Sucursal {0}: {1} de {2}", sucursal.IDSucursal, sucursal, sucursal.Empresa);
            }

            // The library's main entry point, opened for the stored user, company and branch.
            string mensaje;
            Console.WriteLine("Conexión: {0}", CommonFacade.TryConnectionString(PropertiesManager.GetConnectionString(), out mensaje));
            var facade = new CommonFacade(idUsuario, idEmpresa, idSucursal);
            Console.WriteLine("CommonFacade de {0} en {1} / {2}", facade.CallerUser, facade.Empresa, facade.Sucursal);
            Console.WriteLine("Empresas: {0}", string.Join(", ", CommonFacade.GetAllEmpresas()));

            // The server's dashboard facade: a sales summary for the last month in the local currency.
            var moneda = new Moneda { Codigo = "UYU", Nombre = "Pesos", Simbolo = "$" };
            using (var ctx = new MileLioEntities(PropertiesManager.GetConnectionString()))
            {
                ctx.CallerUser = facade.CallerUser;
                ctx.ApplyChanges(moneda);
                ctx.SaveChanges();
            }
            var gadgets = new GadgetServerFacade(facade.CallerUser, facade.Empresa, facade.Sucursal);
            Console.WriteLine("Resumen de ventas del último mes: {0} filas", gadgets.GetResumenVentas(DateTime.Today.AddMonths(-1), DateTime.Today, moneda).Count);
            return 0;
        }
    }
}

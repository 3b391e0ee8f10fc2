using System;
using MileLio.Commons.Properties;
using MileLio.Entities;

// The tests share one Effort store; run them one at a time so their transactions never wait on each other.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MileLio.Tests
{
    /// <summary>
    /// The Effort store the tests run on: the configured connection (App.config), created once per process.
    /// </summary>
    public static class Store
    {
        private static readonly object Lock = new object();
        private static bool _created;

        public static MileLioEntities NewContext(Usuario caller = null)
        {
            lock (Lock)
            {
                var ctx = new MileLioEntities(PropertiesManager.GetConnectionString());
                if (!_created)
                {
                    ctx.CreateDatabase();
                    _created = true;
                }
                ctx.CallerUser = caller ?? new Usuario { IDUsuario = 99 };
                return ctx;
            }
        }

        /// <summary>
        /// A user, a company with its branch and their business group, stored as an installation stores them;
        /// returns their ids.
        /// </summary>
        public static Tuple<long, long, long> Instalacion(string password = "clave")
        {
            var usuario = new Usuario { NombreUsuario = Unique("u"), Password = password };
            var empresa = new Empresa { Codigo = Unique("E"), Nombre = "Empresa", GrupoComercial = new GrupoComercial { Nombre = "Grupo" } };
            var sucursal = new Sucursal { Codigo = "S1", Nombre = "Sucursal" };
            empresa.Sucursales.Add(sucursal);
            using (var ctx = NewContext())
            {
                ctx.ApplyChanges(usuario);
                ctx.ApplyChanges(empresa);
                ctx.SaveChanges();
            }
            return Tuple.Create(usuario.IDUsuario, empresa.IDEmpresa, sucursal.IDSucursal);
        }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}

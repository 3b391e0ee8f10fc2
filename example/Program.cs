using System;
using System.Linq;
using MileLio.Commons.Properties;
using MileLio.Entities;

namespace MileLio.Example
{
    /// <summary>
    /// Starts the library as a host program would: the store that stands in for SQL Server, the first
    /// records of an installation, then the library's own entry points on them.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            Effort.Provider.EffortProviderConfiguration.RegisterProvider();
            using (var ctx = new MileLioEntities(PropertiesManager.GetConnectionString()))
            {
                ctx.CreateDatabase();
                var unidad = new Unidad { Codigo = "KG", Nombre = "Kilo" };
                ctx.CallerUser = new Usuario { IDUsuario = 1 };
                ctx.ApplyChanges(unidad);
                ctx.SaveChanges();
                Console.WriteLine("Unidad {0}: {1}", unidad.IDUnidad, ctx.CreateObjectSet<Unidad>().Count());
            }
            return 0;
        }
    }
}

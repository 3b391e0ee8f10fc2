using System;
using MileLio.Commons.Properties;
using MileLio.Entities;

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

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}

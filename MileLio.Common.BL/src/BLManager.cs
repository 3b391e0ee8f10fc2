using System;
using System.Collections;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Base de los managers: el contexto sobre el que trabajan y quién llama (usuario, empresa y sucursal).
    /// </summary>
    public abstract class BLManager
    {
        protected MileLioEntities Context { get; private set; }
        protected Usuario CallerUser { get; private set; }
        protected Empresa Empresa { get; private set; }
        protected Sucursal Sucursal { get; private set; }

        protected BLManager(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
        {
            Context = context;
            CallerUser = callerUser;
            Empresa = empresa;
            Sucursal = sucursal;

            // Un contexto vacío (sin quien llama) recibe los datos del manager, que los datos de auditoría necesitan al guardar.
            if (context != null)
            {
                if (context.CallerUser == null) context.CallerUser = callerUser;
                if (context.Empresa == null) context.Empresa = empresa;
                if (context.Sucursal == null) context.Sucursal = sucursal;
            }
        }

        /// <summary>
        /// Recorre la consulta o colección para que sus entidades queden cargadas en el contexto (eager loading).
        /// </summary>
        /// <param name="permitirNull">Si es true, una colección null no es un error.</param>
        protected void ToList(IEnumerable source, bool permitirNull = false)
        {
            if (source == null)
            {
                if (permitirNull) return;
                throw new ArgumentNullException("source");
            }
            foreach (var item in source) { }
        }
    }
}

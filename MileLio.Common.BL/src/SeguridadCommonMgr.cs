/*
 * Looks up users by credentials, changes the calling user's password, name and photo, lists
 * authorizations and entry/exit records under optional filters, and works out which employee type
 * applies to an employee in a branch. Each list method starts from a full entity set and adds one
 * Where per supplied argument, so a null argument widens the result. Both puesto lookups follow
 * one rule: an exception row (SucursalEmpleadosVar) whose validity range covers the date takes
 * precedence over the fixed assignment (SucursalEmpleadosFijos).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    /// <summary>
    /// Usuarios, autorizaciones, entradas/salidas y puesto de los empleados en las sucursales.
    /// </summary>
    public partial class SeguridadCommonMgr : BLManager
    {
        public SeguridadCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        {
        }

        #region Usuario

        /// <summary>
        /// Returns the first user whose stored NombreUsuario and Password both equal the arguments
        /// exactly, or null when none does.
        /// </summary>
        public Usuario GetUsuario(string username, string password)
        {
            return Context.EmptyUsuarioSet.Where(x => x.NombreUsuario == username && x.Password == password).FirstOrDefault();
        }

        /// <summary>
        /// Cambia la clave del usuario que llama si la anterior coincide (quien llama guarda).
        /// </summary>
        public void CambiarClaveUsr(string oldPassword, string newPassword)
        {
            // First throws InvalidOperationException if the caller's IDUsuario is not in the set;
            // the old password is compared with the stored value as is.
            var usuario = Context.EmptyUsuarioSet.Where(x => x.IDUsuario == CallerUser.IDUsuario).First();
            if (usuario.Password != oldPassword)
                throw new BusinessException("La clave actual no es correcta.");
            usuario.Password = newPassword;
        }

        /// <summary>
        /// Cambia el nombre y la foto del usuario que llama (quien llama guarda). Devuelve la foto anterior,
        /// para borrarla, o null si no cambió.
        /// </summary>
        public Imagen CambiarUsuarioYFoto(string username, Imagen imagen)
        {
            // Foto is eagerly loaded so the current photo can be compared with the new one and
            // returned.
            var usuario = Context.EmptyUsuarioSet.Include("Foto").Where(x => x.IDUsuario == CallerUser.IDUsuario).First();
            // The name is assigned before the photo check, so it changes even when the method
            // returns null.
            usuario.NombreUsuario = username;
            var anterior = usuario.Foto;
            // Null is returned both when no image is given and when the new image has the current
            // IDImagen; e.g. current 7 and new 7 keeps the photo and returns null, while current 7
            // and new 9 swaps it and returns image 7.
            if (imagen == null || (anterior != null && anterior.IDImagen == imagen.IDImagen))
                return null;
            usuario.Foto = imagen;
            return anterior;
        }

        #endregion

        #region Autorizaciones y entradas/salidas

        /// <summary>
        /// Each supplied argument adds one condition; both date bounds are inclusive and compared
        /// with the full Fecha value.
        /// </summary>
        public List<AutorizacionSelectionData> GetAutorizaciones(DateTime? fechaDesde, DateTime? fechaHasta, long? idUsuarioAutorizaAccion, long? idUsuarioAutorizaSistema)
        {
            IQueryable<Autorizacion> q = Context.CreateObjectSet<Autorizacion>();
            if (fechaDesde.HasValue) q = q.Where(x => x.Fecha >= fechaDesde.Value);
            if (fechaHasta.HasValue) q = q.Where(x => x.Fecha <= fechaHasta.Value);
            if (idUsuarioAutorizaAccion.HasValue) q = q.Where(x => x.IDUsuarioAutorizaAccion == idUsuarioAutorizaAccion.Value);
            if (idUsuarioAutorizaSistema.HasValue) q = q.Where(x => x.IDUsuarioAutorizaSistema == idUsuarioAutorizaSistema.Value);

            // Inner joins on both user IDs, so an authorization is listed only if both its users
            // exist; rows come newest first, and the anonymous projection is materialized with
            // ToList before AutorizacionSelectionData is built in memory.
            return (from a in q
                    join ua in Context.EmptyUsuarioSet on a.IDUsuarioAutorizaAccion equals ua.IDUsuario
                    join us in Context.EmptyUsuarioSet on a.IDUsuarioAutorizaSistema equals us.IDUsuario
                    orderby a.Fecha descending
                    select new { a, Accion = ua.NombreUsuario, Sistema = us.NombreUsuario }).ToList()
                .Select(x => new AutorizacionSelectionData
                {
                    ID = x.a.IDAutorizacion,
                    Entity = x.a.Entidad,
                    EntityID = x.a.IDEntidad,
                    Fecha = x.a.Fecha,
                    UsuarioAutorizaAccion = x.Accion,
                    UsuarioAutorizaSistema = x.Sistema,
                    TextoAutorizacion = x.a.TextoAutorizacion,
                    TextoAutorizacionUsuario = x.a.TextoAutorizacionUsuario
                }).ToList();
        }

        /// <summary>
        /// Registros de entrada/salida; soloActivas: los de entrada que aún no tienen salida.
        /// </summary>
        public List<EntradaSalida> GetEntradasSalidas(EntityID<Sucursal> sucursal, EntityID<Usuario> usuario, DateTime? fechaDesde, DateTime? fechaHasta, bool soloActivas)
        {
            // Same optional-filter pattern: a null sucursal or usuario leaves that dimension
            // unfiltered, date bounds are inclusive, and results come in ascending FechaHora.
            var q = Context.EmptyEntradaSalidaSet.AsQueryable();
            if (sucursal != null) q = q.Where(x => x.IDSucursal == sucursal.ID);
            if (usuario != null) q = q.Where(x => x.IDUsuario == usuario.ID);
            if (fechaDesde.HasValue) q = q.Where(x => x.FechaHora >= fechaDesde.Value);
            if (fechaHasta.HasValue) q = q.Where(x => x.FechaHora <= fechaHasta.Value);
            if (soloActivas) q = q.Where(x => x.Entrada != null && x.Salida == null);
            return q.OrderBy(x => x.FechaHora).ToList();
        }

        #endregion

        #region Puesto del empleado

        /// <summary>
        /// La excepción vigente hoy (Item1) y el puesto por defecto (Item2) del empleado en la sucursal.
        /// </summary>
        public Tuple<SucursalEmpleadosVar, SucursalEmpleadosFijos> GetPuestoEmpleadoPorDefectoOExcepcionEnSucursal(EntityID<Empleado> empleadoID, Sucursal sucursalOverride = null)
        {
            // The override wins over the manager's own Sucursal; with neither,
            // ArgumentNullException is thrown.
            var sucursal = sucursalOverride ?? Sucursal;
            if (sucursal == null) throw new ArgumentNullException("sucursal");
            // DateTime.Today is today's date at midnight, used for both ends of the validity
            // check.
            var hoy = DateTime.Today;

            // Item1 is null when no exception covers today; an open VigenciaHasta (null) counts as
            // still valid.
            var excepcion = Context.EmptySucursalEmpleadosVarSet
                .Where(x => x.IDEmpleado == empleadoID.ID && x.IDSucursal == sucursal.IDSucursal && x.VigenciaDesde <= hoy && (x.VigenciaHasta == null || x.VigenciaHasta >= hoy))
                .FirstOrDefault();
            // The fixed assignment is read whether or not an exception was found, so the caller
            // receives both and chooses.
            var porDefecto = Context.EmptySucursalEmpleadosFijosSet
                .Where(x => x.IDEmpleado == empleadoID.ID && x.IDSucursal == sucursal.IDSucursal)
                .FirstOrDefault();
            return Tuple.Create(excepcion, porDefecto);
        }

        /// <summary>
        /// El tipo de empleado del usuario en la sucursal a la fecha: el de la excepción vigente, o el de su puesto por defecto.
        /// </summary>
        public TipoEmpleado GetPuestoEmpleado(EntityID<Usuario> idUsuario, EntityID<Sucursal> idSucursal, DateTime fecha)
        {
            // The cast to long? makes FirstOrDefault yield null when no employee is linked to the
            // user, instead of 0; the employee key comes from IDCliente and is compared with
            // IDEmpleado below.
            var idEmpleado = Context.EmptyEmpleadoSet.Where(x => x.User.IDUsuario == idUsuario.ID).Select(x => (long?)x.IDCliente).FirstOrDefault();
            if (idEmpleado == null) return null;

            // If no exception covers fecha, the ?? falls back to the fixed assignment's type; e.g.
            // an exception valid from the 1st with no end wins for fecha on the 10th.
            var idTipo = Context.EmptySucursalEmpleadosVarSet
                .Where(x => x.IDEmpleado == idEmpleado && x.IDSucursal == idSucursal.ID && x.VigenciaDesde <= fecha && (x.VigenciaHasta == null || x.VigenciaHasta >= fecha))
                .Select(x => (long?)x.IDTipoEmpleado).FirstOrDefault()
                ?? Context.EmptySucursalEmpleadosFijosSet
                .Where(x => x.IDEmpleado == idEmpleado && x.IDSucursal == idSucursal.ID)
                .Select(x => (long?)x.IDTipoEmpleado).FirstOrDefault();
            // Null when neither kind of assignment exists; otherwise the TipoEmpleado row for the
            // chosen ID.
            return idTipo == null ? null : Context.EmptyTipoEmpleadoSet.Where(x => x.IDTipoEmpleado == idTipo).FirstOrDefault();
        }

        #endregion
    }
}

/*
 * Reads and changes notifications for the manager's current branch and caller user. Inbox and
 * outbox queries start from the notifications addressed to or sent from the branch. They share the
 * assignment, date and closed-state filters of FiltrarNotificaciones, and end in ToSelectionData,
 * which orders newest first and keeps the last N. Each state-changing operation loads a
 * notification with its Acciones through GetNotificacion and checks the current state. It then
 * goes through RegistrarAccion, which sets the new state and closing date, appends an action
 * record and hands the entity to Context.ApplyChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr
    {
        /// <summary>
        /// Notificaciones dirigidas a la sucursal actual, de la más nueva a la más vieja.
        /// </summary>
        /// <param name="soloNuevas">Solo las que nadie tomó todavía (para contar las nuevas).</param>
        private List<NotificacionSelectionData> GetNotificacionesInboxQuery(NotificationFilterType filterType, DateTime? fechaDesde,
            DateTime? fechaHasta, bool mostrarCerradas, int? lastNNotificaciones, bool soloNuevas)
        {
            // The inbox is keyed on the destination branch, while the outbox below uses the origin
            // branch.
            IQueryable<Notificacion> query = Context.NotificacionSet.Where(x => x.IDSucursalDestino == Sucursal.IDSucursal);
            // The state column tEstado is an int, so the enum value is cast once outside the query
            // and compared as a number.
            int nueva = (int)EstadoNotificacion.Nueva;
            // With soloNuevas only untaken notifications remain, and the other filters still apply
            // on top of that.
            if (soloNuevas) query = query.Where(x => x.tEstado == nueva);
            return ToSelectionData(FiltrarNotificaciones(query, filterType, fechaDesde, fechaHasta, mostrarCerradas), lastNNotificaciones);
        }

        /// <summary>
        /// Notificaciones enviadas desde la sucursal actual.
        /// </summary>
        public List<NotificacionSelectionData> GetNotificacionesOutbox(NotificationFilterType filterType, DateTime? fechaDesde, DateTime? fechaHasta)
        {
            IQueryable<Notificacion> query = Context.NotificacionSet.Where(x => x.IDSucursalOrigen == Sucursal.IDSucursal);
            // The outbox always includes closed notifications and has no count limit.
            return ToSelectionData(FiltrarNotificaciones(query, filterType, fechaDesde, fechaHasta, true), null);
        }

        /// <summary>
        /// Each condition narrows the same IQueryable, so they all combine with AND and run as one
        /// database query.
        /// </summary>
        private IQueryable<Notificacion> FiltrarNotificaciones(IQueryable<Notificacion> query, NotificationFilterType filterType,
            DateTime? fechaDesde, DateTime? fechaHasta, bool mostrarCerradas)
        {
            // The caller's id is copied into a local so the expression compares against a plain
            // value.
            long idUsuario = CallerUser.IDUsuario;
            // ALL matches no case and leaves the query unfiltered by assignment; SIN_ASIGNAR, for
            // example, keeps only rows whose IDUsuarioAsignado is null.
            switch (filterType)
            {
                case NotificationFilterType.ASIGNADAS_A_MI:
                    query = query.Where(x => x.IDUsuarioAsignado == idUsuario);
                    break;
                case NotificationFilterType.SIN_ASIGNAR:
                    query = query.Where(x => x.IDUsuarioAsignado == null);
                    break;
            }
            // Both date bounds are inclusive, and either can be omitted to leave that side open.
            if (fechaDesde.HasValue) query = query.Where(x => x.FechaNotificacion >= fechaDesde.Value);
            if (fechaHasta.HasValue) query = query.Where(x => x.FechaNotificacion <= fechaHasta.Value);
            int cerrada = (int)EstadoNotificacion.Cerrada;
            // Hiding closed notifications keeps every other state, including Reabierta.
            if (!mostrarCerradas) query = query.Where(x => x.tEstado != cerrada);
            return query;
        }

        private static List<NotificacionSelectionData> ToSelectionData(IQueryable<Notificacion> query, int? lastN)
        {
            // Sorting happens before Take so that lastN keeps the newest rows: lastN 10 on 25
            // matches returns the 10 latest.
            query = query.OrderByDescending(x => x.FechaNotificacion);
            if (lastN.HasValue) query = query.Take(lastN.Value);
            // ToList runs the query first, so CreateSelectionDataFromNotificacion is applied in
            // memory to each loaded row.
            return query.ToList().Select(CreateSelectionDataFromNotificacion).ToList();
        }

        private Notificacion GetNotificacion(long idNotificacion)
        {
            // Acciones are loaded with the notification because RegistrarAccion appends to that
            // collection. A missing id becomes EntityNotFoundException instead of null.
            Notificacion n = Context.NotificacionSet.Include("Acciones").FirstOrDefault(x => x.IDNotificacion == idNotificacion);
            if (n == null) throw new EntityNotFoundException(typeof(Notificacion), idNotificacion);
            return n;
        }

        /// <summary>
        /// Cambia el estado de la notificación y deja constancia de la acción (quién, cuándo y por qué).
        /// </summary>
        private Notificacion RegistrarAccion(Notificacion n, TipoAccionNotificacion tipoAccion, EstadoNotificacion nuevoEstado, string comentarios)
        {
            // StartTracking is called here so that the state, the closing date and the new action
            // are all recorded as changes, whoever called this method.
            n.StartTracking();
            n.EstadoNotificacion = nuevoEstado;
            // Any state other than Cerrada clears FechaCerrado, so reopening removes the closing
            // date. Passing the current state of an already closed notification stamps
            // FechaCerrado with the current time again.
            if (nuevoEstado == EstadoNotificacion.Cerrada) n.FechaCerrado = DateTime.Now;
            else n.FechaCerrado = null;
            // The action records the caller as its author and whether it closed the notification.
            n.Acciones.Add(new NotificacionAccion
            {
                TipoAccion = tipoAccion,
                IDUsuario = CallerUser.IDUsuario,
                Comentarios = comentarios,
                CerrarNotificacion = nuevoEstado == EstadoNotificacion.Cerrada
            });
            Context.ApplyChanges(n);
            return n;
        }

        /// <summary>
        /// El usuario que llama toma la notificación: queda asignada a él.
        /// </summary>
        public Notificacion TomarNotificacion(long idNotificacion)
        {
            // Taking is allowed from any state but Cerrada, and it reassigns the notification to
            // the caller even if another user already had it.
            Notificacion n = GetNotificacion(idNotificacion);
            if (n.EstadoNotificacion == EstadoNotificacion.Cerrada) throw new BusinessException("La notificación está cerrada");
            n.StartTracking();
            n.IDUsuarioAsignado = CallerUser.IDUsuario;
            return RegistrarAccion(n, TipoAccionNotificacion.Tomar, EstadoNotificacion.Tomada, null);
        }

        public Notificacion CerrarNotificacion(long idNotificacion, string comentarios)
        {
            Notificacion n = GetNotificacion(idNotificacion);
            // Closing twice is rejected, so an open notification gets one Cerrar action per close.
            if (n.EstadoNotificacion == EstadoNotificacion.Cerrada) throw new BusinessException("La notificación ya está cerrada");
            return RegistrarAccion(n, TipoAccionNotificacion.Cerrar, EstadoNotificacion.Cerrada, comentarios);
        }

        public Notificacion ReabrirNotificacion(long idNotificacion, string comentarios)
        {
            Notificacion n = GetNotificacion(idNotificacion);
            // Only closed notifications can be reopened, and they move to Reabierta rather than
            // back to Nueva or Tomada.
            if (n.EstadoNotificacion != EstadoNotificacion.Cerrada) throw new BusinessException("La notificación no está cerrada");
            return RegistrarAccion(n, TipoAccionNotificacion.Reabrir, EstadoNotificacion.Reabierta, comentarios);
        }

        /// <summary>
        /// Asigna la notificación a otro usuario, o a ninguno (idUsuario null); el estado no cambia.
        /// </summary>
        public Notificacion NotificationUsuarioAsignadoChanged(long idNotification, long? idUsuario, string comentarios)
        {
            Notificacion n = GetNotificacion(idNotification);
            n.StartTracking();
            n.IDUsuarioAsignado = idUsuario;
            // The current state is passed through unchanged, so the action is logged without a
            // state transition. A null idUsuario leaves the notification unassigned.
            return RegistrarAccion(n, TipoAccionNotificacion.CambioUsuarioAsignado, n.EstadoNotificacion, comentarios);
        }

        /// <summary>
        /// Cierra las notificaciones abiertas por la apertura o el cierre de caja con diferencias del arqueo.
        /// </summary>
        public void CerrarNotificacionAperturaCierreCajaconDiferencias(ArqueoCaja arqueo, string comentarios)
        {
            long idArqueo = arqueo.IDArqueoCaja;
            int entidad = (int)EntidadNotificacion.ArqueoCaja, cerrada = (int)EstadoNotificacion.Cerrada;
            // Notifications tied to the arqueo are found by tEntidad and IDEntidad, and those
            // already closed are skipped so none gets a second Cerrar action.
            List<Notificacion> abiertas = Context.NotificacionSet
                .Where(x => x.tEntidad == entidad && x.IDEntidad == idArqueo && x.tEstado != cerrada)
                .ToList();
            // Each match is closed separately with the same comments. With no matches nothing is
            // changed.
            foreach (Notificacion n in abiertas)
                RegistrarAccion(n, TipoAccionNotificacion.Cerrar, EstadoNotificacion.Cerrada, comentarios);
        }

        /// <summary>
        /// Crea un mensaje para una sucursal, un usuario o un área, según el tipo de destinatario.
        /// </summary>
        public Notificacion CreateNotifiacionMensaje(TipoDestinatarioMensaje tipoDestinatario, string titulo, string mensaje, long idEmpresa,
            long idSucursalOrigen, long? idSucursalDestino, long? idUsuarioAsignado, long? idArea, DateTime? fechaLimite)
        {
            // Only the id matching the recipient type is required. Type Usuario with a null
            // idUsuarioAsignado throws, while the other two ids may still be null.
            if ((tipoDestinatario == TipoDestinatarioMensaje.Sucursal && !idSucursalDestino.HasValue)
                || (tipoDestinatario == TipoDestinatarioMensaje.Usuario && !idUsuarioAsignado.HasValue)
                || (tipoDestinatario == TipoDestinatarioMensaje.Area && !idArea.HasValue))
                throw new BusinessException("Falta el destinatario del mensaje");

            // New messages start as Nueva with the current time, which is the state the inbox's
            // soloNuevas filter selects.
            Notificacion n = new Notificacion
            {
                TipoNotificacion = TipoNotificacion.Mensaje,
                EstadoNotificacion = EstadoNotificacion.Nueva,
                Titulo = titulo,
                Mensaje = mensaje,
                IDEmpresa = idEmpresa,
                IDSucursalOrigen = idSucursalOrigen,
                IDUsuarioAsignado = idUsuarioAsignado,
                IDArea = idArea,
                FechaNotificacion = DateTime.Now
            };
            // The destination branch and the deadline are assigned only when they are supplied.
            if (idSucursalDestino.HasValue) n.IDSucursalDestino = idSucursalDestino.Value;
            if (fechaLimite.HasValue) n.FechaLimite = fechaLimite.Value;
            Context.ApplyChanges(n);
            return n;
        }
    }
}

/*
 * Turns notification entities into flat selection rows and provides inbox listings, a last-N
 * listing and an inbox count. All three calls go through GetNotificacionesInboxQuery with
 * different arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Common;

namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr : BLManager
    {
        public static NotificacionSelectionData CreateSelectionDataFromNotificacion(Notificacion notificacion)
        {
            // A null notification yields a null row rather than an exception, so callers must
            // check the result.
            if (notificacion == null) return null;

            NotificacionSelectionData row = new NotificacionSelectionData();
            row.ID = notificacion.IDNotificacion;
            row.TipoNotificacion = notificacion.TipoNotificacion;
            row.Titulo = notificacion.Titulo;
            row.Mensaje = notificacion.Mensaje;
            row.EstadoNotificacion = notificacion.EstadoNotificacion;

            row.Entidad = notificacion.Entidad;
            row.IDEntidad = notificacion.IDEntidad;

            // Related entities are reduced to their display names, and a missing reference leaves
            // that name null. The matching ID fields are copied unchanged.
            row.Empresa = notificacion.Empresa != null ? notificacion.Empresa.Nombre : null;
            row.IDSucursalOrigen = notificacion.IDSucursalOrigen;
            row.SucursalOrigen = notificacion.SucursalOrigen != null ? notificacion.SucursalOrigen.Nombre : null;
            row.IDSucursalDestino = notificacion.IDSucursalDestino;
            row.SucursalDestino = notificacion.SucursalDestino != null ? notificacion.SucursalDestino.Nombre : null;
            row.Area = notificacion.Area != null ? notificacion.Area.Nombre : null;
            row.UsuarioAsignado = notificacion.UsuarioAsignado != null ? notificacion.UsuarioAsignado.NombreUsuario : null;
            row.FechaNotificacion = notificacion.FechaNotificacion;
            row.FechaLimite = notificacion.FechaLimite;
            // Each action of the notification is mapped to its own row that holds the action's ID,
            // type, user name and comments.
            row.Acciones = notificacion.Acciones.Select(ac =>
                {
                    AccionNotificacionSelectionData acRow = new AccionNotificacionSelectionData();
                    acRow.ID = ac.IDNotificacionAccion;
                    acRow.TipoAccion = ac.TipoAccion;
                    // Unlike the notification-level names, a missing action user becomes an empty
                    // string rather than null.
                    acRow.Usuario = ac.Usuario != null ? ac.Usuario.NombreUsuario : "";
                    acRow.Comentarios = ac.Comentarios;
                    return acRow;
                });

            return row;
        }

        public List<NotificacionSelectionData> GetNotificacionesInbox(MileLio.Common.NotificationFilterType filterType, DateTime? fechaDesde,
            DateTime? fechaHasta, bool mostrarCerradas, int? lastNNotificaciones = null)
        {
            return GetNotificacionesInboxQuery(filterType, fechaDesde, fechaHasta, mostrarCerradas, lastNNotificaciones, false);
        }

        public List<NotificacionSelectionData> GetLastNNotificaciones(int lastN)
        {
            // Uses the ALL filter type, no date bounds and hides closed notifications. Only the
            // row limit comes from the caller.
            return GetNotificacionesInboxQuery(NotificationFilterType.ALL, null, null, false, lastN, false);
        }

        public int GetNotificacionesInboxCount()
        {
            // Passes true as the last argument, unlike both listings, and returns how many rows
            // that query yields.
            return GetNotificacionesInboxQuery(NotificationFilterType.ALL, null, null, false, null, true).Count();
        }
    }
}

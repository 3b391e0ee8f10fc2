/*
 * Flat selection data for a Notificacion: type, state, title and message, related entity, origin
 * and destination branches, assignee and dates. Its actions are held as
 * AccionNotificacionSelectionData rows carrying action type, user and comments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class NotificacionSelectionData : EntitySelectionData<Notificacion>, INotifyPropertyChanged
    {
		public TipoNotificacion TipoNotificacion { get; set; }
		public String Titulo { get; set; }
		public String Mensaje { get; set; }
		public EstadoNotificacion EstadoNotificacion { get; set; }
		public EntidadNotificacion Entidad { get; set; }
		public long? IDEntidad { get; set; }
		public String Empresa { get; set; }
		public long? IDSucursalOrigen { get; set; }
		public String SucursalOrigen { get; set; }
		public long? IDSucursalDestino { get; set; }
		public String SucursalDestino { get; set; }
		public String Area { get; set; }
		public String UsuarioAsignado { get; set; }
		public DateTime FechaNotificacion { get; set; }
		public DateTime? FechaLimite { get; set; }
		public IEnumerable<AccionNotificacionSelectionData> Acciones { get; set; }

        public String GetShortDescription()
        {
            // Shortening is delegated to the static Notificacion.GetShortDescription, applied to
            // Mensaje.
            return Notificacion.GetShortDescription(Mensaje);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string prop)
        {
            // With no subscribers the check makes raising the event do nothing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }
    }

    public class AccionNotificacionSelectionData : EntitySelectionData<NotificacionAccion>
    {
		public TipoAccionNotificacion TipoAccion { get; set; }
		public String Usuario { get; set; }
		public String Comentarios { get; set; }
    }
}

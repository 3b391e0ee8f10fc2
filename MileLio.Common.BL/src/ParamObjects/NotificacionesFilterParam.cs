/*
 * Holds optional filters for a notifications query, and can fill in the unset ones so that every
 * filter carries a value.
 */
using System;

using MileLio.Entities;
using MileLio.Commons.Utils;

namespace MileLio.Common.BL.ParamObjects
{
    public class NotificacionesFilterParam
    {
        public long? IDUsuarioAsignado { get; set; }
        public long? IDUsuarioCreacion { get; set; }
        public long? IDArea { get; set; }
        public TipoNotificacion? Tipo { get; set; }
        public EstadoNotificacion? Estado { get; set; }
        public DateTime? FechaCreacionDesde { get; set; }
        public DateTime? FechaCreacionHasta { get; set; }
        public long? IDSucursalOrigen { get; set; }
        public long? IDSucursalDestino { get; set; }
        public string TituloMensaje { get; set; }

        /// <summary>
        /// Fills each unset ID filter with -1 and leaves IDs that were given as they are.
        /// </summary>
        public void SetNullableTypesNotNull()
        {
            if (!IDUsuarioAsignado.HasValue) IDUsuarioAsignado = -1;
            if (!IDUsuarioCreacion.HasValue) IDUsuarioCreacion = -1;
            if (!IDArea.HasValue) IDArea = -1;
            if (!IDUsuarioAsignado.HasValue) IDUsuarioAsignado = -1;
            if (!IDSucursalOrigen.HasValue) IDSucursalOrigen = -1;
            if (!IDSucursalDestino.HasValue) IDSucursalDestino = -1;

            // Both date bounds are replaced by what the DateTimeUtil helpers return for them,
            // including when they are null.
            FechaCreacionDesde = DateTimeUtil.GetDateFloorOrMinDate(FechaCreacionDesde);
            FechaCreacionHasta = DateTimeUtil.GetDateCeilingOrMaxDate(FechaCreacionHasta);
        }
    }
}

/*
 * Holds one row of summary data about an ArqueoCaja for selection lists. Each key for the
 * register, the branch and the user sits beside a display string, alongside amounts, delivery
 * fields and the audit state.
 */
using System;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public class ArqueoCajaSelectionData : EntitySelectionData<ArqueoCaja>
    {
        public DateTime Fecha { get; set; }
        public TipoArqueo TipoArqueo { get; set; }
        public long IDCaja { get; set; }
        public string Caja { get; set; }
        public long IDSucursal { get; set; }
        public string Sucursal { get; set; }
        public long? IDUsuarioResponsable { get; set; }
        public string Usuario { get; set; }
        public decimal MontoDiferencia { get; set; }
        public string Comentarios { get; set; }
        /// <summary>
        /// IDAperturaCaja, FechaEntrega and IDUsuarioResponsable are nullable, so a row may lack
        /// any of them.
        /// </summary>
        public long? IDAperturaCaja { get; set; }
        public DateTime? FechaEntrega { get; set; }
        public string ComentariosEntrega { get; set; }
        public EstadoAuditoria EstadoAuditoria { get; set; }
        public string UsuarioAuditoria { get; set; }
        public decimal TotalVentasML { get; set; }
    }
}

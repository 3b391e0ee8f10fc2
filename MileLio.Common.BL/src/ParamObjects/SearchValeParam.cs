using System;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    public class SearchValeParam
    {

        /// <summary>
        /// Vale a buscar
        /// </summary>
        public Vale Vale { get; set; }
        /// <summary>
        /// Estado del Vale
        /// </summary>
        public EstadoVale EstadoVale { get; set; }
        /// <summary>
        /// Fecha de cancelacion del Vale
        /// </summary>
        public DateTime FechaCancelacion { get; set; }
        /// <summary>
        /// Fecha de utilización del Vale
        /// </summary>
        public DateTime FechaUtilizacion { get; set; }
        /// <summary>
        /// Fecha de vencimiento del Vale
        /// </summary>
        public DateTime? FechaVencimiento { get; set; }
        /// <summary>
        /// Comentarios de cancelación del Vale
        /// </summary>
        public string ComentariosCancelacion { get; set; }
        /// <summary>
        /// Moneda del Vale
        /// </summary>
        public Moneda MonedaVale { get; set; }
    }
}

using System;

namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Avance de una sucursal hacia un objetivo (ObjetivoSucursal).</summary>
    public class RptObjetivoSucursal
    {
        public long IDSucursal { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public DateTime VigenciaDesde { get; set; }
        public DateTime VigenciaHasta { get; set; }
        public decimal ObjetivoMonto { get; set; }
        public decimal ObjetivoUnidades { get; set; }
        /// <summary>Lo que toca por día de venta (null si no se pidió o no hay días de venta).</summary>
        public decimal? ObjetivoDiarioMonto { get; set; }
        public decimal? ObjetivoDiarioUnidades { get; set; }
    }
}

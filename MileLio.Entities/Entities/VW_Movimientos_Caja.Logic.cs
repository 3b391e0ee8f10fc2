namespace MileLio.Entities
{
    /// <summary>
    /// Datos que el cierre de caja pone en las filas que arma en memoria (anulaciones de formularios, vales
    /// autogenerados, aperturas); la vista no los tiene.
    /// </summary>
    public partial class VW_Movimientos_Caja
    {
        /// <summary>Grupo del reporte de cierre de caja en que sale la fila ("1 - Apertura", "2 - Recaudado", ...).</summary>
        public string ReportGroup { get; set; }

        public long IDEmpresa { get; set; }

        public string Nombre_Ticket { get; set; }

        public string Tipo_Doc_Codigo { get; set; }

        public long ID_Tipo_Mov_Caja { get; set; }
    }
}

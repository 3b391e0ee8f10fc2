namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Ventas agrupadas por una categoría (atributo) de una unidad de gestión.</summary>
    public class RptVentasPorAtributo
    {
        public long IDAtributo { get; set; }
        public string AtributoCodigo { get; set; }
        public string AtributoNombre { get; set; }
        public decimal Importe { get; set; }
        public double Unidades { get; set; }
        public long MonedaID { get; set; }
        public string MonedaSimbolo { get; set; }
    }
}

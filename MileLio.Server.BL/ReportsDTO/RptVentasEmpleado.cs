namespace MileLio.Server.BL.Model.ReportsDTO
{
    /// <summary>Ventas de un vendedor, en la moneda local de la empresa.</summary>
    public class RptVentasEmpleado
    {
        public string NombreApellidoEmpleado { get; set; }
        public string NombreUsuarioEmpleado { get; set; }
        public long NumeroEmpleado { get; set; }
        public decimal VentaMonto { get; set; }
        public decimal VentaMontoSinIVA { get; set; }
        public long VentaUnidades { get; set; }
    }
}

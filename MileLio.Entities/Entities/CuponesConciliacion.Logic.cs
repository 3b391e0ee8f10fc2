namespace MileLio.Entities
{
    public partial class CuponesConciliacion
    {
        /// <summary>El código de moneda que trae el archivo de conciliación; al importar da IDMoneda.</summary>
        public string MonedaCodigo { get; set; }
    }
}

namespace MileLio.Entities
{
    /// <summary>
    /// Un código de barras de un SKU de empresa (ver SKUEmpresaSelectionData.CodigosBarra).
    /// </summary>
    public class SKUEmpresaSelectionCodigosBarraData
    {
        public bool EsInterno { get; set; }
        public string Codigo_Barra { get; set; }
        public long ID_Codigo_Barra { get; set; }
    }
}

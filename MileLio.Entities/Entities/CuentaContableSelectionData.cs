/*
 * Adds Codigo and Nombre strings to CuentaContable's EntitySelectionData.
 */
namespace MileLio.Entities
{
    public class CuentaContableSelectionData : EntitySelectionData<CuentaContable>
    {
        public string Codigo { get; set; }
        public string Nombre { get; set; }
    }
}

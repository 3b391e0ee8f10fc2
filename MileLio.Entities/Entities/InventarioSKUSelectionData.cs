/*
 * Flat projection of an InventarioSKU: SKU key and SKU data, plus counted and theoretical
 * quantities.
 */
namespace MileLio.Entities
{
    public class InventarioSKUSelectionData : EntitySelectionData<InventarioSKU>
    {
        public long IDSKUEmpresa { get; set; }
        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
        public double CantidadContada { get; set; }
        public double CantidadTeorica { get; set; }
    }
}

/*
 * Price of one SKU in one price list, keeping the original price and percentage beside the current
 * ones.
 */
namespace MileLio.Entities
{
    public class PrecioSKUSelectionData : EntitySelectionData<PrecioSKU>
    {
		public long IDListaPrecio { get; set; }
		public long IDSKUEmpresa { get; set; }
		public double Porcentaje { get; set; }
		public double OriginalPorcentaje { get; set; }
		public decimal Precio { get; set; }
		public decimal OriginalPrecio { get; set; }
		public decimal PrecioMasIVA { get
		{
			// Adds ImpuestoTasa as a percentage: Precio 100 with rate 21 gives 100 + 100 × 0.21 =
			// 121. Needs SKUEmpresa to be set.
			return Precio + Precio * ((decimal)SKUEmpresa.ImpuestoTasa / 100m);
		} }
		public SKUEmpresaSelectionData SKUEmpresa { get; set; }
		public ListaPrecioSelectionData ListaPrecio { get; set; }

        public override string ToString ()
        {
            return SKUEmpresa + " $ " + Precio;
        }
    }
}

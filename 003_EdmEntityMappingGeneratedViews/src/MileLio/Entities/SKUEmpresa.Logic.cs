namespace MileLio.Entities
{
    public partial class SKUEmpresa
    {
        /// <summary>El código interno del producto del SKU.</summary>
        public string CodigoInterno
        {
            get { return ProductoEmpresa == null || ProductoEmpresa.Producto == null ? null : ProductoEmpresa.Producto.CodigoInterno; }
        }
    }
}

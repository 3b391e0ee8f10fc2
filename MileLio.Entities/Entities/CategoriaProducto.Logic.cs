namespace MileLio.Entities
{
    public partial class CategoriaProducto
    {
        /// <summary>La categoría vista como propiedad de producto: la de su mismo nombre.</summary>
        public PropiedadProducto PropiedadProducto
        {
            get { return new PropiedadProducto { Nombre = Nombre }; }
        }
    }
}

using System.Linq;

namespace MileLio.Entities
{
    public partial class SKUEmpresa
    {
        /// <summary>El código de barras interno del SKU (el de EsInterno), entre los cargados.</summary>
        public CodigoBarra CodigoInterno
        {
            get { return CodigosBarras == null ? null : CodigosBarras.FirstOrDefault(x => x.EsInterno); }
        }

        /// <summary>
        /// El valor de la propiedad para este SKU, entre los cargados: el propio del SKU, si no el del producto,
        /// y si no el valor de la categoría del mismo nombre (del SKU o del producto).
        /// </summary>
        public string GetPropiedadProducto(PropiedadProducto propiedad)
        {
            var nombre = propiedad.Nombre;
            var prop = Propiedades.FirstOrDefault(x => x.Nombre == nombre)
                ?? (ProductoEmpresa == null ? null : ProductoEmpresa.Propiedades.FirstOrDefault(x => x.Nombre == nombre));
            if (prop != null) return prop.Valor;
            if (SKU == null) return null;
            var valores = SKU.Producto == null ? SKU.Valores : SKU.Valores.Concat(SKU.Producto.ValoresCategoria);
            var valor = valores.FirstOrDefault(x => x.Categoria != null && x.Categoria.Nombre == nombre);
            return valor == null ? null : valor.Valor;
        }
    }
}

using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class EstructuraUnidadGestion
    {
        /// <summary>
        /// Tipo de la estructura (TiposUnidadGestion). El modelo no guarda otro tipo: toda estructura es una
        /// categoría de facturación.
        /// </summary>
        public int TipoUnidad { get { return (int)TiposUnidadGestion.CategoriaFacturacion; } }
    }
}

using System.Collections.Generic;

namespace MileLio.Entities
{
    /// <summary>
    /// Una propiedad ocasional de los productos y los valores que tiene hoy.
    /// </summary>
    public class PropiedadProductoLOV
    {
        public string Nombre { get; set; }
        public List<string> ValoresActuales { get; set; }
    }
}

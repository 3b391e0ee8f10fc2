using System.Collections.Generic;

namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Objeto que da valores a las reglas por nombre, además de sus propiedades de clase
    /// (por ejemplo las categorías de un artículo: Linea.Color_Codigo).
    /// </summary>
    public interface IRuleBusinessObject
    {
        IDictionary<string, object> Properties { get; }
    }
}

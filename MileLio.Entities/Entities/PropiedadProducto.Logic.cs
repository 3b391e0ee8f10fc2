using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class PropiedadProducto
    {
        /// <summary>El nombre con que las reglas leen la propiedad en la línea ("Linea.&lt;nombre&gt;").</summary>
        public string PropiedadesProductoProp
        {
            get { return Nombre == null ? null : Nombre.QuitSpaces_Dots_Dash(); }
        }
    }
}

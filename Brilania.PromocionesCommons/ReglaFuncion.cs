namespace Brilania.PromocionesCommons
{
    /// <summary>
    /// Una función o acción que el editor de reglas ofrece: el texto a insertar y su ayuda.
    /// </summary>
    public class ReglaFuncion
    {
        public string Codigo { get; set; }
        public string Tip { get; set; }

        public ReglaFuncion(string codigo, string tip)
        {
            Codigo = codigo;
            Tip = tip;
        }
    }
}

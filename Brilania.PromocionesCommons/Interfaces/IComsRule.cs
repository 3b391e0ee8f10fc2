namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Regla de comisión: sólo una condición sobre la factura.
    /// </summary>
    public interface IComsRule
    {
        string TextoRegla { get; }
    }
}

namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Regla de promoción: la condición (TextoRegla), las condiciones CADA sobre las líneas y la acción a aplicar.
    /// </summary>
    public interface IPromoRule : IComsRule
    {
        string ForEachText { get; }
        string ActionText { get; }
    }
}

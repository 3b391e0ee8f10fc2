namespace MileLio.Entities
{
    /// <summary>
    /// Estado de un vale (filtro de búsqueda de vales).
    /// </summary>
    public enum EstadoVale
    {
    }
}

namespace Brilania.PromocionesCommons.Interfaces
{
    /// <summary>
    /// Variable de negocio (nombre en mayúsculas en las reglas) y su valor vigente.
    /// </summary>
    public interface IBusinessVariable
    {
        string Name { get; }
        object Value { get; }
    }
}

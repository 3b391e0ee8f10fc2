namespace MileLio.Commons.Interfaces
{
    public enum GadgetType
    {
        Cotizaciones
    }

    /// <summary>Gadget del tablero de un usuario, cargado desde una DLL de extensión.</summary>
    public interface IGadget
    {
        /// <summary>El ID de la implementación (Empresa.ImplGadgetCotizaciones, GadgetUsuario.ImplGadget).</summary>
        long GetGadgetID();

        GadgetType Type { get; }
    }
}

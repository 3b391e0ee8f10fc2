namespace MileLio.Common.BL
{
    /// <summary>
    /// La clase de fachada con que trabaja quien llama.
    /// </summary>
    public enum FacadeType
    {
        CommonFacade
    }
}

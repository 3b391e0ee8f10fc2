namespace MileLio.Commons.Properties
{
    /// <summary>
    /// Textos para mostrar al usuario.
    /// </summary>
    public static class Messages
    {
        public static string OrdenEntregaParcialSelection_OrdenGroupText { get { return "Orden {0}"; } }
    }
}

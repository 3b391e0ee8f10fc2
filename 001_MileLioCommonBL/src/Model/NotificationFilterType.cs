namespace MileLio.Common
{
    /// <summary>
    /// Qué notificaciones muestra una bandeja.
    /// </summary>
    public enum NotificationFilterType
    {
        ALL
    }
}

namespace MileLio.Common
{
    /// <summary>
    /// Qué notificaciones muestra una bandeja.
    /// </summary>
    public enum NotificationFilterType
    {
        ALL,
        ASIGNADAS_A_MI,
        SIN_ASIGNAR
    }
}

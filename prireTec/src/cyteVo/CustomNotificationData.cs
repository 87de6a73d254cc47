namespace cyteVo
{
    /// <summary>
    /// Zusätzliche Daten, die eine Benachrichtigung an die Empfänger der Ereignisse mitgeben kann.
    /// </summary>
    public class CustomNotificationData
    {
        /// <summary>Keine zusätzlichen Daten.</summary>
        public static readonly CustomNotificationData Empty = new CustomNotificationData();
    }
}

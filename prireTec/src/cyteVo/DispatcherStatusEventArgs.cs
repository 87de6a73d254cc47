using System;

namespace cyteVo
{
    /// <summary>
    /// Was ein Empfänger der Ereignisse über seinen Stand meldet (Start, Lauf, Ende), mit den Daten der Benachrichtigung.
    /// </summary>
    public class DispatcherStatusEventArgs : EventArgs
    {
        public DispatcherStatusEventArgs(CustomNotificationData data)
        {
            Data = data;
        }

        public CustomNotificationData Data { get; }
    }
}

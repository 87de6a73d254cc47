using System;

namespace prireTec.Notification
{
    /// <summary>
    /// Meldet im Programm, dass sich eine Tabelle der Datenbank geändert hat, damit Ansichten und Zwischenspeicher sie neu lesen.
    /// </summary>
    public class prireTecNotificationManager
    {
        private prireTecNotificationManager()
        {
        }

        public static prireTecNotificationManager Instance { get; } = new prireTecNotificationManager();

        /// <summary>Die Empfänger: je Meldung der Name der Tabelle (leer: alle).</summary>
        public event Action<string> TableChanged;

        public void NotifyTableChanged(string cTabelle)
        {
            TableChanged?.Invoke(cTabelle);
        }
    }
}

using System;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    // Kapselt das Rest-Formular und dient als Facade.
    interface IZahlungsabgleichContext
    {
        /// <summary>Gibt an, ob aktuell ein direktes "Hineingehen" in den UI-Thread möglich ist.</summary>
        /// <remarks>Im Backup-/Repair-Modus ist dies zum Beispiel nicht der Fall.</remarks>
        bool CanUseUi { get; }

        /// <summary>
        /// Owner window for dialogs opened on behalf of this context.
        /// </summary>
        IWin32Window ParentWindow { get; }

        IZeitraum Zeitraum { get; }

        /// <summary>
        /// Marshals work onto the UI thread and returns its result; check CanUseUi first.
        /// </summary>
        T SendToUiThread<T>(Func<T> action);

        void SendToUiThread(Action action);
    }
}

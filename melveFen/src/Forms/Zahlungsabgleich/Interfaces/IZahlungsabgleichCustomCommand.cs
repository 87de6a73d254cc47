using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    /// <summary>
    /// Bietet eine Schnittstelle, über die das Plugin die Kontrolle an das .NET-Hostingformular übergeben kann.
    /// </summary>
    public interface IZahlungsabgleichCustomCommand
    {
        /// <summary>
        /// Ruft den Namen des Befehls ab.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Führt den Befehl aus.
        /// </summary>
        void Execute(IWin32Window parentForm);
    }
}

using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen;

namespace melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen
{
    /// <summary>
    /// Opens the window that sets the payments of an order (<see cref="ZahlungSetzenForm"/>) over the main window.
    /// </summary>
    public class ZahlungDialogService : IZahlungDialogService
    {
        public void Load(VerkaufAuftragKey auftragKey)
        {
            using (var form = new ZahlungSetzenForm(auftragKey))
            {
                form.ShowDialog(CppConnector.CppConnector.Instance.MainWindow);
            }
        }
    }
}

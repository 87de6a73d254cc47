using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Zahlungen
{
    /// <summary>
    /// Opens the dialog that sets the payments of a sales document.
    /// </summary>
    public interface IZahlungDialogService
    {
        /// <summary>
        /// The payments of the order: those it has, and a new one to add.
        /// </summary>
        void Load(VerkaufAuftragKey auftragKey);
    }
}

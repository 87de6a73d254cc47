using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur
{
    /// <summary>
    /// Opens the dialog of an invoice correction (credit note): a new one, one for an invoice or a stored one.
    /// </summary>
    public interface IRechnungskorrekturDialogService
    {
        /// <summary>
        /// A new credit note without an invoice.
        /// </summary>
        void CreateGutschrift();

        /// <summary>
        /// A new invoice correction of the given invoice, opened for editing.
        /// </summary>
        void CreateAndEditRechnungskorrektur(RechnungKey rechnungKey);

        /// <summary>
        /// The stored invoice correction for editing.
        /// </summary>
        void LoadKorrektur(GutschriftKey gutschriftKey);

        /// <summary>
        /// The stored invoice correction, read-only.
        /// </summary>
        void OpenReadOnly(GutschriftKey gutschriftKey);
    }
}

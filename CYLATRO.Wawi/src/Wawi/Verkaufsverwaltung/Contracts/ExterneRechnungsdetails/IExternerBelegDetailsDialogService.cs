namespace CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ExterneRechnungsdetails
{
    /// <summary>
    /// Opens the details of an external receipt (an invoice or credit note that a sales channel issued).
    /// </summary>
    public interface IExternerBelegDetailsDialogService
    {
        /// <summary>
        /// The stored external receipt.
        /// </summary>
        void ShowExternenBeleg(int kExternerBeleg);
    }
}

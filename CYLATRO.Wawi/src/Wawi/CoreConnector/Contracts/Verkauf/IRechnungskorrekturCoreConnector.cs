using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.CoreConnector.Contracts.Verkauf
{
    /// <summary>
    /// Opens an invoice correction (credit note) from outside the sales window.
    /// </summary>
    public interface IRechnungskorrekturCoreConnector
    {
        void Oeffnen(GutschriftKey gutschriftKey);
    }
}

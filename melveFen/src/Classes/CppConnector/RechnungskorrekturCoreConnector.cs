/*
 * Lets the native main program open an invoice correction: the credit note key goes straight to
 * the dialog service, resolved when called.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.CoreConnector.Contracts.Verkauf;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Rechnungskorrektur;

namespace melveFen.Classes.CppConnector;

public class RechnungskorrekturCoreConnector : IRechnungskorrekturCoreConnector
{
    /// <inheritdoc />
    /// <remarks>Opens it as the sales window's "open" action does (<c>RechnungskorrekturActionService.Oeffnen</c>).</remarks>
    public void Oeffnen(GutschriftKey gutschriftKey)
    {
        // The service is looked up anew on each call; this class holds no state.
        this.GetDependencyResolver().GetInstance<IRechnungskorrekturDialogService>().LoadKorrektur(gutschriftKey);
    }
}

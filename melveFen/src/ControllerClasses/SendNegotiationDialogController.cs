// Stand-in: the dialog that sends an eBay negotiation offer for a listing, whose content (the negotiation services CYLATRO.Wawi.Ebay.Negotiation.* and the eBay API client CYLATRO.Wawi.Abgleich.Ebay) is in no file.
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace melveFen.ControllerClasses;

/// <summary>
/// Sends an offer to a listing's interested buyers (negotiation), which the marketplace controller resolves with
/// <c>TryGetInstance</c> from the container. It is registered nowhere, as in the first commit, so the action does nothing.
/// </summary>
public class SendNegotiationDialogController : IDialogController
{
    /// <summary>The window settings the dialog is shown with.</summary>
    public WindowSettings DefaultWindowSettings { get; } = new WindowSettings();

    public DialogHeaderInformation HeaderInformation { get; } = new DialogHeaderInformation { Title = "eBay Negotiation: Angebot senden" };

    public IList<DialogCommandViewModel> DialogCommands { get; } = new List<DialogCommandViewModel>();

    // Stand-in: no content; the offer's form is in no file.
    public IContentController DialogContent => null;

    /// <summary>Readies the offer for the listing <paramref name="itemId"/>; false when none can be made.</summary>
    public bool SetUp(string itemId, int siteId, decimal fixedPrice, string currency, bool isAlienItem)
    {
        // Stand-in: the negotiation services are in no file, so no offer can be made.
        return false;
    }

    public void Initialize()
    {
    }

    public void ConfirmClosing(object callSource, Action<bool> continuationCall) => continuationCall(true);
}

// Stand-in: the eBay negotiation settings dialog, whose content (the negotiation services CYLATRO.Wawi.Ebay.Negotiation.* and the eBay API client CYLATRO.Wawi.Abgleich.Ebay) is in no file.
using System;
using System.Collections.Generic;
using CYLATRO.Wawi.Contracts.Mvcvm.Controller;
using CYLATRO.Wawi.Contracts.Windows.Dialog;

namespace melveFen.ControllerClasses;

/// <summary>
/// The global settings of eBay's offers to interested buyers (negotiations), which the marketplace controller resolves
/// with <c>TryGetInstance</c> from the container. It is registered nowhere, as in the first commit, so the action does
/// nothing.
/// </summary>
public class NegotiationGlobalSettingsDialogController : IDialogController
{
    /// <summary>The window settings the dialog is shown with.</summary>
    public WindowSettings DefaultWindowSettings { get; } = new WindowSettings();

    public DialogHeaderInformation HeaderInformation { get; } = new DialogHeaderInformation { Title = "eBay Negotiation: globale Einstellungen" };

    public IList<DialogCommandViewModel> DialogCommands { get; } = new List<DialogCommandViewModel>();

    // Stand-in: no content; the settings are in no file.
    public IContentController DialogContent => null;

    public void Initialize()
    {
    }

    public void ConfirmClosing(object callSource, Action<bool> continuationCall) => continuationCall(true);
}

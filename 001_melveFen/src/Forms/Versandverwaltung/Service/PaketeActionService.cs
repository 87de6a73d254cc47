using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Service;

namespace melveFen.Forms.Versandverwaltung.Service;

/// <summary>
/// The shipping window's package actions (in no file of the first commit; written from the window's calls and the
/// texts its resources give this class), through the first commit's package actions of the sales window
/// (<see cref="VersandActionService"/>): cancelling a package's label at the carrier, with the answer shown, and showing
/// a package's shipping messages. Not written: opening a package online (no file names where a package's tracking
/// address is kept) and exporting one package's shipping data (no file says which export it runs).
/// </summary>
public class PaketeActionService : ServiceBase
{
    private readonly VersandActionService _versand;

    public PaketeActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
        : base(logger, dialogMessage)
    {
        ServiceName = "PaketeActionService";
        _versand = new VersandActionService(logger, dialogMessage);
    }

    /// <summary>
    /// Cancels the package's label through the connector of its shipping method's interface and shows the carrier's
    /// answer; a package of an interface without labels is left as it is.
    /// </summary>
    public void PaketStornieren(int kVersand)
    {
        LogDebug(nameof(PaketStornieren));
        var ergebnis = _versand.VersandetikettStornieren(new VersandKey(kVersand));
        if (ergebnis.IsError)
        {
            DialogMessage.ShowError(ergebnis.Title, ergebnis.Message);
        }
        else if (!string.IsNullOrEmpty(ergebnis.Message))
        {
            DialogMessage.Show(ergebnis.Message);
        }
    }

    /// <summary>Shows the package's shipping messages.</summary>
    public void MeldungenAnzeigen(int kVersand)
    {
        LogDebug(nameof(MeldungenAnzeigen));
        _versand.VersandmeldungenAnzeigen(new VersandKey(kVersand));
    }
}

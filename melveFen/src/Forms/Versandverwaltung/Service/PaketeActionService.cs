using CYLATRO.Data.Contracts.Keys;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Classes.Templates.Renderer;
using melveFen.Classes.Versand.VersanddatenExport;
using melveFen.Forms.Verkaufsverwaltung.Service;
using melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versandverwaltung.Service;

/// <summary>
/// The shipping window's package actions (in no file of the first commit; written from the window's calls and the
/// texts its resources give this class), through the first commit's package actions of the sales window
/// (<see cref="VersandActionService"/>): cancelling a package's label at the carrier, with the answer shown, and showing
/// a package's shipping messages, exporting one package's shipping data through its shipping method's export template (the
/// shipping data export's writer). Opening a package online stands in: no file names where a package's tracking address is kept.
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

    /// <summary>
    /// Writes the package's shipping data into the files of its shipping method's export template; a method without a template
    /// exports nothing and says so.
    /// </summary>
    public void PaketExportieren(Lieferscheinpaket paket)
    {
        LogDebug(nameof(PaketExportieren));
        var versand = new cylatroVersand(paket.Id);
        var vorlage = VersanddatenExportShippingValidator.FindeExportvorlage(versand.kVersandArt);
        if (vorlage == null)
        {
            DialogMessage.Show("Die Versandart des Pakets hat keine Exportvorlage für Versanddaten.");
            return;
        }

        new VersanddatenExportWriter(vorlage).Write(new[] { new VersanddatenRenderData(versand.Lieferschein, new[] { versand }) });
    }

    /// <summary>Opens the package's tracking online.</summary>
    public void PaketOnlineAufrufen(int kVersand)
    {
        LogDebug(nameof(PaketOnlineAufrufen));
        // Stand-in: no file names where a package's tracking address is kept; its tracking number is shown instead.
        DialogMessage.Show("Sendungsnummer des Pakets: " + new cylatroVersand(kVersand).cIdentCode);
    }

    /// <summary>Shows the package's shipping messages.</summary>
    public void MeldungenAnzeigen(int kVersand)
    {
        LogDebug(nameof(MeldungenAnzeigen));
        _versand.VersandmeldungenAnzeigen(new VersandKey(kVersand));
    }
}

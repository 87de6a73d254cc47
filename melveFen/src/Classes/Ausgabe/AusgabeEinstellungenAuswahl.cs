/*
 * Shows a modal dialog bound to the given output settings, from which the user can preview the
 * given output element in print, fax or save mode. Run is the only public entry point: it builds
 * an instance that holds the settings and the element, then shows the dialog. It reports whether
 * the dialog closed with OK.
 */
using CYLATRO.Ausgabe.Elemente;
using melveFen.Forms.Ausgabe.Einstellungen;

namespace melveFen.Classes.Ausgabe;

public class AusgabeEinstellungenAuswahl
{
    private readonly CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen _ausgabeEinstellungen;
    private readonly IAusgabeElement _ausgabeElement;

    private AusgabeEinstellungenAuswahl(CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen oAusgabeEinstellungen, IAusgabeElement oAusgabeElement)
    {
        _ausgabeElement = oAusgabeElement;
        _ausgabeEinstellungen = oAusgabeEinstellungen;
    }

    public static bool Run(CYLATRO.Ausgabe.Einstellungen.AusgabeEinstellungen oAusgabeEinstellungen, IAusgabeElement oAusgabeElement)
    {
        return new AusgabeEinstellungenAuswahl(oAusgabeEinstellungen, oAusgabeElement).ShowDialog();
    }

    private bool ShowDialog()
    {
        // The form is disposed once ShowDialog returns, and its DataSource is the same settings
        // instance that each preview handler passes on.
        using var oForm = new AusgabeEinstellungenAuswahlForm
        {
            DataSource = _ausgabeEinstellungen
        };

        oForm.ActionDruckenVorschau.Run += (_, _) =>
        {
            AusgabeController.Instance.Vorschau(
                _ausgabeElement,
                _ausgabeEinstellungen,
                prireTec.Attributes.AusgabeModus.Drucken
            );
        };

        oForm.ActionFaxenVorschau.Run += (_, _) => AusgabeController.Instance.Vorschau(
            _ausgabeElement,
            _ausgabeEinstellungen,
            prireTec.Attributes.AusgabeModus.Fax
        );

        oForm.ActionSpeichernVorschau.Run += (_, _) => AusgabeController.Instance.Vorschau(
            _ausgabeElement,
            _ausgabeEinstellungen,
            prireTec.Attributes.AusgabeModus.Speichern
        );

        // Any result other than OK, such as cancelling or closing the window, yields false.
        return oForm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
    }
}

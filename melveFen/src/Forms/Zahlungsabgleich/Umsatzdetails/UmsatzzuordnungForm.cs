/*
 * Shows a modal search for what a transaction should be assigned to. The constructor binds the
 * scored suggestions to the upper list, and Suchen fills the lower list with open invoices and
 * orders filtered by the two text boxes. The two selection handlers keep a selection in at most
 * one list, so Auswahl returns the item the user clicked last, or null. The caller reads Auswahl
 * after ShowDialog returns OK. Only the footer's Zuweisen button gives that result; Enter just
 * runs the search.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.ViewModels;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich.Zuordnung;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
/// Die Suche der Zuweisung ("Zuweisen…" der Details eines Umsatzes): über ihr die Vorschläge, die die Regeln für den
/// Umsatz fanden, darunter die offenen Aufträge und Rechnungen, deren Nummer und deren Kunde die Eingaben enthalten;
/// "Zuweisen" gibt den gewählten Vorschlag oder Posten zurück (<see cref="Auswahl"/>).
/// </summary>
public class UmsatzzuordnungForm : talteNor.cylatroForm.cylatroForm
{
    private readonly TextBox _txtNummer = new TextBox { Name = "txtNummer", Width = 180 };
    private readonly TextBox _txtKunde = new TextBox { Name = "txtKunde", Width = 180 };
    private readonly Button _btnSuchen = new Button { Name = "btnSuchen", Text = "&Suchen", AutoSize = true };
    private readonly DataListView _lvPosten = new DataListView { Name = "lvPosten", Dock = DockStyle.Fill, MultiSelect = false };
    private readonly TypedDataListView<UmsatzzuordnungItem> _posten;
    private readonly DataListView _lvVorschlaege = new DataListView
    {
        Name = "lvVorschlaege", Dock = DockStyle.Top, Height = 140, MultiSelect = false,
        EmptyListMessage = ZahlungResources.UmsatzzuordnungControl_ListView_EmptyListMessage
    };
    private readonly TypedDataListView<UmsatzzuordnungVorschlagItem> _vorschlaege;
    private readonly cylatroDialogFooter _footer = new cylatroDialogFooter { Dock = DockStyle.Bottom };

    /// <summary>Die Suche mit den Vorschlägen für den Umsatz, die besten zuerst.</summary>
    internal UmsatzzuordnungForm(IList<UmsatzzuordnungVorschlagItem> vorschlaege)
    {
        var header = new cylatroDialogHeader
        {
            Dock = DockStyle.Top,
            Text = ZahlungResources.UmsatzzuordnungForm_Header_Text_Zuweisen,
            HelpText = ZahlungResources.UmsatzzuordnungForm_Header_HelpText
        };
        var suche = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        suche.Controls.Add(new Label { Text = ZahlungResources.UmsatzzuordnungFilterControl_SearchTextBox_Auftrag, AutoSize = true });
        suche.Controls.Add(_txtNummer);
        suche.Controls.Add(new Label { Text = ZahlungResources.UmsatzzuordnungFilterControl_SearchTextBox_Firma_Kunden, AutoSize = true });
        suche.Controls.Add(_txtKunde);
        suche.Controls.Add(_btnSuchen);

        // The footer's OK button becomes Zuweisen, and its DialogResult closes the modal form with
        // OK so the caller can read Auswahl. Abbrechen closes it with Cancel.
        var zuweisen = _footer.getButton(cylatroFooterType.OK);
        zuweisen.Text = ZahlungResources.UmsatzzuordnungForm_Button_Footer_Zuweisen;
        zuweisen.DialogResult = DialogResult.OK;
        var abbrechen = _footer.getButton(cylatroFooterType.Cancel);
        abbrechen.Text = ZahlungResources.UmsatzzuordnungForm_Button_Footer_Abbrechen;
        abbrechen.DialogResult = DialogResult.Cancel;

        // WinForms docks controls in reverse order of adding. The footer, added last, takes the
        // bottom edge first and the header takes the top. Below the header come the suggestion
        // label, the suggestions, the search row and the result list, which fills the rest.
        // Reordering these adds reorders the layout.
        Controls.Add(_lvPosten);
        Controls.Add(suche);
        Controls.Add(_lvVorschlaege);
        Controls.Add(new Label { Text = ZahlungResources.UmsatzzuordnungControl_Label_Vorschlaege, Dock = DockStyle.Top, AutoSize = true });
        Controls.Add(header);
        Controls.Add(_footer);
        Text = ZahlungResources.UmsatzzuordnungForm_String_Text_Zahlung;
        Width = 760;
        Height = 600;

        _posten = new TypedDataListView<UmsatzzuordnungItem>(_lvPosten);
        _vorschlaege = new TypedDataListView<UmsatzzuordnungVorschlagItem>(_lvVorschlaege);
        // The suggestions are bound only once, here; the result list is rebound on each search.
        _lvVorschlaege.DataSource = vorschlaege;
        // Gewählt ist, was zuletzt angeklickt wurde: ein Vorschlag oder ein gefundener Posten.
        _lvVorschlaege.SelectedIndexChanged += (sender, e) => { if (_lvVorschlaege.SelectedIndices.Count > 0) _lvPosten.SelectedIndices.Clear(); };
        // Each handler clears the other list only when something was actually selected. Without
        // that guard, the handler would also run when the clear empties this list, and the user's
        // new selection would be cleared too.
        _lvPosten.SelectedIndexChanged += (sender, e) => { if (_lvPosten.SelectedIndices.Count > 0) _lvVorschlaege.SelectedIndices.Clear(); };
        _btnSuchen.Click += (sender, e) => Suchen();
        // Because the search button is the AcceptButton, pressing Enter in a text box runs the
        // search instead of closing the form.
        AcceptButton = _btnSuchen;
    }

    /// <summary>Der gewählte Vorschlag oder der gewählte gefundene Auftrag oder die gewählte Rechnung; null ohne Auswahl.</summary>
    public IUmsatzzuordnung Auswahl => (IUmsatzzuordnung)_posten.SelectedItems.FirstOrDefault() ?? _vorschlaege.SelectedItems.FirstOrDefault();

    /// <summary>Sucht die offenen Aufträge und Rechnungen zu den Eingaben.</summary>
    public void Suchen()
    {
        // Invoices come first, then orders, and each row is keyed by its own id. Both lookups get
        // the raw contents of the text boxes. A new list replaces the previous results instead of
        // adding to them. An invoice's number goes into the same number column as an order number,
        // and its amounts are converted to decimal for the row.
        var posten = new List<UmsatzzuordnungItem>();
        posten.AddRange(cylatroVoffenerpostenrechnungList.FindByNummerUndKunde(_txtNummer.Text, _txtKunde.Text).Select(rechnung =>
            new UmsatzzuordnungItem(ZuordnungTyp.Rechnung, rechnung.kRechnung, rechnung.cRechnungsnr, rechnung.cKundenNr, rechnung.cRechnungsadresseName,
                rechnung.dErstellt, (decimal)rechnung.fWertOffen, (decimal)rechnung.fSkontoBetrag, (decimal)rechnung.fMahngebuehr)));
        posten.AddRange(cylatroVoffenerpostenauftragList.FindByNummerUndKunde(_txtNummer.Text, _txtKunde.Text).Select(auftrag =>
            new UmsatzzuordnungItem(ZuordnungTyp.Bestellung, auftrag.kBestellung, auftrag.cBestellNr, auftrag.cKundenNr, auftrag.cRechnungsadresseName,
                auftrag.dErstellt, (decimal)auftrag.fWertOffen, (decimal)auftrag.fSkontoBetrag, (decimal)auftrag.fMahngebuehr)));
        _lvPosten.DataSource = posten;
    }
}

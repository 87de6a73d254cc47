/*
 * Builds a read-only view of one Umsatz entirely in code. A payment group with six caption/value
 * pairs spans the top. Purpose and internal comment sit side by side below it. Setting DataSource
 * fills every value box from the Umsatz. InitializeLocalizations fills the captions from
 * resources.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Umsatzdetails;

/// <summary>
/// Zeigt einen Umsatz: Sender oder Empfänger mit Konto, Betrag, Buchungsdatum, den noch nicht zugewiesenen Betrag,
/// Verwendungszweck und internen Kommentar.
/// </summary>
[ToolboxItem(false)]
public class UmsatzdetailsUmsatzControl : cylatroUserControl, ILocalizable
{
    private readonly GroupBox _gbZahlung = new GroupBox { Dock = DockStyle.Fill };
    private readonly GroupBox _gbVerwendungszweck = new GroupBox { Dock = DockStyle.Fill };
    private readonly GroupBox _gbKommentar = new GroupBox { Dock = DockStyle.Fill };
    /// <summary>
    /// Captions size themselves, so longer translated texts are not cut off.
    /// </summary>
    private readonly Label _lblName = new Label { AutoSize = true };
    private readonly Label _lblKonto = new Label { AutoSize = true };
    private readonly Label _lblKontozusatz = new Label { AutoSize = true };
    private readonly Label _lblBetrag = new Label { AutoSize = true };
    private readonly Label _lblDatum = new Label { AutoSize = true };
    private readonly Label _lblNichtZugewiesen = new Label { AutoSize = true };
    /// <summary>
    /// Every value box comes from Wert, so all of them are read-only and fill their cell.
    /// </summary>
    private readonly TextBox _txtName = Wert();
    private readonly TextBox _txtKonto = Wert();
    private readonly TextBox _txtKontozusatz = Wert();
    private readonly TextBox _txtBetrag = Wert();
    private readonly TextBox _txtDatum = Wert();
    private readonly TextBox _txtNichtZugewiesen = Wert();
    /// <summary>
    /// Purpose and comment can be long, so these two boxes are multiline with vertical scrolling.
    /// </summary>
    private readonly TextBox _txtVerwendungszweck = Wert(mehrzeilig: true);
    private readonly TextBox _txtKommentar = Wert(mehrzeilig: true);
    private Umsatz _dataSource;

    public UmsatzdetailsUmsatzControl()
    {
        // Columns alternate caption and value, two pairs per row over three rows. For example, row
        // 0 holds Name in cells 0 and 1 and Betrag in cells 2 and 3.
        var zahlung = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, AutoSize = true };
        zahlung.Controls.Add(_lblName, 0, 0);
        zahlung.Controls.Add(_txtName, 1, 0);
        zahlung.Controls.Add(_lblBetrag, 2, 0);
        zahlung.Controls.Add(_txtBetrag, 3, 0);
        zahlung.Controls.Add(_lblKonto, 0, 1);
        zahlung.Controls.Add(_txtKonto, 1, 1);
        zahlung.Controls.Add(_lblDatum, 2, 1);
        zahlung.Controls.Add(_txtDatum, 3, 1);
        zahlung.Controls.Add(_lblKontozusatz, 0, 2);
        zahlung.Controls.Add(_txtKontozusatz, 1, 2);
        zahlung.Controls.Add(_lblNichtZugewiesen, 2, 2);
        zahlung.Controls.Add(_txtNichtZugewiesen, 3, 2);
        _gbZahlung.Controls.Add(zahlung);
        _gbVerwendungszweck.Controls.Add(_txtVerwendungszweck);
        _gbKommentar.Controls.Add(_txtKommentar);

        // Two equal 50% columns. Row 0 is the payment group across both columns; row 1 has purpose
        // on the left and comment on the right.
        var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
        layout.Controls.Add(_gbZahlung, 0, 0);
        layout.SetColumnSpan(_gbZahlung, 2);
        layout.Controls.Add(_gbVerwendungszweck, 0, 1);
        layout.Controls.Add(_gbKommentar, 1, 1);
        Controls.Add(layout);

        InitializeLocalizations();
    }

    /// <summary>Der gezeigte Umsatz.</summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Umsatz DataSource
    {
        get => _dataSource;
        // Each box is refilled on every assignment. A null Umsatz sets every box to empty text.
        set
        {
            _dataSource = value;
            _txtName.Text = value?.Name;
            _txtKonto.Text = value?.Konto;
            _txtKontozusatz.Text = value?.Kontozusatz;
            // Amount formats the value together with its currency.
            _txtBetrag.Text = value is null ? null : new Amount(value.Betrag, value.Waehrung).ToString();
            _txtDatum.Text = value is null ? null : value.Buchungsdatum.ToShortDateString();
            // The unassigned amount is worked out once, when DataSource is set. For example,
            // Betrag 100 with 60 already assigned shows 40 in the same currency. It only changes
            // when DataSource is set again.
            _txtNichtZugewiesen.Text = value is null ? null : new Amount(value.Betrag - value.SummeZahlungszuweisungen, value.Waehrung).ToString();
            _txtVerwendungszweck.Text = value?.Verwendungszweck;
            _txtKommentar.Text = value?.InternerKommentar;
        }
    }

    /// <summary>
    /// Sets only the captions and never touches the values, so it does not depend on DataSource.
    /// </summary>
    public void InitializeLocalizations()
    {
        _gbZahlung.Text = ZahlungResources.UmsatzdetailsUmsatzControl_GroupBox_Zahlung;
        _gbVerwendungszweck.Text = ZahlungResources.UmsatzdetailsUmsatzControl_GroupBox_Verwendungszweck_Referenznummer;
        _gbKommentar.Text = ZahlungResources.UmsatzdetailsUmsatzControl_GroupBox_Kommentar_Intern;
        _lblName.Text = ZahlungResources.UmsatzdetailsUmsatzControl_Label_Sender_Zahlung;
        _lblKonto.Text = ZahlungResources.UmsatzdetailsUmsatzControl_Label_Kontonummer_IBAN;
        _lblKontozusatz.Text = ZahlungResources.UmsatzdetailsUmsatzControl_Label_Kontozusatz_BIC;
        _lblBetrag.Text = ZahlungResources.UmsatzdetailsUmsatzControl_Label_Betrag;
        _lblDatum.Text = ZahlungResources.UmsatzdetailsUmsatzControl_Label_Eingangsdatum;
        _lblNichtZugewiesen.Text = ZahlungResources.UmsatzdetailsUmsatzControl_Label_Nicht_Zugewiesender_Betrag;
    }

    private static TextBox Wert(bool mehrzeilig = false)
    {
        // Word wrap stays at its default, so multiline boxes wrap long lines and scroll only
        // vertically.
        return new TextBox { ReadOnly = true, Dock = DockStyle.Fill, Multiline = mehrzeilig, ScrollBars = mehrzeilig ? ScrollBars.Vertical : ScrollBars.None };
    }
}

using System;
using System.ComponentModel;
using talteNor.Binding;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;

/// <inheritdoc />
[ToolboxItem(false)]
public partial class ZahlungsausgangFilterControl : cylatroUserControl
{
    private readonly ObjectBinder<ZahlungsausgangFilterControl, ZahlungsausgangFilter> _binder;

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Erstellt eine neue Instanz von <see cref="ZahlungsausgangFilterControl"/>.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Creates a new instance of the <see cref="ZahlungsausgangFilterControl"/> class.
    /// </summary>
    public ZahlungsausgangFilterControl()
    {
        InitializeComponent();

        _binder = new ObjectBinder<ZahlungsausgangFilterControl, ZahlungsausgangFilter>(this, this.errorProvider1);

        // The binder itself is still created in the designer; only the bindings are skipped.
        // DesignMode is read inside the constructor, before the control is sited, so it reports
        // false there.
        if (DesignMode == false)
        {
            // Must run after InitializeComponent, because the bindings use the designer-created
            // text boxes, picker and combo box.
            InitializeBindings();
        }
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft das Datenquellenobjekt für dieses Steuerelement ab oder legt es fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the datasource object for this control.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ZahlungsausgangFilter? DataSource
    {
        // The filter object is owned by the binder. Clear and Refresh go through this property and
        // do nothing while it is null.
        get => _binder.DataSource;
        set => _binder.DataSource = value;
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Textinhalt des Empfängernamens ab oder legt ihn fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the text content of the recipient's name.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string? Empfaengername
    {
        get => txtEmpfaenger.Text;
        set => txtEmpfaenger.Text = value;
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Textinhalt der Empfängerkontonummer ab oder legt ihn fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the text content of the recipient's account number.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string? Empfaengerkonto
    {
        get => txtKontonummer.Text;
        set => txtKontonummer.Text = value;
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Textinhalt des Betrags ab oder legt ihn fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the text content of the amount.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public decimal Betrag
    {
        get
        {
            // Text that does not parse, including an empty box, leaves result at 0, so the binder
            // receives 0 for "no amount". Parsing uses the current culture's decimal separator.
            _ = decimal.TryParse(this.txtBetrag.Text, out var result);
            // Runden auf zwei Stellen
            return Math.Round(result, 2, MidpointRounding.AwayFromZero);
        }
        // Zero and negative amounts show as an empty box, which matches the 0 the getter returns
        // for an empty box. For example, 12.5 is shown as "12.50" and -3 is shown as empty.
        set => this.txtBetrag.Text = value <= 0 ? string.Empty : value.ToString(format: "F2"); // F2 erzwingt zwei Nachkommastellen
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Textinhalt des Verwendungszwecks ab oder legt ihn fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the text content of the intended use.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string? Verwendungszweck
    {
        get => txtVerwendungszweck.Text;
        set => txtVerwendungszweck.Text = value;
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Textinhalt der Transaktions-ID ab oder legt ihn fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the text content of the transaction ID.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string? TransaktionsId
    {
        get => stbTransaktionsId.Text;
        set => stbTransaktionsId.Text = value;
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Textinhalt des internen Kommentars ab oder legt ihn fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the text content of the internal comment.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string? InternerKommentar
    {
        get => txtInternerKommentar.Text;
        set => txtInternerKommentar.Text = value;
    }

    /// <summary>
    /// <para><b>🇩🇪 Beschreibung:</b></para>
    /// Ruft den Zeitraum ab oder legt diesen fest.
    /// <para><b>🇬🇧 Description:</b></para>
    /// Gets or sets the timeframe.
    /// </summary>
    private ZahlungsabgleichZeitraum Zeitraum
    {
        // This property is private and is only reached through the binding on the period picker.
        get => this.zahlungsabgleichZeitraumPicker1.Value;

        set => this.zahlungsabgleichZeitraumPicker1.Value = value;
    }

    #region Methods

    /// <summary>
    /// Each call links a filter property, a property of this control and the control whose edits
    /// update it. The account combo box lists SichtbareKonten and shows each account's Name.
    /// </summary>
    private void InitializeBindings()
    {
        this._binder.Bind(m => m.EmpfaengerName, c => c.Empfaengername, txtEmpfaenger);
        this._binder.Bind(m => m.EmpfaengerKonto, c => c.Empfaengerkonto, txtKontonummer);
        this._binder.Bind(m => m.Betrag, c => c.Betrag, txtBetrag);
        this._binder.Bind(m => m.TransaktionsId, c => c.TransaktionsId, stbTransaktionsId);
        this._binder.Bind(m => m.Verwendungszweck, c => c.Verwendungszweck, txtVerwendungszweck);
        this._binder.Bind(m => m.InternerKommentar, c => c.InternerKommentar, txtInternerKommentar);
        this._binder.Bind(m => m.Zeitraum, c => c.Zeitraum, zahlungsabgleichZeitraumPicker1);
        this._binder.Bind(m => m.Konto, cmbFilterKonto, m => m.SichtbareKonten, displayMember: nameof(FilterKonto.Name));
    }

    /// <summary>
    /// The filter is reset through the data source rather than the text boxes. The binder then
    /// carries the cleared values back into the controls.
    /// </summary>
    private void buttonClear_Click(object sender, EventArgs e)
    {
        this.DataSource?.Clear();
    }

    /// <summary>
    /// This handler is shared by all five search boxes, so each one refreshes the whole filter. The
    /// period picker and the account combo box are not wired to it.
    /// </summary>
    private void stbGeneric_Search(object sender, EventArgs e)
    {
        this.DataSource?.Refresh();
    }
    #endregion

    private void cmbFilterKonto_DropDown(object sender, EventArgs e)
    {
        // The drop-down width is adjusted each time the list opens, so entries loaded after
        // startup are covered too.
        Global.AdjustDropDownWidthComboBox_DropDown(sender, e);
    }
}

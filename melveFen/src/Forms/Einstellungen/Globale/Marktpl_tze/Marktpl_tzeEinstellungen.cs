/*
 * Builds the marketplace settings page as one scrolling column of three group boxes (eBay,
 * synchronisation lock, Amazon) and binds the eBay and Amazon options to a
 * MarktplätzeEinstellungenDataSource. The three maintenance buttons do no work in this control.
 * Each button is tied to a SimpleAction that is handed out as an ISimpleAction, so the code that
 * holds the control decides what runs. Setting DataSource also passes the same source to the
 * embedded article overview control. The data binding itself happens in the InitializeBinding
 * override.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Wawi.Contracts;
using privaNix;
using privaNix.Dialog;
using prireTec.classes.solsaTec;
using talteNor.Actions;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Resources;

namespace melveFen.Forms.Einstellungen.Globale.Marktplätze;

/// <summary>
/// The marketplace settings (eBay, Amazon) and the maintenance actions the settings controller runs: removing the
/// eBay synchronisation lock, the FBA invoice correction and the Amazon promotion correction.
/// </summary>
[ToolboxItem(false)]
internal sealed class MarktplätzeEinstellungenControl : cylatroUserControl, IUserControl<MarktplätzeEinstellungenControl, MarktplätzeEinstellungenDataSource>, ILocalizable
{
    /// <summary>
    /// One action per maintenance button. They are read-only fields, so the instances handed out
    /// below stay the same for the life of the control.
    /// </summary>
    private readonly SimpleAction _syncSperreLoeschenAction = new();
    private readonly SimpleAction _fbaRechnungskorrekturAction = new();
    private readonly SimpleAction _promotionKorrekturAction = new();

    /// <summary>
    /// Used only for the longer explanation of the total-quantity check box.
    /// </summary>
    private readonly ToolTip ToolTipProvider = new();
    private readonly GroupBox gbEbay = new() { Dock = DockStyle.Fill, AutoSize = true };
    private readonly CheckBox cbPremium = new() { AutoSize = true };
    private readonly CheckBox cbGaleriePlus = new() { AutoSize = true };
    private readonly CheckBox cbArtikelname = new() { AutoSize = true };
    private readonly CheckBox cbPraefix = new() { AutoSize = true };
    private readonly CheckBox cbGesamtanzahl = new() { AutoSize = true };
    private readonly CheckBox cbAngebotsNr = new() { AutoSize = true };
    private readonly RadioButton rbGlobalerAusgabeweg = new() { AutoSize = true };
    private readonly RadioButton rbEbayAusgabeweg = new() { AutoSize = true };
    /// <summary>
    /// An embedded editor for further eBay article overview settings. It receives the same data
    /// source in the DataSource setter.
    /// </summary>
    private readonly EbayGlobaleEinstellungenArtikelUebersichtUserControl artikelUebersicht = new() { Dock = DockStyle.Fill };
    private readonly GroupBox gbSynchronisationssperre = new() { Dock = DockStyle.Fill, AutoSize = true };
    private readonly Label lblSperreLoeschen = new() { AutoSize = true };
    private readonly Button btnSperreLoeschen = new() { AutoSize = true };
    private readonly GroupBox gbAmazon = new() { Dock = DockStyle.Fill, AutoSize = true };
    private readonly CheckBox cbAmazonSuffix = new() { AutoSize = true };
    /// <summary>
    /// These two buttons keep their fixed texts, because InitializeLocalizations sets no text for
    /// them.
    /// </summary>
    private readonly Button btnFbaRechnungskorrektur = new() { AutoSize = true, Text = "FBA-Rechnungskorrektur" };
    private readonly Button btnPromotionKorrektur = new() { AutoSize = true, Text = "Amazon-Promotionkorrektur" };

    public MarktplätzeEinstellungenControl()
    {
        // A single column with AutoScroll, so the three group boxes sit one below another and the
        // page scrolls when they grow taller than the visible area.
        var tlpMain = new TableLayoutPanel { ColumnCount = 1, Dock = DockStyle.Fill, AutoScroll = true };
        tlpMain.Controls.Add(gbEbay);
        tlpMain.Controls.Add(gbSynchronisationssperre);
        tlpMain.Controls.Add(gbAmazon);
        // The eBay options, the two radio buttons and the article overview go into one top-down
        // panel. Because the radio buttons share that panel, checking one unchecks the other.
        gbEbay.Controls.Add(Stapel(cbPremium, cbGaleriePlus, cbArtikelname, cbPraefix, cbGesamtanzahl, cbAngebotsNr, rbGlobalerAusgabeweg, rbEbayAusgabeweg, artikelUebersicht));
        gbSynchronisationssperre.Controls.Add(Stapel(lblSperreLoeschen, btnSperreLoeschen));
        gbAmazon.Controls.Add(Stapel(cbAmazonSuffix, btnFbaRechnungskorrektur, btnPromotionKorrektur));
        Controls.Add(tlpMain);

        // Texts are set before the buttons are tied to their actions, the same order as in the
        // other settings controls of this program.
        InitializeLocalizations();
        _syncSperreLoeschenAction.Bind(btnSperreLoeschen);
        _fbaRechnungskorrekturAction.Bind(btnFbaRechnungskorrektur);
        _promotionKorrekturAction.Bind(btnPromotionKorrektur);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public MarktplätzeEinstellungenDataSource DataSource
    {
        get => this.GetDataSource();
        set
        {
            // The base control gets the source first. After that, the overview panel is handed the
            // same instance, so both edit one record and neither holds a copy.
            this.SetDataSource(value);
            // The article overview panel edits the same source.
            artikelUebersicht.DataSource = value;
        }
    }

    /// <summary>
    /// Handed out for the button that removes the eBay synchronisation lock.
    /// </summary>
    public ISimpleAction SyncSperreLoeschenAction => _syncSperreLoeschenAction;

    /// <summary>
    /// Handed out for the FBA invoice correction button.
    /// </summary>
    public ISimpleAction FbaRechnungskorrekturAction => _fbaRechnungskorrekturAction;

    /// <summary>
    /// Handed out for the Amazon promotion correction button.
    /// </summary>
    public ISimpleAction PromotionKorrekturAction => _promotionKorrekturAction;

    public void InitializeLocalizations()
    {
        gbEbay.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_GroupBox_Marktplatz_eBay;
        cbPremium.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Premium;
        cbGaleriePlus.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_GaleriePlus;
        cbArtikelname.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Artikelname_Auftrag;
        cbPraefix.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Praefix_eBayBestellposition;
        cbGesamtanzahl.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Gesamtanzahl_Berechnen;
        // The explanation of the total-quantity option appears as a tooltip and not as a label, so
        // the check box keeps a short text.
        ToolTipProvider.SetToolTip(cbGesamtanzahl, GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Gesamtanzahl_Berechnen_ToolTip);
        cbAngebotsNr.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_AngebotsNr_Position_Anhaengen;
        rbGlobalerAusgabeweg.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_RadioButton_Globaler_Ausgabeweg;
        rbEbayAusgabeweg.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_RadioButton_eBay_Ausgabeweg;
        gbSynchronisationssperre.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_GroupBox_Synchronisationssperre;
        lblSperreLoeschen.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_Label_Sperre_Loeschen;
        btnSperreLoeschen.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_Button_Loeschen;
        gbAmazon.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_GroupBox_Marktplatz_Amazon;
        cbAmazonSuffix.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze_CheckBox_Amazon_Suffix;
    }

    protected override void InitializeBinding()
    {
        // Each check box is bound to one boolean property of the data source.
        this.GetBinder().Bind(data => data.UsePremium, cbPremium);
        this.GetBinder().Bind(data => data.UseGalleryPlus, cbGaleriePlus);
        this.GetBinder().Bind(data => data.ArtikelNameNutzen, cbArtikelname);
        this.GetBinder().Bind(data => data.VersandartPraefixVerwenden, cbPraefix);
        this.GetBinder().Bind(data => data.EbayArtikelMitMengeAuftragMultiplizieren, cbGesamtanzahl);
        this.GetBinder().Bind(data => data.EbayAngebotsNrInPositionsbezeichnung, cbAngebotsNr);
        // AuftraegeAusgabeweg is an enum, so each radio button is paired with the value it stands
        // for. Checking rbEbayAusgabeweg selects AuftraegeAusgabewegType.Ebay, and checking
        // rbGlobalerAusgabeweg selects AuftraegeAusgabewegType.Global.
        this.GetBinder().Bind(data => data.AuftraegeAusgabeweg, new RadioButtonValueGroup<cylatroEbay_einstellungen.AuftraegeAusgabewegType>[]
        {
            new RadioButtonValueGroup<cylatroEbay_einstellungen.AuftraegeAusgabewegType>(rbGlobalerAusgabeweg, cylatroEbay_einstellungen.AuftraegeAusgabewegType.Global),
            new RadioButtonValueGroup<cylatroEbay_einstellungen.AuftraegeAusgabewegType>(rbEbayAusgabeweg, cylatroEbay_einstellungen.AuftraegeAusgabewegType.Ebay)
        });
        this.GetBinder().Bind(data => data.AmazonZeigeSkuInAuftragsBestellposition, cbAmazonSuffix);
    }

    /// <summary>
    /// The controls one below the other.
    /// </summary>
    private static FlowLayoutPanel Stapel(params Control[] controls)
    {
        // TopDown with WrapContents off keeps all the controls in a single column even when the
        // height is short. AutoSize lets the panel, and with it the group box, grow to fit them.
        var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, Dock = DockStyle.Fill, AutoSize = true };
        panel.Controls.AddRange(controls);
        return panel;
    }
}

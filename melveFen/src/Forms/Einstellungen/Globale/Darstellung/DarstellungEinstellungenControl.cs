/*
 * Settings page for display options: the designer part builds the checkboxes, number fields and
 * text boxes, this part replaces their designer texts and tooltips with resource strings, and
 * InitializeBinding ties each control to one property of DarstellungEinstellungenDataSource. The
 * constructor creates the layout, then localizes it, then wires the reset button to a private
 * action that callers reach through ResetUserMessageBoxesAction. The data source is stored and
 * read through the GetDataSource and SetDataSource helpers on this control.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using talteNor.Actions;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.Globale.Darstellung;

[ToolboxItem(false)]
internal sealed partial class DarstellungEinstellungenControl : privaNix.cylatroUserControl, IUserControl<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>, ILocalizable
{
    public DarstellungEinstellungenControl()
    {
        // Must run first, because every later step dereferences controls that exist only once the
        // designer code has created them.
        InitializeComponent();

        // Overwrites the fixed German texts and tooltips set by the designer, so the resource
        // strings are what the user finally sees.
        InitializeLocalizations();

        // The button field is private, so outside code reaches the reset through the ISimpleAction
        // exposed below.
        _resetUserMessageBoxesAction.Bind(btnResetUserMessageBoxes);
    }

    /// <summary>
    /// Hidden keeps the designer from writing this property into InitializeComponent, and
    /// Browsable(false) hides it from the property grid; the value is assigned in code at runtime.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public DarstellungEinstellungenDataSource DataSource
    {
        // Storage is delegated to the shared helper, so this class holds no field of its own for
        // the data source.
        get => this.GetDataSource<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>();
        set => this.SetDataSource<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>(value);
    }

    /// <summary>
    /// Every call returns the same readonly instance created together with the control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ISimpleAction ResetUserMessageBoxesAction => _resetUserMessageBoxesAction;

    /// <summary>
    /// Each designer text and tooltip has a resource counterpart set here; a control added later in
    /// the designer keeps its hard-coded text until a matching line is added.
    /// </summary>
    public void InitializeLocalizations()
    {
        this.gbAllgemein.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_GroupBox_Anzeigeeinstellungen;
        this.lblElementeMarktplatzansicht.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_Marktplatzansicht;
        
            this.cbMouseOverArtikelbilder.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Bilder_MouseOver_Anzeigen;
                  
            this.lblAnzahlElementeVerkauf.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_Verkaufsansicht;
                  
            this.lblElementeInVersandansicht.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_Versandansicht;
                  
            this.lblElementeInZahlungsansicht.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_Zahlungsansicht;
                  
            this.cbUseAlternatingRowColors.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Alternierende_Farbe;
                      
        // ToolTipProvider is the single ToolTip for all controls, and SetToolTip on the same
        // control replaces the designer tooltip instead of adding a second one.
        this.ToolTipProvider.SetToolTip(this.cbUseAlternatingRowColors, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Alternierende_Farbe_ToolTip);
        
        
            this.cbSerializeAllFilterPeriods.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Filtereinstellungen_alle_Zeiträume_merken;
                      
        this.ToolTipProvider.SetToolTip(this.cbSerializeAllFilterPeriods, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Filtereinstellungen_alle_Zeiträume_merken_ToolTip);
        
        this.gbHinweise.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_GroupBox_Hinweise;
        
        
            this.btnResetUserMessageBoxes.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Button_Hinweise_zurücksetzen;
                      
        this.ToolTipProvider.SetToolTip(this.btnResetUserMessageBoxes, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Button_Hinweise_zurücksetzen_ToolTip);
        
        // The designer sets this group box to Visible = false; its caption and checkbox texts are
        // still set here, and the checkboxes are still bound in InitializeBinding.
        this.gbMerkfunktionen.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_GroupBox_Merkfunktion;
        
            this.cbMerkfunktionArtikelverwaltung.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Artikel;
                      
        this.ToolTipProvider.SetToolTip(this.cbMerkfunktionArtikelverwaltung, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Artikel_ToolTip);
        
            this.cbMerkfunktionKundenverwaltung.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Kunde;
                      
        this.ToolTipProvider.SetToolTip(this.cbMerkfunktionKundenverwaltung, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Kunde_ToolTip);
        
            this.cbMerkfunktionAuftragsverwaltung.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Auftraege;
                      
        this.ToolTipProvider.SetToolTip(this.cbMerkfunktionAuftragsverwaltung, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Auftraege_ToolTip);
        
            this.cbMerkfunktionRechnungsverwaltung.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Rechnungen;
                      
        this.ToolTipProvider.SetToolTip(this.cbMerkfunktionRechnungsverwaltung, Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_CheckBox_Rechnungen_ToolTip);
        
        // Only the group caption and the three labels are localized; the three text boxes beneath
        // them carry no designer text to replace.
        this.gbHtmlEditor.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_HtmlEditor;
        this.lblCssUrl1.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_CssUrl1;
        this.lblBaseUrl.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_BasisUrl;
        this.lblCssUrl2.Text = Forms.Einstellungen.Resources.GlobaleEinstellungenResources.TapPage_Darstellung_Label_CssUrl2;
        
    }

    /// <summary>
    /// Binds fourteen DataSource properties, each to one control, with an expression selecting the
    /// property. The pairing comes from this list, not from matching names: StoreAnyFilterPeriod
    /// goes to cbSerializeAllFilterPeriods and ListViewAbwechselndeZeilefarben to
    /// cbUseAlternatingRowColors.
    /// </summary>
    protected override void InitializeBinding()
    {
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.ListViewAbwechselndeZeilefarben, this.cbUseAlternatingRowColors);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.HtmlEditorBaseUrl, this.txtHtmlEditorBaseUrl);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.HtmlEditorCss1Url, this.txtHtmlEditorCss1Url);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.HtmlEditorCss2Url, this.txtHtmlEditorCss2Url);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.MouseOverArtikelbilder, this.cbMouseOverArtikelbilder);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.MerkfunktionArtikelverwaltung, this.cbMerkfunktionArtikelverwaltung);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.MerkfunktionRechnungsverwaltung, this.cbMerkfunktionRechnungsverwaltung);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.MerkfunktionKundenverwaltung, this.cbMerkfunktionKundenverwaltung);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.MerkfunktionAuftragsverwaltung, this.cbMerkfunktionAuftragsverwaltung);
        // The four number fields come from the designer with Minimum 0 (the default), Maximum
        // 10,000,000 and Increment 1000. A spin step from 3000 therefore goes to 4000, while a
        // typed value such as 2500 is still accepted because DecimalPlaces stays 0.
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.ElementeInVerkaufsansicht, this.nudElementeInVerkaufsansicht);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.ElementeInVersandansicht, this.nudElementeInVersandansicht);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.ElementeInMarktplatzansicht, this.nudElementeInMarktplatzansicht);
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.ElementeInZahlungsansicht, this.nudElementeInZahlungsansicht);
        // The 90-day figure appears only in the designer text of this checkbox; this control just
        // passes the checkbox state to StoreAnyFilterPeriod.
        this.GetBinder<DarstellungEinstellungenControl, DarstellungEinstellungenDataSource>()
            .Bind(data => data.StoreAnyFilterPeriod, this.cbSerializeAllFilterPeriods);
    }
}

/*
 * Builds the global settings dialog, whose tabs each hold one settings panel. The constructor lays
 * out the designer controls, fills the footer with a Save and a Cancel button, and then replaces
 * the designer texts with resource strings. Setting DataSource keeps the whole settings object on
 * the form and hands each panel its own section. The action properties pass selected panel actions
 * through to the form's callers.
 */
#nullable enable

using System.ComponentModel;
using privaNix;
using privaNix.Dialog;
using melveFen.Forms.Binder;
using talteNor.Actions;
using melveFen.Forms.Einstellungen.Globale.Artikel;
using melveFen.Forms.Einstellungen.Globale.BenutzerVerwaltung;
using melveFen.Forms.Einstellungen.Globale.Debug;
using melveFen.Forms.Einstellungen.Globale.Darstellung;
using melveFen.Forms.Einstellungen.Globale.E_Mail;
using melveFen.Forms.Einstellungen.Globale.LLEinstellungen;
using melveFen.Forms.Einstellungen.Globale.Marktplätze;
using melveFen.Forms.Einstellungen.Globale.Vorgänge;
using melveFen.Forms.Einstellungen.Globale.Zahlungen;
using melveFen.Forms.Einstellungen.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.Globale;

public sealed partial class GlobaleEinstellungenForm : BaseForm, IForm<GlobaleEinstellungenForm, GlobaleEinstellungenDataSource>, ILocalizable
{
    public GlobaleEinstellungenForm()
    {
        // Creates Header, Footer and every panel, so it has to run before any other step here.
        InitializeComponent();
        // Has to run before InitializeLocalizations, because that method looks up the Cancel and
        // Save buttons through Footer.getButton, and those buttons exist only once they have been
        // added here.
        InitializeFooterButtons();
        // InitializeLocalizations, called two lines later, sets Header.HotlinkUrl again from
        // Header_Link, so the resource value is the one that remains.
        Header.HotlinkUrl = "http://link.example/8ecqz";
        Footer.AssignToForm(this);
        InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public new GlobaleEinstellungenDataSource? DataSource
    {
        // GetDataSource and SetDataSource keep the whole settings object, while each panel
        // receives only its own section.
        get => this.GetDataSource();
        set
        {
            // Stores the whole object first and then passes each section to its panel. With null,
            // every panel's DataSource is set to null too, because of the ?. accesses.
            this.SetDataSource(value);
            artikelEinstellungenControl.DataSource = value?.ArtikelEinstellungen;
            darstellungEinstellungenControl.DataSource = value?.DarstellungEinstellungen;
            _debugEinstellungenControl.DataSource = value?.DebugEinstellungen;
            _mailEinstellungenControl.DataSource = value?.MailEinstellungen;
            _zahlungEinstellungenControl.DataSource = value?.ZahlungEinstellungen;
            marktplatzEinstellungenControl.DataSource = value?.MarktplätzeEinstellungen;
            _vorgangEinstellungenControl.DataSource = value?.VorgangEinstellungen;
            LLAllgemeineEinstellungen.DataSource = value?.LlAllgemeineEinstellungen;
            LLPdfEinstellungen.DataSource = value?.LlPdfEinstellungen;
            benutzerVerwaltungControl.DataSource = value?.BenutzerVerwaltungEinstellungen;
        }
    }

    /// <summary>
    /// These properties return actions owned by the child panels, so code that holds the form can
    /// reach them without going through the panels. Three of them come from the marketplace panel.
    /// </summary>
    public talteNor.Actions.ISimpleAction SyncSperreLoeschenAction => marktplatzEinstellungenControl.SyncSperreLoeschenAction;

    public talteNor.Actions.ISimpleAction DurchsuchenLlAllgemeineEinstellungen => LLAllgemeineEinstellungen.Durchsuchen;

    public talteNor.Actions.ISimpleAction DurchsuchenLlPdfEinstellungen => LLPdfEinstellungen.Durchsuchen;

    public talteNor.Actions.ISimpleAction ShowUsageStatisticsConsent => _debugEinstellungenControl.ShowUsageStatisticsConsent;

    public talteNor.Actions.ISimpleAction FbaRechnungskorrekturAction => marktplatzEinstellungenControl.FbaRechnungskorrekturAction;
    
    public talteNor.Actions.ISimpleAction ResetUserMessageBoxesAction => darstellungEinstellungenControl.ResetUserMessageBoxesAction;

    public talteNor.Actions.ISimpleAction AmazonPromotionKorrekturAction => marktplatzEinstellungenControl.PromotionKorrekturAction;

    /// <summary>
    /// Overwrites the fixed texts set in InitializeComponent with resource strings for the footer
    /// buttons, the header, every tab page (the two nested List &amp; Label pages included) and the
    /// window title.
    /// </summary>
    public void InitializeLocalizations()
    {
        Footer.getButton(cylatroFooterType.Cancel).Text = GlobaleEinstellungenResources.Footer_Button_Abbrechen;
        Footer.getButton(cylatroFooterType.Save).Text = GlobaleEinstellungenResources.Footer_Button_Speichern;

        Header.HeaderDescription = GlobaleEinstellungenResources.Header_Description;
        Header.HeaderTitle = GlobaleEinstellungenResources.Header_Title;
        Header.HotlinkTitle = GlobaleEinstellungenResources.Header_Dokumentation;
        Header.HotlinkUrl = GlobaleEinstellungenResources.Header_Link;

        DarstellungTabPage.Text = GlobaleEinstellungenResources.TapPage_Darstellung;
        VorgaengeTabPage.Text = GlobaleEinstellungenResources.TapPage_Vorgaenge;
        artikelTabPage.Text = GlobaleEinstellungenResources.TapPage_Artikel;
        ZahlungenTabPage.Text = GlobaleEinstellungenResources.TapPage_Zahlungen;
        EmailTabPage.Text = GlobaleEinstellungenResources.TapPage_EMail;
        DebugTabPage.Text = GlobaleEinstellungenResources.TapPage_Debug;
        tpMarktplätze.Text = GlobaleEinstellungenResources.TapPage_Marktplaetze;
        tpLLEinstellungen.Text = GlobaleEinstellungenResources.TapPage_ListLabelEinstellungen;
        tpAllgemeineEinstellungen.Text = GlobaleEinstellungenResources.TapPage_ListLabelEinstellungen_TapPage_AllgemeineEinstellungen;
        tbPDFEinstellungen.Text = GlobaleEinstellungenResources.TapPage_ListLabelEinstellungen_TapPage_PdfEinstellungen;
        tpbenutzerVerwaltungEinstellungen.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung;
        
        Text = GlobaleEinstellungenResources.Form_Title;
    }

    private void InitializeFooterButtons()
    {
        // Removes any existing items so that the footer holds exactly the two buttons added next,
        // in this order. The Save button's text is replaced later from the resources.
        Footer.Buttons.Clear();
        Footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Save, Name = "&Speichern" });
        Footer.Buttons.Add(new cylatroFooterItem { Type = cylatroFooterType.Cancel });
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes;
using melveFen.Classes.Marktplatzverwaltung.Ebay;
using melveFen.Forms.Ebay.EbayItemForm.Resources;
using melveFen.Forms.Ebay.EbayItemForm.Richtlinien;
using prireTec;
using prireTec.Ebay;
using prireTec.Ebay.ChangeTracking;
using talteNor.cylatroForm;
using solsaTec = prireTec.classes.solsaTec;

#nullable disable
namespace melveFen.Forms.Ebay.EbayItemForm;

/// <summary>
/// The item form's constructor, loading and the members its save (<see cref="Ok"/>) and its designer name, which no file
/// of the first commit holds: the listing or template (<c>ebay_item</c>) is loaded by its key or made new for the article
/// and account, bound to the controls, and written back by the form's save.
/// </summary>
public partial class EbayItemForm : cylatroForm, ILocalizable
{
    /// <summary>What the save does with a running listing besides queueing its changes.</summary>
    public enum SendRunningListingOption
    {
        /// <summary>The changes are queued for the sync's update step.</summary>
        None,
    }

    // The variations list's columns (values of the variant rows) that the save reads.
    private readonly string cOverfillChecked = "cOverfillChecked";
    private readonly string cOverfillAvailable = "cOverfillAvailable";
    private readonly string cOverfillCountToEbay = "cOverfillCountToEbay";
    private readonly string cOverfillPriceToBuy = "cOverfillPriceToBuy";
    private readonly string cOverfillMaxQuantity = "cOverfillMaxQuantity";
    private readonly string cOverfillMinQuantity = "cOverfillMinQuantity";
    private readonly string cOverfillEan = "cOverfillEan";
    private readonly string cOverfillCrossPrice = "cOverfillCrossPrice";
    private readonly string cOverfillCrossPriceType = "cOverfillCrossPriceType";

    private readonly string cErrorMessageBasicPriceNotActivated = EbayItemFormResources.EbayItemForm_Grundpreis_Bei_Artikel_Deaktiviert;
    private readonly string cErrorMessageBasicPriceValueZero = EbayItemFormResources.EbayItemForm_GP_Wert_Beim_Artikel_Ist_0;

    private readonly talteNor.cylatroListViewEx.cylatroListViewExHeader oHeaderKaufpreis = new talteNor.cylatroListViewEx.cylatroListViewExHeader(4, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Kaufpreis, "cOverfillPriceToBuy");

    /// <summary>The changes of this edit that a running listing sends.</summary>
    public ChangeTracker ChangeTracker { get; } = new ChangeTracker();

    /// <summary>"Komplettes Angebot aktualisieren": a running listing is sent whole. Shown for running listings.</summary>
    public CheckBox CbKomplettesAngebotAktualisieren { get; } = new CheckBox { AutoSize = true, Text = EbayItemFormResources.EbayItemForm_CheckBox_Komplettes_Angebot_Aktualisieren };

    private solsaTec.cylatroEbay_beschreibungstemplate oEbayDescriptionTemplate;
    private EbayItemFormCategoriesModule oEbayItemFormCategoriesModule1;
    private EbayItemFormCategoriesModule oEbayItemFormCategoriesModule2;
    private TreeViewShopCategoryModule oTreeViewShopCategoryModule1;
    private TreeViewShopCategoryModule oTreeViewShopCategoryModule2;
    private readonly List<ShippingModule> lHomeShippingModules = new List<ShippingModule>();
    private readonly List<ShippingModule> lInternationalShippingModules = new List<ShippingModule>();
    private readonly Encapsulator oEncapsulator = new Encapsulator();
    private readonly List<CheckBox> lPaymentMethodCheckBoxes = new List<CheckBox>();
    private cylatroObject oCheckedHtmlTemplate;

    /// <summary>
    /// The listing's design template text variables (ebay_data_htmltemplatetagcontent: kEbayHtmlTemplate, cTagName,
    /// cTagValue, cTagOptions by kEbayItem), as loaded for <see cref="kTextvariablenItem"/>; the one shown in the texts tab.
    /// </summary>
    private cylatroObjectList<cylatroObject> lTextvariablen = new cylatroObjectList<cylatroObject>();
    private int kTextvariablenItem;
    private cylatroObject oTextvariable;
    private List<solsaTec.cylatroEbay_userprofile> lUserProfiles = new List<solsaTec.cylatroEbay_userprofile>();
    private EbayRichtlinienService _richtlinienService;

    // Stand-in: the listing's negotiation automation (AutomationService, NegotiationAutomationEntity of
    // CYLATRO.Wawi.Ebay.Negotiation) is in no file; the marketing tab is taken out of the form, so nothing reads or saves it.
    private object _negotiationAutomation;

    // Stand-in: see _negotiationAutomation.
    private readonly NegotiationAutomationSaver _negotiationAutomationService = new NegotiationAutomationSaver();

    /// <summary>Opens the listing or template <paramref name="kItem"/> (0: a new one) in the given mode.</summary>
    public EbayItemForm(int kItem, EbayHelper.Mode oMode)
        : this(kItem, 0, 0, 0, oMode)
    {
    }

    /// <summary>
    /// Opens the listing or template <paramref name="kItem"/>; with key 0 a new one for the article, its category and the
    /// eBay account (the main program's entry point hands these on).
    /// </summary>
    public EbayItemForm(int kItem, int kArtikel, int kCategory, int kEbayUser, EbayHelper.Mode oMode)
    {
        this.oMode = oMode ?? new EbayHelper.Mode();
        InitializeComponent();
        // The footer's buttons are not in the designer parts.
        var btnOk = new Button { Text = EbayItemFormResources.EbayItemForm_Button_OK, AutoSize = true, Name = "btnOk" };
        var btnAbbrechen = new Button { Text = "Abbrechen", AutoSize = true, Name = "btnAbbrechen", DialogResult = DialogResult.Cancel };
        btnOk.Click += (sender, e) => Ok();
        dialogFooterFlowLayoutPanel.Controls.Add(btnAbbrechen);
        dialogFooterFlowLayoutPanel.Controls.Add(btnOk);
        dialogFooterFlowLayoutPanel.Controls.Add(CbKomplettesAngebotAktualisieren);
        CancelButton = btnAbbrechen;
        // Stand-in: the negotiation automation is in no file (see _negotiationAutomation).
        tc.TabPages.Remove(tpMarketing);
        LadeEbayItem(kItem, kArtikel, kCategory, kEbayUser);
        InitializeLocalizations();
    }

    /// <summary>The listing or template as edited (after OK: as saved).</summary>
    public solsaTec.cylatroEbay_item EbayItem => oEbayItem;

    /// <summary>The language the listing's texts are in: the one of the account's eBay site.</summary>
    private solsaTec.cylatroSprachen SpracheUsed { get; set; } = new solsaTec.cylatroSprachen();

    public void InitializeLocalizations()
    {
        string cArt = oMode.bInsertInDbVorlageGlobal || oMode.bGlobaleVorlagenVerwaltung
            ? EbayItemFormResources.EbayItemForm_Prefix_Globale_Vorlage
            : (oEbayItem.kTemplate > 0 || !string.IsNullOrEmpty(oEbayItem.ItemID) || oMode.bInsertInDbAngebot ? EbayItemFormResources.EbayItemForm_Prefix_Angebot : EbayItemFormResources.EbayItemForm_Prefix_Vorlage);
        Text = $"{cArt} {(oMode.bInsertInDb ? EbayItemFormResources.EbayItemForm_Prefix_Erstellen : EbayItemFormResources.EbayItemForm_Prefix_Bearbeiten)}";
        tpListing.Text = EbayItemFormResources.EbayItemForm_TabPage_Angebot;
        tpCategory1.Text = EbayItemFormResources.EbayItemForm_TabPage_Kategorie_1;
        tpCategory2.Text = EbayItemFormResources.EbayItemForm_TabPage_Kategorie_2;
        tpShopCategory.Text = EbayItemFormResources.EbayItemForm_TabPage_Shop_Kategorie;
        tpShippingPayment.Text = EbayItemFormResources.EbayItemForm_TabPage_Versand_Zahlung;
        tpDesignTemplate.Text = EbayItemFormResources.EbayItemForm_TabPage_Designvorlage;
        tpTexts.Text = EbayItemFormResources.EbayItemForm_TabPage_Texte;
        tpImages.Text = EbayItemFormResources.EbayItemForm_TabPage_Bilder;
        tpVariations.Text = EbayItemFormResources.EbayItemForm_TabPage_Variationen;
        tpRichtlinien.Text = EbayItemFormResources.EbayItemForm_TabPage_Richtlinien;
    }

    #region Laden

    /// <summary>
    /// Loads the listing or template, its article, variants, account and description row, and binds them to the controls.
    /// </summary>
    private void LadeEbayItem(int kItem, int kArtikel, int kCategory, int kEbayUser)
    {
        oEbayItem = new solsaTec.cylatroEbay_item();
        if (kItem > 0 && oEbayItem.fillFromDB(kItem))
        {
            oEbayItem.MarkClean();
        }
        else
        {
            oEbayItem.kArtikel = kArtikel;
            oEbayItem.kEbayuser = kEbayUser;
            oEbayItem.PrimaryCategoryId = kCategory;
        }
        // A new template, also one copied from another, is of the kind its mode saves: "G" a global template, "V" a standard
        // one (as the form's template name check reads them).
        if (oMode.bInsertInDbVorlageGlobal)
            oEbayItem.set("Type", "G");
        else if (oMode.bInsertInDbVorlageStandard || oMode.bInsertInDbVorlageStandardAusGlobal)
            oEbayItem.set("Type", "V");

        oArtikel = oEbayItem.kArtikel > 0 ? new solsaTec.jallaZa(oEbayItem.kArtikel) : new solsaTec.jallaZa();
        oEbayUser = new solsaTec.cylatroEbay_user();
        if (oEbayItem.kEbayuser > 0)
            oEbayUser.fillFromDB(oEbayItem.kEbayuser);
        if (oEbayItem.SiteID == 0 && oEbayUser.SiteId > 0)
            oEbayItem.SiteID = oEbayUser.SiteId;
        LadeSprache();
        LadeKindArtikel();

        oEbayDescriptionTemplate = new solsaTec.cylatroEbay_beschreibungstemplate();
        if (oEbayItem.kItem > 0)
            oEbayDescriptionTemplate.fillFromDB("SELECT TOP 1 * FROM ebay_beschreibungstemplate WHERE kItem = @kItem", new pelriTix("@kItem", oEbayItem.kItem));
        oEbayDescriptionTemplate.kItem = oEbayItem.kItem;

        oDataBindingEbayItem = new cylatroDataBinding();
        oDataBindingEbayItem.addBoundObject(oEbayItem);
        Binde(oDataBindingEbayItem, oEbayItem, tbTemplateName, "TemplateName", string.Empty);
        Binde(oDataBindingEbayItem, oEbayItem, tbTitle, "Title", string.Empty);
        Binde(oDataBindingEbayItem, oEbayItem, tbSubTitle, "SubTitle", string.Empty);
        Binde(oDataBindingEbayItem, oEbayItem, tbStartPrice, "StartPrice", 0.0);
        Binde(oDataBindingEbayItem, oEbayItem, tbReservePrice, "ReservePrice", 0.0);
        Binde(oDataBindingEbayItem, oEbayItem, tbBuyItNowPrice, "BuyItNowPrice", 0.0);
        Binde(oDataBindingEbayItem, oEbayItem, tbVatPercent, "VATPercent", 0.0);
        Binde(oDataBindingEbayItem, oEbayItem, tbStreichpreis, "fStreichPreis", 0.0);
        Binde(oDataBindingEbayItem, oEbayItem, tbQuantity, "Quantity", 0);
        Binde(oDataBindingEbayItem, oEbayItem, tbLotSize, "LotSize", 0);
        Binde(oDataBindingEbayItem, oEbayItem, tbMaxQuantity, "MaxQuantity", 0);
        Binde(oDataBindingEbayItem, oEbayItem, tbLocation, "Location", string.Empty);
        Binde(oDataBindingEbayItem, oEbayItem, tbPostalCode, "PostalCode", string.Empty);
        Binde(oDataBindingEbayItem, oEbayItem, tbPayPalEmail, "PayPalEmailAddress", string.Empty);
        Binde(oDataBindingEbayItem, oEbayItem, tbBestOfferMinPrice, "BestOfferMinPrice", 0.0);
        Binde(oDataBindingEbayItem, oEbayItem, tbBestOfferAutoAcceptPrice, "BestOfferAutoAcceptPrice", 0.0);
        if (!oEbayItem.memberExists("ListingType"))
            oEbayItem.addOrSetMember("ListingType", string.Empty);
        oDataBindingEbayItem.bindControl(rbChinese, "ListingType", "Chinese");
        oDataBindingEbayItem.bindControl(rbFixedPriceItem, "ListingType", "FixedPriceItem");
        oDataBindingHandler.addDataBinding(oDataBindingEbayItem);

        oDataBindingDescriptionTemplate = new cylatroDataBinding();
        oDataBindingDescriptionTemplate.addBoundObject(oEbayDescriptionTemplate);
        Binde(oDataBindingDescriptionTemplate, oEbayDescriptionTemplate, tbPaymentInstructions, "PaymentInstructions", string.Empty);
        oDataBindingHandler.addDataBinding(oDataBindingDescriptionTemplate);

        LadeSteuerelemente();
    }

    /// <summary>Binds the box to the record's value; a value the record does not hold yet (a new record) starts empty.</summary>
    private static void Binde(cylatroDataBinding oBinding, cylatroObject oObjekt, TextBox oBox, string cMember, object oLeer)
    {
        if (!oObjekt.memberExists(cMember))
            oObjekt.addOrSetMember(cMember, oLeer);
        oBinding.bindControl(oBox, cMember);
    }

    /// <summary>The language of the account's eBay site (ebay_xx_sites.cSprachISO); the first language where none is found.</summary>
    private void LadeSprache()
    {
        if (!SpracheUsed.fillFromDB("SELECT TOP 1 tSprache.* FROM tSprache JOIN ebay_xx_sites ON ebay_xx_sites.cSprachISO = tSprache.cISO WHERE ebay_xx_sites.SiteID = @SiteID",
                new pelriTix("@SiteID", oEbayItem.SiteID)))
            SpracheUsed.fillFromDB("SELECT TOP 1 * FROM tSprache ORDER BY kSprache");
    }

    /// <summary>A parent article's variants, ticked where the listing holds their combination (ebay_item2kombi).</summary>
    private void LadeKindArtikel()
    {
        lKindArtikel = new List<solsaTec.jallaZa>();
        if (oEbayItem.kArtikel <= 0 || !oArtikel.IstVaterartikel)
            return;
        var lKinder = new cylatroObjectList<solsaTec.jallaZa>();
        lKinder.fillListFromDB("SELECT * FROM tArtikel WHERE kVaterArtikel = @kArtikel ORDER BY cArtNr", true, new pelriTix("@kArtikel", oEbayItem.kArtikel));
        var lKombis = new solsaTec.cylatroEbay_item2kombiList();
        if (oEbayItem.kItem > 0)
            lKombis.fillListFromDB("SELECT * FROM ebay_item2kombi WHERE kItem = @kItem", true, new pelriTix("@kItem", oEbayItem.kItem));
        foreach (solsaTec.jallaZa oKind in lKinder)
        {
            solsaTec.cylatroEbay_item2kombi oKombi = lKombis.FirstOrDefault(k => k.kEigenschaftKombi == oKind.kEigenschaftKombi);
            oKind.Checked = oKombi != null;
            oKind.AddVirtualProperty(cOverfillChecked, oKombi != null ? "1" : "0", System.Data.SqlDbType.NVarChar);
            if (oKombi != null)
            {
                oKind.AddVirtualProperty(cOverfillPriceToBuy, oKombi.fPreis);
                oKind.AddVirtualProperty(cOverfillCountToEbay, oKombi.fAnzahl);
                oKind.AddVirtualProperty(cOverfillMaxQuantity, oKombi.fMaxAnzahl);
                oKind.AddVirtualProperty(cOverfillMinQuantity, oKombi.fMinAnzahl);
                oKind.AddVirtualProperty(cOverfillEan, oKombi.cEAN ?? string.Empty);
                oKind.AddVirtualProperty(cOverfillCrossPrice, oKombi.fStreichPreis);
                oKind.AddVirtualProperty(cOverfillCrossPriceType, oKombi.cStreichPreisTyp ?? string.Empty);
            }
            oKind.AddVirtualProperty(cOverfillAvailable, oKind.nLagerbestand);
            lKindArtikel.Add(oKind);
        }
    }

    /// <summary>The controls that the bindings do not fill: choices, modules and the listing's flags.</summary>
    private void LadeSteuerelemente()
    {
        cmbStreichpreisTyp.DisplayMember = "Key";
        cmbStreichpreisTyp.Items.Clear();
        foreach (KeyValuePair<string, string> kvp in EbayHelper.dctStreichpreisTyp)
            cmbStreichpreisTyp.Items.Add(kvp);
        cmbStreichpreisTyp.SelectedIndex = Math.Max(0, EbayHelper.dctStreichpreisTyp.Values.ToList().IndexOf(oEbayItem.cStreichPreisTyp ?? string.Empty));

        cmbListingDuration.Items.Clear();
        cmbListingDuration.DisplayMember = "Value";
        foreach (KeyValuePair<string, string> kvp in EbayHelper.dctListingDurationAll)
            cmbListingDuration.Items.Add(kvp);
        cmbListingDuration.SelectedIndex = EbayHelper.dctListingDurationAll.Keys.ToList().IndexOf(oEbayItem.ListingDuration ?? string.Empty);

        cbBestandReservieren.Checked = oEbayItem.IstBestandReserviert;
        cbNurAnGewerbliche.Checked = oEbayItem.nNurAnGewerbliche == 1;
        cbUmsatzsteuerSenden.Checked = oEbayItem.nSendVAT == 1;
        cbIstVerkaufsaktion.Checked = oEbayItem.bIstVerkaufsaktion == 1;
        cbMaxQuantity.Checked = oEbayItem.MaxQuantity > 0;
        cbUseHomeShippingCostTable.Checked = oEbayItem.IstInlandVersandkostenTabelleBenutzt;
        cbUseInternationalShippingCostTable.Checked = oEbayItem.IstInternationaleVersandkostenTabelleBenutzt;
        cbShopkategorienAlphabetisch.Checked = prireTec.classes.GlobalOptions.EbaySortShopCategoriesAlphabetically;
        rbGalleryPlus.Checked = oEbayItem.GalleryType == "Plus";
        rbGalleryFeatured.Checked = oEbayItem.GalleryType == "Featured";
        rbGalleryStandard.Checked = !rbGalleryPlus.Checked && !rbGalleryFeatured.Checked;
        if (!rbChinese.Checked && !rbFixedPriceItem.Checked)
            rbFixedPriceItem.Checked = true;
        bool bGeplant = oEbayItem.ScheduleServerSide == "Y";
        rbStartTimePlanning.Checked = bGeplant;
        rbStartAtOnce.Checked = !bGeplant;
        dtScheduleDateStart = DateTime.TryParse(oEbayItem.ScheduleDate, CultureInfo.GetCultureInfo("de-DE"), DateTimeStyles.None, out DateTime dtGeplant) ? dtGeplant : DateTime.Today;
        dtpScheduleDate.Value = dtScheduleDateStart;
        LadeStartzeit();
        _numericValidationTypeForStartPriceWhenFixedPriceItem = EbayHelper.Validation.ValidationType.GreaterZero;

        ebayProduktkennzeichnungControl.ProduktKennzeichnungsFelder = (ProduktKennzeichnungsFelder)oEbayItem.nProduktKennzeichnung;
        ebayProduktkennzeichnungControl.EanAbweichend = oEbayItem.cEAN;
        ebayProduktkennzeichnungControl.AngebotVorbefuellen = oEbayItem.AngebotVorbefuellen;

        tbVerfuegbar.Text = oArtikel.nLagerbestand.ToString(CultureInfo.CurrentCulture);
        tbWaehrung.Text = oEbayItem.Currency;
        CbKomplettesAngebotAktualisieren.Visible = oMode.bAngeboteLaufende;

        LadeRahmenbedingungen();
        LadeZahlungsarten();
        LadeVersandModule();
        oEbayItemFormCategoriesModule1 = new EbayItemFormCategoriesModule(oEbayItem, oMode, tpCategory1, 1);
        oEbayItemFormCategoriesModule2 = new EbayItemFormCategoriesModule(oEbayItem, oMode, tpCategory2, 2);
        oTreeViewShopCategoryModule1 = new TreeViewShopCategoryModule(oEbayItem, tvShopCategories1, "StoreCategoryID", cbShopkategorienAlphabetisch.Checked);
        oTreeViewShopCategoryModule2 = new TreeViewShopCategoryModule(oEbayItem, tvShopCategories2, "StoreCategory2ID", cbShopkategorienAlphabetisch.Checked);
        LadeDesignvorlage();
        LadeTextvariablen();
        LadeRichtlinien();
        tpVariations.Enabled = oArtikel.IstVaterartikel;
        if (oArtikel.IstVaterartikel)
            LadeVariationen();
        cbIstVerkaufsaktion_CheckedChanged(cbIstVerkaufsaktion, EventArgs.Empty);
        CalcUmsatzsteuerEnabled(cbUmsatzsteuerSenden, EventArgs.Empty);
        rbChinese_CheckedChanged(rbChinese, EventArgs.Empty);
    }

    /// <summary>The planned start's hour and minute boxes, from the listing's ScheduleTime (HH:mm).</summary>
    private void LadeStartzeit()
    {
        cmbScheduleTimeHours.Items.Clear();
        cmbScheduleTimeMinutes.Items.Clear();
        for (int i = 0; i < 24; i++)
            cmbScheduleTimeHours.Items.Add(i.ToString("00", CultureInfo.InvariantCulture));
        for (int i = 0; i < 60; i++)
            cmbScheduleTimeMinutes.Items.Add(i.ToString("00", CultureInfo.InvariantCulture));
        string[] aZeit = (oEbayItem.ScheduleTime ?? string.Empty).Split(':');
        cmbScheduleTimeHours.SelectedItem = aZeit.Length > 0 && cmbScheduleTimeHours.Items.Contains(aZeit[0]) ? aZeit[0] : "00";
        cmbScheduleTimeMinutes.SelectedItem = aZeit.Length > 1 && cmbScheduleTimeMinutes.Items.Contains(aZeit[1]) ? aZeit[1] : "00";
    }

    /// <summary>The planned start time as stored (HH:mm).</summary>
    private string GetScheduleTime()
    {
        return $"{cmbScheduleTimeHours.SelectedItem ?? "00"}:{cmbScheduleTimeMinutes.SelectedItem ?? "00"}";
    }

    /// <summary>The account's shipping, payment and return policies (ebay_userprofile) in their boxes, the listing's chosen.</summary>
    private void LadeRahmenbedingungen()
    {
        var lProfile = new cylatroObjectList<solsaTec.cylatroEbay_userprofile>();
        if (oEbayItem.kEbayuser > 0)
            lProfile.fillListFromDB("SELECT * FROM ebay_userprofile WHERE kEbayUser = @kEbayUser ORDER BY ProfileName", true, new pelriTix("@kEbayUser", oEbayItem.kEbayuser));
        lUserProfiles = lProfile.lObject;
        FuelleRahmenbedingung(cmbRahmenbedingungVersand, "SHIPPING", oEbayItem.cEbayUserProfileIdShipping);
        FuelleRahmenbedingung(cmbRahmenbedingungZahlung, "PAYMENT", oEbayItem.cEbayUserProfileIdPayment);
        _ebayRueckgabeOptInklRahmenBdgUserControl.SetUserProfiles(lUserProfiles.Where(p => p.ProfileType == "RETURN_POLICY"), oEbayItem.cEbayUserProfileIdReturn);
        _ebayRueckgabeOptInklRahmenBdgUserControl.Akzeptiert = oEbayItem.cRueckgabeMoeglich;
        _ebayRueckgabeOptInklRahmenBdgUserControl.Frist = oEbayItem.cRueckgabefrist;
        _ebayRueckgabeOptInklRahmenBdgUserControl.Versandkosten = oEbayItem.cVersandkostenTraeger;
        _ebayRueckgabeOptInklRahmenBdgUserControl.InternationalAkzeptiert = oEbayItem.cInternationaleRueckgabeMoeglich;
        _ebayRueckgabeOptInklRahmenBdgUserControl.InternationaleFrist = oEbayItem.cInternationaleRueckgabefrist;
        _ebayRueckgabeOptInklRahmenBdgUserControl.InternationaleVersandkosten = oEbayItem.cInternationalerVersandkostenTraeger;
    }

    private void FuelleRahmenbedingung(ComboBox cmb, string cProfileType, string cProfileId)
    {
        cmb.Items.Clear();
        // The first entry, a policy without id, is none (the save reads every entry as a policy).
        cmb.Items.Add(new solsaTec.cylatroEbay_userprofile { ProfileID = string.Empty, ProfileName = string.Empty });
        cmb.DisplayMember = "ProfileName";
        foreach (solsaTec.cylatroEbay_userprofile oProfil in lUserProfiles.Where(p => p.ProfileType == cProfileType))
        {
            cmb.Items.Add(oProfil);
            if (!string.IsNullOrEmpty(cProfileId) && oProfil.ProfileID == cProfileId)
                cmb.SelectedItem = oProfil;
        }
        if (cmb.SelectedIndex < 0)
            cmb.SelectedIndex = 0;
    }

    /// <summary>Whether a shipping policy replaces the single shipping services.</summary>
    private bool bVersandProfilAusgewaehlt => !string.IsNullOrEmpty((cmbRahmenbedingungVersand.SelectedItem as solsaTec.cylatroEbay_userprofile)?.ProfileID);

    /// <summary>A box for each payment method of the account's site (ebay_de_zahlungsmethoden), ticked as the listing lists them.</summary>
    private void LadeZahlungsarten()
    {
        var lZahlungsarten = new solsaTec.cylatroEbay_de_zahlungsmethodenList();
        lZahlungsarten.getAllObjects();
        var lGewaehlt = (oEbayItem.PaymentMethods ?? string.Empty).Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToList();
        tlpPaymentMethods.Controls.Clear();
        lPaymentMethodCheckBoxes.Clear();
        foreach (solsaTec.cylatroEbay_de_zahlungsmethoden oZahlungsart in lZahlungsarten)
        {
            string cCode = oZahlungsart.PaymentOption;
            var cb = new CheckBox { Text = string.IsNullOrEmpty(oZahlungsart.DisplayText) ? cCode : oZahlungsart.DisplayText, Tag = cCode, AutoSize = true, Checked = lGewaehlt.Contains(cCode) };
            lPaymentMethodCheckBoxes.Add(cb);
            tlpPaymentMethods.Controls.Add(cb);
        }
    }

    private string getCheckBoxesPaymentMethodsAsString()
    {
        return string.Join(",", lPaymentMethodCheckBoxes.Where(cb => cb.Checked).Select(cb => (string)cb.Tag));
    }

    private bool selectedAnyPaymentMethod() => lPaymentMethodCheckBoxes.Any(cb => cb.Checked) || !string.IsNullOrEmpty(oEbayItem.cEbayUserProfileIdPayment);

    private bool selectedPaypal() => lPaymentMethodCheckBoxes.Any(cb => cb.Checked && string.Equals((string)cb.Tag, "PayPal", StringComparison.OrdinalIgnoreCase));

    /// <summary>The three home and three international shipping services of the listing, each on its row of boxes.</summary>
    private void LadeVersandModule()
    {
        var lVersandarten = new cylatroObjectList<solsaTec.cylatroEbay_xx_versandarten>();
        lVersandarten.fillListFromDB("SELECT * FROM ebay_xx_versandarten WHERE SiteID = @SiteID ORDER BY cDescription", true, new pelriTix("@SiteID", oEbayItem.SiteID));
        var lInland = new cylatroObjectList<solsaTec.cylatroEbay_shippingserviceoptions>();
        var lInternational = new cylatroObjectList<solsaTec.cylatroEbay_internationalshippingserviceoption>();
        if (oEbayItem.kItem > 0)
        {
            lInland.fillListFromDB("SELECT * FROM xEbay_ShippingServiceOptions WHERE fkEbayItem = @kItem ORDER BY ShippingServicePriority", true, new pelriTix("@kItem", oEbayItem.kItem));
            lInternational.fillListFromDB("SELECT * FROM xEbay_InternationalShippingServiceOption WHERE fkEbayItem = @kItem ORDER BY ShippingServicePriority", true, new pelriTix("@kItem", oEbayItem.kItem));
        }
        var aInland = new[] { (cmbShippingServiceHome1, tbShippingCostHome1, tbShippingCostAdditionalHome1), (cmbShippingServiceHome2, tbShippingCostHome2, tbShippingCostAdditionalHome2), (cmbShippingServiceHome3, tbShippingCostHome3, tbShippingCostAdditionalHome3) };
        for (int i = 0; i < aInland.Length; i++)
        {
            var oOption = i < lInland.Count ? lInland[i] : new solsaTec.cylatroEbay_shippingserviceoptions { ShippingServicePriority = i + 1 };
            lHomeShippingModules.Add(new ShippingModule(oOption, lVersandarten, aInland[i].Item1, aInland[i].Item2, aInland[i].Item3, null));
        }
        var aInternational = new[] { (cmbShippingServiceInternational1, tbShippingCostInternational1, tbShippingCostAdditionalInternational1, lvShipToLocationInternational1), (cmbShippingServiceInternational2, tbShippingCostInternational2, tbShippingCostAdditionalInternational2, lvShipToLocationInternational2), (cmbShippingServiceInternational3, tbShippingCostInternational3, tbShippingCostAdditionalInternational3, lvShipToLocationInternational3) };
        for (int i = 0; i < aInternational.Length; i++)
        {
            var oOption = i < lInternational.Count ? lInternational[i] : new solsaTec.cylatroEbay_internationalshippingserviceoption { ShippingServicePriority = i + 1 };
            lInternationalShippingModules.Add(new ShippingModule(oOption, lVersandarten, aInternational[i].Item1, aInternational[i].Item2, aInternational[i].Item3, aInternational[i].Item4));
        }
        oEncapsulator.lShippingModules.AddRange(lHomeShippingModules.Concat(lInternationalShippingModules));
        foreach (ShippingModule oModul in oEncapsulator.lShippingModules)
            oDataBindingHandler.addDataBinding(oModul.oDataBinding);
    }

    /// <summary>The ship-to locations of one international service (its list's ticked rows), comma separated.</summary>
    private string getListViewShipToLocationAsString(ShippingModule oModul)
    {
        return string.Join(",", oModul.ShipToLocations());
    }

    /// <summary>The ship-to locations of all international services chosen, each once.</summary>
    private string getListViewsShipToLocationAsString()
    {
        return string.Join(",", lInternationalShippingModules.Where(m => m.shippingSelected()).SelectMany(m => m.ShipToLocations()).Distinct());
    }

    /// <summary>
    /// The design template of the listing (ebay_item.htmlTemplate, a row of ebay_vw_htmltemplate) in the list of the
    /// templates, the listing's one ticked.
    /// </summary>
    private void LadeDesignvorlage()
    {
        var lVorlagen = new cylatroObjectList<cylatroObject>();
        lVorlagen.fillListFromDB("SELECT kEbayHtmlTemplate, cHtmlTemplateName FROM ebay_vw_htmltemplate ORDER BY cHtmlTemplateName", true);
        int kVorlage = oEbayItem.GetInt32OrDefault("htmlTemplate");
        oCheckedHtmlTemplate = lVorlagen.FirstOrDefault(v => v.getInt("kEbayHtmlTemplate") == kVorlage);
        lvDesignTemplates.setListViewHeader(new List<talteNor.cylatroListViewEx.cylatroListViewExHeader> { new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, EbayItemFormResources.EbayItemForm_Label_Designvorlage_Waehlen, "cHtmlTemplateName") { Size = 300 } });
        foreach (cylatroObject oVorlage in lVorlagen)
            oVorlage.Checked = oVorlage == oCheckedHtmlTemplate;
        lvDesignTemplates.setDataObjectList(lVorlagen, true);
    }

    /// <summary>The listing's text variables in the texts tab, the first one shown.</summary>
    private void LadeTextvariablen()
    {
        kTextvariablenItem = oEbayItem.kItem;
        lTextvariablen.fillListFromDB("SELECT kEbayHtmlTemplate, cTagName, cTagValue, cTagOptions FROM ebay_data_htmltemplatetagcontent WHERE kEbayItem = @kEbayItem ORDER BY cTagName",
            true, new pelriTix("@kEbayItem", kTextvariablenItem));
        lblTextsDesignTemplate.Text = EbayItemFormResources.EbayItemForm_Label_HTML_Template_Variablen;
        lblTextsText.Text = EbayItemFormResources.EbayItemForm_Label_HTML_Template_Text;
        lvHtmlTemplateTags.setListViewHeader(new List<talteNor.cylatroListViewEx.cylatroListViewExHeader> { new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, EbayItemFormResources.EbayItemForm_Label_HTML_Template_Variablen, "cTagName") { Size = 220 } });
        lvHtmlTemplateTags.setDataObjectList(lTextvariablen, true);
        zeigeTextvariable(lTextvariablen.FirstOrDefault());
    }

    private void zeigeTextvariable(cylatroObject oVariable)
    {
        oTextvariable = oVariable;
        tbHtmlTemplateTagValue.Text = oVariable?.get("cTagValue", true) ?? string.Empty;
        tbHtmlTemplateTagValue.Enabled = oVariable != null;
    }

    /// <summary>
    /// The chosen design template is the listing's. The text variables: a listing saved under the key they were loaded for
    /// gets its changed texts; a new one (a copy of a template, a listing from a template) gets all of them under its key.
    /// </summary>
    private void saveHtmlTemplateTagContentsInDb()
    {
        if (oCheckedHtmlTemplate != null)
            oEbayItem.addOrSetMember("htmlTemplate", oCheckedHtmlTemplate.getInt("kEbayHtmlTemplate"));
        tbHtmlTemplateTagValue_Leave(this, EventArgs.Empty);
        foreach (cylatroObject oVariable in lTextvariablen)
        {
            if (oEbayItem.kItem == kTextvariablenItem)
            {
                if (oVariable.getMember("cTagValue").Geaendert)
                    DB.executeCommandSQL("UPDATE ebay_data_htmltemplatetagcontent SET cTagValue = @cTagValue WHERE kEbayItem = @kEbayItem AND cTagName = @cTagName",
                        new pelriTix("@cTagValue", oVariable.get("cTagValue", true)), new pelriTix("@kEbayItem", kTextvariablenItem), new pelriTix("@cTagName", oVariable.get("cTagName", true)));
            }
            else
            {
                DB.executeCommandSQL("INSERT INTO ebay_data_htmltemplatetagcontent (kEbayHtmlTemplate, cTagName, kEbayItem, cTagValue, cTagOptions) VALUES (@kEbayHtmlTemplate, @cTagName, @kEbayItem, @cTagValue, @cTagOptions)",
                    new pelriTix("@kEbayHtmlTemplate", oVariable.getInt("kEbayHtmlTemplate")), new pelriTix("@cTagName", oVariable.get("cTagName", true)),
                    new pelriTix("@kEbayItem", oEbayItem.kItem), new pelriTix("@cTagValue", oVariable.get("cTagValue", true)), new pelriTix("@cTagOptions", oVariable.get("cTagOptions", true)));
            }
        }
    }

    /// <summary>The compliance and take-back policies of the account and of the listing in the policies tab.</summary>
    private void LadeRichtlinien()
    {
        try
        {
            _richtlinienService = new EbayRichtlinienService(DbConnectionManager.Current.GetDatabaseConnection());
            ebayRichtlinienControl1.SetRuecknahme(_richtlinienService.LoadRuecknahme());
            ebayRichtlinienControl1.SetKonformitaetsrichtlinien(_richtlinienService.LoadKonformitaetsrichtlinien());
            ebayRichtlinienControl1.EbayItemProductComplianceEntitiesChecked.AddRange(_richtlinienService.LoadEbayItemKonformitaetsrichtlinien(oEbayItem.kItem));
            ebayRichtlinienControl1.SetItem(oEbayItem);
        }
        catch (Exception exc)
        {
            // Without the policies' tables the tab stays empty; the listing is edited without them.
            System.Diagnostics.Trace.WriteLine(exc);
            tc.TabPages.Remove(tpRichtlinien);
            _richtlinienService = null;
        }
    }

    /// <summary>The variations list: the variants with their values for eBay, ticked as the listing holds them.</summary>
    private void LadeVariationen()
    {
        lvVariations.setListViewHeader(new List<talteNor.cylatroListViewEx.cylatroListViewExHeader>
        {
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(1, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Artikelnummer, "cArtNr"),
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(2, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Name, "cName"),
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(3, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Verfuegbar_Minus_Puffer, cOverfillAvailable),
            oHeaderKaufpreis,
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(5, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Anzahl_Zu_Ebay, cOverfillCountToEbay),
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(6, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Max_Menge, cOverfillMaxQuantity),
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(7, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Min_Menge, cOverfillMinQuantity),
            new talteNor.cylatroListViewEx.cylatroListViewExHeader(8, 0, EbayItemFormResources.EbayItemForm_ListViewExHeader_Abweichende_EAN, cOverfillEan),
        });
        lvVariations.setDataObjectList(lKindArtikel.Cast<cylatroObject>(), true);
        cmbSetzeStreichpreisTyp.Items.Clear();
        foreach (KeyValuePair<string, string> kvp in EbayHelper.dctStreichpreisTyp)
            cmbSetzeStreichpreisTyp.Items.Add(kvp);
        cmbSetzeStreichpreisTyp.DisplayMember = "Key";
    }

    /// <summary>Sets a value of every ticked variant (the "Setze …" buttons).</summary>
    private void SetzeBeiVariationen(string cSpalte, string cWert)
    {
        foreach (solsaTec.jallaZa oKind in lKindArtikel.Where(k => k.Checked))
            oKind.AddVirtualProperty(cSpalte, cWert ?? string.Empty, System.Data.SqlDbType.NVarChar);
        lvVariations.refreshData(false);
    }

    /// <summary>Ticks or unticks every variant.</summary>
    private void HakeVariationenAn(bool bAn)
    {
        foreach (solsaTec.jallaZa oKind in lKindArtikel)
            oKind.Checked = bAn;
        lvVariations.refreshData(false);
    }

    #endregion

    #region Speichern

    /// <summary>Whether every combination of the variants has a name in the language.</summary>
    private bool ExistVariationsInLanguage(IEnumerable<int> lKombis, int kSprache)
    {
        List<int> lKeys = lKombis.Distinct().ToList();
        if (lKeys.Count == 0)
            return true;
        string cIn = string.Join(",", lKeys.Select((k, i) => "@k" + i));
        var aParameter = lKeys.Select((k, i) => new pelriTix("@k" + i, k)).Concat(new[] { new pelriTix("@kSprache", kSprache) }).ToArray();
        string cAnzahl = DB.getScalar(
            "SELECT COUNT(*) FROM tEigenschaftKombiWert w WHERE w.kEigenschaftKombi IN (" + cIn + ") AND NOT EXISTS (SELECT 1 FROM tEigenschaftWertSprache s WHERE s.kEigenschaftWert = w.kEigenschaftWert AND s.kSprache = @kSprache)",
            aParameter);
        return cAnzahl == "0" || string.IsNullOrEmpty(cAnzahl);
    }

    /// <summary>Errors keep the form open; warnings are asked; otherwise OK.</summary>
    private DialogResult ProcessValidation(EbayHelper.Validation validation)
    {
        string cMeldungen = validation.GetErrorAndWarningMessages();
        if (!validation.bNoValidationErrors)
        {
            showErrorMessage(cMeldungen);
            return DialogResult.None;
        }
        if (!string.IsNullOrEmpty(cMeldungen)
            && privaNix.cylatroMessageBox.Show(cMeldungen, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            return DialogResult.None;
        return DialogResult.OK;
    }

    private void speicherEingabenFuerArtikelSprache()
    {
        // Stand-in: what the form keeps per article language besides the listing's own texts (ebay_item) is in no file.
    }

    /// <summary>The listing's compliance policies ticked in the policies tab.</summary>
    private void SpeichereKonformitaetsrichtlinien()
    {
        _richtlinienService?.SpeichereKonformitaetsrichtlinien(ebayRichtlinienControl1.EbayItemProductComplianceEntitiesChecked, oEbayItem.kItem);
    }

    /// <summary>
    /// A running listing (it has an eBay item number) is queued for the sync's update step with the groups changed: the whole
    /// listing when "Komplettes Angebot aktualisieren" is ticked or the listing's values changed otherwise.
    /// </summary>
    private void TryVersendeLaufendesAngebot(EbayHelper.Validation validation, SendRunningListingOption sendRunningListingOption)
    {
        if (!oMode.bAngeboteLaufende || string.IsNullOrEmpty(oEbayItem.ItemID) || !validation.bNoValidationErrors)
            return;
        var lGruppen = new List<string>();
        if (ChangeTracker.AllChanged || oEbayItem.HasChanged)
            lGruppen.AddRange(EbayNeuVersendenTools.AlleGruppen);
        if (ChangeTracker.Changes.Contains(ChangeGroup.Title))
            lGruppen.Add("nRest");
        if (ChangeTracker.Changes.Contains(ChangeGroup.ProductImage))
            lGruppen.Add("nBilderOderBeschreibung");
        if (lGruppen.Count > 0)
            EbayNeuVersendenTools.Einreihen(oEbayItem.kItem, lGruppen.Distinct().ToArray());
    }

    /// <summary>The changed values of a running listing, one line each, in the trace log.</summary>
    private void WriteEbayItemPropertyChangedLogs()
    {
        if (!string.IsNullOrEmpty(oEbayItem.ItemID))
            oEbayItem.logUpdateInDb(EbayItemFormResources.EbayItemForm_LogBuilder_Aenderung_Am_Ebay_Angebot);
    }

    /// <summary>The edit in the trace log: the form's mode and the listing's key.</summary>
    private void DoLogging()
    {
        System.Diagnostics.Trace.WriteLine($"{Text}: kItem {oEbayItem.kItem}");
    }

    private void GetEbayNegotiationSettingsFromForm()
    {
        // Stand-in: see _negotiationAutomation.
    }

    private bool ValidateEbayNegotiationSettings(EbayHelper.Validation validation)
    {
        // Stand-in: see _negotiationAutomation.
        return false;
    }

    #endregion

    #region Handler

    private void tc_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (tc.SelectedTab == tpCategory1)
            oEbayItemFormCategoriesModule1?.Initialize();
        else if (tc.SelectedTab == tpCategory2)
            oEbayItemFormCategoriesModule2?.Initialize();
    }

    private void tbTitle_Leave(object sender, EventArgs e)
    {
        if (tbTitle.Text != oEbayItem.Title)
            ChangeTracker.AddChanges(ChangeGroup.Title);
    }

    private void cbAutomatischEinstellen_CheckedChanged(object sender, EventArgs e)
    {
        nudSchwelleAutomatischEinstellen.Enabled = cbAutomatischEinstellen.Checked;
    }

    /// <summary>The chosen duration is the listing's (ebay_item.ListingDuration).</summary>
    private void cmbListingDuration_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cmbListingDuration.SelectedItem is KeyValuePair<string, string> kvp)
            oEbayItem.ListingDuration = kvp.Key;
    }

    private void cbBestOfferEnabled_CheckedChanged(object sender, EventArgs e)
    {
        tbBestOfferMinPrice.Enabled = tbBestOfferAutoAcceptPrice.Enabled = cbBestOfferEnabled.Checked;
    }

    private void cbSofortigeBezahlung_CheckedChanged(object sender, EventArgs e)
    {
        if (cbSofortigeBezahlung.Checked)
            foreach (CheckBox cb in lPaymentMethodCheckBoxes.Where(cb => string.Equals((string)cb.Tag, "PayPal", StringComparison.OrdinalIgnoreCase)))
                cb.Checked = true;
    }

    /// <summary>An auction has a reserve and a buy-it-now price and no maximum quantity; a fixed price item neither.</summary>
    private void rbChinese_CheckedChanged(object sender, EventArgs e)
    {
        tbReservePrice.Enabled = tbBuyItNowPrice.Enabled = rbChinese.Checked;
        cbMaxQuantity.Enabled = !rbChinese.Checked;
        tbMaxQuantity.Enabled = cbMaxQuantity.Enabled && cbMaxQuantity.Checked;
    }

    private void rbFixedPriceItem_CheckedChanged(object sender, EventArgs e) => rbChinese_CheckedChanged(sender, e);

    private void llblStreichpreis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        tc.SelectedTab = tpListing;
        tbStreichpreis.Focus();
    }

    private void tbStreichpreis_TextChanged(object sender, EventArgs e)
    {
        cmbStreichpreisTyp.Enabled = double.TryParse(tbStreichpreis.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out double fPreis) && fPreis > 0;
    }

    private void CalcUmsatzsteuerEnabled(object sender, EventArgs e)
    {
        tbVatPercent.Enabled = cbUmsatzsteuerSenden.Checked && !cbIstVerkaufsaktion.Checked;
    }

    /// <summary>The chosen location fills the listing's place, postcode and country.</summary>
    private void ArtikelStandortChange(object sender, EventArgs e)
    {
        if (cmbArtikelstandort.SelectedValueObject is cylatroObject oStandort)
        {
            tbLocation.Text = oStandort.getSafe("Location");
            tbPostalCode.Text = oStandort.getSafe("PostalCode");
            cmbCountry.SelectByValue(oStandort.getSafe("Country"));
        }
    }

    private void tbMinQuantity_Leave(object sender, EventArgs e) => OnTextBoxQuantityTextChanged(sender, e);

    private void tbMaxQuantity_Leave(object sender, EventArgs e) => OnTextBoxQuantityTextChanged(sender, e);

    private void cbMaxQuantity_CheckedChanged(object sender, EventArgs e)
    {
        tbMaxQuantity.Enabled = cbMaxQuantity.Checked && cbMaxQuantity.Enabled;
    }

    private void tbLotSize_Enter(object sender, EventArgs e)
    {
        tbLotSize.SelectAll();
    }

    private void llblStartzeitplanung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        rbStartTimePlanning.Checked = true;
    }

    private void cmbScheduleTimeHours_Leave(object sender, EventArgs e)
    {
        oEbayItem.ScheduleTime = GetScheduleTime();
    }

    private void cmbScheduleTimeMinutes_Leave(object sender, EventArgs e) => cmbScheduleTimeHours_Leave(sender, e);

    private void rbStartTimePlanning_CheckedChanged(object sender, EventArgs e)
    {
        dtpScheduleDate.Enabled = cmbScheduleTimeHours.Enabled = cmbScheduleTimeMinutes.Enabled = rbStartTimePlanning.Checked;
    }

    private void rbStartAtOnce_CheckedChanged(object sender, EventArgs e) => rbStartTimePlanning_CheckedChanged(sender, e);

    private void dtpScheduleDate_ValueChanged(object sender, EventArgs e)
    {
        dtScheduleDateStart = dtpScheduleDate.Value.Date;
    }

    private void dtpScheduleDate_Leave(object sender, EventArgs e) => dtpScheduleDate_ValueChanged(sender, e);

    private void lvDesignTemplates_cylatroCheckedChangedEvent(talteNor.cylatroListViewEx.cylatroItemCheckedEventArgs e)
    {
        oCheckedHtmlTemplate = lvDesignTemplates.CheckedCYLATROObjects.FirstOrDefault();
    }

    private void lvDesignTemplates_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Stand-in: what choosing a design template in its list does is in no file.
    }

    private void lvHtmlTemplateTags_SelectedIndexChanged(object sender, EventArgs e)
    {
        cylatroObject oVariable = lvHtmlTemplateTags.SelectedCYLATROObjects.FirstOrDefault();
        if (oVariable != null)
        {
            tbHtmlTemplateTagValue_Leave(sender, e);
            zeigeTextvariable(oVariable);
        }
    }

    /// <summary>The text written is the shown variable's.</summary>
    private void tbHtmlTemplateTagValue_Leave(object sender, EventArgs e)
    {
        if (oTextvariable != null && oTextvariable.get("cTagValue", true) != tbHtmlTemplateTagValue.Text)
            oTextvariable.set("cTagValue", tbHtmlTemplateTagValue.Text);
    }

    /// <summary>The shown text variable in the program's HTML editor; its OK keeps the edited text.</summary>
    private void btnHtml_Click(object sender, EventArgs e)
    {
        if (oTextvariable == null)
            return;
        tbHtmlTemplateTagValue.Text = melveFen.Forms.HTMLEdit.HtmlEditorSelector.ShowHtmlEditor(tbHtmlTemplateTagValue.Text);
        tbHtmlTemplateTagValue_Leave(sender, e);
    }

    #endregion

    /// <summary>All shipping modules of the form, home and international.</summary>
    private class Encapsulator
    {
        public readonly List<ShippingModule> lShippingModules = new List<ShippingModule>();
    }

    // Stand-in: the negotiation automation's service (see _negotiationAutomation); saves nothing.
    private class NegotiationAutomationSaver
    {
        // Stand-in: see _negotiationAutomation.
        public void Save(object automation, IDatabaseConnection connection)
        {
        }
    }
}

/*
 * Edits one component of a configuration group: its optional link to an article, its quantity
 * limits and flags, its name and description per language, and its prices per platform and
 * customer group. The constructor only creates services, footer buttons and localized captions.
 * The Shown event runs LoadData, which fills the selection lists, reads the stored component when
 * kKonfigitem is above 0, and shows the linked article. Price rows are cached in _oPriceItemArr by
 * shop key and drawn into one of two list views, depending on whether prices come from the
 * article. On OK the texts being edited are committed, validated and handed with all price rows to
 * the business service, and the group is then uploaded.
 */
using privaNix;
using cylatroLabel = privaNix.cylatroLabel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYLATRO;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Shared;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.KonfigurationsGruppen;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen;
using melveFen.Classes.Tools;
using melveFen.Forms;
using melveFen.Forms.KonfigurationsGruppen;
using melveFen.Forms.KonfigurationsGruppen.Constants;
using melveFen.Forms.KonfigurationsGruppen.Resources;
using melveFen.Forms.KonfigurationsGruppen.Services;
using melveFen.Forms.HTMLEdit;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTecOLD;
using cylatroComboBox = lanvaFen.cylatroComboBox;
using cylatroComboBoxItem = privaNix.cylatroComboBoxItem;
using lanvaFen.Image;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern;
using Size = System.Drawing.Size;

namespace melveFen.Forms.KonfigurationsGruppen;

/// <summary>
/// Implementing ILocalizable lets the constructor end with InitializeLocalizations, so every
/// caption comes from resources and not from the designer defaults in InitializeComponent.
/// </summary>
public class EditKomponenteView : talteNor.cylatroForm.cylatroForm, ILocalizable
{
    /// <summary>
    /// Holds whichever article was last fetched with holeArtikel. SetArtikel fetches it by
    /// kArtikel, and ReloadCustomerGroups fetches it again for each customer group in article mode,
    /// so its state always follows the most recent of those calls.
    /// </summary>
    private readonly dbArtikel _dboArtikel;
    /// <summary>
    /// The owning group, loaded in LoadLanguages. ConfigureQuantityInfo reads its nTyp, so
    /// LoadLanguages must run before it.
    /// </summary>
    private readonly dbKonfiggruppe _dboKonfigitemgruppe;
    /// <summary>
    /// Source of _oSprachenArr, which Check scans for the default language.
    /// </summary>
    private readonly dbSpracheused _dboSprache;
    /// <summary>
    /// Source of _oShopArr, which LoadPlatforms and ReloadAllCustomerGroups walk to build one price
    /// list per shop.
    /// </summary>
    private readonly dbShop _dboShop;
    /// <summary>
    /// Composed in the constructor from the same service and validator instances the form uses
    /// directly. Only LoadKonfigitem and SaveKonfigitem are called on it here.
    /// </summary>
    private readonly IKonfigitemBusinessService _businessService;
    /// <summary>
    /// Shared with the business service. ReloadCustomerGroups asks it for bPreis, so that answer
    /// depends on what the service last loaded.
    /// </summary>
    private readonly IKonfigitemDataService _dataService;
    /// <summary>
    /// Fills the entries of _oLangItemArr in place in LoadKonfigitem. The list keeps its order, so
    /// it stays aligned with cbLang.
    /// </summary>
    private readonly IKonfigitemSpracheService _spracheService;
    private readonly IKonfigitemPreisService _preisService;
    private readonly IKonfigshopService _shopService;
    /// <summary>
    /// Used twice: the business service receives it, and Check calls Validate directly before
    /// saving.
    /// </summary>
    private readonly IKonfigitemValidator _validator;
    private readonly IUIHelperService _uiHelperService;
    /// <summary>
    /// Group key fixed for the dialog's lifetime. It is used to load the group type, to build the
    /// saved data and for the upload after saving.
    /// </summary>
    private readonly int kKonfiggruppe;
    /// <summary>
    /// One entry per cbLang item, in combo order, so nSelected and cbLang.SelectedIndex can index
    /// it directly. It stays empty until LoadLanguages runs.
    /// </summary>
    private readonly List<LangItem> _oLangItemArr;
    /// <summary>
    /// Price rows keyed by shop, with key 0 for the first platform entry. Each list holds one
    /// PreisItemKonfig per customer group. The same objects are stored in the list view item Tags,
    /// so cell edits change these rows directly, and the whole dictionary is passed on when saving.
    /// </summary>
    private readonly Dictionary<int, List<PreisItemKonfig>> _oPriceItemArr;
    /// <summary>
    /// Not registered in the components container, so Dispose releases it separately.
    /// </summary>
    private readonly System.Windows.Forms.ToolTip oToolTip;
    /// <summary>
    /// Builds only the controls. No services, lists or footer buttons are created, so all loading
    /// and saving depends on the other constructor.
    /// </summary>
    public EditKomponenteView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// kKonfigitem defaults to 0 for a new component. A positive key makes LoadData read the stored
    /// component and makes OK save it as an update.
    /// </summary>
    public EditKomponenteView(int kKonfiggruppe, int kKonfigitem = 0)
    {
        // The data-access objects and services are created directly here. Only the message window
        // and tax services come from the dependency resolver.
        _dboSprache = new dbSpracheused();
        _dboShop = new dbShop();
        _dboArtikel = new dbArtikel();
        _dboKonfigitemgruppe = new dbKonfiggruppe();
        var dbKonfigitem = new dbKonfigitem();
        var dbKonfigitemsprache = new dbKonfigitemsprache();
        // This dbKonfigitem instance is reachable only through the data service, which the
        // business service shares.
        _dataService = new KonfigitemDataService(dbKonfigitem);
        _spracheService = new KonfigitemSpracheService(dbKonfigitemsprache);
        _preisService = new KonfigitemPreisService();
        _shopService = new KonfigshopService();
        _uiHelperService = new UIHelperService();
        // The message window service is resolved once and given to the validator, so validation
        // messages from Check appear through it.
        var messageWindowService = ObjectExtensions.DefaultDependencyResolver.GetInstance<IMessageWindowService>();
        _validator = new KonfigitemValidator(messageWindowService);
        // Passing the same instances means that the data loaded by the business service and the
        // data queried later through _dataService and _spracheService are the same state.
        _businessService = new KonfigitemBusinessService(_dataService, _spracheService, _preisService, _shopService, _validator);
        _oLangItemArr = new List<LangItem>();
        _oPriceItemArr = new Dictionary<int, List<PreisItemKonfig>>();
        oToolTip = new System.Windows.Forms.ToolTip();
        this.kKonfiggruppe = kKonfiggruppe;
        this.kKonfigitem = kKonfigitem;
        // The designer layout is built only after the key fields are set. InitializeComponent also
        // attaches every control event handler, including Shown.
        InitializeComponent();

        if (!DesignMode)
        {
            InitializePriceListview();
            // The footer buttons are added in code, not in the designer. Their clicks reach
            // DialogFooter_ClickedOK and DialogFooter_ClickedCancel through the footer events
            // wired in InitializeComponent.
            _dialogOkButton = new cylatroFooterItem { Type = cylatroFooterType.Ok, Name = CYLATRO.Wawi.Contracts.Properties.Resources.CommonButton_Speichern_WithHotkey_Winforms };
            _dialogCancelButton = new cylatroFooterItem { Type = cylatroFooterType.Cancel, Name = CYLATRO.Wawi.Contracts.Properties.Resources.CommonButton_Abbrechen_WithHotkey_Winforms };
            DialogFooter.Buttons.Add(_dialogOkButton);
            DialogFooter.Buttons.Add(_dialogCancelButton);
            Global.SetExtendedForm(this);

            // Only the open dialog gets its filter from ImageHelper. sfDialog keeps the filter set
            // in the designer.
            ofDialog.Filter = ImageHelper.ConstImageFileFilter;
        }

        // This runs last and overwrites designer captions. It clears lblQuantity and sets
        // lblReihenfolge without a line break. Both labels are written again on Shown by
        // ConfigureQuantityInfo and LoadLabelTexts, so the loaded texts are the ones that stay.
        InitializeLocalizations();
    }

    /// <summary>
    /// Called only from the constructor, before any list view item exists.
    /// </summary>
    private void InitializePriceListview()
    {
        if (DesignMode)
        {
            return;
        }

        // A 1×20 image list is attached only to set the list view row height to 20 pixels.
        ilPrice.ImageSize = new Size(1, 20);
        ilPrice.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
    }

    /// <summary>
    /// Index of the language whose texts are currently in tbName and tbDesc. Only
    /// cbLang_LanguageChanged moves it, after it has saved the texts of the previous index.
    /// </summary>
    private int nSelected = 0;
    /// <summary>
    /// Form-wide tax class for fixed prices. It is set by the tax combo box, by the last customer
    /// group read in fixed mode, and it is used by Save to turn the gross default price into net.
    /// </summary>
    private int kSteuerklasse = 0;
    /// <summary>
    /// Linked article key, 0 when no article is linked. It comes from the stored component, from
    /// the article browser, or is reset by btnReleaseArtikel_Click.
    /// </summary>
    private int kArtikel;
    /// <summary>
    /// After Save it holds the key returned by the business service, so a new component receives
    /// its key.
    /// </summary>
    private int kKonfigitem;
    /// <summary>
    /// Starts on gross. Toggled by btnSwitchNettoBrutto, it picks the gross or net columns in the
    /// article list and decides whether an entered surcharge amount is read as gross or net.
    /// </summary>
    bool bBruttoPreise = true;
    /// <summary>
    /// True only for group type 3 when IsFixedQuantityViewType allows it. Then the three quantity
    /// boxes are kept equal.
    /// </summary>
    bool bQuantityMulti = false;
    /// <summary>
    /// Stays false for a new component. ReloadCustomerGroups compares the checkbox against it to
    /// decide whether stored price rows still apply.
    /// </summary>
    bool bPriceFromArtikelInitial = false;
    /// <summary>
    /// Untyped lists filled in LoadLanguages. Their items are cast to dbShop or dbSpracheused when
    /// walked.
    /// </summary>
    ArrayList _oShopArr;
    ArrayList _oSprachenArr;

    /// <summary>
    /// Assigned only outside design mode, in the constructor, and only used there.
    /// </summary>
    readonly cylatroFooterItem _dialogOkButton;
    readonly cylatroFooterItem _dialogCancelButton;

    /// <summary>
    /// Null until GetSteuerErmittler first runs. After that the same Lazy is returned every time.
    /// </summary>
    private Lazy<ISteuerermittlung> _steuerermittlung;

    /// <summary>
    /// The tax calculator is created once per dialog, and only when first needed.
    /// </summary>
    private Lazy<ISteuerermittlung> GetSteuerErmittler()
    {
        // Only the Lazy wrapper is created here. The resolver and
        // CreateSteuerermittlungForCurrentUser run when Value is first read, and each later read
        // reuses that result.
        if (_steuerermittlung == null)
        {
            _steuerermittlung = new Lazy<ISteuerermittlung>(() => ObjectExtensions.DefaultDependencyResolver
                                                               .GetInstance<ISteuerermittlungService>()
                                                               .CreateSteuerermittlungForCurrentUser());
        }

        return _steuerermittlung;
    }

    /// <summary>
    /// Runs for every window message. Only paint messages in Details view trigger the column
    /// adjustment.
    /// </summary>
    protected override void WndProc(ref System.Windows.Forms.Message message)
    {
        // WM_PAINT (0x0F) with the price list in Details view: setting the last column width to -2
        // makes it fill the remaining space. If the control does not keep -2, the width is reduced
        // by one pixel so the list does not show a horizontal scroll bar.
        if (!DesignMode && message.Msg == 0x0F && lvPrice.View == System.Windows.Forms.View.Details && lvPrice.Columns.Count > 0)
        {
            lvPrice.Columns[lvPrice.Columns.Count - 1].Width = -2;
            if (lvPrice.Columns[lvPrice.Columns.Count - 1].Width != -2)
            {
                lvPrice.Columns[lvPrice.Columns.Count - 1].Width -= 1;
            }
        }

        // The base call always follows, so normal painting and all other messages are handled
        // after the width is adjusted.
        base.WndProc(ref message);
    }

    /// <summary>
    /// The order matters. LoadLanguages loads the group and _oShopArr, which ConfigureQuantityInfo
    /// and the price rebuilds need. The lists are filled before the stored component is read, and
    /// SetArtikel runs last so the article fields match the loaded kArtikel.
    /// </summary>
    private void LoadData()
    {
        ConfigureTooltips();
        LoadLanguages();
        // Selecting the standard tax class raises cbTaxType_SelectedIndexChanged. The price
        // checkbox is still unchecked at this point, so that handler rebuilds the lists of all
        // platforms, which needs _oShopArr from LoadLanguages.
        LoadTaxClasses();
        // Setting the selected index here raises cbPlatform_SelectedIndexChanged, which draws the
        // list for key 0.
        LoadPlatforms();
        ConfigureQuantityInfo();
        LoadLabelTexts();
        // The designer sets AutoSelectDefault to false, so the default language is picked here
        // explicitly, after _oLangItemArr has been filled for the LanguageChanged handler to
        // index.
        cbLang.SelectDefault();

        // Stored data is loaded only for an existing component. A new one keeps the control
        // defaults and kArtikel 0.
        if (kKonfigitem > 0)
        {
            LoadKonfigitem();
        }

        SetArtikel();
    }

    /// <summary>
    /// Data is loaded on Shown, not in the constructor, so the designer never touches the database.
    /// </summary>
    private void HandleFormShown(object sender, EventArgs e)
    {
        if (!DesignMode)
        {
            LoadData();
        }
    }

    private void ConfigureTooltips()
    {
        // Delays are in milliseconds: the tooltip shows after 1 s, stays 5 s, and reappears after
        // 0.5 s when moving between controls.
        oToolTip.AutoPopDelay = 5000;
        oToolTip.InitialDelay = 1000;
        oToolTip.ReshowDelay = 500;
        oToolTip.ShowAlways = true;
        oToolTip.SetToolTip(btnEditor, Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ButtonHtmlEditor_Tooltip);
    }

    private void LoadLanguages()
    {
        // The link is reset before loading. For a new component it stays 0, so SetArtikel clears
        // the article fields.
        kArtikel = 0;
        _oSprachenArr = _dboSprache.fetchAll();
        _oShopArr = _dboShop.fetchAll(true);

        // Loads the group row so that ConfigureQuantityInfo can read nTyp from it.
        _dboKonfigitemgruppe.getFromDB(kKonfiggruppe);

        // The designer sets AutoInitialize to false, so the language items are filled only here,
        // before _oLangItemArr is built from them.
        cbLang.Initialize();

        foreach (cylatroComboBoxItem cbItem in cbLang.Items)
        {
            // One empty entry is added per combo box item and in the same order, so a combo box
            // index can be used directly as an index into _oLangItemArr.
            _oLangItemArr.Add(new LangItem(Convert.ToInt32(cbItem.Data), "", ""));
        }
    }

    private void LoadTaxClasses()
    {
        // The tax service is resolved on each call. Only its tax class list is used here.
        var steuerklassen = ObjectExtensions.DefaultDependencyResolver.GetInstance<ISteuerermittlungService>().GetSteuerklassen();
        foreach (var steuerklasse in steuerklassen)
        {
            // The tax class key is stored as a string value. cbTaxType_SelectedIndexChanged and
            // ReloadCustomerGroups parse it back with Convert.ToInt32.
            var comboItem = new talteNor.cylatroComboBoxItem(steuerklasse.Steuerklassename, steuerklasse.SteuerklasseKey.kSteuerklasse.ToString());
            cbTaxType.Items.Add(comboItem);

            // If several classes are marked as standard, the last one in the list stays selected.
            if (steuerklasse.IstStandard)
            {
                cbTaxType.SelectedItem = comboItem;
            }
        }

        // If no tax class is marked as the standard one, the first class in the list is used.
        if (cbTaxType.SelectedIndex < 0 && cbTaxType.Items.Count > 0)
        {
            cbTaxType.SelectedIndex = 0;
        }
    }

    private void LoadPlatforms()
    {
        // The value "0" becomes shop key 0 in GetPlatform, the same key that
        // ReloadAllCustomerGroups builds first.
        cbPlatform.Items.Add(new talteNor.cylatroComboBoxItem("Wawi", "0"));
        foreach (dbShop oShop in _oShopArr)
        {
            // Each shop entry carries its kShop as the value, which is later used as the
            // _oPriceItemArr key.
            var cbItem = new talteNor.cylatroComboBoxItem(oShop.get("cName"), oShop.get("kShop"));
            cbPlatform.Items.Add(cbItem);
        }
        // Index 0 is the "Wawi" entry with shop key 0, which matches the price list built by
        // ReloadCustomerGroups(0).
        cbPlatform.SelectedIndex = 0;
    }

    private void ConfigureQuantityInfo()
    {
        // Read from the group row loaded in LoadLanguages.
        var nTyp = _dboKonfigitemgruppe.getInt("nTyp");

        switch (nTyp)
        {
            case 3: // Multiple Selection
                // The minimum and maximum boxes are disabled because fInitial_ValueChanged drives
                // them in this mode.
                mengeMinimum.Enabled = false;
                mengeMaximum.Enabled = false;
                // With multiple selection the three quantity fields are tied to one value whenever
                // IsFixedQuantityViewType says so. fInitial_ValueChanged then copies the initial
                // value into both minimum and maximum.
                bQuantityMulti = KonfigitemQuantityRules.IsFixedQuantityViewType(nTyp);
                lblQuantity.Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Anzahl_MultiSelect;
                break;
            case 0:
            case 1:
            case 2:
                // For types 0 to 2 all three boxes are editable and are kept in order by the three
                // ValueChanged handlers.
                mengeMinimum.Enabled = true;
                mengeMaximum.Enabled = true;
                bQuantityMulti = false;
                lblQuantity.Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Anzahl_RadioOrDropDownOrCheckBox;
                break;
            default:
                // Only group types 0 to 3 are handled. Any other nTyp stops loading the dialog
                // with an exception.
                throw new NotImplementedException();
        }
    }

    private void LoadLabelTexts()
    {
        // The resource text takes a line break as argument {0}. It is overwritten again by
        // InitializeLocalizations only if that runs later.
        lblReihenfolge.Text = string.Format(Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Reihenfolge, Environment.NewLine);
    }

    private void LoadKonfigitem()
    {
        // Returns the stored fields of the component. Each assignment below to a checkbox or spin
        // box may fire its change handler.
        var controlData = _businessService.LoadKonfigitem(kKonfigitem);

        // Stored here and shown later by the SetArtikel call at the end of LoadData.
        kArtikel = controlData.kArtikel;
        cbSelected.Checked = controlData.bSelektiert;
        cbRecommend.Checked = controlData.bEmpfohlen;
        cbNameFromArtikel.Checked = controlData.bName;
        // The inner assignment runs first, so bPriceFromArtikelInitial already holds bPreis when
        // setting Checked fires cbPriceFromArtikel_CheckedChanged. The rebuild started by that
        // handler therefore reads the stored price rows.
        cbPriceFromArtikel.Checked = bPriceFromArtikelInitial = controlData.bPreis;
        cbDiscount.Checked = controlData.bRabatt;
        cbAdditionalCharge.Checked = controlData.bZuschlag;

        // The initial quantity is normalised before use. In the fixed multi-select case minimum,
        // maximum and initial all take the same value.
        var quantityValue = KonfigitemQuantityRules.GetFixedQuantity((decimal)controlData.fInitial);
        // Each Value assignment fires the quantity handlers, so the order of assignments matters.
        // For example, starting at 1 with stored minimum 5, maximum 10 and initial 2: the minimum
        // lifts maximum and initial to 5, the maximum becomes 10, and the initial of 2 then lowers
        // the minimum to 2.
        if (bQuantityMulti)
        {
            mengeMinimum.Value = quantityValue;
            mengeMaximum.Value = quantityValue;
        }
        else
        {
            // A stored limit of 0 or less becomes 1, because the spin boxes have a Minimum of 1
            // and would reject it.
            mengeMinimum.Value = controlData.fMin > 0 ? (decimal)controlData.fMin : 1;
            // Values above a box's Maximum, 9999 for the minimum and 999999 for the maximum, are
            // not clamped here, and the NumericUpDown Value setter rejects them with an exception.
            mengeMaximum.Value = controlData.fMax > 0 ? (decimal)controlData.fMax : 1;
        }

        // Set after minimum and maximum, so fInitial_ValueChanged has the last word on the order
        // between the three values.
        mengeInitial.Value = quantityValue;
        cbMultiplier.Checked = controlData.bIgnoreMultiplier;
        // nSort accepts 0 to 1000; a stored value outside that range makes the Value setter throw.
        nSort.Value = (decimal)controlData.nSort;
        var fStandardpreis = controlData.fStandardpreis;
        var oPreisModel = new PreisItem();
        // Here kSteuerklasse is still its start value of 0, since ReloadCustomerGroups runs later.
        // The default price gross value is therefore computed at the rate returned for key 0, or 0
        // when none is found.
        oPreisModel.Steuersatz = GetSteuerErmittler().Value.GetSteuersatzOnly(new SteuerklasseKey(kSteuerklasse)) ?? 0;
        oPreisModel.kSteuerklasse = kSteuerklasse;
        oPreisModel.fVKNetto = fStandardpreis;
        // The default price box shows the gross value of the stored net default price.
        tbDefprice.Text = oPreisModel.fVKBruttoFmt;

        // The entries are filled in place, and the texts of the currently selected language are
        // then copied into the edit boxes.
        _spracheService.LoadLanguageItems(kKonfigitem, _oLangItemArr);
        var oSelectedItem = _oLangItemArr[nSelected];
        tbName.Text = oSelectedItem.cName;
        tbDesc.Text = oSelectedItem.cBeschreibung;

        // Rebuilding with force clears any price lists built before this point, so the lists
        // reflect the loaded bPreis and kKonfigitem.
        ReloadAllCustomerGroups(true);
    }

    /// <summary>
    /// bUpdate is true when the component already has a key, as decided in DialogFooter_ClickedOK.
    /// </summary>
    private void Save(bool bUpdate = false)
    {
        // Every field except the default price comes straight from the controls and the two
        // collections.
        var controlData = BuildKonfigitemData();

        // The default price is stored as a net value. It is entered gross and converted at the
        // current tax class rate; for example, 11.90 at 19% is stored as 10.00. If the text does
        // not parse, fStandardpreis stays 0.
        if (!cbPriceFromArtikel.Checked)
        {
            var fVkBrutto = 0.0;
            // In article mode no default price is set, and fStandardpreis stays 0 as
            // BuildKonfigitemData left it.
            if (cylatroLocalizer.TryParseDouble(tbDefprice.Text, out fVkBrutto))
            {
                var oPreisModel = new PreisItem();
                oPreisModel.Steuersatz = GetSteuerErmittler().Value.GetSteuersatzOnly(new SteuerklasseKey(kSteuerklasse)) ?? 0;
                oPreisModel.kSteuerklasse = kSteuerklasse;
                oPreisModel.fVKBrutto = fVkBrutto;
                controlData.fStandardpreis = oPreisModel.fVKNetto;
            }
        }

        // The returned key replaces kKonfigitem, so a new component keeps its key in the form
        // after saving.
        kKonfigitem = _businessService.SaveKonfigitem(controlData, bUpdate);
        // This runs after the component is saved, so the upload sees the new or changed component.
        jallaZashopList.UploadForKonfiggruppe(kKonfiggruppe);
    }

    /// <summary>
    /// LangItems only has the texts of the current language after they have been committed, which
    /// DialogFooter_ClickedOK does before calling Check and Save.
    /// </summary>
    private KonfigitemData BuildKonfigitemData()
    {
        return new KonfigitemData
        {
            kKonfigitem = kKonfigitem,
            kKonfiggruppe = kKonfiggruppe,
            kArtikel = kArtikel,
            bSelektiert = cbSelected.Checked,
            bEmpfohlen = cbRecommend.Checked,
            bName = cbNameFromArtikel.Checked,
            bPreis = cbPriceFromArtikel.Checked,
            bRabatt = cbDiscount.Checked,
            bZuschlag = cbAdditionalCharge.Checked,
            bIgnoreMultiplier = cbMultiplier.Checked,
            fMin = Convert.ToDouble(mengeMinimum.Value),
            fMax = Convert.ToDouble(mengeMaximum.Value),
            fInitial = Convert.ToDouble(mengeInitial.Value),
            nSort = Convert.ToInt32(nSort.Value),
            fStandardpreis = 0, // Will be set by caller if needed
            LangItems = _oLangItemArr,
            PriceItems = _oPriceItemArr
        };
    }

    /// <summary>
    /// Finds the default language key and asks the validator to check the language texts, passing
    /// whether the name comes from the article.
    /// </summary>
    private bool Check()
    {
        var defaultLanguageId = 0;
        // If several languages have nStandard = 1, the last one wins. If none has it, 0 is passed
        // as the default language.
        foreach (dbSpracheused lang in _oSprachenArr)
        {
            // nStandard is compared as an integer, so only the stored value 1 marks a default
            // language.
            if (Convert.ToInt32(lang.get("nStandard")) == 1)
            {
                defaultLanguageId = lang.getInt("kSprache");
            }
        }

        return _validator.Validate(_oLangItemArr, defaultLanguageId, cbNameFromArtikel.Checked);
    }

    /// <summary>
    /// Fills the read-only article fields and enables the article-dependent buttons and checkboxes
    /// according to whether kArtikel is positive.
    /// </summary>
    private void SetArtikel()
    {
        // holeArtikel is called in both branches, so _dboArtikel always reflects kArtikel,
        // including 0 after the link is released.
        var bKArtikel = kArtikel > 0;

        if (bKArtikel)
        {
            _dboArtikel.holeArtikel(kArtikel);
            tbArtikelNr.Text = _dboArtikel.get("cArtNr");
            // The name comes from the cName member, while the number and net price are read
            // through get and getDouble.
            tbArtikelName.Text = _dboArtikel.cName;
            // Prices are shown with four decimal places, for example 12.5 becomes "12.5000".
            tbArtikelNetto.Text = _dboArtikel.getDouble("fVKNetto").ToString("0.0000");
            // The gross value comes from the VKBrutto member of the fetched article.
            tbArtikelBrutto.Text = _dboArtikel.VKBrutto.ToString("0.0000");
            LoadArtikelImage();
        }
        else
        {
            _dboArtikel.holeArtikel(kArtikel);
            tbArtikelNr.Text = string.Empty;
            tbArtikelName.Text = string.Empty;
            tbArtikelNetto.Text = string.Empty;
            tbArtikelBrutto.Text = string.Empty;
            pbArtikelImage.Image = null;
        }

        // The release button and both "from article" checkboxes are enabled only while an article
        // is linked.
        btnReleaseArtikel.Enabled = bKArtikel;
        cbNameFromArtikel.Enabled = bKArtikel;
        cbPriceFromArtikel.Enabled = bKArtikel;
    }

    /// <summary>
    /// Loads the first stored image of the linked article for platform 1 and shows it as a
    /// thumbnail.
    /// </summary>
    private void LoadArtikelImage()
    {
        var oArtikelbildplattformList = new jallaZabildplattformList();

        // Only the first image, by nNr, of platform 1 is loaded. Without one, the picture box is
        // cleared.
        oArtikelbildplattformList.fillListFromDB($"""
                                            SELECT TOP(1) *
                                            FROM tArtikelbildPlattform
                                            WHERE kArtikel = {kArtikel}
                                            AND kPlattform = {1}
                                            ORDER BY nNr
                                            """);

        // TOP(1) means the list has at most one entry, and FirstOrDefault returns null when it is
        // empty.
        var firstBild = oArtikelbildplattformList.FirstOrDefault();

        if (firstBild != null)
        {
            var Bild = new cylatroBild(firstBild.InterneBildNummer);
            // If the image record could not be filled from the database, the picture box is
            // cleared. Otherwise a thumbnail is scaled to the picture box size.
            pbArtikelImage.Image = Bild.FilledFromDB ? _uiHelperService.GetThumbnailImage(Bild.bBild, pbArtikelImage.Size) : null;
        }
        else
        {
            pbArtikelImage.Image = null;
        }
    }

    /// <summary>
    /// Opens the HTML editor with the current description and puts the returned body HTML back into
    /// the description box.
    /// </summary>
    private void btnEditor_Click(object sender, EventArgs e)
    {
        try
        {
            // Errors from the HTML editor are swallowed and the description is left unchanged.
            tbDesc.Text = HtmlEditorSelector.ShowHtmlEditor(tbDesc.Text, HtmlEditReturnType.BodyHtml);
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Raised by cbLang when another language is selected. Entries are mutated in place, so nothing
    /// needs to be written back to the list.
    /// </summary>
    private void cbLang_LanguageChanged(object sender, cylatroLangSelectItem selectedItem)
    {
        // The texts shown so far belong to the previously selected language, nSelected. They are
        // stored before nSelected moves to the new index. The list is indexed in the same order as
        // cbLang.Items, as LoadLanguages builds it.
        var oLang = _oLangItemArr[nSelected];

        oLang.cName = tbName.Text;
        oLang.cBeschreibung = tbDesc.Text;

        nSelected = cbLang.SelectedIndex;

        oLang = _oLangItemArr[nSelected];

        tbName.Text = oLang.cName;
        tbDesc.Text = oLang.cBeschreibung;
    }

    /// <summary>
    /// Builds or redraws the key 0 list first and then one list per shop. Each ReloadCustomerGroups
    /// call ends in InitPrices, so the view ends up showing the platform selected in cbPlatform.
    /// </summary>
    private void ReloadAllCustomerGroups(bool bForce = false)
    {
        if (bForce)
        {
            // Without force the cached rows survive, and the call only redraws the lists.
            _oPriceItemArr.Clear();
        }

        ReloadCustomerGroups(0);
        foreach (dbShop oShop in _oShopArr)
        {
            ReloadCustomerGroups(oShop.getInt("kShop"));
        }
    }

    /// <summary>
    /// Builds the price rows of one shop from its customer groups, with stored prices and article
    /// data merged in, and then redraws the visible list.
    /// </summary>
    private void ReloadCustomerGroups(int kShop)
    {
        // Each platform's list is built only once and then cached. Callers must clear
        // _oPriceItemArr, or call ReloadAllCustomerGroups(true), to force fresh values. Without
        // that, repeated calls only redraw the list through InitPrices.
        if (!_oPriceItemArr.ContainsKey(kShop))
        {
            var oPriceItemList = new List<PreisItemKonfig>();
            // The customer group repository is resolved once per list build and reused for the
            // category discount lookups below.
            var customerGroupRepo = this.GetDependencyResolver().GetInstance<IKundenGruppenRepository>();
            foreach (var oCustomer in customerGroupRepo.GetKundenGruppen(new ShopKey(kShop)).ToList())
            {
                var oPreisItem = new PreisItemKonfig();
                // A separate row object per customer group is used for the composite key lookup
                // below.
                var dbPrice = new dbKonfigitempreis();

                oPreisItem.cName = oCustomer.Name;
                // The row's shop key comes from the customer group, and that key is used in the
                // stored price lookup.
                oPreisItem.kShop = oCustomer.Shop;
                oPreisItem.kKundengruppe = oCustomer.Kundengruppe;
                oPreisItem.kSteuerklasse = kSteuerklasse;
                // Defaults for a group without a stored row: amount type, no surcharge and a net
                // price of 0, with the form's current tax class.
                oPreisItem.nTyp = 0;
                oPreisItem.fSpezialNetto = 0.0;
                oPreisItem.fVKNetto = 0.0;

                // Stored prices are read only while the "price from article" state still matches
                // what was loaded. After the user toggles it, the stored rows belong to the other
                // pricing mode and would be misread, so every group starts from zero instead.
                if (cbPriceFromArtikel.Checked == bPriceFromArtikelInitial)
                {
                    dbPrice.set("kKonfigitem", kKonfigitem);
                    dbPrice.set("kKundengruppe", oPreisItem.kKundengruppe);
                    dbPrice.set("kShop", oPreisItem.kShop);
                    // Loads the row matching component, customer group and shop. For a new
                    // component the key is 0, so the check below never finds a row.
                    dbPrice.select3PK("kKonfigitem", "kKundengruppe", "kShop");

                    if (dbPrice.getInt("kKonfigitem") > 0)
                    {
                        oPreisItem.fVKNetto = dbPrice.getDouble("fPreis");
                        oPreisItem.kSteuerklasse = dbPrice.getInt("kSteuerklasse");
                        // Any non-zero stored type becomes 1, percentage, so rows only ever hold 0
                        // or 1.
                        oPreisItem.nTyp = dbPrice.getInt("nTyp") != 0 ? 1 : 0;
                    }
                }

                // In article mode fVKNetto is replaced with the article's configurator price for
                // this shop and group. The stored value moves to fSpezialNetto as the surcharge or
                // discount, but only when the loaded component itself had bPreis set.
                if (cbPriceFromArtikel.Checked)
                {
                    oPreisItem.fSpezialNetto = 0.0;
                    if (_dataService.GetBooleanValue("bPreis"))
                    {
                        oPreisItem.fSpezialNetto = oPreisItem.fVKNetto;
                    }

                    // The article is fetched again for every customer group, so its tax class and
                    // configurator price are current for each row.
                    _dboArtikel.holeArtikel(kArtikel);
                    oPreisItem.kSteuerklasse = _dboArtikel.getInt("kSteuerklasse");
                    oPreisItem.fVKNetto = _dboArtikel.GetKonfiguratorPreis(oPreisItem.kShop, oPreisItem.kKundengruppe);
                    // A customer group without a discount counts as 0.
                    var productDiscount = oCustomer.Rabatt.GetValueOrDefault();
                    var categoryDiscount = customerGroupRepo.GetKategorieRabatt(new ArtikelKey(_dboArtikel.getInt("kArtikel")), new KundenGruppeKey(oPreisItem.kKundengruppe), new ShopKey(kShop));
                    // The base discount is the larger of the customer group discount and the
                    // category discount for this article, group and shop. For example, 5 and 8
                    // give 8; the two are never added.
                    var baseDiscount = Math.Max(productDiscount, categoryDiscount);
                    oPreisItem.fBaseRabatt = Convert.ToDouble(baseDiscount);
                }
                else
                {
                    // With fixed prices, the last customer group read decides the form-wide
                    // kSteuerklasse and the tax class shown in the combo box. Each group's stored
                    // kSteuerklasse therefore overrides the default selected in LoadTaxClasses.
                    kSteuerklasse = oPreisItem.kSteuerklasse;
                    foreach (talteNor.cylatroComboBoxItem cbItem in cbTaxType.Items)
                    {
                        if (Convert.ToInt32(cbItem.Value) == kSteuerklasse)
                        {
                            // This assignment raises cbTaxType_SelectedIndexChanged when the
                            // selection changes. That handler updates all cached rows and calls
                            // ReloadAllCustomerGroups while the list being built here is not
                            // stored yet.
                            cbTaxType.SelectedItem = cbItem;
                        }
                    }
                }

                // Every row gets the rate of its own tax class. When the tax calculator returns no
                // rate, 0 is used.
                oPreisItem.Steuersatz = GetSteuerErmittler().Value.GetSteuersatzOnly(new SteuerklasseKey(oPreisItem.kSteuerklasse)) ?? 0;

                oPriceItemList.Add(oPreisItem);
            }

            // The nested rebuild started from the tax combo box can already have stored a list
            // under this key. Removing it first keeps Add from throwing on the duplicate key, and
            // the list built here wins.
            if (_oPriceItemArr.ContainsKey(kShop))
            {
                _oPriceItemArr.Remove(kShop);
            }

            _oPriceItemArr.Add(kShop, oPriceItemList);
        }

        // This runs for cached and new lists alike. It always draws the platform selected in
        // cbPlatform, which can differ from kShop.
        InitPrices();
    }

    private void cbPlatform_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The cached list is reused if present, so switching platforms only redraws.
        ReloadCustomerGroups(GetPlatform());
    }

    private int GetPlatform()
    {
        var oPlatform = 0;
        // With no selection, or an item of another type, the platform key is 0.
        if (cbPlatform.SelectedItem is talteNor.cylatroComboBoxItem)
        {
            oPlatform = Convert.ToInt32(((talteNor.cylatroComboBoxItem)cbPlatform.SelectedItem).Value);
        }

        return oPlatform;
    }

    private ListViewEx GetListView()
    {
        // The view holding article-based prices has extra columns, so the list view is chosen by
        // mode each time.
        return cbPriceFromArtikel.Checked ? lvPriceArtikel : lvPrice;
    }

    /// <summary>
    /// Fills the visible list view with one item per row of the selected platform. Each item
    /// carries its row object in Tag.
    /// </summary>
    private void InitPrices()
    {
        var platform = GetPlatform();
        var listView = GetListView();

        // Only the visible view is cleared. The hidden view keeps whatever it last showed until it
        // is drawn again.
        listView.Items.Clear();

        if (_oPriceItemArr.TryGetValue(platform, out var priceItems))
        {
            foreach (var item in priceItems)
            {
                // Each item starts with only the name column. SetPrice appends the other columns
                // in order.
                var lvItem = listView.Items.Add(item.cName);
                lvItem.Tag = item;
            }
        }

        SetPrices();
    }

    private void SetPrices()
    {
        foreach (System.Windows.Forms.ListViewItem listViewItem in GetListView().Items)
        {
            SetPrice(listViewItem);
        }
    }

    /// <summary>
    /// Expects an item that has only its name subitem, as InitPrices creates it, because the price
    /// columns are appended by position. The edit handlers read and write those same column
    /// indexes.
    /// </summary>
    private void SetPrice(System.Windows.Forms.ListViewItem lvItem)
    {
        // This lets each subitem keep its own background colour, which separates calculated cells
        // from editable ones.
        lvItem.UseItemStyleForSubItems = false;
        var oPreisItem = (PreisItemKonfig)lvItem.Tag;

        if (cbPriceFromArtikel.Checked)
        {
            if (bBruttoPreise)
            {
                // Article mode columns are 1 current price, 2 sales price, 3 surcharge or
                // discount, and 4 type, in gross or net depending on bBruttoPreise.
                lvItem.SubItems.Add(oPreisItem.fAktBruttoFmt).BackColor = UIConstants.ListViewColors.Dynamic;
                lvItem.SubItems.Add(oPreisItem.fVKBruttoFmt).BackColor = UIConstants.ListViewColors.Dynamic;
                lvItem.SubItems.Add(oPreisItem.fSpezialBruttoFmt).BackColor = UIConstants.ListViewColors.Editable;
            }
            else
            {
                lvItem.SubItems.Add(oPreisItem.fAktNettoFmt).BackColor = UIConstants.ListViewColors.Dynamic;
                lvItem.SubItems.Add(oPreisItem.fVKNettoFmt).BackColor = UIConstants.ListViewColors.Dynamic;
                lvItem.SubItems.Add(oPreisItem.fSpezialNettoFmt).BackColor = UIConstants.ListViewColors.Editable;
            }

            var typeSubItem = lvItem.SubItems.Add(oPreisItem.nTyp == 0 ? KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_PreisBetrag : KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_PreisProzentual);
            // The type's numeric value is kept in the subitem Tag, so
            // lvPriceArtikel_SubItemClicked can preselect the matching combo box entry.
            typeSubItem.Tag = oPreisItem.nTyp;
            typeSubItem.BackColor = UIConstants.ListViewColors.Editable;
        }
        else
        {
            // Fixed mode columns are 1 gross and 2 net, both editable, matching the indexes
            // checked in lvPrice_SubItemClicked.
            lvItem.SubItems.Add(oPreisItem.fVKBruttoFmt).BackColor = UIConstants.ListViewColors.Editable;
            lvItem.SubItems.Add(oPreisItem.fVKNettoFmt).BackColor = UIConstants.ListViewColors.Editable;
        }
    }

    private void DialogFooter_ClickedOK(object sender, EventArgs e)
    {
        // The name and description being edited are not copied into _oLangItemArr until the
        // language changes. Committing them here keeps the last edited language from being lost
        // before validation.
        var oSelectedItem = _oLangItemArr[nSelected];

        oSelectedItem.cName = tbName.Text;
        oSelectedItem.cBeschreibung = tbDesc.Text;

        if (Check())
        {
            // An existing component is updated and a new one inserted, based on whether it already
            // has a key.
            Save(kKonfigitem > 0);
            // The dialog closes only after validation passes. When it fails, the dialog stays open
            // with the entered data.
            Close();
        }
    }

    private void DialogFooter_ClickedCancel(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Switches the article list between gross and net. Only column headers 1 to 3 are renamed, and
    /// the type column keeps its empty header.
    /// </summary>
    private void btnSwitchNettoBrutto_Click(object sender, EventArgs e)
    {
        // The flag changes first, so the SetPrice calls in the rebuild already draw the new
        // columns.
        bBruttoPreise = !bBruttoPreise;

        if (!bBruttoPreise)
        {
            btnSwitchNettoBrutto.Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Buttons_SwitchPreiseBrutto;
            lvPriceArtikel.Columns[1].Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_AktuellNetto;
            lvPriceArtikel.Columns[2].Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_VkNetto;
            lvPriceArtikel.Columns[3].Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_ZuschlagRabattNetto;
        }
        else
        {
            btnSwitchNettoBrutto.Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Buttons_SwitchPreiseNetto;
            lvPriceArtikel.Columns[1].Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_AktuellBrutto;
            lvPriceArtikel.Columns[2].Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_VkBrutto;
            lvPriceArtikel.Columns[3].Text = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_ZuschlagRabatt;
        }

        // ReloadAllCustomerGroups is called without force, so the cached rows are kept and only
        // redrawn with the new gross or net columns.
        ReloadAllCustomerGroups();
    }

    #region Menge
    /// <summary>
    /// This handler does not check bQuantityMulti, so in multi-select mode it only reacts to the
    /// programmatic changes made by fInitial_ValueChanged.
    /// </summary>
    private void fMin_ValueChanged(object sender, EventArgs e)
    {
        // The three quantity handlers keep the rule minimum ≤ initial ≤ maximum. Each one pushes
        // the other fields instead of rejecting input. For example, raising the minimum to 5 with
        // maximum 3 and initial 2 moves both to 5.
        if (mengeMaximum.Value < mengeMinimum.Value)
        {
            // Raising the maximum fires fMax_ValueChanged, which finds no conflict with the
            // minimum it has just matched.
            mengeMaximum.Value = mengeMinimum.Value;
        }

        if (mengeMinimum.Value > mengeInitial.Value)
        {
            mengeInitial.Value = mengeMinimum.Value;
        }
    }

    /// <summary>
    /// Mirror of fMin_ValueChanged. For example, lowering the maximum to 3 with minimum 5 and
    /// initial 4 moves both to 3.
    /// </summary>
    private void fMax_ValueChanged(object sender, EventArgs e)
    {
        if (mengeMinimum.Value > mengeMaximum.Value)
        {
            mengeMinimum.Value = mengeMaximum.Value;
        }

        if (mengeMaximum.Value < mengeInitial.Value)
        {
            mengeInitial.Value = mengeMaximum.Value;
        }
    }

    private void fInitial_ValueChanged(object sender, EventArgs e)
    {
        // In fixed multi-select mode the initial value alone decides the quantity, and minimum and
        // maximum simply mirror it.
        if (bQuantityMulti)
        {
            // When the initial value rises, setting the minimum first already lifts the maximum
            // through fMin_ValueChanged. The second assignment covers a lowered value, for example
            // initial 2 with both limits at 7 leaves all three at 2.
            mengeMinimum.Value = mengeInitial.Value;
            mengeMaximum.Value = mengeInitial.Value;
            return;
        }

        // For example, lowering the initial value to 2 with minimum 5 and maximum 10 moves the
        // minimum to 2 and leaves the maximum unchanged.
        if (mengeMinimum.Value > mengeInitial.Value)
        {
            mengeMinimum.Value = mengeInitial.Value;
        }

        if (mengeMaximum.Value < mengeInitial.Value)
        {
            mengeMaximum.Value = mengeInitial.Value;
        }
    }
    #endregion

    private void tbArtikelBrutto_Resize(object sender, EventArgs e)
    {
        // Both buttons are limited to the text box height so they line up with the price row.
        btnReleaseArtikel.MaximumSize = new Size(int.MaxValue, tbArtikelBrutto.Height);
        // The maximum width is unlimited, so only the height is capped.
        btnSelectArtikel.MaximumSize = new Size(int.MaxValue, tbArtikelBrutto.Height);
    }

    /// <summary>
    /// Opens the article browser and links the chosen article, unless it is a variation parent, a
    /// variation child, or owns a configuration group.
    /// </summary>
    private void btnSelectArtikel_Click(object sender, EventArgs e)
    {
        using (var oBrowser = new Browser.BrowserGen(new Browser.BrowserGenParams(
                Browser.BrowserGen.jallaZaBrowserReturnMode.Artikel,
                false,
                true,
                Browser.BrowserGen.jallaZaLagerAktiv.Alle,
                false,
                false,
                "",
                false,
                false,
                -1,
                false,
                0)))
        {
            // Cancelling the browser leaves the current link and all checkboxes unchanged.
            if (oBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var iKArtikel = 0;
                // If the browser returns OK with nothing selected, the key stays 0. The checks
                // below then run against an empty article.
                if (oBrowser.SelectedArtikel.Count > 0)
                {
                    // Only the first selected article is used, even if several are returned.
                    iKArtikel = oBrowser.SelectedArtikel[0].kArtikel;
                }

                var oArtikel = new dbArtikel();
                // With no selection this fetches key 0, and the checks below run against that
                // empty fetch.
                oArtikel.holeArtikel(iKArtikel);

                var oKonfigGrp = new ArrayList();
                if (iKArtikel != 0)
                {
                    // Configuration groups owned by the chosen article. One or more of them makes
                    // it a configurable article and rejects it.
                    oKonfigGrp = new dbKonfiggruppe().fetchAll(iKArtikel);
                }

                // Variation parents, variation children and articles that are themselves
                // configurable (those that own a configuration group) are rejected. In each case
                // the current link is left unchanged.
                if (oArtikel.getInt("nIstVater") > 0)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(KonfigurationsGruppenVerwaltungResources.EditKomponenteView_DarfKeinVaterVonVariationSein_MessageBox_Message, null,
                                                                                              MessageBoxButton.OK, MessageBoxIcon.Error);

                    return;
                }

                if (oArtikel.hatVariationen())
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(KonfigurationsGruppenVerwaltungResources.EditKomponenteView_DarfKeineVariationSein_MessageBox_Message, null,
                                                                                              MessageBoxButton.OK, MessageBoxIcon.Error);

                    return;
                }

                if (oKonfigGrp.Count > 0)
                {
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(KonfigurationsGruppenVerwaltungResources.EditKomponenteView_DarfKeinKonfiArtikelSein_MessageBox_Message, null,
                                                                                              MessageBoxButton.OK, MessageBoxIcon.Error);

                    return;
                }

                // The key is taken over only after all three checks have passed.
                kArtikel = iKArtikel;
                // SetArtikel runs before the checkboxes are set, because it enables them for a
                // positive key.
                SetArtikel();
                // A newly linked article takes over both name and price by default. Setting the
                // price checkbox rebuilds the price lists through its CheckedChanged handler.
                cbNameFromArtikel.Checked = true;
                // This fires the rebuild only if the box was unchecked before. An already checked
                // box raises no CheckedChanged event.
                cbPriceFromArtikel.Checked = true;
                // Discount and surcharge display are offered only once an article is linked.
                // btnReleaseArtikel_Click disables them again.
                cbDiscount.Enabled = true;
                cbAdditionalCharge.Enabled = true;
            }
        }
    }

    /// <summary>
    /// Removes the article link and returns to fixed prices and hand-written texts.
    /// </summary>
    private void btnReleaseArtikel_Click(object sender, EventArgs e)
    {
        // The key is cleared first, so nothing later in this method works with the old article.
        kArtikel = 0;
        cbPriceFromArtikel.Checked = false;
        cbNameFromArtikel.Checked = false;
        cbDiscount.Checked = false;
        cbDiscount.Enabled = false;
        cbAdditionalCharge.Checked = false;
        cbAdditionalCharge.Enabled = false;
        // The handlers are called directly because changing Checked fires CheckedChanged only when
        // the value actually changes. Calling them ensures the price view and the name fields are
        // reset even when the boxes were already cleared.
        cbPriceFromArtikel_CheckedChanged(sender, e);
        cbNameFromArtikel_CheckedChanged(sender, e);

        // Runs last, so it clears the article fields and disables the article-dependent controls
        // after the handlers have re-enabled the checkboxes.
        SetArtikel();
    }

    /// <summary>
    /// Switches between fixed prices and article prices. The tax class and default price controls
    /// are visible only for fixed prices, and the gross/net switch only for article prices.
    /// </summary>
    private void cbPriceFromArtikel_CheckedChanged(object sender, EventArgs e)
    {
        if (cbPriceFromArtikel.Checked)
        {
            cbTaxType.Visible = false;
            lblTaxType.Visible = false;

            lvPrice.Visible = false;
            lvPriceArtikel.Visible = true;
            btnSwitchNettoBrutto.Visible = true;

            tbDefprice.Visible = false;
            lblDefprice.Visible = false;
        }
        else
        {
            cbTaxType.Visible = true;
            lblTaxType.Visible = true;

            lvPrice.Visible = true;
            lvPriceArtikel.Visible = false;
            btnSwitchNettoBrutto.Visible = false;

            tbDefprice.Visible = true;
            lblDefprice.Visible = true;
        }

        // The cached rows were built for the other pricing mode, with different fVKNetto and
        // fSpezialNetto meanings, so they are dropped before rebuilding.
        _oPriceItemArr.Clear();

        ReloadAllCustomerGroups();

        // The following line sets cbPriceFromArtikel.Enabled = true, re-enabling the checkbox
        // after the rebuild even though SetArtikel disables it when no article is linked. The same
        // happens in cbNameFromArtikel_CheckedChanged.
        cbPriceFromArtikel.Enabled = true;
    }

    /// <summary>
    /// When the name comes from the article, every control inside gbNameFromArtikel is disabled,
    /// including the language list, the name and description boxes and the editor button.
    /// </summary>
    private void cbNameFromArtikel_CheckedChanged(object sender, EventArgs e)
    {
        var bEnabled = cbNameFromArtikel.Checked;

        foreach (System.Windows.Forms.Control oControl in gbNameFromArtikel.Controls)
        {
            oControl.Enabled = !bEnabled;
        }

        cbNameFromArtikel.Enabled = true;
    }

    /// <summary>
    /// In fixed mode a new tax class is applied to every cached row of every platform, and the
    /// lists are then redrawn.
    /// </summary>
    private void cbTaxType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // SelectedItem is null when nothing is selected, and then nothing changes.
        var item = (talteNor.cylatroComboBoxItem)cbTaxType.SelectedItem;
        if (item != null)
        {
            kSteuerklasse = Convert.ToInt32(item.Value);
            // Only fixed prices take the chosen class. In article mode each row keeps the
            // article's own tax class.
            if (cbPriceFromArtikel.Checked == false)
            {
                foreach (KeyValuePair<int, List<PreisItemKonfig>> kvp in _oPriceItemArr)
                {
                    var oPreisItemList = kvp.Value;

                    foreach (var oPreisItem in oPreisItemList)
                    {
                        oPreisItem.kSteuerklasse = kSteuerklasse;
                        // The rate is looked up again for each row, although it is the same for
                        // all of them.
                        oPreisItem.Steuersatz = GetSteuerErmittler().Value.GetSteuersatzOnly(new SteuerklasseKey(kSteuerklasse)) ?? 0;
                    }
                }

                // Called without force, so the updated cached rows are only redrawn.
                ReloadAllCustomerGroups();
            }
        }
    }

    /// <summary>
    /// Opens an inline text editor over the clicked cell.
    /// </summary>
    private void lvPrice_SubItemClicked(object sender, SubItemEventArgs e)
    {
        // Only the gross (1) and net (2) columns can be edited. The customer group name cannot.
        if (e.SubItem == 1 || e.SubItem == 2)
        {
            // The editor is parented to the form, and StartEditing places it over the clicked
            // cell.
            var oTextbox = new talteNor.MultilineTextBox();
            oTextbox.Parent = this;
            lvPrice.StartEditing(oTextbox, e.Item, e.SubItem, true);
        }
    }

    /// <summary>
    /// Writes an edited gross or net price into the row and refreshes both cells. If the text does
    /// not parse, the row keeps its old price.
    /// </summary>
    private void lvPrice_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
    {
        double fVK = 0;
        var oPreisItem = (PreisItemKonfig)e.Item.Tag;
        e.DisplayText = e.DisplayText.Trim();
        // Dots are turned into commas before parsing, so "12.5" is read as 12,5 under a
        // comma-decimal locale. Negative prices are clamped to 0.
        e.DisplayText = e.DisplayText.Replace(".", ",");

        if (cylatroLocalizer.TryParseDouble(e.DisplayText, out fVK))
        {
            if (fVK < 0)
            {
                fVK = 0;
            }

            // Column 1 is gross and column 2 is net, the order in which SetPrice adds them in
            // fixed mode.
            if (e.SubItem == 1) //vk brutto
            {
                oPreisItem.fVKBrutto = fVK;
                // Gross and net are two views of one price. Editing either one updates the other
                // column from the same PreisItemKonfig.
                e.Item.SubItems[2].Text = oPreisItem.fVKNettoFmt;

                e.DisplayText = oPreisItem.fVKBruttoFmt;
            }
            else if (e.SubItem == 2) //vk netto
            {
                oPreisItem.fVKNetto = fVK;
                e.Item.SubItems[1].Text = oPreisItem.fVKBruttoFmt;

                e.DisplayText = oPreisItem.fVKNettoFmt;
            }
        }
    }

    /// <summary>
    /// Opens a text box for the surcharge value or a drop-down list for its type, depending on the
    /// clicked column.
    /// </summary>
    private void lvPriceArtikel_SubItemClicked(object sender, SubItemEventArgs e)
    {
        // Column 3 is the surcharge or discount value and column 4 its type; only these can be
        // edited in article mode.
        if (e.SubItem == 3)
        {
            var oTextbox = new talteNor.MultilineTextBox();
            oTextbox.Parent = this;
            lvPriceArtikel.StartEditing(oTextbox, e.Item, e.SubItem, true);
        }
        else if (e.SubItem == 4)
        {
            var oCBTyp = new cylatroComboBox();
            oCBTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            oCBTyp.Parent = this;
            // The entries are added in type order, so index 0 is an amount and index 1 a
            // percentage, matching the stored nTyp.
            oCBTyp.Items.Add(new cylatroComboBoxItem(KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_PreisBetrag, 0));
            oCBTyp.Items.Add(new cylatroComboBoxItem(KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_PreisProzentual, 1));
            // The type subitem's Tag holds nTyp, 0 for an amount and 1 for a percentage, which
            // matches the combo box index. A value of -1 leaves the combo box with no selection.
            var iTyp = Convert.ToInt32(e.Item.SubItems[4].Tag);
            if (iTyp != -1)
            {
                oCBTyp.SelectedIndex = iTyp;
            }

            lvPriceArtikel.StartEditing(oCBTyp, e.Item, e.SubItem, true);
        }
    }

    /// <summary>
    /// Applies an edited surcharge or type to the row and refreshes the dependent columns of that
    /// item.
    /// </summary>
    private void lvPriceArtikel_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
    {
        double fSpezial = 0;
        var oPreisItem = (PreisItemKonfig)e.Item.Tag;
        e.DisplayText = e.DisplayText.Trim();
        e.DisplayText = e.DisplayText.Replace(".", ",");

        // Any text other than the percentage label counts as an amount, so nTyp always ends up 0
        // or 1.
        if (e.SubItem == 4)
        {
            // Changing between amount and percentage resets the surcharge to 0, since an old value
            // would mean something else under the new type.
            oPreisItem.nTyp = e.DisplayText == KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_PreisProzentual ? 1 : 0;

            // The value is reset only if the current cell text parses as a number.
            if (cylatroLocalizer.TryParseDouble(e.Item.SubItems[3].Text, out fSpezial))
            {
                oPreisItem.fSpezialNetto = 0;
                e.Item.SubItems[3].Text = oPreisItem.fSpezialNettoFmt;
            }
        }

        if (e.SubItem == 3)
        {
            if (cylatroLocalizer.TryParseDouble(e.DisplayText, out fSpezial))
            {
                // For amounts, the entered value is taken as gross or net according to the current
                // view.
                if (oPreisItem.nTyp == 0)
                {
                    if (bBruttoPreise)
                    {
                        oPreisItem.fSpezialBrutto = fSpezial;
                    }
                    else
                    {
                        oPreisItem.fSpezialNetto = fSpezial;
                    }
                }
                else
                {
                    // A percentage is stored through fSpezialBrutto whatever the gross/net view
                    // is, presumably because a rate is the same for both. Amounts follow the
                    // current view.
                    oPreisItem.fSpezialBrutto = fSpezial;
                }

                // The cell is redrawn from the row, so it shows the formatted stored value and not
                // the raw typed text.
                if (bBruttoPreise)
                {
                    e.DisplayText = oPreisItem.fSpezialBruttoFmt;
                }
                else
                {
                    e.DisplayText = oPreisItem.fSpezialNettoFmt;
                }
            }
        }

        // The current and sales price columns are refreshed after every edit, because they depend
        // on the surcharge or discount and its type.
        if (bBruttoPreise)
        {
            // Columns 1 and 2 are refreshed even when the edit did not parse, and then show the
            // unchanged row values.
            e.Item.SubItems[1].Text = oPreisItem.fAktBruttoFmt;
            e.Item.SubItems[2].Text = oPreisItem.fVKBruttoFmt;
        }
        else
        {
            e.Item.SubItems[1].Text = oPreisItem.fAktNettoFmt;
            e.Item.SubItems[2].Text = oPreisItem.fVKNettoFmt;
        }
    }

    #region ILocalizable Members
    /// <summary>
    /// Sets every caption, header and column title from resources. It is called from the
    /// constructor after InitializeComponent.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbLinkArtikel.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Groupbox_MitArtikelVerknuepfen;
        btnReleaseArtikel.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Buttons_VerknuepfungLoesen;
        btnSelectArtikel.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Buttons_ArtikelAuswaehlen;
        lblStdVkNetto.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_StdVkNetto;
        lblBrutto.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Brutto;
        lblArtNr.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Artikelnummer;
        lblBezeichnung.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Bezeichnung;
        tabPrice.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_TabControl_Preisliste;
        cbPriceFromArtikel.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Combobox_PreiseVomArtikelBeziehen;
        lblPlattform.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Plattform;
        lblDefprice.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Standardpreis;
        lblTaxType.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Steuerklasse;
        colKundengruppe.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_Kundengruppe;
        colVkBrutto.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_VkBrutto;
        colVkNetto.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_VkNetto;
        colKundengruppe2.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_Kundengruppe;
        colAktBrutto.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_AktuellBrutto;
        colVkBrutto2.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_VkBrutto;
        colZuschlag.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_ListView_Columns_Header_ZuschlagRabatt;
        btnSwitchNettoBrutto.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Buttons_SwitchPreiseNetto;
        tabGeneral.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_TabControl_Beschreibung;
        cbNameFromArtikel.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Checkbox_NameVomArtikel;
        lblBeschreibung.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Beschreibung;
        lblName.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Name;
        tabLink.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_TabControl_Allgemein;
        grpEinstellungen.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Groupbox_Einstellungen;
        lblAnzahlNichtBeruecksichtigen.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_AnzahlNichtBeruecksichtigen;
        cbMultiplier.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Checkbox_Multiplikator;
        lblReihenfolge.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Reihenfolge;
        lblNurVerknuepfte.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_NurVerknuepfteArtikel;
        cbAdditionalCharge.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Checkbox_ZuschlageJaNein;
        lblNurVerknuepfte2.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_NurVerknuepfteArtikel;
        cbDiscount.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Checkbox_RabatteAnzeigen;
        lblFarblichHevor.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_FarblicheHervorhebung;
        lblInitialeKonfig.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_InitializeKonfiguration;
        lblSortierung.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Sortierung;
        cbRecommend.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Checkbox_KomponenteEmpfehlen;
        cbSelected.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Checkbox_KomponenteVorauswaehlen;
        grpAuswahlMenge.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Groupbox_AuswahlMenge;
        // Left empty here. ConfigureQuantityInfo fills it on Shown according to the group type.
        lblQuantity.Text = string.Empty;
        lblMinimum.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Minimum;
        lblMaximum.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Maximum;
        lblInitial.Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Label_Initial;
        DialogHeader.HeaderDescription = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Dialog_Header_Subtitle;
        DialogHeader.HeaderTitle = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Dialog_Header_Title;
        DialogHeader.HotlinkTitle = KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Dialog_Header_Dokumentation_Title;
        // The documentation link is built from a resource key rather than taken from the designer.
        DialogHeader.HotlinkUrl = Guide.GetDocumentationLink(Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Dialog_Header_Dokumentation_Link).ToString();
        Text = Resources.KonfigurationsGruppenVerwaltungResources.EditKomponenteView_Dialog_Window_TItle;
    }
    #endregion

    /// <summary>
    /// ilPrice was created with the components container and is released with it. The tooltip is
    /// disposed separately because it was not.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        if (disposing)
        {
            oToolTip?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Container for components created by InitializeComponent, such as ilPrice.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.OpenFileDialog ofDialog;
    private System.Windows.Forms.SaveFileDialog sfDialog;
    private System.Windows.Forms.GroupBox gbLinkArtikel;
    private System.Windows.Forms.PictureBox pbArtikelImage;
    /// <summary>
    /// Used only to set the row height of both price list views, as InitializePriceListview
    /// configures it.
    /// </summary>
    private System.Windows.Forms.ImageList ilPrice;
    private cylatroDialogFooter DialogFooter;
    private System.Windows.Forms.TabPage tabPrice;
    private System.Windows.Forms.Label lblPlattform;
    private System.Windows.Forms.Label lblTaxType;
    private cylatroComboBox cbPlatform;
    private System.Windows.Forms.ComboBox cbTaxType;
    /// <summary>
    /// Fixed-price view. It shares listviewsPanel with lvPriceArtikel, and
    /// cbPriceFromArtikel_CheckedChanged shows one of them at a time.
    /// </summary>
    private ListViewEx lvPrice;
    private System.Windows.Forms.ColumnHeader colKundengruppe;
    private System.Windows.Forms.ColumnHeader colVkBrutto;
    private System.Windows.Forms.ColumnHeader colVkNetto;
    /// <summary>
    /// Its checked state selects the pricing mode, the visible list view, and which stored price
    /// rows ReloadCustomerGroups reads.
    /// </summary>
    private System.Windows.Forms.CheckBox cbPriceFromArtikel;
    private System.Windows.Forms.TabPage tabGeneral;
    private System.Windows.Forms.CheckBox cbNameFromArtikel;
    private System.Windows.Forms.GroupBox gbNameFromArtikel;
    /// <summary>
    /// Its item order defines the index order of _oLangItemArr.
    /// </summary>
    private cylatroLangSelect cbLang;
    private System.Windows.Forms.Button btnEditor;
    private System.Windows.Forms.Label lblBeschreibung;
    private talteNor.MultilineTextBox tbDesc;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox tbName;
    private System.Windows.Forms.Label lblName;
    private System.Windows.Forms.TabControl tabControl;
    /// <summary>
    /// Article-price view, hidden in the designer until article prices are switched on.
    /// </summary>
    private ListViewEx lvPriceArtikel;
    private System.Windows.Forms.ColumnHeader colKundengruppe2;
    private System.Windows.Forms.ColumnHeader colAktBrutto;
    private System.Windows.Forms.ColumnHeader colVkBrutto2;
    private System.Windows.Forms.ColumnHeader colZuschlag;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private System.Windows.Forms.Button btnSwitchNettoBrutto;
    private System.Windows.Forms.TabPage tabLink;
    private System.Windows.Forms.GroupBox grpEinstellungen;
    private System.Windows.Forms.Label lblSortierung;
    private System.Windows.Forms.CheckBox cbRecommend;
    private System.Windows.Forms.CheckBox cbSelected;
    /// <summary>
    /// Accepts 0 to 1000 in whole numbers.
    /// </summary>
    private System.Windows.Forms.NumericUpDown nSort;
    private System.Windows.Forms.Label lblInitialeKonfig;
    private System.Windows.Forms.Label lblFarblichHevor;
    private System.Windows.Forms.TextBox tbArtikelNr;
    private System.Windows.Forms.Label lblArtNr;
    private System.Windows.Forms.TextBox tbArtikelNetto;
    private System.Windows.Forms.TextBox tbArtikelBrutto;
    private System.Windows.Forms.Label lblNurVerknuepfte2;
    private System.Windows.Forms.CheckBox cbDiscount;
    private System.Windows.Forms.Label lblNurVerknuepfte;
    private System.Windows.Forms.CheckBox cbAdditionalCharge;
    private System.Windows.Forms.Label lblReihenfolge;
    private System.Windows.Forms.GroupBox grpAuswahlMenge;
    private System.Windows.Forms.Label lblMinimum;
    /// <summary>
    /// Accepts 1 to 9999 with two decimal places.
    /// </summary>
    private System.Windows.Forms.NumericUpDown mengeMinimum;
    private System.Windows.Forms.Label lblMaximum;
    /// <summary>
    /// Accepts 1 to 999999 with two decimal places, a wider range than the minimum and initial
    /// boxes.
    /// </summary>
    private System.Windows.Forms.NumericUpDown mengeMaximum;
    private System.Windows.Forms.Label lblInitial;
    /// <summary>
    /// Accepts 1 to 9999 with two decimal places, the same range as the minimum box.
    /// </summary>
    private System.Windows.Forms.NumericUpDown mengeInitial;
    private cylatroLabel lblQuantity;
    private System.Windows.Forms.Label lblDefprice;
    private System.Windows.Forms.TextBox tbDefprice;
    private System.Windows.Forms.Label lblAnzahlNichtBeruecksichtigen;
    private System.Windows.Forms.CheckBox cbMultiplier;
    private melveFen.WPF.DialogHeader.DialogHeader DialogHeader;
    private System.Windows.Forms.TableLayoutPanel tlpArtikelVerknuepfen;
    private System.Windows.Forms.TableLayoutPanel priceTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.TableLayoutPanel tlpAllgemein;
    private System.Windows.Forms.TableLayoutPanel priceListViewTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel GroupBoxMengeTableLayoutPanel;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
    private System.Windows.Forms.TableLayoutPanel tpMain;
    private System.Windows.Forms.Button btnReleaseArtikel;
    private System.Windows.Forms.Button btnSelectArtikel;
    private System.Windows.Forms.Label lblStdVkNetto;
    private System.Windows.Forms.Label lblBrutto;
    private System.Windows.Forms.TextBox tbArtikelName;
    private System.Windows.Forms.Label lblBezeichnung;
    private System.Windows.Forms.Panel listviewsPanel;

    /// <summary>
    /// Builds the whole control tree and attaches every event handler, including the Shown handler
    /// that starts loading data. Captions set here are placeholders that InitializeLocalizations
    /// overwrites.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(EditKomponenteView));
        ofDialog = new System.Windows.Forms.OpenFileDialog();
        sfDialog = new System.Windows.Forms.SaveFileDialog();
        gbLinkArtikel = new cylatroGroupBox();
        tlpArtikelVerknuepfen = new System.Windows.Forms.TableLayoutPanel();
        pbArtikelImage = new System.Windows.Forms.PictureBox();
        btnReleaseArtikel = new System.Windows.Forms.Button();
        btnSelectArtikel = new System.Windows.Forms.Button();
        tbArtikelBrutto = new System.Windows.Forms.TextBox();
        tbArtikelNetto = new System.Windows.Forms.TextBox();
        tbArtikelNr = new System.Windows.Forms.TextBox();
        lblStdVkNetto = new System.Windows.Forms.Label();
        lblBrutto = new System.Windows.Forms.Label();
        tbArtikelName = new System.Windows.Forms.TextBox();
        lblArtNr = new System.Windows.Forms.Label();
        lblBezeichnung = new System.Windows.Forms.Label();
        ilPrice = new System.Windows.Forms.ImageList(components);
        DialogFooter = new cylatroDialogFooter();
        tabPrice = new System.Windows.Forms.TabPage();
        priceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        cbPriceFromArtikel = new System.Windows.Forms.CheckBox();
        priceListViewTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        btnSwitchNettoBrutto = new System.Windows.Forms.Button();
        listviewsPanel = new System.Windows.Forms.Panel();
        lvPriceArtikel = new ListViewEx();
        colKundengruppe2 = new System.Windows.Forms.ColumnHeader();
        colAktBrutto = new System.Windows.Forms.ColumnHeader();
        colVkBrutto2 = new System.Windows.Forms.ColumnHeader();
        colZuschlag = new System.Windows.Forms.ColumnHeader();
        columnHeader5 = new System.Windows.Forms.ColumnHeader();
        lvPrice = new ListViewEx();
        colKundengruppe = new System.Windows.Forms.ColumnHeader();
        colVkBrutto = new System.Windows.Forms.ColumnHeader();
        colVkNetto = new System.Windows.Forms.ColumnHeader();
        tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
        cbPlatform = new cylatroComboBox();
        lblPlattform = new System.Windows.Forms.Label();
        lblDefprice = new System.Windows.Forms.Label();
        lblTaxType = new System.Windows.Forms.Label();
        cbTaxType = new cylatroComboBox();
        tbDefprice = new System.Windows.Forms.TextBox();
        tabGeneral = new System.Windows.Forms.TabPage();
        tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        cbNameFromArtikel = new System.Windows.Forms.CheckBox();
        gbNameFromArtikel = new System.Windows.Forms.GroupBox();
        tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        label3 = new System.Windows.Forms.Label();
        cbLang = new cylatroLangSelect();
        btnEditor = new System.Windows.Forms.Button();
        lblBeschreibung = new System.Windows.Forms.Label();
        tbName = new System.Windows.Forms.TextBox();
        tbDesc = new talteNor.MultilineTextBox();
        lblName = new System.Windows.Forms.Label();
        tabControl = new cylatroTabControl();
        tabLink = new System.Windows.Forms.TabPage();
        tlpAllgemein = new System.Windows.Forms.TableLayoutPanel();
        grpEinstellungen = new System.Windows.Forms.GroupBox();
        tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
        cbMultiplier = new System.Windows.Forms.CheckBox();
        lblReihenfolge = new System.Windows.Forms.Label();
        lblAnzahlNichtBeruecksichtigen = new System.Windows.Forms.Label();
        nSort = new System.Windows.Forms.NumericUpDown();
        lblSortierung = new System.Windows.Forms.Label();
        lblNurVerknuepfte = new System.Windows.Forms.Label();
        cbSelected = new System.Windows.Forms.CheckBox();
        cbAdditionalCharge = new System.Windows.Forms.CheckBox();
        lblInitialeKonfig = new System.Windows.Forms.Label();
        lblNurVerknuepfte2 = new System.Windows.Forms.Label();
        cbRecommend = new System.Windows.Forms.CheckBox();
        cbDiscount = new System.Windows.Forms.CheckBox();
        lblFarblichHevor = new System.Windows.Forms.Label();
        grpAuswahlMenge = new System.Windows.Forms.GroupBox();
        GroupBoxMengeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        lblQuantity = new cylatroLabel();
        lblMinimum = new System.Windows.Forms.Label();
        mengeInitial = new System.Windows.Forms.NumericUpDown();
        lblInitial = new System.Windows.Forms.Label();
        mengeMaximum = new System.Windows.Forms.NumericUpDown();
        lblMaximum = new System.Windows.Forms.Label();
        mengeMinimum = new System.Windows.Forms.NumericUpDown();
        tpMain = new System.Windows.Forms.TableLayoutPanel();
        DialogHeader = new melveFen.WPF.DialogHeader.DialogHeader();
        gbLinkArtikel.SuspendLayout();
        tlpArtikelVerknuepfen.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pbArtikelImage).BeginInit();
        tabPrice.SuspendLayout();
        priceTableLayoutPanel.SuspendLayout();
        priceListViewTableLayoutPanel.SuspendLayout();
        listviewsPanel.SuspendLayout();
        tableLayoutPanel4.SuspendLayout();
        tabGeneral.SuspendLayout();
        tableLayoutPanel2.SuspendLayout();
        gbNameFromArtikel.SuspendLayout();
        tableLayoutPanel1.SuspendLayout();
        tabControl.SuspendLayout();
        tabLink.SuspendLayout();
        tlpAllgemein.SuspendLayout();
        grpEinstellungen.SuspendLayout();
        tableLayoutPanel7.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)nSort).BeginInit();
        grpAuswahlMenge.SuspendLayout();
        GroupBoxMengeTableLayoutPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)mengeInitial).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mengeMaximum).BeginInit();
        ((System.ComponentModel.ISupportInitialize)mengeMinimum).BeginInit();
        tpMain.SuspendLayout();
        SuspendLayout();

        // ofDialog
        ofDialog.FileName = "ofDialog";

        // sfDialog
        sfDialog.DefaultExt = "png";
        sfDialog.Filter = "Bilddatei|*.jpg;*.jpeg;*.png";

        // gbLinkArtikel
        gbLinkArtikel.AutoSize = true;
        gbLinkArtikel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        gbLinkArtikel.Controls.Add(tlpArtikelVerknuepfen);
        gbLinkArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        gbLinkArtikel.Location = new System.Drawing.Point(3, 3);
        gbLinkArtikel.Name = "gbLinkArtikel";
        gbLinkArtikel.Size = new Size(718, 226);
        gbLinkArtikel.TabIndex = 25;
        gbLinkArtikel.TabStop = false;
        gbLinkArtikel.Text = "Mit Artikel verknüpfen";

        // tlpArtikelVerknuepfen
        tlpArtikelVerknuepfen.AutoSize = true;
        tlpArtikelVerknuepfen.ColumnCount = 6;
        tlpArtikelVerknuepfen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.42292F));
        tlpArtikelVerknuepfen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpArtikelVerknuepfen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.09974F));
        tlpArtikelVerknuepfen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tlpArtikelVerknuepfen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.09974F));
        tlpArtikelVerknuepfen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.37761F));
        tlpArtikelVerknuepfen.Controls.Add(pbArtikelImage, 0, 0);
        tlpArtikelVerknuepfen.Controls.Add(btnReleaseArtikel, 5, 2);
        tlpArtikelVerknuepfen.Controls.Add(btnSelectArtikel, 5, 1);
        tlpArtikelVerknuepfen.Controls.Add(tbArtikelBrutto, 4, 2);
        tlpArtikelVerknuepfen.Controls.Add(tbArtikelNetto, 2, 2);
        tlpArtikelVerknuepfen.Controls.Add(tbArtikelNr, 2, 0);
        tlpArtikelVerknuepfen.Controls.Add(lblStdVkNetto, 1, 2);
        tlpArtikelVerknuepfen.Controls.Add(lblBrutto, 3, 2);
        tlpArtikelVerknuepfen.Controls.Add(tbArtikelName, 2, 1);
        tlpArtikelVerknuepfen.Controls.Add(lblArtNr, 1, 0);
        tlpArtikelVerknuepfen.Controls.Add(lblBezeichnung, 1, 1);
        tlpArtikelVerknuepfen.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpArtikelVerknuepfen.Location = new System.Drawing.Point(3, 16);
        tlpArtikelVerknuepfen.Name = "tlpArtikelVerknuepfen";
        tlpArtikelVerknuepfen.RowCount = 4;
        tlpArtikelVerknuepfen.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpArtikelVerknuepfen.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpArtikelVerknuepfen.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpArtikelVerknuepfen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpArtikelVerknuepfen.Size = new Size(712, 207);
        tlpArtikelVerknuepfen.TabIndex = 30;

        // pbArtikelImage
        pbArtikelImage.BackColor = System.Drawing.Color.White;
        pbArtikelImage.BackgroundImage = melveFen.Properties.Resources.raster;
        pbArtikelImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        pbArtikelImage.Dock = System.Windows.Forms.DockStyle.Fill;
        pbArtikelImage.Location = new System.Drawing.Point(3, 3);
        pbArtikelImage.Name = "pbArtikelImage";
        tlpArtikelVerknuepfen.SetRowSpan(pbArtikelImage, 4);
        pbArtikelImage.Size = new Size(160, 201);
        pbArtikelImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
        pbArtikelImage.TabIndex = 28;
        pbArtikelImage.TabStop = false;

        // btnReleaseArtikel
        btnReleaseArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        btnReleaseArtikel.Enabled = false;
        btnReleaseArtikel.Location = new System.Drawing.Point(564, 62);
        btnReleaseArtikel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
        btnReleaseArtikel.Name = "btnReleaseArtikel";
        btnReleaseArtikel.Size = new Size(145, 50);
        btnReleaseArtikel.TabIndex = 3;
        btnReleaseArtikel.Text = "&Verknüpfung lösen";
        btnReleaseArtikel.UseVisualStyleBackColor = true;
        btnReleaseArtikel.Click += btnReleaseArtikel_Click;

        // btnSelectArtikel
        btnSelectArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        btnSelectArtikel.Location = new System.Drawing.Point(564, 31);
        btnSelectArtikel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
        btnSelectArtikel.Name = "btnSelectArtikel";
        btnSelectArtikel.Size = new Size(145, 23);
        btnSelectArtikel.TabIndex = 2;
        btnSelectArtikel.Text = "&Artikel auswählen";
        btnSelectArtikel.UseVisualStyleBackColor = true;
        btnSelectArtikel.Click += btnSelectArtikel_Click;

        // tbArtikelBrutto
        tbArtikelBrutto.Dock = System.Windows.Forms.DockStyle.Fill;
        tbArtikelBrutto.Location = new System.Drawing.Point(429, 63);
        tbArtikelBrutto.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
        tbArtikelBrutto.Name = "tbArtikelBrutto";
        tbArtikelBrutto.ReadOnly = true;
        tbArtikelBrutto.Size = new Size(129, 20);
        tbArtikelBrutto.TabIndex = 36;
        tbArtikelBrutto.Resize += tbArtikelBrutto_Resize;

        // tbArtikelNetto
        tbArtikelNetto.Dock = System.Windows.Forms.DockStyle.Fill;
        tbArtikelNetto.Location = new System.Drawing.Point(250, 63);
        tbArtikelNetto.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
        tbArtikelNetto.Name = "tbArtikelNetto";
        tbArtikelNetto.ReadOnly = true;
        tbArtikelNetto.Size = new Size(129, 20);
        tbArtikelNetto.TabIndex = 35;

        // tbArtikelNr
        tlpArtikelVerknuepfen.SetColumnSpan(tbArtikelNr, 3);
        tbArtikelNr.Dock = System.Windows.Forms.DockStyle.Fill;
        tbArtikelNr.Location = new System.Drawing.Point(250, 3);
        tbArtikelNr.Name = "tbArtikelNr";
        tbArtikelNr.ReadOnly = true;
        tbArtikelNr.Size = new Size(308, 20);
        tbArtikelNr.TabIndex = 31;

        // lblStdVkNetto
        lblStdVkNetto.AutoSize = true;
        lblStdVkNetto.Dock = System.Windows.Forms.DockStyle.Top;
        lblStdVkNetto.Location = new System.Drawing.Point(169, 65);
        lblStdVkNetto.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
        lblStdVkNetto.Name = "lblStdVkNetto";
        lblStdVkNetto.Size = new Size(75, 13);
        lblStdVkNetto.TabIndex = 34;
        lblStdVkNetto.Text = "Std. VK Netto:";
        lblStdVkNetto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // lblBrutto
        lblBrutto.AutoSize = true;
        lblBrutto.Dock = System.Windows.Forms.DockStyle.Top;
        lblBrutto.Location = new System.Drawing.Point(385, 65);
        lblBrutto.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
        lblBrutto.Name = "lblBrutto";
        lblBrutto.Size = new Size(38, 13);
        lblBrutto.TabIndex = 39;
        lblBrutto.Text = "Brutto:";
        lblBrutto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // tbArtikelName
        tlpArtikelVerknuepfen.SetColumnSpan(tbArtikelName, 3);
        tbArtikelName.Dock = System.Windows.Forms.DockStyle.Fill;
        tbArtikelName.Location = new System.Drawing.Point(250, 32);
        tbArtikelName.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
        tbArtikelName.Name = "tbArtikelName";
        tbArtikelName.ReadOnly = true;
        tbArtikelName.Size = new Size(308, 20);
        tbArtikelName.TabIndex = 33;

        // lblArtNr
        lblArtNr.AutoSize = true;
        lblArtNr.Dock = System.Windows.Forms.DockStyle.Fill;
        lblArtNr.Location = new System.Drawing.Point(169, 0);
        lblArtNr.Name = "lblArtNr";
        lblArtNr.Size = new Size(75, 26);
        lblArtNr.TabIndex = 30;
        lblArtNr.Text = "Art.Nr.:";
        lblArtNr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // lblBezeichnung
        lblBezeichnung.AutoSize = true;
        lblBezeichnung.Dock = System.Windows.Forms.DockStyle.Fill;
        lblBezeichnung.Location = new System.Drawing.Point(169, 26);
        lblBezeichnung.Name = "lblBezeichnung";
        lblBezeichnung.Size = new Size(75, 31);
        lblBezeichnung.TabIndex = 32;
        lblBezeichnung.Text = "Bezeichnung:";
        lblBezeichnung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // ilPrice
        ilPrice.TransparentColor = System.Drawing.Color.Transparent;

        // DialogFooter
        DialogFooter.BackColor = System.Drawing.SystemColors.Control;
        DialogFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
        DialogFooter.Location = new System.Drawing.Point(4, 706);
        DialogFooter.Margin = new System.Windows.Forms.Padding(4);
        DialogFooter.Name = "DialogFooter";
        DialogFooter.Size = new Size(730, 36);
        DialogFooter.TabIndex = 24;
        DialogFooter.Text = "DialogFooter";
        DialogFooter.ClickedOK += DialogFooter_ClickedOK;
        DialogFooter.ClickedCancel += DialogFooter_ClickedCancel;

        // tabPrice
        tabPrice.BackColor = System.Drawing.Color.Transparent;
        tabPrice.Controls.Add(priceTableLayoutPanel);
        tabPrice.ImageIndex = 2;
        tabPrice.Location = new System.Drawing.Point(4, 24);
        tabPrice.Name = "tabPrice";
        tabPrice.Padding = new System.Windows.Forms.Padding(3);
        tabPrice.Size = new Size(730, 623);
        tabPrice.TabIndex = 0;
        tabPrice.Text = "Preisliste";

        // priceTableLayoutPanel
        priceTableLayoutPanel.ColumnCount = 1;
        priceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        priceTableLayoutPanel.Controls.Add(cbPriceFromArtikel, 0, 0);
        priceTableLayoutPanel.Controls.Add(priceListViewTableLayoutPanel, 0, 1);
        priceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        priceTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
        priceTableLayoutPanel.Name = "priceTableLayoutPanel";
        priceTableLayoutPanel.RowCount = 2;
        priceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        priceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        priceTableLayoutPanel.Size = new Size(724, 617);
        priceTableLayoutPanel.TabIndex = 27;

        // cbPriceFromArtikel
        cbPriceFromArtikel.AutoSize = true;
        cbPriceFromArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        cbPriceFromArtikel.Location = new System.Drawing.Point(6, 9);
        cbPriceFromArtikel.Margin = new System.Windows.Forms.Padding(6, 9, 6, 6);
        cbPriceFromArtikel.Name = "cbPriceFromArtikel";
        cbPriceFromArtikel.Size = new Size(712, 17);
        cbPriceFromArtikel.TabIndex = 20;
        cbPriceFromArtikel.Text = "Preise vom Artikel beziehen";
        cbPriceFromArtikel.UseVisualStyleBackColor = true;
        cbPriceFromArtikel.CheckedChanged += cbPriceFromArtikel_CheckedChanged;

        // priceListViewTableLayoutPanel
        priceListViewTableLayoutPanel.ColumnCount = 1;
        priceListViewTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        priceListViewTableLayoutPanel.Controls.Add(btnSwitchNettoBrutto, 0, 2);
        priceListViewTableLayoutPanel.Controls.Add(listviewsPanel, 0, 1);
        priceListViewTableLayoutPanel.Controls.Add(tableLayoutPanel4, 0, 0);
        priceListViewTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        priceListViewTableLayoutPanel.Location = new System.Drawing.Point(2, 34);
        priceListViewTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
        priceListViewTableLayoutPanel.Name = "priceListViewTableLayoutPanel";
        priceListViewTableLayoutPanel.RowCount = 3;
        priceListViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        priceListViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        priceListViewTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        priceListViewTableLayoutPanel.Size = new Size(720, 581);
        priceListViewTableLayoutPanel.TabIndex = 33;

        // btnSwitchNettoBrutto
        btnSwitchNettoBrutto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        btnSwitchNettoBrutto.AutoSize = true;
        btnSwitchNettoBrutto.Location = new System.Drawing.Point(642, 555);
        btnSwitchNettoBrutto.Name = "btnSwitchNettoBrutto";
        btnSwitchNettoBrutto.Size = new Size(75, 23);
        btnSwitchNettoBrutto.TabIndex = 32;
        btnSwitchNettoBrutto.Text = "Preise Netto";
        btnSwitchNettoBrutto.UseVisualStyleBackColor = true;
        btnSwitchNettoBrutto.Click += btnSwitchNettoBrutto_Click;

        // listviewsPanel
        listviewsPanel.Controls.Add(lvPriceArtikel);
        listviewsPanel.Controls.Add(lvPrice);
        listviewsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        listviewsPanel.Location = new System.Drawing.Point(2, 33);
        listviewsPanel.Margin = new System.Windows.Forms.Padding(2);
        listviewsPanel.Name = "listviewsPanel";
        listviewsPanel.Size = new Size(716, 517);
        listviewsPanel.TabIndex = 21;

        // lvPriceArtikel
        lvPriceArtikel.AllowColumnReorder = true;
        lvPriceArtikel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colKundengruppe2, colAktBrutto, colVkBrutto2, colZuschlag, columnHeader5 });
        lvPriceArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        lvPriceArtikel.DoubleClickActivation = true;
        lvPriceArtikel.FullRowSelect = true;
        lvPriceArtikel.HideSelection = false;
        lvPriceArtikel.Location = new System.Drawing.Point(0, 0);
        lvPriceArtikel.MultiSelect = false;
        lvPriceArtikel.Name = "lvPriceArtikel";
        lvPriceArtikel.Size = new Size(716, 517);
        lvPriceArtikel.SmallImageList = ilPrice;
        lvPriceArtikel.TabIndex = 31;
        lvPriceArtikel.UseCompatibleStateImageBehavior = false;
        lvPriceArtikel.View = System.Windows.Forms.View.Details;
        lvPriceArtikel.Visible = false;
        lvPriceArtikel.SubItemClicked += lvPriceArtikel_SubItemClicked;
        lvPriceArtikel.SubItemEndEditing += lvPriceArtikel_SubItemEndEditing;

        // colKundengruppe2
        colKundengruppe2.Text = "Kundengruppe";
        colKundengruppe2.Width = 143;

        // colAktBrutto
        colAktBrutto.Text = "Akt. Brutto";
        colAktBrutto.Width = 130;

        // colVkBrutto2
        colVkBrutto2.Text = "VK-Brutto";
        colVkBrutto2.Width = 130;

        // colZuschlag
        colZuschlag.Text = "Zuschlag / Rabatt (Brutto)";
        colZuschlag.Width = 140;

        // columnHeader5
        columnHeader5.Text = "";
        columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        columnHeader5.Width = 69;

        // lvPrice
        lvPrice.AllowColumnReorder = true;
        lvPrice.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { colKundengruppe, colVkBrutto, colVkNetto });
        lvPrice.Dock = System.Windows.Forms.DockStyle.Fill;
        lvPrice.DoubleClickActivation = true;
        lvPrice.FullRowSelect = true;
        lvPrice.HideSelection = false;
        lvPrice.Location = new System.Drawing.Point(0, 0);
        lvPrice.MultiSelect = false;
        lvPrice.Name = "lvPrice";
        lvPrice.Size = new Size(716, 517);
        lvPrice.SmallImageList = ilPrice;
        lvPrice.TabIndex = 23;
        lvPrice.UseCompatibleStateImageBehavior = false;
        lvPrice.View = System.Windows.Forms.View.Details;
        lvPrice.SubItemClicked += lvPrice_SubItemClicked;
        lvPrice.SubItemEndEditing += lvPrice_SubItemEndEditing;

        // colKundengruppe
        colKundengruppe.Text = "Kundengruppe";
        colKundengruppe.Width = 232;

        // colVkBrutto
        colVkBrutto.Text = "VK-Brutto";
        colVkBrutto.Width = 190;

        // colVkNetto
        colVkNetto.Text = "VK-Netto";
        colVkNetto.Width = 190;

        // tableLayoutPanel4
        tableLayoutPanel4.ColumnCount = 9;
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel4.Controls.Add(cbPlatform, 8, 1);
        tableLayoutPanel4.Controls.Add(lblPlattform, 7, 0);
        tableLayoutPanel4.Controls.Add(lblDefprice, 1, 0);
        tableLayoutPanel4.Controls.Add(lblTaxType, 4, 0);
        tableLayoutPanel4.Controls.Add(cbTaxType, 5, 1);
        tableLayoutPanel4.Controls.Add(tbDefprice, 2, 0);
        tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
        tableLayoutPanel4.Name = "tableLayoutPanel4";
        tableLayoutPanel4.RowCount = 3;
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
        tableLayoutPanel4.Size = new Size(714, 25);
        tableLayoutPanel4.TabIndex = 28;

        // cbPlatform
        cbPlatform.Dock = System.Windows.Forms.DockStyle.Fill;
        cbPlatform.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        cbPlatform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbPlatform.FormattingEnabled = true;
        cbPlatform.ItemHeight = 19;
        cbPlatform.Location = new System.Drawing.Point(558, 0);
        cbPlatform.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        cbPlatform.Name = "cbPlatform";
        cbPlatform.Size = new Size(153, 25);
        cbPlatform.TabIndex = 22;
        cbPlatform.SelectedIndexChanged += cbPlatform_SelectedIndexChanged;

        // lblPlattform
        lblPlattform.AutoSize = true;
        lblPlattform.Dock = System.Windows.Forms.DockStyle.Fill;
        lblPlattform.Location = new System.Drawing.Point(501, 0);
        lblPlattform.Name = "lblPlattform";
        tableLayoutPanel4.SetRowSpan(lblPlattform, 3);
        lblPlattform.Size = new Size(51, 26);
        lblPlattform.TabIndex = 30;
        lblPlattform.Text = "Plattform:";
        lblPlattform.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // lblDefprice
        lblDefprice.AutoSize = true;
        lblDefprice.Dock = System.Windows.Forms.DockStyle.Fill;
        lblDefprice.Location = new System.Drawing.Point(43, 0);
        lblDefprice.Name = "lblDefprice";
        tableLayoutPanel4.SetRowSpan(lblDefprice, 3);
        lblDefprice.Size = new Size(70, 26);
        lblDefprice.TabIndex = 33;
        lblDefprice.Text = "Preis (Brutto):";
        lblDefprice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // lblTaxType
        lblTaxType.AutoSize = true;
        lblTaxType.Dock = System.Windows.Forms.DockStyle.Fill;
        lblTaxType.Location = new System.Drawing.Point(257, 0);
        lblTaxType.Name = "lblTaxType";
        tableLayoutPanel4.SetRowSpan(lblTaxType, 3);
        lblTaxType.Size = new Size(71, 26);
        lblTaxType.TabIndex = 29;
        lblTaxType.Text = "Steuerklasse:";
        lblTaxType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // cbTaxType
        cbTaxType.Dock = System.Windows.Forms.DockStyle.Fill;
        cbTaxType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
        cbTaxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbTaxType.FormattingEnabled = true;
        cbTaxType.ItemHeight = 19;
        cbTaxType.Location = new System.Drawing.Point(334, 0);
        cbTaxType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        cbTaxType.Name = "cbTaxType";
        cbTaxType.Size = new Size(120, 25);
        cbTaxType.TabIndex = 21;
        cbTaxType.SelectedIndexChanged += cbTaxType_SelectedIndexChanged;

        // tbDefprice
        tbDefprice.Dock = System.Windows.Forms.DockStyle.Fill;
        tbDefprice.Location = new System.Drawing.Point(119, 3);
        tbDefprice.Name = "tbDefprice";
        tableLayoutPanel4.SetRowSpan(tbDefprice, 3);
        tbDefprice.Size = new Size(91, 20);
        tbDefprice.TabIndex = 34;

        // tabGeneral
        tabGeneral.BackColor = System.Drawing.Color.Transparent;
        tabGeneral.Controls.Add(tableLayoutPanel2);
        tabGeneral.ImageIndex = 1;
        tabGeneral.Location = new System.Drawing.Point(4, 24);
        tabGeneral.Name = "tabGeneral";
        tabGeneral.Size = new Size(730, 623);
        tabGeneral.TabIndex = 1;
        tabGeneral.Text = "Beschreibung";

        // tableLayoutPanel2
        tableLayoutPanel2.ColumnCount = 1;
        tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel2.Controls.Add(cbNameFromArtikel, 0, 0);
        tableLayoutPanel2.Controls.Add(gbNameFromArtikel, 0, 1);
        tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
        tableLayoutPanel2.Name = "tableLayoutPanel2";
        tableLayoutPanel2.RowCount = 2;
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel2.Size = new Size(730, 623);
        tableLayoutPanel2.TabIndex = 15;

        // cbNameFromArtikel
        cbNameFromArtikel.AutoSize = true;
        cbNameFromArtikel.Location = new System.Drawing.Point(6, 9);
        cbNameFromArtikel.Margin = new System.Windows.Forms.Padding(6, 9, 6, 6);
        cbNameFromArtikel.Name = "cbNameFromArtikel";
        cbNameFromArtikel.Size = new Size(244, 17);
        cbNameFromArtikel.TabIndex = 13;
        cbNameFromArtikel.Text = "Name und Beschreibung vom Artikel beziehen";
        cbNameFromArtikel.UseVisualStyleBackColor = false;
        cbNameFromArtikel.CheckedChanged += cbNameFromArtikel_CheckedChanged;

        // gbNameFromArtikel
        gbNameFromArtikel.Controls.Add(tableLayoutPanel1);
        gbNameFromArtikel.Dock = System.Windows.Forms.DockStyle.Fill;
        gbNameFromArtikel.Location = new System.Drawing.Point(3, 35);
        gbNameFromArtikel.Name = "gbNameFromArtikel";
        gbNameFromArtikel.Size = new Size(724, 585);
        gbNameFromArtikel.TabIndex = 14;
        gbNameFromArtikel.TabStop = false;

        // tableLayoutPanel1
        tableLayoutPanel1.ColumnCount = 3;
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.Controls.Add(label3, 0, 1);
        tableLayoutPanel1.Controls.Add(cbLang, 1, 1);
        tableLayoutPanel1.Controls.Add(btnEditor, 0, 5);
        tableLayoutPanel1.Controls.Add(lblBeschreibung, 0, 3);
        tableLayoutPanel1.Controls.Add(tbName, 1, 2);
        tableLayoutPanel1.Controls.Add(tbDesc, 1, 3);
        tableLayoutPanel1.Controls.Add(lblName, 0, 2);
        tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel1.Name = "tableLayoutPanel1";
        tableLayoutPanel1.RowCount = 6;
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tableLayoutPanel1.Size = new Size(718, 566);
        tableLayoutPanel1.TabIndex = 15;

        // label3
        label3.AutoSize = true;
        label3.Dock = System.Windows.Forms.DockStyle.Fill;
        label3.Location = new System.Drawing.Point(3, 0);
        label3.Name = "label3";
        label3.Size = new Size(75, 29);
        label3.TabIndex = 3;
        label3.Text = "Sprache:";
        label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // cbLang
        cbLang.AutoInitialize = false;
        cbLang.AutoSelectDefault = false;
        cbLang.CheckBoxes = false;
        cbLang.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
        cbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cbLang.FormattingEnabled = true;
        cbLang.ItemHeight = 17;
        cbLang.Location = new System.Drawing.Point(84, 3);
        cbLang.Name = "cbLang";
        cbLang.SelectBackColor = System.Drawing.Color.LightGray;
        cbLang.SelectForeColor = System.Drawing.Color.Black;
        cbLang.Size = new Size(237, 23);
        cbLang.TabIndex = 14;
        cbLang.LanguageChanged += cbLang_LanguageChanged;

        // btnEditor
        btnEditor.BackgroundImage = (System.Drawing.Image)resources.GetObject("btnEditor.BackgroundImage");
        btnEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        btnEditor.Dock = System.Windows.Forms.DockStyle.Right;
        btnEditor.Location = new System.Drawing.Point(52, 539);
        btnEditor.Name = "btnEditor";
        btnEditor.Size = new Size(26, 24);
        btnEditor.TabIndex = 17;
        btnEditor.UseVisualStyleBackColor = true;
        btnEditor.Click += btnEditor_Click;

        // lblBeschreibung
        lblBeschreibung.AutoSize = true;
        lblBeschreibung.Dock = System.Windows.Forms.DockStyle.Fill;
        lblBeschreibung.Location = new System.Drawing.Point(3, 55);
        lblBeschreibung.Name = "lblBeschreibung";
        lblBeschreibung.Size = new Size(75, 13);
        lblBeschreibung.TabIndex = 6;
        lblBeschreibung.Text = "Beschreibung:";
        lblBeschreibung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // tbName
        tableLayoutPanel1.SetColumnSpan(tbName, 2);
        tbName.Dock = System.Windows.Forms.DockStyle.Fill;
        tbName.Location = new System.Drawing.Point(84, 32);
        tbName.Name = "tbName";
        tbName.Size = new Size(631, 20);
        tbName.TabIndex = 15;

        // tbDesc
        tbDesc.BackColor = System.Drawing.SystemColors.Window;
        tableLayoutPanel1.SetColumnSpan(tbDesc, 2);
        tbDesc.Dock = System.Windows.Forms.DockStyle.Fill;
        tbDesc.Location = new System.Drawing.Point(84, 58);
        tbDesc.MaxLength = 65536;
        tbDesc.Multiline = true;
        tbDesc.Name = "tbDesc";
        tableLayoutPanel1.SetRowSpan(tbDesc, 3);
        tbDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        tbDesc.Size = new Size(631, 505);
        tbDesc.TabIndex = 16;

        // lblName
        lblName.AutoSize = true;
        lblName.Dock = System.Windows.Forms.DockStyle.Fill;
        lblName.Location = new System.Drawing.Point(3, 29);
        lblName.Name = "lblName";
        lblName.Size = new Size(75, 26);
        lblName.TabIndex = 0;
        lblName.Text = "Name:";
        lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // tabControl
        tabControl.Controls.Add(tabLink);
        tabControl.Controls.Add(tabGeneral);
        tabControl.Controls.Add(tabPrice);
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.ItemSize = new Size(45, 20);
        tabControl.Location = new System.Drawing.Point(0, 51);
        tabControl.Margin = new System.Windows.Forms.Padding(0);
        tabControl.Name = "tabControl";
        tabControl.SelectedIndex = 0;
        tabControl.Size = new Size(738, 651);
        tabControl.TabIndex = 1;

        // tabLink
        tabLink.BackColor = System.Drawing.Color.Transparent;
        tabLink.Controls.Add(tlpAllgemein);
        tabLink.ImageIndex = 0;
        tabLink.Location = new System.Drawing.Point(4, 24);
        tabLink.Name = "tabLink";
        tabLink.Padding = new System.Windows.Forms.Padding(3);
        tabLink.Size = new Size(730, 623);
        tabLink.TabIndex = 3;
        tabLink.Text = "Allgemein";

        // tlpAllgemein
        tlpAllgemein.AutoSize = true;
        tlpAllgemein.ColumnCount = 1;
        tlpAllgemein.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tlpAllgemein.Controls.Add(grpEinstellungen, 0, 2);
        tlpAllgemein.Controls.Add(gbLinkArtikel, 0, 0);
        tlpAllgemein.Controls.Add(grpAuswahlMenge, 0, 1);
        tlpAllgemein.Dock = System.Windows.Forms.DockStyle.Fill;
        tlpAllgemein.Location = new System.Drawing.Point(3, 3);
        tlpAllgemein.Name = "tlpAllgemein";
        tlpAllgemein.RowCount = 3;
        tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.8738F));
        tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tlpAllgemein.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.1262F));
        tlpAllgemein.Size = new Size(724, 617);
        tlpAllgemein.TabIndex = 29;

        // grpEinstellungen
        grpEinstellungen.AutoSize = true;
        grpEinstellungen.Controls.Add(tableLayoutPanel7);
        grpEinstellungen.Dock = System.Windows.Forms.DockStyle.Fill;
        grpEinstellungen.Location = new System.Drawing.Point(3, 296);
        grpEinstellungen.Name = "grpEinstellungen";
        grpEinstellungen.Size = new Size(718, 318);
        grpEinstellungen.TabIndex = 27;
        grpEinstellungen.TabStop = false;
        grpEinstellungen.Text = "Einstellungen";

        // tableLayoutPanel7
        tableLayoutPanel7.AutoSize = true;
        tableLayoutPanel7.ColumnCount = 4;
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.31285F));
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.31286F));
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.37429F));
        tableLayoutPanel7.Controls.Add(cbMultiplier, 0, 0);
        tableLayoutPanel7.Controls.Add(lblReihenfolge, 2, 1);
        tableLayoutPanel7.Controls.Add(lblAnzahlNichtBeruecksichtigen, 0, 1);
        tableLayoutPanel7.Controls.Add(nSort, 3, 0);
        tableLayoutPanel7.Controls.Add(lblSortierung, 2, 0);
        tableLayoutPanel7.Controls.Add(lblNurVerknuepfte, 1, 3);
        tableLayoutPanel7.Controls.Add(cbSelected, 0, 2);
        tableLayoutPanel7.Controls.Add(cbAdditionalCharge, 1, 2);
        tableLayoutPanel7.Controls.Add(lblInitialeKonfig, 0, 3);
        tableLayoutPanel7.Controls.Add(lblNurVerknuepfte2, 1, 1);
        tableLayoutPanel7.Controls.Add(cbRecommend, 0, 4);
        tableLayoutPanel7.Controls.Add(cbDiscount, 1, 0);
        tableLayoutPanel7.Controls.Add(lblFarblichHevor, 0, 5);
        tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
        tableLayoutPanel7.Location = new System.Drawing.Point(3, 16);
        tableLayoutPanel7.Name = "tableLayoutPanel7";
        tableLayoutPanel7.RowCount = 6;
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.31799F));
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.7364F));
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.7364F));
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.7364F));
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.7364F));
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.7364F));
        tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        tableLayoutPanel7.Size = new Size(712, 299);
        tableLayoutPanel7.TabIndex = 38;

        // cbMultiplier
        cbMultiplier.AutoSize = true;
        cbMultiplier.Dock = System.Windows.Forms.DockStyle.Bottom;
        cbMultiplier.Location = new System.Drawing.Point(3, 28);
        cbMultiplier.Name = "cbMultiplier";
        cbMultiplier.Size = new Size(270, 17);
        cbMultiplier.TabIndex = 36;
        cbMultiplier.Text = "&Vom Artikelmultiplikator lösen";
        cbMultiplier.UseVisualStyleBackColor = true;

        // lblReihenfolge
        lblReihenfolge.AutoSize = true;
        tableLayoutPanel7.SetColumnSpan(lblReihenfolge, 2);
        lblReihenfolge.Dock = System.Windows.Forms.DockStyle.Fill;
        lblReihenfolge.ForeColor = System.Drawing.SystemColors.ControlDark;
        lblReihenfolge.Location = new System.Drawing.Point(552, 48);
        lblReihenfolge.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
        lblReihenfolge.Name = "lblReihenfolge";
        lblReihenfolge.Size = new Size(157, 50);
        lblReihenfolge.TabIndex = 35;
        lblReihenfolge.Text = "Bestimmt Reihenfolge der Komponenten";

        // lblAnzahlNichtBeruecksichtigen
        lblAnzahlNichtBeruecksichtigen.AutoSize = true;
        lblAnzahlNichtBeruecksichtigen.Dock = System.Windows.Forms.DockStyle.Fill;
        lblAnzahlNichtBeruecksichtigen.ForeColor = System.Drawing.SystemColors.ControlDark;
        lblAnzahlNichtBeruecksichtigen.Location = new System.Drawing.Point(3, 48);
        lblAnzahlNichtBeruecksichtigen.Name = "lblAnzahlNichtBeruecksichtigen";
        lblAnzahlNichtBeruecksichtigen.Size = new Size(270, 50);
        lblAnzahlNichtBeruecksichtigen.TabIndex = 37;
        lblAnzahlNichtBeruecksichtigen.Text = "Artikelanzahl der Konfiguration nicht berücksichtigen";

        // nSort
        nSort.AutoSize = true;
        nSort.Dock = System.Windows.Forms.DockStyle.Bottom;
        nSort.Location = new System.Drawing.Point(613, 28);
        nSort.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
        nSort.Maximum = 1000;
        nSort.MaximumSize = new Size(83, 0);
        nSort.MinimumSize = new Size(45, 0);
        nSort.Name = "nSort";
        nSort.Size = new Size(83, 20);
        nSort.TabIndex = 11;

        // lblSortierung
        lblSortierung.AutoSize = true;
        lblSortierung.Dock = System.Windows.Forms.DockStyle.Bottom;
        lblSortierung.Location = new System.Drawing.Point(552, 30);
        lblSortierung.Margin = new System.Windows.Forms.Padding(0);
        lblSortierung.Name = "lblSortierung";
        lblSortierung.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
        lblSortierung.Size = new Size(58, 18);
        lblSortierung.TabIndex = 22;
        lblSortierung.Text = "Sortierung:";
        lblSortierung.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // lblNurVerknuepfte
        lblNurVerknuepfte.AutoSize = true;
        lblNurVerknuepfte.BackColor = System.Drawing.Color.Transparent;
        lblNurVerknuepfte.Dock = System.Windows.Forms.DockStyle.Fill;
        lblNurVerknuepfte.ForeColor = System.Drawing.SystemColors.ControlDark;
        lblNurVerknuepfte.Location = new System.Drawing.Point(279, 148);
        lblNurVerknuepfte.Name = "lblNurVerknuepfte";
        lblNurVerknuepfte.Size = new Size(270, 50);
        lblNurVerknuepfte.TabIndex = 34;
        lblNurVerknuepfte.Text = "Nur bei verknüpften Artikeln";

        // cbSelected
        cbSelected.AutoSize = true;
        cbSelected.Dock = System.Windows.Forms.DockStyle.Bottom;
        cbSelected.Location = new System.Drawing.Point(3, 128);
        cbSelected.Name = "cbSelected";
        cbSelected.Size = new Size(270, 17);
        cbSelected.TabIndex = 7;
        cbSelected.Text = "&Komponente vorauswählen";
        cbSelected.UseVisualStyleBackColor = true;

        // cbAdditionalCharge
        cbAdditionalCharge.AutoSize = true;
        cbAdditionalCharge.BackColor = System.Drawing.Color.Transparent;
        cbAdditionalCharge.Dock = System.Windows.Forms.DockStyle.Bottom;
        cbAdditionalCharge.Location = new System.Drawing.Point(279, 128);
        cbAdditionalCharge.Name = "cbAdditionalCharge";
        cbAdditionalCharge.Size = new Size(270, 17);
        cbAdditionalCharge.TabIndex = 10;
        cbAdditionalCharge.Text = "Zuschläge anzeigen";
        cbAdditionalCharge.UseVisualStyleBackColor = false;

        // lblInitialeKonfig
        lblInitialeKonfig.AutoSize = true;
        lblInitialeKonfig.Dock = System.Windows.Forms.DockStyle.Fill;
        lblInitialeKonfig.ForeColor = System.Drawing.SystemColors.ControlDark;
        lblInitialeKonfig.Location = new System.Drawing.Point(3, 148);
        lblInitialeKonfig.Name = "lblInitialeKonfig";
        lblInitialeKonfig.Size = new Size(270, 50);
        lblInitialeKonfig.TabIndex = 26;
        lblInitialeKonfig.Text = "Dient der initialen Konfiguration";

        // lblNurVerknuepfte2
        lblNurVerknuepfte2.AutoSize = true;
        lblNurVerknuepfte2.BackColor = System.Drawing.Color.Transparent;
        lblNurVerknuepfte2.Dock = System.Windows.Forms.DockStyle.Fill;
        lblNurVerknuepfte2.ForeColor = System.Drawing.SystemColors.ControlDark;
        lblNurVerknuepfte2.Location = new System.Drawing.Point(279, 48);
        lblNurVerknuepfte2.Name = "lblNurVerknuepfte2";
        lblNurVerknuepfte2.Size = new Size(270, 50);
        lblNurVerknuepfte2.TabIndex = 29;
        lblNurVerknuepfte2.Text = "Nur bei verknüpften Artikeln";

        // cbRecommend
        cbRecommend.AutoSize = true;
        cbRecommend.Dock = System.Windows.Forms.DockStyle.Bottom;
        cbRecommend.Location = new System.Drawing.Point(3, 228);
        cbRecommend.Name = "cbRecommend";
        cbRecommend.Size = new Size(270, 17);
        cbRecommend.TabIndex = 8;
        cbRecommend.Text = "Komponente &empfehlen";
        cbRecommend.UseVisualStyleBackColor = true;

        // cbDiscount
        cbDiscount.AutoSize = true;
        cbDiscount.BackColor = System.Drawing.Color.Transparent;
        cbDiscount.Dock = System.Windows.Forms.DockStyle.Bottom;
        cbDiscount.Location = new System.Drawing.Point(279, 28);
        cbDiscount.Name = "cbDiscount";
        cbDiscount.Size = new Size(270, 17);
        cbDiscount.TabIndex = 9;
        cbDiscount.Text = "Rabatte anzeigen";
        cbDiscount.UseVisualStyleBackColor = false;

        // lblFarblichHevor
        lblFarblichHevor.AutoSize = true;
        lblFarblichHevor.Dock = System.Windows.Forms.DockStyle.Fill;
        lblFarblichHevor.ForeColor = System.Drawing.SystemColors.ControlDark;
        lblFarblichHevor.Location = new System.Drawing.Point(3, 248);
        lblFarblichHevor.Name = "lblFarblichHevor";
        lblFarblichHevor.Size = new Size(270, 51);
        lblFarblichHevor.TabIndex = 27;
        lblFarblichHevor.Text = "Farblich hervorgehoben";

        // grpAuswahlMenge
        grpAuswahlMenge.AutoSize = true;
        grpAuswahlMenge.Controls.Add(GroupBoxMengeTableLayoutPanel);
        grpAuswahlMenge.Dock = System.Windows.Forms.DockStyle.Fill;
        grpAuswahlMenge.Location = new System.Drawing.Point(3, 235);
        grpAuswahlMenge.Name = "grpAuswahlMenge";
        grpAuswahlMenge.Size = new Size(718, 55);
        grpAuswahlMenge.TabIndex = 28;
        grpAuswahlMenge.TabStop = false;
        grpAuswahlMenge.Text = "Auswahl (Menge)";

        // lblQuantity
        lblQuantity.AutoSize = true;
        lblQuantity.BorderColor = System.Drawing.Color.FromArgb(224, 188, 0);
        lblQuantity.BorderWidth = 1;
        lblQuantity.Dock = System.Windows.Forms.DockStyle.Bottom;
        lblQuantity.ForeColor = System.Drawing.Color.FromArgb(101, 70, 12);
        lblQuantity.FromColor = System.Drawing.Color.FromArgb(255, 230, 0);
        lblQuantity.Location = new System.Drawing.Point(3, 0);
        lblQuantity.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
        lblQuantity.Name = "lblQuantity";
        lblQuantity.OrangeBox = true;
        lblQuantity.Size = new Size(706, 13);
        lblQuantity.TabIndex = 39;
        lblQuantity.Text = "x";
        lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        lblQuantity.ToColor = System.Drawing.Color.FromArgb(255, 208, 0);

        // lblMinimum
        lblMinimum.AutoSize = true;
        lblMinimum.Dock = System.Windows.Forms.DockStyle.Bottom;
        lblMinimum.Location = new System.Drawing.Point(3, 18);
        lblMinimum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
        lblMinimum.Name = "lblMinimum";
        lblMinimum.Size = new Size(70, 13);
        lblMinimum.TabIndex = 39;
        lblMinimum.Text = "Minimum:";
        lblMinimum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // mengeInitial
        mengeInitial.DecimalPlaces = 2;
        mengeInitial.Dock = System.Windows.Forms.DockStyle.Left;
        mengeInitial.AutoSize = true;
        mengeInitial.Location = new System.Drawing.Point(551, 16);
        mengeInitial.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        mengeInitial.Maximum = 9999;
        mengeInitial.Minimum = 1;
        mengeInitial.MinimumSize = new Size(45, 0);
        mengeInitial.MaximumSize = new Size(125, 0);
        mengeInitial.Name = "mengeInitial";
        mengeInitial.Size = new Size(69, 20);
        mengeInitial.TabIndex = 6;
        mengeInitial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        mengeInitial.Value = 1;
        mengeInitial.ValueChanged += fInitial_ValueChanged;

        // lblInitial
        lblInitial.AutoSize = true;
        lblInitial.Dock = System.Windows.Forms.DockStyle.Bottom;
        lblInitial.Location = new System.Drawing.Point(475, 18);
        lblInitial.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
        lblInitial.Name = "lblInitial";
        lblInitial.Size = new Size(70, 13);
        lblInitial.TabIndex = 22;
        lblInitial.Text = "Initial:";
        lblInitial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // mengeMaximum
        mengeMaximum.DecimalPlaces = 2;
        mengeMaximum.Dock = System.Windows.Forms.DockStyle.Left;
        mengeMaximum.AutoSize = true;
        mengeMaximum.Location = new System.Drawing.Point(315, 16);
        mengeMaximum.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        mengeMaximum.Maximum = 999999;
        mengeMaximum.Minimum = 1;
        mengeMaximum.MinimumSize = new Size(45, 0);
        mengeMaximum.MaximumSize = new Size(125, 0);
        mengeMaximum.Name = "mengeMaximum";
        mengeMaximum.Size = new Size(69, 20);
        mengeMaximum.TabIndex = 5;
        mengeMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        mengeMaximum.Value = 1;
        mengeMaximum.ValueChanged += fMax_ValueChanged;

        // lblMaximum
        lblMaximum.BackColor = System.Drawing.Color.Transparent;
        lblMaximum.AutoSize = true;
        lblMaximum.Dock = System.Windows.Forms.DockStyle.Bottom;
        lblMaximum.Location = new System.Drawing.Point(239, 18);
        lblMaximum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
        lblMaximum.Name = "lblMaximum";
        lblMaximum.Size = new Size(70, 13);
        lblMaximum.TabIndex = 36;
        lblMaximum.Text = "Maximum:";
        lblMaximum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // mengeMinimum
        mengeMinimum.DecimalPlaces = 2;
        mengeMinimum.Dock = System.Windows.Forms.DockStyle.Left;
        mengeMinimum.AutoSize = true;
        mengeMinimum.Location = new System.Drawing.Point(76, 16);
        mengeMinimum.Margin = new System.Windows.Forms.Padding(0);
        mengeMinimum.Maximum = 9999;
        mengeMinimum.Minimum = 1;
        mengeMinimum.MinimumSize = new Size(45, 0);
        mengeMinimum.MaximumSize = new Size(125, 0);
        mengeMinimum.Name = "mengeMinimum";
        mengeMinimum.Size = new Size(69, 20);
        mengeMinimum.TabIndex = 4;
        mengeMinimum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        mengeMinimum.Value = 1;
        mengeMinimum.ValueChanged += fMin_ValueChanged;

        // GroupBoxMengeTableLayoutPanel
        GroupBoxMengeTableLayoutPanel.AutoSize = true;
        GroupBoxMengeTableLayoutPanel.ColumnCount = 6;
        GroupBoxMengeTableLayoutPanel.Controls.Add(lblQuantity, 0, 0);
        GroupBoxMengeTableLayoutPanel.Controls.Add(lblMinimum, 0, 1);
        GroupBoxMengeTableLayoutPanel.Controls.Add(mengeMinimum, 1, 1);
        GroupBoxMengeTableLayoutPanel.Controls.Add(lblMaximum, 2, 1);
        GroupBoxMengeTableLayoutPanel.Controls.Add(mengeMaximum, 3, 1);
        GroupBoxMengeTableLayoutPanel.Controls.Add(lblInitial, 4, 1);
        GroupBoxMengeTableLayoutPanel.Controls.Add(mengeInitial, 5, 1);
        GroupBoxMengeTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        GroupBoxMengeTableLayoutPanel.Location = new System.Drawing.Point(3, 16);
        GroupBoxMengeTableLayoutPanel.Name = "GroupBoxMengeTableLayoutPanel";
        GroupBoxMengeTableLayoutPanel.RowCount = 2;
        GroupBoxMengeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
        GroupBoxMengeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
        GroupBoxMengeTableLayoutPanel.Size = new Size(712, 36);
        GroupBoxMengeTableLayoutPanel.TabIndex = 40;
        GroupBoxMengeTableLayoutPanel.SetColumnSpan(lblQuantity, 6);

        // tpMain
        tpMain.AutoSize = true;
        tpMain.ColumnCount = 1;
        tpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tpMain.Controls.Add(DialogFooter, 0, 2);
        tpMain.Controls.Add(DialogHeader, 0, 0);
        tpMain.Controls.Add(tabControl, 0, 1);
        tpMain.Dock = System.Windows.Forms.DockStyle.Fill;
        tpMain.Location = new System.Drawing.Point(0, 0);
        tpMain.Name = "tpMain";
        tpMain.RowCount = 3;
        tpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        tpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
        tpMain.Size = new Size(738, 746);
        tpMain.TabIndex = 26;

        // DialogHeader
        DialogHeader.Dock = System.Windows.Forms.DockStyle.Top;
        DialogHeader.HeaderDescription = "Hier können Sie Artikel als Komponenten für Ihre Konfigurationsgruppe auswählen.";
        DialogHeader.HeaderTitle = "Komponente hinzufügen / bearbeiten";
        DialogHeader.HotlinkTitle = "Dokumentation";
        DialogHeader.HotlinkUrl = "https://docs.example/komponente";
        DialogHeader.IconImage = (System.Drawing.Image)resources.GetObject("DialogHeader.IconImage");
        DialogHeader.Location = new System.Drawing.Point(4, 5);
        DialogHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        DialogHeader.MaximumSize = new Size(4000, 50);
        DialogHeader.Name = "DialogHeader";
        DialogHeader.Size = new Size(730, 41);
        DialogHeader.TabIndex = 25;

        // EditKomponenteView
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        AutoSize = true;
        ClientSize = new Size(738, 746);
        Controls.Add(tpMain);
        MaximizeBox = false;
        MinimumSize = new Size(660, 564);
        Name = "EditKomponenteView";
        Text = "Artikel";
        Shown += HandleFormShown;
        gbLinkArtikel.ResumeLayout(false);
        gbLinkArtikel.PerformLayout();
        tlpArtikelVerknuepfen.ResumeLayout(false);
        tlpArtikelVerknuepfen.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pbArtikelImage).EndInit();
        tabPrice.ResumeLayout(false);
        priceTableLayoutPanel.ResumeLayout(false);
        priceTableLayoutPanel.PerformLayout();
        priceListViewTableLayoutPanel.ResumeLayout(false);
        priceListViewTableLayoutPanel.PerformLayout();
        listviewsPanel.ResumeLayout(false);
        tableLayoutPanel4.ResumeLayout(false);
        tableLayoutPanel4.PerformLayout();
        tabGeneral.ResumeLayout(false);
        tableLayoutPanel2.ResumeLayout(false);
        tableLayoutPanel2.PerformLayout();
        gbNameFromArtikel.ResumeLayout(false);
        tableLayoutPanel1.ResumeLayout(false);
        tableLayoutPanel1.PerformLayout();
        tabControl.ResumeLayout(false);
        tabLink.ResumeLayout(false);
        tabLink.PerformLayout();
        tlpAllgemein.ResumeLayout(false);
        tlpAllgemein.PerformLayout();
        grpEinstellungen.ResumeLayout(false);
        grpEinstellungen.PerformLayout();
        tableLayoutPanel7.ResumeLayout(false);
        tableLayoutPanel7.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)nSort).EndInit();
        grpAuswahlMenge.ResumeLayout(false);
        grpAuswahlMenge.PerformLayout();
        GroupBoxMengeTableLayoutPanel.ResumeLayout(false);
        GroupBoxMengeTableLayoutPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)mengeInitial).EndInit();
        ((System.ComponentModel.ISupportInitialize)mengeMaximum).EndInit();
        ((System.ComponentModel.ISupportInitialize)mengeMinimum).EndInit();
        tpMain.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}

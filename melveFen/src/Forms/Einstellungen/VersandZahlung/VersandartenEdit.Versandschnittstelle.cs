using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.Models.Shipping.Amazon;
using prireTec.classes.Models.Shipping.Configuration;
using prireTec.classes.Models.Shipping.Configuration.Amazon;
using prireTec.classes.solsaTec;
using talteNor;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement;
using prireTec.classes.Models.Shipping.Account;
using prireTec.classes.Models.Shipping.ShippingServiceProvider;
using prireTec.classes.solsaTec.Shipping;
using CYLATRO.Ausgabe.Vorlagensets;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Delivery.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment.Queries;
using CYLATRO.Wawi.Delivery.Core.FreightShipment.Models;
using CYLATRO.Wawi.License.Core.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung;

/// <summary>
/// The dialog's construction, its fields and the handlers that the other parts name: it loads the shipping method
/// (or starts a new one), fills the choices from the database and keeps the interface settings of the method.
/// </summary>
public partial class VersandartenEdit
{
    private readonly IMessageWindowService _messageWindowService;
    private readonly ILicenseServiceV2 _licenseServiceV2;
    private readonly ICommandsMediator _commandsMediator;
    private readonly IFreightShipmentUiService _freightShipmentUiService;
    private readonly ShippingCloudMethodsService _shippingCloudMethodsService = new ShippingCloudMethodsService();
    private readonly ShippingConfigurationModelRepository _shippingConfigurationModelRepository = new ShippingConfigurationModelRepository();
    private readonly AmazonShippingRepository _amazonRepository = new AmazonShippingRepository();
    private readonly ShipperAccountRepository _shipperAccountRepository = new ShipperAccountRepository();
    private readonly Button btnConfigCylatroShipping = new Button { Name = nameof(btnConfigCylatroShipping), AutoSize = true, Anchor = AnchorStyles.Right };
    private readonly ComboBoxBindingHelper<cylatroSteuerklasse, int> _cbSteuerklasseBinder = new ComboBoxBindingHelper<cylatroSteuerklasse, int>(oSteuerklasse => oSteuerklasse?.kSteuerklasse ?? 0);
    private readonly BindingSource oBinder = new BindingSource();

    private cylatroVersandart oVersandart;
    private cylatroVersandartspracheList lVersandartSprache;
    private IFreightShipmentConfig _freightShipmentConfig = new FreightShipmentConfig();
    private ICylatroShippingConfigurationModel _cylatroShippingConfigurationModel;
    private AmazonShippingConfigurationModel _amazonShippingConfigurationModel;
    private ISellerFulfilledPrimeShippingConfigurationService _sellerFulfilledPrimeShippingConfiguration;

    /// <summary>
    /// Opens the dialog for a new shipping method.
    /// </summary>
    public VersandartenEdit()
    {
        _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        _licenseServiceV2 = DiContainer.Instance.GetInstance<ILicenseServiceV2>();
        _commandsMediator = DiContainer.Instance.GetInstance<ICommandsMediator>();
        _freightShipmentUiService = DiContainer.Instance.GetInstance<IFreightShipmentUiService>();
        InitializeComponent();
        FillComboBoxes();
        oVersandart = new cylatroVersandart();
        SelectVersandSchnittstelle();
        InitializeGUI();
        BindeVorlagen();
        ShowHideControls();
    }

    /// <summary>
    /// Opens the dialog for the stored shipping method with this key.
    /// </summary>
    public VersandartenEdit(int kVersandArt)
    {
        _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
        _licenseServiceV2 = DiContainer.Instance.GetInstance<ILicenseServiceV2>();
        _commandsMediator = DiContainer.Instance.GetInstance<ICommandsMediator>();
        _freightShipmentUiService = DiContainer.Instance.GetInstance<IFreightShipmentUiService>();
        InitializeComponent();
        FillComboBoxes();
        oVersandart = new cylatroVersandart();
        oVersandart.fillFromDB(kVersandArt);
        LoadSchnittstellenKonfiguration(kVersandArt);
        SelectVersandSchnittstelle();
        InitializeGUI(kVersandArt);
        BindeVorlagen();
        ShowHideControls();
    }

    /// <summary>
    /// The custom Amazon carrier code, when the entry for an own code is chosen; otherwise none.
    /// </summary>
    private string cEigenerAmazonCarrierCode => cmbAmazonCarrierCode.SelectedIndex == 1 ? tbEigenerCarrierCodeAmazon.Text.Trim() : null;

    /// <summary>
    /// The custom eBay carrier code, when the entry for an own code is chosen; otherwise none.
    /// </summary>
    private string cEigenerEbayCarrierCode => cmbEbayCarrierCode.SelectedIndex == 1 ? tbEigenerCarrierCodeEbay.Text.Trim() : null;

    /// <summary>
    /// False while CYLATRO-Shipping is chosen as the interface and its settings have not been made.
    /// </summary>
    private bool CylatroShippingSettingsAreDone => SelectedSchnittstelle != cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING || _cylatroShippingConfigurationModel != null;

    private cylatroVersandartBase.VersandSchnittstelle? SelectedSchnittstelle => cbVersandartTyp.SelectedItem is EnumValue oWert ? (cylatroVersandartBase.VersandSchnittstelle)oWert.Value : null;

    /// <summary>
    /// True when no other shipping method has the name.
    /// </summary>
    private bool IsVersandartNameFree(string cName, int kVersandArt)
    {
        return DB.getScalar("SELECT COUNT(*) FROM tVersandArt WHERE cName = @cName AND kVersandArt <> @kVersandArt",
            new pelriTix("@cName", cName), new pelriTix("@kVersandArt", kVersandArt)) == "0";
    }

    /// <summary>
    /// Stand-in: what the debug status changes on this form is not known; nothing changes.
    /// </summary>
    private void SyncWithDebugStatus()
    {
    }

    private void FillComboBoxes()
    {
        cbSprache.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.Sprachen);
        cbSprache.SelectedItem = cbSprache.Items.Cast<cylatroComboBoxItemAmazon>().FirstOrDefault(oSprache => oSprache.Standard);

        cbVersandartTyp.DataSource = EnumReader.GetValues<cylatroVersandartBase.VersandSchnittstelle>();
        cbTrackingNummerPflicht.DataSource = EnumReader.GetValues<cylatroVersandartBase.TrackingIDEingabePflichtTypes>();
        cbVerwiegepflicht.DataSource = EnumReader.GetValues<cylatroVersandartBase.VersandartVerwiegepflichtTypes>();

        var lSteuerklassen = new cylatroSteuerklasseList();
        lSteuerklassen.fillListFromDB("SELECT * FROM tSteuerklasse ORDER BY cName");
        _cbSteuerklasseBinder.DataSource = CreateDummySteuerklassen().Concat(lSteuerklassen);
        _cbSteuerklasseBinder.Bind(cbSteuerklasse, nameof(cylatroSteuerklasse.cName));

        cmbFormular.Items.AddRange(VorlagensetRepository.ReadOnlyInstance.FindAll().Where(oSet => oSet.Vorlagensettyp == Vorlagensettyp.Versandetikett).Cast<object>().ToArray());

        foreach (ComboBox oCarrierCodes in new[] { cmbAmazonCarrierCode, cmbEbayCarrierCode })
        {
            oCarrierCodes.Items.AddRange(new object[] { KeinCarrierCode, EigenerCarrierCode });
        }
        // Choosing no code clears the stored one; Save takes an own code from its text box.
        cmbAmazonCarrierCode.SelectedIndexChanged += (sender, e) => oVersandart.cAmazonCarrierCode = cmbAmazonCarrierCode.SelectedIndex == 0 ? "" : oVersandart.cAmazonCarrierCode;
        cmbEbayCarrierCode.SelectedIndexChanged += (sender, e) => oVersandart.cEbayCarrierCode = cmbEbayCarrierCode.SelectedIndex == 0 ? "" : oVersandart.cEbayCarrierCode;

        // CYLATRO-Shipping's carrier (Shipping.tShippingServiceProvider) and the button that opens its settings; the
        // designer creates the choice but places it nowhere: it takes the free cell below the export template.
        cbVersanddienstleister.DisplayMember = nameof(IShippingServiceProviderModel.Name);
        cbVersanddienstleister.Items.AddRange(_shipperAccountRepository.LoadShippingServiceProviders().Cast<object>().ToArray());
        cbVersanddienstleister.SelectedIndexChanged += (sender, e) => btnConfigCylatroShipping.Text = string.Format(
            CYLATROShippingResources.ShippingConfiguration_VersandartenEdit_BtnConfigCylatroShipping_TextTemplate, (cbVersanddienstleister.SelectedItem as IShippingServiceProviderModel)?.Name);
        btnConfigCylatroShipping.Click += btnConfigCylatroShipping_Click;
        tlpVerknuepfungen.Controls.Add(cbVersanddienstleister, 1, 7);
        tlpVerknuepfungen.Controls.Add(btnConfigCylatroShipping, 0, 8);
    }

    /// <summary>
    /// The shipping-data export and import templates of the method: the stored ones are chosen, and a choice is kept in
    /// its kVersanddatenExportVorlage and kVersanddatenImportVorlage.
    /// </summary>
    private void BindeVorlagen()
    {
        var lExportvorlagen = new cylatroObjectList<cylatroExportvorlage>();
        lExportvorlagen.fillListFromDB("SELECT * FROM tExportvorlage ORDER BY cName", true);
        cmbExportVorlage.DisplayMember = nameof(cylatroExportvorlage.cName);
        cmbExportVorlage.ValueMember = nameof(cylatroExportvorlage.kExportvorlage);
        cmbExportVorlage.DataSource = lExportvorlagen.lObject;
        cmbExportVorlage.SelectedValue = oVersandart.kVersanddatenExportVorlage;
        cmbExportVorlage.SelectedIndexChanged += (sender, e) => oVersandart.kVersanddatenExportVorlage = (cmbExportVorlage.SelectedItem as cylatroExportvorlage)?.kExportvorlage ?? 0;

        var lImportvorlagen = new cylatroObjectList<cylatroSendungsdatenimportvorlage>();
        lImportvorlagen.fillListFromDB("SELECT * FROM tSendungsdatenImportVorlage ORDER BY cName", true);
        cmbImportVorlage.DisplayMember = nameof(cylatroSendungsdatenimportvorlage.cName);
        cmbImportVorlage.ValueMember = nameof(cylatroSendungsdatenimportvorlage.kSendungsdatenImportVorlage);
        cmbImportVorlage.DataSource = lImportvorlagen.lObject;
        cmbImportVorlage.SelectedValue = oVersandart.kVersanddatenImportVorlage;
        cmbImportVorlage.SelectedIndexChanged += (sender, e) => oVersandart.kVersanddatenImportVorlage = (cmbImportVorlage.SelectedItem as cylatroSendungsdatenimportvorlage)?.kSendungsdatenImportVorlage ?? 0;
    }

    /// <summary>
    /// The two choices without a tax class of its own: the shipping costs take the tax of the position with the
    /// highest rate (0) or of the position with the highest value (-1).
    /// </summary>
    private static IEnumerable<cylatroSteuerklasse> CreateDummySteuerklassen()
    {
        yield return new cylatroSteuerklasse { kSteuerklasse = 0, cName = VersandklassenResources.VersandartenEdit_CreateDummySteuerklassen_Keine___aus_Position_mit_dem_höchsten_MwSt_Satz_ermitteln };
        yield return new cylatroSteuerklasse { kSteuerklasse = -1, cName = VersandklassenResources.VersandartenEdit_CreateDummySteuerklassen_Keine___aus_Position_mit_höchstem_Wert_ermitteln };
    }

    /// <summary>
    /// Reads what belongs to the stored method beside its row: the freight settings, the CYLATRO-Shipping and Amazon
    /// settings, the chosen cloud method and the carrier codes.
    /// </summary>
    private void LoadSchnittstellenKonfiguration(int kVersandArt)
    {
        var oFreight = Task.Run(() => DiContainer.Instance.GetInstance<IQueriesMediator>().QueryAsync(new GetFreightShipmentConfigQuery(new VersandartKey(kVersandArt)))).GetAwaiter().GetResult();
        cbEnableFreightShipment.Checked = oFreight != null && !oFreight.IsNew;
        if (cbEnableFreightShipment.Checked)
        {
            _freightShipmentConfig = new FreightShipmentConfig { Note = oFreight.Note, Product = oFreight.Product, AdditionalServices = oFreight.AdditionalServices };
        }
        btConfigureFreightShipment.Enabled = cbEnableFreightShipment.Checked;

        _cylatroShippingConfigurationModel = _shippingConfigurationModelRepository.Load(kVersandArt);
        int? kVersanddienstleister = _cylatroShippingConfigurationModel?.ShippingServiceProviderType?.kShippingServiceProvider;
        cbVersanddienstleister.SelectedItem = cbVersanddienstleister.Items.Cast<IShippingServiceProviderModel>().FirstOrDefault(oVersanddienstleister => oVersanddienstleister.kShippingServiceProvider == kVersanddienstleister);
        _amazonShippingConfigurationModel = _amazonRepository.Load(kVersandArt);
        if (oVersandart.AmazonPrime)
        {
            _sellerFulfilledPrimeShippingConfiguration = new SellerFulfilledPrimeShippingConfigurationService(kVersandArt);
        }

        string cCloudMethode = _shippingCloudMethodsService.LoadSelectedShippingMethod(kVersandArt);
        if (cCloudMethode != null)
        {
            cmbShippingCloudMethods.Items.Add(cCloudMethode);
            cmbShippingCloudMethods.SelectedItem = cCloudMethode;
        }

        SelectCarrierCode(cmbAmazonCarrierCode, tbEigenerCarrierCodeAmazon, oVersandart.cAmazonCarrierCode);
        SelectCarrierCode(cmbEbayCarrierCode, tbEigenerCarrierCodeEbay, oVersandart.cEbayCarrierCode);
    }

    /// <summary>
    /// A stored code shows as the own code; without one the entry for no code is chosen.
    /// </summary>
    private static void SelectCarrierCode(ComboBox oCarrierCodes, TextBox oEigenerCode, string cCode)
    {
        oCarrierCodes.SelectedIndex = string.IsNullOrEmpty(cCode) ? 0 : 1;
        oEigenerCode.Text = cCode;
    }

    private void SelectVersandSchnittstelle()
    {
        cbVersandartTyp.SelectedItem = ((IEnumerable<EnumValue>)cbVersandartTyp.DataSource).FirstOrDefault(oWert => oWert.Value == (int)oVersandart.nVersandSchnittstelle);
    }

    private void cbShippingServiceProviderTypes_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (SelectedSchnittstelle is cylatroVersandartBase.VersandSchnittstelle eSchnittstelle)
        {
            oVersandart.nVersandSchnittstelle = eSchnittstelle;
        }
        ShowHideControls();
    }

    /// <summary>
    /// Shows the controls that the chosen interface needs: the export and import templates, the carrier of
    /// CYLATRO-Shipping or the cloud methods; Amazon's shipping labels (seller-fulfilled Prime) have their Prime settings.
    /// </summary>
    private void ShowHideControls()
    {
        ControlState eZustand = SelectedSchnittstelle switch
        {
            cylatroVersandartBase.VersandSchnittstelle.VERSANDDATEN_EXPORT => ControlState.ImportExport,
            cylatroVersandartBase.VersandSchnittstelle.JTLSHIPPING => ControlState.SelectVersanddienstleister,
            cylatroVersandartBase.VersandSchnittstelle.CLOUD => ControlState.ShippingCloud,
            _ => ControlState.None
        };
        lblExportVorlage.Visible = cmbExportVorlage.Visible = lblImportVorlage.Visible = cmbImportVorlage.Visible = eZustand == ControlState.ImportExport;
        cbVersanddienstleister.Visible = btnConfigCylatroShipping.Visible = eZustand == ControlState.SelectVersanddienstleister;
        cmbShippingCloudMethods.Visible = eZustand == ControlState.ShippingCloud;
        btnAmazonConfig.Enabled = SelectedSchnittstelle is cylatroVersandartBase.VersandSchnittstelle.VERSAND_ONLINE_BY_AMAZON;
    }

    private void cbEnableFreightShipment_CheckedChanged(object sender, EventArgs e)
    {
        btConfigureFreightShipment.Enabled = cbEnableFreightShipment.Checked;
    }

    /// <summary>
    /// Opens the Prime settings of the method (Amazon/View/AmazonShippingLabelsConfigurationForm); with OK the method is
    /// marked for Prime by the seller, its settings are saved with the method.
    /// </summary>
    private void btnConfigAmazonShipping_Click(object sender, EventArgs e)
    {
        ConfigureForAmazonPrime();
        using (var form = new Amazon.View.AmazonShippingLabelsConfigurationForm(_sellerFulfilledPrimeShippingConfiguration)
               { DataSource = new Amazon.ViewModel.AmazonShippingConfigurationControlViewModel() })
        {
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                oVersandart.AmazonPrime = true;
            }
        }
    }

    /// <summary>
    /// Opens the CYLATRO-Shipping settings of the method for the chosen carrier: the carrier's panel from the
    /// VersanddienstleisterEvaluator in CylatroShippingConfigurationForm. With OK they are the method's settings and are saved
    /// with it; Cancel leaves the method's settings as they were.
    /// </summary>
    private void btnConfigCylatroShipping_Click(object sender, EventArgs e)
    {
        if (cbVersanddienstleister.SelectedItem is not IShippingServiceProviderModel oVersanddienstleister)
        {
            return;
        }
        ShippingConfigurationControlBase oPanel = new VersanddienstleisterEvaluator().Map(oVersanddienstleister);
        ICylatroShippingConfigurationModel oModel = _cylatroShippingConfigurationModel ?? new CylatroShippingConfigurationModel(oVersandart.kVersandArt);
        IShippingServiceProviderModel oBisher = oModel.ShippingServiceProviderType;
        oModel.ShippingServiceProviderType = oVersanddienstleister;
        var lKonten = CylatroShippingConfigurationForm.ReadShipperAccounts(new BindingList<SlimShipperAccountViewModel>(), _shipperAccountRepository);
        using (var form = new CylatroShippingConfigurationForm(oPanel, CreateShippingConfigurationViewModel(oModel, lKonten, tbName.Text.Trim()), _shipperAccountRepository))
        {
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                _cylatroShippingConfigurationModel = oModel;
                return;
            }
        }
        oModel.ShippingServiceProviderType = oBisher;
    }

    /// <summary>
    /// The view model of the carrier's panel on the method's settings, for the carriers whose panel the
    /// VersanddienstleisterEvaluator returns.
    /// </summary>
    private static ShippingConfigurationViewModelBase CreateShippingConfigurationViewModel(ICylatroShippingConfigurationModel oModel, BindingList<SlimShipperAccountViewModel> lKonten, string cVersandartName)
    {
        switch (oModel.ShippingServiceProviderType.nShippingServiceProviderType)
        {
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlIntraship:
                return new CYLATROShipping.Configuration.ViewModel.DHLIntraship.DhlIntrashipShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlExpress:
                return new CYLATROShipping.Configuration.ViewModel.DHLExpress.DhlExpressShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Dpd:
                return new CYLATROShipping.Configuration.ViewModel.DPD.DpdShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Hermes:
                return new CYLATROShipping.Configuration.ViewModel.Hermes.HermesShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarke:
                return new CYLATROShipping.Configuration.ViewModel.Internetmarke.InternetmarkeShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Internetmarkev2:
                return new CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.InternetmarkeV2ShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Ups:
                return new CYLATROShipping.Configuration.ViewModel.UPS.UpsShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.HermesHsi:
                return new CYLATROShipping.Configuration.ViewModel.HermesHsi.HermesHsiShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.Gls:
                return new CYLATROShipping.Configuration.ViewModel.GLS.GlsShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.PostAt:
                return new CYLATROShipping.Configuration.ViewModel.PostAt.PostAtShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.ParcelOne:
                return new CYLATROShipping.Configuration.ViewModel.ParcelOne.ParcelOneShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi3:
                return new CYLATROShipping.Configuration.ViewModel.DhlGkvApi3.ShippingConfigurationViewModel(oModel, lKonten, cVersandartName, new DhlEkpRepository(),
                    kShipperAccount => new DhlEkpManagementController().ShowDialog(new DhlEkpRepository(), kShipperAccount));
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlGkvApi4:
                // The product's and the returns' billing numbers (EKP) of the account open in their management.
                return new CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Gkv4ShippingConfigurationViewModel(oModel, lKonten, cVersandartName, new DhlEkpRepository(),
                    kShipperAccount => new DhlEkpManagementController().ShowDialog(new DhlEkpRepository(), kShipperAccount));
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlVersenden:
                return new CYLATROShipping.Configuration.ViewModel.DhlVersendenShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DPDMeta:
                return new CYLATROShipping.Configuration.ViewModel.DPDMeta.DpdMetaShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
            case cylatroShippingserviceproviderBase.ShippingServiceProviderType.DhlExpressGws:
                return new CYLATROShipping.Configuration.ViewModel.DhlExpressGws.DhlExpressGwsShippingConfigurationViewModel(oModel, lKonten, cVersandartName);
        }
        throw new ArgumentOutOfRangeException(nameof(oModel.ShippingServiceProviderType.nShippingServiceProviderType));
    }

    /// <summary>
    /// Makes the Amazon and Seller Fulfilled Prime settings of the method, where it has none yet.
    /// </summary>
    private void ConfigureForAmazonPrime()
    {
        _amazonShippingConfigurationModel ??= new AmazonShippingConfigurationModel(oVersandart.kVersandArt);
        _sellerFulfilledPrimeShippingConfiguration ??= new SellerFulfilledPrimeShippingConfigurationService(oVersandart.kVersandArt);
    }
}

/*
 * Edits a DHL Express GWS shipping configuration: the shipper account, the product with its own
 * panel, weight, package dimensions, equipment options with template-edited reference and
 * commodity texts, and the export documents. The host sets DataSource with a
 * DhlExpressGwsShippingConfigurationViewModel. The setter hands that view model to the main
 * binder, the weight panel and the chosen product panel, and its BaseShippingAccount and
 * ExportDocumentsViewModel to the account selector, the export binder and the export documents
 * panel. ShowProduct runs on each new data source and on each change of ExpressProduct. It shows
 * only the matching product panel and hides the export documents for Express Domestic alone.
 * ValidateVm checks all parts, and requests to manage shipper accounts pass straight through from
 * the account selector.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlExpressGws;

/// <summary>
/// The settings panel of DHL Express GWS. No file holds it: written from its caller (VersanddienstleisterEvaluator), its
/// view model (DhlExpressGwsShippingConfigurationViewModel) and its resource texts
/// (ShippingConfiguration_DhlExpressGwsSettingsControl_*): the account, the product with its own panel (Express
/// Domestic, Express Worldwide, Economy Select), weight and package size, the equipment, and the first commit's export
/// documents panel for the products that leave the country.
/// </summary>
[ToolboxItem(false)]
public class DhlExpressGwsSettingsControl : ShippingConfigurationControlBase, ILocalizable
{
    /// <summary>
    /// Binds the configuration's own settings; it is created only outside design mode and is also
    /// the store that GwsDataSource reads from.
    /// </summary>
    private readonly SimpleViewModelBinder<DhlExpressGwsShippingConfigurationViewModel> _binder;
    // The export documents' view model writes the terms of trade last, so the panel edits them there.
    private readonly SimpleViewModelBinder<ExportDocumentsViewModel> _exportBinder;

    private readonly GroupBox gbUserAccount = new GroupBox { Name = nameof(gbUserAccount), Dock = DockStyle.Top, Height = 60 };
    private readonly SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl = new SelectCylatroShippingUserAccountControl { Name = nameof(selectCylatroShippingUserAccountControl), Dock = DockStyle.Fill };
    private readonly GroupBox gbProduct = new GroupBox { Name = nameof(gbProduct), Dock = DockStyle.Top, AutoSize = true };
    private readonly Label lblExpressType = new Label { Name = nameof(lblExpressType), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly ComboBox cbExpressType = new ComboBox { Name = nameof(cbExpressType), DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
    /// <summary>
    /// Holds the documents check box and its explanation inside the product group, spanning both
    /// columns of the product table.
    /// </summary>
    private readonly GroupBox gbProductType = new GroupBox { Name = nameof(gbProductType), AutoSize = true, Dock = DockStyle.Fill };
    private readonly CheckBox cbDocuments = new CheckBox { Name = nameof(cbDocuments), AutoSize = true };
    private readonly Label lblDocuments = new Label { Name = nameof(lblDocuments), AutoSize = true, Anchor = AnchorStyles.Left };
    /// <summary>
    /// The three product panels are all created up front and stacked in one panel; ShowProduct
    /// makes only the one for the chosen product visible.
    /// </summary>
    private readonly DhlExpressDomesticControl dhlExpressDomesticControl = new DhlExpressDomesticControl { Name = nameof(dhlExpressDomesticControl), Dock = DockStyle.Top };
    private readonly DhlExpressWorldwideControl dhlExpressWorldwideControl = new DhlExpressWorldwideControl { Name = nameof(dhlExpressWorldwideControl), Dock = DockStyle.Top };
    private readonly DhlEconomySelectControl dhlEconomySelectControl = new DhlEconomySelectControl { Name = nameof(dhlEconomySelectControl), Dock = DockStyle.Top };
    private readonly WeightControl weightControl = new WeightControl { Name = nameof(weightControl), Dock = DockStyle.Top };
    private readonly GroupBox gbDimensions = new GroupBox { Name = nameof(gbDimensions), Dock = DockStyle.Top, AutoSize = true };
    /// <summary>
    /// Field initializers can call the static SizeField helper, so the three dimension fields share
    /// one setup.
    /// </summary>
    private readonly NumericUpDown tbLength = SizeField(nameof(tbLength));
    private readonly NumericUpDown tbWidth = SizeField(nameof(tbWidth));
    private readonly NumericUpDown tbHeight = SizeField(nameof(tbHeight));
    private readonly Label lblLength = new Label { Name = nameof(lblLength), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly Label lblWidth = new Label { Name = nameof(lblWidth), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly Label lblHeight = new Label { Name = nameof(lblHeight), AutoSize = true, Anchor = AnchorStyles.Left };
    /// <summary>
    /// Groups the equipment options, laid out in a three-column table built in the constructor.
    /// </summary>
    private readonly GroupBox bgAccouterment = new GroupBox { Name = nameof(bgAccouterment), Dock = DockStyle.Top, AutoSize = true };
    private readonly CheckBox cbDropShipping = new CheckBox { Name = nameof(cbDropShipping), AutoSize = true };
    private readonly Label lblDropShipping = new Label { Name = nameof(lblDropShipping), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly CheckBox cbShrinkTexts = new CheckBox { Name = nameof(cbShrinkTexts), AutoSize = true };
    private readonly Label lblShrinkTexts = new Label { Name = nameof(lblShrinkTexts), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly CheckBox cbDoNotSendCustomerData = new CheckBox { Name = nameof(cbDoNotSendCustomerData), AutoSize = true };
    private readonly Label lblCustomerData = new Label { Name = nameof(lblCustomerData), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly CheckBox cbPrintErrorLabel = new CheckBox { Name = nameof(cbPrintErrorLabel), AutoSize = true };
    private readonly Label lblPrintErrorLabel = new Label { Name = nameof(lblPrintErrorLabel), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly CheckBox cbGroupByReceiver = new CheckBox { Name = nameof(cbGroupByReceiver), AutoSize = true };
    private readonly Label lblGroupByReceiver = new Label { Name = nameof(lblGroupByReceiver), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly Label lblReference = new Label { Name = nameof(lblReference), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbReference = new TextBox { Name = nameof(tbReference), Width = 200 };
    private readonly Button btnReference = new Button { Name = nameof(btnReference), AutoSize = true };
    private readonly Label lblCommodityDescription = new Label { Name = nameof(lblCommodityDescription), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly TextBox tbCommodityDescription = new TextBox { Name = nameof(tbCommodityDescription), Width = 200 };
    private readonly Button btnCommodityDescription = new Button { Name = nameof(btnCommodityDescription), AutoSize = true };
    private readonly Label lblPaymentInfo = new Label { Name = nameof(lblPaymentInfo), AutoSize = true, Anchor = AnchorStyles.Left };
    private readonly ComboBox cbPaymentInfo = new ComboBox { Name = nameof(cbPaymentInfo), DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
    /// <summary>
    /// Shown for every product except Express Domestic; ValidateVm only checks it in that case.
    /// </summary>
    private readonly ExportDocumentsSettingsControl exportDocumentsSettingsControl = new ExportDocumentsSettingsControl { Name = nameof(exportDocumentsSettingsControl), Dock = DockStyle.Top };
    /// <summary>
    /// One tooltip each for the print-error-label and customer-data labels, attached in the
    /// constructor.
    /// </summary>
    private readonly ToolTip ttPrintErrorLabel = new ToolTip();
    private readonly ToolTip ttDoNotSendCustomerData = new ToolTip();

    /// <summary>
    /// Builds the nested layout first, then the binders, then the button handlers, tooltips and
    /// captions.
    /// </summary>
    public DhlExpressGwsSettingsControl()
    {
        gbUserAccount.Controls.Add(selectCylatroShippingUserAccountControl);

        // Each two-column table fills row by row, so controls added in pairs end up as label and
        // field, or check box and text, on one line.
        var tblProductType = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
        tblProductType.Controls.Add(cbDocuments, 0, 0);
        tblProductType.Controls.Add(lblDocuments, 1, 0);
        gbProductType.Controls.Add(tblProductType);
        var tblProduct = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Top };
        tblProduct.Controls.Add(lblExpressType, 0, 0);
        tblProduct.Controls.Add(cbExpressType, 1, 0);
        tblProduct.Controls.Add(gbProductType, 0, 1);
        tblProduct.SetColumnSpan(gbProductType, 2);
        var pnlProduct = new Panel { AutoSize = true, Dock = DockStyle.Top };
        // The product panels are all docked to the top of one shared panel; only one of them is
        // visible at a time, so they do not stack visibly.
        pnlProduct.Controls.AddRange(new Control[] { dhlEconomySelectControl, dhlExpressWorldwideControl, dhlExpressDomesticControl });
        // tblProduct, added last, is docked above the product panels, so the product choice
        // appears before the product's own settings.
        gbProduct.Controls.AddRange(new Control[] { pnlProduct, tblProduct });

        var tblDimensions = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
        // With two columns this gives three rows: length, width and height, each a label followed
        // by its field.
        tblDimensions.Controls.AddRange(new Control[] { lblLength, tbLength, lblWidth, tbWidth, lblHeight, tbHeight });
        gbDimensions.Controls.Add(tblDimensions);

        var tblAccouterment = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Fill };
        // The three columns hold check box, text and an empty Label as a filler, so each option
        // takes exactly one row. The reference and commodity rows hold label, text box and editor
        // button, and the payment row ends with two controls.
        tblAccouterment.Controls.AddRange(new Control[]
        {
            cbDropShipping, lblDropShipping, new Label(), cbShrinkTexts, lblShrinkTexts, new Label(), cbDoNotSendCustomerData, lblCustomerData, new Label(),
            cbPrintErrorLabel, lblPrintErrorLabel, new Label(), cbGroupByReceiver, lblGroupByReceiver, new Label(),
            lblReference, tbReference, btnReference, lblCommodityDescription, tbCommodityDescription, btnCommodityDescription, lblPaymentInfo, cbPaymentInfo
        });
        // Without the fillers, the next check box would move up into the third column of the row
        // before.
        bgAccouterment.Controls.Add(tblAccouterment);

        // The stacked groups can be taller than the host, so the panel scrolls instead of cutting
        // them off.
        AutoScroll = true;
        // Docked to the top: the last added comes first.
        Controls.AddRange(new Control[] { exportDocumentsSettingsControl, bgAccouterment, gbDimensions, weightControl, gbProduct, gbUserAccount });

        // Both binders exist only outside design mode; DataSource, the template buttons and
        // ValidateVm use them and so depend on this.
        if (!DesignMode)
        {
            _binder = new SimpleViewModelBinder<DhlExpressGwsShippingConfigurationViewModel>(this, errorProvider1);
            _exportBinder = new SimpleViewModelBinder<ExportDocumentsViewModel>(this, errorProvider1);
            InitializeBindings();
        }

        // Each button opens the template editor on its text box and, on OK, writes the result to
        // the matching setting.
        btnReference.Click += (sender, e) => EditTemplate(tbReference, () => GwsDataSource.Reference);
        btnCommodityDescription.Click += (sender, e) => EditTemplate(tbCommodityDescription, () => GwsDataSource.CommodityDescription);
        // The two tooltips go on the labels, not on the check boxes.
        SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, lblCustomerData);
        SetPrintErrorLabelToolTip(ttPrintErrorLabel, lblPrintErrorLabel);
        InitializeLocalizations();
    }

    /// <summary>
    /// The host knows only the base view model type, so this override takes the base type and
    /// narrows it.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override ShippingConfigurationViewModelBase DataSource
    {
        get => GwsDataSource;
        set
        {
            // A null value also fails this pattern test, so null throws too; the ?. only keeps the
            // error message from throwing first.
            if (value is not DhlExpressGwsShippingConfigurationViewModel newVal)
            {
                throw new InvalidCastException($"Der Typ '{value?.GetType()}' kann nicht in den Typ '{typeof(DhlExpressGwsShippingConfigurationViewModel)}' konvertiert werden");
            }
            GwsDataSource = newVal;
        }
    }

    /// <summary>
    /// Reads its value from the main binder, so it is null until a view model has been set.
    /// </summary>
    private DhlExpressGwsShippingConfigurationViewModel GwsDataSource
    {
        get => _binder.DataSource;
        // The main binder must receive the value first, because ShowProduct reads it back through
        // this getter.
        set
        {
            _binder.DataSource = value;
            // The same export documents view model goes to the export binder for the payment field
            // and to the export documents panel, so both edit one object.
            _exportBinder.DataSource = value.ExportDocumentsViewModel;
            weightControl.DataSource = value;
            selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
            exportDocumentsSettingsControl.DataSource = value.ExportDocumentsViewModel;
            // Re-runs ShowProduct whenever ExpressProduct changes, for example when the user picks
            // another product in the combo box bound to it.
            value.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(value.ExpressProduct))
                {
                    ShowProduct();
                }
            };
            // Shows the right panel for the product already stored, since no change event fires
            // for it.
            ShowProduct();
        }
    }

    /// <summary>
    /// Shows the panel of the chosen product on the settings (which takes over only a delivery time that the product
    /// knows), and the export documents for the products that leave the country.
    /// </summary>
    private void ShowProduct()
    {
        // Setting a product panel's DataSource on every switch lets that panel adjust the shared
        // view model, as Express Domestic does with a delivery time it does not offer.
        DhlExpressGwsProducts eProduct = GwsDataSource.ExpressProduct;
        dhlExpressDomesticControl.Visible = eProduct == DhlExpressGwsProducts.ExpressDomestic;
        dhlExpressWorldwideControl.Visible = eProduct == DhlExpressGwsProducts.ExpressWorldwide;
        dhlEconomySelectControl.Visible = eProduct == DhlExpressGwsProducts.EconomySelect;
        // Express Worldwide and Economy Select leave the country, so they keep the export
        // documents visible.
        exportDocumentsSettingsControl.Visible = eProduct != DhlExpressGwsProducts.ExpressDomestic;
        switch (eProduct)
        {
            case DhlExpressGwsProducts.ExpressDomestic:
                dhlExpressDomesticControl.DataSource = GwsDataSource;
                break;
            case DhlExpressGwsProducts.ExpressWorldwide:
                dhlExpressWorldwideControl.DataSource = GwsDataSource;
                break;
            case DhlExpressGwsProducts.EconomySelect:
                dhlEconomySelectControl.DataSource = GwsDataSource;
                break;
        }
    }

    /// <summary>The members of an enum with their display names, as a combo box offers them; all of them without <paramref name="values"/>.</summary>
    internal static IDictionary<string, T> Options<T>(params T[] values)
        where T : struct, Enum
    {
        // Keeps an enum item when no values are given or when its value is among them:
        // Options<DhlExpressGwsProducts>() keeps every product, while Options(None, Nine, Ten,
        // Twelve) keeps those four. The dictionary maps display name to value, so two members with
        // the same display name would make ToDictionary throw.
        return EnumReader.GetEnumItems<T>().Where(i => values.Length == 0 || values.Contains(i.Key)).ToDictionary(i => i.Value, i => i.Key);
    }

    private static NumericUpDown SizeField(string name)
    {
        // Minimum stays at the control's default of 0, so each dimension takes 0 to 10000 with two
        // decimals.
        return new NumericUpDown { Name = name, DecimalPlaces = 2, Maximum = 10000, Width = 100, TextAlign = HorizontalAlignment.Right };
    }

    /// <summary>
    /// Called only once, from the constructor, after both binders exist.
    /// </summary>
    private void InitializeBindings()
    {
        // Offers every product; a change here reaches ShowProduct through the view model's
        // PropertyChanged event.
        _binder.Bind(d => d.ExpressProduct, cbExpressType, Options<DhlExpressGwsProducts>());
        _binder.Bind(d => d.IsDocuments, cbDocuments);
        _binder.Bind(d => d.Length, tbLength);
        _binder.Bind(d => d.Width, tbWidth);
        _binder.Bind(d => d.Height, tbHeight);
        _binder.Bind(d => d.DropShipping, cbDropShipping);
        _binder.Bind(d => d.ShrinkAddressValues, cbShrinkTexts);
        _binder.Bind(d => d.DoNotSendCustomerData, cbDoNotSendCustomerData);
        _binder.Bind(d => d.PrintErrorLabel, cbPrintErrorLabel);
        _binder.Bind(d => d.GroupByReceiver, cbGroupByReceiver);
        _binder.Bind(d => d.Reference, tbReference);
        _binder.Bind(d => d.CommodityDescription, tbCommodityDescription);
        // The payment info belongs to the export documents view model, so it goes through the
        // export binder and not the main one.
        _exportBinder.Bind(d => d.PaymentInfo, cbPaymentInfo, Options<DhlExpressGwsPaymentInfo>());
    }

    /// <summary>Edits the text of a field in the template editor; with OK it is the setting's.</summary>
    private void EditTemplate(TextBox textBox, System.Linq.Expressions.Expression<Func<string>> dataProperty)
    {
        // The editor starts with the text box's current text; Cancel leaves both the text box and
        // the setting unchanged.
        var templateEditor = new melveFen.Classes.Templates.TemplateEditor.TemplateEditorFormController();
        if (templateEditor.ShowDialog(textBox.Text) == DialogResult.OK)
        {
            // The text box gets the new text first, then the binder pushes it to the property
            // named by the expression.
            textBox.Text = templateEditor.DataSource;
            _binder.ManualSyncToObject(dataProperty);
        }
    }

    /// <summary>
    /// Sets the captions from the resource texts; the dimension labels use the texts of the view
    /// model's length, width and height.
    /// </summary>
    public void InitializeLocalizations()
    {
        gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_gbUserAccount_Text;
        gbProduct.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_gbProduct_Text;
        lblExpressType.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblExpressType_Text;
        gbProductType.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_gbProductType_Text;
        cbDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_cbDocuments_Text;
        lblDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblDocuments_Text;
        gbDimensions.Text = CYLATROShippingResources.ShippingConfiguration_DimensionControl_gbDimensions_Text;
        lblLength.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Length_Text;
        lblWidth.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Width_Text;
        lblHeight.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsShippingConfigurationViewModel_Height_Text;
        bgAccouterment.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_bgAccouterment_Text;
        cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_cbDropShipping_Text;
        lblDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblDropShipping_Text;
        cbShrinkTexts.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_cbShrinkTexts_Text;
        lblShrinkTexts.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblShrinkTexts_Text;
        cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_cbDoNotSendCustomerData_Text;
        lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblCustomerData_Text;
        lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblPrintErrorLabel_Text;
        cbGroupByReceiver.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_cbGroupByReceiver_Text;
        lblGroupByReceiver.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblGroupByReceiver_Text;
        lblReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblReference_Text;
        btnReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_btnReference_Text;
        lblCommodityDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblCommodityDescription_Text;
        btnCommodityDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_btnCommodityDescription_Text;
        lblPaymentInfo.Text = CYLATROShippingResources.ShippingConfiguration_DhlExpressGwsSettingsControl_lblPaymentInfo_Text;
    }

    /// <summary>
    /// Passes only if the account, the weight, all three dimensions and the commodity description
    /// are valid, and, for every product but Express Domestic, the export documents are as well.
    /// GwsDataSource must be set, since it is read without a null check.
    /// </summary>
    public override bool ValidateVm()
    {
        // Every part validates, so each shows its errors.
        return new List<bool>
        {
            selectCylatroShippingUserAccountControl.ValidateVm(),
            weightControl.ValidateVm(),
            SetNumericError(tbLength, GwsDataSource.ValidateProperty(() => GwsDataSource.Length)),
            SetNumericError(tbWidth, GwsDataSource.ValidateProperty(() => GwsDataSource.Width)),
            SetNumericError(tbHeight, GwsDataSource.ValidateProperty(() => GwsDataSource.Height)),
            SetError(tbCommodityDescription, GwsDataSource.ValidateProperty(() => GwsDataSource.CommodityDescription)),
            GwsDataSource.ExpressProduct == DhlExpressGwsProducts.ExpressDomestic || exportDocumentsSettingsControl.ValidateVm()
        }.All(a => a);
    }

    /// <summary>
    /// Subscribers attach directly to the account selector, so its requests to open the shipper
    /// account management reach the host without passing through this panel.
    /// </summary>
    public override event EventHandler OpenShipperManagementEvent
    {
        add => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
        remove => selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
    }
}

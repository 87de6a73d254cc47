/*
 * Provides the settings dialog for marketplace shipping labels, built on one shared view model
 * that the form and its four child controls all edit. The dialog has two phases. When the form is
 * first shown, LoadModel fills the view model from the configuration service. When it closes with
 * OK, OnFormClosing validates the children and writes three settings back to the service. In
 * between, the shipping provider control can ask for carriers. SaveModel then passes the current
 * package data to a modal lookup dialog and merges the providers it returns into the view model's
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.Amazon.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Amazon.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.WawiKern;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand;
using CYLATRO.Wawi.Amazon.Client.Calls.Versand.Model;
using CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain.Models.ShippingLabels;
using CYLATRO.Wawi.Amazon.ShippingLabel.UI;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using DialogResult = System.Windows.Forms.DialogResult;
using melveFen.Forms.Binder;
using prireTec.classes.Models.Shipping.Amazon;

namespace melveFen.Forms.Einstellungen.VersandZahlung.Amazon.View
{
    /// <summary>
    /// Settings dialog for marketplace shipping labels. It edits a view model through a binder and
    /// its shared child controls, and copies selected values back into the configuration service's
    /// model when closed with OK.
    /// </summary>
    public class AmazonShippingLabelsConfigurationForm : talteNor.cylatroForm.cylatroForm, IAmazonShippingConfigurationForm, ILocalizable
    {
        #region Properties
        /// <summary>
        /// Holds the view model and its bindings to the form's controls and to errorProvider1. It
        /// stays null in design mode, so every member that reads it is runtime-only.
        /// </summary>
        private readonly SimpleObjectBinder<AmazonShippingConfigurationControlViewModel> _controlBinder;
        /// <summary>
        /// The model behind this service is read in LoadModel, SaveModel and OnFormClosing, and
        /// written only in OnFormClosing.
        /// </summary>
        private readonly ISellerFulfilledPrimeShippingConfigurationService _configurationService;
        /// <summary>
        /// Each provider lookup reuses this one controller, so its setters overwrite the values
        /// from the previous lookup before each new dialog.
        /// </summary>
        private readonly FindShippingPartnersViewDialogController _findShippingPartnersViewDialogController;
        /// <summary>
        /// Shows the lookup controller as a dialog in SaveModel.
        /// </summary>
        private readonly IDialogWindowService _dialogWindowSevice;
        #endregion

        /// <summary>
        /// Owns the error provider and both tool tips, and releases them in Dispose.
        /// </summary>
        private IContainer components;
        private melveFen.WPF.DialogHeader.DialogHeader cylatroDialogHeader;
        /// <summary>
        /// Passed to the binder when it is created in the constructor.
        /// </summary>
        protected ErrorProvider errorProvider1;
        private privaNix.cylatroDialogFooter _cylatroInformationFooter;
        private ToolTip toolTip1;
        private Panel panel1;
        private ShippingProviderControl _shippingProviderControl;
        private DimensionControl _packageDimensionControl;
        private CalcPackageSizeControl _calcPackageSizeControl;
        private WeightControl _weightControl;
        private GroupBox TransportGroupBox;
        private TableLayoutPanel hlpPanel;
        private Label _lbAbholung;
        /// <summary>
        /// Holds only PickupOption items, which AbholungsOption relies on when it casts
        /// SelectedItem.
        /// </summary>
        private ComboBox AbholungsDropDown;
        private Label _lbAdditionalInsurance;
        private CheckBox EAZusatzverischerung;
        private CheckBox useWarenlagerAdresse;
        private Label lbUseWarenlagerAdresse;
        private PictureBox _infoIcon1;
        private Label lbEAMaxPrice;
        private talteNor.DescriptionTextBox lbEAMaxPriceExplanation;
        /// <summary>
        /// Accepts non-negative amounts with up to four decimals and backs WarnIfLabelCostExceeds.
        /// </summary>
        private talteNor.NumericTextBox tbEAMaxPrice;
        /// <summary>
        /// Its text is replaced in InitializeLocalizations with the error-label caption that also
        /// titles the second tool tip.
        /// </summary>
        private Label _lblDhlPickup;
        private CheckBox _printErrorLabels;
        private PictureBox _infoIcon2;
        private ToolTip toolTipFeltetikettDrucken;
        
        #region Ctor
        /// <summary>
        /// Runs in this order: resolve services, build controls, fill the drop-down, wire the
        /// footer, create the binder, hook events, localize. The combo box items must exist before
        /// SelectedIndex is set.
        /// </summary>
        public AmazonShippingLabelsConfigurationForm(ISellerFulfilledPrimeShippingConfigurationService configurationService)
        {
            // Both collaborators come from the global resolver, and only the configuration service
            // is passed in.
            _findShippingPartnersViewDialogController = WawiCoreConnector.InstanceResolver.GetInstance<FindShippingPartnersViewDialogController>();
            _dialogWindowSevice = WawiCoreConnector.InstanceResolver.GetInstance<IDialogWindowService>();
            _configurationService = configurationService;
            InitializeComponent();

            // The item order fixes the index meaning used right below. Each item pairs a caption
            // with the enum member that AbholungsOption reads and matches.
            AbholungsDropDown.Items.AddRange(new PickupOption[]
            {
                new PickupOption {DisplayName = AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_ShippingPreference_CarrierWillPickUp_DropDown_Option, CarrierWillPickUpOption = CarrierWillPickUpOptions.CarrierWillPickUp},
                new PickupOption {DisplayName = AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_ShippingPreference_ShipperWillDropOff_DropDown_Option, CarrierWillPickUpOption = CarrierWillPickUpOptions.ShipperWillDropOff},
                new PickupOption {DisplayName = AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_ShippingPreference_NoPreference_DropDown_Option, CarrierWillPickUpOption = CarrierWillPickUpOptions.NoPreference}
            });

            // Index 0 is CarrierWillPickUp, so the drop-down starts with a selection before any
            // bound value arrives.
            AbholungsDropDown.SelectedIndex = 0;

            if (!DesignMode)
            {
                var applyButton = _cylatroInformationFooter.getButton(privaNix.cylatroFooterType.Apply);
                // Apply comes first and Cancel second in tab order within the footer.
                applyButton.TabIndex = 0;
                // Setting DialogResult on the footer buttons closes the form with that result,
                // which OnFormClosing then inspects.
                applyButton.DialogResult = DialogResult.OK;

                var cancelButton = _cylatroInformationFooter.getButton(privaNix.cylatroFooterType.Cancel);
                cancelButton.TabIndex = 1;
                cancelButton.DialogResult = DialogResult.Cancel;

                // The binder exists only at runtime. LoadModel, SaveModel, DataSource and DataBind
                // all dereference it, so they must not run in the designer.
                _controlBinder = new SimpleObjectBinder<AmazonShippingConfigurationControlViewModel>(this, errorProvider1);
            }
            
            // Asking for carriers opens the partner lookup with the current package data and
            // merges the providers it returns into the list.
            _shippingProviderControl.VersandDienstleisterErmitteln += (s, e) => CYLATROShipping_VersandDienstleisterErmitteln();
            // The configuration is read when the form is first shown, not in the constructor.
            // Values set through DataSource before Show are then partly overwritten by LoadModel.
            Shown += DialogForm_Shown;
            // Runs last so that resource texts replace the designer's literal texts and
            // placeholders, such as the header title and the price format.
            InitializeLocalizations();
        }

        /// <summary>
        /// Wraps each entity in its own view model, keeping the input order.
        /// </summary>
        private IList<AmazonShippingProviderViewModel> MapProviderEntitiesToViewModels(
            IList<ShippingProviderVersandartMappingEntity> entities)
        {
            var mappedViewModels = new List<AmazonShippingProviderViewModel>();

            // A null or empty entity list yields an empty list, never null, so callers can add to
            // the result directly.
            if (entities != null && entities.Any())
            {
                mappedViewModels.AddRange(entities.Select(entity => new AmazonShippingProviderViewModel
                {
                    Entity = entity
                }));
            }

            return mappedViewModels;
        }

        /// <summary>
        /// Form.Shown is raised only the first time the form is displayed, so the configuration is
        /// loaded once per form.
        /// </summary>
        private void DialogForm_Shown(object sender, EventArgs e)
        {
            LoadModel();
        }

        /// <summary>
        ///     Just sets the config details, as wdell as updates the UI to fit.
        /// </summary>
        private void LoadModel()
        {
            // Both ShippingProviderList and SellerFulfilledPrimeConfigurationModel are read from
            // this model. A null SellerFulfilledPrimeConfigurationModel throws a
            // NullReferenceException here.
            var amazonConfigModel = _configurationService.ShippingConfigurationModel;

            // The mapped list is copied with ToList because the merge in SaveModel relies on
            // List.RemoveAll and List.Add on this property.
            _controlBinder.DataSource.ShippingProviderViewModelList =
                MapProviderEntitiesToViewModels(amazonConfigModel.ShippingProviderList).ToList();

            // These three values match the ones OnFormClosing writes back, so they round-trip
            // through the dialog. Insurance, warehouse address, dimensions and weight are not
            // loaded here and keep whatever the view model already held.
            _controlBinder.DataSource.PickUpPreference =
                amazonConfigModel.SellerFulfilledPrimeConfigurationModel.PickUpPreference;
            _controlBinder.DataSource.WarnIfLabelCostExceeds =
                amazonConfigModel.SellerFulfilledPrimeConfigurationModel.WarnIfLabelCostExceeds;
            _controlBinder.DataSource.PrintErrorLabels =
                amazonConfigModel.SellerFulfilledPrimeConfigurationModel.PrintErrorLabels;
            // Redraws the form and its children after the view model has changed.
            Refresh();
        }

        /// <summary>
        /// Relays the provider control's request to SaveModel, which runs the lookup and merge. It
        /// stores nothing in the configuration service.
        /// </summary>
        private void CYLATROShipping_VersandDienstleisterErmitteln()
        {
            SaveModel();
        }

        private void SaveModel()
        {
            // Only kVersandArt is taken from this sub-model, as the shipping method id for the
            // lookup.
            var config = _configurationService.ShippingConfigurationModel.AmazonShippingConfigurationModel;
            // PickUpPreference holds the enum name as text, as produced by AbholungsOption. An
            // unparsable or empty value falls back to the enum default.
            var carrierWillPickUpOption =
                EnumConversionTools.GetEnumValueOrDefault<CarrierWillPickUpOptions>(_controlBinder.DataSource
                    .PickUpPreference);
            // NoPreference is sent as a pickup request, so only ShipperWillDropOff yields false.
            // The chosen option itself is still passed on alongside this flag.
            var carrierWillPickUp = carrierWillPickUpOption == CarrierWillPickUpOptions.NoPreference ||
                                    carrierWillPickUpOption == CarrierWillPickUpOptions.CarrierWillPickUp;

            // These values come from the shared view model, which DimensionControl edits through
            // the same instance.
            var packageDimensions = new PackageDimensions
            {
                Height = _controlBinder.DataSource.Height,
                Length = _controlBinder.DataSource.Length,
                Width = _controlBinder.DataSource.Width
            };

            // DeliveryExperience is fixed, whatever the user has chosen on this form.
            var shippingServiceOptions = new ShippingServiceOptions
            {
                CarrierWillPickUp = carrierWillPickUp,
                CarrierWillPickUpOption = carrierWillPickUpOption,
                DeliveryExperience = DeliveryExperienceOptions.NoTrackingNoConfirmation
            };

            // The binder holds weight as a decimal, while the partner lookup takes a whole number
            // scaled by 1000. The cast truncates rather than rounds, so 1.2345 becomes 1234 and
            // 0.0004 becomes 0.
            var odWeight = (int)(_controlBinder.DataSource.Weight * 1000);

            // All inputs are set before ShowDialog, so the lookup opens with the form's current
            // package data and cost limit.
            _findShippingPartnersViewDialogController.SetPackageDimensions(packageDimensions);
            _findShippingPartnersViewDialogController.SetShippingServiceOptions(shippingServiceOptions);
            _findShippingPartnersViewDialogController.SetWeight(odWeight);
            _findShippingPartnersViewDialogController.SetShippingMethodId(config.kVersandArt);
            // The label-cost warning threshold is passed on as the lookup's maximum price.
            _findShippingPartnersViewDialogController.SetMaxPrice(_controlBinder.DataSource.WarnIfLabelCostExceeds);

            // Blocks until the lookup dialog closes.
            _dialogWindowSevice.ShowDialog(_findShippingPartnersViewDialogController,
                _findShippingPartnersViewDialogController.DefaultWindowSettings);

            // The list is changed in place. For example, with rows keyed A and B, a result of B'
            // (existing key B) plus N (new key) removes B and appends B' and N, giving A, B', N.
            // Replaced rows therefore move to the end.
            var viewModels = _controlBinder.DataSource.ShippingProviderViewModelList;
            // The lookup dialog is modal, so this runs only after the user has closed it. It
            // merges whatever providers the controller then reports.
            foreach (var entity in _findShippingPartnersViewDialogController.GetShippingProviders)
            {
                // Existing rows are replaced only when the returned provider has a key that is set
                // and not new. Providers with no key or a new key are always appended, even if an
                // equal row is already listed.
                viewModels.RemoveAll(e => HasKey(entity) &&
                                          e.Entity.Key == entity.Key);
                viewModels.Add(new AmazonShippingProviderViewModel {Entity = entity});
            }

            // Passes the list, now holding the merged rows, back through the property setter.
            _controlBinder.DataSource.ShippingProviderViewModelList = viewModels;
            // Redraws so the merged provider rows can appear.
            Refresh();
        }

        /// <summary>
        ///     Checks if the given entity has a Key that isn't new.
        /// </summary>
        /// <param name="entity">The entity to check.</param>
        /// <returns>True if the entity has a valid, existing Key; false otherwise.</returns>
        private bool HasKey(ShippingProviderVersandartMappingEntity entity)
        {
            // Keys that are missing or new do not count. Entities with such keys cannot be matched
            // against rows already in the list.
            return entity.Key != null && !entity.Key.IsNew();
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so designer-generated
        /// code never calls this setter, which needs the runtime-only binder.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonShippingConfigurationControlViewModel DataSource
        {
            // Returns the binder's view model, so it throws in design mode, where the binder is
            // null.
            get => _controlBinder.DataSource;
            set
            {
                // Bindings are registered before the new view model is assigned. The same instance
                // then goes to every child control, so the form and its controls edit one shared
                // object.
                DataBind();
                _controlBinder.DataSource = value;
                _packageDimensionControl.DataSource = value;
                _calcPackageSizeControl.DataSource = value;
                _weightControl.DataSource = value;
                _shippingProviderControl.DataSource = value;
            }
        }

        /// <summary>
        /// A private string wrapper that gives the binder a text-valued target for the drop-down.
        /// </summary>
        private string AbholungsOption
        {
            // The getter returns the enum member name, such as "CarrierWillPickUp". The setter
            // matches options against that same name.
            get => ((PickupOption)AbholungsDropDown.SelectedItem).CarrierWillPickUpOption.ToString();
            set
            {
                // A null or empty value leaves the current selection unchanged. A value matching
                // no option clears it.
                if (!string.IsNullOrEmpty(value))
                {
                    // Names are compared case-sensitively. For example, "carrierWillPickUp"
                    // matches no item and so clears the selection.
                    AbholungsDropDown.SelectedItem = AbholungsDropDown.Items.Cast<PickupOption>()
                        .FirstOrDefault(e => e.CarrierWillPickUpOption.ToString().Equals(value));
                }
            }
        }

        /// <summary>
        /// Like the three wrappers below, this exposes a control value as a property that a binding
        /// expression can name.
        /// </summary>
        private bool AdditionalInsurance
        {
            get => EAZusatzverischerung.Checked;
            set => EAZusatzverischerung.Checked = value;
        }

        private bool UseWarenlagerAdresse
        {
            get => useWarenlagerAdresse.Checked;
            set => useWarenlagerAdresse.Checked = value;
        }

        /// <summary>
        /// The decimal comes straight from the numeric text box, so the box's non-negative,
        /// four-decimal limits apply to it.
        /// </summary>
        private decimal WarnIfLabelCostExceeds
        {
            get => tbEAMaxPrice.DecimalValue;
            set => tbEAMaxPrice.DecimalValue = value;
        }
        
        private bool PrintErrorLabels
        {
            get => _printErrorLabels.Checked;
            set => _printErrorLabels.Checked = value;
        }

        #endregion
        
        /// <summary>
        /// Public, and also called from OnFormClosing. For example, a failing weight check with the
        /// other two passing gives [false, true, true], so the result is false.
        /// </summary>
        public bool ValidateVm()
        {
            var result = new List<bool>
            {
                _weightControl.ValidateVm(),
                _packageDimensionControl.ValidateVm(),
                _shippingProviderControl.ValidateVm()
            };

            // All three validators run before the results are combined, because the list is filled
            // first. Each control therefore marks its own errors instead of stopping at the first
            // failure.
            return result.All(e => e);
        }

        /// <summary>
        /// Links each view model property to a form property and its control. It runs on every
        /// DataSource assignment.
        /// </summary>
        private void DataBind()
        {
            _controlBinder.Bind(() => DataSource.PickUpPreference, () => AbholungsOption, AbholungsDropDown);
            _controlBinder.Bind(() => DataSource.AdditionalInsurance, () => AdditionalInsurance, EAZusatzverischerung);
            _controlBinder.Bind(() => DataSource.UseWarenlagerAdresse, () => UseWarenlagerAdresse, useWarenlagerAdresse);
            _controlBinder.Bind(() => DataSource.WarnIfLabelCostExceeds, () => WarnIfLabelCostExceeds, tbEAMaxPrice);
            _controlBinder.Bind(() => DataSource.PrintErrorLabels, () => PrintErrorLabels, _printErrorLabels);
        }

        /// <summary>
        /// Cancelling here keeps the form open, so the user can correct the fields the children
        /// marked.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Validation and write-back happen only when the dialog closes with OK, which the
            // footer's Apply button sets. Cancel and the window close button skip both.
            if (DialogResult == DialogResult.OK)
            {
                if (!ValidateVm())
                {
                    e.Cancel = true;
                    return;
                }

                // Only pickup preference, cost warning and error-label printing are copied back to
                // the shared configuration model here.
                var odConfigModel = _configurationService.ShippingConfigurationModel;
                // The shared model receives these values directly, so any other holder of the
                // configuration service sees them as soon as the form closes with OK.
                odConfigModel.SellerFulfilledPrimeConfigurationModel.PickUpPreference =
                    _controlBinder.DataSource.PickUpPreference;
                odConfigModel.SellerFulfilledPrimeConfigurationModel.WarnIfLabelCostExceeds =
                    _controlBinder.DataSource.WarnIfLabelCostExceeds;
                odConfigModel.SellerFulfilledPrimeConfigurationModel.PrintErrorLabels =
                    _controlBinder.DataSource.PrintErrorLabels;
            }
        }

        /// <inheritdoc cref="ILocalizable"/>
        public void InitializeLocalizations()
        {
            // Label texts come from the general resources, while the tool tip and header texts for
            // error labels come from the marketplace resource class.
            _lbAdditionalInsurance.Text = global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_AdditionalInsurance_Label;
            _lbAbholung.Text = global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_PickupOption_Label;
            lbUseWarenlagerAdresse.Text = global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_UseWarenlagerAdresse_Label;
            lbEAMaxPrice.Text = global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_EAMaxBetrag_Label;
            // The "${0}" placeholder is passed through as an argument so that the localized format
            // controls how the amount is shown in the price box.
            tbEAMaxPrice.FormatString = string.Format(global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_EAMaxBetrag_EingabeFormat, "${0}", "");
            lbEAMaxPriceExplanation.Text = global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_EAMaxBetragErklaerung_Label;
            // The title and text shown when hovering the second info icon, which sits next to the
            // error-label checkbox.
            toolTipFeltetikettDrucken.ToolTipTitle = AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_Fehleretikett_drucken;
            toolTipFeltetikettDrucken.SetToolTip(_infoIcon2, AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_Fehleretikett_drucken_tooltip);

            // The first info icon, beside the insurance checkbox, gets the transport insurance
            // tool tip.
            toolTip1.ToolTipTitle = global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_SetTransportInsuranceInformationToolTip_Title;
            toolTip1.SetToolTip(_infoIcon1, global::melveFen.Properties.Resources.AmazonShippingConfigurationForm_SetTransportInsuranceInformationToolTip_Message);
            // Replaces the "${...}" placeholder title that InitializeComponent set.
            cylatroDialogHeader.HeaderTitle = AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_HeaderTitle;
            // The same caption as the tool tip title above, so the label and the tool tip agree.
            _lblDhlPickup.Text = AmazonResource.AmazonShippingConfiguration_SellerFulfilledPrime_Fehleretikett_drucken;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is null if InitializeComponent never ran, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a fixed-size window, since the minimum and maximum sizes are equal. The header is
        /// docked at the top, then the transport group box, which holds a seven-row grid. The
        /// footer, weight control and size calculator are docked at the bottom, and a filling panel
        /// holds the dimension and provider controls. The footer's two buttons are loaded from the
        /// form's resources, which lets the constructor find them by type afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(AmazonShippingLabelsConfigurationForm));
            _cylatroInformationFooter = new privaNix.cylatroDialogFooter();
            errorProvider1 = new ErrorProvider(components);
            cylatroDialogHeader = new WPF.DialogHeader.DialogHeader();
            toolTip1 = new ToolTip(components);
            TransportGroupBox = new GroupBox();
            hlpPanel = new TableLayoutPanel();
            _lblDhlPickup = new Label();
            _lbAbholung = new Label();
            AbholungsDropDown = new ComboBox();
            _lbAdditionalInsurance = new Label();
            EAZusatzverischerung = new CheckBox();
            useWarenlagerAdresse = new CheckBox();
            lbUseWarenlagerAdresse = new Label();
            _infoIcon1 = new PictureBox();
            lbEAMaxPrice = new Label();
            tbEAMaxPrice = new talteNor.NumericTextBox();
            lbEAMaxPriceExplanation = new talteNor.DescriptionTextBox();
            _printErrorLabels = new CheckBox();
            _weightControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.WeightControl();
            _calcPackageSizeControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.CalcPackageSizeControl();
            panel1 = new Panel();
            _shippingProviderControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.ShippingProviderControl();
            _packageDimensionControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.DimensionControl();
            _infoIcon2 = new PictureBox();
            toolTipFeltetikettDrucken = new ToolTip(components);
            ((ISupportInitialize)errorProvider1).BeginInit();
            TransportGroupBox.SuspendLayout();
            hlpPanel.SuspendLayout();
            ((ISupportInitialize)_infoIcon1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)_infoIcon2).BeginInit();
            SuspendLayout();
            // 
            // cylatroInformationFooter
            // 
            _cylatroInformationFooter.BackColor = SystemColors.Control;
            _cylatroInformationFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("_applyButton.Buttons"));
            _cylatroInformationFooter.Buttons.Add((privaNix.cylatroFooterItem)resources.GetObject("_cancelButton.Buttons"));
            _cylatroInformationFooter.Dock = DockStyle.Bottom;
            _cylatroInformationFooter.Location = new Point(0, 557);
            _cylatroInformationFooter.Margin = new Padding(2);
            _cylatroInformationFooter.Name = "cylatroInformationFooter";
            _cylatroInformationFooter.Size = new Size(608, 36);
            _cylatroInformationFooter.TabIndex = 1;
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // cylatroDialogHeader
            // 
            cylatroDialogHeader.Dock = DockStyle.Top;
            cylatroDialogHeader.HeaderDescription = "${AmazonShippingConfigurationForm_DialogHeader_HeaderDescription}";
            cylatroDialogHeader.HeaderTitle = "${AmazonShippingConfigurationForm_DialogHeader_HeaderTitle}";
            cylatroDialogHeader.HotlinkTitle = "?";
            cylatroDialogHeader.HotlinkUrl = "https://help.example/versand/deutsche-post-importieren/";
            cylatroDialogHeader.IconImage = global::melveFen.Properties.Resources.jtlicon;
            cylatroDialogHeader.Location = new Point(0, 0);
            cylatroDialogHeader.Margin = new Padding(2);
            cylatroDialogHeader.MaximumSize = new Size(4000, 50);
            cylatroDialogHeader.Name = "cylatroDialogHeader";
            cylatroDialogHeader.Size = new Size(608, 50);
            cylatroDialogHeader.TabIndex = 0;
            // 
            // TransportGroupBox
            // 
            TransportGroupBox.Controls.Add(hlpPanel);
            TransportGroupBox.Dock = DockStyle.Top;
            TransportGroupBox.Location = new Point(0, 50);
            TransportGroupBox.Margin = new Padding(2);
            TransportGroupBox.Name = "TransportGroupBox";
            TransportGroupBox.Size = new Size(608, 220);
            TransportGroupBox.TabIndex = 4;
            TransportGroupBox.TabStop = false;
            TransportGroupBox.Text = "Transportoptionen";
            // 
            // hlpPanel
            // 
            hlpPanel.ColumnCount = 4;
            hlpPanel.ColumnStyles.Add(new ColumnStyle());
            hlpPanel.ColumnStyles.Add(new ColumnStyle());
            hlpPanel.ColumnStyles.Add(new ColumnStyle());
            hlpPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            hlpPanel.Controls.Add(_infoIcon2, 2, 5);
            hlpPanel.Controls.Add(_lblDhlPickup, 0, 5);
            hlpPanel.Controls.Add(_lbAbholung, 0, 0);
            hlpPanel.Controls.Add(AbholungsDropDown, 1, 0);
            hlpPanel.Controls.Add(_lbAdditionalInsurance, 0, 1);
            hlpPanel.Controls.Add(EAZusatzverischerung, 1, 1);
            hlpPanel.Controls.Add(useWarenlagerAdresse, 1, 2);
            hlpPanel.Controls.Add(lbUseWarenlagerAdresse, 0, 2);
            hlpPanel.Controls.Add(_infoIcon1, 2, 1);
            hlpPanel.Controls.Add(lbEAMaxPrice, 0, 3);
            hlpPanel.Controls.Add(tbEAMaxPrice, 1, 3);
            hlpPanel.Controls.Add(lbEAMaxPriceExplanation, 0, 6);
            hlpPanel.Controls.Add(_printErrorLabels, 1, 5);
            hlpPanel.Dock = DockStyle.Fill;
            hlpPanel.Location = new Point(3, 16);
            hlpPanel.Margin = new Padding(2);
            hlpPanel.Name = "hlpPanel";
            hlpPanel.RowCount = 7;
            hlpPanel.RowStyles.Add(new RowStyle());
            hlpPanel.RowStyles.Add(new RowStyle());
            hlpPanel.RowStyles.Add(new RowStyle());
            hlpPanel.RowStyles.Add(new RowStyle());
            hlpPanel.RowStyles.Add(new RowStyle());
            hlpPanel.RowStyles.Add(new RowStyle());
            hlpPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            hlpPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            hlpPanel.Size = new Size(602, 201);
            hlpPanel.TabIndex = 0;
            // 
            // _lblDhlPickup
            // 
            _lblDhlPickup.AutoSize = true;
            _lblDhlPickup.Dock = DockStyle.Fill;
            _lblDhlPickup.Location = new Point(2, 94);
            _lblDhlPickup.Margin = new Padding(2, 0, 2, 0);
            _lblDhlPickup.Name = "_lblDhlPickup";
            _lblDhlPickup.Size = new Size(330, 25);
            _lblDhlPickup.TabIndex = 25;
            _lblDhlPickup.Text = "Fehleretikett drucken";
            _lblDhlPickup.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbAbholung
            // 
            _lbAbholung.AutoSize = true;
            _lbAbholung.Dock = DockStyle.Fill;
            _lbAbholung.Location = new Point(2, 0);
            _lbAbholung.Margin = new Padding(2, 0, 2, 0);
            _lbAbholung.Name = "_lbAbholung";
            _lbAbholung.Size = new Size(330, 25);
            _lbAbholung.TabIndex = 4;
            _lbAbholung.Text = "Ausgewählte Option  ";
            _lbAbholung.TextAlign = ContentAlignment.MiddleRight;
            // 
            // AbholungsDropDown
            // 
            AbholungsDropDown.Dock = DockStyle.Fill;
            AbholungsDropDown.Location = new Point(336, 2);
            AbholungsDropDown.Margin = new Padding(2);
            AbholungsDropDown.Name = "AbholungsDropDown";
            AbholungsDropDown.Size = new Size(102, 21);
            AbholungsDropDown.TabIndex = 5;
            // 
            // _lbAdditionalInsurance
            // 
            _lbAdditionalInsurance.AutoSize = true;
            _lbAdditionalInsurance.Dock = DockStyle.Fill;
            _lbAdditionalInsurance.Location = new Point(2, 25);
            _lbAdditionalInsurance.Margin = new Padding(2, 0, 2, 0);
            _lbAdditionalInsurance.Name = "_lbAdditionalInsurance";
            _lbAdditionalInsurance.Size = new Size(330, 25);
            _lbAdditionalInsurance.TabIndex = 6;
            _lbAdditionalInsurance.Text = "Zusatzversicherung";
            _lbAdditionalInsurance.TextAlign = ContentAlignment.MiddleRight;
            // 
            // EAZusatzverischerung
            // 
            EAZusatzverischerung.AutoSize = true;
            EAZusatzverischerung.Dock = DockStyle.Fill;
            EAZusatzverischerung.Location = new Point(336, 27);
            EAZusatzverischerung.Margin = new Padding(2);
            EAZusatzverischerung.Name = "EAZusatzverischerung";
            EAZusatzverischerung.Size = new Size(102, 21);
            EAZusatzverischerung.TabIndex = 7;
            EAZusatzverischerung.UseVisualStyleBackColor = true;
            // 
            // useWarenlagerAdresse
            // 
            useWarenlagerAdresse.AutoSize = true;
            useWarenlagerAdresse.Location = new Point(336, 52);
            useWarenlagerAdresse.Margin = new Padding(2);
            useWarenlagerAdresse.Name = "useWarenlagerAdresse";
            useWarenlagerAdresse.Size = new Size(15, 14);
            useWarenlagerAdresse.TabIndex = 8;
            useWarenlagerAdresse.UseVisualStyleBackColor = true;
            // 
            // lbUseWarenlagerAdresse
            // 
            lbUseWarenlagerAdresse.AutoSize = true;
            lbUseWarenlagerAdresse.Dock = DockStyle.Fill;
            lbUseWarenlagerAdresse.Location = new Point(2, 50);
            lbUseWarenlagerAdresse.Margin = new Padding(2, 0, 2, 0);
            lbUseWarenlagerAdresse.Name = "lbUseWarenlagerAdresse";
            lbUseWarenlagerAdresse.Size = new Size(330, 18);
            lbUseWarenlagerAdresse.TabIndex = 9;
            lbUseWarenlagerAdresse.Text = "Warenlageradresse als Empfängeradresse verwenden";
            lbUseWarenlagerAdresse.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _infoIcon1
            // 
            _infoIcon1.Dock = DockStyle.Fill;
            _infoIcon1.Image = global::melveFen.Properties.Resources.info;
            _infoIcon1.Location = new Point(442, 27);
            _infoIcon1.Margin = new Padding(2);
            _infoIcon1.Name = "_infoIcon1";
            _infoIcon1.Size = new Size(20, 21);
            _infoIcon1.SizeMode = PictureBoxSizeMode.CenterImage;
            _infoIcon1.TabIndex = 20;
            _infoIcon1.TabStop = false;
            // 
            // lbEAMaxPrice
            // 
            lbEAMaxPrice.AutoSize = true;
            lbEAMaxPrice.Dock = DockStyle.Fill;
            lbEAMaxPrice.Location = new Point(2, 68);
            lbEAMaxPrice.Margin = new Padding(2, 0, 2, 0);
            lbEAMaxPrice.Name = "lbEAMaxPrice";
            lbEAMaxPrice.Size = new Size(330, 26);
            lbEAMaxPrice.TabIndex = 22;
            lbEAMaxPrice.Text = "Maximaler Betrag";
            lbEAMaxPrice.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbEAMaxPrice
            // 
            tbEAMaxPrice.AllowDecimals = true;
            tbEAMaxPrice.AllowNegativeValues = false;
            tbEAMaxPrice.AllowSpace = false;
            tbEAMaxPrice.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            tbEAMaxPrice.DisabledTextboxIcon = null;
            tbEAMaxPrice.DoubleValue = 0D;
            tbEAMaxPrice.EnabledTextboxIcon = null;
            tbEAMaxPrice.FormatString = "${0}";
            tbEAMaxPrice.IntValue = 0;
            tbEAMaxPrice.Location = new Point(337, 71);
            tbEAMaxPrice.MaxDecimalPlaces = 4;
            tbEAMaxPrice.Name = "tbEAMaxPrice";
            tbEAMaxPrice.Size = new Size(100, 20);
            tbEAMaxPrice.TabIndex = 24;
            tbEAMaxPrice.Text = "$0.00";
            tbEAMaxPrice.TextAlign = HorizontalAlignment.Right;
            tbEAMaxPrice.Watermark = "";
            // 
            // lbEAMaxPriceExplanation
            // 
            hlpPanel.SetColumnSpan(lbEAMaxPriceExplanation, 4);
            lbEAMaxPriceExplanation.Description = null;
            lbEAMaxPriceExplanation.ForeColor = Color.Gray;
            lbEAMaxPriceExplanation.Location = new Point(7, 126);
            lbEAMaxPriceExplanation.Margin = new Padding(7);
            lbEAMaxPriceExplanation.Multiline = true;
            lbEAMaxPriceExplanation.Name = "lbEAMaxPriceExplanation";
            lbEAMaxPriceExplanation.ReadOnly = true;
            lbEAMaxPriceExplanation.Size = new Size(588, 68);
            lbEAMaxPriceExplanation.TabIndex = 23;
            lbEAMaxPriceExplanation.Text = resources.GetString("lbEAMaxPriceExplanation.Text");
            // 
            // _printErrorLabels
            // 
            _printErrorLabels.AutoSize = true;
            _printErrorLabels.Dock = DockStyle.Fill;
            _printErrorLabels.Location = new Point(336, 96);
            _printErrorLabels.Margin = new Padding(2);
            _printErrorLabels.Name = "_printErrorLabels";
            _printErrorLabels.Size = new Size(102, 21);
            _printErrorLabels.TabIndex = 26;
            _printErrorLabels.UseVisualStyleBackColor = true;
            // 
            // _weightControl
            // 
            _weightControl.Dock = DockStyle.Bottom;
            _weightControl.Location = new Point(0, 477);
            _weightControl.Margin = new Padding(2);
            _weightControl.Name = "_weightControl";
            _weightControl.Size = new Size(608, 80);
            _weightControl.TabIndex = 7;
            // 
            // _calcPackageSizeControl
            // 
            _calcPackageSizeControl.Dock = DockStyle.Bottom;
            _calcPackageSizeControl.Location = new Point(0, 462);
            _calcPackageSizeControl.Margin = new Padding(6, 4, 4, 4);
            _calcPackageSizeControl.Name = "_calcPackageSizeControl";
            _calcPackageSizeControl.Size = new Size(608, 15);
            _calcPackageSizeControl.TabIndex = 8;
            // 
            // panel1
            // 
            panel1.Controls.Add(_shippingProviderControl);
            panel1.Controls.Add(_packageDimensionControl);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 270);
            panel1.Name = "panel1";
            panel1.Size = new Size(608, 192);
            panel1.TabIndex = 9;
            // 
            // _shippingProviderControl
            // 
            _shippingProviderControl.Dock = DockStyle.Fill;
            _shippingProviderControl.Location = new Point(298, 0);
            _shippingProviderControl.MinimumSize = new Size(298, 159);
            _shippingProviderControl.Name = "_shippingProviderControl";
            _shippingProviderControl.Size = new Size(310, 192);
            _shippingProviderControl.TabIndex = 3;
            // 
            // _packageDimensionControl
            // 
            _packageDimensionControl.Dock = DockStyle.Left;
            _packageDimensionControl.Location = new Point(0, 0);
            _packageDimensionControl.Margin = new Padding(2);
            _packageDimensionControl.MinimumSize = new Size(264, 127);
            _packageDimensionControl.Name = "_packageDimensionControl";
            _packageDimensionControl.Size = new Size(298, 192);
            _packageDimensionControl.TabIndex = 2;
            // 
            // _infoIcon2
            // 
            _infoIcon2.Dock = DockStyle.Fill;
            _infoIcon2.Image = global::melveFen.Properties.Resources.info;
            _infoIcon2.Location = new Point(442, 96);
            _infoIcon2.Margin = new Padding(2);
            _infoIcon2.Name = "_infoIcon2";
            _infoIcon2.Size = new Size(20, 21);
            _infoIcon2.SizeMode = PictureBoxSizeMode.CenterImage;
            _infoIcon2.TabIndex = 27;
            _infoIcon2.TabStop = false;
            // 
            // AmazonShippingLabelsConfigurationForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(608, 593);
            Controls.Add(panel1);
            Controls.Add(_calcPackageSizeControl);
            Controls.Add(_weightControl);
            Controls.Add(TransportGroupBox);
            Controls.Add(cylatroDialogHeader);
            Controls.Add(_cylatroInformationFooter);
            Margin = new Padding(2);
            MaximumSize = new Size(624, 632);
            MinimumSize = new Size(624, 632);
            Name = "AmazonShippingLabelsConfigurationForm";
            Text = "Amazon Versandkonfiguration";
            ((ISupportInitialize)errorProvider1).EndInit();
            TransportGroupBox.ResumeLayout(false);
            hlpPanel.ResumeLayout(false);
            hlpPanel.PerformLayout();
            ((ISupportInitialize)_infoIcon1).EndInit();
            panel1.ResumeLayout(false);
            ((ISupportInitialize)_infoIcon2).EndInit();
            ResumeLayout(false);
        }
    }
}

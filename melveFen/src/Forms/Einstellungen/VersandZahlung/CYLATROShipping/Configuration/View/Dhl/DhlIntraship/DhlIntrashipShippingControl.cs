/*
 * Hosts the WinForms settings panel for DHL Intraship shipping, with fields for accounts, return
 * service, export documents and shipment options. Assigning DataSource fills the two combo lists,
 * registers a binding per wrapper property and hands the same view model to the shared child
 * controls and three account selectors; the binder receives it last. Each private wrapper property
 * turns a control state into a view model value and back, and some setters also enable or disable
 * dependent controls. ValidateVm collects results from the child controls plus the export and
 * return checks, and the edit dialogs write back only when closed with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLIntraship;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlIntraship
{
    /// <summary>
    /// Keeps the control out of the designer toolbox, so it is only placed from code or from
    /// another control's designer.
    /// </summary>
    [ToolboxItem(false)]
    public class DhlIntrashipShippingControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// Links each wrapper property to its view model property. It exists only outside design
        /// mode, and every member that uses it depends on that.
        /// </summary>
        private readonly SimpleViewModelBinder<DhlIntrashipShippingConfigurationViewModel> _binder;
        /// <summary>
        /// One dialog instance is created with the control and reused on every click of the export
        /// settings button. Dispose releases it.
        /// </summary>
        private readonly DhlExportDocumentsSettingsForm exportDocumentDialog = new DhlExportDocumentsSettingsForm();
        /// <summary>
        /// Owns the error providers and tooltips created in InitializeComponent, so they are
        /// disposed with it.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Group for the special shipment options. Its inner table puts labels in the first column,
        /// inputs in the second and the two editor buttons in the third.
        /// </summary>
        private GroupBox bgAccouterment;
        /// <summary>
        /// Base account selector. It gets BaseShippingAccount and is the only account selector that
        /// ValidateVm checks directly.
        /// </summary>
        private SelectCylatroShippingUserAccountControl selectCylatroShippingUserAccountControl;
        /// <summary>
        /// Tracking account selector, bound to TrackingAccountViewModel.
        /// </summary>
        private SelectCylatroShippingUserAccountControl selectTrackingAccountControl;
        private TableLayoutPanel tblAccouterment;
        private ComboBox cbInsuranceType;
        /// <summary>
        /// Passed to the binder in the constructor, and used by the binder for binding errors.
        /// </summary>
        private ErrorProvider errorProvider;
        private CheckBox cbBulkfreight;
        /// <summary>
        /// A second error provider, created next to errorProvider; the constructor hands only
        /// errorProvider to the binder.
        /// </summary>
        private ErrorProvider numericErrorProvider;
        private CheckBox cbValidateAdress;
        /// <summary>
        /// Gets its text for the info icon beside the customer data checkbox in the constructor.
        /// </summary>
        private ToolTip ttDoNotSendCustomerData;
        private CheckBox cbTexteAbschneiden;
        private CheckBox cbDropShipping;
        private Label lblCodReference;
        private Label lblBulkfreight;
        private Label lblInsuranceType;
        private Label lblValidateAdress;
        private Label lblTexteAbschneiden;
        private Label lblDropShipping;
        /// <summary>
        /// The four shared child controls (e-mail, minimum age, dimension, weight) receive the
        /// whole Intraship view model and each validate themselves in ValidateVm.
        /// </summary>
        private EMailNotificationControl eMailNotificationControl1;
        private MinimumAgeControl minimumAgeControl1;
        private Label lblReference;
        private DimensionControl dimensionControl;
        private WeightControl weigthControl;
        private Button btnReference;
        private TextBox tbReference;
        private TextBox tbCodReference;
        private ComboBox cbCodAmountDistributionType;
        private Label lblCodAmountDistributionType;
        /// <summary>
        /// Holds the export checkbox and the button that opens exportDocumentDialog.
        /// </summary>
        private GroupBox gbExportDocuments;
        private TableLayoutPanel tblExportDocuments;
        private CheckBox cbExportDocuments;
        private Button btnConfigureExportDocuments;
        private GroupBox gbUserAccount;
        private GroupBox gbTracking;
        private Label lblCustomerData;
        /// <summary>
        /// Puts the customer data checkbox and its info icon on one row.
        /// </summary>
        private TableLayoutPanel tblCustomerDataPanel;
        private PictureBox imgDontSendCustomerData;
        private CheckBox cbDoNotSendCustomerData;
        /// <summary>
        /// Return service group. Its checkbox stays enabled, and the portal, receiver and account
        /// inputs below it follow the checkbox through SetReturnServiceControlsState.
        /// </summary>
        private GroupBox gbReurnService;
        private TableLayoutPanel tblReturnSettingsPanel;
        private CheckBox cbIsEnabledForReturnService;
        private Label lblPortalId;
        private TextBox tbPortalId;
        /// <summary>
        /// Return account selector. It is checked by ValidateReturnServiceSettings, not directly by
        /// ValidateVm.
        /// </summary>
        private SelectCylatroShippingUserAccountControl selectCylatroShippingReturnUserAccountControl;
        private TextBox tbReturnReceiverName;
        private Label lblReturnReceiverName;
        private Button btnCodVerwendungszweck;
        /// <summary>
        /// Its text is set in InitializeLocalizations from a resource template, not in the
        /// designer.
        /// </summary>
        private ToolTip ttDropShipping;
        private Label lblPrintErrorLabel;
        /// <summary>
        /// Puts the error label checkbox and its info icon on one row, like the customer data
        /// panel.
        /// </summary>
        private TableLayoutPanel tblPrintErrorLabelPanel;
        private PictureBox imgPrintErrorLabel;
        private CheckBox cbPrintErrorLabel;
        private ToolTip ttPrintErrorLabel;
        /// <summary>
        /// Disabled along with cbUseTracking when the view model reports tracking as unavailable.
        /// </summary>
        private Label lblUseTracking;
        private CheckBox cbUseTracking;

        /// <summary>
        /// The order of steps matters: the designer fields must exist before the binder, tooltips
        /// or localization can reach them.
        /// </summary>
        public DhlIntrashipShippingControl()
        {
            // Creates every control, the error providers and the tooltips that the later steps
            // use.
            InitializeComponent();
            // The binder is not created in the Visual Studio designer, so the designer can host
            // the control without a view model. In that case _binder stays null.
            if (!DesignMode)
            {
                // The binder gets this control and errorProvider. Its data source is set only
                // later, through DhlIntrashipDataSource.
                _binder = new SimpleViewModelBinder<DhlIntrashipShippingConfigurationViewModel>(this, errorProvider);
            }

            // The info icons get their tooltips after InitializeComponent, because the tooltip and
            // picture box instances exist only from then on.
            SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, imgDontSendCustomerData);
            SetPrintErrorLabelToolTip(ttPrintErrorLabel, imgPrintErrorLabel);
            // Replaces the German designer defaults with resource texts, so it must come after
            // InitializeComponent.
            InitializeLocalizations();
        }

        /// <inheritdoc />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            // Returns the binder's view model as the base type. It relies on _binder, which is
            // created only outside design mode.
            get => DhlIntrashipDataSource;
            set
            {
                // Only the Intraship view model is accepted; any other type raises
                // InvalidCastException. A null value is not this type either, so it takes the same
                // path and the message then calls GetType on null.
                if (value is DhlIntrashipShippingConfigurationViewModel result)
                {
                    // All setup runs in the private setter, so each assignment rebuilds the combo
                    // lists and bindings and reassigns every child data source.
                    DhlIntrashipDataSource = result;
                }
                else
                {
                    throw new InvalidCastException(
                        $"Der Typ '{value.GetType()}' kann nicht in den Typ '{
                            PropertyAccessHelper.GetPropertyName<DhlIntrashipShippingConfigurationViewModel>(() =>
                                DhlIntrashipDataSource)}' konvertiert werden");
                }
            }
        }

        /// <summary>
        /// The binder holds the current view model. Reading this property before any assignment
        /// returns whatever the binder holds at that point.
        /// </summary>
        private DhlIntrashipShippingConfigurationViewModel DhlIntrashipDataSource
        {
            get => _binder.DataSource;
            set
            {
                // Tracking availability is applied first so the tracking checkbox already has its
                // enabled state when the bindings below push the stored value into it.
                SetTrackingControlState(value.TrackingEnabled);
                // The combo boxes need their enum lists before InitializeBindings runs, because
                // the InsuranceType and CodAmountDistributionType setters select by index and
                // would have no items to select otherwise.
                InitializeComboBoxBindings();
                // Runs on every assignment, not only the first, because the setter has no guard
                // for an earlier view model.
                InitializeBindings();
                // These shared controls take the Intraship view model itself, unlike the account
                // selectors below, which get sub-view-models.
                eMailNotificationControl1.DataSource = value;
                weigthControl.DataSource = value;
                minimumAgeControl1.DataSource = value;
                dimensionControl.DataSource = value;
                // Each account selector gets its own sub-view-model, so the base, tracking and
                // return accounts are chosen independently.
                selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
                // The tracking selector gets its own view model even when TrackingEnabled is
                // false; only the checkbox row is disabled in that case.
                selectTrackingAccountControl.DataSource = value.TrackingAccountViewModel;
                selectCylatroShippingReturnUserAccountControl.DataSource = value.ReturnServiceShipperAccount;
                // The view model's command drives the export settings button, and
                // CreateExportDocuments also switches its Enabled state.
                value.OpenExportDocumentSettingsForm.Bind(btnConfigureExportDocuments);
                // The binder receives the view model last, after every binding and child control
                // is set up, so the first sync into the controls finds them all ready.
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Converts between the selected list entry and the enum. For example, if the list holds
        /// three values numbered 0 to 2 and the second is selected, the getter returns the member
        /// with value 1.
        /// </summary>
        private CodAmountDistributionTypes CodAmountDistributionType
        {
            get
            {
                // Before the list is bound, or when nothing is selected, the getter falls back to
                // WholeAmountAtFirstPackage instead of throwing.
                if (cbCodAmountDistributionType.SelectedValue != null)
                {
                    // The cast works because the list is filled from EnumReader, whose entries are
                    // EnumValue objects. Any other item type would throw InvalidCastException.
                    EnumValue selectedValue = (EnumValue)cbCodAmountDistributionType.SelectedItem;
                    if (selectedValue != null)
                    {
                        // The stored member is cast back to the concrete enum type for the binder.
                        return (CodAmountDistributionTypes)selectedValue.Value;
                    }
                }

                return CodAmountDistributionTypes.WholeAmountAtFirstPackage;
            }
            // For example, a stored value whose integer is 2 selects the third list entry.
            set
            {
                // The index is the enum's integer value, so this holds only while EnumReader lists
                // CodAmountDistributionTypes in declaration order and the values run 0, 1, 2 and
                // so on without gaps.
                cbCodAmountDistributionType.SelectedIndex = (int)value;
            }
        }

        /// <summary>
        /// Same translation as CodAmountDistributionType, but for the insurance list.
        /// </summary>
        private DhlInsuranceTypes InsuranceType
        {
            get
            {
                if (cbInsuranceType.SelectedValue != null)
                {
                    EnumValue selectedValue = (EnumValue)cbInsuranceType.SelectedItem;
                    if (selectedValue != null)
                    {
                        // Returns the selected entry's member as DhlInsuranceTypes.
                        return (DhlInsuranceTypes)selectedValue.Value;
                    }
                }

                // With no selection the insurance type reads as None.
                return DhlInsuranceTypes.None;
            }
            // For example, value 0 selects the first entry.
            set
            {
                // As with the COD combo box, the enum value is used as the list index and must
                // match the position of the entry in EnumReader's list.
                cbInsuranceType.SelectedIndex = (int)value;
            }
        }

        private bool Bulkfreight
        {
            get => cbBulkfreight.Checked;
            set => cbBulkfreight.Checked = value;
        }

        private bool DropShipping
        {
            get => cbDropShipping.Checked;
            set => cbDropShipping.Checked = value;
        }

        private bool AdressValidation
        {
            get => cbValidateAdress.Checked;
            set => cbValidateAdress.Checked = value;
        }

        private bool TexteAbschneiden
        {
            get => cbTexteAbschneiden.Checked;
            set => cbTexteAbschneiden.Checked = value;
        }

        /// <summary>
        /// Any path that goes through this setter, including loading a view model, leaves the
        /// settings button's enabled state matching the checkbox.
        /// </summary>
        private bool CreateExportDocuments
        {
            get => cbExportDocuments.Checked;
            set
            {
                // The settings button follows the checkbox, so export documents can be configured
                // only while their creation is switched on.
                cbExportDocuments.Checked = value;
                btnConfigureExportDocuments.Enabled = value;
            }
        }

        private string Reference
        {
            get => tbReference.Text;
            set => tbReference.Text = value;
        }

        private string CodReference
        {
            get => tbCodReference.Text;
            set => tbCodReference.Text = value;
        }

        private bool DoNotSendCustomerData
        {
            get => cbDoNotSendCustomerData.Checked;
            set => cbDoNotSendCustomerData.Checked = value;
        }

        /// <summary>
        /// The binder's setter path keeps the dependent return inputs consistent each time the flag
        /// is loaded or set.
        /// </summary>
        private bool IsEnabledForReturnService
        {
            get => cbIsEnabledForReturnService.Checked;
            set
            {
                cbIsEnabledForReturnService.Checked = value;
                // Setting the flag also enables or disables the portal, receiver and
                // return-account inputs, so the UI state cannot drift from the bound value.
                SetReturnServiceControlsState(value);
            }
        }

        /// <summary>
        /// Bound to ReturnReceiverId in InitializeBindings. The text box is named for the receiver
        /// name.
        /// </summary>
        private string ReturnReceiverName
        {
            get => tbReturnReceiverName.Text;
            set => tbReturnReceiverName.Text = value;
        }

        private string ReturnPortalId
        {
            get => tbPortalId.Text;
            set => tbPortalId.Text = value;
        }

        private bool PrintErrorLabel
        {
            get => cbPrintErrorLabel.Checked;
            set => cbPrintErrorLabel.Checked = value;
        }

        private bool UseTracking
        {
            get => cbUseTracking.Checked;
            set => cbUseTracking.Checked = value;
        }

        /// <summary>
        /// Public through ILocalizable, so it can be called again to reload every text. A repeated
        /// call also replaces the drop shipping tooltip text.
        /// </summary>
        public void InitializeLocalizations()
        {
            // The template is expected to contain a {0} placeholder. Without one, string.Format
            // leaves the text unchanged.
            string toolTipTemplate = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_ttDropShipping_TextTemplate;
            // The resource text is a format template, and {0} receives a line break so the tooltip
            // spans several lines.
            ttDropShipping.SetToolTip(cbDropShipping, string.Format(toolTipTemplate, Environment.NewLine));
            // Each assignment overwrites the matching designer default. Controls left out of this
            // list keep the designer text.
            gbUserAccount.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_gbUserAccount_Text;
            gbTracking.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_gbTracking_Text;
            gbExportDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_gbExportDocuments_Text;
            btnConfigureExportDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_btnConfigureExportDocuments_Text;
            cbExportDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbExportDocuments_Text;
            bgAccouterment.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_bgAccouterment_Text;
            btnReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_btnReference_Text;
            lblReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblReference_Text;
            lblCodReference.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblCodReference_Text;
            lblInsuranceType.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblInsuranceType_Text;
            lblCodAmountDistributionType.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblCodAmountDistributionType_Text;
            lblValidateAdress.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblValidateAdress_Text;
            cbValidateAdress.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbValidateAdress_Text;
            cbTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbTexteAbschneiden_Text;
            lblTexteAbschneiden.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblTexteAbschneiden_Text;
            cbDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbDropShipping_Text;
            lblDropShipping.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblDropShipping_Text;
            lblBulkfreight.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblBulkfreight_Text;
            cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbDoNotSendCustomerData_Text;
            lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblCustomerData_Text;
            btnCodVerwendungszweck.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_btnCodVerwendungszweck_Text;
            lblPrintErrorLabel.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblPrintErrorLabel_Text;
            // Only the texts are set here. The enabled state of this row comes from
            // SetTrackingControlState.
            lblUseTracking.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblUseTracking_Text;
            cbUseTracking.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbUseTracking_Text;
            gbReurnService.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_gbReurnService_Text;
            cbIsEnabledForReturnService.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_cbIsEnabledForReturnService_Text;
            lblPortalId.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblPortalId_Text;
            lblReturnReceiverName.Text = CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_lblReturnReceiverName_Text;
        }

        /// <inheritdoc />
        public override bool ValidateVm()
        {
            // Every child validation runs before any result is combined, so all controls show
            // their errors at once instead of stopping at the first failure.
            List<bool> validations = new List<bool>
            {
                eMailNotificationControl1.ValidateVm(),
                dimensionControl.ValidateVm(),
                weigthControl.ValidateVm(),
                minimumAgeControl1.ValidateVm(),
                selectCylatroShippingUserAccountControl.ValidateVm(),
            };
            // The export settings are checked only while export documents are enabled, and a
            // failure marks the checkbox, not the dialog's fields.
            if (CreateExportDocuments
              && !DhlIntrashipDataSource.IntrashipExportDocumentsSettingsViewModel.Validate())
            {
                // Adding false first makes the overall result false whatever SetError returns, so
                // the panel fails even if the marker call reports success.
                validations.Add(false);
                // Puts the error marker on the checkbox, since the dialog's own fields are not on
                // this panel.
                validations.Add(SetError(
                    cbExportDocuments,
                    CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_ValidateVm_InvalidExportDocumentsSettings_Error_Text));
            }

            // The return service fields are required only when the service is enabled, and
            // disabled inputs are never flagged.
            if (IsEnabledForReturnService)
            {
                // Counts as one entry even though ValidateReturnServiceSettings combines three
                // checks of its own.
                validations.Add(ValidateReturnServiceSettings());
            }

            // The panel is valid only if every collected result is true. The list always holds the
            // five child results, so it is never empty here.
            return validations.All(a => a);
        }

        /// <summary>
        /// The label is disabled together with the checkbox so the whole row looks unavailable when
        /// tracking cannot be used.
        /// </summary>
        private void SetTrackingControlState(bool enabled)
        {
            // Called only from the DhlIntrashipDataSource setter, so the state is refreshed for
            // each newly assigned view model and not later.
            cbUseTracking.Enabled = enabled;
            lblUseTracking.Enabled = enabled;
        }

        /// <summary>
        /// All three checks are built into the list before All runs, so both text boxes and the
        /// selector show their state together. For example, a receiver of "  " with a filled portal
        /// field marks only the receiver box, and the method returns false.
        /// </summary>
        private bool ValidateReturnServiceSettings()
        {
            // Blank or whitespace-only entries count as missing because the text is trimmed before
            // the check. An empty error string clears any earlier error on that box.
            return new List<bool>
            {
                SetNumericError(
                tbReturnReceiverName,
                string.IsNullOrEmpty(tbReturnReceiverName.Text.Trim())
                ? CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_ValidateReturnServiceSettings_MissingReceiver_Error_Text
                : string.Empty),
                SetNumericError(
                tbPortalId,
                string.IsNullOrEmpty(tbPortalId.Text.Trim())
                ? CYLATROShippingResources.ShippingConfiguration_DhlIntrashipShippingControl_ValidateReturnServiceSettings_MissingPortalId_Error_Text
                : string.Empty),
                  selectCylatroShippingReturnUserAccountControl.ValidateVm()
            }.All(a => a);
        }

        /// <summary>
        /// Also covers the labels, so the return block appears inactive as a whole.
        /// </summary>
        private void SetReturnServiceControlsState(bool enabled)
        {
            // The checkbox is left out, so the service can always be switched back on.
            tbPortalId.Enabled = enabled;
            selectCylatroShippingReturnUserAccountControl.Enabled = enabled;
            tbReturnReceiverName.Enabled = enabled;
            lblReturnReceiverName.Enabled = enabled;
            lblPortalId.Enabled = enabled;
        }

        /// <summary>
        /// Wrapper properties act as adapters, so the binder sees plain values instead of control
        /// states such as Checked or SelectedIndex.
        /// </summary>
        private void InitializeBindings()
        {
            // Each binding links a view model property, the local wrapper property and the control
            // whose changes trigger a sync.
            _binder.Bind(() => DhlIntrashipDataSource.Reference, () => Reference, tbReference);
            // The COD reference box uses the same pattern as the reference box, and both can also
            // be changed through the template editor buttons.
            _binder.Bind(() => DhlIntrashipDataSource.CodReference, () => CodReference, tbCodReference);
            _binder.Bind(() => DhlIntrashipDataSource.AdressValidation, () => AdressValidation, cbValidateAdress);
            _binder.Bind(() => DhlIntrashipDataSource.Bulkfreight, () => Bulkfreight, cbBulkfreight);
            _binder.Bind(() => DhlIntrashipDataSource.DropShipping, () => DropShipping, cbDropShipping);
            // Works only after InitializeComboBoxBindings has filled the list; the
            // DhlIntrashipDataSource setter runs that first.
            _binder.Bind(() => DhlIntrashipDataSource.InsuranceType, () => InsuranceType, cbInsuranceType);
            _binder.Bind(() => DhlIntrashipDataSource.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
            // The ShrinkAddressValues setting is shown through the TexteAbschneiden checkbox.
            _binder.Bind(() => DhlIntrashipDataSource.ShrinkAddressValues, () => TexteAbschneiden, cbTexteAbschneiden);
            _binder.Bind(() => DhlIntrashipDataSource.CreateExportDocuments, () => CreateExportDocuments, cbExportDocuments);
            _binder.Bind(() => DhlIntrashipDataSource.CodAmountDistributionType, () => CodAmountDistributionType, cbCodAmountDistributionType);
            // Loading this value also runs SetReturnServiceControlsState through the wrapper
            // setter.
            _binder.Bind(() => DhlIntrashipDataSource.IsEnabledForReturnService, () => IsEnabledForReturnService, cbIsEnabledForReturnService);
            // The receiver name box is bound to ReturnReceiverId.
            _binder.Bind(() => DhlIntrashipDataSource.ReturnReceiverId, () => ReturnReceiverName, tbReturnReceiverName);
            _binder.Bind(() => DhlIntrashipDataSource.PrintErrorLabel, () => PrintErrorLabel, cbPrintErrorLabel);
            // Goes through the public DataSource, which returns the same object. So UseTracking is
            // a member of the base view model type.
            _binder.Bind(() => DataSource.UseTracking, () => UseTracking, cbUseTracking);
        }

        /// <summary>
        /// Both lists are rebuilt from EnumReader on every view model assignment.
        /// </summary>
        private void InitializeComboBoxBindings()
        {
            // A new list is assigned on every data source change, which replaces any earlier list
            // and selection.
            cbInsuranceType.DataSource = EnumReader.GetValues<DhlInsuranceTypes>();
            cbCodAmountDistributionType.DataSource = EnumReader.GetValues<CodAmountDistributionTypes>();
        }

        /// <summary>
        /// Opens the template editor on the current text. Only OK writes the result back, so
        /// cancelling leaves both the box and the view model unchanged.
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            // A new editor is created for each click and starts from the current box text.
            TemplateEditorFormController editor = new TemplateEditorFormController();
            DialogResult closingResult = editor.ShowDialog(tbReference.Text);
            if (closingResult == DialogResult.OK)
            {
                // editor.DataSource holds the edited template text once the dialog closes with OK.
                tbReference.Text = editor.DataSource;
                // Setting Text in code does not go through the user-edit path, so the new value is
                // pushed to the view model explicitly.
                _binder.ManualSyncToObject(() => DhlIntrashipDataSource.Reference);
            }
        }

        /// <summary>
        /// Works like btnReference_Click, but for the cash-on-delivery reference box and its view
        /// model property.
        /// </summary>
        private void btnCodVerwendungszweck_Click(object sender, EventArgs e)
        {
            TemplateEditorFormController editor = new TemplateEditorFormController();
            DialogResult closingResult = editor.ShowDialog(tbCodReference.Text);
            if (closingResult == DialogResult.OK)
            {
                tbCodReference.Text = editor.DataSource;
                // Same explicit push as for the reference, here for the cash-on-delivery
                // reference.
                _binder.ManualSyncToObject(() => DhlIntrashipDataSource.CodReference);
            }
        }

        /// <summary>
        /// The dialog edits a fresh view model built from the current model, so cancelling discards
        /// its changes. The same dialog instance is reused on every click.
        /// </summary>
        private void btnConfigureExportDocuments_Click(object sender, EventArgs e)
        {
            // Each click replaces the dialog's data source, so nothing from an earlier cancelled
            // session carries over.
            exportDocumentDialog.IntrashipExportDocumentSettingsDataSource = new IntrashipExportDocumentsSettingsViewModel(
                                                                      DhlIntrashipDataSource
                                                                          .IntrashipExportDocumentsSettingsViewModel
                                                                          .Model);

            // Modal. Control returns here only when the dialog closes.
            DialogResult dialogResult = exportDocumentDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                // The values are written back to the model before the new view model replaces the
                // old one on the data source.
                exportDocumentDialog.IntrashipExportDocumentSettingsDataSource.WriteBackValues();
                // The old sub-view-model is replaced, so later calls to ValidateVm check this new
                // instance.
                DhlIntrashipDataSource.IntrashipExportDocumentsSettingsViewModel = exportDocumentDialog.IntrashipExportDocumentSettingsDataSource;
            }
        }

        /// <summary>
        /// Subscribers are attached to all three account selectors, so a request from the base,
        /// tracking or return selector reaches the same handler. Removing detaches from all three.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            // The same handler goes to all three selectors, and adding it twice also subscribes it
            // twice on each of them.
            add
            {
                selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value;
                selectTrackingAccountControl.OpenShipperManagementEvent += value;
                selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent += value;
            }
            // Detaching should pass the same delegate that was attached so each selector drops it.
            remove
            {
                selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value;
                selectTrackingAccountControl.OpenShipperManagementEvent -= value;
                selectCylatroShippingReturnUserAccountControl.OpenShipperManagementEvent -= value;
            }
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components such as the error providers and tooltips are owned by
            // the container and released with it.
            if (disposing && (components != null))
            {
                // Releases the error providers and tooltips registered with the container.
                components.Dispose();
            }

            if (disposing)
            {
                // The dialog is not in components, so it is disposed separately. It is created
                // when the field is initialized and is never null here.
                exportDocumentDialog.Dispose();
            }

            // The base class disposes last, after this control's own resources are released.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dimensionControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.DimensionControl();
            this.gbUserAccount = new System.Windows.Forms.GroupBox();
            this.selectCylatroShippingUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.gbTracking = new System.Windows.Forms.GroupBox();
            this.selectTrackingAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.weigthControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.WeightControl();
            this.eMailNotificationControl1 = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.EMailNotificationControl();
            this.minimumAgeControl1 = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.MinimumAgeControl();
            this.gbExportDocuments = new System.Windows.Forms.GroupBox();
            this.tblExportDocuments = new System.Windows.Forms.TableLayoutPanel();
            this.btnConfigureExportDocuments = new System.Windows.Forms.Button();
            this.cbExportDocuments = new System.Windows.Forms.CheckBox();
            this.bgAccouterment = new System.Windows.Forms.GroupBox();
            this.tblAccouterment = new System.Windows.Forms.TableLayoutPanel();
            this.tblPrintErrorLabelPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgPrintErrorLabel = new System.Windows.Forms.PictureBox();
            this.cbPrintErrorLabel = new System.Windows.Forms.CheckBox();
            this.btnReference = new System.Windows.Forms.Button();
            this.tbReference = new System.Windows.Forms.TextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.lblCodReference = new System.Windows.Forms.Label();
            this.tbCodReference = new System.Windows.Forms.TextBox();
            this.cbInsuranceType = new System.Windows.Forms.ComboBox();
            this.lblInsuranceType = new System.Windows.Forms.Label();
            this.cbCodAmountDistributionType = new System.Windows.Forms.ComboBox();
            this.lblCodAmountDistributionType = new System.Windows.Forms.Label();
            this.lblValidateAdress = new System.Windows.Forms.Label();
            this.cbValidateAdress = new System.Windows.Forms.CheckBox();
            this.cbTexteAbschneiden = new System.Windows.Forms.CheckBox();
            this.lblTexteAbschneiden = new System.Windows.Forms.Label();
            this.cbDropShipping = new System.Windows.Forms.CheckBox();
            this.lblDropShipping = new System.Windows.Forms.Label();
            this.lblBulkfreight = new System.Windows.Forms.Label();
            this.cbBulkfreight = new System.Windows.Forms.CheckBox();
            this.tblCustomerDataPanel = new System.Windows.Forms.TableLayoutPanel();
            this.imgDontSendCustomerData = new System.Windows.Forms.PictureBox();
            this.cbDoNotSendCustomerData = new System.Windows.Forms.CheckBox();
            this.lblCustomerData = new System.Windows.Forms.Label();
            this.btnCodVerwendungszweck = new System.Windows.Forms.Button();
            this.lblPrintErrorLabel = new System.Windows.Forms.Label();
            this.lblUseTracking = new System.Windows.Forms.Label();
            this.cbUseTracking = new System.Windows.Forms.CheckBox();
            this.gbReurnService = new System.Windows.Forms.GroupBox();
            this.tblReturnSettingsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.selectCylatroShippingReturnUserAccountControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls.SelectCylatroShippingUserAccountControl();
            this.cbIsEnabledForReturnService = new System.Windows.Forms.CheckBox();
            this.lblPortalId = new System.Windows.Forms.Label();
            this.tbPortalId = new System.Windows.Forms.TextBox();
            this.tbReturnReceiverName = new System.Windows.Forms.TextBox();
            this.lblReturnReceiverName = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.numericErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.ttDoNotSendCustomerData = new System.Windows.Forms.ToolTip(this.components);
            this.ttDropShipping = new System.Windows.Forms.ToolTip(this.components);
            this.ttPrintErrorLabel = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.gbUserAccount.SuspendLayout();
            this.gbTracking.SuspendLayout();
            this.gbExportDocuments.SuspendLayout();
            this.tblExportDocuments.SuspendLayout();
            this.bgAccouterment.SuspendLayout();
            this.tblAccouterment.SuspendLayout();
            this.tblPrintErrorLabelPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).BeginInit();
            this.tblCustomerDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).BeginInit();
            this.gbReurnService.SuspendLayout();
            this.tblReturnSettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.11816F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.88184F));
            this.tableLayoutPanel1.Controls.Add(this.dimensionControl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbUserAccount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gbTracking, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.weigthControl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.eMailNotificationControl1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.minimumAgeControl1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.gbExportDocuments, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.bgAccouterment, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.gbReurnService, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1512, 688);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dimensionControl
            // 
            this.dimensionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimensionControl.Location = new System.Drawing.Point(747, 105);
            this.dimensionControl.Margin = new System.Windows.Forms.Padding(5);
            this.dimensionControl.MinimumSize = new System.Drawing.Size(352, 156);
            this.dimensionControl.Name = "dimensionControl";
            this.dimensionControl.Size = new System.Drawing.Size(760, 161);
            this.dimensionControl.TabIndex = 7;
            // 
            // gbUserAccount
            // 
            this.gbUserAccount.Controls.Add(this.selectCylatroShippingUserAccountControl);
            this.gbUserAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbUserAccount.Location = new System.Drawing.Point(4, 4);
            this.gbUserAccount.Margin = new System.Windows.Forms.Padding(4);
            this.gbUserAccount.Name = "gbUserAccount";
            this.gbUserAccount.Padding = new System.Windows.Forms.Padding(4);
            this.gbUserAccount.Size = new System.Drawing.Size(734, 92);
            this.gbUserAccount.TabIndex = 0;
            this.gbUserAccount.TabStop = false;
            this.gbUserAccount.Text = "Benutzerkonto";
            // 
            // selectCylatroShippingUserAccountControl
            // 
            this.selectCylatroShippingUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectCylatroShippingUserAccountControl.Location = new System.Drawing.Point(4, 19);
            this.selectCylatroShippingUserAccountControl.Margin = new System.Windows.Forms.Padding(5);
            this.selectCylatroShippingUserAccountControl.Name = "selectCylatroShippingUserAccountControl";
            this.selectCylatroShippingUserAccountControl.Size = new System.Drawing.Size(726, 69);
            this.selectCylatroShippingUserAccountControl.TabIndex = 0;
            // 
            // gbTracking
            // 
            this.gbTracking.Controls.Add(this.selectTrackingAccountControl);
            this.gbTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTracking.Location = new System.Drawing.Point(4, 275);
            this.gbTracking.Margin = new System.Windows.Forms.Padding(4);
            this.gbTracking.Name = "gbTracking";
            this.gbTracking.Padding = new System.Windows.Forms.Padding(4);
            this.gbTracking.Size = new System.Drawing.Size(734, 62);
            this.gbTracking.TabIndex = 2;
            this.gbTracking.TabStop = false;
            this.gbTracking.Text = "Sendungsverfolgung";
            // 
            // selectTrackingAccountControl
            // 
            this.selectTrackingAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectTrackingAccountControl.Location = new System.Drawing.Point(4, 19);
            this.selectTrackingAccountControl.Margin = new System.Windows.Forms.Padding(5);
            this.selectTrackingAccountControl.Name = "selectTrackingAccountControl";
            this.selectTrackingAccountControl.Size = new System.Drawing.Size(726, 39);
            this.selectTrackingAccountControl.TabIndex = 0;
            // 
            // weigthControl
            // 
            this.weigthControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weigthControl.Location = new System.Drawing.Point(747, 5);
            this.weigthControl.Margin = new System.Windows.Forms.Padding(5);
            this.weigthControl.Name = "weigthControl";
            this.weigthControl.Size = new System.Drawing.Size(760, 90);
            this.weigthControl.TabIndex = 6;
            // 
            // eMailNotificationControl1
            // 
            this.eMailNotificationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eMailNotificationControl1.Location = new System.Drawing.Point(5, 413);
            this.eMailNotificationControl1.Margin = new System.Windows.Forms.Padding(5);
            this.eMailNotificationControl1.Name = "eMailNotificationControl1";
            this.eMailNotificationControl1.Size = new System.Drawing.Size(732, 172);
            this.eMailNotificationControl1.TabIndex = 4;
            // 
            // minimumAgeControl1
            // 
            this.minimumAgeControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.minimumAgeControl1.Location = new System.Drawing.Point(5, 346);
            this.minimumAgeControl1.Margin = new System.Windows.Forms.Padding(5);
            this.minimumAgeControl1.Name = "minimumAgeControl1";
            this.minimumAgeControl1.Size = new System.Drawing.Size(732, 57);
            this.minimumAgeControl1.TabIndex = 3;
            // 
            // gbExportDocuments
            // 
            this.gbExportDocuments.Controls.Add(this.tblExportDocuments);
            this.gbExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbExportDocuments.Location = new System.Drawing.Point(4, 594);
            this.gbExportDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.gbExportDocuments.Name = "gbExportDocuments";
            this.gbExportDocuments.Padding = new System.Windows.Forms.Padding(4);
            this.gbExportDocuments.Size = new System.Drawing.Size(734, 62);
            this.gbExportDocuments.TabIndex = 5;
            this.gbExportDocuments.TabStop = false;
            this.gbExportDocuments.Text = "Exportdokumente";
            // 
            // tblExportDocuments
            // 
            this.tblExportDocuments.ColumnCount = 2;
            this.tblExportDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.28285F));
            this.tblExportDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.71715F));
            this.tblExportDocuments.Controls.Add(this.btnConfigureExportDocuments, 1, 0);
            this.tblExportDocuments.Controls.Add(this.cbExportDocuments, 0, 0);
            this.tblExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblExportDocuments.Location = new System.Drawing.Point(4, 19);
            this.tblExportDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.tblExportDocuments.Name = "tblExportDocuments";
            this.tblExportDocuments.RowCount = 2;
            this.tblExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tblExportDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblExportDocuments.Size = new System.Drawing.Size(726, 39);
            this.tblExportDocuments.TabIndex = 0;
            // 
            // btnConfigureExportDocuments
            // 
            this.btnConfigureExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnConfigureExportDocuments.Location = new System.Drawing.Point(565, 4);
            this.btnConfigureExportDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.btnConfigureExportDocuments.MaximumSize = new System.Drawing.Size(0, 28);
            this.btnConfigureExportDocuments.Name = "btnConfigureExportDocuments";
            this.btnConfigureExportDocuments.Size = new System.Drawing.Size(157, 25);
            this.btnConfigureExportDocuments.TabIndex = 9;
            this.btnConfigureExportDocuments.Text = "Einstellungen";
            this.btnConfigureExportDocuments.UseVisualStyleBackColor = true;
            this.btnConfigureExportDocuments.Click += new System.EventHandler(this.btnConfigureExportDocuments_Click);
            // 
            // cbExportDocuments
            // 
            this.cbExportDocuments.AutoSize = true;
            this.cbExportDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbExportDocuments.Location = new System.Drawing.Point(4, 4);
            this.cbExportDocuments.Margin = new System.Windows.Forms.Padding(4);
            this.cbExportDocuments.Name = "cbExportDocuments";
            this.cbExportDocuments.Size = new System.Drawing.Size(553, 25);
            this.cbExportDocuments.TabIndex = 8;
            this.cbExportDocuments.Text = "Exportdokumente erstellen";
            this.cbExportDocuments.UseVisualStyleBackColor = true;
            // 
            // bgAccouterment
            // 
            this.bgAccouterment.Controls.Add(this.tblAccouterment);
            this.bgAccouterment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgAccouterment.Location = new System.Drawing.Point(746, 275);
            this.bgAccouterment.Margin = new System.Windows.Forms.Padding(4);
            this.bgAccouterment.Name = "bgAccouterment";
            this.bgAccouterment.Padding = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.SetRowSpan(this.bgAccouterment, 4);
            this.bgAccouterment.Size = new System.Drawing.Size(762, 381);
            this.bgAccouterment.TabIndex = 8;
            this.bgAccouterment.TabStop = false;
            this.bgAccouterment.Text = "Besonderheiten";
            // 
            // tblAccouterment
            // 
            this.tblAccouterment.ColumnCount = 3;
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccouterment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAccouterment.Controls.Add(this.tblPrintErrorLabelPanel, 1, 11);
            this.tblAccouterment.Controls.Add(this.btnReference, 2, 0);
            this.tblAccouterment.Controls.Add(this.tbReference, 1, 0);
            this.tblAccouterment.Controls.Add(this.lblReference, 0, 0);
            this.tblAccouterment.Controls.Add(this.lblCodReference, 0, 1);
            this.tblAccouterment.Controls.Add(this.tbCodReference, 1, 1);
            this.tblAccouterment.Controls.Add(this.cbInsuranceType, 1, 2);
            this.tblAccouterment.Controls.Add(this.lblInsuranceType, 0, 2);
            this.tblAccouterment.Controls.Add(this.cbCodAmountDistributionType, 1, 3);
            this.tblAccouterment.Controls.Add(this.lblCodAmountDistributionType, 0, 3);
            this.tblAccouterment.Controls.Add(this.lblValidateAdress, 0, 4);
            this.tblAccouterment.Controls.Add(this.cbValidateAdress, 1, 4);
            this.tblAccouterment.Controls.Add(this.cbTexteAbschneiden, 1, 5);
            this.tblAccouterment.Controls.Add(this.lblTexteAbschneiden, 0, 5);
            this.tblAccouterment.Controls.Add(this.cbDropShipping, 1, 6);
            this.tblAccouterment.Controls.Add(this.lblDropShipping, 0, 6);
            this.tblAccouterment.Controls.Add(this.lblBulkfreight, 0, 9);
            this.tblAccouterment.Controls.Add(this.cbBulkfreight, 1, 9);
            this.tblAccouterment.Controls.Add(this.tblCustomerDataPanel, 1, 10);
            this.tblAccouterment.Controls.Add(this.lblCustomerData, 0, 10);
            this.tblAccouterment.Controls.Add(this.btnCodVerwendungszweck, 2, 1);
            this.tblAccouterment.Controls.Add(this.lblPrintErrorLabel, 0, 11);
            this.tblAccouterment.Controls.Add(this.lblUseTracking, 0, 12);
            this.tblAccouterment.Controls.Add(this.cbUseTracking, 1, 12);
            this.tblAccouterment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAccouterment.Location = new System.Drawing.Point(4, 19);
            this.tblAccouterment.Margin = new System.Windows.Forms.Padding(4);
            this.tblAccouterment.Name = "tblAccouterment";
            this.tblAccouterment.RowCount = 14;
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAccouterment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAccouterment.Size = new System.Drawing.Size(754, 358);
            this.tblAccouterment.TabIndex = 0;
            // 
            // tblPrintErrorLabelPanel
            // 
            this.tblPrintErrorLabelPanel.ColumnCount = 2;
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblPrintErrorLabelPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Controls.Add(this.imgPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Controls.Add(this.cbPrintErrorLabel, 0, 0);
            this.tblPrintErrorLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblPrintErrorLabelPanel.Location = new System.Drawing.Point(280, 293);
            this.tblPrintErrorLabelPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tblPrintErrorLabelPanel.Name = "tblPrintErrorLabelPanel";
            this.tblPrintErrorLabelPanel.RowCount = 1;
            this.tblPrintErrorLabelPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblPrintErrorLabelPanel.Size = new System.Drawing.Size(427, 26);
            this.tblPrintErrorLabelPanel.TabIndex = 11;
            // 
            // imgPrintErrorLabel
            // 
            this.imgPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgPrintErrorLabel.Image = global::melveFen.Properties.Resources.info;
            this.imgPrintErrorLabel.Location = new System.Drawing.Point(30, 4);
            this.imgPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4);
            this.imgPrintErrorLabel.Name = "imgPrintErrorLabel";
            this.imgPrintErrorLabel.Size = new System.Drawing.Size(24, 18);
            this.imgPrintErrorLabel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgPrintErrorLabel.TabIndex = 19;
            this.imgPrintErrorLabel.TabStop = false;
            // 
            // cbPrintErrorLabel
            // 
            this.cbPrintErrorLabel.AutoSize = true;
            this.cbPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrintErrorLabel.Location = new System.Drawing.Point(4, 4);
            this.cbPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4);
            this.cbPrintErrorLabel.Name = "cbPrintErrorLabel";
            this.cbPrintErrorLabel.Size = new System.Drawing.Size(18, 18);
            this.cbPrintErrorLabel.TabIndex = 0;
            this.cbPrintErrorLabel.UseVisualStyleBackColor = true;
            // 
            // btnReference
            // 
            this.btnReference.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnReference.Location = new System.Drawing.Point(711, 4);
            this.btnReference.Margin = new System.Windows.Forms.Padding(4);
            this.btnReference.Name = "btnReference";
            this.btnReference.Size = new System.Drawing.Size(39, 27);
            this.btnReference.TabIndex = 1;
            this.btnReference.Text = "...";
            this.btnReference.UseVisualStyleBackColor = true;
            this.btnReference.Click += new System.EventHandler(this.btnReference_Click);
            // 
            // tbReference
            // 
            this.tbReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReference.Location = new System.Drawing.Point(284, 5);
            this.tbReference.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.tbReference.Name = "tbReference";
            this.tbReference.Size = new System.Drawing.Size(419, 22);
            this.tbReference.TabIndex = 0;
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReference.Location = new System.Drawing.Point(4, 0);
            this.lblReference.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(272, 35);
            this.lblReference.TabIndex = 24;
            this.lblReference.Text = "Verwendungszweck:";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCodReference
            // 
            this.lblCodReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodReference.Location = new System.Drawing.Point(4, 35);
            this.lblCodReference.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodReference.Name = "lblCodReference";
            this.lblCodReference.Size = new System.Drawing.Size(272, 36);
            this.lblCodReference.TabIndex = 25;
            this.lblCodReference.Text = "Nachname-Verwendungszweck:";
            this.lblCodReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbCodReference
            // 
            this.tbCodReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCodReference.Location = new System.Drawing.Point(284, 40);
            this.tbCodReference.Margin = new System.Windows.Forms.Padding(4, 5, 4, 4);
            this.tbCodReference.Name = "tbCodReference";
            this.tbCodReference.Size = new System.Drawing.Size(419, 22);
            this.tbCodReference.TabIndex = 2;
            // 
            // cbInsuranceType
            // 
            this.cbInsuranceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceType.FormattingEnabled = true;
            this.cbInsuranceType.Location = new System.Drawing.Point(284, 75);
            this.cbInsuranceType.Margin = new System.Windows.Forms.Padding(4);
            this.cbInsuranceType.Name = "cbInsuranceType";
            this.cbInsuranceType.Size = new System.Drawing.Size(419, 24);
            this.cbInsuranceType.TabIndex = 4;
            // 
            // lblInsuranceType
            // 
            this.lblInsuranceType.AutoSize = true;
            this.lblInsuranceType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInsuranceType.Location = new System.Drawing.Point(4, 71);
            this.lblInsuranceType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInsuranceType.Name = "lblInsuranceType";
            this.lblInsuranceType.Size = new System.Drawing.Size(272, 32);
            this.lblInsuranceType.TabIndex = 4;
            this.lblInsuranceType.Text = "Höherversicherung:";
            this.lblInsuranceType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbCodAmountDistributionType
            // 
            this.cbCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbCodAmountDistributionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCodAmountDistributionType.FormattingEnabled = true;
            this.cbCodAmountDistributionType.Location = new System.Drawing.Point(284, 107);
            this.cbCodAmountDistributionType.Margin = new System.Windows.Forms.Padding(4);
            this.cbCodAmountDistributionType.Name = "cbCodAmountDistributionType";
            this.cbCodAmountDistributionType.Size = new System.Drawing.Size(419, 24);
            this.cbCodAmountDistributionType.TabIndex = 5;
            // 
            // lblCodAmountDistributionType
            // 
            this.lblCodAmountDistributionType.AutoSize = true;
            this.lblCodAmountDistributionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCodAmountDistributionType.Location = new System.Drawing.Point(4, 103);
            this.lblCodAmountDistributionType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCodAmountDistributionType.Name = "lblCodAmountDistributionType";
            this.lblCodAmountDistributionType.Size = new System.Drawing.Size(272, 32);
            this.lblCodAmountDistributionType.TabIndex = 32;
            this.lblCodAmountDistributionType.Text = "Nachnahme-Betragsverteilung:";
            this.lblCodAmountDistributionType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblValidateAdress
            // 
            this.lblValidateAdress.AutoSize = true;
            this.lblValidateAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblValidateAdress.Location = new System.Drawing.Point(4, 135);
            this.lblValidateAdress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValidateAdress.Name = "lblValidateAdress";
            this.lblValidateAdress.Size = new System.Drawing.Size(272, 32);
            this.lblValidateAdress.TabIndex = 13;
            this.lblValidateAdress.Text = "Adressvalidierung:";
            this.lblValidateAdress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbValidateAdress
            // 
            this.cbValidateAdress.AutoSize = true;
            this.cbValidateAdress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbValidateAdress.Location = new System.Drawing.Point(284, 142);
            this.cbValidateAdress.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbValidateAdress.Name = "cbValidateAdress";
            this.cbValidateAdress.Size = new System.Drawing.Size(419, 21);
            this.cbValidateAdress.TabIndex = 6;
            this.cbValidateAdress.Text = "Nur leitcodierbare Sendungen zulassen";
            this.cbValidateAdress.UseVisualStyleBackColor = true;
            // 
            // cbTexteAbschneiden
            // 
            this.cbTexteAbschneiden.AutoSize = true;
            this.cbTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTexteAbschneiden.Location = new System.Drawing.Point(284, 174);
            this.cbTexteAbschneiden.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbTexteAbschneiden.Name = "cbTexteAbschneiden";
            this.cbTexteAbschneiden.Size = new System.Drawing.Size(419, 21);
            this.cbTexteAbschneiden.TabIndex = 7;
            this.cbTexteAbschneiden.Text = "Kürzt automatisch zu lange Adressfelder";
            this.cbTexteAbschneiden.UseVisualStyleBackColor = true;
            // 
            // lblTexteAbschneiden
            // 
            this.lblTexteAbschneiden.AutoSize = true;
            this.lblTexteAbschneiden.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTexteAbschneiden.Location = new System.Drawing.Point(4, 167);
            this.lblTexteAbschneiden.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTexteAbschneiden.Name = "lblTexteAbschneiden";
            this.lblTexteAbschneiden.Size = new System.Drawing.Size(272, 32);
            this.lblTexteAbschneiden.TabIndex = 16;
            this.lblTexteAbschneiden.Text = "Texte abschneiden:";
            this.lblTexteAbschneiden.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbDropShipping
            // 
            this.cbDropShipping.AutoSize = true;
            this.cbDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbDropShipping.Location = new System.Drawing.Point(284, 206);
            this.cbDropShipping.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbDropShipping.Name = "cbDropShipping";
            this.cbDropShipping.Size = new System.Drawing.Size(419, 21);
            this.cbDropShipping.TabIndex = 8;
            this.cbDropShipping.Text = "Rechnungsadresse als Absender";
            this.cbDropShipping.UseVisualStyleBackColor = true;
            // 
            // lblDropShipping
            // 
            this.lblDropShipping.AutoSize = true;
            this.lblDropShipping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDropShipping.Location = new System.Drawing.Point(4, 199);
            this.lblDropShipping.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDropShipping.Name = "lblDropShipping";
            this.lblDropShipping.Size = new System.Drawing.Size(272, 32);
            this.lblDropShipping.TabIndex = 18;
            this.lblDropShipping.Text = "Dropshipping:";
            this.lblDropShipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBulkfreight
            // 
            this.lblBulkfreight.AutoSize = true;
            this.lblBulkfreight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBulkfreight.Location = new System.Drawing.Point(4, 231);
            this.lblBulkfreight.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBulkfreight.Name = "lblBulkfreight";
            this.lblBulkfreight.Size = new System.Drawing.Size(272, 28);
            this.lblBulkfreight.TabIndex = 5;
            this.lblBulkfreight.Text = "Sperrgut:";
            this.lblBulkfreight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbBulkfreight
            // 
            this.cbBulkfreight.AutoSize = true;
            this.cbBulkfreight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBulkfreight.Location = new System.Drawing.Point(284, 238);
            this.cbBulkfreight.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbBulkfreight.Name = "cbBulkfreight";
            this.cbBulkfreight.Size = new System.Drawing.Size(419, 17);
            this.cbBulkfreight.TabIndex = 9;
            this.cbBulkfreight.UseVisualStyleBackColor = true;
            // 
            // tblCustomerDataPanel
            // 
            this.tblCustomerDataPanel.ColumnCount = 2;
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblCustomerDataPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Controls.Add(this.imgDontSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Controls.Add(this.cbDoNotSendCustomerData, 0, 0);
            this.tblCustomerDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCustomerDataPanel.Location = new System.Drawing.Point(280, 263);
            this.tblCustomerDataPanel.Margin = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.tblCustomerDataPanel.Name = "tblCustomerDataPanel";
            this.tblCustomerDataPanel.RowCount = 1;
            this.tblCustomerDataPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCustomerDataPanel.Size = new System.Drawing.Size(427, 26);
            this.tblCustomerDataPanel.TabIndex = 10;
            // 
            // imgDontSendCustomerData
            // 
            this.imgDontSendCustomerData.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgDontSendCustomerData.Image = global::melveFen.Properties.Resources.info;
            this.imgDontSendCustomerData.Location = new System.Drawing.Point(235, 4);
            this.imgDontSendCustomerData.Margin = new System.Windows.Forms.Padding(4);
            this.imgDontSendCustomerData.Name = "imgDontSendCustomerData";
            this.imgDontSendCustomerData.Size = new System.Drawing.Size(24, 18);
            this.imgDontSendCustomerData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgDontSendCustomerData.TabIndex = 19;
            this.imgDontSendCustomerData.TabStop = false;
            // 
            // cbDoNotSendCustomerData
            // 
            this.cbDoNotSendCustomerData.AutoSize = true;
            this.cbDoNotSendCustomerData.Location = new System.Drawing.Point(4, 4);
            this.cbDoNotSendCustomerData.Margin = new System.Windows.Forms.Padding(4);
            this.cbDoNotSendCustomerData.Name = "cbDoNotSendCustomerData";
            this.cbDoNotSendCustomerData.Size = new System.Drawing.Size(223, 18);
            this.cbDoNotSendCustomerData.TabIndex = 0;
            this.cbDoNotSendCustomerData.Text = "Kundendaten nicht übermitteln";
            this.cbDoNotSendCustomerData.UseVisualStyleBackColor = true;
            // 
            // lblCustomerData
            // 
            this.lblCustomerData.AutoSize = true;
            this.lblCustomerData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCustomerData.Location = new System.Drawing.Point(4, 259);
            this.lblCustomerData.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustomerData.Name = "lblCustomerData";
            this.lblCustomerData.Size = new System.Drawing.Size(272, 30);
            this.lblCustomerData.TabIndex = 33;
            this.lblCustomerData.Text = "Kundendaten:";
            this.lblCustomerData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnCodVerwendungszweck
            // 
            this.btnCodVerwendungszweck.Location = new System.Drawing.Point(711, 39);
            this.btnCodVerwendungszweck.Margin = new System.Windows.Forms.Padding(4);
            this.btnCodVerwendungszweck.Name = "btnCodVerwendungszweck";
            this.btnCodVerwendungszweck.Size = new System.Drawing.Size(39, 27);
            this.btnCodVerwendungszweck.TabIndex = 3;
            this.btnCodVerwendungszweck.Text = "...";
            this.btnCodVerwendungszweck.UseVisualStyleBackColor = true;
            this.btnCodVerwendungszweck.Click += new System.EventHandler(this.btnCodVerwendungszweck_Click);
            // 
            // lblPrintErrorLabel
            // 
            this.lblPrintErrorLabel.AutoSize = true;
            this.lblPrintErrorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPrintErrorLabel.Location = new System.Drawing.Point(4, 289);
            this.lblPrintErrorLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrintErrorLabel.Name = "lblPrintErrorLabel";
            this.lblPrintErrorLabel.Size = new System.Drawing.Size(272, 30);
            this.lblPrintErrorLabel.TabIndex = 34;
            this.lblPrintErrorLabel.Text = "Fehleretikett drucken:";
            this.lblPrintErrorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUseTracking
            // 
            this.lblUseTracking.AutoSize = true;
            this.lblUseTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUseTracking.Location = new System.Drawing.Point(4, 319);
            this.lblUseTracking.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUseTracking.Name = "lblUseTracking";
            this.lblUseTracking.Size = new System.Drawing.Size(272, 32);
            this.lblUseTracking.TabIndex = 35;
            this.lblUseTracking.Text = "Sendungsverfolgung:";
            this.lblUseTracking.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUseTracking
            // 
            this.cbUseTracking.AutoSize = true;
            this.tblAccouterment.SetColumnSpan(this.cbUseTracking, 2);
            this.cbUseTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbUseTracking.Location = new System.Drawing.Point(284, 326);
            this.cbUseTracking.Margin = new System.Windows.Forms.Padding(4, 7, 4, 4);
            this.cbUseTracking.Name = "cbUseTracking";
            this.cbUseTracking.Size = new System.Drawing.Size(466, 21);
            this.cbUseTracking.TabIndex = 36;
            this.cbUseTracking.Text = "Der Status der Sendung wird in regelmäßigen Intervallen aktualisiert";
            this.cbUseTracking.UseVisualStyleBackColor = true;
            // 
            // gbReurnService
            // 
            this.gbReurnService.Controls.Add(this.tblReturnSettingsPanel);
            this.gbReurnService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReurnService.Location = new System.Drawing.Point(4, 104);
            this.gbReurnService.Margin = new System.Windows.Forms.Padding(4);
            this.gbReurnService.Name = "gbReurnService";
            this.gbReurnService.Padding = new System.Windows.Forms.Padding(4);
            this.gbReurnService.Size = new System.Drawing.Size(734, 163);
            this.gbReurnService.TabIndex = 1;
            this.gbReurnService.TabStop = false;
            this.gbReurnService.Text = "Retouren";
            // 
            // tblReturnSettingsPanel
            // 
            this.tblReturnSettingsPanel.ColumnCount = 2;
            this.tblReturnSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 131F));
            this.tblReturnSettingsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReturnSettingsPanel.Controls.Add(this.selectCylatroShippingReturnUserAccountControl, 0, 3);
            this.tblReturnSettingsPanel.Controls.Add(this.cbIsEnabledForReturnService, 0, 0);
            this.tblReturnSettingsPanel.Controls.Add(this.lblPortalId, 0, 1);
            this.tblReturnSettingsPanel.Controls.Add(this.tbPortalId, 1, 1);
            this.tblReturnSettingsPanel.Controls.Add(this.tbReturnReceiverName, 1, 2);
            this.tblReturnSettingsPanel.Controls.Add(this.lblReturnReceiverName, 0, 2);
            this.tblReturnSettingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblReturnSettingsPanel.Location = new System.Drawing.Point(4, 19);
            this.tblReturnSettingsPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tblReturnSettingsPanel.Name = "tblReturnSettingsPanel";
            this.tblReturnSettingsPanel.RowCount = 5;
            this.tblReturnSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblReturnSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblReturnSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblReturnSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblReturnSettingsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblReturnSettingsPanel.Size = new System.Drawing.Size(726, 140);
            this.tblReturnSettingsPanel.TabIndex = 0;
            // 
            // selectCylatroShippingReturnUserAccountControl
            // 
            this.tblReturnSettingsPanel.SetColumnSpan(this.selectCylatroShippingReturnUserAccountControl, 2);
            this.selectCylatroShippingReturnUserAccountControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectCylatroShippingReturnUserAccountControl.Location = new System.Drawing.Point(5, 94);
            this.selectCylatroShippingReturnUserAccountControl.Margin = new System.Windows.Forms.Padding(5);
            this.selectCylatroShippingReturnUserAccountControl.Name = "selectCylatroShippingReturnUserAccountControl";
            this.selectCylatroShippingReturnUserAccountControl.Size = new System.Drawing.Size(716, 49);
            this.selectCylatroShippingReturnUserAccountControl.TabIndex = 3;
            // 
            // cbIsEnabledForReturnService
            // 
            this.cbIsEnabledForReturnService.AutoSize = true;
            this.tblReturnSettingsPanel.SetColumnSpan(this.cbIsEnabledForReturnService, 2);
            this.cbIsEnabledForReturnService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbIsEnabledForReturnService.Location = new System.Drawing.Point(4, 4);
            this.cbIsEnabledForReturnService.Margin = new System.Windows.Forms.Padding(4);
            this.cbIsEnabledForReturnService.Name = "cbIsEnabledForReturnService";
            this.cbIsEnabledForReturnService.Size = new System.Drawing.Size(718, 21);
            this.cbIsEnabledForReturnService.TabIndex = 0;
            this.cbIsEnabledForReturnService.Text = "Für Retourenetiketten aktivieren";
            this.cbIsEnabledForReturnService.UseVisualStyleBackColor = true;
            // 
            // lblPortalId
            // 
            this.lblPortalId.AutoSize = true;
            this.lblPortalId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPortalId.Location = new System.Drawing.Point(4, 29);
            this.lblPortalId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPortalId.Name = "lblPortalId";
            this.lblPortalId.Size = new System.Drawing.Size(123, 30);
            this.lblPortalId.TabIndex = 1;
            this.lblPortalId.Text = "Retourenportal:";
            this.lblPortalId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPortalId
            // 
            this.tbPortalId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPortalId.Location = new System.Drawing.Point(135, 33);
            this.tbPortalId.Margin = new System.Windows.Forms.Padding(4);
            this.tbPortalId.Name = "tbPortalId";
            this.tbPortalId.Size = new System.Drawing.Size(587, 22);
            this.tbPortalId.TabIndex = 1;
            // 
            // tbReturnReceiverName
            // 
            this.tbReturnReceiverName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReturnReceiverName.Location = new System.Drawing.Point(135, 63);
            this.tbReturnReceiverName.Margin = new System.Windows.Forms.Padding(4);
            this.tbReturnReceiverName.Name = "tbReturnReceiverName";
            this.tbReturnReceiverName.Size = new System.Drawing.Size(587, 22);
            this.tbReturnReceiverName.TabIndex = 2;
            // 
            // lblReturnReceiverName
            // 
            this.lblReturnReceiverName.AutoSize = true;
            this.lblReturnReceiverName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReturnReceiverName.Location = new System.Drawing.Point(4, 59);
            this.lblReturnReceiverName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblReturnReceiverName.Name = "lblReturnReceiverName";
            this.lblReturnReceiverName.Size = new System.Drawing.Size(123, 30);
            this.lblReturnReceiverName.TabIndex = 33;
            this.lblReturnReceiverName.Text = "Empfänger-Name:";
            this.lblReturnReceiverName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // numericErrorProvider
            // 
            this.numericErrorProvider.ContainerControl = this;
            // 
            // DhlIntrashipShippingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1229, 645);
            this.Name = "DhlIntrashipShippingControl";
            this.Size = new System.Drawing.Size(1512, 688);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gbUserAccount.ResumeLayout(false);
            this.gbTracking.ResumeLayout(false);
            this.gbExportDocuments.ResumeLayout(false);
            this.tblExportDocuments.ResumeLayout(false);
            this.tblExportDocuments.PerformLayout();
            this.bgAccouterment.ResumeLayout(false);
            this.tblAccouterment.ResumeLayout(false);
            this.tblAccouterment.PerformLayout();
            this.tblPrintErrorLabelPanel.ResumeLayout(false);
            this.tblPrintErrorLabelPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgPrintErrorLabel)).EndInit();
            this.tblCustomerDataPanel.ResumeLayout(false);
            this.tblCustomerDataPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDontSendCustomerData)).EndInit();
            this.gbReurnService.ResumeLayout(false);
            this.tblReturnSettingsPanel.ResumeLayout(false);
            this.tblReturnSettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

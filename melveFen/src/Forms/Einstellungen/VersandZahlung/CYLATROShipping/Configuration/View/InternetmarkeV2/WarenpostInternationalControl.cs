/*
 * Provides the user control that edits the Warenpost International settings of an Internetmarke V2
 * shipping configuration. Outside design mode, the constructor creates a binder over the view
 * model, fills the three drop-downs from enum value lists and binds three check boxes to
 * view-model properties. Localization then replaces the designer texts and supplies the strings
 * for the grouped-position tooltip. A view model assigned through DataSource goes to both the
 * binder and the embedded weight control, so both edit the same object.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.InternetmarkeV2
{
    public partial class WarenpostInternationalControl : ShippingConfigurationControlBase, ILocalizable
    {
        #region Private Fields

        /// <summary>
        /// Created only outside design mode, so the bindings and the typed data source exist only
        /// at run time.
        /// </summary>
        private readonly SimpleObjectBinder<InternetmarkeV2ShippingConfigurationViewModel> _binder;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WarenpostInternationalControl" /> class.
        /// </summary>
        public WarenpostInternationalControl()
        {
            InitializeComponent();

            if(DesignMode == false)
            {
                // The binder gets this control and the error provider, so the Bind calls below are
                // tied to this instance.
                _binder = new SimpleObjectBinder<InternetmarkeV2ShippingConfigurationViewModel>(this, errorProvider1);
                // Fills the drop-downs before the check-box bindings are set.
                InitializeComboBoxBindings();
                InitializeBindings();
                SetDontSendDetailedCustomerInformationsToolTip(ttDoNotSendCustomerData, imgDontSendCustomerData);
            }

            // Must run before SetGroupPositionToolTip, because it fills the tooltip header and
            // template fields, which are otherwise still empty strings.
            InitializeLocalizations();
            SetGroupPositionToolTip(ttPositionZusammenfassen, imgGroupPositions);
        }

        /// <summary>
        /// Sets the bindings between ui controls and the view model.
        /// </summary>
        private void InitializeBindings()
        {
            // Each call pairs a view-model property with the wrapper property of this control that
            // reads or writes the check box, and passes the check box itself.
            _binder.Bind(() => InternetmarkeV2DataSource.ShrinkAddressValues, () => ShrinkAddressValues, cbShrinkAddressValues);
            _binder.Bind(() => InternetmarkeV2DataSource.DoNotSendCustomerData, () => DoNotSendCustomerData, cbDoNotSendCustomerData);
            _binder.Bind(() => InternetmarkeV2DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
        }

        /// <summary>
        /// Initializes the bindings between combobox ui controls and the corresponding view model properties.
        /// </summary>
        private void InitializeComboBoxBindings()
        {
            // The items come from EnumReader, and the property getters below cast the selected
            // item to EnumValue. The setters select by position, so an enum member's integer value
            // must equal its index in this list: a value of 2 selects the third entry.
            cbLabelSize.DataSource = EnumReader.GetValues<WarenpostLabelTypes>();
            cbExportType.DataSource = EnumReader.GetValues<ExportDocumentExportTypes>();
            cbAdditionalService.DataSource = EnumReader.GetValues<WarenpostAdditionalServices>();
        }

        private void SetGroupPositionToolTip(ToolTip tt, Control control)
        {
            tt.ToolTipTitle = _groupPositionsToolTipHeader;
            // The resource template's {0} placeholder is replaced by a line break, so a template
            // "A{0}B" shows as two lines. The tooltip is set only here, so a later call to
            // InitializeLocalizations does not change it.
            tt.SetToolTip(control,  string.Format(_groupPositionsToolTipTextTemplate, Environment.NewLine));
        }

        /// <summary>
        /// Holds the localized tooltip title until SetGroupPositionToolTip reads it.
        /// </summary>
        private string _groupPositionsToolTipHeader = string.Empty;
        /// <summary>
        /// Holds the format template, which expects Environment.NewLine as argument {0}.
        /// </summary>
        private string _groupPositionsToolTipTextTemplate = string.Empty;

        #endregion

        #region Private Methods

        private void btnGroupPositionText_Click(object sender, EventArgs e)
        {
            // The editor starts from the current text box content. Only a dialog result of OK
            // writes the edited template back, so cancelling leaves the text unchanged.
            var templateEditor = new TemplateEditorFormController();

            if (templateEditor.ShowDialog(tbGroupPositionText.Text) == DialogResult.OK)
            {
                tbGroupPositionText.Text = templateEditor.DataSource;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        /// <value>The data source.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get => InternetmarkeV2DataSource;
            set
            {
                // Only the Internetmarke V2 view model type is accepted. The message names the
                // expected property, and the property name is taken from the expression rather
                // than written as a literal.
                if(value is not InternetmarkeV2ShippingConfigurationViewModel typedValue)
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '" +
                                                   $"{PropertyAccessHelper.GetPropertyName<InternetmarkeV2ShippingConfigurationViewModel>(() => InternetmarkeV2DataSource)}' konvertiert werden");
                }

                // The binder and the weight control receive the same instance, so changes made in
                // either one are visible to the other.
                InternetmarkeV2DataSource = typedValue;
                weigthControl.DataSource = typedValue;
            }
        }

        private InternetmarkeV2ShippingConfigurationViewModel InternetmarkeV2DataSource
        {
            // Reads and writes go straight to the binder, so there is no separate field holding
            // the view model.
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        private WarenpostLabelTypes LabelSize
        {
            get
            {
                // With no selection, the getter falls back to InternetmarkeV2 instead of reading
                // an item.
                if (cbLabelSize.SelectedValue != null)
                {
                    var selectedEnumValue = (EnumValue)cbLabelSize.SelectedItem;

                    if (selectedEnumValue != null)
                    {
                        return (WarenpostLabelTypes)selectedEnumValue.Value;
                    }
                }

                return WarenpostLabelTypes.InternetmarkeV2;
            }

            set => cbLabelSize.SelectedIndex = (int)value;
        }

        private ExportDocumentExportTypes ExportType
        {
            get
            {
                // With no selection, the getter falls back to Other.
                if (cbExportType.SelectedValue != null)
                {
                    var selectedEnumValue = (EnumValue)cbExportType.SelectedItem;

                    if (selectedEnumValue != null)
                    {
                        return (ExportDocumentExportTypes)selectedEnumValue.Value;
                    }
                }

                return ExportDocumentExportTypes.Other;
            }

            set => cbExportType.SelectedIndex = (int)value;
        }

        private WarenpostAdditionalServices WarenpostAdditionalService
        {
            get
            {
                // With no selection, the getter falls back to None.
                if (cbAdditionalService.SelectedValue != null)
                {
                    var selectedEnumValue = (EnumValue)cbAdditionalService.SelectedItem;

                    if (selectedEnumValue != null)
                    {
                        return (WarenpostAdditionalServices)selectedEnumValue.Value;
                    }
                }

                return WarenpostAdditionalServices.None;
            }

            set => cbAdditionalService.SelectedIndex = (int)value;
        }

        /// <summary>
        /// Wraps the description-shortening check box. It is not part of the bindings created in
        /// InitializeBindings.
        /// </summary>
        private bool ShrinkExportDescription
        {
            get { return cbShrinkExportDescription.Checked; }
            set { cbShrinkExportDescription.Checked = value; }
        }

        private bool ShrinkAddressValues
        {
            get { return cbShrinkAddressValues.Checked; }
            set { cbShrinkAddressValues.Checked = value; }
        }

        private bool DoNotSendCustomerData
        {
            get { return cbDoNotSendCustomerData.Checked; }
            set { cbDoNotSendCustomerData.Checked = value; }
        }

        /// <summary>
        /// Also written by the template editor in btnGroupPositionText_Click when that dialog ends
        /// with OK.
        /// </summary>
        private string GroupedPositionText
        {
            get
            {
                return tbGroupPositionText.Text;
            }

            set
            {
                tbGroupPositionText.Text = value;
            }
        }

        /// <summary>
        /// Bound to ShrinkTaricCode on the view model in InitializeBindings.
        /// </summary>
        private bool ShrinkTaricCode
        {
            get { return cbShrinkTaricCode.Checked; }
            set { cbShrinkTaricCode.Checked = value; }
        }

        #endregion

        #region ILocalizable

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            // Overwrites the German designer texts with resource strings. The first two
            // assignments only fill fields, which the constructor then passes into the
            // grouped-position tooltip.
            _groupPositionsToolTipHeader = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_Title;
            _groupPositionsToolTipTextTemplate = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_ttPositionZusammenfassen_MessageTemplate;
            lblExportType.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblExportType_Text;
            lblLabelSize.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblLabelSize_Text;
            lblShrinkAddressValues.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblShrinkAddressValues_Text;
            cbShrinkAddressValues.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbShrinkAddressValues_Text;
            cbShrinkExportDescription.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbShrinkExportDescription_Text;
            lblCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblCustomerData_Text;
            cbDoNotSendCustomerData.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbDoNotSendCustomerData_Text;
            lblAdditionalService.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblAdditionalService_Text;
            gbOthers.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_gbOthers_Text;
            gbExportSettings.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_gbExportSettings_Text;
            lblGroupPositionText.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_lblGroupPositionText_Text;
            btnGroupPositionText.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_btnGroupPositionText_Text;
            cbShrinkTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_WarenpostInternationalControl_cbShrinkTaricCode_Text;
        }

        #endregion 
    }
}

/*
 * Provides the settings view for export documents in a shipping configuration, binding a set of
 * WinForms controls to an ExportDocumentsViewModel. Assigning DataSource fills the two combo
 * boxes, registers every control-to-property binding through a SimpleViewModelBinder, and hands
 * the same view model to the nested position control. Four "..." buttons open a template editor on
 * a text box and push the edited text back to the view model one property at a time. ValidateVm
 * checks two text fields plus the nested control and reports errors through errorProvider1.
 * Resource strings replace the designer texts when the control is constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLShared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Properties;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    [ToolboxItem(false)]
    public partial class ExportDocumentsSettingsControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Created only outside design mode, so any member that touches it (DataSource, the
        /// bindings, the button handlers) needs the control to be running in the application.
        /// </summary>
        private readonly SimpleViewModelBinder<ExportDocumentsViewModel> _binder;

        /// <summary>
        /// Both start empty and are filled from resources in InitializeLocalizations.
        /// </summary>
        private string _groupPosition_ToolTip_Title = string.Empty;
        private string _groupPosition_ToolTip_MessageTemplate = string.Empty;

        /// <summary>
        /// Builds the layout, then, outside the designer, creates the binder on errorProvider1 and
        /// attaches the pDDP info tooltip; localized texts are applied in both cases.
        /// </summary>
        public ExportDocumentsSettingsControl()
        {
            InitializeComponent();
            // The binder and the tooltip resources are skipped in the designer, where they could
            // not be created or loaded.
            if (DesignMode is not true)
            {
                _binder = new SimpleViewModelBinder<ExportDocumentsViewModel>(this, errorProvider1);
                SetPddpInfoToolTip(ttInfo, imgAdditionalPddpInfo);
            }

            InitializeLocalizations();
        }

        /// <summary>
        /// Returns true only when the invoice number, the export type description and the nested
        /// position control all pass validation.
        /// </summary>
        public override bool ValidateVm()
        {
            // The list is built eagerly, so every check runs and sets its error marker even after
            // an earlier one fails; a short-circuiting && would leave later fields unmarked.
            List<bool> collection =
            [
                SetError(tbInvoiceNumber, DataSource.ValidateProperty(() => DataSource.InvoiceNumber)),
                SetError(tbExportTypeDescription, DataSource.ValidateExportTypeDescription())
            ];

            // The nested control validates its own fields and shows its own errors; only its
            // overall result is added here.
            var validatePosition = ExportDocumentsPositionCombinedControl.ValidateVm();
            collection.Add(validatePosition);
            return collection.All(a => a);
        }

        #region Initialize bindings

        /// <summary>
        /// Each call pairs a view-model property with a local wrapper property and the control that
        /// raises changes. It runs from the DataSource setter before the binder receives the view
        /// model.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.ExportDocumentPositionAt, () => ExportDocumentPositionAt, exportDocumentsPositionCombinedControl);
            _binder.Bind(() => DataSource.CreateExportDocuments, () => CreateExportDocuments, gbCreateExportDocuments);
            _binder.Bind(() => DataSource.ExportTypeDescription, () => ExportTypeDescription, tbExportTypeDescription);
            _binder.Bind(() => DataSource.TermsOfTrade, () => TermsOfTrade, cbTermsOfTrade);
            _binder.Bind(() => DataSource.WithElectronicExportNotification, () => WithElectronicExportNotification, cbElectronicNotification);
            _binder.Bind(() => DataSource.UsePostalDeliveredDutyPaid, () => UsePostalDeliveredDutyPaid, cbPostalDeliveredDutyPaidType);
            _binder.Bind(() => DataSource.ShrinkArticleDescription, () => ShrinkArticleDescription, ckShrinkDescription);
            _binder.Bind(() => DataSource.ExportType, () => SelectedExportType, cbExportType);
            _binder.Bind(() => DataSource.InvoiceNumber, () => InvoiceNumber, tbInvoiceNumber);
            _binder.Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
            _binder.Bind(() => DataSource.ExportCustomsReferenceNumberSender, () => ExportCustomsReferenceNumberSender, tbExportCustomsReferenceNumberSender);
            _binder.Bind(() => DataSource.ExportCustomsReferenceNumberAddressee, () => ExportCustomsReferenceNumberAddressee, tbExportCustomsReferenceNumberAddressee);
            _binder.Bind(() => DataSource.MrnNumber, () => MrnNumber, tbMrn);
        }

        /// <summary>
        /// Must run before the bindings and the view model are set, because the TermsOfTrade setter
        /// searches this list and SelectedExportType selects by position in it.
        /// </summary>
        private void InitializeComboBoxBindings()
        {
            cbExportType.DataSource = EnumReader.GetValues<ExportDocumentExportTypes>();
            cbTermsOfTrade.DataSource = EnumReader.GetValues<ExportDocumentTermsOfTrade>();
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Opens the template editor on the current text; on OK writes the result into the text box
        /// and syncs only that property to the view model. Cancel leaves both unchanged.
        /// </summary>
        private void btnExportCustomsReferenceNumberSender_Click(object sender, EventArgs e)
        {
            TemplateEditorFormController templateEditor = new();
            // The template editor is created per click, so no editor state carries over between
            // clicks.
            if (templateEditor.ShowDialog(tbExportCustomsReferenceNumberSender.Text) == DialogResult.OK)
            {
                tbExportCustomsReferenceNumberSender.Text = templateEditor.DataSource;
                // Setting Text from code is followed by an explicit sync, so the view model gets
                // the new value at once.
                _binder.ManualSyncToObject(() => DataSource.ExportCustomsReferenceNumberSender);
            }
        }

        /// <summary>
        /// Same flow as the sender button, for the addressee reference number.
        /// </summary>
        private void btnExportCustomsReferenceNumberAddressee_Click(object sender, EventArgs e)
        {
            TemplateEditorFormController templateEditor = new();
            if (templateEditor.ShowDialog(tbExportCustomsReferenceNumberAddressee.Text) == DialogResult.OK)
            {
                tbExportCustomsReferenceNumberAddressee.Text = templateEditor.DataSource;
                _binder.ManualSyncToObject(() => DataSource.ExportCustomsReferenceNumberAddressee);
            }
        }

        /// <summary>
        /// Same flow, for the invoice number template; the result is validated again only when
        /// ValidateVm runs.
        /// </summary>
        private void btnInvoiceNumber_Click(object sender, EventArgs e)
        {
            TemplateEditorFormController templateEditor = new();
            if (templateEditor.ShowDialog(tbInvoiceNumber.Text) == DialogResult.OK)
            {
                tbInvoiceNumber.Text = templateEditor.DataSource;
                _binder.ManualSyncToObject(() => DataSource.InvoiceNumber);
            }
        }

        /// <summary>
        /// Same flow, for the MRN field.
        /// </summary>
        private void btnMrn_Click(object sender, EventArgs e)
        {
            TemplateEditorFormController templateEditor = new();
            if (templateEditor.ShowDialog(tbMrn.Text) == DialogResult.OK)
            {
                tbMrn.Text = templateEditor.DataSource;
                _binder.ManualSyncToObject(() => DataSource.MrnNumber);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hidden from the designer and property grid because it is only meaningful at runtime.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ExportDocumentsViewModel DataSource
        {
            get => _binder.DataSource;
            // Order matters: combo lists first, then binding registration, then the view model, so
            // the binder can write values into populated controls. The nested control gets the
            // same instance, so both views edit one object.
            set
            {
                InitializeComboBoxBindings();
                InitializeBindings();
                _binder.DataSource = value;
                exportDocumentsPositionCombinedControl.DataSource = value;
            }
        }

        /// <summary>
        /// Maps the group box's check state, which the binder treats as the CreateExportDocuments
        /// flag.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CreateExportDocuments
        {
            get => gbCreateExportDocuments.Checked;
            set => gbCreateExportDocuments.Checked = value;
        }

        /// <summary>
        /// Passes through to the nested control so the binder can treat it as a property of this
        /// control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ExportDocumentPositionAt
        {
            get => exportDocumentsPositionCombinedControl.ExportDocumentPositionAt;
            set => exportDocumentsPositionCombinedControl.ExportDocumentPositionAt = value;
        }

        /// <summary>
        /// Exposes the nested control; ValidateVm reaches its validation through this property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExportDocumentsPositionCombinedControl ExportDocumentsPositionCombinedControl
        {
            get => exportDocumentsPositionCombinedControl;
            set => exportDocumentsPositionCombinedControl = value;
        }

        /// <summary>
        /// Wraps the export type combo box for the binder.
        /// </summary>
        private ExportDocumentExportTypes SelectedExportType
        {
            // With no EnumValue selected, for example before the list is filled, the getter falls
            // back to Other.
            get => cbExportType.SelectedValue is EnumValue selectedValue
                ? (ExportDocumentExportTypes)selectedValue.Value
                : ExportDocumentExportTypes.Other;
            // Selects by index, so it relies on the list order matching the enum's numeric values:
            // a value of 2 selects the third entry.
            set => cbExportType.SelectedIndex = (int)value;
        }

        /// <summary>
        /// Plain wrappers between a text box and the binder follow.
        /// </summary>
        private string ExportTypeDescription
        {
            get => tbExportTypeDescription.Text;
            set => tbExportTypeDescription.Text = value;
        }

        private string ExportCustomsReferenceNumberAddressee
        {
            get => tbExportCustomsReferenceNumberAddressee.Text;
            set => tbExportCustomsReferenceNumberAddressee.Text = value;
        }

        private string ExportCustomsReferenceNumberSender
        {
            get => tbExportCustomsReferenceNumberSender.Text;
            set => tbExportCustomsReferenceNumberSender.Text = value;
        }

        /// <summary>
        /// Unlike SelectedExportType, this wrapper selects by matching the enum instance, so list
        /// order does not matter.
        /// </summary>
        private ExportDocumentTermsOfTrade TermsOfTrade
        {
            // Reads the item's Value; without an EnumValue selection it returns None.
            get => cbTermsOfTrade.SelectedValue is EnumValue selectedValue
                ? (ExportDocumentTermsOfTrade)selectedValue.Value
                : ExportDocumentTermsOfTrade.None;
            set
            {
                // Casts the combo's DataSource back to the EnumValue sequence, which only works
                // after InitializeComboBoxBindings has run.
                var location = ((IEnumerable<EnumValue>)cbTermsOfTrade.DataSource).FirstOrDefault(a => (ExportDocumentTermsOfTrade)a.EnumInstance == value);
                if (location != null)
                {
                    cbTermsOfTrade.SelectedItem = location;
                }
                else
                {
                    // An unknown value falls back to the first list entry rather than leaving no
                    // selection.
                    cbTermsOfTrade.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Checkbox wrappers for the boolean flags of the view model follow.
        /// </summary>
        private bool WithElectronicExportNotification
        {
            get => cbElectronicNotification.Checked;
            set => cbElectronicNotification.Checked = value;
        }

        private bool UsePostalDeliveredDutyPaid
        {
            get => cbPostalDeliveredDutyPaidType.Checked;
            set => cbPostalDeliveredDutyPaidType.Checked = value;
        }

        private bool ShrinkArticleDescription
        {
            get => ckShrinkDescription.Checked;
            set => ckShrinkDescription.Checked = value;
        }

        private string InvoiceNumber
        {
            get => tbInvoiceNumber.Text;
            set => tbInvoiceNumber.Text = value;
        }

        private bool ShrinkTaricCode
        {
            get => cbShrinkTaricCode.Checked;
            set => cbShrinkTaricCode.Checked = value;
        }

        private string MrnNumber
        {
            get => tbMrn.Text;
            set => tbMrn.Text = value;
        }

        #endregion

        #region private voids

        /// <summary>
        /// Sets the title on the ToolTip component itself, so the title is shared by every tooltip
        /// that component shows.
        /// </summary>
        private void SetPddpInfoToolTip(ToolTip toolTip, Control control)
        {
            toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Titel;
            // Environment.NewLine is passed three times as format arguments so the resource text
            // can place line breaks.
            toolTip.SetToolTip(control, string.Format(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ttPostalDeliveredDutyPaidType_Text,
                Environment.NewLine, Environment.NewLine, Environment.NewLine));
        }

        #endregion

        #region Localization

        /// <summary>
        /// Runs from the constructor, replacing the German designer texts with resource strings; it
        /// also stores the position-group tooltip title and message template in fields.
        /// </summary>
        public void InitializeLocalizations()
        {
            _groupPosition_ToolTip_Title = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_groupPosition_ToolTip_Title_Text;
            _groupPosition_ToolTip_MessageTemplate = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_groupPosition_ToolTip_MessageTemplate;

            lblInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblInvoiceNumber_Text;
            btnInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_btnInvoiceNumber_Text;
            ckShrinkDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_ckShrinkDescription_Text;
            lblExportType.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportType_Text;
            lblExportTypeDescription.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportTypeDescription_Text;
            cbElectronicNotification.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbElectronicNotification_Text;
            lblTermsOfTrade.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblTermsOfTrade_Text;
            cbPostalDeliveredDutyPaidType.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbPostalDeliveredDutyPaidType_Text;
            gbCreateExportDocuments.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_gbCreateExportDocuments_Text;
            cbShrinkTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_cbShrinkTaricCode_Text;
            lblExportCustomsReferenceNumberSender.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberSender_Text;
            lblExportCustomsReferenceNumberAddressee.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblExportCustomsReferenceNumberAddressee_Text;

            // The MRN label is localized like the other labels; btnMrn and the two reference
            // buttons keep their designer "..." text.
            lblMrn.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_ExportDocumentsSettingsControl_lblMrn_Text;
        }

        #endregion
    }
}

/*
 * Lets a user edit the export-document settings of a shipping configuration and keeps them in step
 * with an IParcelOneExportDocumentsSettingsViewModel. Assigning DataSource registers one binding
 * per setting between a view-model property and a wrapper property of this control, fills the
 * export-type list, and then hands the same view model to the embedded position control. The "..."
 * buttons open a template editor on the current field text and push an accepted result straight
 * back into the view model. Validation is delegated to the embedded position control.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;
using melveFen.Classes.Templates.TemplateEditor;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    public partial class ParcelOneExportDocumentsControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Links view-model properties to the wrapper properties below; it stays null when the
        /// control is created in design mode.
        /// </summary>
        private readonly SimpleViewModelBinder<IParcelOneExportDocumentsSettingsViewModel> _binder;

        /// <summary>
        /// Tooltip header and message template for grouping positions, loaded from resources in
        /// InitializeLocalizations.
        /// </summary>
        private string _groupPositionsToolTipHeader = string.Empty;
        private string _groupPositionsToolTipTextTemplate = string.Empty;

        public ParcelOneExportDocumentsControl()
        {
            InitializeComponent();

            // The binder is built only at runtime, so the designer can instantiate the control
            // without a view model.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneExportDocumentsSettingsViewModel>(this, errorProvider1);
            }

            // Runs after InitializeComponent so the resource texts replace the German texts set in
            // the designer.
            InitializeLocalizations();
        }

        /// <summary>
        /// Only the embedded position control is validated; its result is collected in a list so
        /// more checks can be added and combined with All, which returns true for an empty list.
        /// </summary>
        public override bool ValidateVm()
        {
            var validations = new List<bool>()
            {
                exportDocumentsPositionCombinedControl.ValidateVm(),
            };

            return validations.All((a) => a);
        }

        /// <summary>
        /// Each call pairs a view-model property with the wrapper property that reads or writes the
        /// matching control, and passes that control as the third argument. CreateExportDocuments
        /// is tied to the group box's check state.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.CreateExportDocuments, () => CreateExportDocuments, cgbExportDocuments);
            _binder.Bind(() => DataSource.ExportTypeDescription, () => ExportTypeDescription, tbxDescription);
            _binder.Bind(() => DataSource.InvoiceNumber, () => InvoiceNumber, tbxInvoiceNumber);
            _binder.Bind(() => DataSource.ExportType, () => SelectedExportType, cmbxExportType);
            _binder.Bind(() => DataSource.CustomReference, () => CustomsReference, tbxCustomsReference);
            _binder.Bind(() => DataSource.Comments, () => Comments, tbxComments);
            _binder.Bind(() => DataSource.LicenceNumber, () => LicenceNumber, tbxLicenceNumber);
            _binder.Bind(() => DataSource.CertificateNumber, () => CertificateNumber, tbxCertificateNumber);
            _binder.Bind(() => DataSource.ShrinkTaricCode, () => ShrinkTaricCode, cbShrinkTaricCode);
            _binder.Bind(() => DataSource.UseDefaultExportLanguage, () => UseDefaultExportLanguage, cbUseDefaultExportLanguage);
        }

        /// <summary>
        /// Fills the combo box with one EnumValue entry per ExportDocumentExportTypes member;
        /// SelectedExportType relies on this list being present.
        /// </summary>
        private void InitializeComboBoxBindings()
        {
            cmbxExportType.DataSource = EnumReader.GetValues<ExportDocumentExportTypes>();
        }

        /// <summary>
        /// Opens the template editor on the current licence number. On OK, the edited text goes
        /// into the text box and ManualSyncToObject copies that one property into the view model at
        /// once.
        /// </summary>
        private void btnLicenceNumber_Click(object sender, EventArgs e)
        {
            var editor = new TemplateEditorFormController();

            if (editor.ShowDialog(tbxLicenceNumber.Text) == DialogResult.OK)
            {
                tbxLicenceNumber.Text = editor.DataSource;

                _binder.ManualSyncToObject(() => DataSource.LicenceNumber);
            }
        }

        /// <summary>
        /// Works like the licence-number handler, for the certificate number.
        /// </summary>
        private void btnCertificateNumber_Click(object sender, EventArgs e)
        {
            var editor = new TemplateEditorFormController();

            if (editor.ShowDialog(tbxCertificateNumber.Text) == DialogResult.OK)
            {
                tbxCertificateNumber.Text = editor.DataSource;

                _binder.ManualSyncToObject(() => DataSource.CertificateNumber);
            }
        }

        /// <summary>
        /// Works like the licence-number handler, for the invoice number.
        /// </summary>
        private void btnInvoiceNumber_Click(object sender, EventArgs e)
        {
            var editor = new TemplateEditorFormController();

            if (editor.ShowDialog(tbxInvoiceNumber.Text) == DialogResult.OK)
            {
                tbxInvoiceNumber.Text = editor.DataSource;

                _binder.ManualSyncToObject(() => DataSource.InvoiceNumber);
            }
        }

        /// <summary>
        /// Works like the licence-number handler, for the customs reference, stored in the view
        /// model's CustomReference.
        /// </summary>
        private void btnReference_Click(object sender, EventArgs e)
        {
            var editor = new TemplateEditorFormController();

            if (editor.ShowDialog(tbxCustomsReference.Text) == DialogResult.OK)
            {
                tbxCustomsReference.Text = editor.DataSource;

                _binder.ManualSyncToObject(() => DataSource.CustomReference);
            }
        }

        /// <summary>
        /// Works like the licence-number handler, for the export-type description.
        /// </summary>
        private void btnDescription_Click(object sender, EventArgs e)
        {
            var editor = new TemplateEditorFormController();

            if (editor.ShowDialog(tbxDescription.Text) == DialogResult.OK)
            {
                tbxDescription.Text = editor.DataSource;

                _binder.ManualSyncToObject(() => DataSource.ExportTypeDescription);
            }

        }

        /// <summary>
        /// Works like the licence-number handler, for the comments.
        /// </summary>
        private void btnComment_Click(object sender, EventArgs e)
        {
            var editor = new TemplateEditorFormController();

            if (editor.ShowDialog(tbxComments.Text) == DialogResult.OK)
            {
                tbxComments.Text = editor.DataSource;

                _binder.ManualSyncToObject(() => DataSource.Comments);
            }
        }

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParcelOneExportDocumentsSettingsViewModel DataSource
        {
            get => _binder.DataSource;
            // The order matters. Bindings are registered and the combo list is filled before the
            // view model is assigned, so that SelectedExportType can find its item when the binder
            // writes the export type. The embedded position control then receives the same view
            // model instance.
            set
            {
                InitializeBindings();
                InitializeComboBoxBindings();

                _binder.DataSource = value;
                exportDocumentsPositionCombinedControl.DataSource = value;
            }
        }

        /// <summary>
        /// Each wrapper below reads and writes one control directly and serves as a binding target
        /// for the binder; Hidden stops the designer from writing these values into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseDefaultExportLanguage
        {
            get => cbUseDefaultExportLanguage.Checked;
            set => cbUseDefaultExportLanguage.Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CertificateNumber
        {
            get => tbxCertificateNumber.Text;
            set => tbxCertificateNumber.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string LicenceNumber
        {
            get => tbxLicenceNumber.Text;
            set => tbxLicenceNumber.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Comments
        {
            get => tbxComments.Text;
            set => tbxComments.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CustomsReference
        {
            get => tbxCustomsReference.Text;
            set => tbxCustomsReference.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ExportTypeDescription
        {
            get => tbxDescription.Text;
            set => tbxDescription.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CreateExportDocuments
        {
            get => cgbExportDocuments.Checked;
            set => cgbExportDocuments.Checked = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string InvoiceNumber
        {
            get => tbxInvoiceNumber.Text;
            set => tbxInvoiceNumber.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShrinkTaricCode
        {
            get => cbShrinkTaricCode.Checked;
            set => cbShrinkTaricCode.Checked = value;
        }

        /// <summary>
        /// Private binding target for the view model's ExportType, translating between the enum and
        /// the EnumValue items in the combo box.
        /// </summary>
        private ExportDocumentExportTypes SelectedExportType
        {
            get
            {
                // With no selection, or an item that is not an EnumValue, the getter falls back to
                // Other. Otherwise it casts the item's Value to the enum.
                if (cmbxExportType.SelectedValue != null && cmbxExportType.SelectedItem is EnumValue item)
                {
                    return (ExportDocumentExportTypes)item.Value;
                }
                else
                {
                    return ExportDocumentExportTypes.Other;
                }
            }
            set
            {
                // Finds the list entry whose EnumInstance equals the requested value. Because it
                // casts the combo's DataSource, InitializeComboBoxBindings must have run first.
                var match = ((IEnumerable<EnumValue>)cmbxExportType.DataSource).FirstOrDefault(a => (ExportDocumentExportTypes)a.EnumInstance == value);

                if (match != null)
                {
                    cmbxExportType.SelectedItem = match;
                }
                else
                {
                    // If no entry matches, the first entry is selected instead of leaving the box
                    // without a selection.
                    cmbxExportType.SelectedIndex = 0;
                }
            }
        }

        #endregion

        #region Localization

        /// <summary>
        /// Also called from the constructor. It stores the grouping tooltip texts in fields and
        /// sets every label, button and check box caption from CYLATROShippingResources,
        /// overwriting the designer texts, including the "..." captions of the buttons.
        /// </summary>
        public void InitializeLocalizations()
        {
            _groupPositionsToolTipHeader = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsSettingsControl_ttPositionZusammenfassen_Title;
            _groupPositionsToolTipTextTemplate = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsSettingsControl_ttPositionZusammenfassen_MessageTemplate;
            lblExporttyp.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblExporttyp_Text;
            lblExplanation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblExplanation_Text;
            lblCustomsReference.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblCustomsReference_Text;
            btnReference.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_btnReference_Text;
            lblComments.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblComments_Text;
            lblLicenseNumber.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblLicenseNumber_Text;
            lblCertificateNumber.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblCertificateNumber_Text;
            btnLicenceNumber.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_btnLicenceNumber_Text;
            btnCertificateNumber.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_btnCertificateNumber_Text;
            lblInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_lblInvoiceNumber_Text;
            btnInvoiceNumber.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_btnInvoiceNumber_Text;
            btnDescription.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_btnDescription_Text;
            btnComment.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_btnComment_Text;
            cbUseDefaultExportLanguage.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_cbUseDefaultExportLanguage_Text;
            cbShrinkTaricCode.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneExportDocumentsControl_cbShrinkTaricCode_Text;
        }

        #endregion
    }
}

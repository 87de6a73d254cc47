/*
 * Edits the return settings of a DPD meta shipping configuration: an enable flag, a return
 * description and an enclose-return flag, plus a nested shipper account selector. Assigning
 * DataSource registers three bindings between view model properties and the private wrapper
 * properties below. It then gives the nested selector the model's ReturnServiceShipperAccount and
 * finally hands the model to the binder. The "..." button edits the description in a template
 * editor and pushes the result back to the model by a manual sync.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Classes.Templates.TemplateEditor;
    using CYLATRO.Wawi.Contracts;
    using melveFen.Forms.Binder;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

    [ToolboxItem(false)]
    public partial class DpdMetaRetoureControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Created only when the control is not in design mode, so in the designer this stays null
        /// and DataSource cannot be read or set.
        /// </summary>
        private readonly SimpleViewModelBinder<DpdMetaRetoureViewModel> _binder;

        public DpdMetaRetoureControl()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<DpdMetaRetoureViewModel>(this, this.errorProvider1);
            }

            // Runs after InitializeComponent so the resource strings replace the texts the
            // designer assigned.
            this.InitializeLocalizations();
        }

        /// <summary>
        /// Each Bind call pairs a view model property with the wrapper property that reads or
        /// writes the matching control, and passes that control as well.
        /// </summary>
        private void InitializeBindings()
        {
            this._binder.Bind(() => this.DataSource.Enabled, () => this.RetoureEnable, this.cbRetoureEnable);
            this._binder.Bind(() => this.DataSource.ReturnDescription, () => this.RetoureDescription, this.tbRetoureNote1);   
            this._binder.Bind(() => this.DataSource.EnabledEncloseReturn, () => this.EncloseRetoureEnable, this.cbEncloseReturn); 
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DpdMetaRetoureViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                this.InitializeBindings();
                // Dereferences value, so a null model throws here before the binder is touched.
                this.selectCylatroShippingReturnUserAccountControl.DataSource = value.ReturnServiceShipperAccount;
                this._binder.DataSource = value;
            }
        }

        /// <summary>
        /// The binder works through these wrappers rather than through the controls' own
        /// properties.
        /// </summary>
        private string RetoureDescription
        {
            get => this.tbRetoureNote1.Text;
            set => this.tbRetoureNote1.Text = value;
        }

        private bool RetoureEnable
        {
            get => this.cbRetoureEnable.Checked;
            set => this.cbRetoureEnable.Checked = value;
        }

        private bool EncloseRetoureEnable
        {
            get => this.cbEncloseReturn.Checked;
            set => this.cbEncloseReturn.Checked = value;
        }

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            this.cbRetoureEnable.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_Retoure_cbRetoureEnable_Text;
            this.lbEncloseReturn.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_Retoure_lbEncloseReturn_Text;
            this.lblRetoureNote1.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_Retoure_lblRetoureNote1n_Text;
        }

        /// <summary>
        /// Any dialog result other than OK returns early, leaving both the text box and the model
        /// unchanged.
        /// </summary>
        private void btnRetoureNote1_Click_1(object sender, EventArgs e)
        {
            TemplateEditorFormController templateEditorForm = new TemplateEditorFormController();
            if (templateEditorForm.ShowDialog(this.tbRetoureNote1.Text) != DialogResult.OK)
            {
                return;
            }

            this.tbRetoureNote1.Text = templateEditorForm.DataSource;
            // Copies the new text into DataSource.ReturnDescription explicitly, right after the
            // text box is changed from code.
            this._binder.ManualSyncToObject(() => this.DataSource.ReturnDescription);
        }
    }
}

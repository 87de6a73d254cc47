/*
 * Edits the general settings of a DPD meta shipping configuration: an account selector, two
 * reference texts and a nested weight and size control. Assigning DataSource checks the view
 * model's type and hands parts of it to the child controls. The binder links the two reference
 * text boxes to the view model's Reference and Reference2. Each dots button opens a template
 * editor seeded with the current text and, on OK, writes the result back into the box and the view
 * model.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using CYLATRO.Framework.Core.Tools.Reflection;
using melveFen.Classes.Templates;
using melveFen.Classes.Templates.TemplateEditor;
using melveFen.Forms.Binder;
using CYLATRO.Wawi.Contracts;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta {
    [ToolboxItem(false)]
    public partial class DpdMetaGeneralControl : CYLATROShipping.Configuration.View.SharedControls.ShippingConfigurationControlBase, ILocalizable {
        /// <summary>
        /// Created only outside design mode; it holds the current view model and reports binding
        /// errors through errorProvider1.
        /// </summary>
        private readonly SimpleViewModelBinder<DpdMetaShippingConfigurationViewModel> _binder;

        /// <summary>
        /// Forwards subscriptions to the account selector, so handlers are attached to and raised
        /// by that child control rather than by this one.
        /// </summary>
        public override event System.EventHandler OpenShipperManagementEvent {
            add { selectCylatroShippingUserAccountControl.OpenShipperManagementEvent += value; }
            remove { selectCylatroShippingUserAccountControl.OpenShipperManagementEvent -= value; }
        }

        public DpdMetaGeneralControl() {
            InitializeComponent();

            // The designer gets no binder, so DataSource and the bindings only work at run time.
            if (!this.DesignMode) {
                _binder = new SimpleViewModelBinder<DpdMetaShippingConfigurationViewModel>(this, errorProvider1);
            }

            InitializeLocalizations();
        }

        public override bool ValidateVm() {
            var allValid = new[] { true}.All(a => a);
            return allValid;
        }

        /// <summary>
        /// Pairs each view model reference with the matching text box property. It runs again every
        /// time a new view model is assigned.
        /// </summary>
        private void InitializeBindings() {
            _binder.Bind(() => this.DPDMetaDataSource.Reference, () => this.Reference1, tbReference1);
            _binder.Bind(() => this.DPDMetaDataSource.Reference2, () => this.Reference2, tbReference2);
        }

        /// <summary>
        /// Opens the template editor with the current text. On OK the edited template replaces the
        /// box text and is pushed into Reference through the binder; any other result leaves both
        /// unchanged.
        /// </summary>
        private void btnReference1_Click(object sender, System.EventArgs e) {
            TemplateEditorFormController templateEditor = new TemplateEditorFormController();
            System.Windows.Forms.DialogResult dialogResult = templateEditor.ShowDialog(this.tbReference1.Text);
            if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                this.tbReference1.Text = templateEditor.DataSource;
                this._binder.ManualSyncToObject(() => this.DPDMetaDataSource.Reference);
            }
        }

        /// <summary>
        /// Same flow as the first button, but for the second box and Reference2.
        /// </summary>
        private void btnReference2_Click(object sender, System.EventArgs e) {
            TemplateEditorFormController templateEditor = new TemplateEditorFormController();
            System.Windows.Forms.DialogResult dialogResult = templateEditor.ShowDialog(this.tbReference2.Text);
            if (dialogResult == System.Windows.Forms.DialogResult.OK) {
                this.tbReference2.Text = templateEditor.DataSource;
                this._binder.ManualSyncToObject(() => this.DPDMetaDataSource.Reference2);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource {
            get => this._binder.DataSource;
            set {
                // Assigning the view model that is already held does nothing, so the child
                // controls are not reassigned.
                if (!ReferenceEquals(value, this._binder.DataSource)) {
                    // Only the DPD meta view model is accepted; any other subtype raises
                    // InvalidCastException naming the expected property.
                    if (value is not DpdMetaShippingConfigurationViewModel vm) {
                        throw new System.InvalidCastException(
                            $"The type '{value.GetType()}' cannot be cast to '{PropertyAccessHelper.GetPropertyName(() => this.DPDMetaDataSource)}'");
                    }

                    // The binder gets the view model first, then the account selector gets its
                    // base account and the weight and size control gets its own view model.
                    this.DPDMetaDataSource = vm;
                    this.selectCylatroShippingUserAccountControl.DataSource = value.BaseShippingAccount;
                    this.ctrlWeightAndSize.DataSource = vm.WeightAndSizeViewModel;
                }
            }
        }

        private DpdMetaShippingConfigurationViewModel DPDMetaDataSource {
            get => this._binder.DataSource;
            set {
                // Bindings are declared before the view model is handed to the binder.
                this.InitializeBindings();
                this._binder.DataSource = value;
            }
        }

        /// <summary>
        /// Binding target that reads and writes the first reference box as plain text.
        /// </summary>
        private string Reference1 {
            get => this.tbReference1.Text;
            set => this.tbReference1.Text = value;
        }

        private string Reference2 {
            get => this.tbReference2.Text;
            set => this.tbReference2.Text = value;
        }

        /// <summary>
        /// Replaces the designer's captions with resource texts for the display name and both group
        /// boxes; the constructor calls it after InitializeComponent.
        /// </summary>
        public void InitializeLocalizations() {
            this.DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_DisplayName_Text;
            gbAccount.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_gbAccount_Text;
            gbGeneralSettings.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_GeneralControl_gbGeneralSettings_Text;
        }
    }
}

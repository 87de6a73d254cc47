/*
 * Two WinForms user controls for a shipping configuration screen. RetourenControl takes a
 * ShippingConfigurationViewModel as its DataSource and passes the RetourenViewModel's
 * sub-view-models to three child controls. It binds two check group boxes and listens to
 * PropertyChanged to switch which enclosed-return control is shown. SenderRequirementsControl
 * binds a check group box and a text box to a SenderRequirementsViewModel, and lets the text be
 * edited in a template editor dialog. In both, setting DataSource registers the bindings first and
 * then hands the view model to the binder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;

using talteNor;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3
{
    /// <summary>
    /// Returns configuration: gbReturnService holds the return settings, and either
    /// gbUseRosyAsBeilegeRetoure or ctrlEnclosedReturn is shown for the enclosed return.
    /// </summary>
    public class RetourenControl : ShippingConfigurationControlBase, ILocalizable
    {
        /// <summary>
        /// Backs both the public DataSource getter and the private DhlDataSource property.
        /// </summary>
        private ShippingConfigurationViewModel _dataSource;
        private RetourenViewModel              _retourenViewModel;
        /// <summary>
        /// Both binders are created only outside design mode, so DataSource may only be assigned at
        /// runtime.
        /// </summary>
        private readonly SimpleViewModelBinder<ShippingConfigurationViewModel> _binder;
        private readonly SimpleViewModelBinder<RetourenViewModel> _retoureBinder;

        /// <summary>
        /// Subscriptions go straight to the nested rosyRetourenControl's event, so that child
        /// raises it.
        /// </summary>
        public override event EventHandler OpenShipperManagementEvent
        {
            add    => this.rosyRetourenControl.OpenShipperManagementEvent += value;
            remove => this.rosyRetourenControl.OpenShipperManagementEvent -= value;
        }

        /// <summary>
        /// With the return service unchecked, validation passes without asking the children.
        /// </summary>
        public override bool ValidateVm()
        {
            if (this.gbReturnService.Checked)
            {
                // Both children are validated before either result is checked, so each can show
                // its own errors even when the first one fails.
                var validReturn = this.rosyRetourenControl.ValidateVm();
                var validEnclosedReturn = this.ctrlEnclosedReturn.ValidateVm();

                if (!validReturn)
                {
                    return false;
                }

                if (!validEnclosedReturn)
                {
                    return false;
                }

                // Reads RetourenDataSource, so this check needs DataSource to have been set.
                if (!ShowNationalBeilegeRetoure && !this.gbReturnService.Enabled)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// InitializeComponent runs first so errorProvider1 and the child controls exist before the
        /// binders and the localized texts use them.
        /// </summary>
        public RetourenControl()
            : base()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<ShippingConfigurationViewModel>(this, this.errorProvider1);
                this._retoureBinder = new SimpleViewModelBinder<RetourenViewModel>(this, this.errorProvider1);
            }

            this.InitializeLocalizations();
        }

        /// <summary>
        /// Proxy for the binder, mapping the view model's IsEnabledForReturnService to the check
        /// state of gbReturnService.
        /// </summary>
        private bool IsEnabledForReturnService
        {
            get => this.gbReturnService.Checked;
            set => this.gbReturnService.Checked = value;
        }

        private bool IsEnabledForBeilegeReturnService
        {
            get => this.gbUseRosyAsBeilegeRetoure.Checked;
            set => this.gbUseRosyAsBeilegeRetoure.Checked = value;
        }

        /// <summary>
        /// Reads and writes the current RetourenViewModel; Hidden keeps the designer from
        /// serializing it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowNationalBeilegeRetoure
        {
            get => this.RetourenDataSource.ShowNationalBeilegeRetoure;
            set => this.RetourenDataSource.ShowNationalBeilegeRetoure = value;
        }

        /// <summary>
        /// Shows exactly one of the two enclosed-return controls. With false,
        /// gbUseRosyAsBeilegeRetoure is shown and ctrlEnclosedReturn is unchecked if it was
        /// enabled, then hidden; with true, the Rosy group is hidden and ctrlEnclosedReturn is
        /// shown.
        /// </summary>
        private void ShowBeilegeRetoureControl(bool showNationalBeilegeRetoure)
        {
            this.gbUseRosyAsBeilegeRetoure.Visible = !showNationalBeilegeRetoure;

            if (this.ctrlEnclosedReturn.EnclosedReturnEnabled && !showNationalBeilegeRetoure)
            {
                this.ctrlEnclosedReturn.UncheckedEnclosedReturn();
            }

            this.ctrlEnclosedReturn.Visible = showNationalBeilegeRetoure;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShippingConfigurationViewModelBase DataSource
        {
            get => this._dataSource;
            set
            {
                // Any value that is not a ShippingConfigurationViewModel is rejected with an
                // InvalidCastException.
                if (value is not ShippingConfigurationViewModel shipmentDataSource)
                {
                    throw new InvalidCastException($"Der Typ '{value.GetType()}' kann nicht in den Typ '{PropertyAccessHelper.GetPropertyName(() => this.DhlDataSource)}' konvertiert werden");
                }

                // Bindings are registered before any binder receives its data source.
                this.InitializeBindings();
                // Goes through DhlDataSource, which sets up the returns view model and
                // _retoureBinder before _binder gets the outer view model.
                this.DhlDataSource = shipmentDataSource;
                this._binder.DataSource = shipmentDataSource;
            }
        }

        private ShippingConfigurationViewModel DhlDataSource
        {
            get => this._dataSource;
            set
            {
                this._dataSource = value;
                // Cascades into RetourenDataSource, which wires the child controls.
                this.RetourenDataSource = value.RetourenViewModel;
            }
        }

        private RetourenViewModel RetourenDataSource
        {
            get => this._retourenViewModel;
            set
            {
                this._retourenViewModel = value;
                // Each child control gets its own sub-view-model of the returns view model.
                this.rosyRetourenControl.DataSource = value.RosyReturnViewModel;
                this.ctrlEnclosedReturn.DataSource = value.EnclosedReturnViewModel;
                this.rosyBeilegeRetoureControl.DataSource = value.RosyBeilegeRetourenViewModel;
                // The handler is attached before the next line writes ShowNationalBeilegeRetoure
                // back through the proxy property to the same view model.
                this._retourenViewModel.PropertyChanged += RetourenViewModelOnPropertyChanged;
                this.ShowNationalBeilegeRetoure = value.ShowNationalBeilegeRetoure;
                this._retoureBinder.DataSource = value;
            }
        }

        private void RetourenViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to ShowNationalBeilegeRetoure update the visibility; every other
            // property is ignored.
            if (e.PropertyName.Equals(nameof(ShowNationalBeilegeRetoure)))
            {
                this.ShowBeilegeRetoureControl(this.ShowNationalBeilegeRetoure);
            }
        }

        /// <summary>
        /// Each Bind pairs a view-model property with a proxy property of this control, plus the
        /// control that the binding is attached to.
        /// </summary>
        private void InitializeBindings()
        {
            this._binder.Bind(
                              () => this.DataSource.IsEnabledForReturnService,
                              () => this.IsEnabledForReturnService,
                              this.gbReturnService);

            this._retoureBinder.Bind(
                                     () => this.RetourenDataSource.IsEnabledForBeilegeReturnService,
                                     () => this.IsEnabledForBeilegeReturnService,
                                     this.gbUseRosyAsBeilegeRetoure);
        }

        /// <summary>
        /// Replaces the designer texts, such as "Beilege Retoure", with resource strings.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.DisplayName = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_RetoureControl_DisplayName_Text;
            this.gbUseRosyAsBeilegeRetoure.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_cbUseAsBelegeretoure_Text;
            this.gbReturnService.Text = CYLATROShippingResources.ShippingConfiguration_DhlVersendenRetourenControl_gbReturnService_Text;
        }

        /// <summary>
        /// Unchecking the return service also unchecks and disables the Rosy enclosed-return group.
        /// Checking it again only re-enables the group and leaves it unchecked until the user
        /// checks it.
        /// </summary>
        private void GbReturnServiceOnCheckedChanged(object sender, EventArgs e)
        {
            var ch = ((CheckBox)sender).Checked;
            if (!ch) this.gbUseRosyAsBeilegeRetoure.Checked = ch;
            this.gbUseRosyAsBeilegeRetoure.Enabled = ch;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds rosyRetourenControl. Because it is added last to this control's Controls and
        /// docked Top, it ends up topmost, above ctrlEnclosedReturn and gbUseRosyAsBeilegeRetoure.
        /// </summary>
        private CheckGroupBox gbReturnService;
        private Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy.RosyRetourenControl rosyRetourenControl;
        private RosyBeilegeRetoureControl rosyBeilegeRetoureControl;
        private EnclosedReturnControl ctrlEnclosedReturn;
        /// <summary>
        /// Holds rosyBeilegeRetoureControl, which fills it; its check state is bound to
        /// IsEnabledForBeilegeReturnService.
        /// </summary>
        private CheckGroupBox gbUseRosyAsBeilegeRetoure;

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.rosyRetourenControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy.RosyRetourenControl();
            this.gbReturnService = new talteNor.CheckGroupBox();
            this.ctrlEnclosedReturn = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.EnclosedReturnControl();
            this.gbUseRosyAsBeilegeRetoure = new talteNor.CheckGroupBox();
            this.rosyBeilegeRetoureControl = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Rosy.RosyBeilegeRetoureControl();
            // 
            // rosyBeilegeRetoureControl
            // 
            this.rosyBeilegeRetoureControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rosyBeilegeRetoureControl.Size = new System.Drawing.Size(494, 120);
            // 
            // gbUseRosyAsBeilegeRetoure
            // 
            this.gbUseRosyAsBeilegeRetoure.Text = "Beilege Retoure";
            this.gbUseRosyAsBeilegeRetoure.Dock = DockStyle.Top;
            this.gbUseRosyAsBeilegeRetoure.Size = new System.Drawing.Size(494, 120);
            this.gbUseRosyAsBeilegeRetoure.Controls.Add(rosyBeilegeRetoureControl);
            // 
            // rosyRetourenControl
            // 
            this.rosyRetourenControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.rosyRetourenControl.Size = new System.Drawing.Size(494, 120);
            //
            // ctrlEnclosedReturn
            //
            this.ctrlEnclosedReturn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlEnclosedReturn.EnclosedReturnEnabled = true;
            this.ctrlEnclosedReturn.EnclosedReturnReference = string.Empty;
            this.ctrlEnclosedReturn.Margin = new System.Windows.Forms.Padding(2);
            this.ctrlEnclosedReturn.Name = "ctrlEnclosedReturn";
            this.ctrlEnclosedReturn.Size = new System.Drawing.Size(494, 90);
            // 
            // gbReturnService
            // 
            this.gbReturnService.Controls.Add(this.rosyRetourenControl);
            this.gbReturnService.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbReturnService.Name = "gbReturnService";
            this.gbReturnService.Size = new System.Drawing.Size(494, 165);
            
            this.gbReturnService.CheckedChanged += GbReturnServiceOnCheckedChanged;
            // 
            // RetourenControl
            // 
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbUseRosyAsBeilegeRetoure);
            this.Controls.Add(this.ctrlEnclosedReturn);
            this.Controls.Add(this.gbReturnService);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.gbReturnService.ResumeLayout(false);
            this.gbReturnService.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Individual sender note: a checkable group with a text field and a "..." button that opens
    /// the template editor; it is hidden from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class SenderRequirementsControl : Validation.ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Created only outside design mode; it also stores the data source, since the DataSource
        /// property reads it from here.
        /// </summary>
        private readonly SimpleViewModelBinder<SenderRequirementsViewModel> _binder;
        
        private System.ComponentModel.IContainer components;

        private CheckGroupBox cbIndividualSenderRequirement;
        private System.Windows.Forms.TableLayoutPanel tblIndividualSenderRequirementPanel;
        private System.Windows.Forms.TextBox tbIndividualSenderRequirement;
        private System.Windows.Forms.Button btnIndividualSenderRequirement;
        private System.Windows.Forms.Label lblIndividualSenderRequirement;

        public SenderRequirementsControl()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<SenderRequirementsViewModel>(this, this.errorProvider1);
            }

            this.InitializeLocalizations();
        }

        /// <summary>
        /// The view model's validation result goes to SetError on the text box, and the value
        /// SetError returns is the validation result.
        /// </summary>
        public override bool ValidateVm()
        {
            return this.SetError(this.tbIndividualSenderRequirement, this.DataSource.ValidateSenderRequirements());
        }

        /// <summary>
        /// Both bindings share the one binder: Enabled is bound to the group's check state, and
        /// Text to the text box.
        /// </summary>
        private void InitializeBindings()
        {
            this._binder.Bind(
                              () => this.DataSource.Enabled,
                              () => this.SenderRequirementEnabled,
                              this.cbIndividualSenderRequirement);

            this._binder.Bind(
                              () => this.DataSource.Text,
                              () => this.SenderRequirementText,
                              this.tbIndividualSenderRequirement);
        }

        /// <summary>
        /// Opens the template editor with the current text. On OK the edited text goes into the
        /// text box, and ManualSyncToObject pushes it to DataSource.Text. Any other result leaves
        /// both the text box and the view model unchanged.
        /// </summary>
        private void btnIndividualSenderRequirement_Click(object sender, EventArgs e)
        {
            var controller = new Classes.Templates.TemplateEditor.TemplateEditorFormController();
            var result     = controller.ShowDialog(this.tbIndividualSenderRequirement.Text);
            if (result == DialogResult.OK)
            {
                this.tbIndividualSenderRequirement.Text = controller.DataSource;
                this._binder.ManualSyncToObject(() => this.DataSource.Text);
            }
        }

        /// <summary>
        /// Holds no field of its own; the getter returns whatever the binder holds, which is null
        /// until the setter has run.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public SenderRequirementsViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                this.InitializeBindings();
                this._binder.DataSource = value;
            }
        }

        /// <summary>
        /// Proxy for the binder, mapping DataSource.Enabled to the group's check state.
        /// </summary>
        private bool SenderRequirementEnabled
        {
            get => this.cbIndividualSenderRequirement.Checked;
            set => this.cbIndividualSenderRequirement.Checked = value;
        }

        /// <summary>
        /// Proxy for the binder, mapping DataSource.Text to the text box content.
        /// </summary>
        private string SenderRequirementText
        {
            get => this.tbIndividualSenderRequirement.Text;
            set => this.tbIndividualSenderRequirement.Text = value;
        }

        /// <summary>
        /// Called at the end of the constructor and overrides the designer texts "Text:" and
        /// "Individueller Versenderhinweis".
        /// </summary>
        public void InitializeLocalizations()
        {
            this.lblIndividualSenderRequirement.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_SenderRequirementsControl_lblIndividualSenderRequirement_Text;
            this.cbIndividualSenderRequirement.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi3_SenderRequirementsControl_cbIndividualSenderRequirement_Text;
        }

        /// <summary>
        /// Disposes the designer components container when present, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbIndividualSenderRequirement = new talteNor.CheckGroupBox();
            this.tblIndividualSenderRequirementPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tbIndividualSenderRequirement = new System.Windows.Forms.TextBox();
            this.btnIndividualSenderRequirement = new System.Windows.Forms.Button();
            this.lblIndividualSenderRequirement = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cbIndividualSenderRequirement.SuspendLayout();
            this.tblIndividualSenderRequirementPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbIndividualSenderRequirement
            // 
            this.cbIndividualSenderRequirement.Controls.Add(this.tblIndividualSenderRequirementPanel);
            this.cbIndividualSenderRequirement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbIndividualSenderRequirement.Location = new System.Drawing.Point(0, 0);
            this.cbIndividualSenderRequirement.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbIndividualSenderRequirement.Name = "cbIndividualSenderRequirement";
            this.cbIndividualSenderRequirement.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbIndividualSenderRequirement.Size = new System.Drawing.Size(847, 175);
            this.cbIndividualSenderRequirement.TabIndex = 8;
            this.cbIndividualSenderRequirement.TabStop = false;
            this.cbIndividualSenderRequirement.Text = "Individueller Versenderhinweis";
            // 
            // tblIndividualSenderRequirementPanel
            // 
            this.tblIndividualSenderRequirementPanel.ColumnCount = 3;
            this.tblIndividualSenderRequirementPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblIndividualSenderRequirementPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblIndividualSenderRequirementPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tblIndividualSenderRequirementPanel.Controls.Add(this.tbIndividualSenderRequirement, 1, 0);
            this.tblIndividualSenderRequirementPanel.Controls.Add(this.btnIndividualSenderRequirement, 2, 0);
            this.tblIndividualSenderRequirementPanel.Controls.Add(this.lblIndividualSenderRequirement, 0, 0);
            this.tblIndividualSenderRequirementPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblIndividualSenderRequirementPanel.Location = new System.Drawing.Point(3, 17);
            this.tblIndividualSenderRequirementPanel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tblIndividualSenderRequirementPanel.Name = "tblIndividualSenderRequirementPanel";
            this.tblIndividualSenderRequirementPanel.RowCount = 2;
            this.tblIndividualSenderRequirementPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblIndividualSenderRequirementPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblIndividualSenderRequirementPanel.Size = new System.Drawing.Size(841, 156);
            this.tblIndividualSenderRequirementPanel.TabIndex = 1;
            // 
            // tbIndividualSenderRequirement
            // 
            this.tbIndividualSenderRequirement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbIndividualSenderRequirement.Location = new System.Drawing.Point(49, 4);
            this.tbIndividualSenderRequirement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbIndividualSenderRequirement.Name = "tbIndividualSenderRequirement";
            this.tbIndividualSenderRequirement.Size = new System.Drawing.Size(735, 22);
            this.tbIndividualSenderRequirement.TabIndex = 9;
            // 
            // btnIndividualSenderRequirement
            // 
            this.btnIndividualSenderRequirement.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnIndividualSenderRequirement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnIndividualSenderRequirement.Location = new System.Drawing.Point(792, 4);
            this.btnIndividualSenderRequirement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnIndividualSenderRequirement.Name = "btnIndividualSenderRequirement";
            this.btnIndividualSenderRequirement.Size = new System.Drawing.Size(45, 27);
            this.btnIndividualSenderRequirement.TabIndex = 10;
            this.btnIndividualSenderRequirement.Text = "...";
            this.btnIndividualSenderRequirement.UseVisualStyleBackColor = true;
            this.btnIndividualSenderRequirement.Click += new System.EventHandler(this.btnIndividualSenderRequirement_Click);
            // 
            // lblIndividualSenderRequirement
            // 
            this.lblIndividualSenderRequirement.AutoSize = true;
            this.lblIndividualSenderRequirement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIndividualSenderRequirement.Location = new System.Drawing.Point(3, 0);
            this.lblIndividualSenderRequirement.Name = "lblIndividualSenderRequirement";
            this.lblIndividualSenderRequirement.Size = new System.Drawing.Size(39, 35);
            this.lblIndividualSenderRequirement.TabIndex = 8;
            this.lblIndividualSenderRequirement.Text = "Text:";
            this.lblIndividualSenderRequirement.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SenderRequirementsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbIndividualSenderRequirement);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "SenderRequirementsControl";
            this.Size = new System.Drawing.Size(847, 175);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cbIndividualSenderRequirement.ResumeLayout(false);
            this.cbIndividualSenderRequirement.PerformLayout();
            this.tblIndividualSenderRequirementPanel.ResumeLayout(false);
            this.tblIndividualSenderRequirementPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

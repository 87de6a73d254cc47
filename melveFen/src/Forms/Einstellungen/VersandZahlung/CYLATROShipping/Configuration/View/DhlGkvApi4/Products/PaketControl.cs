/*
 * Provides the editing panel for a parcel product: four delivery-option checkboxes plus four
 * embedded section controls for cash on delivery, sender requirements, identity check and
 * insurance. Assigning DataSource registers the checkbox bindings with the inherited _binder,
 * hands it the model, then gives each section control its own child view model. Checkbox state is
 * read and written only through private bool wrapper properties, so the checkboxes are the sole
 * storage. Display texts come from the resource class. ValidateVm combines the section controls'
 * own validation results.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Properties;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    /// <summary>
    /// Hidden from the toolbox because it is only meant to be embedded by the product configuration
    /// view.
    /// </summary>
    [ToolboxItem(false)]
    public class PaketControl : ProductControlBase
    {
        #region Designer-generated Code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox gbDeliveryOptions;
        private TableLayoutPanel tblDeliveryOptionsPanel;
        private CheckBox cbBulkyGoods;
        private CheckBox cbGoGreen;
        private TableLayoutPanel tblParcelOutletRouting;
        private CheckBox cbParcelOutletRouting;
        private PictureBox imgParcelOutletRouting;
        /// <summary>
        /// Created with the components container in InitializeComponent, so Dispose releases it
        /// along with that container.
        /// </summary>
        private ToolTip ttParcelOutletRouting;
        /// <summary>
        /// Each embedded section has its own DataSource and ValidateVm, which this control forwards
        /// to but does not inspect.
        /// </summary>
        private CodControl ctrlCod;
        private TableLayoutPanel tblProductPanel;
        private CheckBox cbNoNeighbourDelivery;
        private PersonenbezogeneZustellvorgabenControl ctrlIdentCheck;
        private InsuranceControl ctrlInsurance;
        private SenderRequirementsControl ctrlSenderRequirements;

        public PaketControl()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it writes Text on controls that method
            // creates; the resource strings overwrite the design-time texts set there.
            InitializeLocalizations();
        }

        private void InitializeBindings()
        {
            // Each checkbox is bound two-way to its view model flag through the private wrapper
            // property, so the binder reads and writes the checkbox state rather than a separate
            // field.
            _binder.Bind<bool>(() => DataSource.ParcelOutletRouting, () => ParcelOutletRouting, cbParcelOutletRouting);
            // The wrapper is named BulkyGoods, but the view model flag it targets is BulkFreight,
            // so search by the view model name when tracing this option.
            _binder.Bind<bool>(() => DataSource.BulkFreight, () => BulkyGoods, cbBulkyGoods);
            _binder.Bind<bool>(() => DataSource.NoNeighbourDelivery, () => NoNeighbourDelivery, cbNoNeighbourDelivery);
            _binder.Bind<bool>(() => DataSource.GoGreen, () => GoGreen, cbGoGreen);
        }

        /// <summary>
        /// Hidden from designer serialization and the property grid so the Windows Forms designer
        /// neither shows nor tries to persist the view model.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override ProductViewModel DataSource
        {
            get
            {
                // No copy is kept here; the binder owns the current model.
                return _binder.DataSource;
            }
            set
            {
                // Bindings are registered before the data source is assigned so the binder can
                // push the new model's values into the checkboxes; the setter dereferences value
                // without a null check, so a null model throws here.
                InitializeBindings();
                _binder.DataSource = value;
                // Each embedded section gets its own child view model, so the nested panels bind
                // independently of the delivery options above.
                ctrlIdentCheck.DataSource = value.PersonenbezogeneZustellvorgabenViewModel;
                // These reads also dereference value, so every child view model must be set on the
                // product model before assignment.
                ctrlCod.DataSource = value.CodViewModel;
                ctrlInsurance.DataSource = value.InsuranceViewModel;
                ctrlSenderRequirements.DataSource = value.SenderRequirementsViewModel;
            }
        }

        /// <summary>
        /// Sealed because the constructor calls it; a subclass override would run before that
        /// subclass's own constructor body.
        /// </summary>
        public sealed override void InitializeLocalizations()
        {
            // The group box title is the only localized text outside the products region.
            gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_gbDeliveryOptions_Text;

            #region products

            cbParcelOutletRouting.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_Text;
            // The tooltip is attached to the info icon, not the checkbox, so hovering the label
            // text shows nothing.
            SetParcelOutletRoutingToolTip(ttParcelOutletRouting, imgParcelOutletRouting);
            cbNoNeighbourDelivery.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbNoNeighbourDelivery_Text;
            cbBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbBulkyGoods_Text;
            cbGoGreen.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbGoGreen_Text;

            #endregion
        }

        /// <summary>
        /// The tooltip and its target are passed in rather than read from fields, but the only
        /// caller passes the info icon and its tooltip component.
        /// </summary>
        private void SetParcelOutletRoutingToolTip(ToolTip tt, Control control)
        {
            var ttTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_ToolTip_Title;
            var ttText = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketControl_cbParcelOutletRouting_ToolTip_Text;

            // ToolTipTitle belongs to the ToolTip component, not to one control, so any other
            // control added to ttParcelOutletRouting would show this same title.
            tt.ToolTipTitle = ttTitle;
            tt.SetToolTip(control, ttText);
        }

        #region Properties

        /// <summary>
        /// These wrappers give the binder a named property to target; they hold no state beyond the
        /// checkbox itself.
        /// </summary>
        private bool ParcelOutletRouting
        {
            get { return cbParcelOutletRouting.Checked; }
            set { cbParcelOutletRouting.Checked = value; }
        }

        private bool BulkyGoods
        {
            get { return cbBulkyGoods.Checked; }
            set { cbBulkyGoods.Checked = value; }
        }

        private bool NoNeighbourDelivery
        {
            get { return cbNoNeighbourDelivery.Checked; }
            set { cbNoNeighbourDelivery.Checked = value; }
        }

        private bool GoGreen
        {
            get { return cbGoGreen.Checked; }
            set { cbGoGreen.Checked = value; }
        }

        #endregion

        /// <summary>
        /// Worked case: if sender requirements and identity check pass but cash on delivery fails,
        /// the list is [true, true, false] and All returns false.
        /// </summary>
        public override bool ValidateVm()
        {
            // All three validators are called eagerly in the list initializer, so every section
            // shows its own errors even when an earlier one fails; All would stop early if the
            // calls were deferred.
            var validationResults = new List<bool>()
            {
                ctrlSenderRequirements.ValidateVm(),
                ctrlIdentCheck.ValidateVm(),
                ctrlCod.ValidateVm()
            };

            // Insurance is not part of this check, so its section never blocks the overall result.
            return validationResults.All(a => a);
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, so the managed components
            // container is left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose also releases the child controls, including the embedded section
            // controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            this.tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tblParcelOutletRouting = new System.Windows.Forms.TableLayoutPanel();
            this.cbParcelOutletRouting = new System.Windows.Forms.CheckBox();
            this.cbNoNeighbourDelivery = new System.Windows.Forms.CheckBox();
            this.cbBulkyGoods = new System.Windows.Forms.CheckBox();
            this.cbGoGreen = new System.Windows.Forms.CheckBox();
            this.tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlInsurance = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.InsuranceControl();
            this.ctrlIdentCheck = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.PersonenbezogeneZustellvorgabenControl();
            this.ctrlCod = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.CodControl();
            this.ctrlSenderRequirements = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.SenderRequirementsControl();
            this.imgParcelOutletRouting = new System.Windows.Forms.PictureBox();
            this.ttParcelOutletRouting = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.gbDeliveryOptions.SuspendLayout();
            this.tblDeliveryOptionsPanel.SuspendLayout();
            this.tblParcelOutletRouting.SuspendLayout();
            this.tblProductPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDeliveryOptions
            // 
            this.gbDeliveryOptions.Controls.Add(this.tblDeliveryOptionsPanel);
            this.gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDeliveryOptions.Location = new System.Drawing.Point(4, 4);
            this.gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(4);
            this.gbDeliveryOptions.Name = "gbDeliveryOptions";
            this.gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Size = new System.Drawing.Size(795, 75);
            this.gbDeliveryOptions.TabIndex = 0;
            this.gbDeliveryOptions.TabStop = false;
            this.gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            this.tblDeliveryOptionsPanel.ColumnCount = 3;
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.Controls.Add(this.tblParcelOutletRouting, 0, 0);
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbBulkyGoods, 0, 1);
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbNoNeighbourDelivery, 1, 0);
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbGoGreen, 1, 1);
            this.tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            this.tblDeliveryOptionsPanel.RowCount = 3;
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // tblParcelOutletRouting
            // 
            this.tblParcelOutletRouting.ColumnCount = 2;
            this.tblParcelOutletRouting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblParcelOutletRouting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblParcelOutletRouting.Controls.Add(this.cbParcelOutletRouting, 0, 0);
            this.tblParcelOutletRouting.Controls.Add(this.imgParcelOutletRouting, 1, 0);
            this.tblParcelOutletRouting.Name = "tblParcelOutletRouting";
            this.tblParcelOutletRouting.RowCount = 1;
            this.tblParcelOutletRouting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblParcelOutletRouting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblParcelOutletRouting.Size = new System.Drawing.Size(157, 21);
            this.tblParcelOutletRouting.TabIndex = 0;
            // 
            // cbParcelOutletRouting
            // 
            this.cbParcelOutletRouting.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbParcelOutletRouting.AutoSize = true;
            this.cbParcelOutletRouting.Name = "cbParcelOutletRouting";
            this.cbParcelOutletRouting.TabIndex = 0;
            this.cbParcelOutletRouting.Text = "Filial-Routing";
            this.cbParcelOutletRouting.Size = new System.Drawing.Size(120, 21);
            this.cbParcelOutletRouting.UseVisualStyleBackColor = true;
            // 
            // imgParcelOutletRouting
            // 
            this.imgParcelOutletRouting.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgParcelOutletRouting.Image = global::melveFen.Properties.Resources.info;
            this.imgParcelOutletRouting.Name = "imgParcelOutletRouting";
            this.imgParcelOutletRouting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgParcelOutletRouting.TabIndex = 1;
            this.imgParcelOutletRouting.Size = new System.Drawing.Size(17, 17);
            this.imgParcelOutletRouting.TabStop = false;
            // 
            // cbNoNeighbourDelivery
            // 
            this.cbNoNeighbourDelivery.AutoSize = true;
            this.cbNoNeighbourDelivery.Location = new System.Drawing.Point(519, 4);
            this.cbNoNeighbourDelivery.Margin = new System.Windows.Forms.Padding(4);
            this.cbNoNeighbourDelivery.Name = "cbNoNeighbourDelivery";
            this.cbNoNeighbourDelivery.Size = new System.Drawing.Size(233, 21);
            this.cbNoNeighbourDelivery.TabIndex = 7;
            this.cbNoNeighbourDelivery.Text = "Keine Nachbarschaftszustellung";
            this.cbNoNeighbourDelivery.UseVisualStyleBackColor = true;
            // 
            // cbBulkyGoods
            // 
            this.cbBulkyGoods.AutoSize = true;
            this.cbBulkyGoods.Location = new System.Drawing.Point(124, 4);
            this.cbBulkyGoods.Margin = new System.Windows.Forms.Padding(4);
            this.cbBulkyGoods.Name = "cbBulkyGoods";
            this.cbBulkyGoods.Size = new System.Drawing.Size(85, 21);
            this.cbBulkyGoods.TabIndex = 3;
            this.cbBulkyGoods.Text = "Sperrgut";
            this.cbBulkyGoods.UseVisualStyleBackColor = true;
            // 
            // cbGoGreen
            // 
            this.cbGoGreen.AutoSize = true;
            this.cbGoGreen.Location = new System.Drawing.Point(124, 4);
            this.cbGoGreen.Margin = new System.Windows.Forms.Padding(4);
            this.cbGoGreen.Name = "cbGoGreen";
            this.cbGoGreen.Size = new System.Drawing.Size(85, 21);
            this.cbGoGreen.TabIndex = 3;
            this.cbGoGreen.Text = "GoGreen Plus";
            this.cbGoGreen.UseVisualStyleBackColor = true;
            // 
            // tblProductPanel
            // 
            this.tblProductPanel.ColumnCount = 1;
            this.tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.Controls.Add(this.ctrlInsurance, 0, 3);
            this.tblProductPanel.Controls.Add(this.ctrlIdentCheck, 0, 5);
            this.tblProductPanel.Controls.Add(this.ctrlCod, 0, 1);
            this.tblProductPanel.Controls.Add(this.gbDeliveryOptions, 0, 0);
            this.tblProductPanel.Controls.Add(this.ctrlSenderRequirements, 0, 2);
            this.tblProductPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblProductPanel.Location = new System.Drawing.Point(0, 0);
            this.tblProductPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tblProductPanel.Name = "tblProductPanel";
            this.tblProductPanel.RowCount = 7;
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProductPanel.Size = new System.Drawing.Size(803, 500);
            this.tblProductPanel.TabIndex = 0;
            // 
            // ctrlInsurance
            // 
            this.ctrlInsurance.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlInsurance.Location = new System.Drawing.Point(4, 271);
            this.ctrlInsurance.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ctrlInsurance.Name = "ctrlInsurance";
            this.ctrlInsurance.Size = new System.Drawing.Size(795, 120);
            this.ctrlInsurance.TabIndex = 3;
            // 
            // ctrlIdentCheck
            // 
            this.ctrlIdentCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlIdentCheck.Location = new System.Drawing.Point(4, 392);
            this.ctrlIdentCheck.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.ctrlIdentCheck.MaximumSize = new System.Drawing.Size(0, 89);
            this.ctrlIdentCheck.MinimumSize = new System.Drawing.Size(0, 89);
            this.ctrlIdentCheck.Name = "ctrlIdentCheck";
            this.ctrlIdentCheck.Size = new System.Drawing.Size(795, 89);
            this.ctrlIdentCheck.TabIndex = 5;
            // 
            // ctrlCod
            // 
            this.ctrlCod.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCod.Location = new System.Drawing.Point(3, 85);
            this.ctrlCod.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlCod.Name = "ctrlCod";
            this.ctrlCod.Size = new System.Drawing.Size(797, 123);
            this.ctrlCod.TabIndex = 1;
            // 
            // ctrlSenderRequirements
            // 
            this.ctrlSenderRequirements.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlSenderRequirements.Location = new System.Drawing.Point(3, 212);
            this.ctrlSenderRequirements.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlSenderRequirements.Name = "ctrlSenderRequirements";
            this.ctrlSenderRequirements.Size = new System.Drawing.Size(797, 55);
            this.ctrlSenderRequirements.TabIndex = 2;
            // 
            // PaketControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblProductPanel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PaketControl";
            this.Size = new System.Drawing.Size(803, 500);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.gbDeliveryOptions.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.PerformLayout();
            this.tblParcelOutletRouting.ResumeLayout(false);
            this.tblParcelOutletRouting.PerformLayout();
            this.tblProductPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}

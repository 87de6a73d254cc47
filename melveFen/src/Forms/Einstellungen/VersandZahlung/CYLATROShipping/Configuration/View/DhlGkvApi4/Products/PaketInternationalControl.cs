/*
 * Panel for the international parcel product. It binds the Economy, Premium and CDP radio buttons
 * and the bulky goods check box to a ProductViewModel through the inherited _binder, and hands the
 * model's COD, insurance, export document and endorsement view models to the matching child
 * controls. Each DataSource assignment re-registers the bindings and then makes sure one service
 * level is selected. ValidateVm combines only the export document and COD checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.UI.Forms.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
	[ToolboxItem(false)]
	public class PaketInternationalControl : ProductControlBase
	{
		#region constructors

		public PaketInternationalControl()
		{
			this.InitializeComponent();

			this.SetCDPToolTip(this.ttInfo, this.imgCDP);

			if (!this.DesignMode)
			{
				this.SetCDPToolTip(this.ttInfo, this.imgCDP);
			}

			// Runs after InitializeComponent, so the resource texts replace the designer captions
			// of the delivery options group and the check boxes.
			this.InitializeLocalizations();
		}

		#endregion
		#region methods

		/// <summary>
		/// Both child validations are collected in a list before combining, so each child always
		/// runs its own validation, even when the other fails. Valid only when every child reports
		/// true.
		/// </summary>
		public override bool ValidateVm()
		{
			var validations = new List<bool>()
			{
				this.ctrlExportDocuments.ValidateVm(),
				this.ctrlCod.ValidateVm()
			};

			return validations.All(a => a);
		}

		/// <summary>
		/// Initializes the Control's Fields
		/// </summary>
		private void InitializeBindings()
		{
			// The three service-level radio buttons share tblShipmentTypes, so checking one clears
			// the others in WinForms; each is still bound to its own view model flag.
			this._binder.Bind(() => this.DataSource.Premium, () => this.Premium, this.rbPremium);
			this._binder.Bind(() => this.DataSource.Economy, () => this.Economy, this.rbEconomy);
			this._binder.Bind(() => this.DataSource.CDP, () => this.CDP, this.rbCDP);
			// Bulky goods is a check box outside that group, so it can be combined with any
			// service level.
			this._binder.Bind(() => this.DataSource.BulkFreight, () => this.BulkyGoods, this.cbBulkyGoods);
		}

		/// <summary>
		/// Sets up the tooltip for the Closest Droppoint option
		/// </summary>
		private void SetCDPToolTip(ToolTip toolTip, Control control)
		{
			// Title and text come from the export documents settings resource keys, not from keys
			// of this control.
			toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttCDP_Title;
			// The resource text gets three line breaks, one for each placeholder it contains.
			toolTip.SetToolTip(control, string.Format(CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_ExportDocumentsSettingsControl_ttCDP_Text, Environment.NewLine, Environment.NewLine, Environment.NewLine));
		}

		#endregion
		#region properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override ProductViewModel DataSource
		{
			get
			{
				return this._binder.DataSource;
			}
			set
			{
				// Runs on every assignment, before the new view model is handed to the binder.
				this.InitializeBindings();

				this._binder.DataSource = value;

				// When no service level is set, Economy becomes the default in both the radio
				// button and the view model, so one level is always selected.
				if (this._binder.DataSource.Economy == false && this._binder.DataSource.Premium == false && this._binder.DataSource.CDP == false)
				{
					// The radio button and the view model flag are both set directly, so view and
					// model agree at once. For example, a new model with Economy, Premium and CDP
					// all false leaves with Economy true and rbEconomy checked.
					this.rbEconomy.Checked = true;
					this._binder.DataSource.Economy = true;
				}

				// The value must not be null; its child view models are passed on to the
				// sub-controls.
				this.ctrlCod.DataSource = value.CodViewModel;
				// ctrlInsurance is the InternationalInsuranceControl, which reloads its tier list
				// and bindings on this assignment.
				this.ctrlInsurance.DataSource = value.InsuranceViewModel;
				this.ctrlExportDocuments.DataSource = value.ExportDocumentsViewModel;
				this.ctrlEndorsement.DataSource = value.EndorsementViewModel;
			}
		}


		public override void InitializeLocalizations()
		{
			// Only these texts are localized; the radio buttons and the shipment types group keep
			// their designer captions.
			this.gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_gbDeliveryOptions_Text;

			this.cbBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_cbBulkyGoods_Text;
			this.cbPremium.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_PaketInternationalControl_cbPremium_Text;
		}

		/// <summary>
		/// Wrapper properties that expose the radio button and checkbox states to the binder as
		/// plain booleans.
		/// </summary>
		private bool Premium
		{
			get
			{
				return this.rbPremium.Checked;
			}
			set
			{
				this.rbPremium.Checked = value;
			}
		}

		private bool Economy
		{
			get
			{
				return this.rbEconomy.Checked;
			}
			set
			{
				this.rbEconomy.Checked = value;
			}
		}

		private bool CDP
		{
			get
			{
				return this.rbCDP.Checked;
			}
			set
			{
				this.rbCDP.Checked = value;
			}
		}

		private bool BulkyGoods
		{
			get
			{
				return this.cbBulkyGoods.Checked;
			}
			set
			{
				this.cbBulkyGoods.Checked = value;
			}
		}

		#endregion
		#region Designer

		/// <summary>
		/// The components container owns ttInfo, so disposing it also releases the tooltip.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The sub-controls stack from top to bottom as shipment types, delivery options,
		/// endorsement, COD, insurance and export documents, each docked to the top of its row.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.imgCDP = new System.Windows.Forms.PictureBox();
            this.tblProductPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ctrlExportDocuments = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.ExportDocumentsSettingsControl();
            this.ctrlInsurance = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products.InternationalInsuranceControl();
            this.ctrlCod = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.CodControl();
            this.gbShipmentTypes = new System.Windows.Forms.GroupBox();
            this.tblShipmentTypes = new System.Windows.Forms.TableLayoutPanel();
            this.rbEconomy = new System.Windows.Forms.RadioButton();
            this.rbPremium = new System.Windows.Forms.RadioButton();
            this.rbCDP = new System.Windows.Forms.RadioButton();
            this.gbDeliveryOptions = new System.Windows.Forms.GroupBox();
            this.tblDeliveryOptionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cbBulkyGoods = new System.Windows.Forms.CheckBox();
            this.ctrlEndorsement = new melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.EndorsementControl();
            this.cbPremium = new System.Windows.Forms.CheckBox();
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCDP)).BeginInit();
            this.tblProductPanel.SuspendLayout();
            this.gbShipmentTypes.SuspendLayout();
            this.tblShipmentTypes.SuspendLayout();
            this.gbDeliveryOptions.SuspendLayout();
            this.tblDeliveryOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgCDP
            // 
            this.imgCDP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgCDP.Image = global::melveFen.Properties.Resources.info;
            this.imgCDP.Location = new System.Drawing.Point(450, 6);
            this.imgCDP.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.imgCDP.Name = "imgCDP";
            this.imgCDP.Size = new System.Drawing.Size(24, 23);
            this.imgCDP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgCDP.TabIndex = 3;
            this.imgCDP.TabStop = false;
            // 
            // tblProductPanel
            // 
            this.tblProductPanel.ColumnCount = 1;
            this.tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.Controls.Add(this.ctrlExportDocuments, 0, 4);
            this.tblProductPanel.Controls.Add(this.ctrlInsurance, 0, 3);
            this.tblProductPanel.Controls.Add(this.ctrlCod, 0, 2);
            this.tblProductPanel.Controls.Add(this.gbShipmentTypes, 0, 0);
            this.tblProductPanel.Controls.Add(this.gbDeliveryOptions, 0, 0);
            this.tblProductPanel.Controls.Add(this.ctrlEndorsement, 0, 1);
            this.tblProductPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblProductPanel.Location = new System.Drawing.Point(0, 0);
            this.tblProductPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblProductPanel.Name = "tblProductPanel";
            this.tblProductPanel.RowCount = 6;
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblProductPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblProductPanel.Size = new System.Drawing.Size(808, 654);
            this.tblProductPanel.TabIndex = 1;
            // 
            // ctrlExportDocuments
            // 
            this.ctrlExportDocuments.CreateExportDocuments = true;
            this.ctrlExportDocuments.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlExportDocuments.Location = new System.Drawing.Point(3, 421);
            this.ctrlExportDocuments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlExportDocuments.MinimumSize = new System.Drawing.Size(588, 287);
            this.ctrlExportDocuments.Name = "ctrlExportDocuments";
            this.ctrlExportDocuments.Size = new System.Drawing.Size(802, 401);
            this.ctrlExportDocuments.TabIndex = 4;
            // 
            // ctrlInsurance
            // 
            this.ctrlInsurance.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlInsurance.Location = new System.Drawing.Point(3, 297);
            this.ctrlInsurance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlInsurance.Name = "ctrlInsurance";
            this.ctrlInsurance.Size = new System.Drawing.Size(802, 120);
            this.ctrlInsurance.TabIndex = 3;
            // 
            // ctrlCod
            // 
            this.ctrlCod.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlCod.Location = new System.Drawing.Point(3, 170);
            this.ctrlCod.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlCod.Name = "ctrlCod";
            this.ctrlCod.Size = new System.Drawing.Size(802, 123);
            this.ctrlCod.TabIndex = 2;
            // 
            // gbShipmentTypes
            // 
            this.gbShipmentTypes.Controls.Add(this.tblShipmentTypes);
            this.gbShipmentTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbShipmentTypes.Location = new System.Drawing.Point(3, 2);
            this.gbShipmentTypes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbShipmentTypes.Name = "gbShipmentTypes";
            this.gbShipmentTypes.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbShipmentTypes.Size = new System.Drawing.Size(802, 49);
            this.gbShipmentTypes.TabIndex = 0;
            this.gbShipmentTypes.TabStop = false;
            this.gbShipmentTypes.Text = "Sendungsarten";
            // 
            // tblShipmentTypes
            // 
            this.tblShipmentTypes.ColumnCount = 4;
            this.tblShipmentTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblShipmentTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblShipmentTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblShipmentTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblShipmentTypes.Controls.Add(this.rbEconomy, 0, 0);
            this.tblShipmentTypes.Controls.Add(this.rbPremium, 1, 0);
            this.tblShipmentTypes.Controls.Add(this.rbCDP, 2, 0);
            this.tblShipmentTypes.Controls.Add(this.imgCDP, 3, 0);
            this.tblShipmentTypes.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblShipmentTypes.Location = new System.Drawing.Point(3, 17);
            this.tblShipmentTypes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblShipmentTypes.Name = "tblShipmentTypes";
            this.tblShipmentTypes.RowCount = 2;
            this.tblShipmentTypes.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblShipmentTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblShipmentTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblShipmentTypes.Size = new System.Drawing.Size(796, 30);
            this.tblShipmentTypes.TabIndex = 0;
            // 
            // rbEconomy
            // 
            this.rbEconomy.Location = new System.Drawing.Point(3, 3);
            this.rbEconomy.Name = "rbEconomy";
            this.rbEconomy.Size = new System.Drawing.Size(98, 27);
            this.rbEconomy.TabIndex = 1;
            this.rbEconomy.Text = "Economy";
            // 
            // rbPremium
            // 
            this.rbPremium.Location = new System.Drawing.Point(107, 3);
            this.rbPremium.Name = "rbPremium";
            this.rbPremium.Size = new System.Drawing.Size(97, 29);
            this.rbPremium.TabIndex = 1;
            this.rbPremium.Text = "Premium";
            // 
            // rbCDP
            // 
            this.rbCDP.Location = new System.Drawing.Point(210, 3);
            this.rbCDP.Name = "rbCDP";
            this.rbCDP.Size = new System.Drawing.Size(230, 29);
            this.rbCDP.TabIndex = 1;
            this.rbCDP.Text = "Closest Droppoint (CDP)";
            // 
            // gbDeliveryOptions
            // 
            this.gbDeliveryOptions.Controls.Add(this.tblDeliveryOptionsPanel);
            this.gbDeliveryOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDeliveryOptions.Location = new System.Drawing.Point(3, 55);
            this.gbDeliveryOptions.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Name = "gbDeliveryOptions";
            this.gbDeliveryOptions.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gbDeliveryOptions.Size = new System.Drawing.Size(802, 49);
            this.gbDeliveryOptions.TabIndex = 0;
            this.gbDeliveryOptions.TabStop = false;
            this.gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            this.tblDeliveryOptionsPanel.ColumnCount = 4;
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.Controls.Add(this.cbBulkyGoods, 0, 0);
            this.tblDeliveryOptionsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblDeliveryOptionsPanel.Location = new System.Drawing.Point(3, 17);
            this.tblDeliveryOptionsPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            this.tblDeliveryOptionsPanel.RowCount = 2;
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDeliveryOptionsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblDeliveryOptionsPanel.Size = new System.Drawing.Size(796, 30);
            this.tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // cbBulkyGoods
            // 
            this.cbBulkyGoods.AutoSize = true;
            this.cbBulkyGoods.Location = new System.Drawing.Point(3, 2);
            this.cbBulkyGoods.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbBulkyGoods.Name = "cbBulkyGoods";
            this.cbBulkyGoods.Size = new System.Drawing.Size(78, 20);
            this.cbBulkyGoods.TabIndex = 1;
            this.cbBulkyGoods.Text = "Sperrgut";
            this.cbBulkyGoods.UseVisualStyleBackColor = true;
            // 
            // ctrlEndorsement
            // 
            this.ctrlEndorsement.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctrlEndorsement.Location = new System.Drawing.Point(3, 108);
            this.ctrlEndorsement.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ctrlEndorsement.Name = "ctrlEndorsement";
            this.ctrlEndorsement.Size = new System.Drawing.Size(802, 58);
            this.ctrlEndorsement.TabIndex = 1;
            // 
            // cbPremium
            // 
            this.cbPremium.AutoSize = true;
            this.cbPremium.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPremium.Location = new System.Drawing.Point(257, 2);
            this.cbPremium.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbPremium.Name = "cbPremium";
            this.cbPremium.Size = new System.Drawing.Size(85, 21);
            this.cbPremium.TabIndex = 3;
            this.cbPremium.Text = "Premium";
            this.cbPremium.UseVisualStyleBackColor = true;
            // 
            // PaketInternationalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblProductPanel);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "PaketInternationalControl";
            this.Size = new System.Drawing.Size(808, 950);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCDP)).EndInit();
            this.tblProductPanel.ResumeLayout(false);
            this.gbShipmentTypes.ResumeLayout(false);
            this.tblShipmentTypes.ResumeLayout(false);
            this.gbDeliveryOptions.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.ResumeLayout(false);
            this.tblDeliveryOptionsPanel.PerformLayout();
            this.ResumeLayout(false);

		}
		/// <summary>
		/// Created in InitializeComponent and passed to the ToolTip constructor, so Dispose can
		/// release the tooltip with it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tblProductPanel;
		private InternationalInsuranceControl ctrlInsurance;
		private CodControl ctrlCod;
		private System.Windows.Forms.GroupBox gbDeliveryOptions;
		private System.Windows.Forms.TableLayoutPanel tblDeliveryOptionsPanel;
		private System.Windows.Forms.CheckBox cbBulkyGoods;
		private System.Windows.Forms.CheckBox cbPremium;
		private EndorsementControl ctrlEndorsement;
		private ExportDocumentsSettingsControl ctrlExportDocuments;
        private System.Windows.Forms.GroupBox gbShipmentTypes;
        private System.Windows.Forms.TableLayoutPanel tblShipmentTypes;
        /// <summary>
        /// Read and written by the binder only through the Premium, Economy and CDP wrapper
        /// properties.
        /// </summary>
        private System.Windows.Forms.RadioButton rbPremium;
        private System.Windows.Forms.RadioButton rbEconomy;
        private System.Windows.Forms.RadioButton rbCDP;
        private System.Windows.Forms.ToolTip ttInfo;
        private System.Windows.Forms.PictureBox imgCDP;
        #endregion
    }
}

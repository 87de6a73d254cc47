namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

    using System.ComponentModel;
    using System.Windows.Forms;

    public class ParcelPlusZControl : ProductBaseControl<IParcelOnePlusZViewModel>
    {
        #region designer

        private IContainer components = null;
        private TableLayoutPanel tblProductSettingsPanel;
        private GroupBox gbDeliveryOptions;
        private TableLayoutPanel tblDeliveryOptionsPanel;
        private CheckBox cbxPackageElimination;
        private CheckBox cbxTransportInsurance;
        private CheckBox cbxBulkyGoods;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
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
            tblProductSettingsPanel = new TableLayoutPanel();
            gbDeliveryOptions = new GroupBox();
            tblDeliveryOptionsPanel = new TableLayoutPanel();
            cbxTransportInsurance = new CheckBox();
            cbxPackageElimination = new CheckBox();
            cbxBulkyGoods = new CheckBox();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tblProductSettingsPanel.SuspendLayout();
            gbDeliveryOptions.SuspendLayout();
            tblDeliveryOptionsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tblProductSettingsPanel
            // 
            tblProductSettingsPanel.ColumnCount = 1;
            tblProductSettingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblProductSettingsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblProductSettingsPanel.Controls.Add(gbDeliveryOptions, 0, 0);
            tblProductSettingsPanel.Dock = DockStyle.Fill;
            tblProductSettingsPanel.Location = new System.Drawing.Point(0, 0);
            tblProductSettingsPanel.Name = "tblProductSettingsPanel";
            tblProductSettingsPanel.RowCount = 4;
            tblProductSettingsPanel.RowStyles.Add(new RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new RowStyle());
            tblProductSettingsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblProductSettingsPanel.Size = new System.Drawing.Size(831, 94);
            tblProductSettingsPanel.TabIndex = 0;
            // 
            // gbDeliveryOptions
            // 
            gbDeliveryOptions.Controls.Add(tblDeliveryOptionsPanel);
            gbDeliveryOptions.Dock = DockStyle.Fill;
            gbDeliveryOptions.Location = new System.Drawing.Point(4, 4);
            gbDeliveryOptions.Margin = new Padding(4);
            gbDeliveryOptions.Name = "gbDeliveryOptions";
            gbDeliveryOptions.Padding = new Padding(3, 2, 3, 2);
            gbDeliveryOptions.Size = new System.Drawing.Size(823, 51);
            gbDeliveryOptions.TabIndex = 1;
            gbDeliveryOptions.TabStop = false;
            gbDeliveryOptions.Text = "Zustelloptionen";
            // 
            // tblDeliveryOptionsPanel
            // 
            tblDeliveryOptionsPanel.ColumnCount = 3;
            tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle());
            tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Controls.Add(cbxBulkyGoods, 2, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbxTransportInsurance, 1, 0);
            tblDeliveryOptionsPanel.Controls.Add(cbxPackageElimination, 0, 0);
            tblDeliveryOptionsPanel.Dock = DockStyle.Fill;
            tblDeliveryOptionsPanel.Location = new System.Drawing.Point(3, 17);
            tblDeliveryOptionsPanel.Margin = new Padding(4);
            tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            tblDeliveryOptionsPanel.RowCount = 3;
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Size = new System.Drawing.Size(817, 32);
            tblDeliveryOptionsPanel.TabIndex = 0;
            // 
            // cbxTransportInsurance
            // 
            cbxTransportInsurance.AutoSize = true;
            cbxTransportInsurance.Dock = DockStyle.Fill;
            cbxTransportInsurance.Location = new System.Drawing.Point(180, 4);
            cbxTransportInsurance.Margin = new Padding(4);
            cbxTransportInsurance.Name = "cbxTransportInsurance";
            cbxTransportInsurance.Size = new System.Drawing.Size(174, 21);
            cbxTransportInsurance.TabIndex = 3;
            cbxTransportInsurance.Text = "Transportversicherung";
            cbxTransportInsurance.UseVisualStyleBackColor = true;
            // 
            // cbxPackageElimination
            // 
            cbxPackageElimination.AutoSize = true;
            cbxPackageElimination.Dock = DockStyle.Fill;
            cbxPackageElimination.Location = new System.Drawing.Point(4, 4);
            cbxPackageElimination.Margin = new Padding(4);
            cbxPackageElimination.Name = "cbxPackageElimination";
            cbxPackageElimination.Size = new System.Drawing.Size(168, 21);
            cbxPackageElimination.TabIndex = 1;
            cbxPackageElimination.Text = "Sendungsvernichtung";
            cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // cbxBulkyGoods
            //
            cbxBulkyGoods.AutoSize = true;
            cbxBulkyGoods.Dock = DockStyle.Fill;
            cbxBulkyGoods.Location = new System.Drawing.Point(362, 4);
            cbxBulkyGoods.Margin = new Padding(4);
            cbxBulkyGoods.Name = "cbxBulkyGoods";
            cbxBulkyGoods.Size = new System.Drawing.Size(451, 21);
            cbxBulkyGoods.TabIndex = 4;
            cbxBulkyGoods.Text = "Sperrgut";
            cbxBulkyGoods.UseVisualStyleBackColor = true;
            // 
            // ParcelPlusZControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblProductSettingsPanel);
            Name = "ParcelPlusZControl";
            Size = new System.Drawing.Size(831, 94);
            ((ISupportInitialize)errorProvider1).EndInit();
            tblProductSettingsPanel.ResumeLayout(false);
            gbDeliveryOptions.ResumeLayout(false);
            tblDeliveryOptionsPanel.ResumeLayout(false);
            tblDeliveryOptionsPanel.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ParcelPlusZControl"/> class.
        /// </summary>
        public ParcelPlusZControl()
        {
            InitializeComponent();
            InitializeLocalizations();
        }

        public override void InitializeLocalizations()
        {
            this.gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusZControl_gbDeliveryOptions_Text;
            this.cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxPackageElimination_Text;
            this.cbxBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxBulkyGoods_Text;
            this.cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelPlusZControl_cbxTransportInsurance_Text;
        }

        #endregion

        #region binder & datasource

        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);
            _binder.Bind(() => DataSource.TransportInsurance, () => TransportInsurance, cbxTransportInsurance);
            _binder.Bind(() => DataSource.BulkyGoods, () => BulkyGoods, cbxBulkyGoods);
        }

        public override IParcelOnePlusZViewModel DataSource
        {
            get
            {
                return _binder.DataSource;
            }
            set
            {
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets / sets the bulkyGoods value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool BulkyGoods
        {
            get { return cbxBulkyGoods.Checked; }
            set { cbxBulkyGoods.Checked = value; }
        }

        /// <summary>
        /// Gets / sets the TransportInsurance value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TransportInsurance
        {
            get { return cbxTransportInsurance.Checked; }
            set { cbxTransportInsurance.Checked = value; }
        }

        /// <summary>
        /// Gets / sets the PackageElimination value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PackageElimination
        {
            get { return cbxPackageElimination.Checked; }
            set { cbxPackageElimination.Checked = value; }
        }

        #endregion
    }
}

/*
 * Shows two checkboxes, transport insurance and package elimination, and keeps them in step with
 * an IParcelOneBasicViewModel through a SimpleViewModelBinder. The constructor builds the designer
 * layout, creates the binder only outside design mode, and then replaces the designer captions
 * with resource strings. Assigning DataSource registers both checkbox bindings first and only then
 * hands the view model to the binder.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;
using JetBrains.Annotations;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    [UsedImplicitly]
    public class ParcelOneBasicControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Stays null in design mode because the constructor creates it only at run time, and both
        /// DataSource and InitializeBindings go through it.
        /// </summary>
        readonly SimpleViewModelBinder<IParcelOneBasicViewModel> _binder;

        public ParcelOneBasicControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneBasicViewModel>(this, errorProvider1);
            }

            // Runs after InitializeComponent so the resource texts overwrite the German captions
            // set there.
            InitializeLocalizations();
        }

        public IParcelOneBasicViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are registered on every assignment, before the binder receives the new
                // view model.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Wraps the checkbox state so the binder can read and write it through a property
        /// expression.
        /// </summary>
        public bool PackageElimination
        {
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value;
        }

        public bool TransportInsurance
        {
            get => cbxTransportInsurance.Checked;
            set => cbxTransportInsurance.Checked = value;
        }

        public void InitializeLocalizations()
        {
            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicControl_cbxPackageElimination_Text;
            cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicControl_cbxTransportInsurance_Text;
        }
        
        void InitializeBindings()
        {
            // Each call pairs a view-model property with the matching checkbox-backed property of
            // this control and with the checkbox itself.
            _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);
            _binder.Bind(() => DataSource.TransportInsurance, () => TransportInsurance, cbxTransportInsurance);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check covers the case where no component container was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tlpBasicLetter = new TableLayoutPanel();
            cbxPackageElimination = new CheckBox();
            cbxTransportInsurance = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            tlpBasicLetter.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBasicLetter
            // 
            tlpBasicLetter.ColumnCount = 1;
            tlpBasicLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBasicLetter.Controls.Add(cbxPackageElimination, 0, 1);
            tlpBasicLetter.Controls.Add(cbxTransportInsurance, 0, 0);
            tlpBasicLetter.Dock = DockStyle.Fill;
            tlpBasicLetter.Location = new System.Drawing.Point(0, 0);
            tlpBasicLetter.Name = "tlpBasicLetter";
            tlpBasicLetter.RowCount = 3;
            tlpBasicLetter.RowStyles.Add(new RowStyle());
            tlpBasicLetter.RowStyles.Add(new RowStyle());
            tlpBasicLetter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBasicLetter.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpBasicLetter.Size = new System.Drawing.Size(150, 50);
            tlpBasicLetter.TabIndex = 2;
            // 
            // cbxPackageElimination
            // 
            cbxPackageElimination.AutoSize = true;
            cbxPackageElimination.Dock = DockStyle.Fill;
            cbxPackageElimination.Location = new System.Drawing.Point(3, 26);
            cbxPackageElimination.Name = "cbxPackageElimination";
            cbxPackageElimination.Size = new System.Drawing.Size(144, 17);
            cbxPackageElimination.TabIndex = 3;
            cbxPackageElimination.Text = "Sendungsvernichtung";
            cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // cbxTransportInsurance
            // 
            cbxTransportInsurance.AutoSize = true;
            cbxTransportInsurance.Dock = DockStyle.Fill;
            cbxTransportInsurance.Location = new System.Drawing.Point(3, 3);
            cbxTransportInsurance.Name = "cbxTransportInsurance";
            cbxTransportInsurance.Size = new System.Drawing.Size(144, 17);
            cbxTransportInsurance.TabIndex = 2;
            cbxTransportInsurance.Text = "Transportversicherung";
            cbxTransportInsurance.UseVisualStyleBackColor = true;
            // 
            // ParcelOneBasicControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpBasicLetter);
            Name = "ParcelOneBasicControl";
            Size = new System.Drawing.Size(150, 50);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            tlpBasicLetter.ResumeLayout(false);
            tlpBasicLetter.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        IContainer components;
        /// <summary>
        /// Rows are filled top to bottom: transport insurance in row 0, package elimination in row
        /// 1.
        /// </summary>
        TableLayoutPanel tlpBasicLetter;
        CheckBox cbxPackageElimination;
        CheckBox cbxTransportInsurance;
    }
}

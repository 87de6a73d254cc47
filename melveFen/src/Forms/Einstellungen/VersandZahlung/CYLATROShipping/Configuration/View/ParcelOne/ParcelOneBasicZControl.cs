/*
 * Shows two checkboxes, transport insurance and package elimination, and keeps them in step with
 * an IParcelOneBasicZViewModel through a SimpleViewModelBinder. The constructor builds the layout,
 * creates the binder only outside design mode, and then loads captions from resources. Assigning
 * DataSource registers both bindings before the view model reaches the binder.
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
    public class ParcelOneBasicZControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Null in design mode, since the constructor creates it only at run time; DataSource
        /// depends on it.
        /// </summary>
        readonly SimpleViewModelBinder<IParcelOneBasicZViewModel> _binder;

        public ParcelOneBasicZControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneBasicZViewModel>(this, errorProvider1);
            }

            // Follows InitializeComponent so the resource texts replace the German designer
            // captions.
            InitializeLocalizations();
        }

        public IParcelOneBasicZViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Bindings are registered on every assignment, before the binder sees the new view
                // model.
                InitializeBindings();
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Exposes the checkbox state as a property so the binder can use it in a property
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
            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicZControl_cbxPackageElimination_Text;
            cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicZControl_cbxTransportInsurance_Text;
        }
        
        void InitializeBindings()
        {
            // Each call links a view-model property to the checkbox-backed property of the same
            // name and to the checkbox.
            _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);
            _binder.Bind(() => DataSource.TransportInsurance, () => TransportInsurance, cbxTransportInsurance);
        }

        protected override void Dispose(bool disposing)
        {
            // Skips disposal of the container when none was created.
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
            tlpBasicZ = new TableLayoutPanel();
            cbxPackageElimination = new CheckBox();
            cbxTransportInsurance = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            tlpBasicZ.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBasicZ
            // 
            tlpBasicZ.ColumnCount = 1;
            tlpBasicZ.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBasicZ.Controls.Add(cbxPackageElimination, 0, 1);
            tlpBasicZ.Controls.Add(cbxTransportInsurance, 0, 0);
            tlpBasicZ.Dock = DockStyle.Fill;
            tlpBasicZ.Location = new System.Drawing.Point(0, 0);
            tlpBasicZ.Name = "tlpBasicZ";
            tlpBasicZ.RowCount = 3;
            tlpBasicZ.RowStyles.Add(new RowStyle());
            tlpBasicZ.RowStyles.Add(new RowStyle());
            tlpBasicZ.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBasicZ.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpBasicZ.Size = new System.Drawing.Size(150, 50);
            tlpBasicZ.TabIndex = 3;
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
            // ParcelOneBasicZControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpBasicZ);
            Name = "ParcelOneBasicZControl";
            Size = new System.Drawing.Size(150, 50);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            tlpBasicZ.ResumeLayout(false);
            tlpBasicZ.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        IContainer components;
        /// <summary>
        /// Holds transport insurance in row 0 and package elimination in row 1.
        /// </summary>
        TableLayoutPanel tlpBasicZ;
        CheckBox cbxPackageElimination;
        CheckBox cbxTransportInsurance;
    }
}

/*
 * Shows country confirmation, package elimination and hub confirmation checkboxes above a nested
 * ParcelOneCertifiedControl, and binds them all to one IParcelOneBasicLetterViewModel. The
 * constructor lays out the controls, creates the SimpleViewModelBinder only outside design mode,
 * and then loads the captions from resources. Assigning DataSource registers the three checkbox
 * bindings, passes the same view model to the nested certified control, and finally hands it to
 * this control's binder, so a single object drives the whole panel.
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
    public class ParcelOneBasicLetterControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Created only outside design mode, so it is null while the designer hosts the control.
        /// </summary>
        readonly SimpleViewModelBinder<IParcelOneBasicLetterViewModel> _binder;
        
        public ParcelOneBasicLetterControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<IParcelOneBasicLetterViewModel>(this, errorProvider1);
            }

            // Called last so the resource captions replace the German texts written by
            // InitializeComponent.
            InitializeLocalizations();
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the designer never
        /// writes a view model into generated code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParcelOneBasicLetterViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Registered before the view model is assigned, on every assignment.
                InitializeBindings();
                // The nested control receives the same object, so the letter view model must also
                // fit the certified control's DataSource type.
                ctrlCertified.DataSource = value;
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Private wrappers over the checkbox state; they serve only as the control side of the
        /// binding expressions.
        /// </summary>
        bool PackageElimination
        {
            get => cbxPackageElimination.Checked;
            set => cbxPackageElimination.Checked = value;
        }

        bool CountryConfirmation
        {
            get => cbxCountryConfirmation.Checked;
            set => cbxCountryConfirmation.Checked = value;
        }

        bool HubConfirmation
        {
            get => cbxHubConfirmation.Checked;
            set => cbxHubConfirmation.Checked = value;
        }
        
        /// <summary>
        /// Only the three checkbox captions are set here; the nested certified control's texts are
        /// left alone.
        /// </summary>
        public void InitializeLocalizations()
        {
            cbxHubConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicLetterControl_cbxHubConfirmation_Text;
            cbxCountryConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicLetterControl_cbxCountryConfirmation_Text;
            cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOneBasicLetterControl_cbxPackageElimination_Text;
        }
        
        void InitializeBindings()
        {
            // Each call pairs a view-model property with the matching checkbox-backed property and
            // the checkbox itself.
            _binder.Bind(() => DataSource.HubConfirmation, () => HubConfirmation, cbxHubConfirmation);
            _binder.Bind(() => DataSource.CountryConfirmation, () => CountryConfirmation, cbxCountryConfirmation);
            _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);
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
            ctrlCertified = new ParcelOneCertifiedControl();
            cbxHubConfirmation = new CheckBox();
            cbxCountryConfirmation = new CheckBox();
            cbxPackageElimination = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            tlpBasicLetter.SuspendLayout();
            SuspendLayout();
            // 
            // tlpBasicLetter
            // 
            tlpBasicLetter.ColumnCount = 1;
            tlpBasicLetter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpBasicLetter.Controls.Add(ctrlCertified, 0, 3);
            tlpBasicLetter.Controls.Add(cbxHubConfirmation, 0, 2);
            tlpBasicLetter.Controls.Add(cbxCountryConfirmation, 0, 0);
            tlpBasicLetter.Controls.Add(cbxPackageElimination, 0, 1);
            tlpBasicLetter.Dock = DockStyle.Fill;
            tlpBasicLetter.Location = new System.Drawing.Point(0, 0);
            tlpBasicLetter.Name = "tlpBasicLetter";
            tlpBasicLetter.RowCount = 5;
            tlpBasicLetter.RowStyles.Add(new RowStyle());
            tlpBasicLetter.RowStyles.Add(new RowStyle());
            tlpBasicLetter.RowStyles.Add(new RowStyle());
            tlpBasicLetter.RowStyles.Add(new RowStyle());
            tlpBasicLetter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpBasicLetter.Size = new System.Drawing.Size(415, 252);
            tlpBasicLetter.TabIndex = 1;
            // 
            // ctrlCertified
            // 
            ctrlCertified.Dock = DockStyle.Fill;
            ctrlCertified.Location = new System.Drawing.Point(0, 69);
            ctrlCertified.Margin = new Padding(0);
            ctrlCertified.Name = "ctrlCertified";
            ctrlCertified.Size = new System.Drawing.Size(415, 25);
            ctrlCertified.TabIndex = 6;
            // 
            // cbxHubConfirmation
            // 
            cbxHubConfirmation.AutoSize = true;
            cbxHubConfirmation.Dock = DockStyle.Fill;
            cbxHubConfirmation.Location = new System.Drawing.Point(3, 49);
            cbxHubConfirmation.Name = "cbxHubConfirmation";
            cbxHubConfirmation.Size = new System.Drawing.Size(409, 17);
            cbxHubConfirmation.TabIndex = 5;
            cbxHubConfirmation.Text = "Hubnachweis";
            cbxHubConfirmation.UseVisualStyleBackColor = true;
            // 
            // cbxCountryConfirmation
            // 
            cbxCountryConfirmation.AutoSize = true;
            cbxCountryConfirmation.Dock = DockStyle.Fill;
            cbxCountryConfirmation.Location = new System.Drawing.Point(3, 3);
            cbxCountryConfirmation.Name = "cbxCountryConfirmation";
            cbxCountryConfirmation.Size = new System.Drawing.Size(409, 17);
            cbxCountryConfirmation.TabIndex = 2;
            cbxCountryConfirmation.Text = "Ländernachweis";
            cbxCountryConfirmation.UseVisualStyleBackColor = true;
            // 
            // cbxPackageElimination
            // 
            cbxPackageElimination.AutoSize = true;
            cbxPackageElimination.Dock = DockStyle.Fill;
            cbxPackageElimination.Location = new System.Drawing.Point(3, 26);
            cbxPackageElimination.Name = "cbxPackageElimination";
            cbxPackageElimination.Size = new System.Drawing.Size(409, 17);
            cbxPackageElimination.TabIndex = 3;
            cbxPackageElimination.Text = "Sendungsvernichtung";
            cbxPackageElimination.UseVisualStyleBackColor = true;
            // 
            // ParcelOneBasicLetterControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpBasicLetter);
            Name = "ParcelOneBasicLetterControl";
            Size = new System.Drawing.Size(415, 252);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            tlpBasicLetter.ResumeLayout(false);
            tlpBasicLetter.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        IContainer components;
        TableLayoutPanel tlpBasicLetter;
        CheckBox cbxHubConfirmation;
        CheckBox cbxCountryConfirmation;
        CheckBox cbxPackageElimination;
        /// <summary>
        /// Placed in row 3 of the table, below the three checkboxes, with zero margin so it lines
        /// up with the panel edges.
        /// </summary>
        ParcelOneCertifiedControl ctrlCertified;
    }
}

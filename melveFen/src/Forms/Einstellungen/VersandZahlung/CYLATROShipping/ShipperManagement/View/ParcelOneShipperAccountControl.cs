/*
 * Edits a ParcelOne shipper account by wrapping one shared GeneralDataControl in a group box.
 * Setting DataSource gives the account's ParcelOneUserDataViewModel to a binder and the whole
 * account view model to the general-data control. Reading DataSource returns the general-data
 * control's value, so the two always match. Validation is handed entirely to that child control.
 */
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View
{
    public class ParcelOneShipperAccountControl : ShipperAccountControlBase, ILocalizable
    {
        #region Fields

        /// <summary>
        /// Only the constructor creates this binder, and only outside design mode, so it stays null
        /// in the designer.
        /// </summary>
        private readonly SimpleViewModelBinder<ParcelOneUserDataViewModel> _binder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbGeneralData;
        private GeneralDataControl parcelOneGeneralDataControl;

        #endregion

        #region Constructors

        public ParcelOneShipperAccountControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<ParcelOneUserDataViewModel>(this, errorProvider1); 
            }
            // This runs after InitializeComponent so the resource text replaces the designer's
            // default "Allgemein" caption.
            InitializeLocalizations();
        }

        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShipperAccountViewModel DataSource
        {
            // No field backs this property; the general-data control holds the current account
            // view model.
            get => parcelOneGeneralDataControl.DataSource;
            set
            {
                // The binder takes only the ParcelOne sub-model, while the general-data control on
                // the next line receives the full account.
                _binder.DataSource = value.ParcelOneUserDataViewModel;
                parcelOneGeneralDataControl.DataSource = value;
            }
        }

        #endregion

        #region Methodes

        public void InitializeLocalizations()
        {
            gbGeneralData.Text = CYLATROShippingResources.ShipperManagement_ParcelOneShipperAccountControl_gbGeneralData_Text;
        }

        /// <summary>
        /// The list holds a single result, so All returns exactly what the general-data control's
        /// validation reports.
        /// </summary>
        public override bool ValidateVm()
            => new System.Collections.Generic.List<bool>()
            {
                parcelOneGeneralDataControl.ValidateVm()
            }.All(a => a);

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            gbGeneralData = new GroupBox();
            parcelOneGeneralDataControl = new GeneralDataControl();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            gbGeneralData.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(gbGeneralData, 0, 0);
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(597, 158);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // gbGeneralData
            // 
            tableLayoutPanel1.SetColumnSpan(gbGeneralData, 2);
            gbGeneralData.Controls.Add(parcelOneGeneralDataControl);
            gbGeneralData.Location = new Point(3, 3);
            gbGeneralData.Name = "gbGeneralData";
            gbGeneralData.Size = new Size(591, 151);
            gbGeneralData.TabIndex = 0;
            gbGeneralData.TabStop = false;
            gbGeneralData.Text = "Allgemein";
            // 
            // parcelOneGeneralDataControl
            // 
            parcelOneGeneralDataControl.CanEditConfigName = true;
            parcelOneGeneralDataControl.CanEditPassword = true;
            parcelOneGeneralDataControl.CanEditUserName = true;
            parcelOneGeneralDataControl.Dock = DockStyle.Fill;
            parcelOneGeneralDataControl.Location = new Point(3, 16);
            parcelOneGeneralDataControl.Margin = new Padding(0);
            parcelOneGeneralDataControl.Name = "parcelOneGeneralDataControl";
            parcelOneGeneralDataControl.Size = new Size(585, 132);
            parcelOneGeneralDataControl.TabIndex = 2;
            // 
            // ParcelOneShipperAccountControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "ParcelOneShipperAccountControl";
            Size = new Size(597, 162);
            ((ISupportInitialize)errorProvider1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            gbGeneralData.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}

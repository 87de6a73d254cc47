/*
 * Edits an Austrian Post shipper account on one form that stacks general data, an OrgUnitGuid
 * field, sender address selection and cash-on-delivery settings. Setting DataSource spreads the
 * account view model and its PostAt sub-models across the child controls and two binders. One
 * binder covers the whole account. The other covers PostAtUserDataViewModel and links its
 * OrgUnitGuid to the text box. Validation runs each child's check plus a GUID format check on that
 * text box. Change events from the general-data control are forwarded to the base class's
 * notification methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Base;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.PostAT;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View.Shared;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.ViewModel;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.ShipperManagement.View
{
    public class PostAtShipperAccountControl : ShipperAccountControlBase, ILocalizable
    {
        #region Fields

        /// <summary>
        /// Both binders are created only at runtime, so they stay null in the designer.
        /// </summary>
        private readonly SimpleViewModelBinder<ShipperAccountViewModel> _binder;
        private readonly SimpleViewModelBinder<PostAtUserDataViewModel> _postAtDatasourceBinder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox gbAllgemein;
        private GeneralDataControl _generelDataControl;
        private SelectShipperAddressControl _selectShipperAddressControl;
        private GroupBox gbPostATData;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblOrgUnitGuid;
        private TextBox tbOrgUnitGuid;
        private PostAtAccountCodControl _postAtAccountCodControl;

        #endregion

        #region Constructors

        public PostAtShipperAccountControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                _postAtDatasourceBinder = new SimpleViewModelBinder<PostAtUserDataViewModel>(this, errorProvider1);
                _binder = new SimpleViewModelBinder<ShipperAccountViewModel>(this, errorProvider1);

                // Bindings need the binders, so this call stays inside the runtime-only branch and
                // must follow their construction.
                InitializeBindings();
            }

            InitializeLocalizations();
        }

        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes the text box directly; InitializeBindings uses this property as the
        /// binding target for the view model's OrgUnitGuid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string OrgUnitGuid
        {
            get => tbOrgUnitGuid.Text;
            set => tbOrgUnitGuid.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override ShipperAccountViewModel DataSource
        {
            get => _generelDataControl.DataSource;
            set
            {
                // The account binder and the general-data control receive the value even when it
                // is null; the other children are only updated for a non-null value.
                _binder.DataSource = value;
                _generelDataControl.DataSource = value;

                if (value is not null)
                {
                    _selectShipperAddressControl.DataSource = value;
                    // Assigning through the private property swaps the PostAt binder's DataSource,
                    // so the text box follows the new sub-model.
                    PostAtUserDataViewModel = value.PostAtUserDataViewModel;
                    _postAtAccountCodControl.DataSource = value.PostAtAccountCodViewModel;
                }
            }
        }

        /// <summary>
        /// This property exists so the binding expression in InitializeBindings can name the bound
        /// sub-model.
        /// </summary>
        private PostAtUserDataViewModel PostAtUserDataViewModel
        {
            get => _postAtDatasourceBinder.DataSource;
            set => _postAtDatasourceBinder.DataSource = value;
        }

        #endregion

        #region Methodes

        public void InitializeLocalizations()
        {
            gbPostATData.Text = CYLATROShippingResources.ShipperManagement_PostAtShipperAccountControl_gbPostATData_Text;
            lblOrgUnitGuid.Text = CYLATROShippingResources.ShipperManagement_PostAtShipperAccountControl_lblOrgUnitGuid_Text;
            gbAllgemein.Text = CYLATROShippingResources.ShipperManagement_PostAtShipperAccountControl_gbAllgemein_Text;
        }

        public override bool ValidateVm()
        {
            // Every child's ValidateVm runs before the results are combined, so each control shows
            // its own errors instead of the check stopping at the first failure.
            var list = new List<bool>
            {
                _postAtAccountCodControl.ValidateVm(),
                _generelDataControl.ValidateVm(),
                _selectShipperAddressControl.ValidateVm()
            };

            // Guid.TryParse fails on an empty box or on "abc", and succeeds on
            // "12345678-1234-1234-1234-123456789abc".
            bool result = Guid.TryParse(OrgUnitGuid, out _);
            // On success an empty message is passed to SetError, and its result joins the list.
            list.Add(SetError(tbOrgUnitGuid, !result ? VersandklassenResources.PostAtShipperAccountControl_ValidateVm_Bitte_hinterlegen_Sie_einen_Wert_mit_folgendem_Format__xxxxxxxx_xxxx_xxxx_xxxx_xxxxxxxxxxxx : ""));

            return list.All(a => a);
        }

        private void InitializeBindings()
        {
            // Links the view model's OrgUnitGuid to this control's OrgUnitGuid property, with
            // tbOrgUnitGuid as the edited control.
            _postAtDatasourceBinder.Bind(() => PostAtUserDataViewModel.OrgUnitGuid,
                                         () => OrgUnitGuid,
                                         tbOrgUnitGuid);
        }

        /// <summary>
        /// Forwards the general-data control's account-type change to the base notification.
        /// </summary>
        private void _generelDataControl_ShipperAccountTypeChanged(object sender, EventArgs e)
        {
            OnShipperAccountTypeChanged();
        }

        /// <summary>
        /// Forwards the general-data control's shipper change to the base notification.
        /// </summary>
        private void _generelDataControl_VersanddienstleisterTypeChanged(object sender, EventArgs e)
        {
            OnVersanddienstleisterChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows top to bottom: general data, PostAt data, address, COD, then a filler row that
        /// takes the remaining height; the change handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            gbPostATData = new GroupBox();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblOrgUnitGuid = new Label();
            tbOrgUnitGuid = new TextBox();
            _selectShipperAddressControl = new SelectShipperAddressControl();
            _postAtAccountCodControl = new PostAtAccountCodControl();
            gbAllgemein = new GroupBox();
            _generelDataControl = new GeneralDataControl();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            gbPostATData.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            gbAllgemein.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(gbPostATData, 0, 1);
            tableLayoutPanel1.Controls.Add(_selectShipperAddressControl, 0, 2);
            tableLayoutPanel1.Controls.Add(_postAtAccountCodControl, 0, 3);
            tableLayoutPanel1.Controls.Add(gbAllgemein, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(566, 659);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // gbPostATData
            // 
            gbPostATData.Controls.Add(tableLayoutPanel2);
            gbPostATData.Dock = DockStyle.Fill;
            gbPostATData.Location = new Point(3, 166);
            gbPostATData.Name = "gbPostATData";
            gbPostATData.Size = new Size(560, 47);
            gbPostATData.TabIndex = 2;
            gbPostATData.TabStop = false;
            gbPostATData.Text = "Österreichische Post spezifische Daten";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(lblOrgUnitGuid, 0, 0);
            tableLayoutPanel2.Controls.Add(tbOrgUnitGuid, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 16);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(554, 28);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // lblOrgUnitGuid
            // 
            lblOrgUnitGuid.AutoSize = true;
            lblOrgUnitGuid.Dock = DockStyle.Fill;
            lblOrgUnitGuid.Location = new Point(3, 0);
            lblOrgUnitGuid.Name = "lblOrgUnitGuid";
            lblOrgUnitGuid.Size = new Size(144, 26);
            lblOrgUnitGuid.TabIndex = 0;
            lblOrgUnitGuid.Text = "OrgUnitGUID:";
            lblOrgUnitGuid.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbOrgUnitGuid
            // 
            tbOrgUnitGuid.Dock = DockStyle.Fill;
            tbOrgUnitGuid.Location = new Point(153, 3);
            tbOrgUnitGuid.Name = "tbOrgUnitGuid";
            tbOrgUnitGuid.Size = new Size(398, 20);
            tbOrgUnitGuid.TabIndex = 1;
            // 
            // _selectShipperAddressControl
            // 
            _selectShipperAddressControl.Dock = DockStyle.Fill;
            _selectShipperAddressControl.Location = new Point(3, 219);
            _selectShipperAddressControl.Name = "_selectShipperAddressControl";
            _selectShipperAddressControl.Size = new Size(560, 248);
            _selectShipperAddressControl.TabIndex = 3;
            // 
            // _postAtAccountCodControl
            // 
            _postAtAccountCodControl.Dock = DockStyle.Fill;
            _postAtAccountCodControl.Location = new Point(3, 473);
            _postAtAccountCodControl.Name = "_postAtAccountCodControl";
            _postAtAccountCodControl.Size = new Size(560, 151);
            _postAtAccountCodControl.TabIndex = 4;
            // 
            // gbAllgemein
            // 
            gbAllgemein.Controls.Add(_generelDataControl);
            gbAllgemein.Dock = DockStyle.Fill;
            gbAllgemein.Location = new Point(3, 3);
            gbAllgemein.Name = "gbAllgemein";
            gbAllgemein.Size = new Size(560, 157);
            gbAllgemein.TabIndex = 1;
            gbAllgemein.TabStop = false;
            gbAllgemein.Text = "Allgemein";
            // 
            // _generelDataControl
            // 
            _generelDataControl.CanEditConfigName = true;
            _generelDataControl.CanEditPassword = true;
            _generelDataControl.CanEditUserName = true;
            _generelDataControl.Dock = DockStyle.Fill;
            _generelDataControl.Location = new Point(3, 16);
            _generelDataControl.Margin = new Padding(0);
            _generelDataControl.Name = "_generelDataControl";
            _generelDataControl.Size = new Size(554, 138);
            _generelDataControl.TabIndex = 0;
            _generelDataControl.VersanddienstleisterTypeChanged += new EventHandler(_generelDataControl_VersanddienstleisterTypeChanged);
            _generelDataControl.ShipperAccountTypeChanged += new EventHandler(_generelDataControl_ShipperAccountTypeChanged);
            // 
            // PostAtShipperAccountControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "PostAtShipperAccountControl";
            Size = new Size(566, 659);
            ((ISupportInitialize)errorProvider1).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            gbPostATData.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            gbAllgemein.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4
{
    using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
    using melveFen.Properties;
    using CYLATRO.Framework.Core.Tools.Reflection;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums;
    using talteNor;
    using melveFen.Forms.Binder;
    using CYLATRO.Wawi.Contracts;
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class InsuranceControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<InsuranceViewModel> _binder;

        public InsuranceControl()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<InsuranceViewModel>(this, this.errorProvider1);
                this.cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();
                this.SetAutoCalcToolTip(this.ttInfo, this.imgAdditionalInsuranceInfo);
            }

            this.InitializeLocalizations();
        }

        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public InsuranceViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                this.InitializeComboBoxBindings();
                this.InitializeBindings();
                this._binder.DataSource = value;
            }
        }

        private bool InsuranceEnabled
        {
            get => this.cbAdditionalInsurance.Checked;
            set => this.cbAdditionalInsurance.Checked = value;
        }

        private bool AutoCalc
        {
            get => this.rbAdditionalInsuranceAutoCalc.Checked;
            set => this.rbAdditionalInsuranceAutoCalc.Checked = value;
        }

        private bool SelfSelection
        {
            get => this.rbAdditionalInsuranceSelfeSelection.Checked;
            set => this.rbAdditionalInsuranceSelfeSelection.Checked = value;
        }

        private decimal Amount
        {
            get => Convert.ToDecimal(this._nationalInsuranceTypHelper.Value);
            set
            {
                if (this.cbAdditionalInsuranceAmount.DataSource == null)
                {
                    return;
                }

                var findInsuranceAmountValue = EnumReader.GetValues<DhlGkvInsuranceTypes>()
                    .FirstOrDefault(a => (decimal)a.Value == value);

                if (findInsuranceAmountValue is not null)
                {
                    var itemIndex = this.cbAdditionalInsuranceAmount.FindStringExact(findInsuranceAmountValue
                        .DisplayName);
                    this.cbAdditionalInsuranceAmount.SelectedIndex = itemIndex;
                }
                else
                {
                    this.cbAdditionalInsuranceAmount.SelectedIndex = 0;
                    if (this.DataSource != null && this.DataSource.Amount != this.Amount)
                    {
                        this.DataSource.Amount = this.Amount;
                    }
                }
            }
        }

        private DhlGkvInsuranceTypes SelectedDhlGkvInsuranceType
        {
            get
            {
                if (this.cbAdditionalInsuranceAmount.SelectedValue != null)
                {
                    var selectedValue = (EnumValue)this.cbAdditionalInsuranceAmount.SelectedItem;
                    if (selectedValue is not null)
                    {
                        return (DhlGkvInsuranceTypes)selectedValue.Value;
                    }
                }

                return DhlGkvInsuranceTypes.UpTo2500;
            }
            set
            {
                if (this.cbAdditionalInsuranceAmount.DataSource != null)
                {
                    var findInsuranceAmountValue = EnumReader.GetValues<DhlGkvInsuranceTypes>()
                        .FirstOrDefault(a => a.Value == (int)value);

                    if (findInsuranceAmountValue is not null)
                    {
                        var itemIndex = this.cbAdditionalInsuranceAmount.FindStringExact(findInsuranceAmountValue
                            .DisplayName);
                        this.cbAdditionalInsuranceAmount.SelectedIndex = itemIndex;
                    }
                    else
                    {
                        this.cbAdditionalInsuranceAmount.SelectedIndex = 0;
                    }
                }
            }
        }

        private readonly ComboBoxBindingHelper<EnumValue, DhlGkvInsuranceTypes> _nationalInsuranceTypHelper = new(
            value => value == null ? default : (DhlGkvInsuranceTypes)value.Value);

        private void InitializeBindings()
        {
            this._nationalInsuranceTypHelper.Bind(
                this.cbAdditionalInsuranceAmount,
                () => this._nationalInsuranceTypHelper.SelectedItem.DisplayName);
            this._binder.Bind(() => this.DataSource.Enabled, () => this.InsuranceEnabled, this.cbAdditionalInsurance);
            this._binder.Bind(() => this.DataSource.AutoCalc, () => this.AutoCalc, this.rbAdditionalInsuranceAutoCalc);
            this._binder.Bind(
                () => this.DataSource.SelfSelection,
                () => this.SelfSelection,
                this.rbAdditionalInsuranceSelfeSelection);
            this._binder.Bind(() => this.DataSource.Amount, () => this.Amount, this.cbAdditionalInsuranceAmount);
            this._binder.Bind(
                () => this.DataSource.DhlGkvInsuranceType,
                () => this.SelectedDhlGkvInsuranceType,
                this.cbAdditionalInsuranceAmount);
        }

        private void InitializeComboBoxBindings()
        {
            this.cbAdditionalInsuranceAmount.DataSource = EnumReader.GetValues<DhlGkvInsuranceTypes>();
        }

        private void SetAutoCalcToolTip(ToolTip toolTip, Control control)
        {
            toolTip.ToolTipTitle = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcTitel_Text;
            toolTip.SetToolTip(
                control,
                string.Format(
                    CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InsuranceControl_AutoCalcInfo_Text,
                    Environment.NewLine,
                    Environment.NewLine,
                    Environment.NewLine));
        }

        private void rbAdditionalInsurance_CheckedChanged(object sender, EventArgs e)
        {
            this.cbAdditionalInsuranceAmount.Enabled = !this.rbAdditionalInsuranceAutoCalc.Checked;
        }

        public void InitializeLocalizations()
        {
            this.cbAdditionalInsurance.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InsuranceControl_cbAdditionalInsurance_Text;
            this.rbAdditionalInsuranceAutoCalc.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InsuranceControl_rbAdditionalInsuranceAutoCalc_Text;
            this.rbAdditionalInsuranceSelfeSelection.Text = CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_InsuranceControl_rbAdditionalInsuranceSelfSelection_Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf mit dem Code-Editor nicht geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.cbAdditionalInsurance = new talteNor.CheckGroupBox();
            this.tblAdditionalInsurancePanel = new System.Windows.Forms.TableLayoutPanel();
            this.rbAdditionalInsuranceSelfeSelection = new System.Windows.Forms.RadioButton();
            this.rbAdditionalInsuranceAutoCalc = new System.Windows.Forms.RadioButton();
            this.cbAdditionalInsuranceAmount = new System.Windows.Forms.ComboBox();
            this.imgAdditionalInsuranceInfo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.cbAdditionalInsurance.SuspendLayout();
            this.tblAdditionalInsurancePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAdditionalInsuranceInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAdditionalInsurance
            // 
            this.cbAdditionalInsurance.Controls.Add(this.tblAdditionalInsurancePanel);
            this.cbAdditionalInsurance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAdditionalInsurance.Location = new System.Drawing.Point(0, 0);
            this.cbAdditionalInsurance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAdditionalInsurance.Name = "cbAdditionalInsurance";
            this.cbAdditionalInsurance.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAdditionalInsurance.Size = new System.Drawing.Size(383, 53);
            this.cbAdditionalInsurance.TabIndex = 6;
            this.cbAdditionalInsurance.TabStop = false;
            this.cbAdditionalInsurance.Text = "Transportversicherung";
            // 
            // tblAdditionalInsurancePanel
            // 
            this.tblAdditionalInsurancePanel.ColumnCount = 3;
            this.tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAdditionalInsurancePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tblAdditionalInsurancePanel.Controls.Add(this.rbAdditionalInsuranceAutoCalc, 0, 0);
            this.tblAdditionalInsurancePanel.Controls.Add(this.rbAdditionalInsuranceSelfeSelection, 0, 1);
            this.tblAdditionalInsurancePanel.Controls.Add(this.imgAdditionalInsuranceInfo, 1, 0);
            this.tblAdditionalInsurancePanel.Controls.Add(this.cbAdditionalInsuranceAmount, 1, 1);
            this.tblAdditionalInsurancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblAdditionalInsurancePanel.Location = new System.Drawing.Point(3, 17);
            this.tblAdditionalInsurancePanel.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.tblAdditionalInsurancePanel.Name = "tblAdditionalInsurancePanel";
            this.tblAdditionalInsurancePanel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tblAdditionalInsurancePanel.RowCount = 3;
            this.tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAdditionalInsurancePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAdditionalInsurancePanel.Size = new System.Drawing.Size(377, 34);
            this.tblAdditionalInsurancePanel.TabIndex = 1;
            // 
            // rbAdditionalInsuranceSelfeSelection
            // 
            this.rbAdditionalInsuranceSelfeSelection.Size = new System.Drawing.Size(300, 45);
            this.rbAdditionalInsuranceSelfeSelection.CheckedChanged += new System.EventHandler(this.rbAdditionalInsurance_CheckedChanged);
            // 
            // rbAdditionalInsuranceAutoCalc
            // 
            this.rbAdditionalInsuranceAutoCalc.Size = new System.Drawing.Size(300, 45);
            this.rbAdditionalInsuranceAutoCalc.CheckedChanged += new System.EventHandler(this.rbAdditionalInsurance_CheckedChanged);
            // 
            // cbAdditionalInsuranceAmount
            // 
            this.cbAdditionalInsuranceAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbAdditionalInsuranceAmount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdditionalInsuranceAmount.FormattingEnabled = true;
            this.cbAdditionalInsuranceAmount.Location = new System.Drawing.Point(69, 9);
            this.cbAdditionalInsuranceAmount.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.cbAdditionalInsuranceAmount.Name = "cbAdditionalInsuranceAmount";
            this.cbAdditionalInsuranceAmount.Size = new System.Drawing.Size(221, 24);
            this.cbAdditionalInsuranceAmount.TabIndex = 1;
            // 
            // imgAdditionalInsuranceInfo
            // 
            this.imgAdditionalInsuranceInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.imgAdditionalInsuranceInfo.Image = Resources.info;
            this.imgAdditionalInsuranceInfo.Location = new System.Drawing.Point(306, 8);
            this.imgAdditionalInsuranceInfo.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.imgAdditionalInsuranceInfo.Name = "imgAdditionalInsuranceInfo";
            this.imgAdditionalInsuranceInfo.Size = new System.Drawing.Size(27, 33);
            this.imgAdditionalInsuranceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.imgAdditionalInsuranceInfo.TabIndex = 3;
            this.imgAdditionalInsuranceInfo.TabStop = false;
            // 
            // InsuranceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAdditionalInsurance);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "InsuranceControl";
            this.Size = new System.Drawing.Size(383, 53);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.cbAdditionalInsurance.ResumeLayout(false);
            this.cbAdditionalInsurance.PerformLayout();
            this.tblAdditionalInsurancePanel.ResumeLayout(false);
            this.tblAdditionalInsurancePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgAdditionalInsuranceInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private CheckGroupBox cbAdditionalInsurance;
        private TableLayoutPanel tblAdditionalInsurancePanel;
        private RadioButton rbAdditionalInsuranceSelfeSelection;
        private RadioButton rbAdditionalInsuranceAutoCalc;
        private ComboBox cbAdditionalInsuranceAmount;
        private PictureBox imgAdditionalInsuranceInfo;
        private ToolTip ttInfo;
    }
}

/*
 * A WinForms control for editing Post AT delivery options: a weight section, a product type chosen
 * from a combo box, and three checkbox extras. Assigning DataSource fills the combo, registers the
 * bindings, and then hands the view model to the weight control and the binder. The product
 * binding goes through SelectedPostAtProductType, so binder reads with a selection, and every
 * binder write, raise InternationalProductCodeSelected with a flag saying whether the product
 * counts as international. ValidateVm only checks that some product is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.SharedControls;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.PostAt.Enums;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Resources;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.PostAt
{
    /// <summary>
    /// errorProvider1 is not declared here, so it comes from ValidatableControlBase. The binder
    /// receives it and ValidateVm reports through it.
    /// </summary>
    public class PostAtDeliveryOptionsControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// The argument is true when the selected product is one of the international types and
        /// false otherwise.
        /// </summary>
        public event EventHandler<bool>? InternationalProductCodeSelected;

        /// <summary>
        /// DataSource reads and writes this field without a null check, so it is usable only when
        /// the constructor ran outside design mode.
        /// </summary>
        private readonly SimpleViewModelBinder<PostAtShippingConfigurationViewModel> _binder;
        /// <summary>
        /// Product types that count as international. Any type not listed here is reported as
        /// domestic.
        /// </summary>
        private readonly List<PostAtProductTypes> _internationalProductTypes =
        [
            PostAtProductTypes.PaketInternational,
            PostAtProductTypes.PaketPremiumInternational,
            PostAtProductTypes.CombiFreightInternational,
            PostAtProductTypes.PostExpressInternational,
            PostAtProductTypes.PaketPlusInternationalOutbound,
            PostAtProductTypes.PaketLightInternationalNonBoxableOutbound
        ];

        private IContainer components;
        private TableLayoutPanel tblDeliveryOptionsPanel;
        private WeightControl weightControl;
        private GroupBox gbAdditionalSettings;
        private TableLayoutPanel tblAdditionalOptionsPanel;
        private CheckBox cbBreakable;
        private CheckBox cbEveningDelivery;
        private ComboBox cbProductCode;
        private Label lblProductCode;
        private CheckBox cbTwentyFourHours;
        
        public PostAtDeliveryOptionsControl()
        {
            // This call has to come first because it creates the controls whose Text
            // InitializeLocalizations overwrites.
            InitializeComponent();

            // The binder is only created at runtime. In the designer it stays null, so DataSource
            // and the bindings must not be used there.
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<PostAtShippingConfigurationViewModel>(this, errorProvider1);
            }
            // Replaces the German designer texts set in InitializeComponent with resource strings.
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public PostAtShippingConfigurationViewModel DataSource
        {
            get => _binder.DataSource;
            set
            {
                // Combo items are loaded before the bindings are created, and the binder gets its
                // view model last, so the values it pushes land in controls that already hold
                // their items.
                InitializeComboBoxBindings();
                InitializeBindings();
                // The weight control receives the same view model and handles its own fields. This
                // control binds only the product and the three checkboxes.
                weightControl.DataSource = value;
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// These three wrappers give the binder expressions a readable and writable property over
        /// each checkbox's Checked state.
        /// </summary>
        private bool Breakable
        {
            get => cbBreakable.Checked;
            set => cbBreakable.Checked = value;
        }

        private bool EveningDelivery
        {
            get => cbEveningDelivery.Checked;
            set => cbEveningDelivery.Checked = value;
        }

        private bool TwentyFourHours
        {
            get => cbTwentyFourHours.Checked;
            set => cbTwentyFourHours.Checked = value;
        }

        private PostAtProductTypes SelectedPostAtProductType
        {
            get
            {
                // Reading this property raises InternationalProductCodeSelected every time a
                // product is selected, so each binder read notifies listeners again.
                if (cbProductCode.SelectedValue is not null && cbProductCode.SelectedItem is EnumValue enumValue)
                {
                    // The cast depends on the combo items coming from
                    // EnumReader.GetValues<PostAtProductTypes> in InitializeComboBoxBindings.
                    PostAtProductTypes value = (PostAtProductTypes)enumValue.Value;
                    ValidateProductCode(value);
                    return value;
                }
                
                // With nothing selected the panel falls back to PaketOesterreich, and no
                // international event is raised on this path.
                cbProductCode.SelectedItem = cbProductCode.Items.OfType<EnumValue>().FirstOrDefault(item => (PostAtProductTypes)item.Value == PostAtProductTypes.PaketOesterreich);
                return PostAtProductTypes.PaketOesterreich;
            }
            set
            {
                // The index is the value's position in enum declaration order, e.g. the third
                // declared member selects index 2. This only matches when the combo lists the
                // values in that same order.
                cbProductCode.SelectedIndex = Array.IndexOf(Enum.GetValues(value.GetType()), value);
                // Unlike the getter, the setter raises the event on every write, including writes
                // of domestic types.
                ValidateProductCode(value);
            }
        }

        public void InitializeLocalizations()
        {
            gbAdditionalSettings.Text = CYLATROShippingResources.ShippingConfiguration_PostAtDeliveryOptionsControl_gbAdditionalSettings_Text;
            cbBreakable.Text = CYLATROShippingResources.ShippingConfiguration_PostAtDeliveryOptionsControl_cbBreakable_Text;
            cbEveningDelivery.Text = CYLATROShippingResources.ShippingConfiguration_PostAtDeliveryOptionsControl_cbEveningDelivery_Text;
            lblProductCode.Text = CYLATROShippingResources.ShippingConfiguration_PostAtDeliveryOptionsControl_lblProductCode_Text;
            cbTwentyFourHours.Text = CYLATROShippingResources.ShippingConfiguration_PostAtDeliveryOptionsControl_cbTwentyFourHours_Text;
        }

        public void InitializeComboBoxBindings()
        {
            // Replaces the combo's items on every DataSource assignment, which drops the current
            // selection until the binder restores it.
            cbProductCode.DataSource = EnumReader.GetValues<PostAtProductTypes>();
        }

        /// <summary>
        /// Validation passes only when every SetError result is true. An empty message clears the
        /// error on the product combo.
        /// </summary>
        public override bool ValidateVm() => new List<bool>
        {
            SetError(cbProductCode, cbProductCode.SelectedItem is null ? VersandklassenResources.PostAtDeliveryOptionsControl_ValidateVm_Bitte_wählen_Sie_einen_Produkttyp_aus_ : "")
        }.All(a => a);

        protected virtual void OnInternationalProductCodeSelected(bool e)
        {
            // With no subscribers the null-conditional call does nothing.
            InternationalProductCodeSelected?.Invoke(this, e);
        }

        private void InitializeBindings()
        {
            // Each call pairs a view-model property with a control-side property and the control
            // it represents. Order is not significant here, but all four must be registered before
            // _binder.DataSource is assigned.
            _binder.Bind(() => DataSource.PostAtProductTypes, () => SelectedPostAtProductType, cbProductCode);
            _binder.Bind(() => DataSource.Breakable, () => Breakable, cbBreakable);
            _binder.Bind(() => DataSource.Evening, () => EveningDelivery, cbEveningDelivery);
            _binder.Bind(() => DataSource.TwentyFourHours, () => TwentyFourHours, cbTwentyFourHours);
        }

        /// <summary>
        /// Raises the event for every product, not only international ones, so listeners can also
        /// reset their state when a domestic product is chosen.
        /// </summary>
        private void ValidateProductCode(PostAtProductTypes productType)
        {
            // For example, PaketInternational is in the list and yields true, while
            // PaketOesterreich is not and yields false.
            bool isInternationalProduct = _internationalProductTypes.Contains(productType);
            OnInternationalProductCodeSelected(isInternationalProduct);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only when it exists. The
            // base call always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer table stacks the weight control in row 0 above the group box in row 1. The
        /// inner table puts the label and combo in row 0 and the three checkboxes in rows 1 to 3 of
        /// the middle column. The DropDownList style rules out typed text, so SelectedItem is
        /// either a list entry or null, which is the only case ValidateVm rejects.
        /// </summary>
        private void InitializeComponent()
        {
            tblDeliveryOptionsPanel = new TableLayoutPanel();
            gbAdditionalSettings = new GroupBox();
            tblAdditionalOptionsPanel = new TableLayoutPanel();
            cbBreakable = new CheckBox();
            cbEveningDelivery = new CheckBox();
            cbTwentyFourHours = new CheckBox();
            cbProductCode = new ComboBox();
            lblProductCode = new Label();
            weightControl = new WeightControl();
            ((ISupportInitialize)errorProvider1).BeginInit();
            tblDeliveryOptionsPanel.SuspendLayout();
            gbAdditionalSettings.SuspendLayout();
            tblAdditionalOptionsPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tblDeliveryOptionsPanel
            // 
            tblDeliveryOptionsPanel.ColumnCount = 1;
            tblDeliveryOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblDeliveryOptionsPanel.Controls.Add(gbAdditionalSettings, 0, 1);
            tblDeliveryOptionsPanel.Controls.Add(weightControl, 0, 0);
            tblDeliveryOptionsPanel.Dock = DockStyle.Fill;
            tblDeliveryOptionsPanel.Location = new Point(0, 0);
            tblDeliveryOptionsPanel.Name = "tblDeliveryOptionsPanel";
            tblDeliveryOptionsPanel.RowCount = 3;
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle());
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblDeliveryOptionsPanel.Size = new Size(691, 239);
            tblDeliveryOptionsPanel.TabIndex = 1;
            // 
            // gbAdditionalSettings
            // 
            gbAdditionalSettings.Controls.Add(tblAdditionalOptionsPanel);
            gbAdditionalSettings.Dock = DockStyle.Fill;
            gbAdditionalSettings.Location = new Point(3, 79);
            gbAdditionalSettings.Name = "gbAdditionalSettings";
            gbAdditionalSettings.Size = new Size(685, 148);
            gbAdditionalSettings.TabIndex = 2;
            gbAdditionalSettings.TabStop = false;
            gbAdditionalSettings.Text = "Produkte";
            // 
            // tblAdditionalOptionsPanel
            // 
            tblAdditionalOptionsPanel.ColumnCount = 3;
            tblAdditionalOptionsPanel.ColumnStyles.Add(new ColumnStyle());
            tblAdditionalOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblAdditionalOptionsPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
            tblAdditionalOptionsPanel.Controls.Add(cbBreakable, 1, 1);
            tblAdditionalOptionsPanel.Controls.Add(cbEveningDelivery, 1, 2);
            tblAdditionalOptionsPanel.Controls.Add(cbTwentyFourHours, 1, 3);
            tblAdditionalOptionsPanel.Controls.Add(cbProductCode, 1, 0);
            tblAdditionalOptionsPanel.Controls.Add(lblProductCode, 0, 0);
            tblAdditionalOptionsPanel.Dock = DockStyle.Fill;
            tblAdditionalOptionsPanel.Location = new Point(3, 16);
            tblAdditionalOptionsPanel.Name = "tblAdditionalOptionsPanel";
            tblAdditionalOptionsPanel.RowCount = 5;
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle());
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblAdditionalOptionsPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tblAdditionalOptionsPanel.Size = new Size(679, 129);
            tblAdditionalOptionsPanel.TabIndex = 0;
            // 
            // cbBreakable
            // 
            cbBreakable.AutoSize = true;
            cbBreakable.Location = new Point(70, 30);
            cbBreakable.Name = "cbBreakable";
            cbBreakable.Size = new Size(85, 17);
            cbBreakable.TabIndex = 5;
            cbBreakable.Text = "Zerbrechlich";
            cbBreakable.UseVisualStyleBackColor = true;
            // 
            // cbEveningDelivery
            // 
            cbEveningDelivery.AutoSize = true;
            cbEveningDelivery.Location = new Point(70, 53);
            cbEveningDelivery.Name = "cbEveningDelivery";
            cbEveningDelivery.Size = new Size(57, 17);
            cbEveningDelivery.TabIndex = 6;
            cbEveningDelivery.Text = "Abend";
            cbEveningDelivery.UseVisualStyleBackColor = true;
            // 
            // cbTwentyFourHours
            // 
            cbTwentyFourHours.AutoSize = true;
            cbTwentyFourHours.Location = new Point(70, 76);
            cbTwentyFourHours.Name = "cbTwentyFourHours";
            cbTwentyFourHours.Size = new Size(112, 17);
            cbTwentyFourHours.TabIndex = 8;
            cbTwentyFourHours.Text = "24 Stunden Paket";
            cbTwentyFourHours.UseVisualStyleBackColor = true;
            // 
            // cbProductCode
            // 
            cbProductCode.Dock = DockStyle.Fill;
            cbProductCode.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProductCode.FormattingEnabled = true;
            cbProductCode.Location = new Point(70, 3);
            cbProductCode.Name = "cbProductCode";
            cbProductCode.Size = new Size(570, 21);
            cbProductCode.TabIndex = 2;
            // 
            // lblProductCode
            // 
            lblProductCode.AutoSize = true;
            lblProductCode.Dock = DockStyle.Fill;
            lblProductCode.Location = new Point(3, 0);
            lblProductCode.Name = "lblProductCode";
            lblProductCode.Size = new Size(61, 27);
            lblProductCode.TabIndex = 10;
            lblProductCode.Text = "Produkttyp:";
            lblProductCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // weightControl
            // 
            weightControl.Dock = DockStyle.Fill;
            weightControl.Location = new Point(3, 3);
            weightControl.Name = "weightControl";
            weightControl.Size = new Size(685, 70);
            weightControl.TabIndex = 1;
            // 
            // PostAtDeliveryOptionsControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tblDeliveryOptionsPanel);
            Name = "PostAtDeliveryOptionsControl";
            Size = new Size(691, 239);
            ((ISupportInitialize)errorProvider1).EndInit();
            tblDeliveryOptionsPanel.ResumeLayout(false);
            gbAdditionalSettings.ResumeLayout(false);
            tblAdditionalOptionsPanel.ResumeLayout(false);
            tblAdditionalOptionsPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}

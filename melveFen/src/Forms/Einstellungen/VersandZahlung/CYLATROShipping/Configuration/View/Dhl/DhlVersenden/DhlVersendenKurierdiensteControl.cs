/*
 * Edits four courier delivery settings of a view model: the advance instruction, the handover
 * type, the delivery time window and the number of days until delivery. Assigning DataSource binds
 * each view-model property to a getter and setter here and to its control, fills the three combo
 * boxes from enum value lists, and then passes the view model to the binder. Each combo reads back
 * as the selected enum value, or as a fixed fallback when nothing is selected. Each combo is
 * written by using the enum value as the list index. ValidateVm runs the view model's four
 * validators and marks the matching controls, returning true only if every check succeeds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DHLVersenden;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using talteNor;
using prireTec.classes.Models.Shipping.Enum.DHLVersenden;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.Dhl.DhlVersenden
{
    public partial class DhlVersendenKurierdiensteControl : ValidatableControlBase
    {
        /// <summary>
        /// Links each view-model property to a property of this control and to the control that
        /// shows it. The binder also reports errors through errorProvider1.
        /// </summary>
        private readonly SimpleViewModelBinder<DhlVersendenKurierdiensteViewModel> _binder;

        public DhlVersendenKurierdiensteControl()
        {
            InitializeComponent();
            // In design mode the binder stays null, so DataSource and ValidateVm must not be used
            // in the designer.
            if (DesignMode) return;
            _binder = new SimpleViewModelBinder<DhlVersendenKurierdiensteViewModel>(this, errorProvider1);
            DisplayName = "Kurierdienste";
        }

        /// <summary>
        /// The combo setters select by index, so each list must keep the enum's declaration order
        /// and the enum values must run from zero without gaps.
        /// </summary>
        private void InitializeComboBoxBindings()
        {
            cbTimeFrame.DataSource = EnumReader.GetValues<DHLVersendenDeliveryTimeFrameType>();
            cbEndorsment.DataSource = EnumReader.GetValues<DHLVersendenEndorsmentType>();
            cbShipmentHandlingType.DataSource = EnumReader.GetValues<DHLVersendenShipmentHandlingType>();
        }

        /// <summary>
        /// Reads DataSource, so it must be called only after a view model has been assigned;
        /// otherwise the validator calls run on a null view model.
        /// </summary>
        public override bool ValidateVm()
        {
            // Every check goes into the list before All is evaluated, so all four controls show
            // their error even when an earlier one fails.
            var b = new List<bool>
            {
                SetNumericError(tbDaysFromNow, DataSource.ValidateDaysFromNow()),
                SetError(cbTimeFrame, DataSource.ValidateDeliveryTimeFrame()),
                SetError(cbEndorsment, DataSource.ValidateEndorsement()),
                SetError(cbShipmentHandlingType, DataSource.ValidateShipmentHandling())
                
            };

            return b.All(a => a);
        }

        /// <summary>
        /// These attributes keep the designer from showing the view model in the property grid and
        /// from writing it into InitializeComponent.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DhlVersendenKurierdiensteViewModel DataSource
        {
            get { return _binder.DataSource; }
            set
            {
                // Bindings and combo lists are set up before the view model is handed to the
                // binder, so the first push of its values has items to select.
                InitializeBindings();
                InitializeComboBoxBindings();
                _binder.DataSource = value;
            }
        }

        /// <summary>
        /// Runs on every assignment of DataSource, before the binder receives the new view model.
        /// </summary>
        private void InitializeBindings()
        {
            _binder.Bind(() => DataSource.DHLVersendenEndorsmentType, () => DHLVersendenEndorsmentType,
                cbEndorsment);
            _binder.Bind(() => DataSource.DHLVersendenShipmentHandlingType,
                () => DHLVersendenShipmentHandlingType, cbShipmentHandlingType);
            _binder.Bind(() => DataSource.DHLVersendenDeliveryTimeFrameType, () => DHLVersendenDeliveryTimeFrameType,
                cbTimeFrame);
            // The day count passes through the numeric box's IntValue rather than its Text.
            _binder.Bind(() => DataSource.DaysFromNow, () => DaysFromNow, tbDaysFromNow);
        }

        private DHLVersendenEndorsmentType DHLVersendenEndorsmentType
        {
            get
            {
                // With no selection, the getter falls back to a fixed default instead of throwing
                // on a null item.
                if (cbEndorsment.SelectedValue != null)
                {
                    var val = (EnumValue)cbEndorsment.SelectedItem;
                    if (val != null)
                        return (DHLVersendenEndorsmentType)val.Value;
                }

                // This fallback is OnlyValidIdentCheck, while the view model's reset value is
                // Incomplete, so an empty combo does not read back as the reset value.
                return DHLVersendenEndorsmentType.OnlyValidIdentCheck;
            }

            // The enum value is used as the list index; a value of 2 selects the third entry.
            set { cbEndorsment.SelectedIndex = (int)value; }
        }

        private DHLVersendenShipmentHandlingType DHLVersendenShipmentHandlingType
        {
            get
            {
                // Same pattern as the advance-instruction getter: a selected item is cast back to
                // the enum, and an empty combo yields the fallback below.
                if (cbShipmentHandlingType.SelectedValue != null)
                {
                    var val = (EnumValue)cbShipmentHandlingType.SelectedItem;
                    if (val != null)
                        return (DHLVersendenShipmentHandlingType)val.Value;
                }

                // Fallback for an empty handover-type combo.
                return DHLVersendenShipmentHandlingType.ShipmentHandlingAllowed;
            }

            set { cbShipmentHandlingType.SelectedIndex = (int)value; }
        }

        private DHLVersendenDeliveryTimeFrameType DHLVersendenDeliveryTimeFrameType
        {
            get
            {
                if (cbTimeFrame.SelectedValue != null)
                {
                    var val = (EnumValue)cbTimeFrame.SelectedItem;
                    if (val != null)
                        return (DHLVersendenDeliveryTimeFrameType)val.Value;
                }

                // An empty time-window combo reads back as JustBeforeDeliveryDepot. That is the
                // view model's reset value and also the value its validator rejects for courier
                // accounts, so an empty combo fails validation the same way an unchosen window
                // does.
                return DHLVersendenDeliveryTimeFrameType.JustBeforeDeliveryDepot;
            }

            // Index equals enum value, so a value of 1 selects the second entry. A value past the
            // end of the list makes SelectedIndex throw ArgumentOutOfRangeException.
            set { cbTimeFrame.SelectedIndex = (int)value; }
        }

        /// <summary>
        /// Reads the box as an int; the box accepts whole numbers only, so the value is carried
        /// into the view model as typed.
        /// </summary>
        private int DaysFromNow
        {
            // The box disallows decimals, negatives and spaces, so the int read here is never
            // below zero.
            get { return tbDaysFromNow.IntValue; }
            set { tbDaysFromNow.IntValue = value; }
        }
        #region Designer

        private IContainer components;
        private CheckGroupBox cgbDeliveryTimeFrame;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private ComboBox cbEndorsment;
        private ComboBox cbShipmentHandlingType;
        private ComboBox cbTimeFrame;
        private NumericTextBox tbDaysFromNow;
        private GroupBox groupBox1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when the control itself is disposing and
            // the container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the control and the child controls it holds.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cgbDeliveryTimeFrame = new talteNor.CheckGroupBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            cbEndorsment = new System.Windows.Forms.ComboBox();
            cbShipmentHandlingType = new System.Windows.Forms.ComboBox();
            cbTimeFrame = new System.Windows.Forms.ComboBox();
            tbDaysFromNow = new NumericTextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // cgbDeliveryTimeFrame
            // 
            cgbDeliveryTimeFrame.Location = new System.Drawing.Point(0, 0);
            cgbDeliveryTimeFrame.Name = "cgbDeliveryTimeFrame";
            cgbDeliveryTimeFrame.Size = new System.Drawing.Size(200, 100);
            cgbDeliveryTimeFrame.TabIndex = 0;
            cgbDeliveryTimeFrame.TabStop = false;
            cgbDeliveryTimeFrame.Text = "checkBox";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(label2, 0, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(label4, 0, 3);
            tableLayoutPanel1.Controls.Add(cbEndorsment, 1, 0);
            tableLayoutPanel1.Controls.Add(cbShipmentHandlingType, 1, 1);
            tableLayoutPanel1.Controls.Add(cbTimeFrame, 1, 2);
            tableLayoutPanel1.Controls.Add(tbDaysFromNow, 1, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 7;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(382, 110);
            tableLayoutPanel1.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(123, 27);
            label1.TabIndex = 0;
            label1.Text = "Vorausverfügung:";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Dock = System.Windows.Forms.DockStyle.Fill;
            label2.Location = new System.Drawing.Point(3, 27);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(123, 27);
            label2.TabIndex = 1;
            label2.Text = "Übergabe-Art:";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = System.Windows.Forms.DockStyle.Fill;
            label3.Location = new System.Drawing.Point(3, 54);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(123, 27);
            label3.TabIndex = 2;
            label3.Text = "Zeitfenster:";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Dock = System.Windows.Forms.DockStyle.Fill;
            label4.Location = new System.Drawing.Point(3, 81);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(123, 26);
            label4.TabIndex = 3;
            label4.Text = "Zustelldatum in x Tagen:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbEndorsment
            // 
            cbEndorsment.Dock = System.Windows.Forms.DockStyle.Fill;
            cbEndorsment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbEndorsment.FormattingEnabled = true;
            cbEndorsment.Location = new System.Drawing.Point(132, 3);
            cbEndorsment.Name = "cbEndorsment";
            cbEndorsment.Size = new System.Drawing.Size(207, 21);
            cbEndorsment.TabIndex = 4;
            // 
            // cbShipmentHandlingType
            // 
            cbShipmentHandlingType.Dock = System.Windows.Forms.DockStyle.Fill;
            cbShipmentHandlingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbShipmentHandlingType.FormattingEnabled = true;
            cbShipmentHandlingType.Location = new System.Drawing.Point(132, 30);
            cbShipmentHandlingType.Name = "cbShipmentHandlingType";
            cbShipmentHandlingType.Size = new System.Drawing.Size(207, 21);
            cbShipmentHandlingType.TabIndex = 5;
            // 
            // cbTimeFrame
            // 
            cbTimeFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            cbTimeFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbTimeFrame.FormattingEnabled = true;
            cbTimeFrame.Location = new System.Drawing.Point(132, 57);
            cbTimeFrame.Name = "cbTimeFrame";
            cbTimeFrame.Size = new System.Drawing.Size(207, 21);
            cbTimeFrame.TabIndex = 6;
            // 
            // tbDaysFromNow
            // 
            tbDaysFromNow.AllowDecimals = false;
            tbDaysFromNow.AllowNegativeValues = false;
            tbDaysFromNow.AllowSpace = false;
            tbDaysFromNow.DecimalValue = new decimal(new int[] { 0, 0, 0, 0 });
            tbDaysFromNow.DisabledTextboxIcon = null;
            tbDaysFromNow.Dock = System.Windows.Forms.DockStyle.Left;
            tbDaysFromNow.DoubleValue = 0D;
            tbDaysFromNow.EnabledTextboxIcon = null;
            tbDaysFromNow.FormatString = "{0:0.####}";
            tbDaysFromNow.IntValue = 0;
            tbDaysFromNow.Location = new System.Drawing.Point(132, 84);
            tbDaysFromNow.Name = "tbDaysFromNow";
            tbDaysFromNow.Size = new System.Drawing.Size(50, 20);
            tbDaysFromNow.TabIndex = 7;
            tbDaysFromNow.Text = "0";
            tbDaysFromNow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            tbDaysFromNow.Watermark = "";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(388, 129);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Daten";
            // 
            // DhlVersendenKurierdiensteControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "DhlVersendenKurierdiensteControl";
            Size = new System.Drawing.Size(388, 129);
            ((System.ComponentModel.ISupportInitialize)(errorProvider1)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        #endregion


    }
}

/*
 * Provides a settings panel with a fetch-method drop-down and two check boxes, one for pending
 * transactions and one for batch bookings. The constructor builds the controls and then fills the
 * drop-down from the FinTsFetchMethod enum, and the properties expose the current control values.
 * The check-box setters raise _locked so the CheckedChanged handler can tell changes made from
 * code apart from user clicks. Only a user tick on the pending-transactions box brings up a
 * confirmation prompt, and that prompt can undo the tick.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Framework.Core.Tools.Reflection;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI
{
    [ToolboxItem(false)]
    public class FinTsAccountSettingsControl : UserControl
    {
        public FinTsAccountSettingsControl()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates cmbFetchMethod; the enum values
            // are listed in display-name order, not numeric order.
            var enumValues = new BindingSource
            {
                DataSource = EnumReader.GetValues<FinTsFetchMethod>()
                    .OrderBy(item => item.DisplayName).ToList(),
            };
            cmbFetchMethod.DataSource = enumValues;
            cmbFetchMethod.DisplayMember = nameof(EnumValue.DisplayName);
            // Value becomes SelectedValue, which FetchMethod converts to and from the enum.
            cmbFetchMethod.ValueMember = nameof(EnumValue.Value);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FinTsFetchMethod FetchMethod
        {
            // With no item selected, SelectedValue is null and this cast throws.
            get => (FinTsFetchMethod)cmbFetchMethod.SelectedValue;
            // Passes the enum as int so it matches the Value entries bound in the constructor.
            set => cmbFetchMethod.SelectedValue = (int)value;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool VorgemerkteUmsaetzeAbholen
        {
            get => cbVorgemerkteUmsaetze.Checked;
            set
            {
                // While _locked is set, the handler ignores the change, so setting true from code
                // shows no warning.
                _locked = true;
                try
                {
                    if (cbVorgemerkteUmsaetze.Checked != value)
                    {
                        cbVorgemerkteUmsaetze.Checked = value;
                    }
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool UseBatchBookings
        {
            get => cbBatchBookings.Checked;
            set
            {
                _locked = true;
                try
                {
                    cbBatchBookings.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        private void cbVorgemerkteUmsaetze_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the user ticks the box; unticking, and any change made under _locked,
            // is ignored.
            if (!_locked && VorgemerkteUmsaetzeAbholen)
            {
                // The warning comes from the message service resolved through this control's
                // dependency resolver, and any answer other than Yes counts as a refusal.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                    .ShowMessage(
                        "Es ist nicht garantiert, dass alle vorgemerkten Umsätze auch tatsächlich auf dem Konto eingehen. " +
                        "\r\n\r\nEbenso können vorgemerkte Buchungen für doppelte Zahlungseingänge im Zahlungsabgleich sorgen, " +
                        "\r\nweil die Banken die vorgemerkten Umsätze und die tatsächlichen Umsätze unterschiedlich bereitstellen." +
                        "\r\n\r\nAus diesem Grund sollten Sie gut abwägen, welche Vor- und Nachteile das Abholen vorgemerkter Umsätze für Sie bietet und ob Sie die Option aktivieren möchten. " +
                        "\r\n\r\nSie können die Einstellung jederzeit nachträglich ändern." +
                        "\r\n\r\nMöchten Sie dennoch die vorgemerkten Umsätze abrufen?",
                        "Vorgemerkte Umsätze abholen",
                        MessageBoxButton.YesNo,
                        MessageBoxIcon.Warning,
                        false)
                    != DialogResult.Yes)
                {
                    // Unticks through the property, so the second CheckedChanged this causes finds
                    // _locked set and does not prompt again.
                    VorgemerkteUmsaetzeAbholen = false;
                }
            }
        }

        /// <summary>
        /// True only while a property setter is running.
        /// </summary>
        private bool _locked;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblUmsatzabruf;
        private System.Windows.Forms.CheckBox cbVorgemerkteUmsaetze;
        private System.Windows.Forms.CheckBox cbBatchBookings;
        private System.Windows.Forms.Label lblBatchBookings;
        private System.Windows.Forms.ComboBox cmbFetchMethod;
        private System.Windows.Forms.Label lblFetchMethod;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-column table in six rows: a 145-pixel label column, a 20-pixel gap and
        /// a stretching field column. The rows hold the Umsatzabruf heading, the method label and
        /// drop-down, the pending box, the Sammelbuchungen heading and the batch box, and the last
        /// row takes the remaining height. The headings span all three columns, and only the
        /// pending box has a CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbBatchBookings = new System.Windows.Forms.CheckBox();
            this.lblBatchBookings = new System.Windows.Forms.Label();
            this.lblUmsatzabruf = new System.Windows.Forms.Label();
            this.cbVorgemerkteUmsaetze = new System.Windows.Forms.CheckBox();
            this.cmbFetchMethod = new System.Windows.Forms.ComboBox();
            this.lblFetchMethod = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblFetchMethod, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbFetchMethod, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbBatchBookings, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblBatchBookings, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblUmsatzabruf, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbVorgemerkteUmsaetze, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(429, 406);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cbBatchBookings
            // 
            this.cbBatchBookings.AutoSize = true;
            this.cbBatchBookings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbBatchBookings.Location = new System.Drawing.Point(188, 113);
            this.cbBatchBookings.Name = "cbBatchBookings";
            this.cbBatchBookings.Size = new System.Drawing.Size(191, 19);
            this.cbBatchBookings.TabIndex = 3;
            this.cbBatchBookings.Text = "Sammelbuchungen verwenden";
            this.cbBatchBookings.UseVisualStyleBackColor = true;
            // 
            // lblBatchBookings
            // 
            this.lblBatchBookings.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblBatchBookings, 3);
            this.lblBatchBookings.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBatchBookings.Location = new System.Drawing.Point(23, 87);
            this.lblBatchBookings.Margin = new System.Windows.Forms.Padding(3, 6, 0, 6);
            this.lblBatchBookings.Name = "lblBatchBookings";
            this.lblBatchBookings.Size = new System.Drawing.Size(126, 17);
            this.lblBatchBookings.TabIndex = 2;
            this.lblBatchBookings.Text = "Sammelbuchungen";
            // 
            // lblUmsatzabruf
            // 
            this.lblUmsatzabruf.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblUmsatzabruf, 3);
            this.lblUmsatzabruf.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUmsatzabruf.Location = new System.Drawing.Point(23, 6);
            this.lblUmsatzabruf.Margin = new System.Windows.Forms.Padding(3, 6, 0, 6);
            this.lblUmsatzabruf.Name = "lblUmsatzabruf";
            this.lblUmsatzabruf.Size = new System.Drawing.Size(86, 17);
            this.lblUmsatzabruf.TabIndex = 0;
            this.lblUmsatzabruf.Text = "Umsatzabruf";
            // 
            // cbVorgemerkteUmsaetze
            // 
            this.cbVorgemerkteUmsaetze.AutoSize = true;
            this.cbVorgemerkteUmsaetze.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbVorgemerkteUmsaetze.Location = new System.Drawing.Point(188, 59);
            this.cbVorgemerkteUmsaetze.Name = "cbVorgemerkteUmsaetze";
            this.cbVorgemerkteUmsaetze.Size = new System.Drawing.Size(185, 19);
            this.cbVorgemerkteUmsaetze.TabIndex = 1;
            this.cbVorgemerkteUmsaetze.Text = "Vorgemerkte Umsätze abrufen";
            this.cbVorgemerkteUmsaetze.UseVisualStyleBackColor = true;
            this.cbVorgemerkteUmsaetze.CheckedChanged += new System.EventHandler(this.cbVorgemerkteUmsaetze_CheckedChanged);
            // 
            // cmbFetchMethod
            // 
            this.cmbFetchMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFetchMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFetchMethod.FormattingEnabled = true;
            this.cmbFetchMethod.Location = new System.Drawing.Point(188, 32);
            this.cmbFetchMethod.Name = "cmbFetchMethod";
            this.cmbFetchMethod.Size = new System.Drawing.Size(238, 21);
            this.cmbFetchMethod.TabIndex = 6;
            // 
            // lblFetchMethod
            // 
            this.lblFetchMethod.AutoSize = true;
            this.lblFetchMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFetchMethod.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFetchMethod.Location = new System.Drawing.Point(23, 29);
            this.lblFetchMethod.Name = "lblFetchMethod";
            this.lblFetchMethod.Size = new System.Drawing.Size(139, 27);
            this.lblFetchMethod.TabIndex = 7;
            this.lblFetchMethod.Text = "Methode:";
            this.lblFetchMethod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FinTsAccountSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FinTsAccountSettingsControl";
            this.Size = new System.Drawing.Size(429, 406);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * A modal Windows Forms dialog that asks whether inactive customers should be activated or
 * deleted, then keeps itself open while that choice is carried out. The caller subscribes to
 * ExecuteMigration and shows the form. Pressing OK goes through OnFormClosing, which locks the
 * inputs, shows a marquee bar and raises the event. The handler reads DeleteUsers and calls
 * ForceClose when it finishes. MigrationDone is the state shared by OnFormClosing and ForceClose
 * that lets the second close go through.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace melveFen.Classes.Update.Tasks.NachdemUpdateGui.InaktiveKundenMigration
{
    public class InaktiveKundenMigrationView : talteNor.cylatroForm.cylatroForm
    {
        private IContainer components = null;
        private privaNix.cylatroDialogHeader Header;
        private privaNix.cylatroDialogFooter Footer;
        private TableLayoutPanel tableLayoutPanel1;
        private talteNor.DescriptionTextBox descriptionTextBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton rbActivate;
        private RadioButton rbDelete;
        private talteNor.cylatroProgressBarMarquee cylatroProgressBarMarquee1;
        private Label lblWait;

        /// <summary>
        /// Raised only from OnFormClosing on an OK close while MigrationDone is false. It passes
        /// the form itself so the handler can read DeleteUsers and later call ForceClose.
        /// </summary>
        public event Action<InaktiveKundenMigrationView> ExecuteMigration;

        /// <summary>
        /// Hidden from designer serialization, so InitializeComponent never writes it. It starts as
        /// false.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool MigrationDone { get; set; }

        public InaktiveKundenMigrationView()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, which creates Footer.
            this.InitializeFooterButtons();
            this.Footer.AssignToForm(this);
        }

        /// <summary>
        /// Defaults to false, because InitializeComponent checks rbActivate.
        /// </summary>
        public bool DeleteUsers => this.rbDelete.Checked;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancel never closes the dialog: the user must pick an option, so only the OK path
            // followed by ForceClose can end it.
            if (this.DialogResult == DialogResult.Cancel)
            {
                e.Cancel = true;
            }

            // The first OK keeps the form open, locks the inputs and starts the migration through
            // ExecuteMigration; the handler calls ForceClose once the migration is done.
            if (this.DialogResult == DialogResult.OK && !this.MigrationDone)
            {
                this.cylatroProgressBarMarquee1.Visible = true;
                this.cylatroProgressBarMarquee1.Start();
                this.lblWait.Text = "Bitte warten, der Vorgang kann mehrere Stunden dauern.";
                // Disabling the footer also disables its OK button, so OK cannot be pressed again
                // while the migration runs.
                this.Footer.Enabled = false;
                this.rbActivate.Enabled = false;
                this.rbDelete.Enabled = false;

                // Set before raising the event so the form stays open while the migration runs,
                // even if the handler returns at once.
                e.Cancel = true;
                this.ExecuteMigration?.Invoke(this);
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// MigrationDone must be set before Close, or OnFormClosing would cancel again and start
        /// the migration a second time.
        /// </summary>
        public void ForceClose()
        {
            this.DialogResult = DialogResult.OK;
            this.MigrationDone = true;
            this.Close();
        }

        /// <summary>
        /// Both options show the same count: the inactive customers that are neither creditors nor
        /// favourites, which are the ones a deletion removes.
        /// </summary>
        public void SetNumberOfCustomersToDelete(int value)
        {
            this.rbActivate.Text = $"{value} Kunden aktivieren.";
            this.rbDelete.Text = $"{value} Kunden löschen.";
        }

        private void InitializeFooterButtons()
        {
            // The footer is left with a single OK button and no Cancel button.
            this.Footer.Buttons.Clear();
            this.Footer.Buttons.Add(new privaNix.cylatroFooterItem() { Type = privaNix.cylatroFooterType.Ok });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a header, a four-row table and a footer. The table holds the description, the two
        /// radio buttons, the marquee bar (hidden until OK) and the wait label.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InaktiveKundenMigrationView));
            this.Header = new privaNix.cylatroDialogHeader();
            this.Footer = new privaNix.cylatroDialogFooter();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.descriptionTextBox1 = new talteNor.DescriptionTextBox();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.rbActivate = new RadioButton();
            this.rbDelete = new RadioButton();
            this.cylatroProgressBarMarquee1 = new talteNor.cylatroProgressBarMarquee();
            this.lblWait = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            this.Header.Description = "Bitte wählen Sie aus, ob Sie inaktive Kunden löschen oder aktivieren möchten.";
            this.Header.Dock = DockStyle.Top;
            this.Header.HelpText = "Dokumentation";
            this.Header.HelpUrl = null;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Margin = new Padding(0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(534, 50);
            this.Header.TabIndex = 1;
            this.Header.Text = "Löschen von inaktiven Kunden";
            this.Footer.BackColor = System.Drawing.SystemColors.Control;
            this.Footer.Dock = DockStyle.Bottom;
            this.Footer.Location = new System.Drawing.Point(0, 209);
            this.Footer.Name = "Footer";
            this.Footer.Size = new System.Drawing.Size(534, 42);
            this.Footer.TabIndex = 2;
            this.Footer.Text = "cylatroDialogFooter";
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.descriptionTextBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cylatroProgressBarMarquee1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblWait, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(534, 159);
            this.tableLayoutPanel1.TabIndex = 3;
            this.descriptionTextBox1.Description = null;
            this.descriptionTextBox1.Dock = DockStyle.Top;
            this.descriptionTextBox1.ForeColor = System.Drawing.Color.Black;
            this.descriptionTextBox1.Location = new System.Drawing.Point(3, 3);
            this.descriptionTextBox1.Multiline = true;
            this.descriptionTextBox1.Name = "descriptionTextBox1";
            this.descriptionTextBox1.ReadOnly = true;
            this.descriptionTextBox1.Size = new System.Drawing.Size(528, 68);
            this.descriptionTextBox1.TabIndex = 10;
            this.descriptionTextBox1.Text = resources.GetString("descriptionTextBox1.Text");
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.rbActivate);
            this.flowLayoutPanel1.Controls.Add(this.rbDelete);
            this.flowLayoutPanel1.Dock = DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 77);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(528, 23);
            this.flowLayoutPanel1.TabIndex = 11;
            this.rbActivate.AutoSize = true;
            this.rbActivate.Checked = true;
            this.rbActivate.Location = new System.Drawing.Point(3, 3);
            this.rbActivate.Name = "rbActivate";
            this.rbActivate.Size = new System.Drawing.Size(73, 17);
            this.rbActivate.TabIndex = 0;
            this.rbActivate.TabStop = true;
            this.rbActivate.Text = "rbActivate";
            this.rbActivate.UseVisualStyleBackColor = true;
            this.rbDelete.AutoSize = true;
            this.rbDelete.Location = new System.Drawing.Point(82, 3);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(65, 17);
            this.rbDelete.TabIndex = 1;
            this.rbDelete.TabStop = true;
            this.rbDelete.Text = "rbDelete";
            this.rbDelete.UseVisualStyleBackColor = true;
            this.cylatroProgressBarMarquee1.Dock = DockStyle.Top;
            this.cylatroProgressBarMarquee1.Location = new System.Drawing.Point(3, 106);
            this.cylatroProgressBarMarquee1.MarqueeAnimationSpeed = 0;
            this.cylatroProgressBarMarquee1.Name = "cylatroProgressBarMarquee1";
            this.cylatroProgressBarMarquee1.Size = new System.Drawing.Size(528, 23);
            this.cylatroProgressBarMarquee1.Style = ProgressBarStyle.Marquee;
            this.cylatroProgressBarMarquee1.TabIndex = 12;
            this.cylatroProgressBarMarquee1.Visible = false;
            this.lblWait.AutoSize = true;
            this.lblWait.Dock = DockStyle.Top;
            this.lblWait.Location = new System.Drawing.Point(3, 132);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(528, 27);
            this.lblWait.TabIndex = 13;
            this.lblWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(534, 251);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Controls.Add(this.Footer);
            base.Controls.Add(this.Header);
            this.MinimumSize = new System.Drawing.Size(550, 290);
            base.Name = "InaktiveKundenMigrationView";
            this.Text = "Inaktive Kunden";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Panel for editing HBCI account settings: a masked password box, a checkbox for fetching
 * pre-noted transactions, and a read-only hint text. The constructor builds the controls, then
 * hands this control and its error provider to a binder. It pairs each datasource property with
 * the matching property of this control and its widget. Setting Datasource passes the object to
 * the binder and shows the HBCI group only when the datasource reports a password.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using JetBrains.Annotations;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Hbci
{
    public class HbciAccountControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Reads and writes the textbox directly; the binder's s =&gt; s.Password lambda goes
        /// through this property.
        /// </summary>
        [UsedImplicitly]
        public string Password
        {
            get => textBoxPassword.Text;
            set => textBoxPassword.Text = value;
        }

        [UsedImplicitly]
        public bool VorgemerkteUmsaetzeAbholen
        {
            get => checkBoxVorgemerkteUmsaetze.Checked;
            set => checkBoxVorgemerkteUmsaetze.Checked = value;
        }

        private readonly RestrictiveObjectBinder<HbciAccountControl, HbciAccountDatasource> _binder;

        public HbciAccountControl()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because errorProvider, textBoxPassword and the
            // checkbox are still null until it runs.
            _binder = new RestrictiveObjectBinder<HbciAccountControl, HbciAccountDatasource>(this, errorProvider);
            _binder.Bind(d => d.Password, s => s.Password, textBoxPassword);
            _binder.Bind(d => d.VorgemerkteUmsaetzeAbholen, s => s.VorgemerkteUmsaetzeAbholen, checkBoxVorgemerkteUmsaetze);
            textBoxHinweis.Text = "Einige Banken führen Umsätze bis zur Abholung als vorgemerkt auf, sollen diese beim Abgleich übernommen bzw ignoriert werden?";
        }

        public HbciAccountDatasource Datasource
        {
            get => _binder.DataSource;
            set
            {
                _binder.DataSource = value;
                // A null datasource returns before HasPassword is read, so the group box keeps
                // whatever visibility it had.
                if (value == null)
                {
                    return;
                }

                groupBoxHbci.Visible = value.HasPassword;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxOptionen;
        private TableLayoutPanel tableLayoutPanelOptionen;
        private CheckBox checkBoxVorgemerkteUmsaetze;
        private GroupBox groupBoxHbci;
        private TableLayoutPanel tableLayoutPanelHbci;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private ErrorProvider errorProvider;
        private TextBox textBoxHinweis;

        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxOptionen = new GroupBox();
            tableLayoutPanelOptionen = new TableLayoutPanel();
            checkBoxVorgemerkteUmsaetze = new CheckBox();
            textBoxHinweis = new TextBox();
            groupBoxHbci = new GroupBox();
            tableLayoutPanelHbci = new TableLayoutPanel();
            labelPassword = new Label();
            textBoxPassword = new TextBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanelMain.SuspendLayout();
            groupBoxOptionen.SuspendLayout();
            tableLayoutPanelOptionen.SuspendLayout();
            groupBoxHbci.SuspendLayout();
            tableLayoutPanelHbci.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            base.SuspendLayout();
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.ColumnCount = 2;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.Controls.Add(groupBoxOptionen, 0, 1);
            tableLayoutPanelMain.Controls.Add(groupBoxHbci, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanelMain.Name = "wBuuNOA12M4";
            tableLayoutPanelMain.RowCount = 2;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanelMain.Size = new System.Drawing.Size(347, 223);
            tableLayoutPanelMain.TabIndex = 4;
            groupBoxOptionen.AutoSize = true;
            tableLayoutPanelMain.SetColumnSpan(groupBoxOptionen, 2);
            groupBoxOptionen.Controls.Add(tableLayoutPanelOptionen);
            groupBoxOptionen.Dock = DockStyle.Fill;
            groupBoxOptionen.Location = new System.Drawing.Point(3, 54);
            groupBoxOptionen.Name = "WMhuNkm1kBq";
            groupBoxOptionen.Size = new System.Drawing.Size(341, 166);
            groupBoxOptionen.TabIndex = 1;
            groupBoxOptionen.TabStop = false;
            groupBoxOptionen.Text = "Allgemeine Optionen";
            tableLayoutPanelOptionen.AutoSize = true;
            tableLayoutPanelOptionen.ColumnCount = 2;
            tableLayoutPanelOptionen.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelOptionen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelOptionen.Controls.Add(checkBoxVorgemerkteUmsaetze, 0, 0);
            tableLayoutPanelOptionen.Controls.Add(textBoxHinweis, 0, 1);
            tableLayoutPanelOptionen.Dock = DockStyle.Fill;
            tableLayoutPanelOptionen.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelOptionen.Name = "EjSuNgvKwIS";
            tableLayoutPanelOptionen.RowCount = 2;
            tableLayoutPanelOptionen.RowStyles.Add(new RowStyle());
            tableLayoutPanelOptionen.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelOptionen.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            tableLayoutPanelOptionen.Size = new System.Drawing.Size(335, 147);
            tableLayoutPanelOptionen.TabIndex = 0;
            checkBoxVorgemerkteUmsaetze.AutoSize = true;
            tableLayoutPanelOptionen.SetColumnSpan(checkBoxVorgemerkteUmsaetze, 2);
            checkBoxVorgemerkteUmsaetze.Dock = DockStyle.Fill;
            checkBoxVorgemerkteUmsaetze.Location = new System.Drawing.Point(3, 3);
            checkBoxVorgemerkteUmsaetze.Name = "QyWuNpXRCbF";
            checkBoxVorgemerkteUmsaetze.Size = new System.Drawing.Size(329, 17);
            checkBoxVorgemerkteUmsaetze.TabIndex = 1;
            checkBoxVorgemerkteUmsaetze.Text = "Vorgemerkte Umsätze abholen?";
            checkBoxVorgemerkteUmsaetze.UseVisualStyleBackColor = true;
            textBoxHinweis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxHinweis.BorderStyle = BorderStyle.None;
            tableLayoutPanelOptionen.SetColumnSpan(textBoxHinweis, 2);
            textBoxHinweis.Location = new System.Drawing.Point(3, 26);
            textBoxHinweis.Multiline = true;
            textBoxHinweis.Name = "ujKuNWWEKvI";
            textBoxHinweis.ReadOnly = true;
            textBoxHinweis.Size = new System.Drawing.Size(329, 118);
            textBoxHinweis.TabIndex = 2;
            groupBoxHbci.AutoSize = true;
            tableLayoutPanelMain.SetColumnSpan(groupBoxHbci, 2);
            groupBoxHbci.Controls.Add(tableLayoutPanelHbci);
            groupBoxHbci.Dock = DockStyle.Fill;
            groupBoxHbci.Location = new System.Drawing.Point(3, 3);
            groupBoxHbci.Name = "cgvuNvG2PSr";
            groupBoxHbci.Size = new System.Drawing.Size(341, 45);
            groupBoxHbci.TabIndex = 0;
            groupBoxHbci.TabStop = false;
            groupBoxHbci.Text = "HBCI Zugang";
            tableLayoutPanelHbci.AutoSize = true;
            tableLayoutPanelHbci.ColumnCount = 2;
            tableLayoutPanelHbci.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelHbci.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanelHbci.Controls.Add(labelPassword, 0, 0);
            tableLayoutPanelHbci.Controls.Add(textBoxPassword, 1, 0);
            tableLayoutPanelHbci.Dock = DockStyle.Fill;
            tableLayoutPanelHbci.Location = new System.Drawing.Point(3, 16);
            tableLayoutPanelHbci.Name = "NrYuNGQcTey";
            tableLayoutPanelHbci.RowCount = 2;
            tableLayoutPanelHbci.RowStyles.Add(new RowStyle());
            tableLayoutPanelHbci.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanelHbci.Size = new System.Drawing.Size(335, 26);
            tableLayoutPanelHbci.TabIndex = 0;
            labelPassword.AutoSize = true;
            labelPassword.Dock = DockStyle.Fill;
            labelPassword.Location = new System.Drawing.Point(3, 0);
            labelPassword.Name = "HQruN2U2bl3";
            labelPassword.Size = new System.Drawing.Size(53, 26);
            labelPassword.TabIndex = 0;
            labelPassword.Text = "Passwort";
            labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            textBoxPassword.Dock = DockStyle.Fill;
            textBoxPassword.Location = new System.Drawing.Point(62, 3);
            textBoxPassword.Name = "CcbuNO2rITM";
            textBoxPassword.Size = new System.Drawing.Size(270, 20);
            textBoxPassword.TabIndex = 1;
            textBoxPassword.UseSystemPasswordChar = true;
            errorProvider.ContainerControl = this;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            base.Controls.Add(tableLayoutPanelMain);
            base.Name = "nC8uNy4z3TM";
            base.Size = new System.Drawing.Size(347, 223);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxOptionen.ResumeLayout(false);
            groupBoxOptionen.PerformLayout();
            tableLayoutPanelOptionen.ResumeLayout(false);
            tableLayoutPanelOptionen.PerformLayout();
            groupBoxHbci.ResumeLayout(false);
            groupBoxHbci.PerformLayout();
            tableLayoutPanelHbci.ResumeLayout(false);
            tableLayoutPanelHbci.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

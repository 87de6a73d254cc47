/*
 * Shows and edits user-account settings: password expiry, password complexity rules and whether
 * cloud login is allowed. The constructor builds the controls and then replaces their designer
 * texts with resource strings. InitializeBinding ties each data-source property to one control
 * through the binder. Assigning DataSource also refreshes the cloud-login area from the source's
 * connection flag. The day counter is only usable while the expiry check box is checked.
 */
#nullable enable
using System;
using System.ComponentModel;
using privaNix;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.Resources;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.Globale.BenutzerVerwaltung
{
    [ToolboxItem(false)]
    internal sealed class BenutzerVerwaltungControl : cylatroUserControl,
                                                      privaNix.Dialog.IUserControl<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>,
                                                      privaNix.Dialog.IUserControlBase,
                                                      IViewFor<BenutzerVerwaltungDataSource>,
                                                      ILocalizable
    {
        public BenutzerVerwaltungControl()
        {
            this.InitializeComponent();
            this.InitializeLocalizations();

            // The counter starts disabled to match the unchecked expiry box. If binding leaves the
            // box unchecked, no CheckedChanged event fires, so only this line keeps the two in
            // step.
            nudDaysToChange.Enabled = false;
        }

        protected override void InitializeBinding()
        {
            // Each call pairs one data-source property with one control, eight pairs in all. A
            // renamed property must be changed in its lambda here.
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswordMainDoExpire, cbPasswordExpire);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswordMainExpireDays, nudDaysToChange);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswortComlexityNeedNumerics, cbNeedDigit);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswortComlexityNeedLowerCase, cbNeedLowerCase);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswortComlexityNeedUpperCase, cbNeedUpperCase);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswortComlexityNeedNonAlphaNumerics, cbNeedSpecialChars);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.PasswordComlexityMinimumLength, nudMinimamLength);
            this.GetBinder<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>().Bind(data => data.CloudLoginErlauben, cbCloudLoginErlauben);
        }

        private void cbPasswordExpire_CheckedChanged(object sender, EventArgs e)
        {
            // WinForms raises CheckedChanged for changes made in code too, so a value that binding
            // writes into the box also enables or disables the day counter.
            nudDaysToChange.Enabled = cbPasswordExpire.Checked;
        }

        private void UpdateCloudLoginUiState()
        {
            // A null DataSource counts as not connected. The check box is then disabled and the
            // hint is shown.
            var hasConnection = DataSource?.HasCloudConnection ?? false;
            var hintText = GlobaleEinstellungenResources.TabPage_Benutzerverwaltung_Label_CloudLoginHintNotConnected;

            cbCloudLoginErlauben.Enabled = hasConnection;
            if (!hasConnection)
            {
                lblCloudLoginHint.Visible = true;
                // The hint text comes from resources only here. InitializeLocalizations does not
                // set this label.
                lblCloudLoginHint.Text = hintText;
            }
            else
            {
                lblCloudLoginHint.Visible = false;
                lblCloudLoginHint.Text = string.Empty;
            }

            // The tooltip goes on the group box because a disabled check box shows none. Passing
            // null removes the tooltip once a connection exists.
            ToolTipProvider.SetToolTip(gbCloudLogin, hasConnection ? null : hintText);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public BenutzerVerwaltungDataSource? DataSource
        {
            get => this.GetDataSource<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>();
            set
            {
                // The value must be stored first because UpdateCloudLoginUiState reads DataSource
                // back through the getter.
                this.SetDataSource<BenutzerVerwaltungControl, BenutzerVerwaltungDataSource>(value);
                UpdateCloudLoginUiState();
            }

        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsCloudConnected { get; set; }

        /// <summary>
        /// Must run after InitializeComponent, since the controls it writes to are created there.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.gbMain.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_GroupBox_Main;
            this.cbPasswordExpire.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_CheckBox_PasswordExpire;
            this.gbPasswordStrength.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_GroupBox_PasswordStrength;
            this.cbNeedDigit.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_Label_NeedDigit;
            this.cbNeedUpperCase.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_Label_NeedUpperCase;
            this.cbCloudLoginErlauben.Text = GlobaleEinstellungenResources.TabPage_Benutzerverwaltung_Label_CloudLogin;
            this.cbNeedLowerCase.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_Label_NeedLowerCase;
            this.cbNeedSpecialChars.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_Label_NeedSpecialChars;
            this.lMinimumLength.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_Label_MinimumLength;
            this.lbMustContains.Text = GlobaleEinstellungenResources.TapPage_Benutzerverwaltung_Label_MustContains;
        }

        #region Designer

        /// <summary>
        /// The components container owns ToolTipProvider, which is created with it in
        /// InitializeComponent. Disposing the container releases the tooltip before the base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table: the expiry group and the complexity group share the first
        /// row 50/50, and the cloud-login group spans both columns in the second row. The day
        /// counter allows 1 to 365 and starts at 1. The minimum-length field allows 0 to 15.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DarstellungTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.gbMain = new System.Windows.Forms.GroupBox();
            this.tlpZahlungseinstellungenInnen = new System.Windows.Forms.TableLayoutPanel();
            this.nudDaysToChange = new System.Windows.Forms.NumericUpDown();
            this.cbPasswordExpire = new System.Windows.Forms.CheckBox();
            this.gbPasswordStrength = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cbNeedSpecialChars = new System.Windows.Forms.CheckBox();
            this.cbNeedLowerCase = new System.Windows.Forms.CheckBox();
            this.cbNeedDigit = new System.Windows.Forms.CheckBox();
            this.cbNeedUpperCase = new System.Windows.Forms.CheckBox();
            this.lMinimumLength = new System.Windows.Forms.Label();
            this.nudMinimamLength = new System.Windows.Forms.NumericUpDown();
            this.lbMustContains = new System.Windows.Forms.Label();
            this.gbCloudLogin = new System.Windows.Forms.GroupBox();
            this.cbCloudLoginErlauben = new System.Windows.Forms.CheckBox();
            this.lblCloudLoginHint = new System.Windows.Forms.Label();
            this.ToolTipProvider = new System.Windows.Forms.ToolTip(this.components);
            this.DarstellungTableLayout.SuspendLayout();
            this.gbMain.SuspendLayout();
            this.tlpZahlungseinstellungenInnen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysToChange)).BeginInit();
            this.gbPasswordStrength.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinimamLength)).BeginInit();
            this.gbCloudLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // DarstellungTableLayout
            // 
            this.DarstellungTableLayout.ColumnCount = 2;
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DarstellungTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.DarstellungTableLayout.Controls.Add(this.gbMain, 0, 0);
            this.DarstellungTableLayout.Controls.Add(this.gbPasswordStrength, 1, 0);
            this.DarstellungTableLayout.Controls.Add(this.gbCloudLogin, 0, 1);
            this.DarstellungTableLayout.SetColumnSpan(this.gbCloudLogin, 2);
            this.DarstellungTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DarstellungTableLayout.Location = new System.Drawing.Point(0, 0);
            this.DarstellungTableLayout.Name = "DarstellungTableLayout";
            this.DarstellungTableLayout.RowCount = 3;
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.DarstellungTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DarstellungTableLayout.Size = new System.Drawing.Size(926, 658);
            this.DarstellungTableLayout.TabIndex = 2;
            // 
            // gbMain
            // 
            this.gbMain.Controls.Add(this.tlpZahlungseinstellungenInnen);
            this.gbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMain.Location = new System.Drawing.Point(3, 3);
            this.gbMain.Name = "gbMain";
            this.gbMain.Size = new System.Drawing.Size(457, 182);
            this.gbMain.TabIndex = 1;
            this.gbMain.TabStop = false;
            this.gbMain.Text = "Alle Passwörter";
            // 
            // tlpZahlungseinstellungenInnen
            // 
            this.tlpZahlungseinstellungenInnen.AutoSize = true;
            this.tlpZahlungseinstellungenInnen.ColumnCount = 4;
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpZahlungseinstellungenInnen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZahlungseinstellungenInnen.Controls.Add(this.nudDaysToChange, 1, 0);
            this.tlpZahlungseinstellungenInnen.Controls.Add(this.cbPasswordExpire, 0, 0);
            this.tlpZahlungseinstellungenInnen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpZahlungseinstellungenInnen.Location = new System.Drawing.Point(3, 16);
            this.tlpZahlungseinstellungenInnen.Name = "tlpZahlungseinstellungenInnen";
            this.tlpZahlungseinstellungenInnen.RowCount = 3;
            this.tlpZahlungseinstellungenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZahlungseinstellungenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpZahlungseinstellungenInnen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpZahlungseinstellungenInnen.Size = new System.Drawing.Size(451, 163);
            this.tlpZahlungseinstellungenInnen.TabIndex = 0;
            // 
            // nudDaysToChange
            // 
            this.nudDaysToChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudDaysToChange.Location = new System.Drawing.Point(287, 3);
            this.nudDaysToChange.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.nudDaysToChange.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDaysToChange.Name = "nudDaysToChange";
            this.nudDaysToChange.Size = new System.Drawing.Size(80, 20);
            this.nudDaysToChange.TabIndex = 7;
            this.nudDaysToChange.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbPasswordExpire
            // 
            this.cbPasswordExpire.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPasswordExpire.Location = new System.Drawing.Point(3, 3);
            this.cbPasswordExpire.Name = "cbPasswordExpire";
            this.cbPasswordExpire.Size = new System.Drawing.Size(278, 20);
            this.cbPasswordExpire.TabIndex = 3;
            this.cbPasswordExpire.Text = "Passwörter müssen erneuert werden nach (Tagen):";
            this.cbPasswordExpire.UseVisualStyleBackColor = true;
            this.cbPasswordExpire.CheckedChanged += new System.EventHandler(this.cbPasswordExpire_CheckedChanged);
            // 
            // gbPasswordStrength
            // 
            this.gbPasswordStrength.AutoSize = true;
            this.gbPasswordStrength.Controls.Add(this.tableLayoutPanel1);
            this.gbPasswordStrength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPasswordStrength.Location = new System.Drawing.Point(466, 3);
            this.gbPasswordStrength.Name = "gbPasswordStrength";
            this.gbPasswordStrength.Size = new System.Drawing.Size(457, 182);
            this.gbPasswordStrength.TabIndex = 8;
            this.gbPasswordStrength.TabStop = false;
            this.gbPasswordStrength.Text = "CYLATRO-Wawi-Passwort";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(451, 163);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cbNeedSpecialChars, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.cbNeedLowerCase, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.cbNeedDigit, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbNeedUpperCase, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lMinimumLength, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.nudMinimamLength, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbMustContains, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(447, 159);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cbNeedSpecialChars
            // 
            this.cbNeedSpecialChars.AutoSize = true;
            this.cbNeedSpecialChars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNeedSpecialChars.Location = new System.Drawing.Point(2, 114);
            this.cbNeedSpecialChars.Margin = new System.Windows.Forms.Padding(2);
            this.cbNeedSpecialChars.Name = "cbNeedSpecialChars";
            this.cbNeedSpecialChars.Size = new System.Drawing.Size(156, 17);
            this.cbNeedSpecialChars.TabIndex = 11;
            this.cbNeedSpecialChars.Text = "Sonderzeichen";
            this.cbNeedSpecialChars.UseVisualStyleBackColor = true;
            // 
            // cbNeedLowerCase
            // 
            this.cbNeedLowerCase.AutoSize = true;
            this.cbNeedLowerCase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNeedLowerCase.Location = new System.Drawing.Point(2, 93);
            this.cbNeedLowerCase.Margin = new System.Windows.Forms.Padding(2);
            this.cbNeedLowerCase.Name = "cbNeedLowerCase";
            this.cbNeedLowerCase.Size = new System.Drawing.Size(156, 17);
            this.cbNeedLowerCase.TabIndex = 9;
            this.cbNeedLowerCase.Text = "Kleinbuchstaben";
            this.cbNeedLowerCase.UseVisualStyleBackColor = true;
            // 
            // cbNeedDigit
            // 
            this.cbNeedDigit.AutoSize = true;
            this.cbNeedDigit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNeedDigit.Location = new System.Drawing.Point(2, 51);
            this.cbNeedDigit.Margin = new System.Windows.Forms.Padding(2);
            this.cbNeedDigit.Name = "cbNeedDigit";
            this.cbNeedDigit.Size = new System.Drawing.Size(156, 17);
            this.cbNeedDigit.TabIndex = 6;
            this.cbNeedDigit.Text = "Zahlen";
            this.cbNeedDigit.UseVisualStyleBackColor = true;
            // 
            // cbNeedUpperCase
            // 
            this.cbNeedUpperCase.AutoSize = true;
            this.cbNeedUpperCase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbNeedUpperCase.Location = new System.Drawing.Point(2, 72);
            this.cbNeedUpperCase.Margin = new System.Windows.Forms.Padding(2);
            this.cbNeedUpperCase.Name = "cbNeedUpperCase";
            this.cbNeedUpperCase.Size = new System.Drawing.Size(156, 17);
            this.cbNeedUpperCase.TabIndex = 7;
            this.cbNeedUpperCase.Text = "Großbuchstaben";
            this.cbNeedUpperCase.UseVisualStyleBackColor = true;
            // 
            // lMinimumLength
            // 
            this.lMinimumLength.AutoSize = true;
            this.lMinimumLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lMinimumLength.Location = new System.Drawing.Point(2, 0);
            this.lMinimumLength.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lMinimumLength.Name = "lMinimumLength";
            this.lMinimumLength.Size = new System.Drawing.Size(156, 26);
            this.lMinimumLength.TabIndex = 4;
            this.lMinimumLength.Text = "Mindestlänge (Anzahl Zeichen):";
            this.lMinimumLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMinimamLength
            // 
            this.nudMinimamLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudMinimamLength.Location = new System.Drawing.Point(163, 3);
            this.nudMinimamLength.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudMinimamLength.Name = "nudMinimamLength";
            this.nudMinimamLength.Size = new System.Drawing.Size(80, 20);
            this.nudMinimamLength.TabIndex = 9;
            // 
            // lbMustContains
            // 
            this.lbMustContains.AutoSize = true;
            this.lbMustContains.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbMustContains.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbMustContains.Location = new System.Drawing.Point(2, 34);
            this.lbMustContains.Margin = new System.Windows.Forms.Padding(2, 8, 2, 2);
            this.lbMustContains.Name = "lbMustContains";
            this.lbMustContains.Size = new System.Drawing.Size(156, 13);
            this.lbMustContains.TabIndex = 12;
            this.lbMustContains.Text = "Muss enthalten:";
            // 
            // gbCloudLogin
            // 
            this.gbCloudLogin.AutoSize = true;
            this.gbCloudLogin.Controls.Add(this.cbCloudLoginErlauben);
            this.gbCloudLogin.Controls.Add(this.lblCloudLoginHint);
            this.gbCloudLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCloudLogin.Location = new System.Drawing.Point(3, 191);
            this.gbCloudLogin.Name = "gbCloudLogin";
            this.gbCloudLogin.Size = new System.Drawing.Size(920, 100);
            this.gbCloudLogin.TabIndex = 9;
            this.gbCloudLogin.TabStop = false;
            this.gbCloudLogin.Text = "Cloud Login";
            // 
            // cbCloudLoginErlauben
            // 
            this.cbCloudLoginErlauben.AutoSize = true;
            this.cbCloudLoginErlauben.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbCloudLoginErlauben.Location = new System.Drawing.Point(3, 16);
            this.cbCloudLoginErlauben.Name = "cbCloudLoginErlauben";
            this.cbCloudLoginErlauben.Size = new System.Drawing.Size(914, 17);
            this.cbCloudLoginErlauben.TabIndex = 0;
            this.cbCloudLoginErlauben.Text = "Cloud Login erlaubt";
            this.cbCloudLoginErlauben.UseVisualStyleBackColor = true;
            // 
            // lblCloudLoginHint
            // 
            this.lblCloudLoginHint.AutoSize = true;
            this.lblCloudLoginHint.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCloudLoginHint.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblCloudLoginHint.Location = new System.Drawing.Point(3, 33);
            this.lblCloudLoginHint.Name = "lblCloudLoginHint";
            this.lblCloudLoginHint.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.lblCloudLoginHint.Size = new System.Drawing.Size(0, 19);
            this.lblCloudLoginHint.TabIndex = 1;
            this.lblCloudLoginHint.Visible = false;
            // 
            // ToolTipProvider
            // 
            this.ToolTipProvider.AutoPopDelay = 5000;
            this.ToolTipProvider.InitialDelay = 200;
            this.ToolTipProvider.ReshowDelay = 100;
            this.ToolTipProvider.ShowAlways = true;
            // 
            // BenutzerVerwaltungControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DarstellungTableLayout);
            this.Name = "BenutzerVerwaltungControl";
            this.Size = new System.Drawing.Size(926, 658);
            this.DarstellungTableLayout.ResumeLayout(false);
            this.DarstellungTableLayout.PerformLayout();
            this.gbMain.ResumeLayout(false);
            this.gbMain.PerformLayout();
            this.tlpZahlungseinstellungenInnen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDaysToChange)).EndInit();
            this.gbPasswordStrength.ResumeLayout(false);
            this.gbPasswordStrength.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinimamLength)).EndInit();
            this.gbCloudLogin.ResumeLayout(false);
            this.gbCloudLogin.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds ToolTipProvider so that Dispose can release it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel DarstellungTableLayout;
        private System.Windows.Forms.ToolTip ToolTipProvider;
        private System.Windows.Forms.GroupBox gbMain;
        private System.Windows.Forms.TableLayoutPanel tlpZahlungseinstellungenInnen;
        private System.Windows.Forms.CheckBox cbPasswordExpire;
        /// <summary>
        /// Enabled only while cbPasswordExpire is checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudDaysToChange;
        private System.Windows.Forms.GroupBox gbPasswordStrength;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lMinimumLength;
        private System.Windows.Forms.CheckBox cbNeedSpecialChars;
        private System.Windows.Forms.CheckBox cbNeedLowerCase;
        private System.Windows.Forms.CheckBox cbNeedDigit;
        private System.Windows.Forms.CheckBox cbNeedUpperCase;
        private System.Windows.Forms.NumericUpDown nudMinimamLength;
        private System.Windows.Forms.Label lbMustContains;
        private System.Windows.Forms.GroupBox gbCloudLogin;
        private System.Windows.Forms.CheckBox cbCloudLoginErlauben;
        /// <summary>
        /// Hidden at design time. UpdateCloudLoginUiState sets its text and visibility.
        /// </summary>
        private System.Windows.Forms.Label lblCloudLoginHint;
        #endregion
    }
}

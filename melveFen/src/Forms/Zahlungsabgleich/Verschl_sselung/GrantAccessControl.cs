/*
 * A WinForms panel where the user either types the account's own password (Cached mode) or picks
 * an administrator and enters that administrator's password (Database mode). Private properties
 * wrap the child controls, and an ObjectBinder links them to a GrantAccessDataSource, reporting
 * through the error provider. The constructor fills the mode list and then registers the bindings.
 * Assigning DataSource loads the admin list before the binder pushes values. Setting Mode then
 * shows one group box via ShowHidePage, which falls back to Cached when there are no admins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveFen.Forms.Zahlungsabgleich.Resources;
using talteNor.Binding;
using privaNix;
using prireTec.classes.solsaTec;
using CYLATRO.Framework.Core.Tools.Reflection;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    /// <summary>
    /// Panel for choosing how credentials are supplied: the account's own password, or an
    /// administrator plus that administrator's password.
    /// </summary>
    public class GrantAccessControl : cylatroUserControl
    {
        private readonly ObjectBinder<GrantAccessControl, GrantAccessDataSource> _binder;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private GroupBox groupBoxDatabase;
        private TableLayoutPanel tableLayoutPanelDatabase;
        private Label labelAdmin;
        private Label labelAdminPassword;
        private TextBox textBoxAdminPassword;
        private ComboBox comboBoxAdmin;
        private GroupBox groupBoxCached;
        private TableLayoutPanel tableLayoutPanelCached;
        private Label labelModulPassword;
        private TextBox textBoxModulPassword;
        private ErrorProvider errorProvider;
        private ComboBox comboBoxMode;
        private TextBox textBoxHint;

        public GrantAccessControl()
        {
            InitializeComponent();
            // The error provider only exists after InitializeComponent, so the binder is built
            // here rather than as a field initializer.
            _binder = new ObjectBinder<GrantAccessControl, GrantAccessDataSource>(this, errorProvider);
            // The mode list has to be filled before Bindings runs, because the Mode getter casts
            // SelectedItem to EnumValue.
            comboBoxMode.DataSource = EnumReader.GetValues<CredentialMode>();
            Bindings();
        }

        public GrantAccessDataSource DataSource
        {
            get => _binder.DataSource;
            set
            {
                // The admin list is filled before the binder shows the mode and the selected admin,
                // which are looked up in it. A null source only clears the binder; the previous
                // admin list stays in the combo box.
                if (value != null)
                {
                    // DisplayMember is set after DataSource, so the list shows AnzeigeName.
                    comboBoxAdmin.DataSource = value.Admins.ToList();
                    comboBoxAdmin.DisplayMember = nameof(cylatroBenutzer.DisplayValue);
                }
                _binder.DataSource = value;
            }
        }

        private CredentialMode Mode
        {
            // Assumes an entry is selected; the enum's integer Value is cast back to
            // CredentialMode.
            get => (CredentialMode) ((EnumValue) comboBoxMode.SelectedItem).Value;
            set
            {
                // A value missing from the list falls back to the first entry; First throws if the
                // list is empty.
                comboBoxMode.SelectedItem = ((IEnumerable<EnumValue>) comboBoxMode.DataSource).FirstOrDefault(i => i.Value == (int) value)
                                           ?? ((IEnumerable<EnumValue>) comboBoxMode.DataSource).First();
                // Runs after the selection changes, so ShowHidePage reads the new mode.
                ShowHidePage();
            }
        }

        private string ModulPassword
        {
            get => textBoxModulPassword.Text;
            // Only values written through the binder are trimmed; typed text is read back exactly
            // as entered.
            set => textBoxModulPassword.Text = value?.Trim();
        }

        private string AdminPassword
        {
            get => textBoxAdminPassword.Text;
            // Unlike ModulPassword, no trimming is applied. The MaxLength of 15 set in the
            // designer limits typing only, not text assigned here.
            set => textBoxAdminPassword.Text = value;
        }

        private cylatroBenutzer SelectedAdmin
        {
            get => (cylatroBenutzer)comboBoxAdmin.SelectedItem;
            set
            {
                // Without a source there is no admin list to match against, so the combo box keeps
                // its current selection.
                if (DataSource == null)
                {
                    return;
                }
                // Admins are matched by kBenutzer, not by reference, because the bound object may
                // be a different instance. If nothing matches, the selection is cleared.
                comboBoxAdmin.SelectedItem = DataSource.Admins.FirstOrDefault(item => item.kBenutzer == value.kBenutzer);
            }
        }

        private void Bindings()
        {
            // Each call pairs a data-source property with the private property of the same name
            // here and with the control that shows it.
            _binder.Bind(d => d.AdminPassword, c => c.AdminPassword, textBoxAdminPassword);
            _binder.Bind(d => d.ModulPassword, c => c.ModulPassword, textBoxModulPassword);
            _binder.Bind(d => d.Mode, c => c.Mode, comboBoxMode);
            _binder.Bind(d => d.SelectedAdmin, c => c.SelectedAdmin, comboBoxAdmin);
        }

        public IList<cylatroBenutzer> Admins
        {
            // The DataSource setter stores a List built by ToList, so this cast succeeds for lists
            // loaded that way. Assigning here bypasses the binder and the selected admin.
            get => (IList<cylatroBenutzer>)comboBoxAdmin.DataSource;
            set => comboBoxAdmin.DataSource = value;
        }

        /// <summary>
        /// Only one group box is visible at a time. Database mode is refused while the admin list
        /// is empty, and the user is told why.
        /// </summary>
        private void ShowHidePage()
        {
            if (Mode == CredentialMode.Database)
            {
                if (!Admins.Any())
                {
                    cylatroMessageBox.Show(
                        ZahlungResources
                            .GrantAccessControl_ChangeMode_Für_dieses_Konto_wurde_noch_kein_Passwort_vom_Administrator_hinterlegt_,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    // Setting Mode calls ShowHidePage again; the Cached branch ends that second
                    // call, so this cannot loop.
                    Mode = CredentialMode.Cached;
                    return;
                }
                // The database box starts hidden in the designer, so it only appears once a
                // non-empty admin list allows Database mode.
                groupBoxDatabase.Visible = true;
                groupBoxCached.Visible = false;
            }
            else
            {
                groupBoxDatabase.Visible = false;
                groupBoxCached.Visible = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components owns the error provider, so disposing it also releases the provider.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the mode combo sits in row 0 of the main table, the password box in row
        /// 1 and the administrator box in row 2. Each spans both columns, so the visible box fills
        /// the width. The admin password allows at most 15 typed characters, and the module
        /// password has no length limit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanelMain = new TableLayoutPanel();
            groupBoxDatabase = new GroupBox();
            tableLayoutPanelDatabase = new TableLayoutPanel();
            labelAdmin = new Label();
            labelAdminPassword = new Label();
            textBoxAdminPassword = new TextBox();
            comboBoxAdmin = new ComboBox();
            groupBoxCached = new GroupBox();
            tableLayoutPanelCached = new TableLayoutPanel();
            labelModulPassword = new Label();
            textBoxModulPassword = new TextBox();
            textBoxHint = new TextBox();
            comboBoxMode = new ComboBox();
            errorProvider = new ErrorProvider(components);
            tableLayoutPanelMain.SuspendLayout();
            groupBoxDatabase.SuspendLayout();
            tableLayoutPanelDatabase.SuspendLayout();
            groupBoxCached.SuspendLayout();
            tableLayoutPanelCached.SuspendLayout();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            tableLayoutPanelMain.AutoSize = true;
            tableLayoutPanelMain.ColumnCount = 2;
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Controls.Add(groupBoxDatabase, 0, 2);
            tableLayoutPanelMain.Controls.Add(groupBoxCached, 0, 1);
            tableLayoutPanelMain.Controls.Add(comboBoxMode, 0, 0);
            tableLayoutPanelMain.Dock = DockStyle.Fill;
            tableLayoutPanelMain.Location = new Point(0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            tableLayoutPanelMain.RowCount = 5;
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle());
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.Size = new Size(414, 231);
            tableLayoutPanelMain.TabIndex = 3;
            // 
            // groupBoxDatabase
            // 
            groupBoxDatabase.AutoSize = true;
            tableLayoutPanelMain.SetColumnSpan(groupBoxDatabase, 2);
            groupBoxDatabase.Controls.Add(tableLayoutPanelDatabase);
            groupBoxDatabase.Dock = DockStyle.Fill;
            groupBoxDatabase.Location = new Point(3, 141);
            groupBoxDatabase.Name = "groupBoxDatabase";
            groupBoxDatabase.Size = new Size(408, 72);
            groupBoxDatabase.TabIndex = 5;
            groupBoxDatabase.TabStop = false;
            groupBoxDatabase.Text = "Administrator";
            groupBoxDatabase.Visible = false;
            // 
            // tableLayoutPanelDatabase
            // 
            tableLayoutPanelDatabase.AutoSize = true;
            tableLayoutPanelDatabase.ColumnCount = 2;
            tableLayoutPanelDatabase.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelDatabase.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelDatabase.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanelDatabase.Controls.Add(labelAdmin, 0, 0);
            tableLayoutPanelDatabase.Controls.Add(labelAdminPassword, 0, 1);
            tableLayoutPanelDatabase.Controls.Add(textBoxAdminPassword, 1, 1);
            tableLayoutPanelDatabase.Controls.Add(comboBoxAdmin, 1, 0);
            tableLayoutPanelDatabase.Dock = DockStyle.Fill;
            tableLayoutPanelDatabase.Location = new Point(3, 16);
            tableLayoutPanelDatabase.Name = "tableLayoutPanelDatabase";
            tableLayoutPanelDatabase.RowCount = 2;
            tableLayoutPanelDatabase.RowStyles.Add(new RowStyle());
            tableLayoutPanelDatabase.RowStyles.Add(new RowStyle());
            tableLayoutPanelDatabase.Size = new Size(402, 53);
            tableLayoutPanelDatabase.TabIndex = 0;
            // 
            // labelAdmin
            // 
            labelAdmin.AutoSize = true;
            labelAdmin.Dock = DockStyle.Fill;
            labelAdmin.Location = new Point(3, 0);
            labelAdmin.Name = "labelAdmin";
            labelAdmin.Size = new Size(94, 27);
            labelAdmin.TabIndex = 0;
            labelAdmin.Text = "Administrator:";
            labelAdmin.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelAdminPassword
            // 
            labelAdminPassword.AutoSize = true;
            labelAdminPassword.Dock = DockStyle.Fill;
            labelAdminPassword.Location = new Point(3, 27);
            labelAdminPassword.Name = "labelAdminPassword";
            labelAdminPassword.Size = new Size(94, 26);
            labelAdminPassword.TabIndex = 1;
            labelAdminPassword.Text = "Passwort:";
            labelAdminPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxAdminPassword
            // 
            textBoxAdminPassword.Dock = DockStyle.Fill;
            textBoxAdminPassword.Location = new Point(103, 30);
            textBoxAdminPassword.MaxLength = 15;
            textBoxAdminPassword.Name = "textBoxAdminPassword";
            textBoxAdminPassword.PasswordChar = '*';
            textBoxAdminPassword.Size = new Size(296, 20);
            textBoxAdminPassword.TabIndex = 2;
            textBoxAdminPassword.UseSystemPasswordChar = true;
            // 
            // comboBoxAdmin
            // 
            comboBoxAdmin.Dock = DockStyle.Fill;
            comboBoxAdmin.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxAdmin.FormattingEnabled = true;
            comboBoxAdmin.Location = new Point(103, 3);
            comboBoxAdmin.Name = "comboBoxAdmin";
            comboBoxAdmin.Size = new Size(296, 21);
            comboBoxAdmin.TabIndex = 3;
            // 
            // groupBoxCached
            // 
            groupBoxCached.AutoSize = true;
            groupBoxCached.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanelMain.SetColumnSpan(groupBoxCached, 2);
            groupBoxCached.Controls.Add(tableLayoutPanelCached);
            groupBoxCached.Dock = DockStyle.Fill;
            groupBoxCached.Location = new Point(3, 30);
            groupBoxCached.Name = "groupBoxCached";
            groupBoxCached.Size = new Size(408, 105);
            groupBoxCached.TabIndex = 6;
            groupBoxCached.TabStop = false;
            groupBoxCached.Text = "Passwort";
            // 
            // tableLayoutPanelCached
            // 
            tableLayoutPanelCached.AutoSize = true;
            tableLayoutPanelCached.ColumnCount = 2;
            tableLayoutPanelCached.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanelCached.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelCached.Controls.Add(labelModulPassword, 0, 0);
            tableLayoutPanelCached.Controls.Add(textBoxModulPassword, 1, 0);
            tableLayoutPanelCached.Controls.Add(textBoxHint, 0, 2);
            tableLayoutPanelCached.Dock = DockStyle.Fill;
            tableLayoutPanelCached.Location = new Point(3, 16);
            tableLayoutPanelCached.Name = "tableLayoutPanelCached";
            tableLayoutPanelCached.RowCount = 3;
            tableLayoutPanelCached.RowStyles.Add(new RowStyle());
            tableLayoutPanelCached.RowStyles.Add(new RowStyle());
            tableLayoutPanelCached.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            tableLayoutPanelCached.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanelCached.Size = new Size(402, 86);
            tableLayoutPanelCached.TabIndex = 0;
            // 
            // labelModulPassword
            // 
            labelModulPassword.AutoSize = true;
            labelModulPassword.Dock = DockStyle.Fill;
            labelModulPassword.Location = new Point(3, 0);
            labelModulPassword.Name = "labelModulPassword";
            labelModulPassword.Size = new Size(53, 26);
            labelModulPassword.TabIndex = 5;
            labelModulPassword.Text = "Passwort:";
            labelModulPassword.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBoxModulPassword
            // 
            textBoxModulPassword.Dock = DockStyle.Fill;
            textBoxModulPassword.Location = new Point(62, 3);
            textBoxModulPassword.MaxLength = 0;
            textBoxModulPassword.Name = "textBoxModulPassword";
            textBoxModulPassword.PasswordChar = '*';
            textBoxModulPassword.Size = new Size(337, 20);
            textBoxModulPassword.TabIndex = 6;
            textBoxModulPassword.UseSystemPasswordChar = true;
            // 
            // textBoxHint
            // 
            textBoxHint.BorderStyle = BorderStyle.None;
            tableLayoutPanelCached.SetColumnSpan(textBoxHint, 2);
            textBoxHint.Dock = DockStyle.Fill;
            textBoxHint.Location = new Point(3, 29);
            textBoxHint.Multiline = true;
            textBoxHint.Name = "textBoxHint";
            textBoxHint.ReadOnly = true;
            textBoxHint.Size = new Size(396, 54);
            textBoxHint.TabIndex = 7;
            textBoxHint.Text = "Hinweis";
            // 
            // comboBoxMode
            // 
            tableLayoutPanelMain.SetColumnSpan(comboBoxMode, 2);
            comboBoxMode.Dock = DockStyle.Fill;
            comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxMode.FormattingEnabled = true;
            comboBoxMode.Location = new Point(3, 3);
            comboBoxMode.Name = "comboBoxMode";
            comboBoxMode.Size = new Size(408, 21);
            comboBoxMode.TabIndex = 7;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // GrantAccessControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(tableLayoutPanelMain);
            Name = "GrantAccessControl";
            Size = new Size(414, 231);
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelMain.PerformLayout();
            groupBoxDatabase.ResumeLayout(false);
            groupBoxDatabase.PerformLayout();
            tableLayoutPanelDatabase.ResumeLayout(false);
            tableLayoutPanelDatabase.PerformLayout();
            groupBoxCached.ResumeLayout(false);
            groupBoxCached.PerformLayout();
            tableLayoutPanelCached.ResumeLayout(false);
            tableLayoutPanelCached.PerformLayout();
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

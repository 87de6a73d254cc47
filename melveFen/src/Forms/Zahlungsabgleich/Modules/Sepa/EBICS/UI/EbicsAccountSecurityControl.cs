/*
 * A WinForms control for the security settings of an EBICS account. It has a vault checkbox with a
 * masked PIN field, a checkbox for keeping the key file in the database, and two buttons that
 * raise PIN-change events. The owner sets and reads the state through properties. The checkbox
 * setters raise the shared _locked flag so that the CheckedChanged handlers skip their dialogs.
 * Direct changes to a checkbox reach the dialogs, which come from the IMessageWindowService
 * resolved through the dependency resolver. When a dialog is declined, the handler reverts the box
 * through the same locking setter.
 */
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dialog = CYLATRO.Wawi.Contracts.Windows.Dialog;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.UI
{
    /// <summary>
    /// Keeps the control out of the designer toolbox; it is placed in code instead.
    /// </summary>
    [ToolboxItem(false)]
    public class EbicsAccountSecurityControl : UserControl, ILocalizable
    {
        /// <summary>
        /// One plain flag shared by both checkboxes and cleared in each setter's finally. It is not
        /// a count, so a setter running inside another setter would clear it early; the shown code
        /// never nests them.
        /// </summary>
        private bool _locked;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblTresor;
        private CheckBox cbPINInTresor;
        private Label lblPIN;
        private TextBox tbPIN;
        private CheckBox cbKeyFileInDatabase;
        private Label lblChangePIN;
        private Button btnChangeOnlinePIN;
        private Button btnChangeMediaPIN;
        private Label lblSecureVaultAdmin;

        public EbicsAccountSecurityControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes to a label that
            // InitializeComponent creates.
            InitializeLocalizations();

            // The key-file choice stays disabled until the owner turns it on, so no storage dialog
            // can appear before an account is loaded.
            KeyFileInDatabaseEnabled = false;
            // The checkbox starts unchecked, so the PIN label and field start disabled.
            RefreshTresorEnabledState();
        }

        #region EVENTS

        /// <summary>
        /// Raised with EventArgs.Empty by the two buttons; this control does not change any PIN
        /// itself, so a subscriber has to do the actual work.
        /// </summary>
        public event EventHandler<EventArgs> ChangeOnlinePIN;
        public event EventHandler<EventArgs> ChangeMediaPIN;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// These properties are hidden from designer serialization. They forward to child controls,
        /// so the owner sets them at runtime and the designer does not write them into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool MediaPINEnabled
        {
            // Only the media PIN button can be toggled from outside; the online PIN button stays
            // enabled as the designer left it.
            get => btnChangeMediaPIN.Enabled;
            set => btnChangeMediaPIN.Enabled = value;
        }

        /// <summary>
        /// Write-only; it replaces the placeholder text that InitializeComponent puts on the PIN
        /// label.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SecretName
        {
            // The caller passes the bare name; the colon is appended here, so a value that already
            // ends in one shows two.
            set => lblPIN.Text = value + ":";
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SecureVaultAdminTextVisible
        {
            // The label starts hidden, as set in InitializeComponent; its text comes from
            // resources in InitializeLocalizations.
            get => lblSecureVaultAdmin.Visible;
            set => lblSecureVaultAdmin.Visible = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasCredentials
        {
            // Reads back only the checkbox's Enabled state, not whether any credentials are
            // stored.
            get => cbPINInTresor.Enabled;
            // Enables or disables the vault checkbox and its label; the PIN field and its label
            // only while the vault box is also checked. Getting returns only the checkbox state.
            set
            {
                cbPINInTresor.Enabled = value;
                // Example: HasCredentials = true while the box is unchecked leaves tbPIN disabled;
                // a later check enables it through RefreshTresorEnabledState.
                tbPIN.Enabled = value && cbPINInTresor.Checked;
                lblPIN.Enabled = value && cbPINInTresor.Checked;
                lblTresor.Enabled = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool SaveCredentials
        {
            get => cbPINInTresor.Checked;
            set
            {
                // Locks out the confirmation dialog so that code can load or restore the stored
                // choice silently. The finally block clears the lock even if a CheckedChanged
                // handler throws; otherwise every later user click would skip its dialog.
                _locked = true;
                try
                {
                    // WinForms raises CheckedChanged only when the value actually changes, so
                    // setting the current value runs neither the handler nor the enabled-state
                    // refresh.
                    cbPINInTresor.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Credentials
        {
            // Reads and writes the raw PIN text whether or not the field is enabled; a disabled
            // field still returns its last text.
            get => tbPIN.Text;
            set => tbPIN.Text = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool KeyFileInDatabaseEnabled
        {
            // Only the Enabled state changes here. KeyFileInDatabase can still set the check while
            // the box is disabled, because its setter does not test Enabled.
            get => cbKeyFileInDatabase.Enabled;
            set => cbKeyFileInDatabase.Enabled = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool KeyFileInDatabase
        {
            get => cbKeyFileInDatabase.Checked;
            set
            {
                try
                {
                    // Same lock as in SaveCredentials; the order inside try makes no difference
                    // because finally always resets it.
                    _locked = true;
                    cbKeyFileInDatabase.Checked = value;
                }
                finally
                {
                    _locked = false;
                }
            }
        }

        #endregion

        #region EVENT HANDLER

        /// <summary>
        /// Wired to cbPINInTresor.CheckedChanged in InitializeComponent. SaveCredentials here reads
        /// the new checked state after the click.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only user clicks reach the dialogs. Changes made through SaveCredentials run with
            // _locked set and fall through to the state refresh alone.
            if (!_locked)
            {
                if (SaveCredentials)
                {
                    var message = "Die Zugangsdaten werden verschlüsselt im Tresor hinterlegt. \r\n\r\n" +
                                  "Damit andere Wawi-Benutzer (z.B. der Worker) den Zahlungsabgleich nutzen können, müssen Sie in den Benutzereinstellungen\r\ndie Berechtigungen für jeden Benutzer explizit freischalten.\r\n";
                    // This dialog only informs; storing in the vault cannot be declined here.
                    this.GetDependencyResolver().GetInstance<IMessageWindowService>()
                        .ShowMessage(message, "Zugangsdaten im Tresor hinterlegen", MessageBoxButton.OK,
                            MessageBoxIcon.Info);
                }
                else
                {
                    var message = "Die Zugangsdaten werden aus dem Tresor entfernt. \r\n\r\n" +
                                  "Wenn die Zugangsdaten nicht im Tresor hinterlegt sind, ist kein automatischer Zahlungsabgleich möglich.\r\n\r\nMöchten Sie die Zugangsdaten wirklich aus dem Tresor entfernen?\r\n";

                    // Any result other than Yes counts as declining, including closing the dialog
                    // if the service returns something else for that.
                    if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(message,
                            "Zugangsdaten aus dem Tresor entfernen", MessageBoxButton.YesNo,
                            MessageBoxIcon.Question) !=
                        Dialog.DialogResult.Yes)
                    {
                        // Declining the removal re-checks the box. The SaveCredentials setter
                        // raises _locked, so this nested CheckedChanged skips the dialog and only
                        // refreshes the enabled state; assigning cbPINInTresor.Checked directly
                        // would show the question again.
                        SaveCredentials = true;
                    }
                }
            }

            // Runs for locked and unlocked changes alike, so the PIN label and box always follow
            // the final checked state, including after a declined removal has re-checked it.
            RefreshTresorEnabledState();
        }

        private void RefreshTresorEnabledState()
        {
            // The PIN field is editable only while the credentials are kept in the vault. This
            // overrides the Enabled values that HasCredentials assigns to the same two controls,
            // so whichever of the two runs last decides.
            lblPIN.Enabled = tbPIN.Enabled = cbPINInTresor.Checked;
        }

        /// <summary>
        /// Unlike the vault handler, this one refreshes no other control, because the key-file box
        /// controls the state of nothing else.
        /// </summary>
        private void cbKeyFileInDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (_locked)
                return;

            if (KeyFileInDatabase)
            {
                // Trace: the user checks the box, so Checked becomes true and this question
                // appears. On No, KeyFileInDatabase = false raises _locked, and the nested
                // CheckedChanged returns at the first test, which leaves the box unchecked.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Schlüsseldatei in der Datenbank hinterlegen:\r\n\r\n" +
                        "Vorteil: Die Schlüsseldatei wird nicht mehr benötigt und jeder Nutzer kann den Zahlungsabgleich nutzen. \r\n" +
                        "Die Schlüsseldatei muss nicht zentral auf einem Netzlaufwerk liegen und ein automatisierter Abruf der Umsätze über den Worker ist möglich.\r\n\r\n" +
                        "Nachteil: Die Schlüsseldatei können Sie nur noch für den Zahlungsabgleich verwenden. Sie wird für andere Banking-Software ungültig.\r\n\r\n" +
                        "Möchten Sie die Schlüsseldatei in die Datenbank speichern?",
                        "Schlüsseldatei in Datenbank hinterlegen", MessageBoxButton.YesNo,
                        MessageBoxIcon.Question) != Dialog.DialogResult.Yes)
                {
                    // Declining storage unchecks the box through the locking setter, so the
                    // removal dialog in the else branch is not shown for this revert. The return
                    // skips nothing today, but keeps later steps off the rejected state.
                    KeyFileInDatabase = false;
                    return;
                }
            }
            else
            {
                // Reached when the user unchecks a checked box; a confirmed removal leaves it
                // unchecked and returns nothing to the caller, so the owner must read
                // KeyFileInDatabase itself.
                if (this.GetDependencyResolver().GetInstance<IMessageWindowService>().ShowMessage(
                        "Schlüsseldatei aus der Datenbank entfernen:\r\n\r\n" +
                        "Die Schlüsseldatei wird aus der Datenbank entfernt, kann aber nicht heruntergeladen werden. " +
                        "Ist keine Schlüsseldatei in der Datenbank hinterlegt, ist auch kein automatisierter Abruf der Umsätze über den Worker möglich.\r\n\r\n" +
                        "Möchten Sie die Schlüsseldatei aus der Datenbank entfernen?",
                        "Schlüsseldatei aus der Datenbank entfernen", MessageBoxButton.YesNo,
                        MessageBoxIcon.Question) != Dialog.DialogResult.Yes)
                {
                    // Declining removal restores the check without a second dialog, because the
                    // setter raises _locked around the assignment.
                    KeyFileInDatabase = true;
                }
            }
        }

        private void OnChangeOnlinePIN()
        {
            // The null-conditional call means a click with no subscriber does nothing.
            ChangeOnlinePIN?.Invoke(this, EventArgs.Empty);
        }

        private void OnChangeMediaPIN()
        {
            ChangeMediaPIN?.Invoke(this, EventArgs.Empty);
        }

        private void btnChangeOnlinePIN_Click(object sender, EventArgs e)
        {
            OnChangeOnlinePIN();
        }

        private void btnChangeMediaPIN_Click(object sender, EventArgs e)
        {
            OnChangeMediaPIN();
        }

        #endregion EVENT HANDLER

        #region METHODS

        /// <summary>
        /// Part of ILocalizable. Only the vault-access label takes resource text; the other labels
        /// keep the German text written in InitializeComponent.
        /// </summary>
        public void InitializeLocalizations()
        {
            lblSecureVaultAdmin.Text = ZahlungResources.ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess;
        }

        #endregion

        #region DESIGNER

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // components is never assigned, so this branch is not reached; the child controls
                // are released through the base Dispose.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-column table: 145 px for labels, a 20 px gap and a fill column for
        /// inputs. Rows run from top to bottom as follows: the vault-access warning, the vault
        /// heading, the vault checkbox, the PIN label and field, the key-file checkbox, the change
        /// heading and the two buttons. The ninth row takes the remaining height. Headings span all
        /// three columns. The CheckedChanged and Click handlers are subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblChangePIN = new Label();
            this.lblTresor = new Label();
            this.cbPINInTresor = new CheckBox();
            this.lblPIN = new Label();
            this.tbPIN = new TextBox();
            this.cbKeyFileInDatabase = new CheckBox();
            this.btnChangeOnlinePIN = new Button();
            this.btnChangeMediaPIN = new Button();
            this.lblSecureVaultAdmin = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.BackColor = Color.White;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 145F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblSecureVaultAdmin, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChangePIN, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblTresor, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbPINInTresor, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPIN, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbPIN, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbKeyFileInDatabase, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnChangeOnlinePIN, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnChangeMediaPIN, 2, 7);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(20, 0, 0, 0);
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(429, 406);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblChangePIN
            // 
            this.lblChangePIN.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblChangePIN, 3);
            this.lblChangePIN.Dock = DockStyle.Fill;
            this.lblChangePIN.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblChangePIN.Location = new Point(23, 127);
            this.lblChangePIN.Margin = new Padding(3, 6, 0, 6);
            this.lblChangePIN.Name = "lblChangePIN";
            this.lblChangePIN.Size = new Size(406, 17);
            this.lblChangePIN.TabIndex = 8;
            this.lblChangePIN.Text = "Zugangsdaten ändern";
            // 
            // lblTresor
            // 
            this.lblTresor.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblTresor, 3);
            this.lblTresor.Dock = DockStyle.Fill;
            this.lblTresor.Font = new Font("Segoe UI", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTresor.Location = new Point(23, 21);
            this.lblTresor.Margin = new Padding(3, 6, 0, 6);
            this.lblTresor.Name = "lblTresor";
            this.lblTresor.Size = new Size(406, 17);
            this.lblTresor.TabIndex = 2;
            this.lblTresor.Text = "Zugangsdaten verschlüsselt im Tresor hinterlegen";
            // 
            // cbPINInTresor
            // 
            this.cbPINInTresor.AutoSize = true;
            this.cbPINInTresor.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cbPINInTresor.Location = new Point(188, 47);
            this.cbPINInTresor.Name = "cbPINInTresor";
            this.cbPINInTresor.Size = new Size(216, 19);
            this.cbPINInTresor.TabIndex = 3;
            this.cbPINInTresor.Text = "Zugangsdaten im Tresor hinterlegen";
            this.cbPINInTresor.UseVisualStyleBackColor = true;
            this.cbPINInTresor.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // lblPIN
            // 
            this.lblPIN.AutoSize = true;
            this.lblPIN.Dock = DockStyle.Fill;
            this.lblPIN.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPIN.Location = new Point(23, 69);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new Size(139, 29);
            this.lblPIN.TabIndex = 4;
            this.lblPIN.Text = "PIN: *Dummytext*";
            this.lblPIN.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbPIN
            // 
            this.tbPIN.Dock = DockStyle.Fill;
            this.tbPIN.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tbPIN.Location = new Point(188, 72);
            this.tbPIN.Name = "tbPIN";
            this.tbPIN.PasswordChar = '*';
            this.tbPIN.Size = new Size(238, 23);
            this.tbPIN.TabIndex = 5;
            // 
            // cbKeyFileInDatabase
            // 
            this.cbKeyFileInDatabase.AutoSize = true;
            this.cbKeyFileInDatabase.Dock = DockStyle.Fill;
            this.cbKeyFileInDatabase.Location = new Point(188, 101);
            this.cbKeyFileInDatabase.Name = "cbKeyFileInDatabase";
            this.cbKeyFileInDatabase.Size = new Size(238, 17);
            this.cbKeyFileInDatabase.TabIndex = 7;
            this.cbKeyFileInDatabase.Text = "Schlüsseldatei in Datenbank hinterlegen";
            this.cbKeyFileInDatabase.UseVisualStyleBackColor = true;
            this.cbKeyFileInDatabase.CheckedChanged += new EventHandler(this.cbKeyFileInDatabase_CheckedChanged);
            // 
            // btnChangeOnlinePIN
            // 
            this.btnChangeOnlinePIN.AutoSize = true;
            this.btnChangeOnlinePIN.Dock = DockStyle.Left;
            this.btnChangeOnlinePIN.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeOnlinePIN.Location = new Point(188, 153);
            this.btnChangeOnlinePIN.Name = "btnChangeOnlinePIN";
            this.btnChangeOnlinePIN.Size = new Size(116, 25);
            this.btnChangeOnlinePIN.TabIndex = 9;
            this.btnChangeOnlinePIN.Text = "Online-PIN ändern";
            this.btnChangeOnlinePIN.UseVisualStyleBackColor = true;
            this.btnChangeOnlinePIN.Click += new EventHandler(this.btnChangeOnlinePIN_Click);
            // 
            // btnChangeMediaPIN
            // 
            this.btnChangeMediaPIN.AutoSize = true;
            this.btnChangeMediaPIN.Dock = DockStyle.Left;
            this.btnChangeMediaPIN.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnChangeMediaPIN.Location = new Point(188, 184);
            this.btnChangeMediaPIN.Name = "btnChangeMediaPIN";
            this.btnChangeMediaPIN.Size = new Size(121, 25);
            this.btnChangeMediaPIN.TabIndex = 10;
            this.btnChangeMediaPIN.Text = "Medien-PIN ändern";
            this.btnChangeMediaPIN.UseVisualStyleBackColor = true;
            this.btnChangeMediaPIN.Click += new EventHandler(this.btnChangeMediaPIN_Click);
            // 
            // lblSecureVaultAdmin
            // 
            this.lblSecureVaultAdmin.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSecureVaultAdmin, 3);
            this.lblSecureVaultAdmin.Dock = DockStyle.Fill;
            this.lblSecureVaultAdmin.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSecureVaultAdmin.Location = new Point(23, 0);
            this.lblSecureVaultAdmin.Name = "lblSecureVaultAdmin";
            this.lblSecureVaultAdmin.Size = new Size(403, 15);
            this.lblSecureVaultAdmin.TabIndex = 11;
            this.lblSecureVaultAdmin.Text = "Sie besitzen keinen Zugriff auf die Tresor-Daten.";
            this.lblSecureVaultAdmin.TextAlign = ContentAlignment.MiddleCenter;
            this.lblSecureVaultAdmin.Visible = false;
            // 
            // EbicsAccountSecurityControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "EbicsAccountSecurityControl";
            this.Size = new Size(429, 406);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

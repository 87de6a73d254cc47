/*
 * Implements a settings panel for bank access credentials. It has a checkbox for storing the
 * credentials encrypted in the vault, a masked PIN field, a checkbox for storing the key file in
 * the database, and two buttons that raise events so the host can change the online or media PIN.
 * The host sets up the panel through properties. The properties that set a checkbox from code
 * raise _locked, so the CheckedChanged handlers skip their confirmation dialogs. When the user
 * toggles a box, the handlers ask through IMessageWindowService and put the box back on any answer
 * other than Yes. RefreshTresorEnabledState keeps the PIN label and field enabled only while the
 * vault box is both checked and enabled.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.FinTS.UI;

using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using melveFen.Forms.Zahlungsabgleich.Resources;

using System;
using System.Windows.Forms;

using DialogResult = CYLATRO.Wawi.Contracts.Windows.Dialog.DialogResult;
using MessageBoxIcon = CYLATRO.Wawi.Contracts.Windows.MessageBox.MessageBoxIcon;

[System.ComponentModel.ToolboxItem(false)]
public class FinTsAccountSecurityControl : UserControl, ILocalizable
{
    /// <summary>
    /// True only while a property setter changes a checkbox from code. The vault handler then skips
    /// its dialogs but still refreshes the PIN field, while the key-file handler returns at once.
    /// </summary>
    private bool _locked;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label lblTresor;
    private System.Windows.Forms.CheckBox cbPINInTresor;
    private System.Windows.Forms.Label lblPIN;
    private System.Windows.Forms.TextBox tbPIN;
    private System.Windows.Forms.CheckBox cbKeyFileInDatabase;
    private System.Windows.Forms.Label lblChangePIN;
    private System.Windows.Forms.Button btnChangeOnlinePIN;
    private System.Windows.Forms.Button btnChangeMediaPIN;
    private System.Windows.Forms.Label lblSecureVaultAdmin;

    public FinTsAccountSecurityControl()
    {
        // This must run first, because localization, the properties and the refresh all touch
        // controls that are created here.
        InitializeComponent();
      InitializeLocalizations();
      // The key-file option starts disabled, and the host has to enable it. The refresh then
      // disables the PIN field because the vault box starts unchecked.
      KeyFileInDatabaseEnabled = false;
      RefreshTresorEnabledState();
    }

    /// <summary>
    /// Raised when the online-PIN button is clicked. The control does no PIN change itself, and a
    /// click does nothing if no handler is attached.
    /// </summary>
    public event EventHandler<EventArgs> ChangeOnlinePIN;
    /// <summary>
    /// Raised by the media-PIN button through OnChangeMediaPIN, with the same rules as
    /// ChangeOnlinePIN. The host can disable that button through MediaPINEnabled.
    /// </summary>
    public event EventHandler<EventArgs> ChangeMediaPIN;

    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool MediaPINEnabled
    {
        // The media-PIN button can be disabled by the host.
        get => btnChangeMediaPIN.Enabled;
        set => btnChangeMediaPIN.Enabled = value;
    }

    /// <summary>
    /// The property is write-only, so the label text cannot be read back through it. A null value
    /// shows just ":", because interpolation renders null as empty.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public string SecretName
    {
        // Adds a trailing colon, so the value "PIN" shows as "PIN:".
        set => lblPIN.Text = $@"{value}:";
    }

    /// <summary>
    /// Shows or hides the bold notice whose text InitializeLocalizations loads from the resources.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool SecureVaultAdminTextVisible
    {
        get => lblSecureVaultAdmin.Visible;
        set => lblSecureVaultAdmin.Visible = value;
    }

    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool HasCredentials
    {
        // The vault checkbox's Enabled state doubles as the stored flag. Nothing else keeps a
        // separate field.
        get => cbPINInTresor.Enabled;
        set
        {
            // The setter does not call RefreshTresorEnabledState. tbPIN and lblPIN are
            // enabled only when the vault box is also checked.
            cbPINInTresor.Enabled = value;
            tbPIN.Enabled = value && cbPINInTresor.Checked;
            lblPIN.Enabled = value && cbPINInTresor.Checked;
            lblTresor.Enabled = value;
        }
    }

    /// <summary>
    /// CheckBox raises CheckedChanged only when the value actually changes. Setting the current
    /// value therefore neither shows a dialog nor runs RefreshTresorEnabledState.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool SaveCredentials
    {
        get => cbPINInTresor.Checked;
        set
        {
            // Suppresses the confirmation dialogs in checkBox1_CheckedChanged while the value is
            // set from code. The finally block clears the flag even if a handler throws.
            _locked = true;
            try
            {
                cbPINInTresor.Checked = value;
            }
            finally
            {
                _locked = false;
            }
        }
    }

    /// <summary>
    /// Returns the typed text unmasked. PasswordChar hides it only on screen, and the value is an
    /// empty string when nothing was entered.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public string Credentials
    {
        get => tbPIN.Text;
        set => tbPIN.Text = value;
    }

    /// <summary>
    /// Controls only whether the user can click the box. KeyFileInDatabase can still change its
    /// checked state from code while it is disabled.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool KeyFileInDatabaseEnabled
    {
        get => cbKeyFileInDatabase.Enabled;
        set => cbKeyFileInDatabase.Enabled = value;
    }

    [System.ComponentModel.DesignerSerializationVisibility(
        System.ComponentModel.DesignerSerializationVisibility.Hidden)]
    public bool KeyFileInDatabase
    {
        get => cbKeyFileInDatabase.Checked;
        set
        {
            try
            {
                // The flag is set inside the try here and before it in SaveCredentials. Both
                // orders leave _locked false when they finish.
                _locked = true;
                cbKeyFileInDatabase.Checked = value;
            }
            finally
            {
                _locked = false;
            }
        }
    }

    /// <summary>
    /// Handles toggles of the vault checkbox. A user check only shows a notice. A user uncheck asks
    /// for confirmation, and any answer other than Yes re-checks the box. Changes made through
    /// SaveCredentials are skipped because _locked is set, so loading settings raises no dialog.
    /// </summary>
    private void checkBox1_CheckedChanged(object sender, EventArgs e)
    {
        if (!_locked)
        {
            // The check has already happened when this runs, so true means the box was just
            // checked.
            if (SaveCredentials)
            {
                this.GetDependencyResolver()
                    .GetInstance<IMessageWindowService>()
                    .ShowMessage(@"Die Zugangsdaten werden verschlüsselt im Tresor hinterlegt. 

Damit andere CYLATRO-Wawi-Benutzer (z.B. der Worker) den Zahlungsabgleich nutzen können, müssen Sie in den Benutzereinstellungen
die Berechtigungen für jeden Benutzer explizit freischalten.
", @"Zugangsdaten im Tresor hinterlegen",
                      MessageBoxButton.OK, MessageBoxIcon.Information);
            }
            else
            {
              // Only Yes leaves the box unchecked. No, or closing the dialog, counts as a refusal.
              if (this.GetDependencyResolver()
                  .GetInstance<IMessageWindowService>()
                  .ShowMessage(@"Die Zugangsdaten werden aus dem Tresor entfernt. 

Wenn die Zugangsdaten nicht im Tresor hinterlegt sind, ist kein automatischer Zahlungsabgleich möglich.

Möchten Sie die Zugangsdaten wirklich aus dem Tresor entfernen?
", @"Zugangsdaten aus dem Tresor entfernen",
                      MessageBoxButton.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    // Setting the property sets _locked, so the re-check raises CheckedChanged
                    // again without a second prompt. That nested call refreshes the enabled state
                    // before this outer call does.
                    SaveCredentials = true;
                }
            }
        }

        // This runs even when _locked is set, so the PIN field follows the checkbox on
        // programmatic changes as well.
        RefreshTresorEnabledState();
    }

    /// <summary>
    /// Called from the constructor and from the vault handler. The HasCredentials setter repeats
    /// the same rule inline instead of calling this. For example, a checked box with HasCredentials
    /// false leaves the field disabled.
    /// </summary>
    private void RefreshTresorEnabledState()
    {
        // The PIN field is editable only when credentials exist and storage in the vault is
        // chosen. HasCredentials reads cbPINInTresor.Enabled, so disabling the checkbox also locks
        // the field.
        lblPIN.Enabled = tbPIN.Enabled = cbPINInTresor.Checked && HasCredentials;
    }

    /// <summary>
    /// Same pattern as the vault checkbox, but both directions need a Yes. A refusal puts the box
    /// back through KeyFileInDatabase, which sets _locked, so no second dialog appears.
    /// </summary>
    private void cbKeyFileInDatabase_CheckedChanged(object sender, EventArgs e)
    {
        // Unlike the vault handler, nothing below runs for programmatic changes.
        if (_locked)
        {
            return;
        }

        // Reads the new state, so true means the user has just checked the box.
        if (KeyFileInDatabase)
        {
            if ((this.GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMessage(
                    @"Schlüsseldatei in der Datenbank hinterlegen:

Vorteil: Die Schlüsseldatei wird nicht mehr benötigt und jeder Nutzer kann den Zahlungsabgleich nutzen. 
Die Schlüsseldatei muss nicht zentral auf einem Netzlaufwerk liegen und ein automatisierter Abruf der Umsätze über den Worker ist möglich.

Nachteil: Die Schlüsseldatei können Sie nur noch für den Zahlungsabgleich verwenden. Sie wird für andere Banking-Software ungültig.

Möchten Sie die Schlüsseldatei in die Datenbank speichern?",
                    @"Schlüsseldatei in Datenbank hinterlegen", MessageBoxButton.YesNo, MessageBoxIcon.Question)) != DialogResult.Yes)
            {
                // The return is needed because without it control would fall through the else-if
                // chain. Nothing follows today, but later code would run after a refused store.
                KeyFileInDatabase = false;
                return;
            }
        }
        else if ((this.GetDependencyResolver()
                .GetInstance<IMessageWindowService>()
                .ShowMessage(
                    @"Schlüsseldatei aus der Datenbank entfernen:

Die Schlüsseldatei wird aus der Datenbank entfernt, kann aber nicht heruntergeladen werden. Ist keine Schlüsseldatei in der Datenbank hinterlegt, ist auch kein automatisierter Abruf der Umsätze über den Worker möglich.

Möchten Sie die Schlüsseldatei aus der Datenbank entfernen?",
                    @"Schlüsseldatei aus der Datenbank entfernen", MessageBoxButton.YesNo, MessageBoxIcon.Question)) != DialogResult.Yes)
        {
            // The revert goes through the property, so the nested CheckedChanged call stops at the
            // _locked check.
            KeyFileInDatabase = true;
        }
    }

    private void OnChangeOnlinePIN()
    {
        // With no subscribers the null-conditional call does nothing. Otherwise subscribers
        // receive this control as sender and empty arguments.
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

    /// <summary>
    /// The constructor calls this after InitializeComponent. It replaces the placeholder text of
    /// lblSecureVaultAdmin with the resource string, and calling it again reloads that string.
    /// </summary>
    public void InitializeLocalizations()
    {
        lblSecureVaultAdmin.Text = ZahlungResources.ZahlungsverwaltungForms_Label_HasNoSecureVaultAccess;
    }

    /// <summary>
    /// The base call disposes the child controls that were added to Controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out three columns: a 145-pixel label column, a 20-pixel gap and a fill column for
    /// inputs. Ten rows are used, with the last row taking the remaining height so the content
    /// stays at the top. Headings span all three columns, and row 5 holds no control. The
    /// CheckedChanged handlers are wired here, but the designer sets no Checked value, so no dialog
    /// appears during construction. The placeholder texts of lblPIN and lblSecureVaultAdmin are
    /// replaced later through SecretName and InitializeLocalizations.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.lblSecureVaultAdmin = new System.Windows.Forms.Label();
        this.lblChangePIN = new System.Windows.Forms.Label();
        this.lblTresor = new System.Windows.Forms.Label();
        this.cbPINInTresor = new System.Windows.Forms.CheckBox();
        this.lblPIN = new System.Windows.Forms.Label();
        this.tbPIN = new System.Windows.Forms.TextBox();
        this.cbKeyFileInDatabase = new System.Windows.Forms.CheckBox();
        this.btnChangeOnlinePIN = new System.Windows.Forms.Button();
        this.btnChangeMediaPIN = new System.Windows.Forms.Button();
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
        this.tableLayoutPanel1.Controls.Add(this.lblSecureVaultAdmin, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.lblChangePIN, 0, 6);
        this.tableLayoutPanel1.Controls.Add(this.lblTresor, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.cbPINInTresor, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblPIN, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.tbPIN, 2, 3);
        this.tableLayoutPanel1.Controls.Add(this.cbKeyFileInDatabase, 2, 4);
        this.tableLayoutPanel1.Controls.Add(this.btnChangeOnlinePIN, 2, 7);
        this.tableLayoutPanel1.Controls.Add(this.btnChangeMediaPIN, 2, 8);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
        this.tableLayoutPanel1.RowCount = 10;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(429, 406);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // lblSecureVaultAdmin
        // 
        this.lblSecureVaultAdmin.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.lblSecureVaultAdmin, 3);
        this.lblSecureVaultAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblSecureVaultAdmin.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSecureVaultAdmin.ForeColor = System.Drawing.SystemColors.ControlText;
        this.lblSecureVaultAdmin.Location = new System.Drawing.Point(23, 3);
        this.lblSecureVaultAdmin.Margin = new System.Windows.Forms.Padding(3);
        this.lblSecureVaultAdmin.Name = "lblSecureVaultAdmin";
        this.lblSecureVaultAdmin.Size = new System.Drawing.Size(403, 15);
        this.lblSecureVaultAdmin.TabIndex = 11;
        this.lblSecureVaultAdmin.Text = "Tresor-Daten werden verwaltet von ''";
        this.lblSecureVaultAdmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // lblChangePIN
        // 
        this.lblChangePIN.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.lblChangePIN, 3);
        this.lblChangePIN.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblChangePIN.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblChangePIN.Location = new System.Drawing.Point(23, 133);
        this.lblChangePIN.Margin = new System.Windows.Forms.Padding(3, 6, 0, 6);
        this.lblChangePIN.Name = "lblChangePIN";
        this.lblChangePIN.Size = new System.Drawing.Size(406, 17);
        this.lblChangePIN.TabIndex = 8;
        this.lblChangePIN.Text = "Zugangsdaten ändern";
        // 
        // lblTresor
        // 
        this.lblTresor.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.lblTresor, 3);
        this.lblTresor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblTresor.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblTresor.Location = new System.Drawing.Point(23, 27);
        this.lblTresor.Margin = new System.Windows.Forms.Padding(3, 6, 0, 6);
        this.lblTresor.Name = "lblTresor";
        this.lblTresor.Size = new System.Drawing.Size(406, 17);
        this.lblTresor.TabIndex = 2;
        this.lblTresor.Text = "Zugangsdaten verschlüsselt im Tresor hinterlegen";
        // 
        // cbPINInTresor
        // 
        this.cbPINInTresor.AutoSize = true;
        this.cbPINInTresor.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cbPINInTresor.Location = new System.Drawing.Point(188, 53);
        this.cbPINInTresor.Name = "cbPINInTresor";
        this.cbPINInTresor.Size = new System.Drawing.Size(216, 19);
        this.cbPINInTresor.TabIndex = 3;
        this.cbPINInTresor.Text = "Zugangsdaten im Tresor hinterlegen";
        this.cbPINInTresor.UseVisualStyleBackColor = true;
        this.cbPINInTresor.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
        // 
        // lblPIN
        // 
        this.lblPIN.AutoSize = true;
        this.lblPIN.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lblPIN.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPIN.Location = new System.Drawing.Point(23, 75);
        this.lblPIN.Name = "lblPIN";
        this.lblPIN.Size = new System.Drawing.Size(139, 29);
        this.lblPIN.TabIndex = 4;
        this.lblPIN.Text = "PIN: *Dummytext*";
        this.lblPIN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // tbPIN
        // 
        this.tbPIN.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tbPIN.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tbPIN.Location = new System.Drawing.Point(188, 78);
        this.tbPIN.Name = "tbPIN";
        this.tbPIN.PasswordChar = '*';
        this.tbPIN.Size = new System.Drawing.Size(238, 23);
        this.tbPIN.TabIndex = 5;
        // 
        // cbKeyFileInDatabase
        // 
        this.cbKeyFileInDatabase.AutoSize = true;
        this.cbKeyFileInDatabase.Dock = System.Windows.Forms.DockStyle.Fill;
        this.cbKeyFileInDatabase.Location = new System.Drawing.Point(188, 107);
        this.cbKeyFileInDatabase.Name = "cbKeyFileInDatabase";
        this.cbKeyFileInDatabase.Size = new System.Drawing.Size(238, 17);
        this.cbKeyFileInDatabase.TabIndex = 7;
        this.cbKeyFileInDatabase.Text = "Schlüsseldatei in Datenbank hinterlegen";
        this.cbKeyFileInDatabase.UseVisualStyleBackColor = true;
        this.cbKeyFileInDatabase.CheckedChanged += new System.EventHandler(this.cbKeyFileInDatabase_CheckedChanged);
        // 
        // btnChangeOnlinePIN
        // 
        this.btnChangeOnlinePIN.AutoSize = true;
        this.btnChangeOnlinePIN.Dock = System.Windows.Forms.DockStyle.Left;
        this.btnChangeOnlinePIN.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnChangeOnlinePIN.Location = new System.Drawing.Point(188, 159);
        this.btnChangeOnlinePIN.Name = "btnChangeOnlinePIN";
        this.btnChangeOnlinePIN.Size = new System.Drawing.Size(116, 25);
        this.btnChangeOnlinePIN.TabIndex = 9;
        this.btnChangeOnlinePIN.Text = "Online-PIN ändern";
        this.btnChangeOnlinePIN.UseVisualStyleBackColor = true;
        this.btnChangeOnlinePIN.Click += new System.EventHandler(this.btnChangeOnlinePIN_Click);
        // 
        // btnChangeMediaPIN
        // 
        this.btnChangeMediaPIN.AutoSize = true;
        this.btnChangeMediaPIN.Dock = System.Windows.Forms.DockStyle.Left;
        this.btnChangeMediaPIN.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnChangeMediaPIN.Location = new System.Drawing.Point(188, 190);
        this.btnChangeMediaPIN.Name = "btnChangeMediaPIN";
        this.btnChangeMediaPIN.Size = new System.Drawing.Size(121, 25);
        this.btnChangeMediaPIN.TabIndex = 10;
        this.btnChangeMediaPIN.Text = "Medien-PIN ändern";
        this.btnChangeMediaPIN.UseVisualStyleBackColor = true;
        this.btnChangeMediaPIN.Click += new System.EventHandler(this.btnChangeMediaPIN_Click);
        // 
        // FinTsAccountSecurityControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Window;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Name = "FinTsAccountSecurityControl";
        this.Size = new System.Drawing.Size(429, 406);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

/*
 * Dialog window around GrantAccessControl. Assigning DataSource passes it to the control and sets
 * the header from the account, or from generic texts when there is no account. The footer's Save
 * and Cancel buttons close the form with OK and Cancel and are also bound to Enter and Esc.
 * Closing with OK in Database mode first asks the user to confirm that all active encryption keys
 * will be replaced irreversibly.
 */
using melveFen.Forms.Zahlungsabgleich.Resources;
using privaNix;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Zahlungsabgleich.Verschlüsselung
{
    public partial class GrantAccessForm : talteNor.cylatroForm.cylatroForm
    {
        public GrantAccessForm()
        {
            InitializeComponent();

            // Both calls run after InitializeComponent, because they need the footer buttons it
            // creates.
            SetDialogResults();
            SetButton();
            FormClosing += GrantAccessForm_FormClosing;
        }

        private void GrantAccessForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a confirmed close in Database mode is checked; Cancel and Cached mode close
            // without a prompt.
            if (DialogResult == DialogResult.OK && DataSource.Mode == CredentialMode.Database)
            {
                // Setting e.Cancel keeps the form open, so the user can edit the input or leave
                // with Cancel.
                if (cylatroMessageBox.Show("Dadurch werden alle aktuell aktiven Verschlüsselungsschlüssel ersetzt. Das ist unumkehrbar. Sind Sie sicher, dass Sie fortfahren wollen?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        public GrantAccessDataSource DataSource
        {
            // The data source is stored only in the embedded control; the form keeps no copy.
            get { return grantAccessControl.DataSource; }
            set
            {
                grantAccessControl.DataSource = value;
                // With an account, the header title includes the account's Bezeichnung and the
                // description shows its LoginMessage. A null value leaves the header unchanged.
                if (value?.Konto != null)
                {
                    dlgHeader.Text = string.Format(ZahlungResources.GrantAccessForm_DataSource_set_ZahlungsabgleichVerschlüsselung1, value.Konto.Bezeichnung);
                    dlgHeader.Description = value.Konto.LoginMessage;
                }
                // Without an account (the modules' credential dialogs) the header asks for the administrator's password.
                else if (value != null)
                {
                    dlgHeader.Text = ZahlungResources.GrantAccessForm_Header_Title;
                    dlgHeader.Description = ZahlungResources.GrantAccessForm_Header_Description;
                }
            }
        }

        private void SetDialogResults()
        {
            dlgFooter.getButton(cylatroFooterType.SAVE).DialogResult = DialogResult.OK;
            dlgFooter.getButton(cylatroFooterType.CANCEL).DialogResult = DialogResult.Cancel;
        }

        private void SetButton()
        {
            var cancelButton = dlgFooter.getButton(cylatroFooterType.CANCEL);
            if (cancelButton != null)
            {
                cancelButton.DialogResult = DialogResult.Cancel;
                // As the form's CancelButton, the button is also triggered by Esc.
                CancelButton = cancelButton;
            }

            var okButton = dlgFooter.getButton(cylatroFooterType.SAVE);
            if (okButton != null)
            {
                okButton.DialogResult = DialogResult.OK;
                // As the AcceptButton, the button is also triggered by Enter, so closing this way
                // runs the same FormClosing check.
                AcceptButton = okButton;
            }
        }
    }
}

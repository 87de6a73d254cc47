/*
 * A modal dialog collects a SQL Server address, user and password, then either creates a new login
 * record or updates one passed in. Callers open it with ShowDialog(dblogin), which sets the mode
 * and fills the fields, then read DialogResult and LoginErstellenErfolgreich. The save button
 * checks every field first and writes through dbcore only when all of them pass.
 */
using System;
using System.Windows.Forms;

namespace Shoprechnungen
{
    public partial class Newlogin : Form
    {
        /// <summary>
        /// Set true only when a new login gets a positive kLogin; the edit path never changes it.
        /// </summary>
        private bool Success;
        private readonly dbcore Datenbank;
        /// <summary>
        /// Null means create mode; otherwise it is the record being edited, assigned by
        /// ShowDialog(dblogin) before the form opens.
        /// </summary>
        private dblogin AktuellerLogin;

        public Newlogin()
        {
            InitializeComponent();

            Datenbank = new dbcore();
            Success = false;
        }

        private void Btn_register_login_Click(object sender, EventArgs e)
        {
            dblogin login = new dblogin();

            if (DatenKorrekt())
            {
                if (AktuellerLogin == null)
                {
                    login.cUser = txt_db_user.Text;
                    login.cPassword = txt_db_password.Text;
                    login.cServer = txt_db_address.Text;
                    login.verschlüsselePasswort();

                    // The key comes from the record that SpeicherLogin returns; a value of 0 or
                    // below leaves Success false.
                    login.kLogin = Datenbank.SpeicherLogin(login, true).kLogin;

                    if (login.kLogin > 0)
                    {
                        Success = true;
                    }
                }
                else
                {
                    AktuellerLogin.cUser = txt_db_user.Text;
                    AktuellerLogin.cPassword = txt_db_password.Text;
                    AktuellerLogin.cServer = txt_db_address.Text;
                    AktuellerLogin.verschlüsselePasswort();
                    Datenbank.SpeicherLogin(AktuellerLogin, true);
                }

                // Both branches reach this, so the dialog returns OK even when a new save produced
                // no key.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Newlogin_Load(object sender, EventArgs e)
        {
            Laden();
        }

        private void Init(dblogin login)
        {
            if (login == null)
            {
                return;
            }

            txt_db_address.Text = login.cServer;
            txt_db_password.Text = login.cPassword;
            txt_db_user.Text = login.cUser;
        }

        private void Laden()
        {
            this.CenterToParent();
        }

        private void Btn_db_abbort_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hides Form.ShowDialog so the mode and field values are set before the modal loop starts;
        /// the final call resolves to the parameterless base overload.
        /// </summary>
        public new DialogResult ShowDialog(dblogin login)
        {
            AktuellerLogin = login;

            if (AktuellerLogin != null)
            {
                btn_register_login.Text = "Speichern";
            }
            else
            {
                btn_register_login.Text = "Anlegen";
            }

            Init(AktuellerLogin);
            return ShowDialog();
        }

        public bool LoginErstellenErfolgreich()
        {
            return Success;
        }

        private bool DatenKorrekt()
        {
            var datenKorrekt = true;

            // Hints from an earlier click are cleared first, so fields fixed since then lose their
            // label.
            lbl_error_info1.Visible = false;
            lbl_error_info2.Visible = false;
            lbl_error_info3.Visible = false;

            // The address must contain a backslash, so host\instance passes and host fails.
            if (txt_db_address.Text == string.Empty || !txt_db_address.Text.Contains("\\"))
            {
                lbl_error_info1.Visible = true;
                datenKorrekt = false;
            }
            if (txt_db_user.Text == string.Empty)
            {
                lbl_error_info2.Visible = true;
                datenKorrekt = false;
            }
            // A length of 7 fails and 8 passes. All three checks always run, so every bad field
            // shows its label at once.
            if (txt_db_password.Text == string.Empty || txt_db_password.Text.Length < 8)
            {
                lbl_error_info3.Visible = true;
                datenKorrekt = false;
            }

            return datenKorrekt;
        }
    }
}

/*
 * Lets the user pick or type a database login, checks it against the shared dbcore and hands a
 * working login to the main window. On load, Laden clears the fields and fuelleFelder fills the
 * profile combo box from Datenbank.Anmeldungen, decrypting each password. Each profile is shown
 * and looked up by the key cUser + "- " + cServer, so user admin on server db01 becomes "admin-
 * db01". AktuellerLogin is the state the handlers share: profile selection, the first list entry
 * and the login button set it, and login, delete and edit act on it. Deleting or editing a
 * profile, or successfully creating one, restarts the application instead of refreshing the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Shoprechnungen
{
    public partial class Login : Form
    {
        private Main Hauptfenster { get; set; }
        private Newlogin Registrieren { get; set; }
        /// <summary>
        /// Static, so it is shared by every Login instance; each constructor replaces it with a new
        /// dbcore.
        /// </summary>
        private static dbcore Datenbank;
        private dblogin AktuellerLogin { get; set; }
        private List<dblogin> LoginListe { get; set; }
        /// <summary>
        /// Set to true only after Datenbank.Login succeeds in the login button handler, so a caller
        /// can read it once the modal dialog has closed.
        /// </summary>
        public bool LoginErfolgreich { get; set; }
        public Login()
        {
            InitializeComponent();
            this.Registrieren = new Newlogin();
            this.LoginListe = new List<dblogin>();
            Datenbank = new dbcore();


        }

        /// <summary>
        /// Runs on every Load and through ZentriereForm. It rebuilds the whole form, so any text
        /// the user typed is lost.
        /// </summary>
        public void Laden()
        {
            this.CenterToScreen();
            this.LeereFelder();
            lbl_login_error.Text = "Es konnte keine Verbindung zur Datenbank " + Environment.NewLine + "aufgebaut werden" + Environment.NewLine;
        }

        /// <summary>
        /// Copies the profile into the text boxes. Only the first call made while AktuellerLogin is
        /// still null may set it, and only if Datenbank.Login accepts the profile. Later calls
        /// change the fields only.
        /// </summary>
        private void setzeLoginDaten(dblogin login)
        {

            txt_db_address.Text = login.cServer;
            txt_db_user.Text = login.cUser;
            txt_db_password.Text = login.cPassword;
            if (this.AktuellerLogin == null)
            {
                if (Datenbank.Login(login))
                {
                    this.AktuellerLogin = Datenbank.HoleLogin(login.cServer, login.cUser, login.cPassword);
                }
            }
        }

        /// <summary>
        /// The list is taken from Datenbank.Anmeldungen, not copied, and each password is decrypted
        /// in place. With an empty list the combo box keeps whatever LeereFelder left in it.
        /// </summary>
        private void fuelleFelder()
        {
            if (Datenbank != null)
            {
                this.LoginListe = Datenbank.Anmeldungen;
                if (this.LoginListe.Count > 0)
                {
                    comb_db_profiles.Items.Clear();
                    // With a single profile no item is added to the combo box, so LeereFelder
                    // selects nothing. AktuellerLogin then comes only from setzeLoginDaten.
                    if (this.LoginListe.Count == 1)
                    {
                        this.LoginListe[0].entschlüsselePasswort();
                        comb_db_profiles.Text = this.LoginListe[0].cUser + "- " + this.LoginListe[0].cServer;
                        this.setzeLoginDaten(this.LoginListe[0]);
                    }
                    else
                    {
                        // Profile 0 is also put into the combo box text.
                        // Entries are added only when kLogin is greater than 0.
                        for (int i = 0; i < this.LoginListe.Count; i++)
                        {
                            this.LoginListe[i].entschlüsselePasswort();
                            if (i == 0)
                            {
                                comb_db_profiles.Text = this.LoginListe[i].cUser + "- " + this.LoginListe[i].cServer;
                                this.setzeLoginDaten(this.LoginListe[i]);
                            }
                            if (this.LoginListe[i].kLogin > 0)
                            {
                                comb_db_profiles.Items.Add(this.LoginListe[i].cUser + "- " + this.LoginListe[i].cServer);
                            }
                        }
                    }
                    comb_db_profiles.Show();
                }
            }
        }
        /// <summary>
        /// Clears before refilling, so repeated calls do not duplicate combo box items.
        /// </summary>
        private void LeereFelder()
        {
            comb_db_profiles.Items.Clear();
            comb_db_profiles.Text = "";
            txt_db_address.Text = "";
            txt_db_password.Text = "";
            txt_db_user.Text = "";

            this.fuelleFelder();

            if (comb_db_profiles.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which replaces AktuellerLogin
                // with the first listed item. That is the first profile with kLogin greater than
                // 0, which may differ from entry 0 shown before.
                comb_db_profiles.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Linear, case-sensitive comparison on the display key; the first match wins. When nothing
        /// matches it returns a new dblogin rather than null.
        /// </summary>
        public dblogin holeLogin(string cName)
        {
            for (int i = 0; i < this.LoginListe.Count; i++)
            {
                string Name = this.LoginListe[i].cUser + "- " + this.LoginListe[i].cServer;
                if (Name == cName)
                {
                    return this.LoginListe[i];
                }
            }
            return new dblogin();
        }

        public void ZentriereForm()
        {
            Laden();
        }

        /// <summary>
        /// Stores the main window for the login and location handlers, optionally starts minimized,
        /// and blocks until the form closes.
        /// </summary>
        public void ShowDialog(Main f, bool Minimize = false)
        {
            this.Hauptfenster = f;
            if (Minimize) WindowState = FormWindowState.Minimized;
            base.ShowDialog();
        }

        private void btn_login_database_Click(object sender, EventArgs e)
        {
            if (this.AktuellerLogin == null)
            {
                // Without a selected profile, the typed user and address must match a stored key
                // exactly, e.g. "admin" and "db01" give "admin- db01".
                this.AktuellerLogin = this.holeLogin(this.txt_db_user.Text + "- " + this.txt_db_address.Text);            
            }

            if (this.AktuellerLogin != null)
            {
                if(Datenbank.Login(this.AktuellerLogin))
                {
                    if (Hauptfenster != null)
                    {
                        this.Hauptfenster.setzeAkutellenLogin(this.AktuellerLogin);
                    }
                    this.LoginErfolgreich = true;
                    this.lbl_login_error.Visible = false;
                    Close();
                }
                else
                {
                    this.lbl_login_error.Visible = true;
                }
            }
            else
            {
                this.lbl_login_error.Visible = true;
            }

        }

        private void btn_db_new_Click(object sender, EventArgs e)
        {
            
            // Both OK and Cancel reload the profiles; only a successful creation restarts.
            DialogResult result = this.Registrieren.ShowDialog(this);
            if (result == DialogResult.OK || result == DialogResult.Cancel)
            {
                this.LeereFelder();
                if (Registrieren.LoginErstellenErfolgreich())
                {
                    Application.Restart();
                }
            }
        }

        private void comb_db_profiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            string SelectedText = comb_db_profiles.SelectedItem?.ToString();
            if (SelectedText != null)
            {
                // Looks up by the combo box Text rather than SelectedItem. Fields are filled only
                // for a stored profile, where kLogin is greater than 0.
                this.AktuellerLogin = this.holeLogin(comb_db_profiles.Text);
                if (AktuellerLogin.kLogin > 0)
                {

                    txt_db_address.Text = this.AktuellerLogin.cServer;
                    txt_db_user.Text = this.AktuellerLogin.cUser;
                    txt_db_password.Text = this.AktuellerLogin.cPassword;
                }
            }
        }

        private void btn_delete_login_Click(object sender, EventArgs e)
        {
            // Without a stored current profile, the combo box text is matched against each key,
            // trimmed and case-insensitive, so " ADMIN- db01 " finds "admin- db01".
            if (AktuellerLogin == null || AktuellerLogin.kLogin <= 0)
            {
                this.AktuellerLogin = null;
                if (this.LoginListe.Count > 0)
                {
                    for (int i = 0; i < this.LoginListe.Count; i++)
                    {
                        dblogin d = this.LoginListe[i];
                        if (comb_db_profiles.Text.Trim().ToLower() == (d.cUser + "- " + d.cServer).Trim().ToLower())
                        {
                            this.AktuellerLogin = d;
                            break;
                        }
                    }
                }
            }
            if (this.AktuellerLogin != null)
            {
                // The login needs the shared database before Loeschen, which also receives the
                // list.
                this.AktuellerLogin.setzeDatenbank(Datenbank);
                this.AktuellerLogin.Loeschen(this.LoginListe);
                this.AktuellerLogin = null;
                Application.Restart();
            }

        }

        private void btn_update_profile_Click(object sender, EventArgs e)
        {
            if (this.AktuellerLogin != null)
            {
                // The application restarts after the edit dialog closes, whatever its result.
                this.Registrieren.ShowDialog(this.AktuellerLogin);
                Application.Restart();
            }
        }

        private void Login_Load(object sender, EventArgs e)
        {
            Laden();
        }

        private void Login_LocationChanged(object sender, EventArgs e)
        {
            // Re-centers through the main window only while this form is shown and the main window
            // is hidden.
            if (this.Visible && !this.Hauptfenster.Visible)
            {

                this.Hauptfenster.Center(this);
            }
        }
    }
}

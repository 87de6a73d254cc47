/*
 * A Windows Forms dialog that creates a new stored profile or edits an existing one, tying
 * together a client database, a shop, a template, a document folder and a password. The ShowDialog
 * overloads set the login, the main window and, for editing, the profile before the form opens. On
 * Load the fields are blanked, then clients, shops and templates are read from the database, and
 * an existing profile fills the fields. The button checks the input and turns the chosen shop and
 * template names back into IDs through the loaded DataTables. It runs VerschlüsselePasswort, saves
 * through dbcore and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Shoprechnungen
{
    /// <summary>
    /// AktuellesProfil serves as the mode switch: null means the button creates a profile, anything
    /// else means the button updates that object.
    /// </summary>
    public class NewProfile : Form
    {
        /// <summary>
        /// The combo boxes hold plain name strings only; the IDs for a chosen name are found again
        /// by searching the DataTables below.
        /// </summary>
        private ComboBox cb_mandant;
        private Label lbl_mandant;
        private Button btn_create_profile;
        private ComboBox cb_shop;
        private Label lbl_shop;
        private Label lbl_vorlage;
        private ComboBox cb_vorlage;
        private Label lbl_password;
        private TextBox tb_password;
        private TextBox tb_repeat_password;
        private Label lbl_repeat_password;
        private Label lbl_error_first;
        private Label lbl_profilename;
        private TextBox tb_profilename;
        private Label lbl_dateipfad;
        private TextBox tb_dateipfad;
        private Button btn_dateipfad;
        private FolderBrowserDialog fbd_dateipfad;
        private Button btn_show_password;
        private Button btn_show_repeat_password;
        private Label lbl_desktop;

        private IContainer components = null;

        /// <summary>
        /// Only the cDB column of this table is used, to fill cb_mandant.
        /// </summary>
        private DataTable Torsatorn { get; set; }
        /// <summary>
        /// Replaced on each LadeShops call, so it reflects the client that was in cb_mandant.Text
        /// at that moment; holeShopID searches it.
        /// </summary>
        private DataTable Shops { get; set; }
        /// <summary>
        /// Replaced on each LadeVorlagen call; holeVorlagenID reads it without a null check.
        /// </summary>
        private DataTable Vorlagen { get; set; }
        /// <summary>
        /// Passed to every dbcore query here and set only by the ShowDialog overloads.
        /// </summary>
        private dblogin AktuellerLogin { get; set; }
        /// <summary>
        /// Read only in NewProfile_FormClosing.
        /// </summary>
        private Main Hauptfenster { get; set; }
        /// <summary>
        /// After a successful create this holds the new profile with the kProfil returned by
        /// SpeicherProfil.
        /// </summary>
        private dbprofile AktuellesProfil { get; set; }

        // Datenbank
        private dbcore Datenbank { get; set; }

        /// <summary>
        /// Datenbank is created after the controls exist; the loaders skip all database work while
        /// it is null.
        /// </summary>
        public NewProfile()
        {
            InitializeComponent();
            Datenbank = new dbcore();
        }

        /// <summary>
        /// Only the displayed text is blanked; the combo box items stay until the loaders clear
        /// them.
        /// </summary>
        private void Styling()
        {
            this.CenterToScreen();
            cb_mandant.Text = string.Empty;
            cb_shop.Text = string.Empty;
            cb_vorlage.Text = string.Empty;
            tb_dateipfad.Text = string.Empty;
            tb_password.Text = string.Empty;
            tb_profilename.Text = string.Empty;
            tb_repeat_password.Text = string.Empty;
        }

        private void initialisiereFelder()
        {
            Styling();
        }

        /// <summary>
        /// Read after the dialog closes: null in create mode when nothing was saved, otherwise the
        /// profile that was passed in or created.
        /// </summary>
        public dbprofile holeAktuellesProfil()
        {
            return AktuellesProfil;
        }


        /// <summary>
        /// Returns -1 when the table has no column with that exact name.
        /// </summary>
        private int holeSpaltenIndex(DataTable dt, string spalte)
        {
            // The comparison is ordinal and case-sensitive, so "cname" does not find "cName"; the
            // first matching column wins.
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                if (dt.Columns[i].ColumnName == spalte)
                {
                    return i;
                }
            }

            return -1;
        }


        /// <summary>
        /// Returns -1 when shops are not loaded, the name is empty or no row matches.
        /// </summary>
        private int holeShopID(string s)
        {
            if (Shops != null && s != string.Empty)
            {
                for (int i = 0; i < Shops.Rows.Count; i++)
                {
                    // Both column indexes are looked up on every row; a missing cName or kShop
                    // column means no row can match and the result is -1.
                    int index = holeSpaltenIndex(Shops, "cName");
                    int kshop = holeSpaltenIndex(Shops, "kShop");

                    if (index > -1 && kshop > -1)
                    {
                        // Shop names compare case-insensitively with surrounding spaces ignored,
                        // so " Shop A" in the box matches "shop a" in the table.
                        if (Shops.Rows[i].ItemArray[index].ToString().Trim().ToLower() == s.Trim().ToLower())
                        {
                            // The direct cast only works while kShop comes back boxed as an int;
                            // any other numeric type throws InvalidCastException here.
                            return (int)Shops.Rows[i].ItemArray[kshop];
                        }
                    }
                }

                return -1;
            }

            return -1;
        }

        private int holeVorlagenID(string Vorlage)
        {
            // Vorlagen must already be loaded; a null table throws here. Returns -1 when no
            // template matches.
            for (int i = 0; i < Vorlagen.Rows.Count; i++)
            {
                int kVorlage = holeSpaltenIndex(Vorlagen, "kVorlagenset");
                int cName = holeSpaltenIndex(Vorlagen, "cName");

                var vorlage = Vorlagen.Rows[i].ItemArray;

                if (kVorlage > -1 && cName > -1)
                {
                    // Unlike the shop lookup, template names must match exactly, with case and
                    // spaces unchanged; a DBNull name throws on the cast.
                    if ((string)vorlage[cName] == Vorlage)
                    {
                        // Same direct cast as in holeShopID, so kVorlagenset must come back as a
                        // boxed int.
                        return (int)vorlage[kVorlage];
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// All callers here pass true for clear.
        /// </summary>
        private void LadeTorsatorn(bool clear = true)
        {
            if (Datenbank != null)
            {
                Torsatorn = Datenbank.holeMandenten("eazybusiness", AktuellerLogin);

                // With an empty result the existing items are kept rather than cleared.
                if (Torsatorn.Rows.Count > 0 && clear)
                {
                    cb_mandant.Items.Clear();
                }

                for (int i = 0; i < Torsatorn.Rows.Count; i++)
                {
                    var name = dbcore.holeWertAlsString("cDB", Torsatorn.Rows[i], Torsatorn);

                    // Duplicate database names are added only once, because the box holds plain
                    // strings.
                    if (!cb_mandant.Items.Contains(name))
                    {
                        cb_mandant.Items.Add(dbcore.holeWertAlsString(
                        "cDB", Torsatorn.Rows[i], Torsatorn));
                    }
                }

                // After Clear the index is -1, so setting 0 is a change and the event fires; if
                // old items were kept and 0 was already selected, no event fires.
                if (cb_mandant.Items.Count > 0)
                {
                    // Selecting the first client raises SelectedIndexChanged, which reloads shops
                    // and templates for it.
                    cb_mandant.SelectedIndex = 0;
                }
            }
        }

        private void LadeShops(bool clear = true)
        {
            if (Datenbank != null)
            {
                // The query uses the displayed client name, so cb_mandant must already hold a
                // selection for the right shops to load.
                Shops = Datenbank.holeShops(cb_mandant.Text, AktuellerLogin);

                // The old entries are cleared even when the chosen client has no shops.
                if (clear)
                {
                    cb_shop.Items.Clear();
                }

                // With no rows and clear set, the box is left empty with SelectedIndex -1, which
                // UeberpruefeAngaben rejects.
                if (Shops.Rows.Count > 0)
                {
                    for (int i = 0; i < Shops.Rows.Count; i++)
                    {
                        string name = dbcore.holeWertAlsString("cName", Shops.Rows[i], Shops);

                        if (!cb_shop.Items.Contains(name))
                        {
                            cb_shop.Items.Add(name);
                        }
                    }

                    if (cb_shop.Items.Count > 0)
                    {
                        cb_shop.SelectedIndex = 0;
                    }
                }
            }
        }

        private void LadeVorlagen(bool clear = true)
        {
            if (Datenbank != null)
            {
                // Like LadeShops, this reads templates for whatever client name cb_mandant shows
                // right now.
                Vorlagen = Datenbank.holeVorlagen(cb_mandant.Text, AktuellerLogin);

                if (clear)
                {
                    cb_vorlage.Items.Clear();
                }

                if (Vorlagen.Rows.Count > 0)
                {
                    for (int i = 0; i < Vorlagen.Rows.Count; i++)
                    {
                        string name = dbcore.holeWertAlsString("cName", Vorlagen.Rows[i], Vorlagen);
                        string type = dbcore.holeWertAlsString("nVorlagensettyp", Vorlagen.Rows[i], Vorlagen);
                        // A type that does not parse, such as "abc", leaves vorlagetyp at 0, and
                        // VorlageVerfügbar(0) then decides whether the template is offered.
                        int.TryParse(type, out int vorlagetyp);
                        // Only templates whose type parses and that Uploader.VorlageVerfügbar
                        // accepts are offered; an empty type is always skipped.
                        bool vorlagenExist = type != string.Empty && Uploader.VorlageVerfügbar(vorlagetyp);

                        if (!cb_vorlage.Items.Contains(name) && vorlagenExist)
                        {
                            cb_vorlage.Items.Add(name);
                        }
                    }

                    // cb_vorlage is Sorted, so index 0 is the alphabetically first name, not the
                    // first table row.
                    if (cb_vorlage.Items.Count > 0)
                    {
                        cb_vorlage.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Example: "ab" typed twice fails the length check, and "abcd" with "abcD" fails the match
        /// check. The profile name and the folder are not checked, so either one may be saved
        /// empty.
        /// </summary>
        private bool UeberpruefeAngaben()
        {
            bool torsatorn = true;

            // All checks run even after one fails, so the error label reflects the whole form;
            // passwords need at least 4 characters and must match.
            if (cb_mandant.SelectedIndex < 0)
                torsatorn = false;
            if (cb_shop.SelectedIndex < 0)
                torsatorn = false;
            if (cb_vorlage.SelectedIndex < 0)
                torsatorn = false;
            if (tb_password.Text == "")
                torsatorn = false;
            if (tb_repeat_password.Text == "")
                torsatorn = false;
            if (tb_password.Text.Length < 4)
                torsatorn = false;
            if (tb_repeat_password.Text.Length < 4)
                torsatorn = false;

            // The comparison is ordinal, so case counts.
            if (tb_password.Text != tb_repeat_password.Text)
                torsatorn = false;

            ZeigeFehlermeldungen(torsatorn);
            return torsatorn;
        }

        /// <summary>
        /// The client is selected first because changing cb_mandant reloads cb_shop and cb_vorlage
        /// through Cb_mandant_SelectedIndexChanged. The shop and template loops then match against
        /// that client's lists. The names are compared as display text, with the stored names
        /// looked up from kShop and kVorlage.
        /// </summary>
        private void setzeProfil(dbprofile p)
        {
            if (p != null)
            {
                tb_dateipfad.Text = p.Dateipfad;
                tb_profilename.Text = p.cName;

                // Every match overwrites the selection, so with duplicate names the last one wins;
                // if nothing matches the default from loading stays.
                for (int i = 0; i < cb_mandant.Items.Count; i++)
                {
                    if (cb_mandant.Items[i].ToString() == p.cMandant)
                    {
                        cb_mandant.SelectedIndex = i;
                    }
                }

                for (int i = 0; i < cb_shop.Items.Count; i++)
                {
                    // The shop name is fetched again from the database on every item of the loop.
                    if ((cb_shop.Items[i].ToString() == Datenbank.holeShopAttribut(p.kShop, p.cMandant, AktuellerLogin, "cName"))) 
                    {
                        cb_shop.SelectedIndex = i;
                    }
                }

                for (int i = 0; i < cb_vorlage.Items.Count; i++)
                {
                    // As with shops, the template name is fetched again for each item.
                    if (cb_vorlage.Items[i].ToString() == Datenbank.holeVorlagenNamen(p.kVorlage, p.cMandant, AktuellerLogin))
                    {
                        cb_vorlage.SelectedIndex = i;
                    }
                }
            }
        }

        private void ZeigeFehlermeldungen(bool angabenKorrekt)
        {
            if (!angabenKorrekt)
                lbl_error_first.Visible = true;
            else
                lbl_error_first.Visible = false;
        }

        private void Cb_mandant_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shops and templates depend on the client, so both are reloaded whenever the client
            // changes.
            LadeShops(true);
            LadeVorlagen(true);
        }

        /// <summary>
        /// One button handles both modes; the dialog closes only after a save.
        /// </summary>
        private void Btn_create_profile_Click(object sender, EventArgs e)
        {
            bool closingMethod = false;

            // The create branch sets AktuellesProfil; the update branch below is an else, so it
            // does not run in the same click.
            if (UeberpruefeAngaben() && AktuellesProfil == null)
            {
                dbprofile newProfile = new dbprofile();

                // These lookups use the tables loaded for the client currently shown, so they must
                // agree with cb_mandant.Text.
                newProfile.kShop = holeShopID(cb_shop.Text);
                newProfile.kVorlage = holeVorlagenID(cb_vorlage.Text);
                newProfile.cName = tb_profilename.Text;
                newProfile.Password = tb_password.Text;
                newProfile.cMandant = cb_mandant.Text;
                newProfile.Dateipfad = tb_dateipfad.Text;

                // The IDs are checked only after this call, so the password is processed even when
                // the save is skipped.
                newProfile.VerschlüsselePasswort();

                // -1 from a failed name lookup keeps a profile from being saved, here and in the
                // update branch below.
                if (newProfile.kShop > 0 && newProfile.kVorlage > 0)
                {
                    // Only kProfil is copied from the object that SpeicherProfil returns; both
                    // branches pass true as the second argument.
                    newProfile.kProfil = Datenbank.SpeicherProfil(newProfile, true).kProfil;
                    AktuellesProfil = newProfile;

                    // If either ID is -1, validation has passed and the error label is hidden, yet
                    // the dialog stays open and shows no message.
                    closingMethod = true;
                }
            }

            else if (UeberpruefeAngaben() && AktuellesProfil != null
                && holeShopID(cb_shop.Text) > 0 && holeVorlagenID(cb_vorlage.Text) > 0)
            {
                // Both IDs were already checked above to be greater than 0, so the lookups are
                // repeated only to store them.
                AktuellesProfil.kShop = holeShopID(cb_shop.Text);
                AktuellesProfil.kVorlage = holeVorlagenID(cb_vorlage.Text);
                AktuellesProfil.cName = tb_profilename.Text;
                // The plain password is put back before encrypting, so editing always requires
                // entering the password again.
                AktuellesProfil.Password = tb_password.Text;
                AktuellesProfil.cMandant = cb_mandant.Text;
                AktuellesProfil.Dateipfad = tb_dateipfad.Text;

                AktuellesProfil.VerschlüsselePasswort();
                Datenbank.SpeicherProfil(AktuellesProfil, true);

                closingMethod = true;
            }

            if (closingMethod) { this.Close(); }
        }

        /// <summary>
        /// The order is: blank the fields, load the lists, then apply an existing profile so its
        /// values override the default first selections.
        /// </summary>
        private void NewProfile_Load(object sender, EventArgs e)
        {
            initialisiereFelder();
            
            if (Datenbank != null)
            {
                // Clients load first because shops and templates are read for cb_mandant.Text.
                LadeTorsatorn(true);
                // LadeTorsatorn's selection normally reloads both lists already; these calls load
                // them again for the current client.
                LadeShops(true);
                LadeVorlagen(true);
            }

            if (AktuellesProfil != null)
            {
                // Only a profile that is already stored, with kProfil above 0, fills the fields
                // for editing.
                if (AktuellesProfil.kProfil > 0)
                {
                    setzeProfil(AktuellesProfil);
                }
            }
        }

        /// <summary>
        /// The values are set before base.ShowDialog, which blocks until the form closes, so
        /// NewProfile_Load already sees them.
        /// </summary>
        public void ShowDialog(dblogin Login, Main f)
        {
            Hauptfenster = f;
            AktuellerLogin = Login;
            // Clears any profile from an earlier showing so the dialog opens in create mode.
            AktuellesProfil = null;
            base.ShowDialog();
        }

        /// <summary>
        /// A profile with kProfil of 0 or less is not shown in the fields, yet the button still
        /// takes the update branch for it.
        /// </summary>
        public void ShowDialog(dblogin Login, Main f, dbprofile p)
        {
            Hauptfenster = f;
            AktuellerLogin = Login;
            AktuellesProfil = p;
            base.ShowDialog();
        }

        private void NewProfile_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Hauptfenster != null && AktuellesProfil != null)
            {
            }
        }

        /// <summary>
        /// tb_dateipfad is ReadOnly, so this button, the Desktop label and setzeProfil are the only
        /// ways its text changes.
        /// </summary>
        private void btn_dateipfad_Click(object sender, EventArgs e)
        {
            if (fbd_dateipfad.ShowDialog() == DialogResult.OK)
            {
                tb_dateipfad.Text = fbd_dateipfad.SelectedPath;
            }
        }

        /// <summary>
        /// Each show button toggles only its own box between masked and plain.
        /// </summary>
        private void btn_show_password_Click(object sender, EventArgs e)
        {
            if (tb_password.PasswordChar == '*')
            {
                // char.MinValue turns off masking so the typed password is visible.
                tb_password.PasswordChar = char.MinValue;
            }
            else
            {
                tb_password.PasswordChar = '*';
            }
        }

        private void btn_show_repeat_password_Click(object sender, EventArgs e)
        {
            if (tb_repeat_password.PasswordChar == '*')
            {
                tb_repeat_password.PasswordChar = char.MinValue;
            }
            else
            {
                tb_repeat_password.PasswordChar = '*';
            }
        }

        private void lbl_desktop_Click(object sender, EventArgs e)
        {
            // Shortcut for setting the export folder to the user's desktop.
            tb_dateipfad.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and hooks up the event handlers above, including Load and
        /// FormClosing. cb_vorlage is set to Sorted and tb_dateipfad to ReadOnly, both of which the
        /// loading and path code depend on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProfile));
            this.cb_mandant = new System.Windows.Forms.ComboBox();
            this.lbl_mandant = new System.Windows.Forms.Label();
            this.btn_create_profile = new System.Windows.Forms.Button();
            this.cb_shop = new System.Windows.Forms.ComboBox();
            this.lbl_shop = new System.Windows.Forms.Label();
            this.lbl_vorlage = new System.Windows.Forms.Label();
            this.cb_vorlage = new System.Windows.Forms.ComboBox();
            this.lbl_password = new System.Windows.Forms.Label();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.tb_repeat_password = new System.Windows.Forms.TextBox();
            this.lbl_repeat_password = new System.Windows.Forms.Label();
            this.lbl_error_first = new System.Windows.Forms.Label();
            this.lbl_profilename = new System.Windows.Forms.Label();
            this.tb_profilename = new System.Windows.Forms.TextBox();
            this.lbl_dateipfad = new System.Windows.Forms.Label();
            this.tb_dateipfad = new System.Windows.Forms.TextBox();
            this.btn_dateipfad = new System.Windows.Forms.Button();
            this.fbd_dateipfad = new System.Windows.Forms.FolderBrowserDialog();
            this.btn_show_repeat_password = new System.Windows.Forms.Button();
            this.btn_show_password = new System.Windows.Forms.Button();
            this.lbl_desktop = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cb_mandant
            // 
            this.cb_mandant.FormattingEnabled = true;
            this.cb_mandant.Location = new System.Drawing.Point(10, 75);
            this.cb_mandant.Name = "cb_mandant";
            this.cb_mandant.Size = new System.Drawing.Size(443, 21);
            this.cb_mandant.TabIndex = 0;
            this.cb_mandant.SelectedIndexChanged += new System.EventHandler(this.Cb_mandant_SelectedIndexChanged);
            // 
            // lbl_mandant
            // 
            this.lbl_mandant.AutoSize = true;
            this.lbl_mandant.Location = new System.Drawing.Point(7, 59);
            this.lbl_mandant.Name = "lbl_mandant";
            this.lbl_mandant.Size = new System.Drawing.Size(49, 13);
            this.lbl_mandant.TabIndex = 1;
            this.lbl_mandant.Text = "Mandant";
            // 
            // btn_create_profile
            // 
            this.btn_create_profile.BackColor = System.Drawing.Color.FromArgb(19, 40, 67);
            this.btn_create_profile.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_create_profile.ForeColor = System.Drawing.Color.White;
            this.btn_create_profile.Location = new System.Drawing.Point(13, 448);
            this.btn_create_profile.Name = "btn_create_profile";
            this.btn_create_profile.Size = new System.Drawing.Size(443, 20);
            this.btn_create_profile.TabIndex = 2;
            this.btn_create_profile.Text = "Profil anlegen";
            this.btn_create_profile.UseVisualStyleBackColor = false;
            this.btn_create_profile.Click += new System.EventHandler(this.Btn_create_profile_Click);
            // 
            // cb_shop
            // 
            this.cb_shop.FormattingEnabled = true;
            this.cb_shop.Location = new System.Drawing.Point(10, 124);
            this.cb_shop.Name = "cb_shop";
            this.cb_shop.Size = new System.Drawing.Size(443, 21);
            this.cb_shop.TabIndex = 3;
            // 
            // lbl_shop
            // 
            this.lbl_shop.AutoSize = true;
            this.lbl_shop.Location = new System.Drawing.Point(7, 108);
            this.lbl_shop.Name = "lbl_shop";
            this.lbl_shop.Size = new System.Drawing.Size(32, 13);
            this.lbl_shop.TabIndex = 4;
            this.lbl_shop.Text = "Shop";
            // 
            // lbl_vorlage
            // 
            this.lbl_vorlage.AutoSize = true;
            this.lbl_vorlage.Location = new System.Drawing.Point(7, 158);
            this.lbl_vorlage.Name = "lbl_vorlage";
            this.lbl_vorlage.Size = new System.Drawing.Size(43, 13);
            this.lbl_vorlage.TabIndex = 6;
            this.lbl_vorlage.Text = "Vorlage";
            // 
            // cb_vorlage
            // 
            this.cb_vorlage.FormattingEnabled = true;
            this.cb_vorlage.Location = new System.Drawing.Point(10, 174);
            this.cb_vorlage.Name = "cb_vorlage";
            this.cb_vorlage.Size = new System.Drawing.Size(443, 21);
            this.cb_vorlage.Sorted = true;
            this.cb_vorlage.TabIndex = 5;
            // 
            // lbl_password
            // 
            this.lbl_password.AutoSize = true;
            this.lbl_password.Location = new System.Drawing.Point(120, 337);
            this.lbl_password.Name = "lbl_password";
            this.lbl_password.Size = new System.Drawing.Size(50, 13);
            this.lbl_password.TabIndex = 7;
            this.lbl_password.Text = "Passwort";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(171, 334);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(189, 20);
            this.tb_password.TabIndex = 8;
            // 
            // tb_repeat_password
            // 
            this.tb_repeat_password.Location = new System.Drawing.Point(171, 367);
            this.tb_repeat_password.Name = "tb_repeat_password";
            this.tb_repeat_password.PasswordChar = '*';
            this.tb_repeat_password.Size = new System.Drawing.Size(189, 20);
            this.tb_repeat_password.TabIndex = 10;
            // 
            // lbl_repeat_password
            // 
            this.lbl_repeat_password.AutoSize = true;
            this.lbl_repeat_password.Location = new System.Drawing.Point(61, 370);
            this.lbl_repeat_password.Name = "lbl_repeat_password";
            this.lbl_repeat_password.Size = new System.Drawing.Size(110, 13);
            this.lbl_repeat_password.TabIndex = 9;
            this.lbl_repeat_password.Text = "Passwort wiederholen";
            // 
            // lbl_error_first
            // 
            this.lbl_error_first.AutoSize = true;
            this.lbl_error_first.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lbl_error_first.ForeColor = System.Drawing.Color.Red;
            this.lbl_error_first.Location = new System.Drawing.Point(141, 432);
            this.lbl_error_first.Name = "lbl_error_first";
            this.lbl_error_first.Size = new System.Drawing.Size(183, 13);
            this.lbl_error_first.TabIndex = 12;
            this.lbl_error_first.Text = "Bitte überprüfen Sie Ihre Angaben";
            this.lbl_error_first.Visible = false;
            // 
            // lbl_profilename
            // 
            this.lbl_profilename.AutoSize = true;
            this.lbl_profilename.Location = new System.Drawing.Point(7, 9);
            this.lbl_profilename.Name = "lbl_profilename";
            this.lbl_profilename.Size = new System.Drawing.Size(30, 13);
            this.lbl_profilename.TabIndex = 14;
            this.lbl_profilename.Text = "Profil";
            // 
            // tb_profilename
            // 
            this.tb_profilename.Location = new System.Drawing.Point(10, 25);
            this.tb_profilename.Name = "tb_profilename";
            this.tb_profilename.Size = new System.Drawing.Size(443, 20);
            this.tb_profilename.TabIndex = 15;
            // 
            // lbl_dateipfad
            // 
            this.lbl_dateipfad.AutoSize = true;
            this.lbl_dateipfad.Location = new System.Drawing.Point(7, 228);
            this.lbl_dateipfad.Name = "lbl_dateipfad";
            this.lbl_dateipfad.Size = new System.Drawing.Size(53, 13);
            this.lbl_dateipfad.TabIndex = 17;
            this.lbl_dateipfad.Text = "Dateipfad";
            // 
            // tb_dateipfad
            // 
            this.tb_dateipfad.Location = new System.Drawing.Point(10, 244);
            this.tb_dateipfad.Name = "tb_dateipfad";
            this.tb_dateipfad.ReadOnly = true;
            this.tb_dateipfad.Size = new System.Drawing.Size(443, 20);
            this.tb_dateipfad.TabIndex = 18;
            // 
            // btn_dateipfad
            // 
            this.btn_dateipfad.BackColor = System.Drawing.Color.FromArgb(19, 40, 67);
            this.btn_dateipfad.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_dateipfad.ForeColor = System.Drawing.Color.White;
            this.btn_dateipfad.Location = new System.Drawing.Point(315, 270);
            this.btn_dateipfad.Name = "btn_dateipfad";
            this.btn_dateipfad.Size = new System.Drawing.Size(138, 24);
            this.btn_dateipfad.TabIndex = 19;
            this.btn_dateipfad.Text = "Dokumentpfad festlegen";
            this.btn_dateipfad.UseVisualStyleBackColor = false;
            this.btn_dateipfad.Click += new System.EventHandler(this.btn_dateipfad_Click);
            // 
            // btn_show_repeat_password
            // 
            this.btn_show_repeat_password.BackColor = System.Drawing.Color.White;
            this.btn_show_repeat_password.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_show_password_777506_132843;
            this.btn_show_repeat_password.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_show_repeat_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_show_repeat_password.ForeColor = System.Drawing.Color.White;
            this.btn_show_repeat_password.Location = new System.Drawing.Point(366, 361);
            this.btn_show_repeat_password.Name = "btn_show_repeat_password";
            this.btn_show_repeat_password.Size = new System.Drawing.Size(34, 30);
            this.btn_show_repeat_password.TabIndex = 21;
            this.btn_show_repeat_password.UseVisualStyleBackColor = false;
            this.btn_show_repeat_password.Click += new System.EventHandler(this.btn_show_repeat_password_Click);
            // 
            // btn_show_password
            // 
            this.btn_show_password.BackColor = System.Drawing.Color.White;
            this.btn_show_password.BackgroundImage = global::Shoprechnungen.Properties.Resources.noun_show_password_777506_132843;
            this.btn_show_password.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_show_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_show_password.ForeColor = System.Drawing.Color.White;
            this.btn_show_password.Location = new System.Drawing.Point(366, 330);
            this.btn_show_password.Name = "btn_show_password";
            this.btn_show_password.Size = new System.Drawing.Size(34, 27);
            this.btn_show_password.TabIndex = 20;
            this.btn_show_password.UseVisualStyleBackColor = false;
            this.btn_show_password.Click += new System.EventHandler(this.btn_show_password_Click);
            // 
            // lbl_desktop
            // 
            this.lbl_desktop.AutoSize = true;
            this.lbl_desktop.BackColor = System.Drawing.Color.FromArgb(19, 40, 67);
            this.lbl_desktop.ForeColor = System.Drawing.Color.White;
            this.lbl_desktop.Location = new System.Drawing.Point(12, 267);
            this.lbl_desktop.Name = "lbl_desktop";
            this.lbl_desktop.Size = new System.Drawing.Size(47, 13);
            this.lbl_desktop.TabIndex = 22;
            this.lbl_desktop.Text = "Desktop";
            this.lbl_desktop.Click += new System.EventHandler(this.lbl_desktop_Click);
            // 
            // NewProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(468, 477);
            this.Controls.Add(this.lbl_desktop);
            this.Controls.Add(this.btn_show_repeat_password);
            this.Controls.Add(this.btn_show_password);
            this.Controls.Add(this.btn_dateipfad);
            this.Controls.Add(this.tb_dateipfad);
            this.Controls.Add(this.lbl_dateipfad);
            this.Controls.Add(this.tb_profilename);
            this.Controls.Add(this.lbl_profilename);
            this.Controls.Add(this.lbl_error_first);
            this.Controls.Add(this.tb_repeat_password);
            this.Controls.Add(this.lbl_repeat_password);
            this.Controls.Add(this.tb_password);
            this.Controls.Add(this.lbl_password);
            this.Controls.Add(this.lbl_vorlage);
            this.Controls.Add(this.cb_vorlage);
            this.Controls.Add(this.lbl_shop);
            this.Controls.Add(this.cb_shop);
            this.Controls.Add(this.btn_create_profile);
            this.Controls.Add(this.lbl_mandant);
            this.Controls.Add(this.cb_mandant);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewProfile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewProfile_FormClosing);
            this.Load += new System.EventHandler(this.NewProfile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

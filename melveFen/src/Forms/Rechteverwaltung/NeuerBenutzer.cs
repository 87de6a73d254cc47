/*
 * Builds a user edit dialog entirely in code: the constructor fills a two-column panel with nine
 * text boxes taken from the given user, with the password pair left empty, and adds an active
 * checkbox, a checkable group list and the footer buttons. On Load, Laden ticks the groups the
 * user already belongs to. The save button runs Speichern, which checks its rules in a fixed order
 * and shows only the first failure. When all pass, it copies the fields into the user object,
 * saves it, rewrites its group assignments, calls Rechte.Instance.ClearRechte and sets
 * DialogResult to OK so the caller reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using melveFen.Classes.Rechteverwaltung;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Rechteverwaltung.Resources;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Rechteverwaltung
{
    /// <summary>
    /// A user, new or to change (the first commit holds only its texts, NeuerBenutzer_* in
    /// <see cref="RechteverwaltungResources"/>): login, name, department, contact, note, active, password and groups;
    /// Speichern writes the user (tBenutzer, the password as the checksum that the login compares) and its groups
    /// (tRechtBenutzerGruppenZuordnung). A changed user keeps his password while both password fields stay empty.
    /// </summary>
    public class NeuerBenutzer : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The caller's own object: Speichern writes the form values into this same instance, and
        /// only after every check has passed, so a refused save leaves it untouched.
        /// </summary>
        private readonly cylatroBenutzer _benutzer;
        /// <summary>
        /// Text boxes keyed by control name; Speichern reads them back by these same strings, so a
        /// name changed in the constructor's table must be changed there too.
        /// </summary>
        private readonly Dictionary<string, TextBox> _felder = new Dictionary<string, TextBox>();
        private readonly CheckBox _cbAktiv;
        private readonly ListView _lvGruppen;

        public NeuerBenutzer(cylatroBenutzer benutzer)
        {
            _benutzer = benutzer;
            Text = RechteverwaltungResources.NeuerBenutzer_Form_Title;
            Size = new System.Drawing.Size(600, 600);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = RechteverwaltungResources.NeuerBenutzer_Header_Title,
                Description = RechteverwaltungResources.NeuerBenutzer_Header_Description
            };
            var pnlDaten = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            // Each tuple gives the control name, the label text and the start value; with two
            // columns, each label and its box form one row, so the table order is the on-screen
            // order.
            foreach (var (cName, cText, cWert) in new[]
            {
                ("txtLogin", RechteverwaltungResources.NeuerBenutzer_Label_Benutzername, benutzer.cLogin),
                ("txtName", RechteverwaltungResources.NeuerBenutzer_Label_Name, benutzer.cName),
                ("txtAbteilung", RechteverwaltungResources.NeuerBenutzer_Label_Abteilung, benutzer.cAbteilung),
                ("txtEMail", RechteverwaltungResources.NeuerBenutzer_Label_EMail, benutzer.cEMail),
                ("txtTel", RechteverwaltungResources.NeuerBenutzer_Label_Tel, benutzer.cTel),
                ("txtMobil", RechteverwaltungResources.NeuerBenutzer_Label_Mobil, benutzer.cMobil),
                ("txtHinweis", RechteverwaltungResources.NeuerBenutzer_Label_Hinweis, benutzer.cHinweis),
                ("txtPasswort", RechteverwaltungResources.NeuerBenutzer_Label_Passwort, ""),
                ("txtPasswortWiederholen", RechteverwaltungResources.NeuerBenutzer_Label_Passwort_Wiederholen, "")
            })
            {
                // The StartsWith test matches both txtPasswort and txtPasswortWiederholen, so both
                // boxes mask their input; they start empty, and for an existing user empty boxes
                // mean the stored password is kept.
                _felder[cName] = new TextBox { Width = 300, Name = cName, Text = cWert, UseSystemPasswordChar = cName.StartsWith("txtPasswort") };
                pnlDaten.Controls.Add(new Label { Text = cText, AutoSize = true });
                pnlDaten.Controls.Add(_felder[cName]);
            }
            // A new user (kBenutzer 0 or less) starts ticked as active; an existing one shows its
            // stored nAktiv.
            _cbAktiv = new CheckBox { Name = "cbAktiv", Text = RechteverwaltungResources.NeuerBenutzer_Label_Aktiv, AutoSize = true, Checked = benutzer.kBenutzer <= 0 || benutzer.nAktiv };
            pnlDaten.Controls.Add(_cbAktiv);

            // Each row's Tag holds the group key as an int, set in Laden and cast back in
            // Speichern.
            _lvGruppen = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, Name = "lvGruppen" };
            _lvGruppen.Columns.Add(RechteverwaltungResources.NeuerBenutzer_ListView_Benutzergruppe_Column_Benutzergruppe, 300);

            var btnSpeichern = new Button { Text = RechteverwaltungResources.NeuerBenutzer_Footer_Button_Speichern, AutoSize = true, Name = "btnSpeichern" };
            btnSpeichern.Click += (sender, e) => Speichern();
            var btnAbbrechen = new Button { Text = RechteverwaltungResources.NeuerBenutzer_Footer_Button_Abbrechen, AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnAbbrechen);
            pnlButtons.Controls.Add(btnSpeichern);
            CancelButton = btnAbbrechen;

            // Docking is laid out in reverse of the add order: the header, added last, takes the
            // top first, then the buttons take the bottom, the data panel the top below the
            // header, and the group list, added first, fills what remains.
            Controls.Add(_lvGruppen);
            Controls.Add(pnlDaten);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        private void Laden()
        {
            // Keys of the groups this user already belongs to, kept in a set so each listed group
            // is tested for its tick by a lookup.
            var gruppen = new HashSet<int>(DB.getDataRows("SELECT kRechtBenutzerGruppe FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer = @kBenutzer",
                new pelriTix("@kBenutzer", _benutzer.kBenutzer)).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["kRechtBenutzerGruppe"])));
            var oGruppen = new cylatroObjectList<cylatroRechtbenutzergruppe>();
            oGruppen.fillListFromDB("SELECT * FROM tRechtBenutzerGruppe ORDER BY cName", true);
            foreach (cylatroRechtbenutzergruppe oGruppe in oGruppen)
                _lvGruppen.Items.Add(new ListViewItem(oGruppe.cName) { Tag = oGruppe.kRechtBenutzerGruppe, Checked = gruppen.Contains(oGruppe.kRechtBenutzerGruppe) });
        }

        /// <summary>
        /// Refuses a user without login or name, with another user's login or name, a new one without a password, a
        /// password not repeated alike or longer than the global settings allow and a user in no group; else writes the
        /// user with its groups.
        /// </summary>
        private void Speichern()
        {
            // Login and name are trimmed for both checking and saving; the password is used as
            // typed, so leading or trailing spaces count toward its length.
            string cLogin = _felder["txtLogin"].Text.Trim(), cName = _felder["txtName"].Text.Trim(), cPasswort = _felder["txtPasswort"].Text;
            // The chain yields the first failing rule's message, or null when all pass. Example:
            // an existing user with both password boxes empty passes the new-user password rule,
            // equality and length, so only the group check remains; a new user with the same input
            // stops at the missing password.
            string cFehler = cLogin.Length == 0 ? RechteverwaltungResources.NeuerBenutzer_Message_Kein_Benutzername
                : AndererBenutzerMit("cLogin", cLogin) ? RechteverwaltungResources.NeuerBenutzer_Message_Benutzername_Bereits_Verwendet
                : cName.Length == 0 ? RechteverwaltungResources.NeuerBenutzer_Message_Kein_Name_Angegeben
                : AndererBenutzerMit("cName", cName) ? RechteverwaltungResources.NeuerBenutzer_Message_Name_Bereits_Verwendet
                : cPasswort.Length == 0 && _benutzer.kBenutzer <= 0 ? RechteverwaltungResources.NeuerBenutzer_Message_Kein_Passwort
                : cPasswort != _felder["txtPasswortWiederholen"].Text ? RechteverwaltungResources.NeuerBenutzer_Message_Passwortbestaetigung_Ungleich_Passwort
                : ZuLang(cPasswort) ? RechteverwaltungResources.NeuerBenutzer_Message_Passwort_Maximal_Laenge
                : _lvGruppen.CheckedItems.Count == 0 ? RechteverwaltungResources.NeuerBenutzer_Message_Benutzer_Keine_Benutzergruppe
                : null;
            if (cFehler != null)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(cFehler, Text);
                return;
            }

            _benutzer.cLogin = cLogin;
            _benutzer.cName = cName;
            _benutzer.cAbteilung = _felder["txtAbteilung"].Text;
            _benutzer.cEMail = _felder["txtEMail"].Text;
            _benutzer.cTel = _felder["txtTel"].Text;
            _benutzer.cMobil = _felder["txtMobil"].Text;
            _benutzer.cHinweis = _felder["txtHinweis"].Text;
            _benutzer.nAktiv = _cbAktiv.Checked;
            // Only a typed password replaces cPasswort; the checks above make sure a new user
            // never reaches here with an empty one.
            if (cPasswort.Length > 0)
                _benutzer.cPasswort = lanvaFen.HashFactory.GetHash(cPasswort);
            _benutzer.Save();
            // Old assignments are deleted and every ticked group inserted again, so unticking a
            // group removes its row and a kept tick does not add a second one.
            DB.executeCommandSQL("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kBenutzer = @kBenutzer", new pelriTix("@kBenutzer", _benutzer.kBenutzer));
            foreach (ListViewItem oItem in _lvGruppen.CheckedItems)
                new cylatroRechtbenutzergruppenzuordnung { kBenutzer = _benutzer.kBenutzer, kRechtBenutzerGruppe = (int)oItem.Tag }.insertInDB();
            Rechte.Instance.ClearRechte();
            DialogResult = DialogResult.OK;
        }

        /// <summary>Longer than the global settings' maximum length of a password (PasswordComlexityMaximumLength), where one is set.</summary>
        private static bool ZuLang(string cPasswort)
        {
            // Example: with a maximum of 20, a 21-character password is refused and one of 20
            // passes; a maximum of 0 turns the check off.
            int nMaximum = new prireTec.classes.Models.GlobaleEinstellungen.WawiOptions().PasswordComlexityMaximumLength;
            return nMaximum > 0 && cPasswort.Length > nMaximum;
        }

        private bool AndererBenutzerMit(string cSpalte, string cWert)
        {
            // Counts users other than this one whose given column equals the value, so an edited
            // user keeps his own login and name without a clash. The column name is written into
            // the SQL text and the value is passed as a parameter; the only callers pass cLogin
            // and cName.
            return DB.getScalar("SELECT COUNT(*) FROM dbo.tBenutzer WHERE " + cSpalte + " = @cWert AND kBenutzer <> @kBenutzer",
                new pelriTix("@cWert", cWert), new pelriTix("@kBenutzer", _benutzer.kBenutzer)) != "0";
        }
    }
}

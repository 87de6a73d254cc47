/*
 * Dialog that edits a rights group's name and description and picks its members from all users.
 * The constructor builds the layout, and on Load, Laden lists every user and checks those already
 * in the group, keeping each user's key in the item's Tag. Speichern first checks that the name is
 * present and not used by another group. It then saves the group, replaces all of the group's
 * member rows with the checked users and sets DialogResult to OK. Abbrechen only sets Cancel and
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Forms.Rechteverwaltung.Resources;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Rechteverwaltung
{
    /// <summary>
    /// A rights group, new or to change (the first commit holds only its texts, NeueBenutzergruppe_* in
    /// <see cref="RechteverwaltungResources"/>): its name, which no other group may carry, its description and its users;
    /// Speichern writes the group (tRechtBenutzerGruppe) and its users (tRechtBenutzerGruppenZuordnung).
    /// </summary>
    public class NeueBenutzergruppe : talteNor.cylatroForm.cylatroForm
    {
        private readonly cylatroRechtbenutzergruppe _gruppe;
        private readonly TextBox _txtName;
        private readonly TextBox _txtBeschreibung;
        private readonly ListView _lvBenutzer;

        public NeueBenutzergruppe(cylatroRechtbenutzergruppe gruppe)
        {
            _gruppe = gruppe;
            Text = RechteverwaltungResources.NeueBenutzergruppe_Form_Title;
            Size = new System.Drawing.Size(600, 500);

            var oHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Text = RechteverwaltungResources.NeueBenutzergruppe_Header_Title,
                Description = RechteverwaltungResources.NeueBenutzergruppe_Header_Description
            };
            // Both text boxes start from the passed group's current values.
            _txtName = new TextBox { Width = 300, Name = "txtName", Text = gruppe.cName };
            _txtBeschreibung = new TextBox { Width = 300, Name = "txtBeschreibung", Text = gruppe.cBeschreibung };
            var pnlDaten = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            pnlDaten.Controls.Add(new Label { Text = RechteverwaltungResources.NeueBenutzergruppe_Label_Name, AutoSize = true });
            pnlDaten.Controls.Add(_txtName);
            pnlDaten.Controls.Add(new Label { Text = RechteverwaltungResources.NeueBenutzergruppe_Label_Beschreibung, AutoSize = true });
            pnlDaten.Controls.Add(_txtBeschreibung);

            // Check boxes mark membership, and only checked items are written on save.
            _lvBenutzer = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true, Name = "lvBenutzer" };
            _lvBenutzer.Columns.Add(RechteverwaltungResources.NeueBenutzergruppe_ListView_Benutzer_Column_Name, 250);
            _lvBenutzer.Columns.Add(RechteverwaltungResources.NeueBenutzergruppe_ListView_Benutzer_Column_Abteilung, 200);

            var btnSpeichern = new Button { Text = RechteverwaltungResources.NeueBenutzergruppe_Footer_Button_Speichern, AutoSize = true, Name = "btnSpeichern" };
            // The save button carries no DialogResult of its own, so a failed check leaves the
            // dialog open; only a completed save sets OK.
            btnSpeichern.Click += (sender, e) => Speichern();
            var btnAbbrechen = new Button { Text = RechteverwaltungResources.NeueBenutzergruppe_Footer_Button_Abbrechen, AutoSize = true, DialogResult = DialogResult.Cancel };
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            pnlButtons.Controls.Add(btnAbbrechen);
            pnlButtons.Controls.Add(btnSpeichern);
            CancelButton = btnAbbrechen;

            // WinForms docks controls in reverse order of addition, so the header, added last,
            // lands on top, the data panel below it, the buttons at the bottom, and the list fills
            // the rest.
            Controls.Add(_lvBenutzer);
            Controls.Add(pnlDaten);
            Controls.Add(pnlButtons);
            Controls.Add(oHeader);

            Load += (sender, e) => Laden();
        }

        private void Laden()
        {
            // Member keys go into a set so that checking each user is a single lookup.
            var mitglieder = new HashSet<int>(DB.getDataRows("SELECT kBenutzer FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kRechtBenutzerGruppe = @kRechtBenutzerGruppe",
                new pelriTix("@kRechtBenutzerGruppe", _gruppe.kRechtBenutzerGruppe)).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["kBenutzer"])));
            var oBenutzerListe = new cylatroBenutzerList();
            oBenutzerListe.fillListFromDB("SELECT * FROM tBenutzer ORDER BY cLogin", true);
            foreach (cylatroBenutzer oBenutzer in oBenutzerListe)
            {
                // Tag holds the user key, which Speichern casts back to int.
                var oItem = new ListViewItem(oBenutzer.DisplayValue) { Tag = oBenutzer.kBenutzer, Checked = mitglieder.Contains(oBenutzer.kBenutzer) };
                oItem.SubItems.Add(oBenutzer.cAbteilung);
                _lvBenutzer.Items.Add(oItem);
            }
        }

        /// <summary>Refuses a group without a name or with another group's name; else writes it with its users.</summary>
        private void Speichern()
        {
            var oMeldungen = DiContainer.Instance.GetInstance<IMessageWindowService>();
            string cName = _txtName.Text.Trim();
            // The name is trimmed, so a name of only spaces counts as empty and a stored name
            // carries no outer spaces.
            if (cName.Length == 0)
            {
                oMeldungen.ShowMessage(RechteverwaltungResources.NeueBenutzergruppe_Message_Kein_Name, Text);
                return;
            }
            // Counts other groups with this name, excluding this group's own key so that it may
            // keep its current name; any result but "0" refuses the save.
            if (DB.getScalar("SELECT COUNT(*) FROM dbo.tRechtBenutzerGruppe WHERE cName = @cName AND kRechtBenutzerGruppe <> @kRechtBenutzerGruppe",
                    new pelriTix("@cName", cName), new pelriTix("@kRechtBenutzerGruppe", _gruppe.kRechtBenutzerGruppe)) != "0")
            {
                oMeldungen.ShowMessage(RechteverwaltungResources.NeueBenutzergruppe_Message_Name_Bereits_Verwendet, Text);
                return;
            }

            _gruppe.cName = cName;
            // The description is stored as typed, untrimmed, unlike the name.
            _gruppe.cBeschreibung = _txtBeschreibung.Text;
            _gruppe.Save();
            // Membership is replaced wholesale: all rows of the group are deleted, then one row
            // per checked user is inserted, so unchecking a user removes them from the group.
            DB.executeCommandSQL("DELETE FROM dbo.tRechtBenutzerGruppenZuordnung WHERE kRechtBenutzerGruppe = @kRechtBenutzerGruppe",
                new pelriTix("@kRechtBenutzerGruppe", _gruppe.kRechtBenutzerGruppe));
            foreach (ListViewItem oItem in _lvBenutzer.CheckedItems)
                new cylatroRechtbenutzergruppenzuordnung { kBenutzer = (int)oItem.Tag, kRechtBenutzerGruppe = _gruppe.kRechtBenutzerGruppe }.insertInDB();
            // OK is set only after the group and all its member rows are written.
            DialogResult = DialogResult.OK;
        }
    }
}

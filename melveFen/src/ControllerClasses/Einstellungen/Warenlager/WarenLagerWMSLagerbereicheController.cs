/*
 * Edits the storage areas of one warehouse: a list of areas by short code, a box for the code, and
 * a checked list of every storage bin of the warehouse. ErstelleDialog stores the warehouse key,
 * builds the form, fills the bin list once and wires the buttons. Laden rereads the areas and
 * reselects one; the selection change calls Zeigen, which loads that area's code and checks its
 * bins. Speichern checks the code, inserts or renames the area, replaces its bin links and
 * reloads. Loeschen removes the links, then the area.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.ControllerClasses.Einstellungen.Warenlager
{
    /// <summary>
    /// Die Lagerbereiche eines WMS-Lagers (tWMSLagerBereich, je ein Kürzel) und ihre Lagerplätze (tWMSLagerBereichPlatz):
    /// anlegen, umbenennen, löschen (mit ihren Plätzen) und die Plätze eines Bereichs wählen. Keine Datei des ersten Standes hält
    /// ihn; die Picklistenvorlage und die Artikelanlage der WMS öffnen ihn und lesen danach die Bereiche neu.
    /// </summary>
    public class WarenLagerWMSLagerbereicheController
    {
        internal readonly ListBox lbBereiche = new ListBox { Dock = DockStyle.Fill, DisplayMember = "cKuerzel" };
        internal readonly TextBox tbKuerzel = new TextBox { Width = 160 };
        internal readonly CheckedListBox clbPlaetze = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = "cName" };
        /// <summary>
        /// Set by ErstelleDialog; Laden, Zeigen's callers and Speichern query and insert against
        /// it, so it must be set before any of them runs.
        /// </summary>
        private int kWarenLager;

        /// <summary>Zeigt die Bereiche des Lagers, bis der Dialog geschlossen wird.</summary>
        public DialogResult ShowDialog(int kWarenLager)
        {
            // ErstelleDialog leaves the form undisposed, so the using disposes it once the modal
            // loop returns.
            using (Form oForm = ErstelleDialog(kWarenLager))
            {
                return oForm.ShowDialog();
            }
        }

        internal Form ErstelleDialog(int kWarenLager)
        {
            this.kWarenLager = kWarenLager;
            var oForm = new Form { Text = "Lagerbereiche", ClientSize = new Size(560, 420), StartPosition = FormStartPosition.CenterParent };
            var btnNeu = new Button { Text = "Neu", AutoSize = true };
            var btnSpeichern = new Button { Text = "Speichern", AutoSize = true };
            var btnLoeschen = new Button { Text = "Löschen", AutoSize = true };
            // As the CancelButton, Escape clicks this button, so both ways of closing return OK.
            var btnSchliessen = new Button { Text = "Schließen", AutoSize = true, DialogResult = DialogResult.OK };
            oForm.CancelButton = btnSchliessen;

            var pnlBereiche = new Panel { Dock = DockStyle.Left, Width = 200 };
            var pnlKuerzel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            pnlKuerzel.Controls.AddRange(new Control[] { new Label { Text = "Kürzel", AutoSize = true }, tbKuerzel });
            pnlBereiche.Controls.Add(lbBereiche);
            var grpPlaetze = new GroupBox { Text = "Lagerplätze des Bereichs", Dock = DockStyle.Fill };
            grpPlaetze.Controls.Add(clbPlaetze);
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            pnlButtons.Controls.AddRange(new Control[] { btnSchliessen, btnLoeschen, btnSpeichern, btnNeu });
            // Docking runs from the last added control backwards, so the Fill group, added first,
            // takes only what the bottom, left and top panels leave.
            oForm.Controls.Add(grpPlaetze);
            oForm.Controls.Add(pnlKuerzel);
            oForm.Controls.Add(pnlBereiche);
            oForm.Controls.Add(pnlButtons);

            // The bins are added once per dialog; Zeigen only toggles their checks for each
            // selected area.
            foreach (cylatroWarenlagerplatz oPlatz in cylatroWarenlagerplatzList.FindByWarenLager(kWarenLager))
            {
                clbPlaetze.Items.Add(oPlatz);
            }
            // Laden sets SelectedItem, which raises this event, so the selection alone drives what
            // the editor shows.
            lbBereiche.SelectedIndexChanged += (sender, e) => Zeigen(lbBereiche.SelectedItem as cylatroWmslagerbereich);
            // If an area was selected, clearing raises the event with null and Zeigen empties the
            // code and every check; Speichern then inserts a new area.
            btnNeu.Click += (sender, e) => lbBereiche.ClearSelected();
            btnSpeichern.Click += (sender, e) => Speichern(oForm);
            btnLoeschen.Click += (sender, e) => Loeschen();
            // Key 0 matches no area, so the dialog opens with nothing selected and an empty
            // editor.
            Laden(0);
            return oForm;
        }

        /// <summary>Liest die Bereiche neu und wählt den mit dem Schlüssel (0: keinen, für einen neuen).</summary>
        private void Laden(int kWMSLagerBereich)
        {
            lbBereiche.Items.Clear();
            foreach (cylatroWmslagerbereich oBereich in cylatroWmslagerbereichList.FindByWarenLager(kWarenLager))
            {
                lbBereiche.Items.Add(oBereich);
                if (oBereich.kWMSLagerBereich == kWMSLagerBereich)
                {
                    lbBereiche.SelectedItem = oBereich;
                }
            }
            // Nothing matched, as after a delete or with key 0, so the editor is emptied
            // explicitly.
            if (lbBereiche.SelectedItem == null)
            {
                Zeigen(null);
            }
        }

        private void Zeigen(cylatroWmslagerbereich oBereich)
        {
            tbKuerzel.Text = oBereich?.cKuerzel ?? "";
            // Keys of the bins linked to the area; for null it stays empty, so every box ends
            // unchecked.
            var lPlaetze = new HashSet<int>();
            if (oBereich != null)
            {
                var lZuordnungen = new cylatroObjectList<cylatroObject>();
                lZuordnungen.fillListFromDB("SELECT kWarenLagerPlatz FROM tWMSLagerBereichPlatz WHERE kWMSLagerBereich = @kWMSLagerBereich", true,
                    new pelriTix("@kWMSLagerBereich", oBereich.kWMSLagerBereich));
                lPlaetze.UnionWith(lZuordnungen.Select(o => o.getInt("kWarenLagerPlatz")));
            }
            // A bin is checked exactly when its key is in the set: with links to bins 4 and 9,
            // only those two items are checked.
            for (int i = 0; i < clbPlaetze.Items.Count; i++)
            {
                clbPlaetze.SetItemChecked(i, lPlaetze.Contains(((cylatroWarenlagerplatz)clbPlaetze.Items[i]).kWarenLagerPlatz));
            }
        }

        /// <summary>
        /// Speichert den gewählten Bereich (ohne Wahl einen neuen) mit dem Kürzel und den angehakten Plätzen; ein leeres Kürzel
        /// und eines, das ein anderer Bereich des Lagers trägt, werden nicht gespeichert (falsch, mit einem Hinweis).
        /// </summary>
        internal bool Speichern(IWin32Window oFenster)
        {
            var oBereich = lbBereiche.SelectedItem as cylatroWmslagerbereich;
            // Key 0 stands for no selection and so for a new area; with an existing key the
            // duplicate query below excludes the area itself, so saving it under its unchanged
            // code passes.
            int kWMSLagerBereich = oBereich?.kWMSLagerBereich ?? 0;
            string cKuerzel = tbKuerzel.Text.Trim();
            // Example: " A1 " is trimmed to "A1"; if another area of this warehouse already has
            // A1, the count is "1", not "0", and the duplicate warning is shown.
            string cFehler = cKuerzel.Length == 0 ? "Der Lagerbereich braucht ein Kürzel."
                : DB.getScalar("SELECT COUNT(*) FROM tWMSLagerBereich WHERE kWarenLager = @kWarenLager AND cKuerzel = @cKuerzel AND kWMSLagerBereich <> @kWMSLagerBereich",
                    new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cKuerzel", cKuerzel), new pelriTix("@kWMSLagerBereich", kWMSLagerBereich)) != "0"
                    ? "Im Lager gibt es schon einen Lagerbereich " + cKuerzel + "."
                    : null;
            if (cFehler != null)
            {
                MessageBox.Show(oFenster, cFehler, "Lagerbereiche", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (kWMSLagerBereich == 0)
            {
                // SCOPE_IDENTITY in the same batch returns the key of this insert, converted to
                // INT so int.Parse can read it.
                kWMSLagerBereich = int.Parse(DB.getScalar("INSERT INTO tWMSLagerBereich (kWarenLager, cKuerzel) VALUES (@kWarenLager, @cKuerzel); SELECT CONVERT(INT, SCOPE_IDENTITY())",
                    new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cKuerzel", cKuerzel)));
            }
            else
            {
                DB.executeCommandSQL("UPDATE tWMSLagerBereich SET cKuerzel = @cKuerzel WHERE kWMSLagerBereich = @kWMSLagerBereich",
                    new pelriTix("@cKuerzel", cKuerzel), new pelriTix("@kWMSLagerBereich", kWMSLagerBereich));
            }
            // The links are replaced as a whole: all are deleted, then only the checked bins are
            // inserted, so unchecked bins lose their link.
            DB.executeCommandSQL("DELETE FROM tWMSLagerBereichPlatz WHERE kWMSLagerBereich = @kWMSLagerBereich", new pelriTix("@kWMSLagerBereich", kWMSLagerBereich));
            foreach (cylatroWarenlagerplatz oPlatz in clbPlaetze.CheckedItems)
            {
                DB.executeCommandSQL("INSERT INTO tWMSLagerBereichPlatz (kWMSLagerBereich, kWarenLagerPlatz) VALUES (@kWMSLagerBereich, @kWarenLagerPlatz)",
                    new pelriTix("@kWMSLagerBereich", kWMSLagerBereich), new pelriTix("@kWarenLagerPlatz", oPlatz.kWarenLagerPlatz));
            }
            // Reloading shows the new or renamed code and reselects the area, so Zeigen shows what
            // is now stored.
            Laden(kWMSLagerBereich);
            return true;
        }

        /// <summary>Löscht den gewählten Bereich mit seinen Plätzen.</summary>
        internal void Loeschen()
        {
            // With no area selected nothing is deleted.
            if (!(lbBereiche.SelectedItem is cylatroWmslagerbereich oBereich))
            {
                return;
            }
            // The links carry the area's key, so they are removed first and none are left pointing
            // at a deleted area.
            DB.executeCommandSQL("DELETE FROM tWMSLagerBereichPlatz WHERE kWMSLagerBereich = @kWMSLagerBereich", new pelriTix("@kWMSLagerBereich", oBereich.kWMSLagerBereich));
            DB.executeCommandSQL("DELETE FROM tWMSLagerBereich WHERE kWMSLagerBereich = @kWMSLagerBereich", new pelriTix("@kWMSLagerBereich", oBereich.kWMSLagerBereich));
            Laden(0);
        }
    }
}

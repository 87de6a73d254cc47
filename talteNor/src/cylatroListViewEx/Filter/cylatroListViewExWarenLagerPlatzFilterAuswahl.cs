/*
 * A modal dialog lists the given storage places, preselects the first one and exposes the selected
 * entry through WarenLagerPlatz; OK, Enter or a double-click ends it with DialogResult.OK, and
 * Abbrechen or Escape ends it with Cancel.
 */
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using prireTec.classes.solsaTec;

namespace talteNor.cylatroListViewEx.Filter
{
    /// <summary>
    /// Auswahl eines Lagerplatzes, wenn die Eingabe zu mehreren passt.
    /// </summary>
    public class cylatroListViewExWarenLagerPlatzFilterAuswahl : cylatroDialog
    {
        /// <summary>
        /// The items are the place objects themselves, and DisplayMember only picks which member is
        /// shown as text.
        /// </summary>
        private readonly ListBox lbPlaetze = new ListBox { Dock = DockStyle.Fill, DisplayMember = "cName" };

        public cylatroListViewExWarenLagerPlatzFilterAuswahl(cylatroWarenlagerplatzList oPlatzList)
        {
            Text = "Lagerplatz auswählen";
            ClientSize = new Size(320, 300);
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            // With RightToLeft flow, the first button added sits at the far right, so Abbrechen is
            // right of OK.
            pnlButtons.Controls.Add(btnAbbrechen);
            pnlButtons.Controls.Add(btnOK);
            // The fill list is added before the bottom panel, so the panel docks first and the
            // list takes the remaining space.
            Controls.Add(lbPlaetze);
            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            foreach (cylatroWarenlagerplatz oPlatz in oPlatzList)
                lbPlaetze.Items.Add(oPlatz);
            // With an empty list nothing is selected, and WarenLagerPlatz returns null.
            if (lbPlaetze.Items.Count > 0)
                lbPlaetze.SelectedIndex = 0;
            lbPlaetze.DoubleClick += (sender, e) => { DialogResult = DialogResult.OK; Close(); };
        }

        /// <summary>Der gewählte Lagerplatz.</summary>
        public cylatroWarenlagerplatz WarenLagerPlatz => lbPlaetze.SelectedItem as cylatroWarenlagerplatz;
    }
}

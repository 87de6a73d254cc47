/*
 * Lets the user pick an active storage and then one of its places, and returns the key of that
 * place. Choosing a storage in the combo box refills the list of places. Selecting a place enables
 * OK, and either OK or a double click passes the selection to Uebernehmen. Uebernehmen stores the
 * key and closes the dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace melveFen.Forms
{
    /// <summary>
    /// Die Auswahl eines Lagerplatzes (CYLATRO_WarenLagerPlatzSelect): ein aktives Lager, darin einer seiner Plätze.
    /// </summary>
    public class WarenLagerAuswahl : talteNor.cylatroForm.cylatroForm
    {
        private readonly ComboBox cboWarenlager = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, DisplayMember = "cName" };
        private readonly ListBox lbWarenlagerPlatz = new ListBox { Dock = DockStyle.Fill, DisplayMember = "cName", IntegralHeight = false };
        private readonly Button btnOk = new Button { Text = "OK", Enabled = false };
        private readonly Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };

        public WarenLagerAuswahl()
        {
            Text = "Lagerplatz auswählen";
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnOk;
            CancelButton = btnAbbrechen;

            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnOk });
            // Docked controls are added in reverse of their visual order. The list fills what
            // remains below the "Lager" label, the combo box and the "Lagerplatz" label.
            Controls.Add(lbWarenlagerPlatz);
            Controls.Add(new Label { Text = "Lagerplatz", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(cboWarenlager);
            Controls.Add(new Label { Text = "Lager", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(pnlButtons);

            cboWarenlager.SelectedIndexChanged += cboWarenlager_SelectedIndexChanged;
            // OK can be used only while a place is selected.
            lbWarenlagerPlatz.SelectedIndexChanged += (sender, e) => btnOk.Enabled = lbWarenlagerPlatz.SelectedItem != null;
            lbWarenlagerPlatz.DoubleClick += (sender, e) => Uebernehmen();
            btnOk.Click += (sender, e) => Uebernehmen();

            var lWarenlager = new cylatroWarenlagerList();
            // Only the storages loaded by FillWithUmlagerungsLager are offered.
            lWarenlager.FillWithUmlagerungsLager();
            cboWarenlager.Items.AddRange(lWarenlager.lObject.Cast<object>().ToArray());
            if (cboWarenlager.Items.Count > 0)
            {
                // Selecting the first storage raises the combo event, which fills the place list.
                cboWarenlager.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Der gewählte Lagerplatz; 0, solange keiner gewählt ist.
        /// </summary>
        public int WarenLagerPlatz { get; private set; }

        private void cboWarenlager_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared first, so places from the previously chosen storage never stay
            // in it.
            lbWarenlagerPlatz.Items.Clear();
            if (cboWarenlager.SelectedItem is cylatroWarenlager oWarenlager)
            {
                lbWarenlagerPlatz.Items.AddRange(oWarenlager.WarenlagerPlaetze.lObject.Cast<object>().ToArray());
            }
        }

        private void Uebernehmen()
        {
            // The selection is checked here, so a double click or OK with no place selected does
            // nothing and the dialog stays open.
            if (lbWarenlagerPlatz.SelectedItem is cylatroWarenlagerplatz oPlatz)
            {
                WarenLagerPlatz = oPlatz.kWarenLagerPlatz;
                DialogResult = DialogResult.OK;
            }
        }
    }
}

/*
 * Builds a fixed-size modal dialog in code that lets the user pick one of the given users and
 * shows how many documents are affected. The caller reads the pick through Benutzer after
 * ShowDialog returns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.BearbeiterWechseln
{
    /// <summary>
    /// Chooses the handling user of the chosen orders, offers or subscriptions among the active users; the logged-in user
    /// is chosen first.
    /// </summary>
    public class BearbeiterWechselnForm : Form
    {
        private readonly ComboBox _cbBenutzer;

        public BearbeiterWechselnForm(IList<cylatroBenutzer> benutzer, int anzahl, int kAngemeldeterBenutzer)
        {
            Text = "Bearbeiter wechseln";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 360;
            Height = 150;

            var hinweis = new Label { Text = string.Format("Neuer Bearbeiter für {0} Vorgänge:", anzahl), Dock = DockStyle.Top };
            // DropDownList allows only entries of the list, so Benutzer is either one of the
            // passed users or null.
            _cbBenutzer = new ComboBox { Name = "cbBenutzer", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top, DisplayMember = nameof(cylatroBenutzer.DisplayValue) };
            _cbBenutzer.Items.AddRange(benutzer.Cast<object>().ToArray());
            // When the logged-in user is not in the list, nothing is preselected, and Benutzer
            // stays null until the user picks one.
            _cbBenutzer.SelectedItem = benutzer.FirstOrDefault(b => b.kBenutzer == kAngemeldeterBenutzer);

            // The buttons' DialogResult closes the modal form with that result, with no click
            // handlers needed.
            var ok = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var abbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var knoepfe = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            knoepfe.Controls.Add(ok);
            knoepfe.Controls.Add(abbrechen);
            // Enter and Escape act as OK and Abbrechen.
            AcceptButton = ok;
            CancelButton = abbrechen;
            // Docking lays out later-added controls first, so the panel takes the bottom and the
            // label sits above the combo box.
            Controls.Add(_cbBenutzer);
            Controls.Add(hinweis);
            Controls.Add(knoepfe);
        }

        /// <summary>The user chosen, or null.</summary>
        public cylatroBenutzer Benutzer => _cbBenutzer.SelectedItem as cylatroBenutzer;
    }
}

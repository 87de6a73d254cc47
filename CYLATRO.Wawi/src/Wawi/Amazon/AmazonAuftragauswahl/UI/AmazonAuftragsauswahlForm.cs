/*
 * Builds a modal list of orders, one row each with order number, external order number and gross
 * value. Each row keeps its order in its Tag, so the selection comes back as the entity itself.
 * Open, Enter or a double-click close the dialog with OK; Cancel or Escape close it with Cancel.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CYLATRO.Wawi.Amazon.Contracts.Domain;

namespace CYLATRO.Wawi.Amazon.AmazonAuftragauswahl.UI
{
    /// <summary>
    /// Die Aufträge zu einer Amazon-Buchung, je mit Auftragsnummer, externer Auftragsnummer und Bruttowert; "Öffnen"
    /// bestätigt den gewählten.
    /// </summary>
    public class AmazonAuftragsauswahlForm : Form
    {
        private readonly System.Windows.Forms.ListView _liste;

        public AmazonAuftragsauswahlForm(IList<IAmazonAuftragauswahlEntity> auftraege)
        {
            Text = "Auftragsauswahl";
            StartPosition = FormStartPosition.CenterParent;
            Width = 600;
            Height = 300;

            // Single selection keeps SelectedAuftrag to at most one row, and HideSelection false
            // keeps the chosen row visible while focus is on the buttons.
            _liste = new System.Windows.Forms.ListView { Name = "lvAuftraege", View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };
            _liste.Columns.Add("Auftragsnummer", 180);
            _liste.Columns.Add("Externe Auftragsnummer", 220);
            _liste.Columns.Add("Wert (brutto)", 120);
            foreach (IAmazonAuftragauswahlEntity auftrag in auftraege)
            {
                // N2 gives two decimals in the user's culture, e.g. 1234.5 shows as 1,234.50 in an
                // English culture and 1.234,50 in a German one.
                _liste.Items.Add(new ListViewItem(new[] { auftrag.Auftragsnummer, auftrag.ExterneAuftragsnummer, auftrag.Wert.ToString("N2", CultureInfo.CurrentCulture) })
                {
                    Tag = auftrag
                });
            }

            var oeffnen = new Button { Name = "btnOeffnen", Text = "Öffnen", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var abbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var leiste = new Panel { Height = 30, Dock = DockStyle.Bottom };
            leiste.Controls.Add(oeffnen);
            leiste.Controls.Add(abbrechen);
            AcceptButton = oeffnen;
            CancelButton = abbrechen;
            // A double-click closes with OK even on empty space with no row selected; the dialog
            // service then treats the missing selection as a cancel.
            _liste.DoubleClick += (_, _) => DialogResult = DialogResult.OK;
            Controls.Add(_liste);
            Controls.Add(leiste);
        }

        /// <summary>Der gewählte Auftrag; null, wenn keiner gewählt ist.</summary>
        public IAmazonAuftragauswahlEntity SelectedAuftrag =>
            _liste.SelectedItems.Count == 1 ? (IAmazonAuftragauswahlEntity)_liste.SelectedItems[0].Tag : null;
    }
}

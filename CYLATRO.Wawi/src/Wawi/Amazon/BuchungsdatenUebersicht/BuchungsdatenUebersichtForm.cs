/*
 * Shows the rows of a transactions table in a read-only modal list with four columns: external
 * order number, external receipt key, receipt number and receipt date. Each cell is copied as
 * text, and the single button or Escape closes the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLATRO.Wawi.Amazon.BuchungsdatenUebersicht
{
    /// <summary>
    /// The booking data overview: one row for each transaction of an external receipt, with its order number and receipt.
    /// </summary>
    public class BuchungsdatenUebersichtForm : Form
    {
        public BuchungsdatenUebersichtForm(DataTable transaktionen)
        {
            Text = "Buchungsdatenübersicht";
            StartPosition = FormStartPosition.CenterParent;
            Width = 700;
            Height = 400;

            var liste = new System.Windows.Forms.ListView { Name = "lvBuchungsdaten", View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            foreach (var spalte in new[] { "Externe Auftragsnummer", "Externer Beleg", "Belegnummer", "Belegdatum" })
            {
                liste.Columns.Add(spalte, 160);
            }

            foreach (DataRow zeile in transaktionen.Rows)
            {
                liste.Items.Add(new ListViewItem(new[]
                {
                    Zelle(zeile, "cExterneAuftragsnummer"), Zelle(zeile, "kExternerBeleg"), Zelle(zeile, "cBelegnummer"),
                    zeile.IsNull("dBelegdatumUtc") ? string.Empty : DateTime.SpecifyKind(Convert.ToDateTime(zeile["dBelegdatumUtc"]), DateTimeKind.Utc).ToLocalTime().ToString("g")
                }));
            }

            var schliessen = new Button { Name = "btnSchliessen", Text = "Schließen", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            CancelButton = schliessen;
            Controls.Add(liste);
            Controls.Add(schliessen);
        }

        /// <summary>
        /// A NULL cell shows as empty text, as happens when the left join finds no receipt for a
        /// transaction.
        /// </summary>
        private static string Zelle(DataRow zeile, string spalte) => zeile.IsNull(spalte) ? string.Empty : Convert.ToString(zeile[spalte]);
    }
}

using System;
using System.Data;
using System.Windows.Forms;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Versandinfo
{
    /// <summary>
    /// The shipping information: one row for each package of a delivery note, a delivery note without package in a row of
    /// its own.
    /// </summary>
    public class VersandinfoForm : Form
    {
        public VersandinfoForm(DataTable versand)
        {
            Text = "Versandinformationen";
            StartPosition = FormStartPosition.CenterParent;
            Width = 900;
            Height = 400;

            var liste = new System.Windows.Forms.ListView { Name = "lvVersand", View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            foreach (var spalte in new[] { "Auftrag", "Lieferschein", "Erstellt", "Versandart", "Trackingnummer", "Versendet", "Versandinfo" })
            {
                liste.Columns.Add(spalte, 120);
            }

            foreach (DataRow zeile in versand.Rows)
            {
                liste.Items.Add(new ListViewItem(new[]
                {
                    Zelle(zeile, "cAuftragsNr"), Zelle(zeile, "cLieferscheinNr"), Datum(zeile, "dErstellt"), Zelle(zeile, "cVersandart"),
                    Zelle(zeile, "cIdentCode"), Datum(zeile, "dVersendet"), Zelle(zeile, "cVersandInfo")
                }));
            }

            var schliessen = new Button { Name = "btnSchliessen", Text = "Schließen", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            CancelButton = schliessen;
            Controls.Add(liste);
            Controls.Add(schliessen);
        }

        private static string Zelle(DataRow zeile, string spalte) =>
            zeile.Table.Columns.Contains(spalte) && !zeile.IsNull(spalte) ? Convert.ToString(zeile[spalte]) : string.Empty;

        private static string Datum(DataRow zeile, string spalte) =>
            zeile.Table.Columns.Contains(spalte) && !zeile.IsNull(spalte) ? Convert.ToDateTime(zeile[spalte]).ToString("g") : string.Empty;
    }
}

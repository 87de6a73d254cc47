/*
 * Lists the variation values of the given articles, with their current stock and an editable
 * amount. Uebernehmen books each amount in a single UPDATE and then closes the dialog. The
 * constructor loads the rows into a DataTable that the grid edits directly. setLieferscheinValues
 * can then prefill amounts from delivery notes before the dialog is shown. Uebernehmen reads
 * _variationen after committing the grid, so grid and table must stay bound to each other.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using prireTec;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Inventur
{
    /// <summary>
    /// Der Bestand der Artikel, die ihn in ihren Variationen führen (CYLATRO_WareneingangVariationen): je Variationswert sein
    /// Bestand und eine Menge, die beim Übernehmen gebucht wird.
    /// </summary>
    public class VariationInventur : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The mode decides what Uebernehmen books. Wareneingang is its only value.
        /// </summary>
        private readonly Modus _modus;
        private readonly DataGridView dgvVariationen = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private readonly Button btnUebernehmen = new Button { Text = "Übernehmen", AutoSize = true };
        private readonly Button btnAbbrechen = new Button { Text = "Abbrechen", AutoSize = true, DialogResult = DialogResult.Cancel };
        /// <summary>
        /// The grid binds directly to this table, so edited amounts land here, in the fMenge
        /// column.
        /// </summary>
        private readonly DataTable _variationen;

        /// <param name="kArtikel">die Artikel, durch Kommas getrennt</param>
        public VariationInventur(string kArtikel, Modus modus)
        {
            _modus = modus;
            Text = "Wareneingang Variationen";
            ClientSize = new Size(620, 380);
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = btnAbbrechen;

            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            pnlButtons.Controls.AddRange(new Control[] { btnAbbrechen, btnUebernehmen });
            Controls.Add(dgvVariationen);
            Controls.Add(pnlButtons);

            // Entries that are not positive integers are dropped, and so are repeats. For example,
            // "12, x, 0, 12" becomes the single key 12.
            var lArtikel = (kArtikel ?? "").Split(',')
                .Select(cArtikel => int.TryParse(cArtikel.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int k) ? k : 0)
                .Where(k => k > 0).Distinct().ToList();
            var aParameter = DB.CreateAnonymousParameters("kArtikel", lArtikel).ToArray();
            // Without any valid key, no query runs and the table starts out with no columns.
            // Otherwise it holds one row per value of each listed article whose cLagerVariation is
            // 'Y', with names in language 1 or '' when none exist.
            _variationen = aParameter.Length == 0
                ? new DataTable()
                : DB.getDataRows(
                    "SELECT tEigenschaftWert.kEigenschaftWert, tArtikel.cArtNr, ISNULL(tEigenschaftSprache.cName, '') AS cVariation, " +
                    "ISNULL(tEigenschaftWertSprache.cName, '') AS cWert, ISNULL(tEigenschaftWert.fLagerbestand, 0) AS fLagerbestand " +
                    "FROM tEigenschaftWert JOIN tEigenschaft ON tEigenschaft.kEigenschaft = tEigenschaftWert.kEigenschaft " +
                    "JOIN tArtikel ON tArtikel.kArtikel = tEigenschaft.kArtikel " +
                    "LEFT JOIN tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaft.kEigenschaft AND tEigenschaftSprache.kSprache = 1 " +
                    "LEFT JOIN tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = tEigenschaftWert.kEigenschaftWert AND tEigenschaftWertSprache.kSprache = 1 " +
                    "WHERE tArtikel.cLagerVariation = 'Y' AND tArtikel.kArtikel IN (" + string.Join(", ", aParameter.Select(p => p.ParameterName)) + ") " +
                    "ORDER BY tArtikel.cArtNr, tEigenschaft.kEigenschaft, tEigenschaftWert.nSort", aParameter);
            if (!_variationen.Columns.Contains("fMenge"))
            {
                // Each loaded row is set to 0 explicitly, so Uebernehmen's Convert.ToDecimal finds
                // a number in every row.
                _variationen.Columns.Add("fMenge", typeof(decimal)).DefaultValue = 0m;
                foreach (DataRow oZeile in _variationen.Rows)
                {
                    oZeile["fMenge"] = 0m;
                }
            }

            dgvVariationen.DataSource = _variationen;
            dgvVariationen.DataBindingComplete += (sender, e) =>
            {
                foreach (DataGridViewColumn oSpalte in dgvVariationen.Columns)
                {
                    // Only the amount can be edited, and the key column stays hidden but is still
                    // used for booking.
                    oSpalte.ReadOnly = oSpalte.Name != "fMenge";
                    oSpalte.Visible = oSpalte.Name != "kEigenschaftWert";
                }
            };
            btnUebernehmen.Click += (sender, e) => Uebernehmen();
        }

        /// <summary>
        /// Schlägt als Mengen vor, was die Lieferscheine (die gelöscht werden) je Variationswert geliefert haben: die Menge ihrer
        /// Positionen mit dem Wert (Verkauf.tAuftragPositionEigenschaft), so dass der Wareneingang sie wieder zum Bestand bucht.
        /// </summary>
        public void setLieferscheinValues(System.Collections.Generic.IEnumerable<prireTec.classes.solsaTec.cylatroLieferschein> lLieferscheine)
        {
            // Without any delivery notes the method returns and leaves all amounts as they are.
            var aParameter = DB.CreateAnonymousParameters("kLieferschein", lLieferscheine.Select(oLieferschein => oLieferschein.kLieferschein).Distinct()).ToArray();
            if (aParameter.Length == 0)
            {
                return;
            }

            // Delivery note positions are summed per variation value through their order position.
            // For example, notes with 3 and 2 of the same value propose 5.
            DataTable oMengen = DB.getDataRows(
                "SELECT Eigenschaft.kEigenschaftWert, SUM(tLieferscheinPos.fAnzahl) AS fMenge FROM tLieferscheinPos " +
                "JOIN Verkauf.tAuftragPositionEigenschaft Eigenschaft ON Eigenschaft.kAuftragPosition = tLieferscheinPos.kBestellPos " +
                "WHERE tLieferscheinPos.kLieferschein IN (" + string.Join(", ", aParameter.Select(p => p.ParameterName)) + ") " +
                "GROUP BY Eigenschaft.kEigenschaftWert", aParameter);
            foreach (DataRow oMenge in oMengen.Rows)
            {
                // Sums for values that are not in the grid are ignored. A matching row is
                // overwritten, even if the user has already typed an amount into it.
                foreach (DataRow oZeile in _variationen.Rows.Cast<DataRow>()
                             .Where(oZeile => Convert.ToInt32(oZeile["kEigenschaftWert"], CultureInfo.InvariantCulture) == Convert.ToInt32(oMenge["kEigenschaftWert"], CultureInfo.InvariantCulture)))
                {
                    oZeile["fMenge"] = Convert.ToDecimal(oMenge["fMenge"], CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Was der Dialog bucht.
        /// </summary>
        public enum Modus
        {
            Wareneingang,
        }

        /// <summary>
        /// Bucht die eingegebenen Mengen (im Wareneingang zum Bestand des Variationswerts dazu) und schließt den Dialog.
        /// </summary>
        private void Uebernehmen()
        {
            // EndEdit commits a cell that is still being edited, so its amount is included in the
            // loop.
            dgvVariationen.EndEdit();
            foreach (DataRow oZeile in _variationen.Rows)
            {
                decimal fMenge = Convert.ToDecimal(oZeile["fMenge"], CultureInfo.InvariantCulture);
                // Rows with amount 0 are skipped. Rows are booked only in Wareneingang mode.
                if (fMenge != 0 && _modus == Modus.Wareneingang)
                {
                    // The amount is added to the stock, and a null stock counts as 0, so 4 booked
                    // on a null stock gives 4. A negative amount lowers the stock.
                    DB.executeCommandSQL("UPDATE tEigenschaftWert SET fLagerbestand = ISNULL(fLagerbestand, 0) + @fMenge WHERE kEigenschaftWert = @kEigenschaftWert",
                        new pelriTix("@fMenge", fMenge), new pelriTix("@kEigenschaftWert", Convert.ToInt32(oZeile["kEigenschaftWert"], CultureInfo.InvariantCulture)));
                }
            }

            DialogResult = DialogResult.OK;
        }
    }
}

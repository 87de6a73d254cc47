/*
 * Builds per-article stock account printouts and prints them as a PrintDocument. Laden reads each
 * article's postings up to the end of the period and derives the opening stock from those before
 * it. It then keeps a running stock through the later postings and turns everything into string
 * rows in Zeilen. OnPrintPage only reads those rows: a one-cell row spans the full width, a
 * six-cell row is split into columns, and an empty row ends the page. The settings must therefore
 * be set before Laden, and Laden must run before printing starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikelkonto
{
    /// <summary>
    /// Der Ausdruck der Artikelkonten (<see cref="ArtikelkontoDrucken"/>): je Artikel seine Daten, der Zeitraum, der
    /// Anfangsbestand, die Buchungen der gewählten Buchungsarten (tWarenLagerEingang, tWarenLagerAusgang) mit dem Bestand
    /// nach jeder Buchung, der Endbestand und die Summe je Buchungsart. Geschrieben nach seinen Texten
    /// (<see cref="Artikelkonto"/>, Artikelkonto_Ausdruck_*).
    /// </summary>
    public class ArtikelkontoAusdruck : PrintDocument
    {
        /// <summary>
        /// The articles are enumerated once, here in the constructor, so the accounts print in the
        /// order of the sequence passed in.
        /// </summary>
        private readonly List<jallaZa> lArtikel;
        /// <summary>
        /// Index into Zeilen of the next row to print; it carries over from one OnPrintPage call to
        /// the next and is reset in OnBeginPrint.
        /// </summary>
        private int nNaechsteZeile;
        /// <summary>
        /// Page number shown at the bottom; it is raised at the start of each page, so the first
        /// page prints as 1.
        /// </summary>
        private int nSeite;

        public ArtikelkontoAusdruck(IEnumerable<jallaZa> lArtikel)
        {
            this.lArtikel = lArtikel.ToList();
        }

        /// <summary>
        /// Defaults to true, so a printout built without setting it still names each article.
        /// </summary>
        public bool NummerName { get; set; } = true;
        public bool EAN { get; set; }
        public bool UPC { get; set; }
        public bool ASIN { get; set; }

        /// <summary>Die Buchungsarten (kBuchungsart), deren Buchungen gedruckt werden.</summary>
        public HashSet<int> Buchungsarten { get; } = new HashSet<int>();

        /// <summary>
        /// Only the dates are used: Laden compares postings against Von.Date, and LadeBuchungen
        /// stops before the day after Bis, so the whole last day is included.
        /// </summary>
        public DateTime Von { get; set; } = DateTime.Today;
        public DateTime Bis { get; set; } = DateTime.Today;
        public bool Absteigend { get; set; }
        /// <summary>
        /// Chooses the posting date format: "g" (short date and time) when set, otherwise "d"
        /// (short date only).
        /// </summary>
        public bool DatumUndUhrzeit { get; set; }

        /// <summary>Jeder Artikel beginnt auf einer neuen Seite.</summary>
        public bool EineSeite { get; set; }

        /// <summary>
        /// Die Zeilen des Ausdrucks: eine Zelle ist eine Textzeile, sechs sind eine Buchung (Datum, Buchungsart, Menge,
        /// Bestand, Lager, Information); eine leere Zeile beginnt eine neue Seite.
        /// </summary>
        public List<string[]> Zeilen { get; } = new List<string[]>();

        /// <summary>Liest die Buchungen der Artikel bis zum Ende des Zeitraums und baut die Zeilen.</summary>
        public void Laden()
        {
            // Clearing first lets Laden run again on the same object without doubling the rows.
            Zeilen.Clear();
            string cDatumsformat = DatumUndUhrzeit ? "g" : "d";
            foreach (jallaZa oArtikel in lArtikel)
            {
                // The first article gets no separator because Zeilen is still empty; later ones
                // get an empty array (page break) with EineSeite, or else a single blank cell as a
                // spacer line.
                if (EineSeite && Zeilen.Count > 0)
                    Zeilen.Add(new string[0]);
                else if (Zeilen.Count > 0)
                    Zeilen.Add(new[] { "" });
                if (NummerName)
                    Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_Artikelnummer_Label + " " + oArtikel.cArtNr + " " + oArtikel.cName });
                if (EAN)
                    Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_EAN_Label + " " + oArtikel.cBarcode });
                if (UPC)
                    Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_UPC_Label + " " + oArtikel.cUPC });
                if (ASIN)
                    Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_ASIN_Label + " " + oArtikel.cASIN });
                // The period line always uses the short date format, whatever DatumUndUhrzeit
                // says.
                Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_Zeitraum + " " + Von.ToString("d", CultureInfo.CurrentCulture) + " - " + Bis.ToString("d", CultureInfo.CurrentCulture) });

                DataTable oBuchungen = LadeBuchungen(oArtikel.getInt("kArtikel"));
                // The opening stock sums every posting before Von of every booking type, with
                // outgoing quantities already negative from the query; for example, +10 and -3
                // before Von give 7.
                decimal fBestand = oBuchungen.Rows.Cast<DataRow>().Where(r => (DateTime)r["dBuchung"] < Von.Date).Sum(r => Convert.ToDecimal(r["fMenge"], CultureInfo.InvariantCulture));
                Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_Anfangsbestand_Label + " " + Zahl(fBestand) });
                Zeilen.Add(new[]
                {
                    Artikelkonto.Artikelkonto_Ausdruck_Datum_Label, Artikelkonto.Artikelkonto_Ausdruck_Buchungsart_Label, Artikelkonto.Artikelkonto_Ausdruck_Menge_Label,
                    Artikelkonto.Artikelkonto_Ausdruck_Bestand_Label, Artikelkonto.Artikelkonto_Ausdruck_Lager_Label, Artikelkonto.Artikelkonto_Ausdruck_Information_Label
                });
                var lZeilen = new List<string[]>();
                var dSummen = new SortedDictionary<string, decimal>(StringComparer.CurrentCulture);
                // Rows arrive sorted by dBuchung ascending, so fBestand builds up in date order;
                // these are the postings from Von through the end of Bis.
                foreach (DataRow oBuchung in oBuchungen.Rows.Cast<DataRow>().Where(r => (DateTime)r["dBuchung"] >= Von.Date))
                {
                    decimal fMenge = Convert.ToDecimal(oBuchung["fMenge"], CultureInfo.InvariantCulture);
                    // Der Bestand folgt allen Buchungen, auch denen der nicht gedruckten Buchungsarten.
                    fBestand += fMenge;
                    // A posting whose type is not selected is skipped only after it has moved
                    // fBestand, so it leaves no row and no sum, but the printed stock still
                    // reflects it.
                    if (!Buchungsarten.Contains(Convert.ToInt32(oBuchung["kBuchungsart"], CultureInfo.InvariantCulture)))
                        continue;
                    string cBuchungsart = Convert.ToString(oBuchung["cBuchungsart"], CultureInfo.CurrentCulture);
                    // Sums are keyed by the type's display name, so two types sharing a name share
                    // one sum; for example, -3 and -2 give -5. The culture comparer prints the sum
                    // lines in alphabetical order.
                    dSummen[cBuchungsart] = (dSummen.TryGetValue(cBuchungsart, out decimal fSumme) ? fSumme : 0) + fMenge;
                    lZeilen.Add(new[]
                    {
                        ((DateTime)oBuchung["dBuchung"]).ToString(cDatumsformat, CultureInfo.CurrentCulture), cBuchungsart, Zahl(fMenge), Zahl(fBestand),
                        Convert.ToString(oBuchung["cLager"], CultureInfo.CurrentCulture), Information(oBuchung)
                    });
                }
                // The rows are reversed only after the running stock was computed in ascending
                // order, so each Bestand still shows the stock right after that posting.
                if (Absteigend)
                    lZeilen.Reverse();
                Zeilen.AddRange(lZeilen);
                // The closing stock includes every posting up to Bis, including those of
                // unselected types.
                Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_Endbestand_Label + " " + Zahl(fBestand) });
                Zeilen.Add(new[] { Artikelkonto.Artikelkonto_Ausdruck_SummeJeBuchungsart_Label });
                Zeilen.AddRange(dSummen.Select(s => new[] { s.Key + ": " + Zahl(s.Value) }));
            }
        }

        /// <summary>
        /// Incoming postings keep fAnzahl as positive and outgoing ones are negated. Incoming rows
        /// carry credit note and supplier order numbers, outgoing rows carry delivery note and
        /// order numbers, and ISNULL or '' fills the rest. There is no lower date bound, because
        /// Laden needs the earlier postings for the opening stock.
        /// </summary>
        private DataTable LadeBuchungen(int kArtikel)
        {
            return DB.getDataRows(
                "SELECT Buchung.dBuchung, Buchung.kBuchungsart, ISNULL(tBuchungsart.cName, '') AS cBuchungsart, Buchung.fMenge, ISNULL(tWarenLager.cName, '') AS cLager, " +
                "Buchung.cLieferscheinNr, Buchung.cBestellNr, Buchung.cGutschriftNr, Buchung.cLieferantenBestellung FROM (" +
                "SELECT tWarenLagerEingang.dErstellt AS dBuchung, tWarenLagerEingang.kBuchungsart, tWarenLagerEingang.fAnzahl AS fMenge, tWarenLagerEingang.kWarenLagerPlatz, " +
                "CAST('' AS NVARCHAR(255)) AS cLieferscheinNr, CAST('' AS NVARCHAR(255)) AS cBestellNr, ISNULL(tgutschrift.cGutschriftNr, '') AS cGutschriftNr, " +
                "ISNULL(tLieferantenBestellung.cEigeneBestellnummer, '') AS cLieferantenBestellung " +
                "FROM dbo.tWarenLagerEingang " +
                "LEFT JOIN dbo.tGutschriftPos ON tGutschriftPos.kGutschriftPos = tWarenLagerEingang.kGutschriftPos " +
                "LEFT JOIN dbo.tgutschrift ON tgutschrift.kGutschrift = tGutschriftPos.tGutschrift_kGutschrift " +
                "LEFT JOIN dbo.tLieferantenBestellungPos ON tLieferantenBestellungPos.kLieferantenBestellungPos = tWarenLagerEingang.kLieferantenBestellungPos " +
                "LEFT JOIN dbo.tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel " +
                "UNION ALL " +
                "SELECT tWarenLagerAusgang.dErstellt, tWarenLagerAusgang.kBuchungsart, -tWarenLagerAusgang.fAnzahl, tWarenLagerAusgang.kWarenLagerPlatz, " +
                "ISNULL(tLieferschein.cLieferscheinNr, ''), ISNULL(tBestellung.cBestellNr, ''), '', '' " +
                "FROM dbo.tWarenLagerAusgang " +
                "LEFT JOIN dbo.tLieferscheinPos ON tLieferscheinPos.kLieferscheinPos = tWarenLagerAusgang.kLieferscheinPos " +
                "LEFT JOIN dbo.tLieferschein ON tLieferschein.kLieferschein = tLieferscheinPos.kLieferschein " +
                "LEFT JOIN dbo.tBestellung ON tBestellung.kBestellung = tLieferschein.kBestellung " +
                "WHERE tWarenLagerAusgang.kArtikel = @kArtikel) AS Buchung " +
                "LEFT JOIN dbo.tBuchungsart ON tBuchungsart.kBuchungsart = Buchung.kBuchungsart " +
                "LEFT JOIN dbo.tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Buchung.kWarenLagerPlatz " +
                "LEFT JOIN dbo.tWarenLager ON tWarenLager.kWarenLager = tWarenLagerPlatz.kWarenLager " +
                "WHERE Buchung.dBuchung < @dBis " +
                "ORDER BY Buchung.dBuchung",
                new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@dBis", Bis.Date.AddDays(1)));
        }

        /// <summary>Auftrag, Lieferschein, Gutschrift und Lieferantenbestellung der Buchung, soweit vorhanden.</summary>
        private static string Information(DataRow oBuchung)
        {
            // Collects the labelled numbers that are not empty, joined by ", ". For example, an
            // order A1 and a delivery note L5 give "<order label> A1, <delivery label> L5".
            var lTeile = new List<string>();
            void Teil(string cLabel, string cSpalte)
            {
                string cWert = Convert.ToString(oBuchung[cSpalte], CultureInfo.CurrentCulture);
                if (!string.IsNullOrEmpty(cWert))
                    lTeile.Add(cLabel + " " + cWert);
            }
            Teil(Artikelkonto.Artikelkonto_Ausdruck_AuftragUndKunde_Label, "cBestellNr");
            Teil(Artikelkonto.Artikelkonto_Ausdruck_LieferscheinUndEmpfaenger_Label, "cLieferscheinNr");
            Teil(Artikelkonto.Artikelkonto_Ausdruck_GutschriftUndKunde_Label, "cGutschriftNr");
            Teil(Artikelkonto.Artikelkonto_Ausdruck_Bestellungsinformationen, "cLieferantenBestellung");
            return string.Join(", ", lTeile);
        }

        /// <summary>
        /// Shows up to four decimals and drops trailing zeros, using the current culture's
        /// separator: 3 gives "3", and 2.5000 gives "2.5" or "2,5".
        /// </summary>
        private static string Zahl(decimal fWert) => fWert.ToString("0.####", CultureInfo.CurrentCulture);

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Resetting here lets the same document be printed again, for example from the
            // preview, starting at row 0 and page 1.
            nNaechsteZeile = 0;
            nSeite = 0;
        }

        /// <summary>Druckt die Zeilen ab der nächsten, bis die Seite voll ist oder eine neue Seite beginnt; unten die Seitenzahl.</summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            nSeite++;
            Rectangle oRand = e.MarginBounds;
            // Column starts as fractions of the margin width: date 0–16%, booking type 16–36%,
            // quantity 36–48%, stock 48–60%, warehouse 60–76%, information 76–100%.
            float[] aSpalten = { 0f, 0.16f, 0.36f, 0.48f, 0.60f, 0.76f };
            using (var oSchrift = new Font(FontFamily.GenericSansSerif, 8f))
            {
                // Row height is the font height plus 2 units of spacing.
                float fZeilenhoehe = oSchrift.GetHeight(e.Graphics) + 2;
                float fY = oRand.Top;
                // The loop stops one row height above the bottom margin, which keeps the page
                // number line at oRand.Bottom - fZeilenhoehe clear.
                while (nNaechsteZeile < Zeilen.Count && fY + fZeilenhoehe <= oRand.Bottom - fZeilenhoehe)
                {
                    string[] aZeile = Zeilen[nNaechsteZeile];
                    // A page break row is always consumed. It ends the page only if something was
                    // already drawn, so a break at the top of a page does not leave a blank page.
                    if (aZeile.Length == 0)
                    {
                        nNaechsteZeile++;
                        if (fY > oRand.Top)
                            break;
                        continue;
                    }
                    for (int i = 0; i < aZeile.Length; i++)
                    {
                        // Math.Min puts any cell beyond the sixth at the last column's start.
                        float fX = oRand.Left + aSpalten[Math.Min(i, aSpalten.Length - 1)] * oRand.Width;
                        // For a multi-cell row, a cell runs to the next column start or to the
                        // right edge. For example, with a width of 1000, cell 2 starts at 360 and
                        // is 480 - 360 = 120 wide.
                        float fBreite = aZeile.Length == 1 ? oRand.Width : (i + 1 < aSpalten.Length ? aSpalten[i + 1] : 1f) * oRand.Width - (fX - oRand.Left);
                        e.Graphics.DrawString(aZeile[i], oSchrift, Brushes.Black, new RectangleF(fX, fY, fBreite, fZeilenhoehe));
                    }
                    fY += fZeilenhoehe;
                    nNaechsteZeile++;
                }
                // The page number is drawn on every page, in the line that the loop condition
                // keeps free.
                e.Graphics.DrawString(Artikelkonto.Artikelkonto_Ausdruck_Seite + " " + nSeite.ToString(CultureInfo.CurrentCulture), oSchrift, Brushes.Black, oRand.Left, oRand.Bottom - fZeilenhoehe);
            }
            // More pages follow while rows remain, including the case where this page stopped at a
            // page break row.
            e.HasMorePages = nNaechsteZeile < Zeilen.Count;
        }
    }
}

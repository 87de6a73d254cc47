/*
 * Maps a tGutschriftPos row, one position of a credit note, with its quantity and prices as
 * decimals. The static GetGutschriftenWertFromBestellung runs one query on tBestellung and returns
 * three computed values as columns of a plain cylatroObject filled from the single result row, so
 * callers read them by column name.
 */
using System.Data;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tGutschriftPos: eine Position einer Gutschrift.
    /// </summary>
    public partial class cylatroGutschriftpos : cylatroObject
    {
        public cylatroGutschriftpos()
            : base("tGutschriftPos", "kGutschriftPos")
        {
        }

        public int tGutschrift_kGutschrift
        {
            get { return getInt("tGutschrift_kGutschrift"); }
            set { set("tGutschrift_kGutschrift", value); }
        }

        /// <summary>Die Auftragsposition, die die Position gutschreibt.</summary>
        public int kBestellpos
        {
            get { return getInt("kBestellpos"); }
            set { set("kBestellpos", value); }
        }

        public string cArtNr
        {
            get { return get("cArtNr", true); }
            set { set("cArtNr", value); }
        }

        public string cString
        {
            get { return get("cString", true); }
            set { set("cString", value); }
        }

        /// <summary>Der Preis je Stück, brutto.</summary>
        public decimal fVKPreis
        {
            get { return GetDecimalOrDefault("fVKPreis"); }
            set { set("fVKPreis", value); }
        }

        public decimal fVKNetto
        {
            get { return GetDecimalOrDefault("fVKNetto"); }
            set { set("fVKNetto", value); }
        }

        public decimal fMwSt
        {
            get { return GetDecimalOrDefault("fMwSt"); }
            set { set("fMwSt", value); }
        }

        public int tArtikel_kArtikel
        {
            get { return getInt("tArtikel_kArtikel"); }
            set { set("tArtikel_kArtikel", value); }
        }

        /// <summary>
        /// The quantity is a decimal, so fractional amounts such as 1.5 are kept.
        /// </summary>
        public decimal nAnzahl
        {
            get { return GetDecimalOrDefault("nAnzahl"); }
            set { set("nAnzahl", value); }
        }

        /// <summary>
        /// Was der Auftrag wert ist (BestellungsWert: Menge mal Bruttopreis seiner Positionen), was auf seine Rechnung gutgeschrieben
        /// ist (GutschriftWert) und wie viele Gutschriftspositionen dazu keine Auftragsposition haben (GutschriftPosOhneBestellPos).
        /// </summary>
        public static cylatroObject GetGutschriftenWertFromBestellung(int kBestellung)
        {
            var oWerte = new cylatroObject();
            // BestellungsWert sums quantity times gross price over the order positions, so 2 ×
            // 10.00 plus 1 × 5.50 gives 25.50. GutschriftWert sums fPreis over all credit notes on
            // the order's invoice. ISNULL turns an empty sum into 0, and CONVERT fixes both sums
            // to DECIMAL(25, 13). The count takes credit note positions whose kBestellPos is null
            // or 0. If the order has no invoice, the comparisons with a null tRechnung_kRechnung
            // never match, so GutschriftWert and the count both come out 0.
            DataRow oZeile = DB.getSingleDataRow(
                "SELECT CONVERT(DECIMAL(25, 13), ISNULL((SELECT SUM(Pos.nAnzahl * Pos.fVKPreis) FROM tbestellpos Pos WHERE Pos.tBestellung_kBestellung = tBestellung.kBestellung), 0)) AS BestellungsWert, " +
                "CONVERT(DECIMAL(25, 13), ISNULL((SELECT SUM(tGutschrift.fPreis) FROM tGutschrift WHERE tGutschrift.kRechnung = tBestellung.tRechnung_kRechnung), 0)) AS GutschriftWert, " +
                "(SELECT COUNT(*) FROM tGutschriftPos JOIN tGutschrift ON tGutschrift.kGutschrift = tGutschriftPos.tGutschrift_kGutschrift " +
                "WHERE tGutschrift.kRechnung = tBestellung.tRechnung_kRechnung AND ISNULL(tGutschriftPos.kBestellPos, 0) = 0) AS GutschriftPosOhneBestellPos " +
                "FROM tBestellung WHERE tBestellung.kBestellung = @kBestellung", new pelriTix("@kBestellung", kBestellung));
            // An unknown kBestellung yields no row; the returned object then has none of the three
            // columns filled.
            if (oZeile != null)
                oWerte.fillFromDataRow(oZeile);
            return oWerte;
        }
    }
}

/*
 * Maps a tLiefArtikel row, the link between one article and one supplier, onto typed column
 * properties, and adds lookups and updates that work on that table directly. Instances come from
 * the parameterless constructor, which fixes table and key, or from constructors that chain to it
 * and then load a row by supplier article number or by key. Exists counts rows through a passed
 * connection, while SetDurchschnittLieferzeit updates matching rows in one statement through the
 * shared DB helper. Lieferant is held only in the object and is never read from or written to the
 * row.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLiefArtikel.
    /// </summary>
    public partial class cylatroLiefartikel : cylatroLiefartikelBase
    {
        /// <summary>
        /// The loading constructors below all chain to this one first, so table and key are set
        /// before fillFromDB runs.
        /// </summary>
        public cylatroLiefartikel()
            : base("tLiefArtikel", "kLiefArtikel")
        {
        }

        public string cLiefArtNr
        {
            get { return get("cLiefArtNr", true); }
            set { set("cLiefArtNr", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cSonstiges
        {
            get { return get("cSonstiges", true); }
            set { set("cSonstiges", value); }
        }

        public DateTime dLBGeaendert
        {
            get { return getDate("dLBGeaendert"); }
            set { set("dLBGeaendert", value); }
        }

        public double fEKBrutto
        {
            get { return getDouble("fEKBrutto"); }
            set { set("fEKBrutto", value); }
        }

        public double fEKNetto
        {
            get { return getDouble("fEKNetto"); }
            set { set("fEKNetto", value); }
        }

        public double fLagerbestand
        {
            get { return getDouble("fLagerbestand"); }
            set { set("fLagerbestand", value); }
        }

        public int kLiefArtikel
        {
            get { return getInt("kLiefArtikel"); }
            set { set("kLiefArtikel", value); }
        }

        public double nAbnahmeIntervall
        {
            get { return getDouble("nAbnahmeIntervall"); }
            set { set("nAbnahmeIntervall", value); }
        }

        public int nDropShippingStandard
        {
            get { return getInt("nDropShippingStandard"); }
            set { set("nDropShippingStandard", value); }
        }

        /// <summary>
        /// Read through getInt and cast to short, the same way the base class reads nDropShipping.
        /// </summary>
        public short nLagerBeachten
        {
            get { return (short)getInt("nLagerBeachten"); }
            set { set("nLagerBeachten", value); }
        }

        public int nLieferzeit
        {
            get { return getInt("nLieferzeit"); }
            set { set("nLieferzeit", value); }
        }

        public int nMindestAbnahme
        {
            get { return getInt("nMindestAbnahme"); }
            set { set("nMindestAbnahme", value); }
        }

        public int nStandard
        {
            get { return getInt("nStandard"); }
            set { set("nStandard", value); }
        }

        public int tArtikel_kArtikel
        {
            get { return getInt("tArtikel_kArtikel"); }
            set { set("tArtikel_kArtikel", value); }
        }

        public int tLieferant_kLieferant
        {
            get { return getInt("tLieferant_kLieferant"); }
            set { set("tLieferant_kLieferant", value); }
        }

        /// <summary>Wahr, wenn der Lieferant den Artikel liefert (es eine Zeile in tLiefArtikel für beide gibt).</summary>
        public static bool Exists(int kArtikel, int kLieferant, CYLATRO.Database.IDatabaseConnection oDatenbank)
        {
            // Any count above zero gives true, so duplicate rows for the same article and supplier
            // also count as one match. This goes through the passed connection, not the shared DB
            // helper.
            return oDatenbank.ExecuteScalar<int>("SELECT COUNT(*) FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel AND tLieferant_kLieferant = @kLieferant",
                new { kArtikel, kLieferant }) > 0;
        }

        /// <summary>Der Lieferant (tLieferant_kLieferant), wie ihn der Aufrufer zuordnet.</summary>
        public cylatroLieferant Lieferant { get; set; }

        /// <summary>
        /// Setzt die Lieferzeit (nLieferzeit) des Lieferantenartikels auf den Durchschnitt der Tage von der Bestellung bis zur
        /// vollständigen Lieferung über die Positionen des Artikels beim Lieferanten, die in den letzten <paramref name="nTage"/> Tagen
        /// geliefert wurden; ohne solche Positionen bleibt sie.
        /// </summary>
        public static void SetDurchschnittLieferzeit(int kArtikel, int kLieferant, int nTage)
        {
            // For each matching row, CROSS APPLY averages the whole-day gap between the order's
            // creation date and each position's delivery date, over positions delivered on or
            // after today minus nTage days. With no such positions AVG gives NULL, and the IS NOT
            // NULL filter leaves nLieferzeit unchanged. AVG over integer DATEDIFF values
            // truncates: gaps of 3, 4 and 6 days give 13 / 3, which is stored as 4.
            DB.executeCommandSQL(@"UPDATE tliefartikel SET nLieferzeit = Lieferzeit.nTage
                                   FROM tliefartikel
                                   CROSS APPLY
                                   (
                                       SELECT AVG(DATEDIFF(DAY, tLieferantenBestellung.dErstellt, tLieferantenBestellungPos.dLieferdatum)) AS nTage
                                       FROM tLieferantenBestellungPos
                                       JOIN tLieferantenBestellung ON tLieferantenBestellung.kLieferantenBestellung = tLieferantenBestellungPos.kLieferantenBestellung
                                       WHERE tLieferantenBestellungPos.kArtikel = @kArtikel AND tLieferantenBestellung.kLieferant = @kLieferant
                                       AND tLieferantenBestellungPos.dLieferdatum >= DATEADD(DAY, -@nTage, GETDATE())
                                   ) AS Lieferzeit
                                   WHERE tliefartikel.tArtikel_kArtikel = @kArtikel AND tliefartikel.tLieferant_kLieferant = @kLieferant AND Lieferzeit.nTage IS NOT NULL",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kLieferant", kLieferant), new pelriTix("@nTage", nTage));
        }

        /// <summary>Lädt den Lieferantenartikel mit der Artikelnummer des Lieferanten (cLiefArtNr).</summary>
        public cylatroLiefartikel(string cLiefArtNr)
            : this()
        {
            // A null number is passed as an empty string. If several rows share the number, TOP 1
            // with ORDER BY kLiefArtikel loads the one with the lowest key.
            fillFromDB("SELECT TOP 1 * FROM tLiefArtikel WHERE cLiefArtNr = @cLiefArtNr ORDER BY kLiefArtikel", new pelriTix("@cLiefArtNr", cLiefArtNr ?? string.Empty));
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroLiefartikel(long kLiefArtikel)
            : this()
        {
            // The key is narrowed to int because fillFromDB is called with an int here.
            fillFromDB((int)kLiefArtikel);
        }
    }
}

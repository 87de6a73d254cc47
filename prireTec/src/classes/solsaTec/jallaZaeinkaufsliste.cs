using System;
using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tArtikelEinkaufsliste: ein Artikel auf der Einkaufsliste.
    /// </summary>
    public partial class jallaZaeinkaufsliste : cylatroObject
    {
        public jallaZaeinkaufsliste()
            : base("tArtikelEinkaufsliste", "kArtikelEinkaufsliste")
        {
        }

        public string cHinweis
        {
            get { return get("cHinweis", true); }
            set { set("cHinweis", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }

        public double fAnzahl
        {
            get { return getDouble("fAnzahl"); }
            set { set("fAnzahl", value); }
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        /// <summary>Der Schlüssel der Zeile; long, wie die Zeilen der Einkaufsliste ihn tragen, gespeichert als int.</summary>
        public long kArtikelEinkaufsliste
        {
            get { return getInt("kArtikelEinkaufsliste"); }
            set { set("kArtikelEinkaufsliste", (int)value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public int kWarenlager
        {
            get { return getInt("kWarenlager"); }
            set { set("kWarenlager", value); }
        }

        /// <summary>Der Netto-Einkaufspreis des gewählten Lieferanten.</summary>
        public double fEKNettoLieferant
        {
            get { return getDouble("fEKNettoLieferant"); }
            set { set("fEKNettoLieferant", value); }
        }

        /// <summary>
        /// Lädt die Zeile des Artikels (kArtikel): so rufen die Einkaufsliste und die Bestellvorschläge sie auf, mit dem
        /// Artikel, nicht mit dem Schlüssel der Zeile.
        /// </summary>
        public bool fillFromDB(int kArtikel)
        {
            return fillFromDB("SELECT * FROM tArtikelEinkaufsliste WHERE kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Lädt die Zeile mit ihrem Schlüssel (kArtikelEinkaufsliste): so rufen die Aktionen der Einkaufsliste sie für eine ihrer
        /// Zeilen auf (ein long, wo der Artikel ein int ist).
        /// </summary>
        public bool fillFromDB(long kArtikelEinkaufsliste)
        {
            return fillFromDB("SELECT * FROM tArtikelEinkaufsliste WHERE kArtikelEinkaufsliste = @kArtikelEinkaufsliste",
                new pelriTix("@kArtikelEinkaufsliste", (int)kArtikelEinkaufsliste));
        }

        /// <summary>Setzt das Warenlager der Zeile (kArtikelEinkaufsliste).</summary>
        public static void setWarenlager(long kArtikelEinkaufsliste, int kWarenlager)
        {
            DB.executeCommandSQL("UPDATE tArtikelEinkaufsliste SET kWarenlager = @kWarenlager WHERE kArtikelEinkaufsliste = @kArtikelEinkaufsliste",
                new pelriTix("@kWarenlager", kWarenlager), new pelriTix("@kArtikelEinkaufsliste", (int)kArtikelEinkaufsliste));
        }

        /// <summary>Setzt den Lieferanten der Zeile des Artikels.</summary>
        public static void setSupplier(int kArtikel, int kLieferant)
        {
            DB.executeCommandSQL("UPDATE tArtikelEinkaufsliste SET kLieferant = @kLieferant WHERE kArtikel = @kArtikel",
                new pelriTix("@kLieferant", kLieferant), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Setzt den Lieferanten der Zeilen der Artikel.</summary>
        public static void setSupplier(IEnumerable<int> lArtikel, int kLieferant)
        {
            foreach (int kArtikel in lArtikel)
                setSupplier(kArtikel, kLieferant);
        }

        /// <summary>Setzt den Standardlieferanten des Artikels (tLiefArtikel.nStandard = 1) als Lieferanten seiner Zeile.</summary>
        public static void setStandardSupplier(int kArtikel)
        {
            setSupplierAusLiefArtikel(kArtikel, "AND tLiefArtikel.nStandard = 1");
        }

        /// <summary>Setzt den Lieferanten des Artikels mit der kürzesten Lieferzeit als Lieferanten seiner Zeile.</summary>
        public static void setFastestSupplier(int kArtikel)
        {
            setSupplierAusLiefArtikel(kArtikel, "ORDER BY tLiefArtikel.nLieferzeit, tLiefArtikel.nStandard DESC");
        }

        /// <summary>Setzt den Lieferanten des Artikels mit dem niedrigsten Netto-Einkaufspreis als Lieferanten seiner Zeile.</summary>
        public static void setCheapestSupplier(int kArtikel)
        {
            setSupplierAusLiefArtikel(kArtikel, "ORDER BY tLiefArtikel.fEKNetto, tLiefArtikel.nStandard DESC");
        }

        /// <summary>Der erste Lieferant des Artikels (tLiefArtikel) nach der Auswahl wird der Lieferant seiner Zeile; ohne einen bleibt sie.</summary>
        private static void setSupplierAusLiefArtikel(int kArtikel, string cAuswahl)
        {
            string cLieferant = DB.getScalar("SELECT TOP 1 tLiefArtikel.tLieferant_kLieferant FROM tLiefArtikel " +
                "WHERE tLiefArtikel.tArtikel_kArtikel = @kArtikel " + cAuswahl, new pelriTix("@kArtikel", kArtikel));
            if (int.TryParse(cLieferant, out int kLieferant) && kLieferant > 0)
                setSupplier(kArtikel, kLieferant);
        }

        /// <summary>Wahr, wenn der Artikel mit diesem Lieferanten schon auf der Einkaufsliste steht.</summary>
        public new bool ExistsInDB()
        {
            return DB.getScalar("SELECT COUNT(*) FROM tArtikelEinkaufsliste WHERE kArtikel = @kArtikel AND kLieferant = @kLieferant",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kLieferant", kLieferant)) != "0";
        }

        /// <summary>Die Menge wird beim nächsten <see cref="updateInDB"/> geschrieben.</summary>
        public void MarkAnzahlDirty()
        {
            getMember("fAnzahl").Geaendert = true;
        }

        /// <summary>Der Hinweis wird beim nächsten <see cref="updateInDB"/> geschrieben.</summary>
        public void MarkHinweisDirty()
        {
            getMember("cHinweis").Geaendert = true;
        }

        /// <summary>
        /// Schreibt nur die geänderten Spalten: in die Zeile mit ihrem Schlüssel (kArtikelEinkaufsliste), oder, wenn der
        /// Datensatz ihn nicht hält, in die Zeile des Artikels (kArtikel), wie die Einkaufsliste sie ändert.
        /// </summary>
        public new int updateInDB()
        {
            string cSchluessel = kArtikelEinkaufsliste > 0 ? "kArtikelEinkaufsliste" : "kArtikel";
            HashSet<string> lTabellenSpalten = SpaltenDerTabelle();
            List<cylatroMember> lSpalten = Members.Values
                .Where(m => m.Geaendert && !m.IstVirtuell && !string.Equals(m.getName(), cSchluessel, StringComparison.OrdinalIgnoreCase) && lTabellenSpalten.Contains(m.getName()))
                .ToList();
            if (lSpalten.Count == 0)
                return 0;
            string cSQL = "UPDATE tArtikelEinkaufsliste SET " + string.Join(", ", lSpalten.Select((m, i) => "[" + m.getName() + "] = @p" + i))
                + " WHERE [" + cSchluessel + "] = @pk0";
            var lParameter = lSpalten.Select((m, i) => new pelriTix("@p" + i, m.getDbWert())).ToList();
            lParameter.Add(new pelriTix("@pk0", getInt(cSchluessel)));
            return DB.executeCommandSQL(cSQL, lParameter.ToArray());
        }

        /// <summary>
        /// Füllt die Zeile aus dem Artikel: kArtikel, cName (Wawi-Beschreibung in der Standardsprache), cArtNr, cHAN,
        /// cTeilbar, nIstVater und die Menge, die schon auf der Einkaufsliste steht (fAnzDB).
        /// </summary>
        public bool fillByArtikel(int kArtikel)
        {
            return fillFromDB("SELECT tArtikel.kArtikel, tArtikelBeschreibung.cName, tArtikel.cArtNr, tArtikel.cHAN, tArtikel.cTeilbar, tArtikel.nIstVater, " +
                "ISNULL(ArtikelEinkaufsliste.fAnzahl, 0) AS fAnzDB " +
                "FROM tArtikel " +
                "LEFT JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 " +
                "LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel " +
                "AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1 " +
                "OUTER APPLY (SELECT SUM(tArtikelEinkaufsliste.fAnzahl) AS fAnzahl FROM tArtikelEinkaufsliste " +
                "WHERE tArtikelEinkaufsliste.kArtikel = tArtikel.kArtikel) AS ArtikelEinkaufsliste " +
                "WHERE tArtikel.kArtikel = @kArtikel", new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Der Artikel (kArtikel).</summary>
        public jallaZa Artikel
        {
            get { return new jallaZa(kArtikel); }
        }
    }
}

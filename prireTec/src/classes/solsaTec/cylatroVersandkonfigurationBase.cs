/*
 * Maps one tVersandKonfiguration row, keyed by kVersandKonfiguration, onto typed properties, each
 * reading and writing the column of the same name. The nested enums give names to the integer
 * codes stored in the n-columns. Their getters cast the stored int, and their setters store the
 * int back. Text columns, such as the comma-separated key lists, hold their values as raw strings,
 * and numeric limits are kept as Von/Bis or Min/Max pairs.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tVersandKonfiguration: eine Regel des Packtischs, welches Dokument (Formular, E-Mail,
    /// Hinweistext, Export) bei welchen Lieferscheinen ausgegeben wird. Die Listen (Versandarten, Länder, Warengruppen,
    /// …) stehen als Schlüssel durch Kommas getrennt; leer heißt: nicht eingeschränkt.
    /// </summary>
    public class cylatroVersandkonfigurationBase : cylatroObject
    {
        /// <summary>Was die Regel ausgibt.</summary>
        public enum VersandkonfigurationsArten
        {
            /// <summary>
            /// These numbers are what nArt stores, so renumbering a member would change how
            /// existing rows are read.
            /// </summary>
            Lieferschein = 1,
            Warenwert = 2,
            Freitext = 3,
            Email = 4,
            Export = 5,
            ReceiptConfirmation = 6,
            Waage = 7
        }

        /// <summary>Für welche Vorgänge die Regel gilt.</summary>
        public enum AuftragsArt
        {
            /// <summary>
            /// The values are stored in nAuftragsArt, and 2 covers both of the kinds named by 0 and
            /// 1.
            /// </summary>
            NurAuftraege = 0,
            NurUmlagerungen = 1,
            AuftraegeUndUmlagerungen = 2
        }

        /// <summary>Bei welcher (Teil-)Lieferung die Regel gilt.</summary>
        public enum AusfuehrungBei
        {
            /// <summary>
            /// The values are stored in nAusfuehrungBei, so their numbers must stay fixed for
            /// existing rows.
            /// </summary>
            JederAuslieferung = 0,
            ErsterTeillieferung = 1,
            LetzterTeillieferung = 2,
            NichtBeiTeillieferung = 3,
            JederTeillieferung = 4
        }

        /// <summary>Wie die Lieferländer gewählt wurden.</summary>
        public enum LandArten
        {
            /// <summary>
            /// The values are stored in nLandTyp, and 0 stands for Keine.
            /// </summary>
            Keine = 0,
            EU = 1,
            NichtEU = 2,
            Einzelauswahl = 3
        }

        /// <summary>Wie die eigenen Felder der Artikel einschränken.</summary>
        public enum EigeneFelderFilter
        {
            /// <summary>
            /// The values are stored in nEigeneFelderFilter, and 0 means the filter is ignored.
            /// </summary>
            Ignorieren = 0,
            MindestenEinEigenesFeld = 1,
            AlleEigenenFelder = 2
        }

        /// <summary>Wie die Zustände der Artikel einschränken.</summary>
        public enum ArtikelZustandFilter
        {
            /// <summary>
            /// The values are stored in nArtikelZustandFilter, and 0 means the filter is ignored.
            /// </summary>
            Ignorieren = 0,
            MindestenEinArtikelZustand = 1,
            AlleArtikelzustaende = 2
        }

        /// <summary>Wie das Dokument ausgegeben wird (die Werte der Ausgabe).</summary>
        public enum Vorgang
        {
            /// <summary>
            /// Apart from Keiner, the values are distinct powers of two (1, 2, 4, 8, 16), so no two
            /// of them share a bit.
            /// </summary>
            Keiner = 0,
            Drucken = 1,
            Faxen = 2,
            Speichern = 4,
            Mailen = 8,
            Exportieren = 16
        }

        /// <summary>Ob die Regel von gleicher oder abweichender Liefer- und Rechnungsadresse abhängt.</summary>
        public enum DiffAdressRechnungLieferschein
        {
            /// <summary>
            /// The values are stored in nDiffAdressRechnungLieferschein, and 0 means output
            /// regardless of the addresses.
            /// </summary>
            ImmerAusgeben = 0,
            BeiGleicherAdresse = 1,
            BeiUnterschiedlicherAdresse = 2
        }

        /// <summary>
        /// Passes the table name and its single key column to the base class, which uses them to
        /// read and write the row.
        /// </summary>
        public cylatroVersandkonfigurationBase()
            : base("tVersandKonfiguration", "kVersandKonfiguration")
        {
        }

        public int kVersandKonfiguration { get => getInt("kVersandKonfiguration"); set => set("kVersandKonfiguration", value); }
        public string cName { get => get("cName", true); set => set("cName", value); }
        /// <summary>
        /// The cast accepts any stored int, so a value of 9 yields an unnamed
        /// VersandkonfigurationsArten rather than an error.
        /// </summary>
        public VersandkonfigurationsArten nArt { get => (VersandkonfigurationsArten)getInt("nArt"); set => set("nArt", (int)value); }
        public AuftragsArt nAuftragsArt { get => (AuftragsArt)getInt("nAuftragsArt"); set => set("nAuftragsArt", (int)value); }
        public AusfuehrungBei nAusfuehrungBei { get => (AusfuehrungBei)getInt("nAusfuehrungBei"); set => set("nAusfuehrungBei", (int)value); }
        /// <summary>
        /// A stored value that no member names, such as 5 (1 + 4), still casts to a Vorgang without
        /// error.
        /// </summary>
        public Vorgang nVorgang { get => (Vorgang)getInt("nVorgang"); set => set("nVorgang", (int)value); }
        public int nAnzahl { get => getInt("nAnzahl"); set => set("nAnzahl", value); }
        /// <summary>
        /// nAnzahlProPaket is a separate column from nAnzahl, and each is read and written on its
        /// own.
        /// </summary>
        public int nAnzahlProPaket { get => getInt("nAnzahlProPaket"); set => set("nAnzahlProPaket", value); }
        /// <summary>Das Vorlagenset (Formular oder E-Mail-Vorlage); 0: keins.</summary>
        public int kFormular { get => getInt("kFormular"); set => set("kFormular", value); }
        /// <summary>Der Hinweistext (Freitext) oder die Exportzeile.</summary>
        public string cText { get => get("cText", true); set => set("cText", value); }
        public int kWarenlager { get => getInt("kWarenlager"); set => set("kWarenlager", value); }
        /// <summary>
        /// fWertVon and fWertBis bound the goods value as a pair of doubles, read through
        /// getDouble.
        /// </summary>
        public double fWertVon { get => getDouble("fWertVon"); set => set("fWertVon", value); }
        public double fWertBis { get => getDouble("fWertBis"); set => set("fWertBis", value); }
        /// <summary>
        /// fGewichtMin and fGewichtMax form the weight pair, also kept as doubles.
        /// </summary>
        public double fGewichtMin { get => getDouble("fGewichtMin"); set => set("fGewichtMin", value); }
        public double fGewichtMax { get => getDouble("fGewichtMax"); set => set("fGewichtMax", value); }
        /// <summary>
        /// The article dimensions are kept as integer Von/Bis pairs for width, height and length.
        /// </summary>
        public int nArtikelBreiteVon { get => getInt("nArtikelBreiteVon"); set => set("nArtikelBreiteVon", value); }
        public int nArtikelBreiteBis { get => getInt("nArtikelBreiteBis"); set => set("nArtikelBreiteBis", value); }
        public int nArtikelHoeheVon { get => getInt("nArtikelHoeheVon"); set => set("nArtikelHoeheVon", value); }
        public int nArtikelHoeheBis { get => getInt("nArtikelHoeheBis"); set => set("nArtikelHoeheBis", value); }
        public int nArtikelLaengeVon { get => getInt("nArtikelLaengeVon"); set => set("nArtikelLaengeVon", value); }
        public int nArtikelLaengeBis { get => getInt("nArtikelLaengeBis"); set => set("nArtikelLaengeBis", value); }
        /// <summary>Die Versandarten, ",3,7,".</summary>
        public string cVersandartListe { get => get("cVersandartListe", true); set => set("cVersandartListe", value); }
        public int nAlleOhneVersandart { get => getInt("nAlleOhneVersandart"); set => set("nAlleOhneVersandart", value); }
        /// <summary>Die Lieferländer als ISO3-Codes, "DEU,AUT".</summary>
        public string cLaenderListeISO { get => get("cLaenderListeISO", true); set => set("cLaenderListeISO", value); }
        public LandArten nLandTyp { get => (LandArten)getInt("nLandTyp"); set => set("nLandTyp", (int)value); }
        /// <summary>
        /// cWarengruppen holds comma-separated keys in the same form as cVersandartListe.
        /// </summary>
        public string cWarengruppen { get => get("cWarengruppen", true); set => set("cWarengruppen", value); }
        /// <summary>1: ein Artikel der Warengruppen genügt; 0: alle Artikel müssen aus ihnen sein.</summary>
        public int nEnthaeltArtAusWarengruppe { get => getInt("nEnthaeltArtAusWarengruppe"); set => set("nEnthaeltArtAusWarengruppe", value); }
        public int nAlleOhneWarengruppe { get => getInt("nAlleOhneWarengruppe"); set => set("nAlleOhneWarengruppe", value); }
        public string cPlattformen { get => get("cPlattformen", true); set => set("cPlattformen", value); }
        public string cShops { get => get("cShops", true); set => set("cShops", value); }
        public string cFirmen { get => get("cFirmen", true); set => set("cFirmen", value); }
        public string cZahlungsarten { get => get("cZahlungsarten", true); set => set("cZahlungsarten", value); }
        public int nAlleOhneZahlungsart { get => getInt("nAlleOhneZahlungsart"); set => set("nAlleOhneZahlungsart", value); }
        public string cVersandklassen { get => get("cVersandklassen", true); set => set("cVersandklassen", value); }
        public string cKundengruppen { get => get("cKundengruppen", true); set => set("cKundengruppen", value); }
        public string cBenutzer { get => get("cBenutzer", true); set => set("cBenutzer", value); }
        /// <summary>
        /// Like the other enum properties, the value is stored as an int and cast back when read.
        /// </summary>
        public DiffAdressRechnungLieferschein nDiffAdressRechnungLieferschein { get => (DiffAdressRechnungLieferschein)getInt("nDiffAdressRechnungLieferschein"); set => set("nDiffAdressRechnungLieferschein", (int)value); }
        public EigeneFelderFilter nEigeneFelderFilter { get => (EigeneFelderFilter)getInt("nEigeneFelderFilter"); set => set("nEigeneFelderFilter", (int)value); }
        public ArtikelZustandFilter nArtikelZustandFilter { get => (ArtikelZustandFilter)getInt("nArtikelZustandFilter"); set => set("nArtikelZustandFilter", (int)value); }
    }
}

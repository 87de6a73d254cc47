/*
 * Wraps one row of tWarenLagerOptionen, keyed by kWarenLager, as typed properties. Each getter
 * reads a column through the inherited getInt, and each setter hands the column name and value to
 * the inherited set. Many columns appear twice: once as a raw int, and once as a bool wrapper that
 * is true only when the stored value is exactly 1 and writes back 1 or 0. Both views therefore
 * share one stored value. Three columns are exposed as enums declared in the base class,
 * fillByWarenlager loads the row of one warehouse, and OnMemberChanged turns the names it receives
 * into PropertyChanged events for binding.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLagerOptionen: die Arbeitsweise eines Lagers (Versandboxen, rollende Kommissionierung, …).
    /// </summary>
    public partial class cylatroWarenlageroptionen : cylatroWarenlageroptionenBase, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Empty on purpose: the base constructor already binds the object to table
        /// tWarenLagerOptionen with kWarenLager as key column, so nothing is loaded here;
        /// fillByWarenlager does the loading.
        /// </summary>
        public cylatroWarenlageroptionen()
        {
        }

        /// <summary>
        /// This is the pattern for every int property here: the getter returns getInt for the
        /// column of the same name, and the setter passes the value to set unchanged. There is no
        /// range check, so values other than 0 and 1 are stored as given.
        /// </summary>
        public int nVersandboxenProzess
        {
            get { return getInt("nVersandboxenProzess"); }
            set { set("nVersandboxenProzess", value); }
        }

        public int nVersandboxenProzessmitRoKo
        {
            get { return getInt("nVersandboxenProzessmitRoKo"); }
            set { set("nVersandboxenProzessmitRoKo", value); }
        }

        public int nRollendeKommissionierung
        {
            get { return getInt("nRollendeKommissionierung"); }
            set { set("nRollendeKommissionierung", value); }
        }

        public int nEazyShipping
        {
            get { return getInt("nEazyShipping"); }
            set { set("nEazyShipping", value); }
        }
    

        /// <summary>1: Ware mit abgelaufenem MHD wird nicht eingebucht.</summary>
        public int nAbgelaufenesMHDNichtEinbuchen
        {
            // Shares its column with IstAbgelaufenesMHDNichtEinbuchen. Writing 2 here makes that
            // wrapper read false, because it tests for exactly 1.
            get { return getInt("nAbgelaufenesMHDNichtEinbuchen"); }
            set { set("nAbgelaufenesMHDNichtEinbuchen", value); }
        }

        /// <summary>1: ein Artikel, der im Wareneingang Lagerbestand bekommt, darf auch unter null gehen (cLagerKleinerNull).</summary>
        public int nLagerKleinerNullImWESetzen
        {
            get { return getInt("nLagerKleinerNullImWESetzen"); }
            set { set("nLagerKleinerNullImWESetzen", value); }
        }
    

        /// <summary>Wahr, wenn freie Positionen der Versandboxen Schaltflächen bekommen (nVersandBoxenFreiPosButtons = 1).</summary>
        public bool istVersandBoxenFreiPosButtons
        {
            // Tests for exactly 1, so a stored 2 or -1 reads as false. This wrapper has no setter,
            // unlike istWeAufVorgabeplatz below.
            get { return getInt("nVersandBoxenFreiPosButtons") == 1; }
        }

        /// <summary>Wahr, wenn Versandboxen gescannt werden (nVersandboxenScan = 1).</summary>
        public bool istVersandboxenScan
        {
            get { return getInt("nVersandboxenScan") == 1; }
        }
    

        /// <summary>Der Platz, auf den der Wareneingang bucht (0: keiner).</summary>
        public int kWarenLagerPlatzEingang
        {
            get { return getInt("kWarenLagerPlatzEingang"); }
            set { set("kWarenLagerPlatzEingang", value); }
        }

        /// <summary>1: Ware aus dem Wareneingang geht direkt in den Warenausgang.</summary>
        public int nWADirektAusWE
        {
            get { return getInt("nWADirektAusWE"); }
            set { set("nWADirektAusWE", value); }
        }

        /// <summary>1: direkt aus dem Wareneingang nur Aufträge mit einem Artikel.</summary>
        public int nWADirektAusWE1Artikel
        {
            // Shares its column with IstWADirektAusWE1Artikel. This int view can store values that
            // the bool view would collapse to 0 or 1.
            get { return getInt("nWADirektAusWE1Artikel"); }
            set { set("nWADirektAusWE1Artikel", value); }
        }

        /// <summary>Ab wie viel Prozent freiem Platz auch leere Boxen direkt aus dem Wareneingang belegt werden (0: nie).</summary>
        public int nWADirektAusWEAuchLeereBoxenBelegenFreiProzent
        {
            // Stored without clamping, so values such as 150 or -5 are kept exactly as they are
            // set.
            get { return getInt("nWADirektAusWEAuchLeereBoxenBelegenFreiProzent"); }
            set { set("nWADirektAusWEAuchLeereBoxenBelegenFreiProzent", value); }
        }

        /// <summary>1: beim Verpacken wird der Hinweis der Bestellung gezeigt.</summary>
        public int nVerpackenBestellhinweis
        {
            get { return getInt("nVerpackenBestellhinweis"); }
            set { set("nVerpackenBestellhinweis", value); }
        }

        /// <summary>1: beim Verpacken wird die Anmerkung der Bestellung gezeigt.</summary>
        public int nVerpackenAnmerkung
        {
            get { return getInt("nVerpackenAnmerkung"); }
            set { set("nVerpackenAnmerkung", value); }
        }

        /// <summary>Wahr, wenn der Wareneingang auf den vorgegebenen Platz bucht (nWeAufVorgabeplatz = 1).</summary>
        public bool istWeAufVorgabeplatz
        {
            // Getter and setter use the same column, so setting true writes 1 and the getter's
            // test == 1 then holds; setting false writes 0.
            get { return getInt("nWeAufVorgabeplatz") == 1; }
            set { set("nWeAufVorgabeplatz", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn die Versandart im Warenausgang gescannt wird (nWAVersandartScan = 1).</summary>
        public bool istWAVersandartScan
        {
            // Shares its column with the int property nWAVersandartScan. If that holds 2, this
            // reads false, and writing false here replaces the 2 with 0.
            get { return getInt("nWAVersandartScan") == 1; }
            set { set("nWAVersandartScan", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn ein teilgelieferter Auftrag im Warenausgang nicht geteilt wird (nWAKeinAuftragSplittBeiTeillief = 1).</summary>
        public bool istWAKeinAuftragSplittBeiTeillief
        {
            // Read-only here; the column has no writer in this class.
            get { return getInt("nWAKeinAuftragSplittBeiTeillief") == 1; }
        }

        /// <summary>Wahr, wenn freie Positionen beim Verpacken Schaltflächen bekommen (nEazyShippingFreiPosButtons = 1).</summary>
        public bool istEazyShippingFreiPosButtons
        {
            get { return getInt("nEazyShippingFreiPosButtons") == 1; }
            set { set("nEazyShippingFreiPosButtons", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn Artikel beim Verpacken eine Schaltfläche bekommen (nEazyShippingArtikelButton = 1).</summary>
        public bool istEazyShippingArtikelButton
        {
            get { return getInt("nEazyShippingArtikelButton") == 1; }
            set { set("nEazyShippingArtikelButton", value ? 1 : 0); }
        }

        /// <summary>Der Platz, auf dem die Ladungsträger der Picklisten in Bearbeitung stehen.</summary>
        public int kWarenlagerPlatzInBearbeitung
        {
            get { return getInt("kWarenlagerPlatzInBearbeitung"); }
            set { set("kWarenlagerPlatzInBearbeitung", value); }
        }

        /// <summary>Wahr, wenn die gepickte Menge bestätigt werden muss (nMengeBestaetigen = 1).</summary>
        public bool istMengeBestaetigen
        {
            get { return getInt("nMengeBestaetigen") == 1; }
            set { set("nMengeBestaetigen", value ? 1 : 0); }
        }

        /// <summary>1: Artikelattribute werden bei der Wahl der Versandbox beachtet.</summary>
        public int nArtikelAttributeBeachten
        {
            get { return getInt("nArtikelAttributeBeachten"); }
            set { set("nArtikelAttributeBeachten", value); }
        }

        // Die Schalter, die das WMS liest: ein Wahrheitswert ist die Spalte n… gleich 1.

        public int kKategorieNeuerArtikel
        {
            get { return getInt("kKategorieNeuerArtikel"); }
            set { set("kKategorieNeuerArtikel", value); }
        }

        /// <summary>
        /// Same column as the bool AllePackHinweiseAlsPopUp further down, so either property can
        /// change it.
        /// </summary>
        public int nAllePackHinweiseAlsPopUp
        {
            get { return getInt("nAllePackHinweiseAlsPopUp"); }
            set { set("nAllePackHinweiseAlsPopUp", value); }
        }

        public int nAutoAbmelden
        {
            get { return getInt("nAutoAbmelden"); }
            set { set("nAutoAbmelden", value); }
        }

        /// <summary>
        /// Kept as an int, although the base class declares Platzarten for this column; cast with
        /// (Platzarten) to compare against Keine (0) or EingangAusgang (1).
        /// </summary>
        public int nBesondereWEPlaetze
        {
            get { return getInt("nBesondereWEPlaetze"); }
            set { set("nBesondereWEPlaetze", value); }
        }

        public int nRetourenPlatzManuellWaehlen
        {
            get { return getInt("nRetourenPlatzManuellWaehlen"); }
            set { set("nRetourenPlatzManuellWaehlen", value); }
        }

        /// <summary>
        /// Paired with IstUeberlieferung, and the next property with IstUeberlieferungNachfragen.
        /// The two columns are independent, and nothing here keeps the second from being 1 while
        /// the first is 0.
        /// </summary>
        public int nUeberlieferung
        {
            get { return getInt("nUeberlieferung"); }
            set { set("nUeberlieferung", value); }
        }

        public int nUeberlieferungNachfragen
        {
            get { return getInt("nUeberlieferungNachfragen"); }
            set { set("nUeberlieferungNachfragen", value); }
        }

        /// <summary>
        /// Same column as IstVerpackenMehrMengeErlaubt; a bool write there stores 1 or 0 here.
        /// </summary>
        public int nVerpackenMehrMengeErlaubt
        {
            get { return getInt("nVerpackenMehrMengeErlaubt"); }
            set { set("nVerpackenMehrMengeErlaubt", value); }
        }

        /// <summary>
        /// The on/off column next to nWADirektAusWEAuchLeereBoxenBelegenFreiProzent and the Zulauf
        /// column below. These are three separate columns, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        public int nWADirektAusWEAuchLeereBoxenBelegen
        {
            get { return getInt("nWADirektAusWEAuchLeereBoxenBelegen"); }
            set { set("nWADirektAusWEAuchLeereBoxenBelegen", value); }
        }

        public int nWADirektAusWEAuchLeereBoxenBelegenZulauf
        {
            get { return getInt("nWADirektAusWEAuchLeereBoxenBelegenZulauf"); }
            set { set("nWADirektAusWEAuchLeereBoxenBelegenZulauf", value); }
        }

        /// <summary>
        /// Shares its column with IstWEMengeInArtField. The same holds for nWENeuenArtikelAnlegen
        /// and nWEOffeneBestellungsmengenZeigen below, each with its Ist… wrapper.
        /// </summary>
        public int nWEMengeInArtField
        {
            get { return getInt("nWEMengeInArtField"); }
            set { set("nWEMengeInArtField", value); }
        }

        public int nWENeuenArtikelAnlegen
        {
            get { return getInt("nWENeuenArtikelAnlegen"); }
            set { set("nWENeuenArtikelAnlegen", value); }
        }

        public int nWEOffeneBestellungsmengenZeigen
        {
            get { return getInt("nWEOffeneBestellungsmengenZeigen"); }
            set { set("nWEOffeneBestellungsmengenZeigen", value); }
        }

        public bool GanzeBestellungVerpackenInEazyShip
        {
            // Read-only; to change it, write the int property nGanzeBestellungVerpackenInEazyShip,
            // which sets the same column.
            get { return getInt("nGanzeBestellungVerpackenInEazyShip") == 1; }
        }

        public bool GanzeBestellungVerpackenNurPickInEazyShip
        {
            // Read-only, and this class has no int property for this column.
            get { return getInt("nGanzeBestellungVerpackenNurPickInEazyShip") == 1; }
        }

        public bool IstChargen
        {
            // Reads nChargen, which the base class also exposes as a settable int; writes go
            // through that property. IstMHD below does the same with the base property nMHD.
            get { return getInt("nChargen") == 1; }
        }

        public bool IstDirektBuchenAktiv
        {
            // Writes 1 or 0, so a value other than these stored earlier is lost on the first write
            // through this wrapper.
            get { return getInt("nDirektBuchenAktiv") == 1; }
            set { set("nDirektBuchenAktiv", value ? 1 : 0); }
        }

        public bool IstKommentarPflichtMinusbuchung
        {
            // This flag and the two after it are read-only, and each tests its own column for
            // exactly 1.
            get { return getInt("nKommentarPflichtMinusbuchung") == 1; }
        }

        public bool IstKommentarPflichtPlusbuchung
        {
            get { return getInt("nKommentarPflichtPlusbuchung") == 1; }
        }

        public bool IstKommentarPflichtUmlagerung
        {
            get { return getInt("nKommentarPflichtUmlagerung") == 1; }
        }

        public bool IstMHD
        {
            get { return getInt("nMHD") == 1; }
        }

        public bool IstUseScannerImWE
        {
            // Backed by the base class's int property nUseScannerImWE; both views write the same
            // column.
            get { return getInt("nUseScannerImWE") == 1; }
            set { set("nUseScannerImWE", value ? 1 : 0); }
        }

        public bool MobilerPacktischMengeBestaetigen
        {
            get { return getInt("nMobilerPacktischMengeBestaetigen") == 1; }
        }

        public bool istArtikelAnmerkungenPackhinweis
        {
            get { return getInt("nArtikelAnmerkungenPackhinweis") == 1; }
            set { set("nArtikelAnmerkungenPackhinweis", value ? 1 : 0); }
        }

        public bool istEazyShippingArtikelDetails
        {
            get { return getInt("nEazyShippingArtikelDetails") == 1; }
        }

        public bool istEazyShippingKeineRechnungBeiNullEuro
        {
            get { return getInt("nEazyShippingKeineRechnungBeiNullEuro") == 1; }
            set { set("nEazyShippingKeineRechnungBeiNullEuro", value ? 1 : 0); }
        }

        public bool istEazyShippingKeinenRechnungOhneDruck
        {
            get { return getInt("nEazyShippingKeinenRechnungOhneDruck") == 1; }
            set { set("nEazyShippingKeinenRechnungOhneDruck", value ? 1 : 0); }
        }

        public bool istEazyShippingSplittAuftrag
        {
            get { return getInt("nEazyShippingSplittAuftrag") == 1; }
            set { set("nEazyShippingSplittAuftrag", value ? 1 : 0); }
        }

        public bool istKeineLiefNachfrage
        {
            // Shares its column with the enum property nKeineLiefNachfrage. For example, if that
            // holds LiefNachfrageMuss (2), this reads false, and setting false here writes 0,
            // which is LiefNachfrageKann.
            get { return getInt("nKeineLiefNachfrage") == 1; }
            set { set("nKeineLiefNachfrage", value ? 1 : 0); }
        }

        public bool istMobilerPacktischKeineRechnungBeiNullEuro
        {
            get { return getInt("nMobilerPacktischKeineRechnungBeiNullEuro") == 1; }
        }

        public bool istMobilerPacktischKeinenRechnungOhneDruck
        {
            get { return getInt("nMobilerPacktischKeinenRechnungOhneDruck") == 1; }
        }

        public bool istVerpackenKundenKommentar
        {
            get { return getInt("nVerpackenKundenKommentar") == 1; }
        }

        public bool istVersandBoxenArtikelButtons
        {
            get { return getInt("nVersandBoxenArtikelButtons") == 1; }
        }

        public bool istWAVerpackteArtikelNachUnten
        {
            get { return getInt("nWAVerpackteArtikelNachUnten") == 1; }
            set { set("nWAVerpackteArtikelNachUnten", value ? 1 : 0); }
        }

        public bool istWEFremdeWarenlagerAnzeigen
        {
            get { return getInt("nWEFremdeWarenlagerAnzeigen") == 1; }
            set { set("nWEFremdeWarenlagerAnzeigen", value ? 1 : 0); }
        }

        public bool istWEInLeereBoxenNurBeiVorkomm
        {
            get { return getInt("nWEInLeereBoxenNurBeiVorkomm") == 1; }
        }

        /// <summary>Lädt die Optionen des Lagers; wahr, wenn es welche hat.</summary>
        public bool fillByWarenlager(int kWarenLager)
        {
            // Passes the warehouse key straight to fillFromDB. The base constructor named
            // kWarenLager as key column of tWarenLagerOptionen, so this looks up that warehouse's
            // options row, and the return value is whatever fillFromDB reports.
            return fillFromDB(kWarenLager);
        }

        /// <summary>Das Lager, dem die Optionen gehören.</summary>
        public int kWarenLager
        {
            // Reads the key column, the same value fillByWarenlager selects the row by.
            get { return getInt("kWarenLager"); }
            set { set("kWarenLager", value); }
        }

        public int nWAVersandartScan
        {
            // The int view of the column behind istWAVersandartScan; see there for how the two
            // interact.
            get { return getInt("nWAVersandartScan"); }
            set { set("nWAVersandartScan", value); }
        }

        /// <summary>1: der Packtisch druckt bei einem Auftrag mit einem Artikel sofort.</summary>
        public int nEinArtikelProzessDirektDruck
        {
            get { return getInt("nEinArtikelProzessDirektDruck"); }
            set { set("nEinArtikelProzessDirektDruck", value); }
        }

        public int nEinArtikelProzessVersandartPflicht
        {
            get { return getInt("nEinArtikelProzessVersandartPflicht"); }
            set { set("nEinArtikelProzessVersandartPflicht", value); }
        }

        public int nEinArtikelProzessGewichtPflicht
        {
            get { return getInt("nEinArtikelProzessGewichtPflicht"); }
            set { set("nEinArtikelProzessGewichtPflicht", value); }
        }

        public int nGanzeBestellungVerpackenInEazyShip
        {
            // Same column as the read-only bool GanzeBestellungVerpackenInEazyShip; this is the
            // only writer for it in this class.
            get { return getInt("nGanzeBestellungVerpackenInEazyShip"); }
            set { set("nGanzeBestellungVerpackenInEazyShip", value); }
        }

        public int nPackHinweisVorVerpacken
        {
            get { return getInt("nPackHinweisVorVerpacken"); }
            set { set("nPackHinweisVorVerpacken", value); }
        }

        public int nPickenOhneScan
        {
            get { return getInt("nPickenOhneScan"); }
            set { set("nPickenOhneScan", value); }
        }

        public bool IstVerpackenMehrMengeErlaubt
        {
            // The writable bool partner of nVerpackenMehrMengeErlaubt.
            get { return getInt("nVerpackenMehrMengeErlaubt") == 1; }
            set { set("nVerpackenMehrMengeErlaubt", value ? 1 : 0); }
        }

        public bool istPacktischMHDChargeNichtScannen
        {
            get { return getInt("nPacktischMHDChargeNichtScannen") == 1; }
            set { set("nPacktischMHDChargeNichtScannen", value ? 1 : 0); }
        }

        public bool IstWADirektAusWE1Artikel
        {
            // Writable bool partner of nWADirektAusWE1Artikel; setting it collapses any stored
            // value to 1 or 0.
            get { return getInt("nWADirektAusWE1Artikel") == 1; }
            set { set("nWADirektAusWE1Artikel", value ? 1 : 0); }
        }

        public bool IstTeilrechnungEazyshipping
        {
            get { return getInt("nTeilrechnungEazyshipping") == 1; }
            set { set("nTeilrechnungEazyshipping", value ? 1 : 0); }
        }

        public bool IstKartonagenabfrageVerpflichtend
        {
            get { return getInt("nKartonagenabfrageVerpflichtend") == 1; }
            set { set("nKartonagenabfrageVerpflichtend", value ? 1 : 0); }
        }

        public bool IstWADirektWE1ArtikelMengenCheck
        {
            get { return getInt("nWADirektWE1ArtikelMengenCheck") == 1; }
            set { set("nWADirektWE1ArtikelMengenCheck", value ? 1 : 0); }
        }

        public bool AllePackHinweiseAlsPopUp
        {
            get { return getInt("nAllePackHinweiseAlsPopUp") == 1; }
            set { set("nAllePackHinweiseAlsPopUp", value ? 1 : 0); }
        }

        public bool IstVerpackenAnmerkung
        {
            // This wrapper and the next share their columns with nVerpackenAnmerkung and
            // nVerpackenBestellhinweis above, so writes through either view show in both.
            get { return getInt("nVerpackenAnmerkung") == 1; }
            set { set("nVerpackenAnmerkung", value ? 1 : 0); }
        }

        public bool IstVerpackenBestellhinweis
        {
            get { return getInt("nVerpackenBestellhinweis") == 1; }
            set { set("nVerpackenBestellhinweis", value ? 1 : 0); }
        }

        public int nKundeEigenesFeld
        {
            get { return getInt("nKundeEigenesFeld"); }
            set { set("nKundeEigenesFeld", value); }
        }

        public int nWAHintDisappearAfterXSeconds
        {
            // Stored as given; nothing here converts it into a duration or rejects 0 or negative
            // values.
            get { return getInt("nWAHintDisappearAfterXSeconds"); }
            set { set("nWAHintDisappearAfterXSeconds", value); }
        }

        public bool istArtikelbezeichnungAusArtikel
        {
            get { return getInt("nArtikelbezeichnungAusArtikel") == 1; }
            set { set("nArtikelbezeichnungAusArtikel", value ? 1 : 0); }
        }

        /// <summary>Teilmengen (nTeilmengen 1) erlaubt.</summary>
        public bool nTeilmengen
        {
            // Despite its n prefix, this is a bool: reads test for exactly 1, and writes store 1
            // or 0. nRetoureAufVorgabeplatz below behaves the same way.
            get { return getInt("nTeilmengen") == 1; }
            set { set("nTeilmengen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn Ware mit abgelaufenem MHD nicht eingebucht wird (nAbgelaufenesMHDNichtEinbuchen = 1).</summary>
        public bool IstAbgelaufenesMHDNichtEinbuchen
        {
            // Bool partner of nAbgelaufenesMHDNichtEinbuchen; see there for how a stored 2 reads.
            get { return getInt("nAbgelaufenesMHDNichtEinbuchen") == 1; }
            set { set("nAbgelaufenesMHDNichtEinbuchen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn die Menge aus eckigen Klammern im Artikelfeld gelesen wird (nWEMengeInArtField = 1).</summary>
        public bool IstWEMengeInArtField
        {
            get { return getInt("nWEMengeInArtField") == 1; }
            set { set("nWEMengeInArtField", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn Überlieferung erlaubt ist (nUeberlieferung = 1).</summary>
        public bool IstUeberlieferung
        {
            get { return getInt("nUeberlieferung") == 1; }
            set { set("nUeberlieferung", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn bei Überlieferung nachgefragt wird (nUeberlieferungNachfragen = 1).</summary>
        public bool IstUeberlieferungNachfragen
        {
            get { return getInt("nUeberlieferungNachfragen") == 1; }
            set { set("nUeberlieferungNachfragen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn nicht zugeordnete Artikel im Wareneingang angelegt werden (nWENeuenArtikelAnlegen = 1).</summary>
        public bool IstWENeuenArtikelAnlegen
        {
            get { return getInt("nWENeuenArtikelAnlegen") == 1; }
            set { set("nWENeuenArtikelAnlegen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn der Wareneingang die offenen Bestellmengen zeigt (nWEOffeneBestellungsmengenZeigen = 1).</summary>
        public bool IstWEOffeneBestellungsmengenZeigen
        {
            get { return getInt("nWEOffeneBestellungsmengenZeigen") == 1; }
            set { set("nWEOffeneBestellungsmengenZeigen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn im freien Wareneingang der Lieferantenartikel selbst zugeordnet wird (nFreierWeLieferantenArtikelAutoZuordnung = 1).</summary>
        public bool istFreierWeLieferantenArtikelAutoZuordnung
        {
            get { return getInt("nFreierWeLieferantenArtikelAutoZuordnung") == 1; }
            set { set("nFreierWeLieferantenArtikelAutoZuordnung", value ? 1 : 0); }
        }

        /// <summary>Woher der freie Wareneingang den Einkaufspreis nimmt, wenn er unbekannt ist.</summary>
        public FreierWeEKUnbekanntHandling nFreierWeEKUnbekanntHandling
        {
            // The int is cast without a check, which C# allows for any value. For example, a
            // stored 2 yields EKAusLiefArt, and a stored 7 yields an enum value with no name.
            get { return (FreierWeEKUnbekanntHandling)getInt("nFreierWeEKUnbekanntHandling"); }
            set { set("nFreierWeEKUnbekanntHandling", (int)value); }
        }

        /// <summary>Ob der Wareneingang nach dem Lieferanten fragt (1: nie, wie <see cref="istKeineLiefNachfrage"/>).</summary>
        public KeineLiefNachfrage nKeineLiefNachfrage
        {
            // Enum view of the column behind istKeineLiefNachfrage. Only Immer (1) makes that bool
            // read true.
            get { return (KeineLiefNachfrage)getInt("nKeineLiefNachfrage"); }
            set { set("nKeineLiefNachfrage", (int)value); }
        }

        /// <summary>Wahr, wenn der Wareneingang die Artikel nach dem Einbuchdatum sortiert (nWESortArtikelByEinbuchdatum = 1).</summary>
        public bool istWESortArtikelByEinbuchdatum
        {
            get { return getInt("nWESortArtikelByEinbuchdatum") == 1; }
            set { set("nWESortArtikelByEinbuchdatum", value ? 1 : 0); }
        }

        /// <summary>In welcher Reihenfolge der Wareneingang die Plätze vorschlägt.</summary>
        public WePlatzSortierung nWePlatzSortierung
        {
            // An unnamed stored value, for example 9, casts to (WePlatzSortierung)9, so a switch
            // over the six named members reaches its default branch.
            get { return (WePlatzSortierung)getInt("nWePlatzSortierung"); }
            set { set("nWePlatzSortierung", (int)value); }
        }

        /// <summary>Wahr, wenn Retouren auf den vorgegebenen Platz gebucht werden (Spalte nRetoureAufVorgabeplatz = 1).</summary>
        public bool nRetoureAufVorgabeplatz
        {
            // Bool with an n prefix: the getter returns the test == 1, not the raw column value.
            get { return getInt("nRetoureAufVorgabeplatz") == 1; }
            set { set("nRetoureAufVorgabeplatz", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn MHD und Charge an beliebiger Stelle erfasst werden dürfen (nMHDChargeAnywhere = 1).</summary>
        public bool IstMHDChargeAnywhere
        {
            get { return getInt("nMHDChargeAnywhere") == 1; }
            set { set("nMHDChargeAnywhere", value ? 1 : 0); }
        }

        /// <summary>
        /// Stays null until WawiOptions is first read. From then on, the ?? returns this same
        /// instance each time.
        /// </summary>
        private prireTec.classes.Models.GlobaleEinstellungen.WawiOptions _wawiOptions;

        /// <summary>Die globalen Einstellungen (tOptions), die mit den Lageroptionen gezeigt werden; beim ersten Lesen geladen.</summary>
        public prireTec.classes.Models.GlobaleEinstellungen.WawiOptions WawiOptions => _wawiOptions ?? (_wawiOptions = new prireTec.classes.Models.GlobaleEinstellungen.WawiOptions());

        /// <summary>
        /// Null while nothing is subscribed; the ?. in OnMemberChanged covers that case.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>Meldet die gesetzte Spalte der gebundenen Oberfläche.</summary>
        protected override void OnMemberChanged(string cName)
        {
            // Raises PropertyChanged with cName unchanged. With no subscribers, the ?. skips the
            // call, so setting values works without any UI attached.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(cName));
        }
    }
}

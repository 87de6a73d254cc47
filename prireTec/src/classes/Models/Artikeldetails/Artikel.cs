/*
 * Holds one article of tArtikel and reads and writes its parts. Scalar values live in dictionaries
 * keyed by the property name that CallerMemberName passes to shared getters and setters, and the
 * static dictionaries map each name to its tArtikel column. Collections such as pictures, texts,
 * variations or suppliers are read from their tables on first access and kept with a snapshot of
 * what was stored. Setters record the property name in lGeaendert. Save writes only the parts that
 * were loaded, changed or adopted, each against its snapshot, and ends with one UPDATE of the
 * changed tArtikel columns; Laden reads an existing article, NeuesKind prepares a new child.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.OldArtikeldetailsStructure;
using melveFen.Models.MVCModels.ArtikelDetails.ViewModels.Allgemein;
using prireTec.classes.Models.Bilder;
using prireTec.classes.Models.Logging;
using prireTec.classes.Models.Merkmale;
using prireTec.classes.Models.ProxyBase.Interfaces;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Artikeldetails
{
    /// <summary>
    /// Ein Artikel mit Nummer und Name, aus tArtikel und seiner Beschreibung in der Standardsprache gelesen, mit seinen
    /// Maßen, Gewichten, seinem Einkaufspreis, seinen Merkmalen, Konfigurationsgruppen und Lageroptionen.
    /// </summary>
    public class Artikel : IArtikel, IProxyWithPk<IArtikel>
    {
        /// <summary>
        /// Die Spalte von tArtikel zu jeder Zahl des Artikels.
        /// </summary>
        private static readonly Dictionary<string, string> dSpalten = new Dictionary<string, string>
        {
            { nameof(ArtikelGewicht), "fArtGewicht" },
            { nameof(VersandGewicht), "fGewicht" },
            { nameof(Breite), "fBreite" },
            { nameof(Hoehe), "fHoehe" },
            { nameof(Laenge), "fLaenge" },
            { nameof(Gld), "fEKNetto" },
        };

        /// <summary>
        /// Die Spalte von tArtikel zu jedem Preis und jeder Menge des Grundpreises (nicht von <see cref="Laden"/> gelesen, sondern
        /// beim ersten Lesen eines von ihnen; den Verkaufspreis liest auch der Datensatz).
        /// </summary>
        private static readonly Dictionary<string, string> dPreisSpalten = new Dictionary<string, string>
        {
            { nameof(VkNetto), "fVKNetto" },
            { nameof(VkAmazon), "fAmazonVK" },
            { nameof(VkeBay), "fEbayPreis" },
            { nameof(UVP), "fUVP" },
            { nameof(MassMenge), "fMassMenge" },
            { nameof(GrundPreisMenge), "fGrundpreisMenge" },
            { nameof(InternalGrundpreis), "fVPEWert" },
        };

        /// <summary>
        /// Die Spalte von tArtikel zu jeder Einheit und zum Schalter des Grundpreises, mit den Preisen gelesen.
        /// </summary>
        private static readonly Dictionary<string, string> dEinheitSpalten = new Dictionary<string, string>
        {
            { nameof(VerkaufsEinheit), "kVerkaufsEinheit" },
            { nameof(VpeEinheit), "cVPEEinheit" },
            { nameof(MassEinheit), "kMassEinheit" },
            { nameof(GrundPreisEinheit), "kGrundPreisEinheit" },
            { nameof(GrundpreisBerechnen), "nVPE" },
        };

        /// <summary>
        /// Die Spalte von tArtikel zu jeder Lageroption des Artikels.
        /// </summary>
        private static readonly Dictionary<string, string> dLagerSpalten = new Dictionary<string, string>
        {
            { nameof(AutomatischeLiefertageberechnung), "nAutomatischeLiefertageberechnung" },
            { nameof(LiefertageWennAusverkauft), "nLiefertageWennAusverkauft" },
            { nameof(LieferStatus), "kLieferStatus" },
            { nameof(Bearbeitungszeit), "nBearbeitungszeit" },
            { nameof(ErscheinungsDatum), "dErscheinungsdatum" },
        };

        /// <summary>
        /// Die Spalte von tArtikel zu jedem Schlüssel der Stammdaten des Artikels.
        /// </summary>
        private static readonly Dictionary<string, string> dStammSpalten = new Dictionary<string, string>
        {
            { nameof(Hersteller), "kHersteller" },
            { nameof(Warengruppe), "kWarengruppe" },
            { nameof(SteuerKlasse), "kSteuerklasse" },
            { nameof(VersandKlasse), "kVersandklasse" },
        };

        /// <summary>
        /// Die Spalte von tArtikel zur Kombination der Variationswerte eines Kindartikels (nicht von <see cref="Laden"/> gelesen).
        /// </summary>
        private static readonly Dictionary<string, string> dKombiSpalten = new Dictionary<string, string>
        {
            { nameof(EigenschaftKombi), "kEigenschaftKombi" },
        };

        /// <summary>
        /// Die Spalte von tArtikel zu jedem Text des Artikels.
        /// </summary>
        private static readonly Dictionary<string, string> dTextSpalten = new Dictionary<string, string>
        {
            { nameof(Artikelnummer), "cArtNr" },
            { nameof(Barcode), "cBarcode" },
            { nameof(HAN), "cHAN" },
            { nameof(ISBN), "cISBN" },
            { nameof(ASIN), "cASIN" },
            { nameof(UPC), "cUPC" },
        };

        /// <summary>Der Vaterartikel, als dessen Kind <see cref="Save"/> den Artikel anlegt (0: der Artikel gibt es schon).</summary>
        private int _kNeuAlsKindVon;

        /// <summary>
        /// Kept outside dTexte although its column is listed in dTextSpalten; Save picks it by name
        /// when it builds the tArtikel update, and its setter adds it to lGeaendert without raising
        /// PropertyChanged.
        /// </summary>
        private string _barcode;
        /// <summary>
        /// Null until Bilder is read; only then does Save compare the assignments with
        /// lBilderGespeichert and write the difference.
        /// </summary>
        private IList<IArtikelbild> _bilder;
        /// <summary>
        /// Null until ArtikelBeschreibungen is read; Save writes every held text whenever this list
        /// exists, without comparing.
        /// </summary>
        private IList<ArtikeDetaillBeschreibung.IArtikelBeschreibung> _beschreibungen;
        private ArtikelSonderpreisEinstellungen _sonderpreisEinstellungen;
        private cylatroSonderpreiseList _sonderpreisPreise;
        private IList<Lieferantenzuordnung.ILiefArtikel> _liefArtikel;
        private IList<ArtikelAttribut.IArtikelAttribut> _attribute;
        /// <summary>
        /// The attribute rows as read or last written; AttributeSpeichern deletes every entry of it
        /// that the held list no longer contains (by Contains) and returns the new snapshot.
        /// </summary>
        private List<ArtikelAttribut.ArtikelAttributEintrag> lAttributeGespeichert;
        private IList<ArtikelFreifeld.IArtikelFreifeld> _freifelder;
        /// <summary>
        /// The same snapshot for the own fields, kept apart because AttributeLaden filters
        /// tArtikelAttribut by tAttribut.nIstFreifeld.
        /// </summary>
        private List<ArtikelAttribut.ArtikelAttributEintrag> lFreifelderGespeichert;
        /// <summary>
        /// The supplier rows as read or last written; the held list and this snapshot share the
        /// same LiefArtikel objects, so a removal from the held list shows up when the two are
        /// compared.
        /// </summary>
        private List<Lieferantenzuordnung.LiefArtikel> lLiefArtikelGespeichert;

        /// <summary>Die Schlüssel der Stammdaten, wie gelesen oder gesetzt (null: leer).</summary>
        private readonly Dictionary<string, object> dStammdaten = new Dictionary<string, object>();

        /// <summary>Die Lageroptionen, wie gelesen oder gesetzt (null: leer).</summary>
        private readonly Dictionary<string, object> dLageroptionen = new Dictionary<string, object>();

        /// <summary>
        /// Dimensions, weights, purchase price and prices, keyed by property name; a missing key
        /// reads as 0, and PreiseLaden fills only keys that are still missing.
        /// </summary>
        private readonly Dictionary<string, double> dZahlen = new Dictionary<string, double>();

        /// <summary>Die Identifikationsnummern außer der EAN, wie gelesen oder gesetzt.</summary>
        private readonly Dictionary<string, string> dTexte = new Dictionary<string, string>();

        private IList<jallaZaepid> _epids;
        /// <summary>
        /// The (site, ePID) pairs as read or last written; Save rewrites tArtikelEpid only when the
        /// current pairs differ from these in content or order.
        /// </summary>
        private List<(int kSiteId, string cEpid)> lEpidsGespeichert;
        private IList<Shop.Artikel.ArtikelShop> _shops;
        private IList<ArtikelDateien.IArtikelDownload> _downloads;
        /// <summary>
        /// The distinct download keys as read or last written, compared in order with
        /// DownloadSchluessel in Save.
        /// </summary>
        private List<int> lDownloadsGespeichert;
        private IList<ArtikelDateien.IArtikelMedienDatei> _medienDateien;
        private List<ArtikelDateien.ArtikelMedienDatei> lMedienDateienGespeichert;
        private IList<ArtikelDateien.IArtikelUpload> _uploads;
        private IList<Variationen.IArtikelVariation> _variationen;
        /// <summary>
        /// The variation keys as read or written; VariationenSpeichern deletes keys that left the
        /// list and copies any variation whose key is not in this set, taking it as another
        /// article's.
        /// </summary>
        private HashSet<int> lVariationenGespeichert;
        /// <summary>
        /// The same for the values: a value whose key is not in this set is copied under its
        /// variation.
        /// </summary>
        private HashSet<int> lWerteGespeichert;
        private ArtikelTyp _artikelTyp;
        /// <summary>
        /// The key of the Stückliste; 0 means the article has none yet, and StuecklisteSpeichern
        /// draws a new key in that case when the article is a Stückliste.
        /// </summary>
        private int _kStueckliste;
        private StuecklisteKonfigurator.StuecklistenKomponentenContainer _stueckliste;
        /// <summary>
        /// The picture assignments as read or last written; null until Bilder is read or a new
        /// child is saved.
        /// </summary>
        private List<(int kBild, int kPlattform, int kShop, int nNr, int nInet)> lBilderGespeichert;
        private List<ArtikelDateien.ArtikelUpload> lUploadsGespeichert;
        /// <summary>
        /// Names of the scalar properties set since the last Save; Save turns each name into its
        /// tArtikel column through the static dictionaries and clears the set after the update.
        /// </summary>
        private readonly HashSet<string> lGeaendert = new HashSet<string>();
        /// <summary>Die Werte der Spalten aus <see cref="dEinheitSpalten"/> (Schlüssel, Name, nVPE), null für NULL.</summary>
        private readonly Dictionary<string, object> dEinheiten = new Dictionary<string, object>();
        /// <summary>
        /// Set before the price query runs, so a new article or a missing row costs one attempt and
        /// later reads only look into the dictionaries.
        /// </summary>
        private bool bPreiseGeladen;
        private IList<ArtikelAbnahmeColumnDefinition> _abnahmen;
        /// <summary>
        /// One entry per tPreis row: customer group, customer, shop and its tiers in ascending
        /// quantity.
        /// </summary>
        private List<(int kKundenGruppe, int kKunde, int kShop, List<(int nAnzahlAb, double fNettoPreis)> lStaffeln)> _kundenpreise;
        /// <summary>
        /// Set only by AdoptPricesFrom; only then does Save replace the article's tPreis and
        /// tPreisDetail rows, and only once per adoption.
        /// </summary>
        private bool bKundenpreiseUebernommen;
        private string _artikelnummer;
        private string _name;

        /// <summary>
        /// Changes through ArtikelMerkmale reach this collection directly, so its CollectionChanged
        /// event can mark the features as changed.
        /// </summary>
        private readonly ObservableCollection<IArtikelMerkmal> lMerkmale = new ObservableCollection<IArtikelMerkmal>();
        /// <summary>
        /// Makes Save rewrite all tArtikelMerkmal rows; reset by Laden after filling and by Save
        /// after writing.
        /// </summary>
        private bool bMerkmaleGeaendert;

        /// <summary>
        /// Only sets the key; every part is read later, on first access or through Laden, so a bare
        /// instance has empty values until then.
        /// </summary>
        public Artikel(int kArtikel)
        {
            this.kArtikel = kArtikel;
            // Any add, remove, replace or clear marks the features for rewriting; Laden sets the
            // flag back after its own adds.
            lMerkmale.CollectionChanged += (sender, e) => bMerkmaleGeaendert = true;
        }

        /// <summary>
        /// Der Artikel des Datensatzes mit seiner Nummer, seinem Namen und seiner EAN.
        /// </summary>
        public Artikel(jallaZa artikel, ArtikelRepositoryFactory repositoryFactory, ArtikelLogWriter logWriter)
            : this(artikel.kArtikel)
        {
            // Taken into fields and dictionaries without entering lGeaendert, so Save does not
            // write these values back unless they are set again through their properties.
            _artikelnummer = artikel.cArtNr;
            _name = artikel.cName;
            _barcode = artikel.cBarcode;
            // Because VkNetto is now in dZahlen, PreiseLaden keeps this value and does not
            // overwrite it with the stored fVKNetto.
            dZahlen[nameof(VkNetto)] = artikel.fVKNetto;
            dZahlen[nameof(ArtikelGewicht)] = artikel.fArtGewicht;
            dStammdaten[nameof(SteuerKlasse)] = artikel.kSteuerklasse;
        }

        /// <summary>
        /// Ein neuer Kindartikel des Vaterartikels zu der Kombination von Variationswerten: <see cref="Save"/> legt ihn als
        /// Kopie des Vaters an (nicht selbst Vater), mit den Bildern des Vaters, die in <see cref="Bilder"/> stehen, und
        /// schreibt dann, was an ihm gesetzt ist.
        /// </summary>
        public static Artikel NeuesKind(int kVaterArtikel, int kEigenschaftKombi)
        {
            // Key 0 together with a parent key is what makes Save duplicate the parent first; the
            // object initializer sets the parent before anything else happens.
            var oKind = new Artikel(0) { _kNeuAlsKindVon = kVaterArtikel };
            // Goes through SetzeStammwert, so the combination is listed in lGeaendert and written
            // as kEigenschaftKombi in the tArtikel update at the end of the first Save, after the
            // copy exists.
            oKind.EigenschaftKombi = kEigenschaftKombi;
            return oKind;
        }

        /// <summary>
        /// The key exposed through IProxyWithPk; 0 for a new child until its first Save.
        /// </summary>
        public int Pk => kArtikel;

        /// <summary>Die Bilder des Artikels (tArtikelbildPlattform), beim ersten Lesen geladen.</summary>
        public IList<IArtikelbild> Bilder
        {
            get
            {
                // Loaded once; a new article (key 0) starts with an empty list instead of a query.
                if (_bilder == null)
                {
                    _bilder = kArtikel > 0 ? ArtikelbildDeltaList.GetByArtikel(kArtikel).Cast<IArtikelbild>().ToList() : new List<IArtikelbild>();
                    // Snapshot right after loading, so Save can tell which assignments were added,
                    // removed or changed in position or transfer flag.
                    lBilderGespeichert = BilderZuordnungen;
                }
                return _bilder;
            }
        }

        /// <summary>Die Zuordnungen der Bilder, wie sie in tArtikelbildPlattform stehen sollen.</summary>
        private List<(int kBild, int kPlattform, int kShop, int nNr, int nInet)> BilderZuordnungen =>
            _bilder.Select(b => (b.kBild, (int)b.InternerPlattformTyp, b.InternePlattformNummer, b.Nummer, b.Sync ? 1 : 0)).ToList();

        /// <summary>
        /// Schreibt die gelesenen Bilder: der Artikel verliert die Zuordnungen, die nicht mehr unter ihnen sind; die anderen werden
        /// mit ihrer Stelle und ihrer Übertragung geändert oder angelegt.
        /// </summary>
        private void BilderSpeichern()
        {
            // Reads the current assignments once, so the SQL text, the parameters and the new
            // snapshot all come from the same list.
            List<(int kBild, int kPlattform, int kShop, int nNr, int nInet)> lAktuell = BilderZuordnungen;
            // Removed means the triple of picture, platform and shop is gone; a changed number or
            // transfer flag alone is handled by the update below. Example: stored (5,1,0,1,1),
            // current (5,1,0,2,1) and (7,1,0,3,0) give no delete, an update of picture 5 to number
            // 2 and an insert of picture 7.
            var lEntfernt = lBilderGespeichert.Where(g => !lAktuell.Any(a => a.kBild == g.kBild && a.kPlattform == g.kPlattform && a.kShop == g.kShop)).ToList();
            // Builds the row condition for the i-th entry; the prefix keeps parameters of deleted
            // rows apart from those of current rows, so index 0 yields @altkBild0 in a delete and
            // @kBild0 in an upsert.
            string Zeile(string cPraefix, int i) => "kArtikel = @kArtikel AND kBild = @" + cPraefix + "kBild" + i + " AND kPlattform = @" + cPraefix + "kPlattform" + i + " AND kShop = @" + cPraefix + "kShop" + i;
            // One batch in one transaction; XACT_ABORT rolls the whole batch back when any
            // statement fails. Deletes run before the upserts, each of which updates the row if
            // its key triple exists and inserts it otherwise.
            DB.executeCommandSQL(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                string.Concat(lEntfernt.Select((b, i) => "DELETE FROM dbo.tArtikelbildPlattform WHERE " + Zeile("alt", i) + "; ")) +
                string.Concat(lAktuell.Select((b, i) =>
                    "IF EXISTS (SELECT * FROM dbo.tArtikelbildPlattform WHERE " + Zeile("", i) + ") " +
                    "UPDATE dbo.tArtikelbildPlattform SET nNr = @nNr" + i + ", nInet = @nInet" + i + " WHERE " + Zeile("", i) + " " +
                    "ELSE INSERT INTO dbo.tArtikelbildPlattform (kBild, kArtikel, kPlattform, kShop, nNr, nInet) VALUES (@kBild" + i + ", @kArtikel, @kPlattform" + i + ", @kShop" + i + ", @nNr" + i + ", @nInet" + i + "); ")) +
                "COMMIT;",
                lEntfernt.SelectMany((b, i) => new[] { new pelriTix("@altkBild" + i, b.kBild), new pelriTix("@altkPlattform" + i, b.kPlattform), new pelriTix("@altkShop" + i, b.kShop) })
                    .Concat(lAktuell.SelectMany((b, i) => new[] { new pelriTix("@kBild" + i, b.kBild), new pelriTix("@kPlattform" + i, b.kPlattform), new pelriTix("@kShop" + i, b.kShop),
                        new pelriTix("@nNr" + i, b.nNr), new pelriTix("@nInet" + i, b.nInet) }))
                    .Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
            // The snapshot moves on only after the batch has run, so the next Save compares
            // against what is now stored.
            lBilderGespeichert = lAktuell;
        }

        /// <summary>
        /// Die Variationen des Artikels (tEigenschaft) mit ihren Namen in der Standardsprache und ihren Werten mit deren Bild in
        /// der Wawi (tEigenschaftWertPict), beim ersten Lesen geladen.
        /// </summary>
        public IList<Variationen.IArtikelVariation> ArtikelVariationen
        {
            get
            {
                // Loaded once; one query returns a row per value, or one row for a variation
                // without values through the left join, ordered so that all rows of a variation
                // follow each other.
                if (_variationen == null)
                {
                    _variationen = new List<Variationen.IArtikelVariation>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows(
                            "SELECT tEigenschaft.kEigenschaft, ISNULL(tEigenschaftSprache.cName, '') AS cName, teigenschaftwert.kEigenschaftWert, " +
                            "ISNULL(teigenschaftwert.fAufpreisNetto, 0) AS fAufpreisNetto, ISNULL(teigenschaftwert.fGewichtDiff, 0) AS fGewichtDiff, " +
                            "ISNULL(tEigenschaftWertPict.kBild, 0) AS kBild, ISNULL(tEigenschaftWertSprache.cName, '') AS cWertName FROM dbo.tEigenschaft " +
                            "LEFT JOIN dbo.tEigenschaftSprache ON tEigenschaftSprache.kEigenschaft = tEigenschaft.kEigenschaft " +
                            "AND tEigenschaftSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                            "LEFT JOIN dbo.teigenschaftwert ON teigenschaftwert.kEigenschaft = tEigenschaft.kEigenschaft " +
                            "LEFT JOIN dbo.tEigenschaftWertSprache ON tEigenschaftWertSprache.kEigenschaftWert = teigenschaftwert.kEigenschaftWert " +
                            "AND tEigenschaftWertSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                            "LEFT JOIN dbo.tEigenschaftWertPict ON tEigenschaftWertPict.kEigenschaftWert = teigenschaftwert.kEigenschaftWert " +
                            "AND tEigenschaftWertPict.kPlattform = 1 AND tEigenschaftWertPict.kShop = 0 " +
                            "WHERE tEigenschaft.kArtikel = @kArtikel ORDER BY tEigenschaft.nSort, tEigenschaft.kEigenschaft, teigenschaftwert.nSort, teigenschaftwert.kEigenschaftWert",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            int kEigenschaft = Convert.ToInt32(oZeile["kEigenschaft"]);
                            // Finds the variation already built from an earlier row, so values
                            // gather under one object; the first row of a variation creates it
                            // with its standard-language name or an empty one.
                            Variationen.IArtikelVariation oVariation = _variationen.FirstOrDefault(v => v.Pk == kEigenschaft);
                            if (oVariation == null)
                                _variationen.Add(oVariation = new Variationen.ArtikelVariation(kEigenschaft, Convert.ToString(oZeile["cName"])));
                            // A variation without values yields a row with a NULL value key; it
                            // stays in the list with no values.
                            if (oZeile["kEigenschaftWert"] is DBNull)
                                continue;
                            // Missing surcharge and weight difference arrive as 0 through ISNULL,
                            // and a value without a picture on platform 1, shop 0 gets picture 0.
                            var oWert = new Variationen.ArtikelVariationWert(Convert.ToInt32(oZeile["kEigenschaftWert"]), oVariation,
                                Convert.ToDouble(oZeile["fAufpreisNetto"], CultureInfo.InvariantCulture), Convert.ToDouble(oZeile["fGewichtDiff"], CultureInfo.InvariantCulture))
                            {
                                Image = new Variationen.ArtikelVariationWertBild(Convert.ToInt32(oZeile["kBild"])),
                            };
                            // Only the name in the standard language is read; other languages are
                            // not loaded here.
                            oWert.Bezeichnungen.Add(new Variationen.ArtikelVariationWertBezeichnung(Convert.ToString(oZeile["cWertName"])));
                            oVariation.Werte.Add(oWert);
                        }
                    }
                    // Both snapshots are taken from the loaded objects; for a new article they are
                    // empty, so every variation added later counts as another article's and is
                    // copied.
                    lVariationenGespeichert = new HashSet<int>(_variationen.Select(v => v.Pk));
                    lWerteGespeichert = new HashSet<int>(_variationen.SelectMany(v => v.Werte).Select(w => w.Pk));
                }
                return _variationen;
            }
        }

        /// <summary>Die Art des Artikels, mit seiner Stückliste (tArtikel.kStueckliste) beim ersten Lesen geladen.</summary>
        public ArtikelTyp ArtikelTyp
        {
            get
            {
                // Loaded once together with the Stückliste key; for a new article or a missing row
                // both flags are false and the key is 0.
                if (_artikelTyp == null)
                {
                    DataRow oZeile = kArtikel > 0
                        ? DB.getSingleDataRow("SELECT ISNULL(kStueckliste, 0) AS kStueckliste, ISNULL(nIstVater, 0) AS nIstVater FROM dbo.tArtikel WHERE kArtikel = @kArtikel",
                            new pelriTix("@kArtikel", kArtikel))
                        : null;
                    _kStueckliste = oZeile == null ? 0 : Convert.ToInt32(oZeile["kStueckliste"]);
                    // The first flag is true when the article has a Stückliste key above 0, the
                    // second when nIstVater is above 0.
                    _artikelTyp = new ArtikelTyp(_kStueckliste > 0, oZeile != null && Convert.ToInt32(oZeile["nIstVater"]) > 0);
                }
                return _artikelTyp;
            }
        }

        /// <summary>Die Komponenten der Stückliste des Artikels (tStueckliste), beim ersten Lesen geladen.</summary>
        public StuecklisteKonfigurator.StuecklistenKomponentenContainer StuecklistenKomponentenContainer
        {
            get
            {
                if (_stueckliste == null)
                {
                    // Loaded once; reading it also loads ArtikelTyp, and only a Stückliste reads
                    // its rows, so other articles get an empty container.
                    var lZeilen = new cylatroStuecklisteList();
                    if (ArtikelTyp.IstStueckliste)
                        lZeilen.fillListFromDB("SELECT * FROM tStueckliste WHERE kStueckliste = @kStueckliste", true, new pelriTix("@kStueckliste", _kStueckliste));
                    _stueckliste = new StuecklisteKonfigurator.StuecklistenKomponentenContainer(lZeilen.Select(z => new StuecklisteKonfigurator.StuecklistenKomponente(z)));
                }
                return _stueckliste;
            }
        }

        /// <summary>
        /// Schreibt die Stückliste: ein Artikel, der Stückliste wird, bekommt einen neuen Schlüssel (spGetAndUpdatePK tStueckliste,
        /// wie der Shop-Abgleich ihn vergibt); die Komponenten werden unter ihm neu geschrieben, jede mit ihrer Anzahl.
        /// </summary>
        private void StuecklisteSpeichern()
        {
            // When ArtikelTyp marks the article as Stückliste but no key is known, a new key is
            // drawn and stored in tArtikel before any component row refers to it.
            if (ArtikelTyp.IstStueckliste && _kStueckliste == 0)
            {
                // The procedure returns the key as text; int.Parse throws if it is not a whole
                // number.
                _kStueckliste = int.Parse(StoredProceduresWrapper.GetScalar("spGetAndUpdatePK", "tStueckliste"));
                DB.executeCommandSQL("UPDATE dbo.tArtikel SET kStueckliste = @kStueckliste WHERE kArtikel = @kArtikel",
                    new pelriTix("@kStueckliste", _kStueckliste), new pelriTix("@kArtikel", kArtikel));
            }
            // Nothing to write when the components were never read or not changed, or when the
            // article still has no Stückliste key.
            if (_stueckliste == null || !_stueckliste.IstGeaendert || _kStueckliste == 0)
                return;
            List<cylatroStueckliste> lKomponenten = _stueckliste.StuecklistenKomponenten.Select(k => k.CylatroStueckliste).ToList();
            // All component rows under the key are replaced in one transaction, each inserted with
            // its article and amount; an empty container leaves the Stückliste without components.
            DB.executeCommandSQL(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tStueckliste WHERE kStueckliste = @kStueckliste; " +
                string.Concat(lKomponenten.Select((k, i) => "INSERT INTO dbo.tStueckliste (kStueckliste, kArtikel, fAnzahl) VALUES (@kStueckliste, @kKomponente" + i + ", @fAnzahl" + i + "); ")) +
                "COMMIT;",
                lKomponenten.SelectMany((k, i) => new[] { new pelriTix("@kKomponente" + i, k.kArtikel), new pelriTix("@fAnzahl" + i, k.fAnzahl) })
                    .Concat(new[] { new pelriTix("@kStueckliste", _kStueckliste) }).ToArray());
            // Marks the components as written, so the next Save skips them until they change
            // again.
            _stueckliste.IstGeaendert = false;
        }

        /// <summary>
        /// Schreibt die gelesenen Variationen: die entfernten werden mit ihren Werten gelöscht; die eines anderen Artikels werden mit
        /// ihren Namen und Werten unter diesem angelegt, die Werte eines anderen Artikels unter der eigenen Variation, jeder mit
        /// seinen Namen, Aufpreisen und Sichtbarkeiten (nicht mit seinen Bildern, die einem Artikel gehören).
        /// </summary>
        private void VariationenSpeichern()
        {
            // Subquery for all values of the variation being deleted; the value tables are cleared
            // through it before the values themselves.
            const string cWertZeilen = "IN (SELECT kEigenschaftWert FROM dbo.teigenschaftwert WHERE kEigenschaft = @kEigenschaft)";
            // ToList fixes the keys to delete before the loop, because the loop removes them from
            // the set it would otherwise still be enumerating.
            foreach (int kEntfernt in lVariationenGespeichert.Where(k => _variationen.All(v => v.Pk != k)).ToList())
            {
                // Deletes in dependency order, all in one transaction: value languages,
                // surcharges, visibilities and pictures, then the values, the variation languages
                // and finally the variation.
                DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                    string.Concat(new[] { "tEigenschaftWertSprache", "tEigenschaftWertAufpreis", "tEigenschaftWertSichtbarkeit", "tEigenschaftWertPict" }
                        .Select(t => "DELETE FROM dbo." + t + " WHERE kEigenschaftWert " + cWertZeilen + "; ")) +
                    "DELETE FROM dbo.teigenschaftwert WHERE kEigenschaft = @kEigenschaft; DELETE FROM dbo.tEigenschaftSprache WHERE kEigenschaft = @kEigenschaft; " +
                    "DELETE FROM dbo.tEigenschaft WHERE kEigenschaft = @kEigenschaft; COMMIT;", new pelriTix("@kEigenschaft", kEntfernt));
                lVariationenGespeichert.Remove(kEntfernt);
            }
            foreach (Variationen.IArtikelVariation oVariation in _variationen)
            {
                int kEigenschaft = oVariation.Pk;
                if (!lVariationenGespeichert.Contains(kEigenschaft))
                {
                    // A variation whose key is not in the snapshot is copied from that key under
                    // this article with its language rows; the new key is then used for its values
                    // below.
                    kEigenschaft = ZeileKopieren("tEigenschaft", "kEigenschaft", oVariation.Pk, "kArtikel", kArtikel, ("tEigenschaftSprache", null));
                    lVariationenGespeichert.Add(kEigenschaft);
                }
                // Values whose key is not in the snapshot are copied under kEigenschaft, the new
                // key if the variation was just copied; this also copies every value of a copied
                // variation, since their keys were never in the snapshot.
                foreach (Variationen.IArtikelVariationWert oWert in oVariation.Werte.Where(w => !lWerteGespeichert.Contains(w.Pk)))
                {
                    // Copies the value with its names, surcharges and visibilities; its picture
                    // rows stay with the source.
                    lWerteGespeichert.Add(ZeileKopieren("teigenschaftwert", "kEigenschaftWert", oWert.Pk, "kEigenschaft", kEigenschaft,
                        ("tEigenschaftWertSprache", null), ("tEigenschaftWertAufpreis", null), ("tEigenschaftWertSichtbarkeit", null)));
                }
            }
            // Drops the loaded variations, so the next read loads them again with the keys they
            // got here; this is why Save writes the value pictures before calling this method.
            _variationen = null;
        }

        /// <summary>Schreibt die geänderten Bilder der Werte der gelesenen Variationen in der Wawi.</summary>
        private void VariationsBilderSpeichern()
        {
            // Only values whose picture number differs from the one recorded as stored are
            // written, for platform 1, shop 0.
            foreach (Variationen.IArtikelVariationWert oWert in _variationen.SelectMany(v => v.Werte).Where(w => w.Image != null && w.Image.InterneBildNummer != w.Image.GespeicherteBildNummer))
            {
                DB.executeCommandSQL("UPDATE dbo.tEigenschaftWertPict SET kBild = @kBild WHERE kEigenschaftWert = @kEigenschaftWert AND kPlattform = 1 AND kShop = 0",
                    new pelriTix("@kBild", oWert.Image.InterneBildNummer), new pelriTix("@kEigenschaftWert", oWert.Pk));
                // Records the written number, so the value counts as unchanged until its picture
                // changes again.
                oWert.Image.GespeicherteBildNummer = oWert.Image.InterneBildNummer;
            }
        }

        /// <summary>
        /// Reading any price loads all prices and units once through Preis; setting one stores it
        /// and lists it for the tArtikel update. A value set before the first read stays, since
        /// PreiseLaden fills only missing keys.
        /// </summary>
        public double VkNetto { get => Preis(); set => SetzeZahl(value); }

        public double VkAmazon { get => Preis(); set => SetzeZahl(value); }

        public double VkeBay { get => Preis(); set => SetzeZahl(value); }

        /// <summary>
        /// The eBay price, or the net price where the eBay price is 0 or less.
        /// </summary>
        public double EbayOrDefaultPrice
        {
            get => VkeBay > 0 ? VkeBay : VkNetto;
            // Setting the net price stores 0, so the eBay price keeps following the net price.
            // Example: with VkNetto 10, setting 10 stores 0 and reads 10; setting 12 stores 12.
            set => VkeBay = value == VkNetto ? 0 : value;
        }

        public double UVP { get => Preis(); set => SetzeZahl(value); }

        public double MassMenge { get => Preis(); set => SetzeZahl(value); }

        public double GrundPreisMenge { get => Preis(); set => SetzeZahl(value); }

        public double InternalGrundpreis { get => Preis(); set => SetzeZahl(value); }

        public bool GrundpreisBerechnen
        {
            // True only when nVPE is 1; NULL or any other value reads false. The setter stores 1
            // or 0.
            get => Einheitswert() is object nVPE && Convert.ToInt32(nVPE) == 1;
            set => SetzeEinheitswert(value ? 1 : 0);
        }

        public Einheit.IEinheit VerkaufsEinheit
        {
            // The column holds the unit key; each read loads all units and picks the one with that
            // key, or null when the column is NULL or no unit has the key.
            get => Einheitswert() is object k ? Einheit.VerkaufsEinheit.AlleLaden().FirstOrDefault(e => e.Pk == Convert.ToInt32(k)) : null;
            set => SetzeEinheitswert(value?.Pk);
        }

        public Einheit.IEinheit VpeEinheit
        {
            // cVPEEinheit holds the unit's name in the standard language, not its key, so the unit
            // is found by name; an empty or NULL column gives null, and setting null writes NULL.
            get => Einheitswert() is string c && c.Length > 0 ? Einheit.VerkaufsEinheit.AlleLaden().FirstOrDefault(e => e.StandardSpracheName == c) : null;
            set => SetzeEinheitswert(value?.StandardSpracheName);
        }

        public Einheit.Mass.IMassEinheit MassEinheit
        {
            // Mass unit and base price unit both hold a MassEinheit key and are looked up in the
            // same list by MassEinheitId.
            get => Einheitswert() is object k ? Einheit.Mass.MassEinheit.AlleLaden().FirstOrDefault(e => e.MassEinheitId == Convert.ToInt32(k)) : null;
            set => SetzeEinheitswert(value?.MassEinheitId);
        }

        public Einheit.Mass.IMassEinheit GrundPreisEinheit
        {
            get => Einheitswert() is object k ? Einheit.Mass.MassEinheit.AlleLaden().FirstOrDefault(e => e.MassEinheitId == Convert.ToInt32(k)) : null;
            set => SetzeEinheitswert(value?.MassEinheitId);
        }

        /// <summary>Mindestabnahme und Abnahmeintervall je Kundengruppe (tArtikelAbnahme), beim ersten Lesen geladen.</summary>
        public IList<ArtikelAbnahmeColumnDefinition> Abnahmen
        {
            get
            {
                // Loaded once, ordered by customer group; a new article starts empty. Save
                // rewrites the rows whenever this list was read.
                if (_abnahmen == null)
                {
                    _abnahmen = new List<ArtikelAbnahmeColumnDefinition>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows("SELECT kKundenGruppe, fMindestabnahme, fAbnahmeintervall FROM dbo.tArtikelAbnahme WHERE kArtikel = @kArtikel ORDER BY kKundenGruppe",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            _abnahmen.Add(new ArtikelAbnahmeColumnDefinition
                            {
                                KundengruppeId = Convert.ToInt32(oZeile["kKundenGruppe"]),
                                Mindestabnahme = Convert.ToDouble(oZeile["fMindestabnahme"], CultureInfo.InvariantCulture),
                                Abnahmeintervall = Convert.ToDouble(oZeile["fAbnahmeintervall"], CultureInfo.InvariantCulture),
                            });
                        }
                    }
                }
                return _abnahmen;
            }
        }

        /// <summary>Die Preise je Kundengruppe, Kunde und Shop mit ihren Staffeln (tPreis, tPreisDetail), beim ersten Lesen geladen.</summary>
        private List<(int kKundenGruppe, int kKunde, int kShop, List<(int nAnzahlAb, double fNettoPreis)> lStaffeln)> Kundenpreise
        {
            get
            {
                // Loaded once; the left join gives one row per tier, or one row with NULL tier for
                // a price without tiers, ordered so the tiers of each price come in ascending
                // quantity.
                if (_kundenpreise == null)
                {
                    var dPreise = new Dictionary<int, (int kKundenGruppe, int kKunde, int kShop, List<(int nAnzahlAb, double fNettoPreis)> lStaffeln)>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows(
                            "SELECT tPreis.kPreis, tPreis.kKundenGruppe, tPreis.kKunde, tPreis.kShop, tPreisDetail.nAnzahlAb, tPreisDetail.fNettoPreis FROM dbo.tPreis " +
                            "LEFT JOIN dbo.tPreisDetail ON tPreisDetail.kPreis = tPreis.kPreis WHERE tPreis.kArtikel = @kArtikel ORDER BY tPreis.kPreis, tPreisDetail.nAnzahlAb",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            int kPreis = Convert.ToInt32(oZeile["kPreis"]);
                            // Groups the rows by tPreis key; the tuple is copied on lookup, but
                            // its tier list is the same object as the one in the dictionary, so
                            // adding to it changes the stored entry.
                            if (!dPreise.TryGetValue(kPreis, out var oPreis))
                            {
                                oPreis = (Convert.ToInt32(oZeile["kKundenGruppe"]), Convert.ToInt32(oZeile["kKunde"]), Convert.ToInt32(oZeile["kShop"]), new List<(int, double)>());
                                dPreise[kPreis] = oPreis;
                            }
                            // A price without tiers keeps an empty tier list.
                            if (!(oZeile["nAnzahlAb"] is DBNull))
                                oPreis.lStaffeln.Add((Convert.ToInt32(oZeile["nAnzahlAb"]), Convert.ToDouble(oZeile["fNettoPreis"], CultureInfo.InvariantCulture)));
                        }
                    }
                    _kundenpreise = dPreise.Values.ToList();
                }
                return _kundenpreise;
            }
        }

        public void AdoptPricesFrom(IArtikel quelle)
        {
            // The source must be an Artikel, or the cast throws; its prices are loaded if needed,
            // and each tier list is copied, so later changes to the source do not reach this
            // article.
            _kundenpreise = ((Artikel)quelle).Kundenpreise.Select(p => (p.kKundenGruppe, p.kKunde, p.kShop, p.lStaffeln.ToList())).ToList();
            // Marks the prices for the next Save, which writes them under this article.
            bKundenpreiseUebernommen = true;
        }

        /// <summary>
        /// Schreibt die Preise je Kundengruppe neu unter den Artikel: die alten Preise und Staffeln gehen, die gehaltenen kommen.
        /// </summary>
        private void KundenpreiseSpeichern()
        {
            // All prices and tiers of the article are deleted and the held ones inserted, in one
            // transaction.
            var lParameter = new List<pelriTix> { new pelriTix("@kArtikel", kArtikel) };
            var oSql = new System.Text.StringBuilder("SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kPreis INT; " +
                "DELETE FROM dbo.tPreisDetail WHERE kPreis IN (SELECT kPreis FROM dbo.tPreis WHERE kArtikel = @kArtikel); DELETE FROM dbo.tPreis WHERE kArtikel = @kArtikel; ");
            for (int i = 0; i < _kundenpreise.Count; i++)
            {
                // SCOPE_IDENTITY gives the key of the price just inserted; the tier inserts that
                // follow use it, so each tier lands under its own price.
                oSql.Append("INSERT INTO dbo.tPreis (kArtikel, kKundenGruppe, kKunde, kShop) VALUES (@kArtikel, @kKundenGruppe" + i + ", @kKunde" + i + ", @kShop" + i + "); SET @kPreis = SCOPE_IDENTITY(); ");
                lParameter.AddRange(new[] { new pelriTix("@kKundenGruppe" + i, _kundenpreise[i].kKundenGruppe), new pelriTix("@kKunde" + i, _kundenpreise[i].kKunde), new pelriTix("@kShop" + i, _kundenpreise[i].kShop) });
                for (int j = 0; j < _kundenpreise[i].lStaffeln.Count; j++)
                {
                    // Parameter names carry price and tier index, for example @nAnzahlAb1_0 for
                    // the first tier of the second price, so none collide.
                    oSql.Append("INSERT INTO dbo.tPreisDetail (kPreis, nAnzahlAb, fNettoPreis) VALUES (@kPreis, @nAnzahlAb" + i + "_" + j + ", @fNettoPreis" + i + "_" + j + "); ");
                    lParameter.Add(new pelriTix("@nAnzahlAb" + i + "_" + j, _kundenpreise[i].lStaffeln[j].nAnzahlAb));
                    lParameter.Add(new pelriTix("@fNettoPreis" + i + "_" + j, _kundenpreise[i].lStaffeln[j].fNettoPreis));
                }
            }
            DB.executeCommandSQL(oSql.Append("COMMIT;").ToString(), lParameter.ToArray());
            // Later saves do not write the prices again unless AdoptPricesFrom runs again.
            bKundenpreiseUebernommen = false;
        }

        /// <summary>
        /// Schreibt die Abnahmen neu unter den Artikel, je Kundengruppe die erste der Liste.
        /// </summary>
        private void AbnahmenSpeichern()
        {
            // Groups by customer group and keeps the first entry of each, so a second entry for
            // the same group is dropped; the article's rows are then replaced in one transaction.
            List<ArtikelAbnahmeColumnDefinition> lAbnahmen = _abnahmen.GroupBy(a => a.KundengruppeId).Select(g => g.First()).ToList();
            DB.executeCommandSQL(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelAbnahme WHERE kArtikel = @kArtikel; " +
                string.Concat(lAbnahmen.Select((a, i) => "INSERT INTO dbo.tArtikelAbnahme (kArtikel, kKundenGruppe, fMindestabnahme, fAbnahmeintervall) " +
                    "VALUES (@kArtikel, @kKundenGruppe" + i + ", @fMindestabnahme" + i + ", @fAbnahmeintervall" + i + "); ")) +
                "COMMIT;",
                lAbnahmen.SelectMany((a, i) => new[] { new pelriTix("@kKundenGruppe" + i, a.KundengruppeId), new pelriTix("@fMindestabnahme" + i, a.Mindestabnahme), new pelriTix("@fAbnahmeintervall" + i, a.Abnahmeintervall) })
                    .Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
        }

        /// <summary>Die Texte des Artikels (tArtikelBeschreibung) mit ihrem Ausgabeweg und ihrer Sprache, beim ersten Lesen geladen.</summary>
        public IList<ArtikeDetaillBeschreibung.IArtikelBeschreibung> ArtikelBeschreibungen => _beschreibungen ?? (_beschreibungen = BeschreibungenLaden());

        /// <summary>Die Attribute des Artikels, die keine eigenen Felder sind (tArtikelAttribut), beim ersten Lesen geladen.</summary>
        public IList<ArtikelAttribut.IArtikelAttribut> ArtikelAttribute =>
            _attribute ?? (_attribute = AttributeLaden(false, out lAttributeGespeichert).Cast<ArtikelAttribut.IArtikelAttribut>().ToList());

        /// <summary>Die eigenen Felder des Artikels (tArtikelAttribut), beim ersten Lesen geladen.</summary>
        public IList<ArtikelFreifeld.IArtikelFreifeld> ArtikelFreifelder =>
            _freifelder ?? (_freifelder = AttributeLaden(true, out lFreifelderGespeichert).Cast<ArtikelFreifeld.IArtikelFreifeld>().ToList());

        /// <summary>Die Attribute des Artikels, die eigene Felder sind oder nicht.</summary>
        private List<ArtikelAttribut.ArtikelAttributEintrag> AttributeLaden(bool bFreifelder, out List<ArtikelAttribut.ArtikelAttributEintrag> lGespeichert)
        {
            // The snapshot is created even for a new article, which has no rows to read.
            lGespeichert = new List<ArtikelAttribut.ArtikelAttributEintrag>();
            if (kArtikel <= 0)
                return lGespeichert;
            // Only attributes whose tAttribut.nIstFreifeld matches the requested kind are read,
            // ordered by their key.
            foreach (DataRow oZeile in DB.getDataRows(
                "SELECT tArtikelAttribut.kArtikelAttribut, tArtikelAttribut.kAttribut, tArtikelAttribut.kShop FROM dbo.tArtikelAttribut " +
                "JOIN dbo.tAttribut ON tAttribut.kAttribut = tArtikelAttribut.kAttribut " +
                "WHERE tArtikelAttribut.kArtikel = @kArtikel AND tAttribut.nIstFreifeld = @nIstFreifeld ORDER BY tArtikelAttribut.kArtikelAttribut",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@nIstFreifeld", bFreifelder ? 1 : 0)).Rows)
            {
                lGespeichert.Add(new ArtikelAttribut.ArtikelAttributEintrag(Convert.ToInt32(oZeile["kArtikelAttribut"]), kArtikel,
                    new CYLATRO.Data.Contracts.Keys.AttributKey(Convert.ToInt32(oZeile["kAttribut"])), Convert.ToInt32(oZeile["kShop"])));
            }
            // Returns the snapshot list itself; the callers cast it into a new list, so the held
            // list and the snapshot are separate lists of the same entries.
            return lGespeichert;
        }

        /// <summary>
        /// Schreibt gelesene Attribute oder eigene Felder: die entfernten werden mit ihren Werten gelöscht, die eines anderen
        /// Artikels mit ihren Werten je Sprache unter diesem angelegt; gibt die danach gespeicherten zurück.
        /// </summary>
        private List<ArtikelAttribut.ArtikelAttributEintrag> AttributeSpeichern(System.Collections.IEnumerable lListe, List<ArtikelAttribut.ArtikelAttributEintrag> lGespeichert)
        {
            // Only ArtikelAttributEintrag entries take part; entries of other types are neither
            // written nor kept in the returned snapshot.
            List<ArtikelAttribut.ArtikelAttributEintrag> lAktuell = lListe.OfType<ArtikelAttribut.ArtikelAttributEintrag>().ToList();
            // A stored entry that the held list no longer contains loses its language rows and
            // then its row, each entry in its own transaction.
            foreach (ArtikelAttribut.ArtikelAttributEintrag oEntfernt in lGespeichert.Where(a => !lAktuell.Contains(a)))
            {
                DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelAttributSprache WHERE kArtikelAttribut = @kArtikelAttribut; " +
                    "DELETE FROM dbo.tArtikelAttribut WHERE kArtikelAttribut = @kArtikelAttribut; COMMIT;", new pelriTix("@kArtikelAttribut", oEntfernt.kArtikelAttribut));
            }
            var lNeu = new List<ArtikelAttribut.ArtikelAttributEintrag>();
            foreach (ArtikelAttribut.ArtikelAttributEintrag oAttribut in lAktuell)
            {
                // An entry already under this article is kept as it is; its row is not rewritten.
                if (oAttribut.kArtikel == kArtikel)
                {
                    lNeu.Add(oAttribut);
                    continue;
                }
                // An attribute of another article (a copy's source) becomes a row of its own, with its values in every language.
                int kNeu = Convert.ToInt32(DB.getScalar(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; " +
                    "INSERT INTO dbo.tArtikelAttribut (kArtikel, kAttribut, kShop) VALUES (@kArtikel, @kAttribut, @kShop); SET @kNeu = SCOPE_IDENTITY(); " +
                    "SELECT * INTO #Sprache FROM dbo.tArtikelAttributSprache WHERE kArtikelAttribut = @kQuelle; UPDATE #Sprache SET kArtikelAttribut = @kNeu; " +
                    "INSERT INTO dbo.tArtikelAttributSprache SELECT * FROM #Sprache; DROP TABLE #Sprache; COMMIT; SELECT @kNeu;",
                    new pelriTix("@kArtikel", kArtikel), new pelriTix("@kAttribut", oAttribut.AttributKey.kAttribut), new pelriTix("@kShop", oAttribut.kShop),
                    new pelriTix("@kQuelle", oAttribut.kArtikelAttribut)), CultureInfo.InvariantCulture);
                // The copy enters the new snapshot with its new key and this article, so the next
                // Save treats it as its own.
                lNeu.Add(new ArtikelAttribut.ArtikelAttributEintrag(kNeu, kArtikel, oAttribut.AttributKey, oAttribut.kShop));
            }
            return lNeu;
        }

        /// <summary>Die Lieferanten des Artikels (tLiefArtikel), beim ersten Lesen geladen.</summary>
        public IList<Lieferantenzuordnung.ILiefArtikel> LiefArtikel
        {
            get
            {
                if (_liefArtikel == null)
                {
                    // Loaded once; a new article starts empty.
                    var lZeilen = new cylatroLiefartikelList();
                    if (kArtikel > 0)
                        lZeilen.fillListFromDB("SELECT * FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
                    // Snapshot and held list are built from the same LiefArtikel objects, so a
                    // removal is found by comparing them.
                    lLiefArtikelGespeichert = lZeilen.Select(z => new Lieferantenzuordnung.LiefArtikel(z)).ToList();
                    _liefArtikel = lLiefArtikelGespeichert.Cast<Lieferantenzuordnung.ILiefArtikel>().ToList();
                }
                return _liefArtikel;
            }
        }

        /// <summary>
        /// Schreibt die gelesenen Lieferanten: die entfernten Zeilen (mit ihren Staffelpreisen) werden gelöscht, die eigenen
        /// geändert, die eines anderen Artikels als neue Zeilen unter diesem angelegt.
        /// </summary>
        private void LiefArtikelSpeichern()
        {
            // Only LiefArtikel entries take part; other implementations of ILiefArtikel are not
            // written and drop out of both lists.
            List<Lieferantenzuordnung.LiefArtikel> lAktuell = _liefArtikel.OfType<Lieferantenzuordnung.LiefArtikel>().ToList();
            foreach (Lieferantenzuordnung.LiefArtikel oEntfernt in lLiefArtikelGespeichert.Where(l => !lAktuell.Contains(l)))
            {
                // A removed row loses its tiered prices first, then itself, in one transaction.
                DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tLiefArtikelPreis WHERE kLiefArtikel = @kLiefArtikel; " +
                    "DELETE FROM dbo.tLiefArtikel WHERE kLiefArtikel = @kLiefArtikel; COMMIT;", new pelriTix("@kLiefArtikel", oEntfernt.Datensatz.kLiefArtikel));
            }
            var lNeu = new List<Lieferantenzuordnung.LiefArtikel>();
            foreach (Lieferantenzuordnung.LiefArtikel oLiefArtikel in lAktuell)
            {
                // A row of this article is written back as it is through saveInDB.
                if (oLiefArtikel.Datensatz.tArtikel_kArtikel == kArtikel)
                {
                    oLiefArtikel.Datensatz.saveInDB();
                    lNeu.Add(oLiefArtikel);
                    continue;
                }
                // The assignment of another article (a copy's source) becomes a row of its own under this article.
                var oKopie = new cylatroLiefartikel();
                // Copies the fields of the other article's row without its primary key, so
                // insertInDB creates a new row once the article key is replaced.
                oKopie.fillFromCylatroObject(oLiefArtikel.Datensatz, cylatroObject.CopyOptions.IgnorePrimaryKey);
                oKopie.tArtikel_kArtikel = kArtikel;
                oKopie.insertInDB();
                lNeu.Add(new Lieferantenzuordnung.LiefArtikel(oKopie));
            }
            // Both lists are replaced by the written objects, the copies included, so the next
            // Save treats the copies as own rows.
            lLiefArtikelGespeichert = lNeu;
            _liefArtikel = lNeu.Cast<Lieferantenzuordnung.ILiefArtikel>().ToList();
        }

        /// <summary>Die Einstellungen des Sonderpreises (tArtikelSonderpreis), beim ersten Lesen geladen; ohne Zeile leer.</summary>
        public ArtikelSonderpreisEinstellungen SonderpreisEinstellungen
        {
            get
            {
                if (_sonderpreisEinstellungen == null)
                {
                    var oSonderpreis = new jallaZasonderpreis();
                    // For a new article, or when no row is found, the settings wrap a newly
                    // created record.
                    if (kArtikel <= 0 || !oSonderpreis.fillFromDB("WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel)))
                        oSonderpreis = new jallaZasonderpreis();
                    _sonderpreisEinstellungen = new ArtikelSonderpreisEinstellungen(oSonderpreis);
                }
                return _sonderpreisEinstellungen;
            }
        }

        /// <summary>Die Preise des Sonderpreises (tSonderpreise), beim ersten Lesen geladen.</summary>
        public cylatroSonderpreiseList SonderpreisPreise
        {
            get
            {
                if (_sonderpreisPreise == null)
                {
                    var lPreise = new cylatroSonderpreiseList();
                    // Prices are read only when the settings have a key above 0; reading them
                    // therefore loads the settings too.
                    if (SonderpreisEinstellungen.Datensatz.kArtikelSonderpreis > 0)
                        lPreise.FillByArtikelSonderpreis(SonderpreisEinstellungen.Datensatz.kArtikelSonderpreis);
                    _sonderpreisPreise = lPreise;
                }
                return _sonderpreisPreise;
            }
        }

        /// <summary>
        /// Schreibt die gelesenen Einstellungen des Sonderpreises (eine neue Zeile, wenn der Artikel keinen hatte) und seine
        /// gelesenen Preise neu unter ihm.
        /// </summary>
        private void SonderpreisSpeichern()
        {
            // The record is saved under this article first, so settings copied from another
            // article move to this one and the key is known for the price rows.
            jallaZasonderpreis oSonderpreis = _sonderpreisEinstellungen.Datensatz;
            oSonderpreis.kArtikel = kArtikel;
            oSonderpreis.saveInDB();
            // Prices never read are left as they are.
            if (_sonderpreisPreise == null)
                return;
            // The prices under the settings' key are replaced in one transaction, one row per held
            // price.
            DB.executeCommandSQL(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tSonderpreise WHERE kArtikelSonderpreis = @kArtikelSonderpreis; " +
                string.Concat(_sonderpreisPreise.Select((p, i) => "INSERT INTO dbo.tSonderpreise (kArtikelSonderpreis, kKundenGruppe, kShop, fNettoPreis) " +
                    "VALUES (@kArtikelSonderpreis, @kKundenGruppe" + i + ", @kShop" + i + ", @fNettoPreis" + i + "); ")) +
                "COMMIT;",
                _sonderpreisPreise.SelectMany((p, i) => new[] { new pelriTix("@kKundenGruppe" + i, p.kKundenGruppe), new pelriTix("@kShop" + i, p.kShop), new pelriTix("@fNettoPreis" + i, p.fNettoPreis) })
                    .Concat(new[] { new pelriTix("@kArtikelSonderpreis", oSonderpreis.kArtikelSonderpreis) }).ToArray());
        }

        /// <summary>
        /// Reads every text row of the article, ordered by platform, shop and language; a new
        /// article gives an empty list.
        /// </summary>
        private List<ArtikeDetaillBeschreibung.IArtikelBeschreibung> BeschreibungenLaden()
        {
            var lBeschreibungen = new List<ArtikeDetaillBeschreibung.IArtikelBeschreibung>();
            if (kArtikel <= 0)
                return lBeschreibungen;
            // All used languages are read once into a dictionary for the lookup inside the loop.
            Dictionary<int, cylatroSpracheused> dSprachen = cylatroSpracheusedList.FindAll().ToDictionary(s => s.kSprache);
            foreach (DataRow oZeile in DB.getDataRows(
                "SELECT kSprache, kPlattform, kShop, cName, cBeschreibung, cKurzBeschreibung, cTitleTag, cMetaKeywords, cMetaDescription, cUrlPfad " +
                "FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel ORDER BY kPlattform, kShop, kSprache",
                new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                int kSprache = Convert.ToInt32(oZeile["kSprache"]);
                // Pk marks the text as read under this article; a language key not found among the
                // loaded languages leaves Sprache null while SprachePK keeps the row's key,
                // because the Sprache setter copies only non-null languages.
                lBeschreibungen.Add(new ArtikeDetaillBeschreibung.ArtikelBeschreibung
                {
                    Pk = kArtikel,
                    AusgabeWeg = new AusgabeWege.AusgabeWeg(Convert.ToInt32(oZeile["kPlattform"]), Convert.ToInt32(oZeile["kShop"])),
                    SprachePK = kSprache,
                    Sprache = dSprachen.TryGetValue(kSprache, out cylatroSpracheused oSprache) ? oSprache : null,
                    Name = oZeile["cName"] as string,
                    Beschreibung = oZeile["cBeschreibung"] as string,
                    KurzBeschreibung = oZeile["cKurzBeschreibung"] as string,
                    TitleTag = oZeile["cTitleTag"] as string,
                    MetaKeywords = oZeile["cMetaKeywords"] as string,
                    MetaDescription = oZeile["cMetaDescription"] as string,
                    UrlPfad = oZeile["cUrlPfad"] as string,
                });
            }
            return lBeschreibungen;
        }

        /// <summary>
        /// Schreibt die gelesenen Texte: die unter diesem Artikel gelesenen werden geändert, die neuen (auch kopierte)
        /// unter ihm angelegt.
        /// </summary>
        private void BeschreibungenSpeichern()
        {
            // Writes every held text, changed or not.
            foreach (ArtikeDetaillBeschreibung.IArtikelBeschreibung oText in _beschreibungen)
            {
                var aWerte = new[]
                {
                    new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSprache", oText.SprachePK), new pelriTix("@kPlattform", oText.AusgabeWeg.PlattformTyp),
                    new pelriTix("@kShop", oText.AusgabeWeg.ShopPk), new pelriTix("@cName", oText.Name ?? ""), new pelriTix("@cBeschreibung", oText.Beschreibung ?? ""),
                    new pelriTix("@cKurzBeschreibung", oText.KurzBeschreibung ?? ""), new pelriTix("@cTitleTag", oText.TitleTag ?? ""),
                    new pelriTix("@cMetaKeywords", oText.MetaKeywords ?? ""), new pelriTix("@cMetaDescription", oText.MetaDescription ?? ""), new pelriTix("@cUrlPfad", oText.UrlPfad ?? ""),
                };
                // A text read under this article is updated by article, language, platform and
                // shop; any other (copied from another article or reset by ResetPks) is inserted.
                // Null texts are written as empty strings.
                DB.executeCommandSQL(oText.Pk == kArtikel
                    ? "UPDATE dbo.tArtikelBeschreibung SET cName = @cName, cBeschreibung = @cBeschreibung, cKurzBeschreibung = @cKurzBeschreibung, cTitleTag = @cTitleTag, " +
                      "cMetaKeywords = @cMetaKeywords, cMetaDescription = @cMetaDescription, cUrlPfad = @cUrlPfad " +
                      "WHERE kArtikel = @kArtikel AND kSprache = @kSprache AND kPlattform = @kPlattform AND kShop = @kShop"
                    : "INSERT INTO dbo.tArtikelBeschreibung (kArtikel, kSprache, kPlattform, kShop, cName, cBeschreibung, cKurzBeschreibung, cTitleTag, cMetaKeywords, cMetaDescription, cUrlPfad) " +
                      "VALUES (@kArtikel, @kSprache, @kPlattform, @kShop, @cName, @cBeschreibung, @cKurzBeschreibung, @cTitleTag, @cMetaKeywords, @cMetaDescription, @cUrlPfad)",
                    aWerte);
                // After writing, the text counts as this article's, so the next Save updates it
                // instead of inserting it again; other implementations keep their Pk.
                if (oText is ArtikeDetaillBeschreibung.ArtikelBeschreibung oGespeichert)
                    oGespeichert.Pk = kArtikel;
            }
        }

        /// <summary>Die EAN (tArtikel.cBarcode).</summary>
        public string Barcode
        {
            get => _barcode;
            // Marks the EAN for the tArtikel update without raising PropertyChanged.
            set
            {
                _barcode = value;
                lGeaendert.Add(nameof(Barcode));
            }
        }

        /// <summary>
        /// Held in dTexte under the property name; null until Laden or the setter gives a value.
        /// </summary>
        public string HAN { get => Text(); set => SetzeText(value); }

        public string ISBN { get => Text(); set => SetzeText(value); }

        public string ASIN { get => Text(); set => SetzeText(value); }

        public string UPC { get => Text(); set => SetzeText(value); }

        // Stand-in: no file names the table or column that holds an article's FNSKU (only an offer's, pf_amazon_angebot_fba); held, not written.
        public string AmazonFnSku { get; set; }

        // Stand-in: no file names the table or column that holds an article's SKU in the fulfilment network; held, not written.
        public string Jfsku { get; set; }

        /// <summary>Die ePIDs des Artikels je eBay-Seite (tArtikelEpid), beim ersten Lesen geladen.</summary>
        public IList<jallaZaepid> EbayMarktplatzProductIDs
        {
            get
            {
                // Loaded once, ordered by eBay site; a new article starts empty.
                if (_epids == null)
                {
                    _epids = new List<jallaZaepid>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows("SELECT kSiteId, cEpid FROM dbo.tArtikelEpid WHERE kArtikel = @kArtikel ORDER BY kSiteId",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            _epids.Add(new jallaZaepid { kArtikel = kArtikel, kSiteId = Convert.ToInt32(oZeile["kSiteId"]), cEpid = oZeile["cEpid"] as string });
                        }
                    }
                    // Snapshot of the pairs right after loading, compared in Save.
                    lEpidsGespeichert = EpidPaare;
                }
                return _epids;
            }
        }

        /// <summary>
        /// The pairs of the held ePIDs; Save compares them in order with lEpidsGespeichert.
        /// </summary>
        private List<(int kSiteId, string cEpid)> EpidPaare => _epids.Select(e => (e.kSiteId, e.cEpid)).ToList();

        /// <summary>
        /// Die Webshops (tShop), jeder mit der Angabe, ob der Artikel in ihm ist (seine Zeile in tArtikelShop) und dort
        /// gelöscht werden soll (cDelInet = 'Y'), beim ersten Lesen geladen.
        /// </summary>
        public IList<Shop.Artikel.ArtikelShop> ArtikelShopList
        {
            get
            {
                // Loaded once; every shop of tShop is listed, and the left join tells whether the
                // article has a row in it. For a new article no row matches, so it is in no shop.
                if (_shops == null)
                {
                    _shops = new List<Shop.Artikel.ArtikelShop>();
                    foreach (DataRow oZeile in DB.getDataRows(
                        "SELECT tShop.kShop, tShop.cName, tShop.nAktiv, tArtikelShop.kArtikel, tArtikelShop.cDelInet FROM dbo.tShop " +
                        "LEFT JOIN dbo.tArtikelShop ON tArtikelShop.kShop = tShop.kShop AND tArtikelShop.kArtikel = @kArtikel ORDER BY tShop.kShop",
                        new pelriTix("@kArtikel", kArtikel)).Rows)
                    {
                        int kShop = Convert.ToInt32(oZeile["kShop"]);
                        // A matching tArtikelShop row means the article is in the shop.
                        bool bImShop = !(oZeile["kArtikel"] is DBNull);
                        // A shop with NULL nAktiv counts as inactive.
                        var oShop = new Shop.Shop(kShop, oZeile["cName"] as string, !(oZeile["nAktiv"] is DBNull) && Convert.ToInt32(oZeile["nAktiv"]) != 0);
                        // The record carries the article key only when the article is in the shop,
                        // otherwise 0; the delete mark is true only for a row with cDelInet 'Y'.
                        _shops.Add(new Shop.Artikel.ArtikelShop(new jallaZashop(bImShop ? kArtikel : 0, kShop), oShop, bImShop)
                        {
                            ZumLoeschenMarkiert = bImShop && "Y".Equals(oZeile["cDelInet"] as string),
                        });
                    }
                }
                return _shops;
            }
        }

        /// <summary>
        /// Schreibt die gelesenen Webshops: der Artikel verlässt die Shops, in denen er nicht mehr ist; in den anderen wird
        /// seine Zeile angelegt (zum Hochladen) oder ihre Löschmarke gesetzt.
        /// </summary>
        private void ShopsSpeichern()
        {
            // Only entries marked Aktiv keep or get a row.
            List<Shop.Artikel.ArtikelShop> lAktiv = _shops.Where(s => s.Aktiv).ToList();
            // Deletes the rows of all shops not in that list (all rows when it is empty), then
            // updates the delete mark of each remaining row or inserts a new one with cInet 'Y'.
            // Example: active shops 2 and 5 give DELETE ... AND kShop NOT IN (@kShop0, @kShop1).
            DB.executeCommandSQL(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelShop WHERE kArtikel = @kArtikel" +
                (lAktiv.Count == 0 ? "" : " AND kShop NOT IN (" + string.Join(", ", lAktiv.Select((s, i) => "@kShop" + i)) + ")") + "; " +
                string.Concat(lAktiv.Select((s, i) =>
                    "IF EXISTS (SELECT * FROM dbo.tArtikelShop WHERE kArtikel = @kArtikel AND kShop = @kShop" + i + ") " +
                    "UPDATE dbo.tArtikelShop SET cDelInet = @cDelInet" + i + " WHERE kArtikel = @kArtikel AND kShop = @kShop" + i + " " +
                    "ELSE INSERT INTO dbo.tArtikelShop (kArtikel, kShop, cInet, cDelInet) VALUES (@kArtikel, @kShop" + i + ", 'Y', @cDelInet" + i + "); ")) +
                "COMMIT;",
                lAktiv.SelectMany((s, i) => new[] { new pelriTix("@kShop" + i, s.Shop.Pk), new pelriTix("@cDelInet" + i, s.ZumLoeschenMarkiert ? "Y" : "N") })
                    .Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
            // Brings the records in line with what was written: the article key where it is in the
            // shop, 0 elsewhere.
            foreach (Shop.Artikel.ArtikelShop oShop in _shops)
            {
                oShop.Datensatz.kArtikel = oShop.Aktiv ? kArtikel : 0;
                oShop.Datensatz.kShop = oShop.Shop.Pk;
            }
        }

        /// <summary>
        /// Die Downloads des Artikels (tArtikelDownload) mit ihrem Namen in der Standardsprache (tDownloadSprache), beim ersten
        /// Lesen geladen.
        /// </summary>
        public IList<ArtikelDateien.IArtikelDownload> DownloadDateien
        {
            get
            {
                // Loaded once with the name in the standard language, or an empty one; a new
                // article starts empty.
                if (_downloads == null)
                {
                    _downloads = new List<ArtikelDateien.IArtikelDownload>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows(
                            "SELECT tArtikelDownload.kDownload, ISNULL(tDownloadSprache.cName, '') AS cName FROM dbo.tArtikelDownload " +
                            "LEFT JOIN dbo.tDownloadSprache ON tDownloadSprache.kDownload = tArtikelDownload.kDownload " +
                            "AND tDownloadSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                            "WHERE tArtikelDownload.kArtikel = @kArtikel ORDER BY tArtikelDownload.kDownload",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            _downloads.Add(new ArtikelDateien.ArtikelDownload(Convert.ToInt32(oZeile["kDownload"]), Convert.ToString(oZeile["cName"])));
                        }
                    }
                    // Snapshot of the keys right after loading.
                    lDownloadsGespeichert = DownloadSchluessel;
                }
                return _downloads;
            }
        }

        /// <summary>
        /// Keys of the held downloads, each once in the order of its first appearance; other
        /// implementations of IArtikelDownload are not counted.
        /// </summary>
        private List<int> DownloadSchluessel => _downloads.OfType<ArtikelDateien.ArtikelDownload>().Select(d => d.kDownload).Distinct().ToList();

        /// <summary>
        /// Die Mediendateien des Artikels (tMedienDatei) mit ihrem Namen in der Standardsprache (tMedienDateiSprache), beim
        /// ersten Lesen geladen.
        /// </summary>
        public IList<ArtikelDateien.IArtikelMedienDatei> MedienDateien
        {
            get
            {
                if (_medienDateien == null)
                {
                    // The snapshot is built first and the held list from its objects, so both
                    // refer to the same entries.
                    lMedienDateienGespeichert = new List<ArtikelDateien.ArtikelMedienDatei>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows(
                            "SELECT tMedienDatei.kMedienDatei, ISNULL(tMedienDateiSprache.cName, '') AS cName FROM dbo.tMedienDatei " +
                            "LEFT JOIN dbo.tMedienDateiSprache ON tMedienDateiSprache.kMedienDatei = tMedienDatei.kMedienDatei " +
                            "AND tMedienDateiSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                            "WHERE tMedienDatei.kArtikel = @kArtikel ORDER BY tMedienDatei.nSort, tMedienDatei.kMedienDatei",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            lMedienDateienGespeichert.Add(new ArtikelDateien.ArtikelMedienDatei(Convert.ToInt32(oZeile["kMedienDatei"]), kArtikel, Convert.ToString(oZeile["cName"])));
                        }
                    }
                    _medienDateien = lMedienDateienGespeichert.Cast<ArtikelDateien.IArtikelMedienDatei>().ToList();
                }
                return _medienDateien;
            }
        }

        /// <summary>
        /// Schreibt die gelesenen Mediendateien: die entfernten werden mit ihren Namen, Shops und Attributen gelöscht, die eines
        /// anderen Artikels mit diesen als neue Zeilen unter diesem angelegt.
        /// </summary>
        private void MedienDateienSpeichern()
        {
            // Only ArtikelMedienDatei entries take part; a stored file missing from them is
            // deleted with its names, shop rows and attribute rows.
            List<ArtikelDateien.ArtikelMedienDatei> lAktuell = _medienDateien.OfType<ArtikelDateien.ArtikelMedienDatei>().ToList();
            foreach (ArtikelDateien.ArtikelMedienDatei oEntfernt in lMedienDateienGespeichert.Where(m => !lAktuell.Contains(m)))
                DateiLoeschen("tMedienDatei", "kMedienDatei", oEntfernt.kMedienDatei, "tMedienDateiSprache", "tMedienDateiShop", "tMedienDateiAttribut");
            // A file of this article stays; one of another article is copied with its names, shop
            // rows and attributes, the attribute rows getting new keys because
            // kMedienDateiAttribut is dropped before their insert.
            lMedienDateienGespeichert = lAktuell.Select(m => m.kArtikel == kArtikel ? m : new ArtikelDateien.ArtikelMedienDatei(
                DateiKopieren("tMedienDatei", "kMedienDatei", m.kMedienDatei, ("tMedienDateiSprache", null), ("tMedienDateiShop", null), ("tMedienDateiAttribut", "kMedienDateiAttribut")),
                kArtikel, m.StandardName)).ToList();
            // The held list now shows the copies in place of the source files.
            _medienDateien = lMedienDateienGespeichert.Cast<ArtikelDateien.IArtikelMedienDatei>().ToList();
        }

        /// <summary>
        /// Die Uploads des Artikels (tArtikelUpload: die Dateien, die ein Käufer mit dem Artikel hochlädt) mit ihrem Namen in
        /// der Standardsprache (tArtikelUploadSprache), beim ersten Lesen geladen.
        /// </summary>
        public IList<ArtikelDateien.IArtikelUpload> UploadDateien
        {
            get
            {
                if (_uploads == null)
                {
                    // Built as for the media files: the snapshot first, the held list from its
                    // objects.
                    lUploadsGespeichert = new List<ArtikelDateien.ArtikelUpload>();
                    if (kArtikel > 0)
                    {
                        foreach (DataRow oZeile in DB.getDataRows(
                            "SELECT tArtikelUpload.kArtikelUpload, ISNULL(tArtikelUploadSprache.cName, '') AS cName FROM dbo.tArtikelUpload " +
                            "LEFT JOIN dbo.tArtikelUploadSprache ON tArtikelUploadSprache.kArtikelUpload = tArtikelUpload.kArtikelUpload " +
                            "AND tArtikelUploadSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                            "WHERE tArtikelUpload.kArtikel = @kArtikel ORDER BY tArtikelUpload.nSort, tArtikelUpload.kArtikelUpload",
                            new pelriTix("@kArtikel", kArtikel)).Rows)
                        {
                            lUploadsGespeichert.Add(new ArtikelDateien.ArtikelUpload(Convert.ToInt32(oZeile["kArtikelUpload"]), kArtikel, Convert.ToString(oZeile["cName"])));
                        }
                    }
                    _uploads = lUploadsGespeichert.Cast<ArtikelDateien.IArtikelUpload>().ToList();
                }
                return _uploads;
            }
        }

        /// <summary>
        /// Schreibt die gelesenen Uploads: die entfernten werden mit ihren Namen gelöscht, die eines anderen Artikels mit diesen
        /// als neue Zeilen unter diesem angelegt.
        /// </summary>
        private void UploadsSpeichern()
        {
            // Only ArtikelUpload entries take part; a removed upload loses its names and its row.
            List<ArtikelDateien.ArtikelUpload> lAktuell = _uploads.OfType<ArtikelDateien.ArtikelUpload>().ToList();
            foreach (ArtikelDateien.ArtikelUpload oEntfernt in lUploadsGespeichert.Where(u => !lAktuell.Contains(u)))
                DateiLoeschen("tArtikelUpload", "kArtikelUpload", oEntfernt.kArtikelUpload, "tArtikelUploadSprache");
            // Uploads of another article are copied under this one with their names; the held list
            // and snapshot get the copies.
            lUploadsGespeichert = lAktuell.Select(u => u.kArtikel == kArtikel ? u : new ArtikelDateien.ArtikelUpload(
                DateiKopieren("tArtikelUpload", "kArtikelUpload", u.kArtikelUpload, ("tArtikelUploadSprache", null)), kArtikel, u.DefaultName)).ToList();
            _uploads = lUploadsGespeichert.Cast<ArtikelDateien.IArtikelUpload>().ToList();
        }

        /// <summary>Löscht die Zeile einer Datei des Artikels mit ihren Zeilen in den Tabellen, die an ihrem Schlüssel hängen.</summary>
        private static void DateiLoeschen(string cTabelle, string cSchluessel, int kDatei, params string[] aAbhaengige)
        {
            // Deletes the dependent tables first and the file's own table last, all by the same
            // key column, in one transaction. Example: for an upload it deletes from
            // tArtikelUploadSprache, then from tArtikelUpload, where kArtikelUpload =
            // @kArtikelUpload.
            DB.executeCommandSQL("SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                string.Concat(aAbhaengige.Concat(new[] { cTabelle }).Select(t => "DELETE FROM dbo." + t + " WHERE " + cSchluessel + " = @" + cSchluessel + "; ")) + "COMMIT;",
                new pelriTix("@" + cSchluessel, kDatei));
        }

        /// <summary>
        /// Legt die Zeile einer Datei eines anderen Artikels als neue Zeile unter diesem an, mit ihren Zeilen in den Tabellen, die
        /// an ihrem Schlüssel hängen (mit dem eigenen Schlüssel einer solchen Tabelle, wo sie einen hat); gibt den neuen Schlüssel zurück.
        /// </summary>
        private int DateiKopieren(string cTabelle, string cSchluessel, int kQuelle, params (string cTabelle, string cEigenerSchluessel)[] aAbhaengige)
        {
            // The parent column of a file is always kArtikel, and the parent is this article.
            return ZeileKopieren(cTabelle, cSchluessel, kQuelle, "kArtikel", kArtikel, aAbhaengige);
        }

        /// <summary>
        /// Legt eine Zeile als neue Zeile unter einem anderen Eltern-Schlüssel an, mit ihren Zeilen in den Tabellen, die an ihrem
        /// Schlüssel hängen (mit dem eigenen Schlüssel einer solchen Tabelle, wo sie einen hat); gibt den neuen Schlüssel zurück.
        /// </summary>
        private static int ZeileKopieren(string cTabelle, string cSchluessel, int kQuelle, string cEltern, int kEltern, params (string cTabelle, string cEigenerSchluessel)[] aAbhaengige)
        {
            // Copies through temporary tables in one transaction: the source row loses its key
            // column, so its insert gets a new identity key, which SCOPE_IDENTITY returns, and its
            // parent column takes the new parent. Dependent rows are copied with the key column
            // set to the new key, dropping their own key column where one is named. INSERT ...
            // SELECT * relies on the temporary table keeping the table's column order. Example:
            // copying variation 12 under article 40 inserts its row with kArtikel 40, say as key
            // 57, and copies its language rows with kEigenschaft 57.
            return Convert.ToInt32(DB.getScalar(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; DECLARE @kNeu INT; " +
                "SELECT * INTO #Datei FROM dbo." + cTabelle + " WHERE " + cSchluessel + " = @kQuelle; ALTER TABLE #Datei DROP COLUMN " + cSchluessel + "; " +
                "UPDATE #Datei SET " + cEltern + " = @" + cEltern + "; INSERT INTO dbo." + cTabelle + " SELECT * FROM #Datei; SET @kNeu = SCOPE_IDENTITY(); DROP TABLE #Datei; " +
                string.Concat(aAbhaengige.Select(a =>
                    "SELECT * INTO #Zeilen FROM dbo." + a.cTabelle + " WHERE " + cSchluessel + " = @kQuelle; " +
                    (a.cEigenerSchluessel == null ? "" : "ALTER TABLE #Zeilen DROP COLUMN " + a.cEigenerSchluessel + "; ") +
                    "UPDATE #Zeilen SET " + cSchluessel + " = @kNeu; INSERT INTO dbo." + a.cTabelle + " SELECT * FROM #Zeilen; DROP TABLE #Zeilen; ")) +
                "COMMIT; SELECT @kNeu;",
                new pelriTix("@" + cEltern, kEltern), new pelriTix("@kQuelle", kQuelle)), CultureInfo.InvariantCulture);
        }

        /// <summary>Die Kombination der Variationswerte eines Kindartikels (tArtikel.kEigenschaftKombi).</summary>
        public int? EigenschaftKombi { get => Stammwert(); set => SetzeStammwert(value); }

        /// <summary>
        /// Hands out the observable collection itself, so changes made through it are tracked.
        /// </summary>
        public IList<IArtikelMerkmal> ArtikelMerkmale => lMerkmale;

        /// <summary>
        /// Save compares this list in order with the snapshot and rewrites the groups when they
        /// differ.
        /// </summary>
        public List<int> ArtikelKonfigurationsGruppen { get; } = new List<int>();

        /// <summary>Die Konfigurationsgruppen, wie sie gelesen oder zuletzt geschrieben wurden.</summary>
        private List<int> lKonfigurationsGruppenGespeichert = new List<int>();

        /// <summary>
        /// Save compares these entries with the snapshot only by cross-selling article and group,
        /// in order.
        /// </summary>
        public IList<prireTec.classes.solsaTec.cylatroXsell> ArtikelXSells { get; } = new List<prireTec.classes.solsaTec.cylatroXsell>();

        /// <summary>Die Cross-Selling-Artikel mit ihrer Gruppe, wie sie gelesen oder zuletzt geschrieben wurden.</summary>
        private List<(int kXSellArtikel, int kXSellGruppe)> lXSellsGespeichert = new List<(int, int)>();

        /// <summary>
        /// Only these two fields matter for detecting and writing changes.
        /// </summary>
        private List<(int kXSellArtikel, int kXSellGruppe)> XSellPaare => ArtikelXSells.Select(x => (x.kXSellArtikel, x.kXSellGruppe)).ToList();

        /// <summary>
        /// Raised by the setters of number, name and the dictionary-backed values; the EAN setter
        /// and list changes do not raise it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Private setter: assigned by the constructor and, for a new child, by Save.
        /// </summary>
        public int kArtikel { get; private set; }

        public string Artikelnummer
        {
            get => _artikelnummer;
            // Listed for the tArtikel update, where it is written as cArtNr.
            set
            {
                _artikelnummer = value;
                lGeaendert.Add(nameof(Artikelnummer));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Artikelnummer)));
            }
        }

        public string Name
        {
            get => _name;
            // Name is not written to tArtikel: Save writes it into the standard-language text of
            // platform 1.
            set
            {
                _name = value;
                lGeaendert.Add(nameof(Name));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        /// <summary>
        /// Read from tArtikel by Laden; missing or NULL values read as 0.
        /// </summary>
        public double ArtikelGewicht { get => Zahl(); set => SetzeZahl(value); }

        public double VersandGewicht { get => Zahl(); set => SetzeZahl(value); }

        public double Breite { get => Zahl(); set => SetzeZahl(value); }

        public double Hoehe { get => Zahl(); set => SetzeZahl(value); }

        public double Laenge { get => Zahl(); set => SetzeZahl(value); }

        public double Gld { get => Zahl(); set => SetzeZahl(value); }

        /// <summary>
        /// Storage options read by Laden; before that, or for NULL, they read as false, 0 or null.
        /// </summary>
        public bool AutomatischeLiefertageberechnung { get => Lageroption<bool>(); set => SetzeLageroption(value); }

        public int LiefertageWennAusverkauft { get => Lageroption<int>(); set => SetzeLageroption(value); }

        public int LieferStatus { get => Lageroption<int>(); set => SetzeLageroption(value); }

        public int Bearbeitungszeit { get => Lageroption<int>(); set => SetzeLageroption(value); }

        public DateTime? ErscheinungsDatum { get => Lageroption<DateTime?>(); set => SetzeLageroption(value); }

        /// <summary>
        /// Master data keys; NULL reads as null, and setting null writes NULL.
        /// </summary>
        public int? Hersteller { get => Stammwert(); set => SetzeStammwert(value); }

        public int? Warengruppe { get => Stammwert(); set => SetzeStammwert(value); }

        public int? SteuerKlasse { get => Stammwert(); set => SetzeStammwert(value); }

        public int? VersandKlasse { get => Stammwert(); set => SetzeStammwert(value); }

        /// <summary>
        /// CallerMemberName supplies the calling property's name as the key; Save calls it with an
        /// explicit name.
        /// </summary>
        private string Text([System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            return dTexte.TryGetValue(cName, out string cWert) ? cWert : null;
        }

        private void SetzeText(string cWert, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            dTexte[cName] = cWert;
            lGeaendert.Add(cName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        private int? Stammwert([System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            // The dictionary holds boxed int values or null, so the cast to int? gives the key or
            // null.
            return dStammdaten.TryGetValue(cName, out object oWert) ? (int?)oWert : null;
        }

        private void SetzeStammwert(int? nWert, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            dStammdaten[cName] = nWert;
            lGeaendert.Add(cName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        private T Lageroption<T>([System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            // A stored null or a missing entry gives the type's default: false, 0, or null for
            // ErscheinungsDatum.
            return dLageroptionen.TryGetValue(cName, out object oWert) && oWert != null ? (T)oWert : default(T);
        }

        private void SetzeLageroption(object oWert, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            dLageroptionen[cName] = oWert;
            lGeaendert.Add(cName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        /// <summary>
        /// Ein Preis oder eine Menge des Grundpreises; liest beim ersten Mal die Preise und Einheiten des Artikels, soweit sie nicht
        /// schon gesetzt sind.
        /// </summary>
        private double Preis([System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            // Loads before the lookup, so the first read of any price brings all of them.
            PreiseLaden();
            return Zahl(cName);
        }

        /// <summary>
        /// Unit values are returned as stored: key, name, nVPE or null.
        /// </summary>
        private object Einheitswert([System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            PreiseLaden();
            return dEinheiten.TryGetValue(cName, out object oWert) ? oWert : null;
        }

        private void SetzeEinheitswert(object oWert, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            dEinheiten[cName] = oWert;
            lGeaendert.Add(cName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        private void PreiseLaden()
        {
            if (bPreiseGeladen)
                return;
            bPreiseGeladen = true;
            // A new article has nothing to read; its prices stay 0 and its units null until set.
            if (kArtikel <= 0)
                return;
            // One row with all price and unit columns, the column names taken from the two
            // dictionaries.
            DataRow oZeile = DB.getSingleDataRow(
                "SELECT " + string.Join(", ", dPreisSpalten.Values.Concat(dEinheitSpalten.Values)) + " FROM dbo.tArtikel WHERE kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            if (oZeile == null)
                return;
            foreach (KeyValuePair<string, string> oSpalte in dPreisSpalten)
            {
                // Only keys not yet in dZahlen are filled, so values set earlier or given by the
                // constructor win over the stored ones; NULL prices stay missing and read as 0.
                if (!dZahlen.ContainsKey(oSpalte.Key) && !(oZeile[oSpalte.Value] is DBNull))
                    dZahlen[oSpalte.Key] = Convert.ToDouble(oZeile[oSpalte.Value], CultureInfo.InvariantCulture);
            }
            foreach (KeyValuePair<string, string> oSpalte in dEinheitSpalten)
            {
                // NULL becomes null; other values keep their database type, which the unit getters
                // convert.
                if (!dEinheiten.ContainsKey(oSpalte.Key))
                    dEinheiten[oSpalte.Key] = oZeile[oSpalte.Value] is DBNull ? null : oZeile[oSpalte.Value];
            }
        }

        private double Zahl([System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            // Missing names read as 0.
            return dZahlen.TryGetValue(cName, out double fWert) ? fWert : 0;
        }

        private void SetzeZahl(double fWert, [System.Runtime.CompilerServices.CallerMemberName] string cName = null)
        {
            dZahlen[cName] = fWert;
            lGeaendert.Add(cName);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(cName));
        }

        /// <summary>
        /// Schreibt die geänderten Merkmale in tArtikelMerkmal, die geänderten Konfigurationsgruppen in
        /// tArtikelKonfiggruppe, die geänderten Cross-Selling-Artikel in tXSell, die gelesenen Texte in tArtikelBeschreibung, den gelesenen Sonderpreis in tArtikelSonderpreis und tSonderpreise, die gelesenen Lieferanten in tLiefArtikel, die gelesenen Attribute und eigenen Felder in tArtikelAttribut, die geänderten ePIDs in tArtikelEpid, die gelesenen Webshops in tArtikelShop, die gelesenen Abnahmen in tArtikelAbnahme, die übernommenen Preise je Kundengruppe in tPreis und tPreisDetail und die geänderten Maße, Gewichte, Preise, Einheiten, den Einkaufspreis, die Lageroptionen und die Stammdaten in tArtikel; danach gilt der
        /// Artikel als unverändert.
        /// </summary>
        public void Save()
        {
            // First Save of a child built by NeuesKind: the parent is copied with this object's
            // number and name, the name going into all texts.
            if (kArtikel == 0 && _kNeuAlsKindVon > 0)
            {
                kArtikel = Duplizieren(_kNeuAlsKindVon, this, true);
                // Links the copy to its parent and clears the father flag that the copy took over
                // from the parent's row.
                DB.executeCommandSQL("UPDATE dbo.tArtikel SET kVaterArtikel = @kVaterArtikel, nIstVater = 0 WHERE kArtikel = @kArtikel",
                    new pelriTix("@kVaterArtikel", _kNeuAlsKindVon), new pelriTix("@kArtikel", kArtikel));
                if (_bilder != null && _bilder.Count > 0)
                {
                    // The child shows the parent's pictures that it was given, on the same platforms and shops.
                    pelriTix[] aBilder = _bilder.Select((b, i) => new pelriTix("@kBild" + i, b.kBild)).ToArray();
                    // Copies the parent's rows only for the pictures in the held list, keeping
                    // their platform, shop, position and transfer flag; the parameter names of
                    // aBilder form the IN list, for example (@kBild0, @kBild1).
                    DB.executeCommandSQL("INSERT INTO dbo.tArtikelbildPlattform (kBild, kArtikel, kPlattform, kShop, nNr, nInet) " +
                        "SELECT kBild, @kArtikel, kPlattform, kShop, nNr, nInet FROM dbo.tArtikelbildPlattform WHERE kArtikel = @kVaterArtikel " +
                        "AND kBild IN (" + string.Join(", ", aBilder.Select(p => p.ParameterName)) + ")",
                        aBilder.Concat(new[] { new pelriTix("@kArtikel", kArtikel), new pelriTix("@kVaterArtikel", _kNeuAlsKindVon) }).ToArray());
                }
                // Clears the parent so a later Save does not copy again.
                _kNeuAlsKindVon = 0;
                // Takes the copied assignments as stored, so the picture comparison further down
                // does not write them again.
                lBilderGespeichert = _bilder != null ? BilderZuordnungen : null;
                // Number and name were written by the copy and need no second write.
                lGeaendert.Remove(nameof(Artikelnummer));
                lGeaendert.Remove(nameof(Name));
            }
            if (bMerkmaleGeaendert)
            {
                // The features are written anew: the old rows go, the held ones come in.
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelMerkmal WHERE kArtikel = @kArtikel; " +
                    string.Concat(lMerkmale.Select((m, i) => "INSERT INTO dbo.tArtikelMerkmal (kMerkmal, kMerkmalWert, kArtikel) VALUES (@kMerkmal" + i + ", @kMerkmalWert" + i + ", @kArtikel); ")) +
                    "COMMIT;",
                    lMerkmale.SelectMany((m, i) => new[] { new pelriTix("@kMerkmal" + i, m.MerkmalKey), new pelriTix("@kMerkmalWert" + i, m.MerkmalWert.Pk) })
                        .Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
                bMerkmaleGeaendert = false;
            }
            if (!ArtikelKonfigurationsGruppen.SequenceEqual(lKonfigurationsGruppenGespeichert))
            {
                // The groups are written anew in their order, each once.
                List<int> lGruppen = ArtikelKonfigurationsGruppen.Distinct().ToList();
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelKonfiggruppe WHERE kArtikel = @kArtikel; " +
                    string.Concat(lGruppen.Select((k, i) => "INSERT INTO dbo.tArtikelKonfiggruppe (kArtikel, kKonfiggruppe, nSort) VALUES (@kArtikel, @kKonfiggruppe" + i + ", @nSort" + i + "); ")) +
                    "COMMIT;",
                    lGruppen.SelectMany((k, i) => new[] { new pelriTix("@kKonfiggruppe" + i, k), new pelriTix("@nSort" + i, i) }).Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
                // The snapshot keeps the list with repeats, so the next comparison is equal.
                // Example: groups 4, 7, 4 are written as 4 with nSort 0 and 7 with nSort 1, while
                // the snapshot stays 4, 7, 4.
                lKonfigurationsGruppenGespeichert = new List<int>(ArtikelKonfigurationsGruppen);
            }
            if (!XSellPaare.SequenceEqual(lXSellsGespeichert))
            {
                // The cross-selling articles are written anew for this article, each with its group.
                List<(int kXSellArtikel, int kXSellGruppe)> lXSells = XSellPaare;
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tXSell WHERE kArtikel = @kArtikel; " +
                    string.Concat(lXSells.Select((x, i) => "INSERT INTO dbo.tXSell (kArtikel, kXSellArtikel, kXSellGruppe) VALUES (@kArtikel, @kXSellArtikel" + i + ", @kXSellGruppe" + i + "); ")) +
                    "COMMIT;",
                    lXSells.SelectMany((x, i) => new[] { new pelriTix("@kXSellArtikel" + i, x.kXSellArtikel), new pelriTix("@kXSellGruppe" + i, x.kXSellGruppe) }).Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
                // The written pairs become the new snapshot.
                lXSellsGespeichert = lXSells;
            }
            // From here on each part is written only if it was read or adopted; its method
            // compares with or replaces the stored rows.
            if (_beschreibungen != null)
                BeschreibungenSpeichern();
            if (_sonderpreisEinstellungen != null)
                SonderpreisSpeichern();
            if (_liefArtikel != null)
                LiefArtikelSpeichern();
            if (_attribute != null)
            {
                // The returned snapshot includes copies with their new keys; the held list is
                // rebuilt from it.
                lAttributeGespeichert = AttributeSpeichern(_attribute, lAttributeGespeichert);
                _attribute = lAttributeGespeichert.Cast<ArtikelAttribut.IArtikelAttribut>().ToList();
            }
            if (_epids != null && !EpidPaare.SequenceEqual(lEpidsGespeichert))
            {
                // The ePIDs are written anew, one per eBay site.
                List<(int kSiteId, string cEpid)> lEpids = EpidPaare;
                // Null ePIDs are written as empty strings.
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelEpid WHERE kArtikel = @kArtikel; " +
                    string.Concat(lEpids.Select((e, i) => "INSERT INTO dbo.tArtikelEpid (kArtikel, kSiteId, cEpid) VALUES (@kArtikel, @kSiteId" + i + ", @cEpid" + i + "); ")) +
                    "COMMIT;",
                    lEpids.SelectMany((e, i) => new[] { new pelriTix("@kSiteId" + i, e.kSiteId), new pelriTix("@cEpid" + i, e.cEpid ?? "") }).Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
                lEpidsGespeichert = lEpids;
            }
            if (_shops != null)
                ShopsSpeichern();
            if (_downloads != null && !DownloadSchluessel.SequenceEqual(lDownloadsGespeichert))
            {
                // The downloads are assigned anew, each once; a download stays one row of tDownload for every article.
                List<int> lDownloads = DownloadSchluessel;
                DB.executeCommandSQL(
                    "SET XACT_ABORT ON; BEGIN TRANSACTION; DELETE FROM dbo.tArtikelDownload WHERE kArtikel = @kArtikel; " +
                    string.Concat(lDownloads.Select((k, i) => "INSERT INTO dbo.tArtikelDownload (kArtikel, kDownload) VALUES (@kArtikel, @kDownload" + i + "); ")) +
                    "COMMIT;",
                    lDownloads.Select((k, i) => new pelriTix("@kDownload" + i, k)).Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
                lDownloadsGespeichert = lDownloads;
            }
            if (_medienDateien != null)
                MedienDateienSpeichern();
            if (_uploads != null)
                UploadsSpeichern();
            // Runs only when the pictures were read and their assignments differ from the
            // snapshot.
            if (_bilder != null && lBilderGespeichert != null && !BilderZuordnungen.SequenceEqual(lBilderGespeichert))
                BilderSpeichern();
            // Value pictures are written before VariationenSpeichern, which drops the loaded
            // variations.
            if (_variationen != null)
            {
                VariationsBilderSpeichern();
                VariationenSpeichern();
            }
            // The Stückliste is considered only when ArtikelTyp was read.
            if (_artikelTyp != null)
                StuecklisteSpeichern();
            if (_abnahmen != null)
                AbnahmenSpeichern();
            // Customer prices are written only after AdoptPricesFrom.
            if (bKundenpreiseUebernommen)
                KundenpreiseSpeichern();
            if (_freifelder != null)
            {
                lFreifelderGespeichert = AttributeSpeichern(_freifelder, lFreifelderGespeichert);
                _freifelder = lFreifelderGespeichert.Cast<ArtikelFreifeld.IArtikelFreifeld>().ToList();
            }
            // A changed name goes into the text of platform 1 in the standard language; removing
            // it from lGeaendert keeps it out of the tArtikel update.
            if (lGeaendert.Remove(nameof(Name)))
            {
                DB.executeCommandSQL("UPDATE dbo.tArtikelBeschreibung SET cName = @cName WHERE kArtikel = @kArtikel AND kPlattform = 1 " +
                    "AND kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1)",
                    new pelriTix("@cName", Name ?? ""), new pelriTix("@kArtikel", kArtikel));
            }
            // Nothing else changed: no tArtikel update.
            if (lGeaendert.Count == 0)
                return;
            // The changed numbers, then the changed storage options (an empty one is written as NULL).
            List<KeyValuePair<string, object>> lWerte = dSpalten.Concat(dPreisSpalten).Where(s => lGeaendert.Contains(s.Key))
                .Select(s => new KeyValuePair<string, object>(s.Value, dZahlen[s.Key]))
                .Concat(dLagerSpalten.Where(s => lGeaendert.Contains(s.Key))
                    .Select(s => new KeyValuePair<string, object>(s.Value, dLageroptionen[s.Key] ?? DBNull.Value)))
                .Concat(dStammSpalten.Concat(dKombiSpalten).Where(s => lGeaendert.Contains(s.Key))
                    .Select(s => new KeyValuePair<string, object>(s.Value, dStammdaten[s.Key] ?? DBNull.Value)))
                .Concat(dEinheitSpalten.Where(s => lGeaendert.Contains(s.Key))
                    .Select(s => new KeyValuePair<string, object>(s.Value, dEinheiten[s.Key] ?? DBNull.Value)))
                .Concat(dTextSpalten.Where(s => lGeaendert.Contains(s.Key))
                    .Select(s => new KeyValuePair<string, object>(s.Value, (s.Key == nameof(Barcode) ? Barcode : s.Key == nameof(Artikelnummer) ? Artikelnummer : Text(s.Key)) ?? "")))
                .ToList();
            // One UPDATE sets all changed columns, each through a parameter named after its
            // column; null texts are written as empty strings, empty options and keys as NULL.
            // Example: with Breite set to 20 and Hersteller to null the statement sets fBreite =
            // @fBreite, kHersteller = @kHersteller.
            DB.executeCommandSQL(
                "UPDATE dbo.tArtikel SET " + string.Join(", ", lWerte.Select(w => w.Key + " = @" + w.Key)) + " WHERE kArtikel = @kArtikel",
                lWerte.Select(w => new pelriTix("@" + w.Key, w.Value)).Concat(new[] { new pelriTix("@kArtikel", kArtikel) }).ToArray());
            // Afterwards the article counts as unchanged.
            lGeaendert.Clear();
        }

        /// <summary>
        /// Liest Nummer, Name, Identifikationsnummern, Maße, Gewichte, Einkaufspreis, Merkmale, Konfigurationsgruppen, Cross-Selling-Artikel, Lageroptionen und Stammdaten des Artikels; null, wenn es ihn nicht gibt.
        /// </summary>
        public static Artikel Laden(int kArtikel)
        {
            // The name comes from the text of platform 1 in the standard language, or is empty
            // when there is none.
            DataRow oZeile = DB.getSingleDataRow(
                "SELECT tArtikel.cArtNr, ISNULL(tArtikelBeschreibung.cName, '') AS cName, " +
                "tArtikel.fArtGewicht, tArtikel.fGewicht, tArtikel.fBreite, tArtikel.fHoehe, tArtikel.fLaenge, tArtikel.fEKNetto FROM dbo.tArtikel " +
                "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kPlattform = 1 " +
                "AND tArtikelBeschreibung.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "WHERE tArtikel.kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            // No tArtikel row: no article.
            if (oZeile == null)
                return null;
            // The fields are set directly, so number and name do not count as changed.
            var oArtikel = new Artikel(kArtikel) { _artikelnummer = oZeile["cArtNr"] as string, _name = oZeile["cName"] as string };
            foreach (KeyValuePair<string, string> oSpalte in dSpalten)
            {
                // NULL numbers are left out and read as 0.
                if (!(oZeile[oSpalte.Value] is DBNull))
                    oArtikel.dZahlen[oSpalte.Key] = Convert.ToDouble(oZeile[oSpalte.Value], CultureInfo.InvariantCulture);
            }
            // Features with their value text in the standard language; each Add fires
            // CollectionChanged.
            foreach (DataRow oMerkmal in DB.getDataRows(
                "SELECT tArtikelMerkmal.kMerkmal, tArtikelMerkmal.kMerkmalWert, ISNULL(tMerkmalWertSprache.cWert, '') AS cWert FROM dbo.tArtikelMerkmal " +
                "LEFT JOIN dbo.tMerkmalWertSprache ON tMerkmalWertSprache.kMerkmalWert = tArtikelMerkmal.kMerkmalWert " +
                "AND tMerkmalWertSprache.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                "WHERE tArtikelMerkmal.kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                oArtikel.lMerkmale.Add(new Merkmale.ArtikelMerkmal(Convert.ToInt32(oMerkmal["kMerkmal"]), Convert.ToInt32(oMerkmal["kMerkmalWert"]), Convert.ToString(oMerkmal["cWert"])));
            }
            // The adds above set the flag; resetting it keeps Save from rewriting unchanged
            // features.
            oArtikel.bMerkmaleGeaendert = false;
            foreach (DataRow oGruppe in DB.getDataRows("SELECT kKonfiggruppe FROM dbo.tArtikelKonfiggruppe WHERE kArtikel = @kArtikel ORDER BY nSort",
                new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                oArtikel.ArtikelKonfigurationsGruppen.Add(Convert.ToInt32(oGruppe["kKonfiggruppe"]));
            }
            // Snapshots of groups and, below, cross-selling pairs, so the first Save writes them
            // only if they changed.
            oArtikel.lKonfigurationsGruppenGespeichert = new List<int>(oArtikel.ArtikelKonfigurationsGruppen);
            foreach (DataRow oXSell in DB.getDataRows("SELECT kXSellArtikel, kXSellGruppe FROM dbo.tXSell WHERE kArtikel = @kArtikel ORDER BY kXSell",
                new pelriTix("@kArtikel", kArtikel)).Rows)
            {
                oArtikel.ArtikelXSells.Add(new prireTec.classes.solsaTec.cylatroXsell
                {
                    kArtikel = kArtikel,
                    kXSellArtikel = Convert.ToInt32(oXSell["kXSellArtikel"]),
                    kXSellGruppe = Convert.ToInt32(oXSell["kXSellGruppe"]),
                });
            }
            oArtikel.lXSellsGespeichert = oArtikel.XSellPaare;
            // Storage options, identification numbers and master data keys each come from a
            // separate query of the same row.
            DataRow oLager = DB.getSingleDataRow(
                "SELECT " + string.Join(", ", dLagerSpalten.Values) + " FROM dbo.tArtikel WHERE kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            if (oLager != null)
            {
                // NULL reads as false, any value other than 0 as true.
                oArtikel.dLageroptionen[nameof(AutomatischeLiefertageberechnung)] = !(oLager["nAutomatischeLiefertageberechnung"] is DBNull) && Convert.ToInt32(oLager["nAutomatischeLiefertageberechnung"]) != 0;
                // NULL gives 0 for delivery days, delivery status and processing time.
                foreach (string cName in new[] { nameof(LiefertageWennAusverkauft), nameof(LieferStatus), nameof(Bearbeitungszeit) })
                    oArtikel.dLageroptionen[cName] = oLager[dLagerSpalten[cName]] is DBNull ? 0 : Convert.ToInt32(oLager[dLagerSpalten[cName]]);
                oArtikel.dLageroptionen[nameof(ErscheinungsDatum)] = oLager["dErscheinungsdatum"] is DBNull ? (DateTime?)null : Convert.ToDateTime(oLager["dErscheinungsdatum"]);
            }
            DataRow oIdentifikation = DB.getSingleDataRow("SELECT cBarcode, cHAN, cISBN, cASIN, cUPC FROM dbo.tArtikel WHERE kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            if (oIdentifikation != null)
            {
                // The EAN goes into its own field, the other numbers into dTexte.
                oArtikel._barcode = oIdentifikation["cBarcode"] as string;
                foreach (string cName in new[] { nameof(HAN), nameof(ISBN), nameof(ASIN), nameof(UPC) })
                    oArtikel.dTexte[cName] = oIdentifikation[dTextSpalten[cName]] as string;
            }
            DataRow oStamm = DB.getSingleDataRow(
                "SELECT " + string.Join(", ", dStammSpalten.Values) + " FROM dbo.tArtikel WHERE kArtikel = @kArtikel",
                new pelriTix("@kArtikel", kArtikel));
            if (oStamm != null)
            {
                // NULL keys are stored as null.
                foreach (KeyValuePair<string, string> oSpalte in dStammSpalten)
                    oArtikel.dStammdaten[oSpalte.Key] = oStamm[oSpalte.Value] is DBNull ? (int?)null : Convert.ToInt32(oStamm[oSpalte.Value]);
            }
            return oArtikel;
        }

        /// <summary>
        /// Legt eine Kopie des Artikels (tArtikel und seine Beschreibungen) mit der Nummer und dem Namen des Ziels an und
        /// gibt ihren Schlüssel zurück. Der Name geht in die Beschreibung der Standardsprache, mit
        /// <paramref name="bAlleNamenUeberschreiben"/> in alle Beschreibungen.
        /// </summary>
        public static int Duplizieren(int kQuellArtikel, IArtikelProperties oZiel, bool bAlleNamenUeberschreiben)
        {
            // In one transaction the source row is copied without its key column, so it gets a new
            // identity key, and with the target's number; the source's texts are copied under the
            // new key, the name replaced in the platform 1 text of the standard language, or in
            // all texts when the flag is set. Other columns, such as nIstVater, keep the source's
            // values; a null number or name becomes an empty string.
            string cNeu = DB.getScalar(
                "SET XACT_ABORT ON; BEGIN TRANSACTION; " +
                "SELECT * INTO #Artikel FROM dbo.tArtikel WHERE kArtikel = @kArtikel; " +
                "ALTER TABLE #Artikel DROP COLUMN kArtikel; " +
                "UPDATE #Artikel SET cArtNr = @cArtNr; " +
                "INSERT INTO dbo.tArtikel SELECT * FROM #Artikel; " +
                "DECLARE @kNeu INT = SCOPE_IDENTITY(); " +
                "SELECT * INTO #Beschreibung FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel; " +
                "UPDATE #Beschreibung SET kArtikel = @kNeu, cName = CASE WHEN @nAlleNamen = 1 OR (kPlattform = 1 " +
                "AND kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1)) THEN @cName ELSE cName END; " +
                "INSERT INTO dbo.tArtikelBeschreibung SELECT * FROM #Beschreibung; " +
                "COMMIT; SELECT @kNeu;",
                new pelriTix("@kArtikel", kQuellArtikel),
                new pelriTix("@cArtNr", oZiel.Artikelnummer ?? ""),
                new pelriTix("@cName", oZiel.Name ?? ""),
                new pelriTix("@nAlleNamen", bAlleNamenUeberschreiben ? 1 : 0));
            // The key comes back as text and is parsed; int.Parse throws if it is not a whole
            // number.
            return int.Parse(cNeu);
        }
    }
}

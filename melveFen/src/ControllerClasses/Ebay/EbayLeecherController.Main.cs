using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Marktplatz.Core.Contracts.Domain.Services;
using melveFen.Classes.Ebay.EbayLeecher;
using melveFen.Classes.Ebay.EbayLeecher.Cache;
using melveFen.Classes.Ebay.EbayLeecher.Einstellungen;
using melveFen.Classes.Ebay.EbayLeecher.MarktplatzKategorien;
using melveFen.Classes.Ebay.EbayLeecher.SuchStrings;
using melveFen.Classes.plattformen.calls.ebay;
using melveFen.Forms.Ebay.EbayLeecher;
using melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.Resources;
using prireTec;
using prireTec.classes;
using prireTec.classes.solsaTec;
using prireTec.Collections;
using prireTec.Ebay;
using LeecherForm = melveFen.Forms.Ebay.EbayLeecher.EbayLeecherForm.EbayLeecherForm;

namespace melveFen.ControllerClasses.Ebay
{
    /// <summary>
    /// The eBay listing import (036 CYLATRO_EbayLeecher → WawiViewLocator.EbayLeecher): loads the listings of the eBay
    /// accounts from the eBay service into ebay_mapitem, maps them to articles (by SKU, by hand, by CSV) or creates the
    /// articles, and saves them as templates and running listings. This is the main part of the class, written from its
    /// other parts' lines; the first commit holds those parts only.
    /// </summary>
    public partial class EbayLeecherController
    {
        /// <summary>The text of the goods receipts and log lines of the import (the logs say "durch eBay Angebotsimport").</summary>
        private const string EbayAngebotsimport = "eBay Angebotsimport";

        /// <summary>Pictures from this many pixels in height or width go to the eBay store platform (eBay's minimum picture size).</summary>
        private const int MinLengthEbayBild = 500;

        /// <summary>The size of the feature caches, and the pause in milliseconds between two attempts of a picture download.</summary>
        private const int MaxCountMerkmalCache = 1000;

        /// <summary>How many characters the derived search texts of the description extraction take.</summary>
        private const int lengthSuchStrings = 20;

        /// <summary>A variation's SKU that the Wawi itself wrote: the parent's article number, the separator and the child's.</summary>
        private const string VariationChildExtendedSkuPattern = "^.+" + VarKombiSeparator + ".+$";

        /// <summary>The separator between the parent's and the child's article number in a variation's SKU.</summary>
        private const string VarKombiSeparator = "_";

        private readonly EbayMapitemDataSource _dataSource = new EbayMapitemDataSource();
        private readonly EbayLeecherEinstellungen _ebayLeecherEinstellungen = new EbayLeecherEinstellungen();
        private readonly IMessageWindowService _messageWindowService;
        private readonly HttpClient _httpClient = new HttpClient();
        private readonly List<cylatroWaehrung> _waehrungList;
        private readonly List<cylatroWarenlager> _warenlagerList;
        private readonly List<cylatroEbay_mapitemsuchstrings> _suchStringsNew = new List<cylatroEbay_mapitemsuchstrings>();
        private readonly List<cylatroEbay_mapitemsuchstrings> _suchStringsCached = new List<cylatroEbay_mapitemsuchstrings>();
        private readonly Dictionary<cylatroEbay_mapitem, Dictionary<Variation, jallaZa>> _mappingAngeboteAufVariationsZuordnungen = new Dictionary<cylatroEbay_mapitem, Dictionary<Variation, jallaZa>>();
        private readonly Dictionary<cylatroEbay_mapitem, string> _mappingAngeboteAufArtikelBeschreibungExtrahiert = new Dictionary<cylatroEbay_mapitem, string>();
        private readonly SingleCache<cylatroMerkmal> _merkmalCache = new SingleCache<cylatroMerkmal>(MaxCountMerkmalCache);
        private readonly SingleCache<cylatroMerkmalsprache> _merkmalSpracheCache = new SingleCache<cylatroMerkmalsprache>(MaxCountMerkmalCache);
        private readonly ListCache<cylatroMerkmalwert> _merkmalWertCache = new ListCache<cylatroMerkmalwert>(MaxCountMerkmalCache);
        private readonly ListCache<cylatroMerkmalwertsprache> _merkmalWertSpracheCache = new ListCache<cylatroMerkmalwertsprache>(MaxCountMerkmalCache);
        private readonly Dictionary<int, int> _spracheUsedJeSite = new Dictionary<int, int>();
        private readonly string _anfangArtikelBeschreibungMarkieren = talteNor.Properties.Resources.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Anfang_Artikelbeschreibung_;
        private readonly string _endeArtikelBeschreibungMarkieren = talteNor.Properties.Resources.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Ende_Artikelbeschreibung_;
        private readonly string _quellTextVorArtikelBeschreibungMarkieren = talteNor.Properties.Resources.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Quelltext_vor_Artikelbeschreibung_;
        private readonly string _quellTextNachArtikelBeschreibungMarkieren = talteNor.Properties.Resources.ArtikelBeschreibungExtrahierenForm_ApplyControlDependencies_Quelltext_nach_Artikelbeschreibung_;
        private LeecherForm _ebayLeecherForm;
        private IMarketplaceTaxService _marketplaceTaxService;
        private int? _kSpracheStandard;
        private List<cylatroHersteller> _herstellerList;
        private HashSet<string> _ebayUserProfileIds;
        private ImportDesignVorlage _importDesignVorlage;

        public EbayLeecherController()
        {
            _messageWindowService = DiContainer.Instance.GetInstance<IMessageWindowService>();
            _waehrungList = new List<cylatroWaehrung>(cylatroWaehrungList.FindByStandard(true).Concat(cylatroWaehrungList.FindByStandard(false)));
            _warenlagerList = cylatroWarenlagerList.FindAll().ToList();
            _ebayLeecherEinstellungen.LoadFromDb();
        }

        /// <summary>Whether the import created Wawi categories; the main program then reloads its category tree.</summary>
        public bool KategorienInserted { get; private set; }

        /// <summary>
        /// How the window was closed: OK once listings were saved. The main program reads it (WawiViewLocator); it is not
        /// named DialogResult, since the class's parts use that name for the WinForms and the Wawi dialog result types.
        /// </summary>
        public System.Windows.Forms.DialogResult DialogErgebnis { get; private set; }

        /// <summary>The window of the import, while it is open (for the tests of the main program's start).</summary>
        internal LeecherForm Form => _ebayLeecherForm;

        /// <summary>Shows the import's window with the listings kept in ebay_mapitem, modal, and keeps its settings afterwards.</summary>
        public void Run()
        {
            _dataSource.Fill(cylatroEbay_mapitemList.FindAll());
            _ebayLeecherForm = new LeecherForm(_dataSource);
            SetActions();
            UpdateGesamtAnzahlEbayMapItems();
            DialogErgebnis = _ebayLeecherForm.ShowDialog();
            _ebayLeecherEinstellungen.SaveInDb();
        }

        private int GesamtAnzahlEbayMapItems => _dataSource.Count;

        private int kSpracheStandard => _kSpracheStandard ??= cylatroSpracheusedList.Standard.kSprache;

        private List<cylatroHersteller> HerstellerList => _herstellerList ??= cylatroHerstellerList.FindAll().ToList();

        /// <summary>The seller profiles of the accounts (ebay_userprofile), which a listing's profiles must be one of.</summary>
        private HashSet<string> EbayUserProfileIds => _ebayUserProfileIds ??= new HashSet<string>(
            DB.getDataRows("SELECT ProfileID FROM dbo.ebay_userprofile").Rows.Cast<System.Data.DataRow>().Select(zeile => Convert.ToString(zeile["ProfileID"])));

        /// <summary>The design template the imported listings get, with the imported description as its text variable.</summary>
        private ImportDesignVorlage ImportDesignVorlage => _importDesignVorlage ??= ImportDesignVorlage.GetOrCreate();

        /// <summary>The warehouse the stock of new articles is booked into (the setting's), else the first one.</summary>
        private cylatroWarenlager WarenlagerNeu => _warenlagerList.FirstOrDefault(lager => lager.kWarenLager == _ebayLeecherEinstellungen.KWarenLagerNeu)
                                                   ?? _warenlagerList.First();

        /// <summary>The item specifics that the import stores on the article itself instead of as features.</summary>
        private static readonly Dictionary<string, Action<jallaZa, string>> SpecialKategorieAttribute = new Dictionary<string, Action<jallaZa, string>>(StringComparer.OrdinalIgnoreCase)
        {
            { "EAN", (artikel, wert) => artikel.cBarcode = wert },
            { "UPC", (artikel, wert) => artikel.cUPC = wert },
            { "ISBN", (artikel, wert) => artikel.cISBN = wert },
        };

        /// <summary>
        /// Loads the running listings of every eBay account from the eBay service into ebay_mapitem (a listing already there
        /// keeps its mapping), then checks them, sets the search texts of the description extraction, fetches the accounts'
        /// seller profiles and maps the new listings by their SKU to articles.
        /// </summary>
        private void ebayAngeboteLaden()
        {
            var taskDialogState = new TaskDialogState
            {
                MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_eBay_Angebote_Herunterladen,
                Content = AngebotsImportResources.EbayLeecherController_DialogState_Geduld_eBay_Heruntergeladen,
                ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Herunterladen_Laeuft
            };
            var cancellationTokenSource = new CancellationTokenSource();
            _ebayLeecherForm?.SuspendRefresh();
            Task task = Task.Run(() => AngeboteLaden(taskDialogState), cancellationTokenSource.Token)
                .ContinueWith(t =>
                {
                    HandlePossibleTaskExceptions(t);
                    _ebayLeecherForm?.ResumeRefresh();
                    _ebayLeecherForm?.RefreshDataObjectList();
                    UpdateGesamtAnzahlEbayMapItems();
                }, CancellationToken.None);
            TaskDialog(task, taskDialogState, cancellationTokenSource, true);
        }

        /// <summary>The work of <see cref="ebayAngeboteLaden"/>.</summary>
        internal void AngeboteLaden(TaskDialogState taskDialogState)
        {
            var ebayUsers = new cylatroEbay_userList();
            ebayUsers.getAllObjectsSortedByName();
            taskDialogState.CountAll = ebayUsers.Count;
            var vorhandene = new HashSet<string>(_dataSource.Select(item => item.ItemID));
            foreach (cylatroEbay_user ebayUser in ebayUsers)
            {
                var call = new CallEbayGetSellerItems(ebayUser, null);
                call.Execute();
                foreach (cylatroEbay_mapitem ebayMapitem in call.Angebote.Where(item => vorhandene.Add(item.ItemID)))
                {
                    ebayMapitem.zuordnungsStatus = cylatroEbay_mapitem.ZuordnungsStatus.Neu;
                    ebayMapitem.insertInDB();
                    _dataSource.Add(ebayMapitem);
                }
                taskDialogState.CountDone++;
            }

            CheckJSONparsingAsync(taskDialogState);
            TrySetSuchStrings(taskDialogState);
            foreach (cylatroEbay_user ebayUser in ebayUsers)
            {
                DownloadEbaySellerProfiles(ebayUser, taskDialogState);
            }
            _ebayUserProfileIds = null;
            ZuordnenWennMoeglich(taskDialogState);
            _dataSource.SyncToDatabase();
        }

        /// <summary>
        /// Maps each new listing to the article whose number is its SKU, or to the article remembered for it in
        /// ebay_mapitemartikelzuordnungen; a listing with variations only when all its variations find their child article.
        /// </summary>
        private void ZuordnenWennMoeglich(TaskDialogState taskDialogState)
        {
            taskDialogState.MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_eBay_Angebote_Zugeordnet;
            taskDialogState.Content = AngebotsImportResources.EbayLeecherController_DialogState_Geduld_eBay_Zugerodnet;
            taskDialogState.ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Zuordnung_Laeuft;
            var neue = _dataSource.Where(item => item.zuordnungsStatus == cylatroEbay_mapitem.ZuordnungsStatus.Neu).ToList();
            taskDialogState.CountAll = neue.Count;
            taskDialogState.CountDone = 0;
            foreach (cylatroEbay_mapitem ebayMapitem in neue)
            {
                int kArtikel = cylatroEbay_mapitemartikelzuordnungen.FindArtikel(ebayMapitem.ItemID);
                if (kArtikel == 0 && !string.IsNullOrEmpty(ebayMapitem.SKU))
                {
                    kArtikel = FindArtikelByArtNr(ebayMapitem.SKU);
                }
                if (kArtikel > 0)
                {
                    var artikel = new jallaZa(kArtikel);
                    if (!ebayMapitem.HasVariations || TryMapVarsAndKombis(ebayMapitem, kArtikel, MapVarsAndKombisOptions.Automatically) == MapVarsAndKombisResult.TryMarkVariationenAsMapped)
                    {
                        SetzeZuordnung(ebayMapitem, artikel, cylatroEbay_mapitem.ZuordnungsStatus.OK_Bestand_Angeboten);
                    }
                }
                taskDialogState.CountDone++;
            }
        }

        /// <summary>The article with the number, looked up as the mapping by CSV does (0: none).</summary>
        private static int FindArtikelByArtNr(string artNr)
        {
            var artikel = new jallaZa { cArtNr = artNr };
            artikel.fillByChangedProperties();
            return artikel.kArtikel;
        }

        /// <summary>Takes the article's data into the listing's mapping.</summary>
        private void SetzeZuordnung(cylatroEbay_mapitem ebayMapitem, jallaZa artikel, cylatroEbay_mapitem.ZuordnungsStatus status)
        {
            ebayMapitem.kArtikel = artikel.kArtikel;
            ebayMapitem.ArtikelNummer = artikel.cArtNr;
            ebayMapitem.ArtikelName = jallaZabeschreibung.GetPreferredArtikelBeschreibungForEbay(artikel.kArtikel, kSpracheStandard)?.cName;
            ebayMapitem.kKategorie = artikel.KategorieArtikel.FirstOrDefault()?.kKategorie ?? 0;
            ebayMapitem.istArtikelAktiv = artikel.IstAktiv;
            ebayMapitem.kVaterArtikel = artikel.kVaterArtikel;
            ebayMapitem.istVaterArtikelAktiv = artikel.kVaterArtikel > 0 ? artikel.VaterArtikel.IstAktiv : (bool?)null;
            ebayMapitem.zuordnungsStatus = status;
        }

        /// <summary>Maps the chosen listing by hand to the article the user picks by its number.</summary>
        private void artikelZuordnen(cylatroEbay_mapitem ebayMapitem)
        {
            if (ebayMapitem == null)
            {
                _messageWindowService.ShowMessage(AngebotsImportResources.EbayLeecherController_Exception_Kein_EbayMapItem);
                return;
            }

            // The article is named by its number (no article chooser is in any file).
            string artNr;
            using (var dialog = new melveFen.Forms.Modules.TextBoxDialogBase { Text = ebayMapitem.Title, DialogHeaderText = AngebotsImportResources.EbayLeecherForm_ToolTip_Button_Manuell_Zuordnen, TextboxText = ebayMapitem.SKU })
            {
                dialog.OkClick += (sender, args) => dialog.DialogResult = System.Windows.Forms.DialogResult.OK;
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                artNr = dialog.TextboxText?.Trim();
            }

            int kArtikel = string.IsNullOrEmpty(artNr) ? 0 : FindArtikelByArtNr(artNr);
            if (kArtikel == 0)
            {
                _messageWindowService.ShowMessage(AngebotsImportResources.EbayLeecherController_Exception_Artikel_Nicht_Gefunden);
                return;
            }

            var artikel = new jallaZa(kArtikel);
            if (ebayMapitem.HasVariations && TryMapVarsAndKombis(ebayMapitem, kArtikel, MapVarsAndKombisOptions.Manually) != MapVarsAndKombisResult.TryMarkVariationenAsMapped)
            {
                return;
            }

            TrySaveNonSkuArticleMapping(ebayMapitem, artikel);
            SetzeZuordnung(ebayMapitem, artikel, cylatroEbay_mapitem.ZuordnungsStatus.Einzelzuordnung);
            _ebayLeecherForm.RefreshDataObjectList();
        }

        /// <summary>
        /// Creates the articles of the chosen new listings below the category the user picks (with the listings' eBay
        /// categories as Wawi categories when asked), in the background under the progress window.
        /// </summary>
        private void artikelErstellen(List<cylatroEbay_mapitem> ebayMapitems)
        {
            if (!ebayMapitems.Any())
            {
                _messageWindowService.ShowMessage(AngebotsImportResources.EbayLeecherController_MessageBox_Achtung_Mindenstens_Markiert);
                return;
            }

            SiteCategorySettings siteCategorySettings;
            using (var dialog = new ArtikelErstellenDialog())
            {
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }
                siteCategorySettings = new SiteCategorySettings(dialog.SelectedKategorie?.kKategorie ?? 0, dialog.ebayKategorienInWawiIntegrieren);
            }

            ArtikelErstellen(ebayMapitems, siteCategorySettings);
        }

        /// <summary>The work of <see cref="artikelErstellen"/> after the dialog: the articles, then the refreshed list.</summary>
        internal void ArtikelErstellen(List<cylatroEbay_mapitem> ebayMapitems, SiteCategorySettings siteCategorySettings)
        {
            var taskDialogState = new TaskDialogState
            {
                MainInstruction = AngebotsImportResources.EbayLeecherController_DialogState_Artikel_Werden_Erstellt,
                Content = AngebotsImportResources.EbayLeecherController_DialogState_Geduld_Artikel_Werden_Erstellt,
                ExpandedInformation = AngebotsImportResources.EbayLeecherController_DialogState_Erstellen_Laeuft
            };
            var cancellationTokenSource = new CancellationTokenSource();
            Task<ArtikelErstellenWorkAsyncResult> task = Task.Run(() => artikelErstellenAsync(ebayMapitems, siteCategorySettings, cancellationTokenSource.Token, taskDialogState), cancellationTokenSource.Token);
            Task ende = task.ContinueWith(t =>
            {
                HandlePossibleTaskExceptions(t);
                _ebayLeecherForm?.ResumeRefresh();
                _ebayLeecherForm?.LinkListViews();
                if (t.Status == TaskStatus.RanToCompletion)
                {
                    if (t.Result.Exceptions.Any())
                    {
                        _messageWindowService.ShowMultipleErrors(new AggregateException(t.Result.Exceptions));
                    }
                    if (!t.Result.Mindestens1ArtikelErstellt)
                    {
                        _messageWindowService.ShowMessage(AngebotsImportResources.EbayLeecherController_MessageBox_Kein_Artikel_Erstellt);
                    }
                }
                _dataSource.SyncToDatabase();
                _ebayLeecherForm?.RefreshDataObjectList();
            }, CancellationToken.None);
            TaskDialog(ende, taskDialogState, cancellationTokenSource, true);
        }

        /// <summary>The result of mapping a listing's variations to an article's children.</summary>
        private enum MapVarsAndKombisResult
        {
            /// <summary>Every variation has its child article: the listing counts as mapped.</summary>
            TryMarkVariationenAsMapped,

            /// <summary>The article has no variations in the listing's language.</summary>
            KeineVariationen,

            /// <summary>Some of the listing's variations have no child article.</summary>
            VariationenFehlen
        }

        /// <summary>
        /// Maps the listing's variations to the article's children by their names and values (in the listing's language);
        /// done by hand, a failure is shown with the combinations that are missing.
        /// </summary>
        private MapVarsAndKombisResult TryMapVarsAndKombis(cylatroEbay_mapitem ebayMapitem, int kArtikel, MapVarsAndKombisOptions options)
        {
            VarkombiMappingResult result = TryAutoMapVarkombis(ebayMapitem, kArtikel);
            switch (result.VarkombiMappingResultType)
            {
                case VarkombiMappingResultType.Success:
                    return MapVarsAndKombisResult.TryMarkVariationenAsMapped;
                case VarkombiMappingResultType.FailureEmpty:
                    if (options == MapVarsAndKombisOptions.Manually)
                    {
                        _messageWindowService.ShowMessage(AngebotsImportResources.EbayLeecherController_Error_Varkombis_Fehlen);
                    }
                    return MapVarsAndKombisResult.KeineVariationen;
                default:
                    if (options == MapVarsAndKombisOptions.Manually)
                    {
                        _messageWindowService.ShowMessage(AngebotsImportResources.EbayLeecherController_Error_Varkombis_Vorhanden_Aber_Nicht_Ausreichend + Environment.NewLine
                            + string.Join(Environment.NewLine, result.MissingVarkombis.Select(kombi => string.Join(", ", kombi.Select(kvp => kvp.Key + ": " + kvp.Value)))));
                    }
                    return MapVarsAndKombisResult.VariationenFehlen;
            }
        }

        /// <summary>The description cut out of the listing with its search texts (the extracted one of this session first).</summary>
        private string getArtikelBeschreibungExtrahiert(cylatroEbay_mapitem ebayMapitem)
        {
            if (ebayMapitem == null)
            {
                return string.Empty;
            }
            if (_mappingAngeboteAufArtikelBeschreibungExtrahiert.TryGetValue(ebayMapitem, out string beschreibung))
            {
                return beschreibung;
            }
            cylatroEbay_mapitemsuchstrings suchStrings = _suchStringsCached.FirstOrDefault(s => s.kEbay_mapitemSuchString == ebayMapitem.kEbay_mapitemSuchString)
                                                         ?? cylatroEbay_mapitemsuchstringsList.FindAll().FirstOrDefault(s => s.kEbay_mapitemSuchString == ebayMapitem.kEbay_mapitemSuchString);
            if (suchStrings == null)
            {
                return ebayMapitem.DescriptionJSONprocessed;
            }
            if (!_suchStringsCached.Contains(suchStrings))
            {
                _suchStringsCached.Add(suchStrings);
            }
            return GetDescriptionJson(ebayMapitem, suchStrings).GetSubStringSafe(suchStrings.cSuchStringAnfang, suchStrings.cSuchStringEnde);
        }

        /// <summary>The extracted description as the listing's design template gets it: its line breaks as HTML.</summary>
        private string getArtikelBeschreibungReplaced(cylatroEbay_mapitem ebayMapitem)
        {
            return Regex.Replace(getArtikelBeschreibungExtrahiert(ebayMapitem), "\r?\n", "<br />");
        }

        /// <summary>The Wawi language (tSpracheUsed) of the eBay site's language (ebay_xx_sites.cSprachISO); taken into use when missing.</summary>
        private int GetOrInsertSpracheUsed(int siteId)
        {
            if (_spracheUsedJeSite.TryGetValue(siteId, out int kSprache))
            {
                return kSprache;
            }

            string iso = Convert.ToString(DB.getScalar("SELECT cSprachISO FROM dbo.ebay_xx_sites WHERE SiteID = @SiteID", new pelriTix("@SiteID", siteId)));
            if (string.IsNullOrWhiteSpace(iso))
            {
                kSprache = kSpracheStandard;
            }
            else
            {
                string dreistellig = new LanguageIsoHandler(iso).ThreeLetter;
                cylatroSpracheused spracheUsed = cylatroSpracheusedList.FindByISO(dreistellig).FirstOrDefault();
                if (spracheUsed == null)
                {
                    cylatroSprachen sprache = cylatroSprachenList.FindByISO(dreistellig).First();
                    DB.executeCommandSQL("INSERT INTO dbo.tSpracheUsed (kSprache, cNameDeu, cISO, nStandard) VALUES (@kSprache, @cNameDeu, @cISO, 0)",
                        new pelriTix("@kSprache", sprache.kSprache), new pelriTix("@cNameDeu", sprache.cNameDeu), new pelriTix("@cISO", sprache.cISO));
                    kSprache = sprache.kSprache;
                }
                else
                {
                    kSprache = spracheUsed.kSprache;
                }
            }

            _spracheUsedJeSite[siteId] = kSprache;
            return kSprache;
        }

        /// <summary>The article number itself when it is free, else with "-1", "-2", … appended until one is.</summary>
        private string GetUniqueArticleNumber(string articleNumber)
        {
            if (string.IsNullOrWhiteSpace(articleNumber))
            {
                articleNumber = talteNor.Properties.Resources.EbayLeecherController_GetNewArtikelnummer_Artikel;
            }
            string kandidat = articleNumber;
            for (int i = 1; ExistsArticleNumberInDb(kandidat); i++)
            {
                kandidat = articleNumber + "-" + i;
            }
            return kandidat;
        }

        /// <summary>A variation's SKU as a child's article number: the part after the parent's number and the separator.</summary>
        private static string RemoveSeparatorFromVarKombiArtikelnummer(string sku)
        {
            if (string.IsNullOrEmpty(sku))
            {
                return sku;
            }
            int index = sku.IndexOf(VarKombiSeparator, StringComparison.Ordinal);
            return index > 0 && index < sku.Length - 1 ? sku.Substring(index + VarKombiSeparator.Length) : sku;
        }

        /// <summary>The listing's price when it has variations: the lowest price of its variations.</summary>
        private static decimal GetMainPriceFromVariationPrices(cylatroEbay_mapitem ebayMapitem)
        {
            return ebayMapitem.EbayVariationListJSON.Any()
                ? ebayMapitem.EbayVariationListJSON.Min(variation => variation.StartPrice)
                : (decimal)ebayMapitem.CurrentPrice;
        }

        /// <summary>
        /// The stock of an existing article (and of its mapped children) by the setting for existing articles: kept,
        /// overwritten with the listing's quantity, or the listing's quantity added.
        /// </summary>
        private void SetzeBestandFuerExistierendenArtikel(cylatroEbay_mapitem ebayMapitem, jallaZa artikel)
        {
            if (ebayMapitem.HasVariations && _mappingAngeboteAufVariationsZuordnungen.TryGetValue(ebayMapitem, out var zuordnungen))
            {
                foreach (var kvp in zuordnungen)
                {
                    SetzeBestand(kvp.Value.kArtikel, kvp.Key.QuantityAvailable, ebayMapitem, kvp.Key);
                }
                return;
            }
            SetzeBestand(artikel.kArtikel, ebayMapitem.QuantityAvailable, ebayMapitem, null);
        }

        private void SetzeBestand(int kArtikel, int anzahl, cylatroEbay_mapitem ebayMapitem, Variation variation)
        {
            switch (_ebayLeecherEinstellungen.BestaendeExistierendProcessStyle)
            {
                case EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Ueberschreiben:
                    WarenLagerBestandsBuchung.ArtikelKomplettAusbuchen(kArtikel);
                    break;
                case EbayLeecherEinstellungen.BestaendeExistierendProcessStyles.Addieren:
                    break;
                default:
                    return;
            }
            if (anzahl > 0)
            {
                cylatroWarenlager lager = _warenlagerList.FirstOrDefault(l => l.kWarenLager == _ebayLeecherEinstellungen.KWarenLagerExistierend) ?? WarenlagerNeu;
                WarenLagerBestandsBuchung.erzeugeWareneingang(kArtikel, anzahl, lager.kWarenLagerPlatzOhneLagerVerwaltung, "", belegNr: EbayAngebotsimport,
                    sessionId: cylatroWarenlagereingang.GetWareneingangsId(), fVkNetto_orig: GetConvertedPriceToStandardNetto(ebayMapitem, variation));
            }
        }

        /// <summary>The listings of the import: remembers the removed ones, whose rows the next save deletes.</summary>
        private sealed class EbayMapitemDataSource : brireRix<cylatroEbay_mapitem>
        {
            public void Fill(IEnumerable<cylatroEbay_mapitem> items)
            {
                foreach (cylatroEbay_mapitem item in items)
                {
                    Add(item);
                }
            }

            /// <summary>Empties the list without remembering its rows: the table was emptied as a whole.</summary>
            public void CompleteClear()
            {
                ClearItems();
            }
        }
    }
}

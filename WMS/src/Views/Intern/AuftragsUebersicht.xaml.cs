/*
 * Lists orders in lvAuftrag and the positions of the selected order in lvArtikel. The filters
 * registered in FillFilter report their values through FilterChanged; each change replaces
 * oSearchItem and rebuilds the order query with getBestellungen, which lvAuftrag runs sorted by
 * kBestellung descending. Selecting an order fills the detail panel and loads its positions with
 * an inline SQL query, and exactly one selected order enables the reservation button, which opens
 * a picklist template choice for that order. Expanding a position row lists the picklist positions
 * currently in work for it.
 */
using System.Collections.Generic;
using prireTec;
using System.Windows;
using System.Windows.Controls;
using WMS.Controls;
using WMS.Core;
using WMS.Core.Hilfsklassen;
using System.Linq;
using prireTec.classes.solsaTec;
using ComboBoxItem = WMS.Controls.ComboBoxItem;

namespace WMS.Views.Intern
{
    /// <inheritdoc />
    /// <summary>
    /// Auftragsübersicht
    /// </summary>
    public partial class AuftragsUebersicht : BaseView
    {
        /// <summary>
        /// Replaced by a new list on every loadAufträge call; it is only used to build the order
        /// query string.
        /// </summary>
        private cylatroBestellungList lBestellungListen;
        /// <summary>
        /// Starts as an empty SearchItem for the first load in the constructor; each FilterChanged
        /// event replaces it with the event's Search.
        /// </summary>
        private SearchItem oSearchItem = new SearchItem();

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="oMain">MainView</param>
        public AuftragsUebersicht(MainView oMain) : base(oMain)
        {
            InitializeComponent();
            // Each list gets its own configuration element id, assigned before either list is
            // initialized.
            lvAuftrag.ConfigurationElementId = 347;
            lvArtikel.ConfigurationElementId = 348;

            // The handler is attached and the filters are registered first; the initial
            // loadAufträge then runs with the still empty oSearchItem.
            LoadFilter();
            loadAufträge();
            // The positions list starts with an empty query and sort and only gets a real query
            // once an order is selected.
            lvArtikel.Initialize("", "");
            lTitle.Title = GlobalWMS.Instance.getFehlertext((int)Fehlertext.strPriorisierung);
        }

        ~AuftragsUebersicht()
        {
            lvAuftrag.FilterChanged -= lvBoxen_FilterChanged;
        }

    private void LoadFilter()
    {
        // Every filter change replaces oSearchItem and reloads the orders, see
        // lvBoxen_FilterChanged.
        lvAuftrag.FilterChanged += lvBoxen_FilterChanged;
        FillFilter();
    }

    private void FillFilter()
    {
        //Textboxen werden sofort reagieren bei änderung, ohne button zum aktualisieren
        //als parameter muss immer der originalname der Box angegeben werden. 
        //als 2. Parameter der Filter angabe einen anzeigestr. 
        lvAuftrag.RegisterTextBoxFilter("tbArtikel", GlobalWMS.Instance.getFehlertext((int) Fehlertext.strArtikelnummer));
        lvAuftrag.RegisterTextBoxFilter("tbBestellung", GlobalWMS.Instance.getFehlertext((int) Fehlertext.strBestellnummer));

        // The values 0, 1 and 2 reach getBestellungen through asInt on the cbUmlagerungen key; 0
        // is the entry for all orders.
        lvAuftrag.RegisterComboBoxFilter("cbUmlagerungen", new List<ComboBoxItem>
        {
            new ComboBoxItem("Alle Bestellungen","0"),
            new ComboBoxItem("Ohne Umlagerungen","1"),
            new ComboBoxItem("Nur Umlagerungen","2")
        });

        //Hier hohlen WIR einfach alle Versandarten. Ist einfacher und besser weil sowieso zum Laden des Baums alle geladen werden
        cylatroVersandartList lVersandArtenTemp = new cylatroVersandartList();
        // All shipping methods are loaded, with every column of the table.
        lVersandArtenTemp.fillListFromDB("select * from tversandart", MissingPropertiesMode.Ignore);

        // Two fixed entries come first, value 0 for all and -1 for the strVersandartselbstabholer
        // text, followed by one entry per loaded shipping method with its kVersandArt as value, so
        // a method with key 5 adds the value "5".
        List<ComboBoxItem> oVersangArt = new List<ComboBoxItem>
        {
            new ComboBoxItem(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strVersandartalle), "0"),
            new ComboBoxItem(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strVersandartselbstabholer), "-1")
        };
        oVersangArt.AddRange(lVersandArtenTemp.Select(oObject => new ComboBoxItem(oObject.cName, oObject.kVersandArt.ToString())));
        // The registered name cVersand is the key later read from the SearchItem in loadAufträge,
        // as with every other filter name here.
        lvAuftrag.RegisterComboBoxFilter("cVersand", oVersangArt);

        lvAuftrag.RegisterComboBoxFilter("cbWMSFreigabe", new List<ComboBoxItem>
        {
            new ComboBoxItem(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strFreigabealle), "0"),
            new ComboBoxItem(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strFreigabefreigegeben), "1"),
            new ComboBoxItem(GlobalWMS.Instance.getFehlertext((int) Fehlertext.strFreigabenichtfreigegeben), "2")
        });

        //auch hier einfach alle Firmen laden anstatt hin und her zu fummel 
        cylatroFirmaList lFirmen = new cylatroFirmaList();
        lFirmen.getAllObjects();

        // Value 0 stands for all companies; every loaded company follows with its kFirma as value.
        List<ComboBoxItem> oFirmaListe = new List<ComboBoxItem>
        {
            new ComboBoxItem("Alle Firmen", "0")
        };
        oFirmaListe.AddRange(lFirmen.Select(oObject => new ComboBoxItem(oObject.cName, oObject.kFirma.ToString())));
        lvAuftrag.RegisterComboBoxFilter("cFirma", oFirmaListe);
    }

        /// <summary>
        /// Neuladen
        /// </summary>
        public void Reload()
        {
            loadAufträge();
        }

        /// <summary>
        /// Filter geändert, Aufträge neu laden
        /// </summary>
        private void lvBoxen_FilterChanged(object sender, FilterChangedEventArgs e)
        {
            // The event's SearchItem replaces the stored one rather than being merged into it, so
            // it must carry every filter value at once.
            oSearchItem = e.Search;
            loadAufträge();
        }

        /// <summary>
        /// Aufträge in Auftragsliste laden
        /// </summary>
        private void loadAufträge()
        {
            lBestellungListen = new cylatroBestellungList();
            // The keys read here must match the names registered in FillFilter. onlyFreigegeben
            // and nulPrio are always true, and cbWMSFreigabe passes the 0, 1 or 2 value of the
            // release combo box. The call returns a query string that is not executed here.
            var cSQL = lBestellungListen.getBestellungen(oSearchItem.Get("tbBestellung").asString(),
                oSearchItem.Get("cVersand").asString(),
                oSearchItem.Get("cFirma").asString(),
                oSearchItem.Get("tbArtikel").asString(),
                oSearchItem.Get("cbUmlagerungen").asInt(),
                onlyFreigegeben: true,
                cbWMSFreigabe: oSearchItem.Get("cbWMSFreigabe").asInt(),
                nulPrio: true);
            // lvAuftrag runs the query itself and shows the newest kBestellung first.
            lvAuftrag.Initialize(cSQL, "kBestellung desc");
        }

        private void setInfoBox(int kBestellung)
        {
            AuftragDetails.Bestellung = kBestellung;
        }

        private void clearInfoBox()
        {
            // The detail panel receives 0 whenever no order is selected.
            AuftragDetails.Bestellung = 0;
        }

        /// <summary>
        /// Bestellpositionen laden
        /// </summary>
        private void loadAufträgePos()
        {
            // One row per position of the selected order, excluding rows whose kBestellstueckliste
            // equals their own kBestellPos. The article number is taken from the position when
            // nType equals the inlined 0, else from tArtikel; the name comes from the
            // standard-language article description on platform 1 only when the warehouse option
            // nArtikelBezeichnungAusArtikel is 1, else from the position text. fGeliefertMenge
            // sums delivery note quantities and fInArbeitMenge sums picklist quantities with
            // nStatus below 40, both defaulting to 0.
            var cSQL = $@"SELECT tBestellpos.kBestellpos,tBestellpos.nAnzahl fAuftragsMenge,tBestellpos.nType,tBestellpos.cString cBestArtName,
                                            CASE nType WHEN {0} THEN tBestellpos.cArtNr ELSE tArtikel.cArtNr END cArtNr,
                                            CASE WHEN tArtikel.kArtikel IS NULL THEN tbestellpos.cString 
                                                                        ELSE CASE WHEN dbo.tWarenLagerOptionen.nArtikelBezeichnungAusArtikel = 1 THEN tArtikelBeschreibung.cName
                                                                                                                                           ELSE tbestellpos.cString END
                                                                        END AS cBezeichnung,
                                            isNull(t2.fAnzahl,0) fGeliefertMenge,
                                            isNull(t3.fAnzahl,0) fInArbeitMenge,tbestellpos.cHinweis
                                            FROM tBestellpos
                                            JOIN dbo.tWarenLagerOptionen ON tWarenLagerOptionen.kWarenlager = {GlobalWMS.Instance.cylatroWarenlager.kWarenLager} 
                                            LEFT JOIN tArtikel on (tArtikel.kArtikel = tBestellpos.tArtikel_kArtikel)
                                            JOIN tSpracheUsed ON 1=1 AND tSpracheUsed.nStandard = 1
                                            LEFT JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1
                                            LEFT JOIN (select sum(fAnzahl) fAnzahl, kBestellPos from tlieferscheinpos group by kBestellPos) as t2 on t2.kBestellPos = tBestellpos.kBestellpos
                                            LEFT JOIN (select sum(isNull(fAnzahl,0)) fAnzahl,kBestellPos from tpicklistepos 
                                                                                                  where tPicklistePos.nStatus < {40} group by kBestellPos ) as t3 on  t3.kBestellPos = tBestellpos.kBestellpos
                                            WHERE tBestellung_kBestellung = {((cylatroObject) lvAuftrag.SelectedItem).GetInt32OrDefault("kBestellung")}
                                            AND tbestellpos.kBestellstueckliste != tbestellpos.kBestellPos ";

            // Sorted by cArtNr. Only called from the selection handler after its null check,
            // because the query casts SelectedItem.
            lvArtikel.Initialize(cSQL, "cArtNr");
        }

        /// <summary>
        /// Selektion im Auftrag ändert
        /// </summary>
        private void lvAuftrag_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is the first of possibly several selected orders; details and positions
            // follow it, while reservation needs exactly one selection.
            if (lvAuftrag.SelectedItem != null)
            {
                setInfoBox(((cylatroObject) lvAuftrag.SelectedItem).GetInt32OrDefault("kBestellung"));
                loadAufträgePos();
                btReserv.IsEnabled = lvAuftrag.SelectedItems.Count == 1;
            }
            else
            {
                clearInfoBox();
                btReserv.IsEnabled = false;
            }
        }

        private void lvArtikel_LoadingRowDetails(object sender, DataGridRowDetailsEventArgs e)
        {
            // Each expanded position row gets its own list of picklist positions in work, fetched
            // by that row's kBestellpos from the position query.
            ListView lvPaket = e.DetailsElement as ListView;
            var oArtikel = e.Row.Item as cylatroObject;
            cylatroPicklisteposList lChargen = new cylatroPicklisteposList();
            lChargen.getAllInWork(oArtikel.GetInt32OrDefault("kBestellpos"));
            lvPaket.ItemsSource = lChargen;
        }

        private void btReserv_OnClick(object sender, RoutedEventArgs e)
        {
            // Repeats the single-selection rule from lvAuftrag_SelectionChanged before opening the
            // template choice for the selected kBestellung.
            if (lvAuftrag.SelectedItems.Count == 1)
            {
                Controls.cylatroPicklistenVorlagenAuswahl oControl = new Controls.cylatroPicklistenVorlagenAuswahl(((cylatroObject) lvAuftrag.SelectedItem).GetInt32OrDefault("kBestellung"));
                ShowDialog(oControl, false, 540);
            }
        }

        private void ArtikelnummerKopieren(object sender, RoutedEventArgs e)
        {
            // Without a selected position nothing is copied.
            if (lvArtikel.SelectedItem == null)
            {
                return;
            }

            var oObject = (cylatroObject) lvArtikel.SelectedItem;
            // Copies cArtNr, which the position query takes from the position or from the article
            // depending on nType.
            Clipboard.SetText(oObject.GetStringOrDefault("cArtNr"));
        }

        private void cmBestellungsnummerKopieren(object sender, RoutedEventArgs e)
        {
            if (lvAuftrag.SelectedItem == null)
            {
                return;
            }

            cylatroObject oObject = (cylatroObject) lvAuftrag.SelectedItem;
            // Copies the cAuftragNr column of the selected order row, not its kBestellung key.
            Clipboard.SetText(oObject.GetStringOrDefault("cAuftragNr"));
        }
    }
}

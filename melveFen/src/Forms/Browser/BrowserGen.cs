/*
 * A modal picker that searches articles, customers, suppliers or one supplier's articles, chosen
 * by the ReturnMode of its parameters. Each search runs that mode's SQL query and fills the result
 * list through Zeile with the columns from Spalten, keeping each loaded record in its row's Tag.
 * When the selection panel is shown, rows are gathered into a second list with a quantity. Closing
 * with OK sorts the gathered rows, or else the marked result rows, into the Selected lists by
 * record type.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Browser
{
    /// <summary>
    /// The picker for articles, customers, suppliers and a supplier's articles: a search over the records (article number,
    /// name and codes; customer and supplier numbers, names and places) lists the first matches, and the marked rows, or
    /// those gathered in the selection with their quantity, are handed back as records of the record layer when the dialog
    /// is closed with OK. Opened with a warehouse's key it lists the articles in stock in that warehouse.
    /// </summary>
    public class BrowserGen : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// The mode picks the query in Suchen, the columns in Spalten and the texts in
        /// InitializeComponent; LiefArtikel uses the article texts, and any value not handled by
        /// name falls to the article branch.
        /// </summary>
        public enum jallaZaBrowserReturnMode
        {
            Artikel,
            Kunden,
            LiefArtikel,
            Lieferanten
        }

        public enum jallaZaLagerAktiv
        {
            Alle
        }

        /// <summary>At most so many rows are listed by a search.</summary>
        private const int nMaxTreffer = 500;

        /// <summary>
        /// Read during layout and at each search; never null, since the constructor replaces null
        /// with parameters for an article search.
        /// </summary>
        private readonly BrowserGenParams _oParameter;
        /// <summary>
        /// Zero unless the warehouse constructor sets it; the article query treats 0 as no
        /// warehouse filter.
        /// </summary>
        private readonly int _kWarenLager;
        private cylatroDialogHeader dialogHeader;
        private GroupBox gbFilter;
        private TextBox tbSuche;
        private Button btnSuchen;
        private ListView lvErgebnis;
        private GroupBox gbAuswahl;
        private ListView lvAuswahl;
        private NumericUpDown nudAnzahl;
        private Button btnAuswahlUebernehmen;
        private Button btnMarkierteEntfernen;
        private Button btnAuswahlLeeren;
        private cylatroDialogFooter dialogFooter;

        public BrowserGen(BrowserGenParams oParameter)
        {
            // InitializeComponent reads the mode, MultiSelect and WarenkorbAnzeigen from the
            // parameters, so they must be set before it runs.
            _oParameter = oParameter ?? new BrowserGenParams(jallaZaBrowserReturnMode.Artikel);
            InitializeComponent();
            // The footer buttons exist only after InitializeComponent; their DialogResult closes
            // the modal form, and OnFormClosing then sees OK or Cancel.
            var ok = dialogFooter.getButton(cylatroFooterType.OK);
            ok.DialogResult = DialogResult.OK;
            var cancel = dialogFooter.getButton(cylatroFooterType.Cancel);
            cancel.DialogResult = DialogResult.Cancel;
            CancelButton = cancel;
            btnSuchen.Click += (sender, e) => Suchen();
            tbSuche.KeyDown += (sender, e) =>
            {
                if (e.KeyCode != Keys.Enter)
                    return;
                // Starts the search on Enter and keeps the key press from reaching the text box.
                e.SuppressKeyPress = true;
                Suchen();
            };
            // With the selection panel shown, a double click gathers the marked rows; without it,
            // the click confirms the dialog, so the marked rows become the result in
            // OnFormClosing.
            lvErgebnis.DoubleClick += (sender, e) =>
            {
                if (gbAuswahl.Visible)
                    InAuswahlUebernehmen();
                else
                    ok.PerformClick();
            };
            btnAuswahlUebernehmen.Click += (sender, e) => InAuswahlUebernehmen();
            btnMarkierteEntfernen.Click += (sender, e) =>
            {
                // ToList copies the marked rows first, because removing items changes
                // SelectedItems while it is being walked.
                foreach (ListViewItem oZeile in lvAuswahl.SelectedItems.Cast<ListViewItem>().ToList())
                    lvAuswahl.Items.Remove(oZeile);
            };
            btnAuswahlLeeren.Click += (sender, e) => lvAuswahl.Items.Clear();
        }

        /// <summary>The articles in stock in the warehouse with the key, as the warehouse list opens them.</summary>
        public BrowserGen(int kSchluessel)
            : this(new BrowserGenParams(jallaZaBrowserReturnMode.Artikel))
        {
            // Runs after the chained constructor; the key is first read by the search in OnLoad.
            _kWarenLager = kSchluessel;
        }

        public BrowserGen(jallaZaBrowserReturnMode eReturnMode, bool isMergeButtonVisible, bool isMergeButtonEnabled, jallaZaLagerAktiv eLagerAktiv, bool treeViewVisible, bool overviewVisible, string c1, bool b5)
            : this(new BrowserGenParams(eReturnMode, isMergeButtonVisible, isMergeButtonEnabled, eLagerAktiv, treeViewVisible, overviewVisible, c1, b5))
        {
        }

        /// <summary>
        /// The four lists are filled only in OnFormClosing with DialogResult OK and stay empty on
        /// cancel; each record goes into the list that matches its type, so a search fills at most
        /// the one list of its mode.
        /// </summary>
        public cylatroObjectList<jallaZa> SelectedArtikel { get; } = new cylatroObjectList<jallaZa>();

        public cylatroKundeList SelectedKunden { get; } = new cylatroKundeList();

        public cylatroLieferantList SelectedLieferanten { get; } = new cylatroLieferantList();

        public cylatroObjectList<cylatroLiefartikel> SelectedLiefartikel { get; } = new cylatroObjectList<cylatroLiefartikel>();

        /// <summary>
        /// The first search runs as the form loads, starting from the parameters' ArtNr or an empty
        /// term; an empty term becomes '%%', which matches every non-null value.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            tbSuche.Text = _oParameter.ArtNr ?? string.Empty;
            Suchen();
        }

        /// <summary>Lists the records that match the search, at most <see cref="nMaxTreffer"/>.</summary>
        private void Suchen()
        {
            // One parameter set serves all four queries, and each query uses only the names it
            // contains. @nMax is one above the limit, so a 501st row shows that there were more
            // matches. The term is wrapped in % for a contains-match, and ZeigeKeineStuecklisten
            // sends 0, which keeps only articles with kStueckliste 0.
            var aParameter = new[]
            {
                new pelriTix("@nMax", nMaxTreffer + 1),
                new pelriTix("@cSuche", "%" + tbSuche.Text.Trim() + "%"),
                new pelriTix("@nInaktive", _oParameter.ZeigeInaktiveArtikel ? 1 : 0),
                new pelriTix("@nInaktiveKunden", _oParameter.ZeigeAuchInaktiveKunden ? 1 : 0),
                new pelriTix("@nStuecklisten", _oParameter.ZeigeKeineStuecklisten ? 0 : 1),
                new pelriTix("@kLieferant", _oParameter.Lieferant),
                new pelriTix("@kWarenLager", _kWarenLager)
            };
            List<cylatroObject> lTreffer;
            switch (_oParameter.ReturnMode)
            {
                // Matches number, company, names, place or e-mail; with @nInaktiveKunden 0, a
                // customer is left out when its own field named Inaktiv (attribute text in
                // language 0) holds 1 as an integer or as text.
                case jallaZaBrowserReturnMode.Kunden:
                    lTreffer = Lade<cylatroKunde>(
                        "SELECT TOP (@nMax) tKunde.* FROM dbo.tKunde " +
                        "WHERE (tKunde.cKundenNr LIKE @cSuche OR tKunde.cFirma LIKE @cSuche OR tKunde.cName LIKE @cSuche OR tKunde.cVorname LIKE @cSuche " +
                        "OR tKunde.cOrt LIKE @cSuche OR tKunde.cEMail LIKE @cSuche) " +
                        "AND (@nInaktiveKunden = 1 OR NOT EXISTS (SELECT 1 FROM Kunde.tKundeEigenesFeld " +
                        "JOIN dbo.tAttributSprache ON tAttributSprache.kAttribut = tKundeEigenesFeld.kAttribut AND tAttributSprache.kSprache = 0 " +
                        "WHERE tKundeEigenesFeld.kKunde = tKunde.kKunde AND tAttributSprache.cName = 'Inaktiv' " +
                        "AND (tKundeEigenesFeld.nWertInt = 1 OR tKundeEigenesFeld.cWertVarchar = '1'))) " +
                        "ORDER BY tKunde.cName, tKunde.cVorname", aParameter);
                    break;
                // Suppliers whose cAktiv is 'N' are left out in every case; a missing value counts
                // as active.
                case jallaZaBrowserReturnMode.Lieferanten:
                    lTreffer = Lade<cylatroLieferant>(
                        "SELECT TOP (@nMax) tLieferant.* FROM dbo.tLieferant " +
                        "WHERE (tLieferant.cLiefNr LIKE @cSuche OR tLieferant.cFirma LIKE @cSuche OR tLieferant.cOrt LIKE @cSuche) " +
                        "AND ISNULL(tLieferant.cAktiv, 'Y') <> 'N' ORDER BY tLieferant.cFirma", aParameter);
                    break;
                // Only articles of the supplier in @kLieferant are listed; inactive articles and
                // bills of materials are filtered as in the article search.
                case jallaZaBrowserReturnMode.LiefArtikel:
                    lTreffer = Lade<cylatroLiefartikel>(
                        "SELECT TOP (@nMax) tLiefArtikel.*, tArtikel.cArtNr FROM dbo.tLiefArtikel " +
                        "JOIN dbo.tArtikel ON tArtikel.kArtikel = tLiefArtikel.tArtikel_kArtikel " +
                        "WHERE tLiefArtikel.tLieferant_kLieferant = @kLieferant AND (tArtikel.cArtNr LIKE @cSuche OR tLiefArtikel.cLiefArtNr LIKE @cSuche " +
                        "OR tLiefArtikel.cName LIKE @cSuche OR tArtikel.cBarcode LIKE @cSuche) " +
                        "AND (@nInaktive = 1 OR ISNULL(tArtikel.cAktiv, 'Y') <> 'N') AND (@nStuecklisten = 1 OR tArtikel.kStueckliste = 0) " +
                        "ORDER BY tArtikel.cArtNr", aParameter);
                    break;
                // The name comes from the platform 1 description in the standard language, and
                // missing stock values read as 0; a non-zero @kWarenLager keeps only articles
                // whose stock in that warehouse is not zero.
                default:
                    lTreffer = Lade<jallaZa>(
                        "SELECT TOP (@nMax) tArtikel.*, ISNULL(tArtikelBeschreibung.cName, '') AS cName, ISNULL(tLagerbestand.fLagerbestand, 0) AS fLagerbestand, " +
                        "ISNULL(tLagerbestand.fInAuftraegen, 0) AS fInAuftraegen, ISNULL(tLagerbestand.fVerfuegbar, 0) AS fVerfuegbar " +
                        "FROM dbo.tArtikel " +
                        "LEFT JOIN dbo.tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kPlattform = 1 " +
                        "AND tArtikelBeschreibung.kSprache = (SELECT TOP 1 kSprache FROM dbo.tSpracheUsed WHERE nStandard = 1) " +
                        "LEFT JOIN dbo.tLagerbestand ON tLagerbestand.kArtikel = tArtikel.kArtikel " +
                        "WHERE (tArtikel.cArtNr LIKE @cSuche OR tArtikelBeschreibung.cName LIKE @cSuche OR tArtikel.cBarcode LIKE @cSuche OR tArtikel.cHAN LIKE @cSuche " +
                        "OR tArtikel.cISBN LIKE @cSuche OR tArtikel.cUPC LIKE @cSuche) " +
                        "AND (@nInaktive = 1 OR ISNULL(tArtikel.cAktiv, 'Y') <> 'N') AND (@nStuecklisten = 1 OR tArtikel.kStueckliste = 0) " +
                        "AND (@kWarenLager = 0 OR EXISTS (SELECT 1 FROM dbo.vLagerbestandProLager WHERE vLagerbestandProLager.kArtikel = tArtikel.kArtikel " +
                        "AND vLagerbestandProLager.kWarenLager = @kWarenLager AND vLagerbestandProLager.fBestand <> 0)) " +
                        "ORDER BY tArtikel.cArtNr", aParameter);
                    break;
            }

            // BeginUpdate and EndUpdate stop the list from redrawing for each added row.
            lvErgebnis.BeginUpdate();
            lvErgebnis.Items.Clear();
            // Take drops the extra row: for example, 501 rows loaded give 500 listed rows and the
            // message naming 500.
            foreach (cylatroObject oTreffer in lTreffer.Take(nMaxTreffer))
                lvErgebnis.Items.Add(Zeile(oTreffer));
            lvErgebnis.EndUpdate();
            if (lTreffer.Count > nMaxTreffer)
                cylatroMessageBox.Show(string.Format(BrowserResources.GenericObjectBrowserView_NachDerSuche_NurDieErstenXItemsWerdenAngezeigt, nMaxTreffer), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Loads typed records and returns them as base objects, so that Suchen, Zeile and
        /// OnFormClosing handle every mode alike.
        /// </summary>
        private static List<cylatroObject> Lade<T>(string cSQL, pelriTix[] aParameter) where T : cylatroObject, new()
        {
            var lTreffer = new cylatroObjectList<T>();
            lTreffer.fillListFromDB(cSQL, true, aParameter);
            return lTreffer.lObject.Cast<cylatroObject>().ToList();
        }

        /// <summary>The columns of the mode: the record's member and its header.</summary>
        private IEnumerable<KeyValuePair<string, string>> Spalten()
        {
            // InitializeComponent builds the headers and Zeile builds the values from this same
            // per-mode list, so a column added here gets both a header and a value.
            switch (_oParameter.ReturnMode)
            {
                case jallaZaBrowserReturnMode.Kunden:
                    return new Dictionary<string, string>
                    {
                        { "cKundenNr", BrowserResources.BrowserGen_Spaltenkopf_Kundennummer }, { "cFirma", BrowserResources.BrowserGen_Spaltenkopf_Firma },
                        { "cVorname", BrowserResources.BrowserGen_Spaltenkopf_Vorname }, { "cName", BrowserResources.BrowserGen_Spaltenkopf_Nachname },
                        { "cStrasse", BrowserResources.BrowserGen_Spaltenkopf_Strasse }, { "cPLZ", BrowserResources.BrowserGen_Spaltenkopf_PLZ },
                        { "cOrt", BrowserResources.BrowserGen_Spaltenkopf_Ort }, { "cLand", BrowserResources.BrowserGen_Spaltenkopf_Land }
                    };
                case jallaZaBrowserReturnMode.Lieferanten:
                    return new Dictionary<string, string>
                    {
                        { "cLiefNr", BrowserResources.BrowserGen_Spaltenkopf_Lieferantennummer }, { "cFirma", BrowserResources.BrowserGen_Spaltenkopf_Firma },
                        { "cStrasse", BrowserResources.BrowserGen_Spaltenkopf_Strasse }, { "cPLZ", BrowserResources.BrowserGen_Spaltenkopf_PLZ },
                        { "cOrt", BrowserResources.BrowserGen_Spaltenkopf_Ort }, { "cLand", BrowserResources.BrowserGen_Spaltenkopf_Land },
                        { "cWaehrungISO", BrowserResources.BrowserGen_Spaltenkopf_Waehrung }
                    };
                case jallaZaBrowserReturnMode.LiefArtikel:
                    return new Dictionary<string, string>
                    {
                        { "cArtNr", BrowserResources.BrowserGen_Spaltenkopf_Artikelnummer }, { "cLiefArtNr", BrowserResources.BrowserGen_Spaltenkopf_LiefArtNr },
                        { "cName", BrowserResources.BrowserGen_Spaltenkopf_Name }, { "fLagerbestand", BrowserResources.BrowserGen_Spaltenkopf_Lagerbestand },
                        { "cWaehrung", BrowserResources.BrowserGen_Spaltenkopf_Waehrung }, { "nDropShipping", BrowserResources.BrowserGen_Spaltenkopf_DropShipping }
                    };
                default:
                    return new Dictionary<string, string>
                    {
                        { "cArtNr", BrowserResources.BrowserGen_Spaltenkopf_Artikelnummer }, { "cName", BrowserResources.BrowserGen_Spaltenkopf_Artikelname },
                        { "cBarcode", BrowserResources.BrowserGen_Spaltenkopf_EAN }, { "cHAN", BrowserResources.BrowserGen_Spaltenkopf_HAN },
                        { "cISBN", BrowserResources.BrowserGen_Spaltenkopf_ISBN }, { "cUPC", BrowserResources.BrowserGen_Spaltenkopf_UPC },
                        { "fGewicht", BrowserResources.BrowserGen_Spaltenkopf_Gewicht }, { "fLagerbestand", BrowserResources.BrowserGen_Spaltenkopf_Lagerbestand },
                        { "fInAuftraegen", BrowserResources.BrowserGen_Spaltenkopf_Reserviert }, { "fVerfuegbar", BrowserResources.BrowserGen_Spaltenkopf_Verfuegbar },
                        { "fVKNetto", BrowserResources.BrowserGen_Spaltenkopf_VKNetto }
                    };
            }
        }

        /// <summary>
        /// Members starting with "f" are shown as numbers with at most two decimals in the current
        /// culture (2.5 shows as "2,5" under German settings), nDropShipping as a yes or no text,
        /// and all others as text; Tag keeps the record for the selection and for OK.
        /// </summary>
        private ListViewItem Zeile(cylatroObject oTreffer)
        {
            var aWerte = Spalten().Select(oSpalte =>
            {
                if (oSpalte.Key == "nDropShipping")
                    return oTreffer.getInt(oSpalte.Key) == 1 ? BrowserResources.BrowserGen_Spaltenwert_DropShipping_Ja : BrowserResources.BrowserGen_Spaltenwert_DropShipping_Nein;
                if (oSpalte.Key.StartsWith("f"))
                    return oTreffer.getDouble(oSpalte.Key).ToString("0.##", CultureInfo.CurrentCulture);
                return oTreffer.get(oSpalte.Key, true);
            });
            return new ListViewItem(aWerte.ToArray()) { Tag = oTreffer };
        }

        /// <summary>Gathers the marked rows of the search in the selection with the quantity; a row chosen before is not added again.</summary>
        private void InAuswahlUebernehmen()
        {
            if (lvErgebnis.SelectedItems.Count == 0)
            {
                cylatroMessageBox.Show(BrowserResources.BrowserGen_ButtonHinzufuegenClick_KeineEintraegeAusgewaehlt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Without MultiSelect the selection holds one row: it is emptied here, and the loop
            // stops after the first row it adds.
            if (!_oParameter.MultiSelect)
                lvAuswahl.Items.Clear();
            foreach (ListViewItem oTreffer in lvErgebnis.SelectedItems)
            {
                // Rows are compared by the record object in their Tags, so a result row that is
                // already in the selection is skipped.
                if (lvAuswahl.Items.Cast<ListViewItem>().Any(oZeile => ((KeyValuePair<cylatroObject, decimal>)oZeile.Tag).Key == oTreffer.Tag))
                    continue;
                var oZeile = Zeile((cylatroObject)oTreffer.Tag);
                // The quantity goes last, under the Anzahl column that InitializeComponent adds
                // after the mode's columns.
                oZeile.SubItems.Add(nudAnzahl.Value.ToString("0.##", CultureInfo.CurrentCulture));
                // The Tag now holds the record with its quantity; OnFormClosing and the duplicate
                // check read this pair type.
                oZeile.Tag = new KeyValuePair<cylatroObject, decimal>((cylatroObject)oTreffer.Tag, nudAnzahl.Value);
                lvAuswahl.Items.Add(oZeile);
                if (!_oParameter.MultiSelect)
                    break;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close with OK collects records; cancelling or closing the window leaves the
            // Selected lists empty.
            if (DialogResult == DialogResult.OK)
            {
                // Without a gathered selection the marked rows of the search are chosen, each once.
                var lGewaehlt = gbAuswahl.Visible && lvAuswahl.Items.Count > 0
                    ? lvAuswahl.Items.Cast<ListViewItem>().Select(oZeile => (KeyValuePair<cylatroObject, decimal>)oZeile.Tag)
                    : lvErgebnis.SelectedItems.Cast<ListViewItem>().Take(_oParameter.MultiSelect ? int.MaxValue : 1).Select(oZeile => new KeyValuePair<cylatroObject, decimal>((cylatroObject)oZeile.Tag, nudAnzahl.Value));
                // Without gathered rows, each marked result row gets the quantity now in
                // nudAnzahl: for example, three marked rows with 2.5 each get an fAnzahl of 2.5.
                foreach (KeyValuePair<cylatroObject, decimal> oGewaehlt in lGewaehlt)
                {
                    switch (oGewaehlt.Key)
                    {
                        case jallaZa oArtikel:
                            // fAnzahl carries the quantity to the caller;
                            // ArtikelNachschlagenService reads it with a default of 1.0.
                            oArtikel.addOrSetMember("fAnzahl", oGewaehlt.Value);
                            SelectedArtikel.Add(oArtikel);
                            break;
                        case cylatroKunde oKunde:
                            SelectedKunden.Add(oKunde);
                            break;
                        case cylatroLieferant oLieferant:
                            SelectedLieferanten.Add(oLieferant);
                            break;
                        case cylatroLiefartikel oLiefartikel:
                            oLiefartikel.addOrSetMember("fAnzahl", oGewaehlt.Value);
                            SelectedLiefartikel.Add(oLiefartikel);
                            break;
                    }
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Builds the layout in code. Both lists get the mode's columns, and the selection list
        /// gets an extra quantity column. The quantity runs from 0.01 to 999999 with a default of
        /// 1, and the selection panel is visible only with WarenkorbAnzeigen. The result list is
        /// added first because docking starts from the last added control, so footer, header,
        /// filter and selection take their edges and the list fills the space left over.
        /// </summary>
        private void InitializeComponent()
        {
            string cTitel, cHeader;
            switch (_oParameter.ReturnMode)
            {
                case jallaZaBrowserReturnMode.Kunden:
                    cTitel = BrowserResources.BrowserGen_Dialog_Titel_Kunden;
                    cHeader = BrowserResources.BrowserGen_Header_KundenNachschlagen;
                    break;
                case jallaZaBrowserReturnMode.Lieferanten:
                    cTitel = BrowserResources.BrowserGen_Dialog_Titel_Lieferanten;
                    cHeader = BrowserResources.BrowserGen_Header_LieferantenNachschlagen;
                    break;
                default:
                    cTitel = BrowserResources.BrowserGen_Dialog_Titel_Artikel;
                    cHeader = BrowserResources.BrowserGen_Header_ArtikelNachschlagen;
                    break;
            }
            dialogHeader = new cylatroDialogHeader
            {
                Dock = DockStyle.Top,
                Name = nameof(dialogHeader),
                Text = cHeader,
                Description = BrowserResources.BrowserGen_Header_Beschreibung
            };
            tbSuche = new TextBox { Location = new System.Drawing.Point(10, 20), Width = 400, Name = nameof(tbSuche) };
            btnSuchen = new Button { Location = new System.Drawing.Point(420, 18), AutoSize = true, Text = BrowserResources.ObjectSearchView_SuchenButton, Name = nameof(btnSuchen) };
            gbFilter = new GroupBox { Dock = DockStyle.Top, Height = 52, Text = BrowserResources.BrowserGen_GroupBox_Filter, Name = nameof(gbFilter) };
            gbFilter.Controls.Add(tbSuche);
            gbFilter.Controls.Add(btnSuchen);
            lvErgebnis = new ListView
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = _oParameter.MultiSelect,
                View = View.Details,
                Name = nameof(lvErgebnis)
            };
            lvAuswahl = new ListView { Dock = DockStyle.Fill, FullRowSelect = true, HideSelection = false, View = View.Details, Name = nameof(lvAuswahl) };
            foreach (KeyValuePair<string, string> oSpalte in Spalten())
            {
                lvErgebnis.Columns.Add(oSpalte.Value, 100);
                lvAuswahl.Columns.Add(oSpalte.Value, 100);
            }
            lvAuswahl.Columns.Add(BrowserResources.BrowserGen_Spaltenkopf_Anzahl, 70);
            nudAnzahl = new NumericUpDown { Minimum = 0.01m, Maximum = 999999m, DecimalPlaces = 2, Value = 1m, Width = 120, Name = nameof(nudAnzahl) };
            btnAuswahlUebernehmen = new Button { Width = 120, Text = BrowserResources.BrowserGen_ButtonAuswahlUebernehmen, Name = nameof(btnAuswahlUebernehmen) };
            btnMarkierteEntfernen = new Button { Width = 120, Text = BrowserResources.ObjectSelectionView_ButtonEntfernen, Name = nameof(btnMarkierteEntfernen) };
            btnAuswahlLeeren = new Button { Width = 120, Text = BrowserResources.BrowserGen_ButtonAuswahlLeeren, Name = nameof(btnAuswahlLeeren) };
            var pnlAuswahlKnoepfe = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 135, FlowDirection = FlowDirection.TopDown };
            pnlAuswahlKnoepfe.Controls.Add(new Label { AutoSize = true, Text = BrowserResources.BrowserGen_Spaltenkopf_Anzahl });
            pnlAuswahlKnoepfe.Controls.Add(nudAnzahl);
            pnlAuswahlKnoepfe.Controls.Add(btnAuswahlUebernehmen);
            pnlAuswahlKnoepfe.Controls.Add(btnMarkierteEntfernen);
            pnlAuswahlKnoepfe.Controls.Add(btnAuswahlLeeren);
            gbAuswahl = new GroupBox
            {
                Dock = DockStyle.Bottom,
                Height = 190,
                Text = BrowserResources.BrowserGen_GroupBoxUnten_Auswahl,
                Visible = _oParameter.WarenkorbAnzeigen,
                Name = nameof(gbAuswahl)
            };
            gbAuswahl.Controls.Add(lvAuswahl);
            gbAuswahl.Controls.Add(pnlAuswahlKnoepfe);
            dialogFooter = new cylatroDialogFooter { Dock = DockStyle.Bottom, Name = nameof(dialogFooter) };
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.OK, "OK"));
            dialogFooter.Buttons.Add(new cylatroFooterItem(cylatroFooterType.Cancel, BrowserResources.BrowserGen_ButtonAbbrechen));
            Controls.Add(lvErgebnis);
            Controls.Add(gbAuswahl);
            Controls.Add(gbFilter);
            Controls.Add(dialogHeader);
            Controls.Add(dialogFooter);
            ClientSize = new System.Drawing.Size(1000, 640);
            Name = nameof(BrowserGen);
            StartPosition = FormStartPosition.CenterParent;
            Text = cTitel;
        }
    }
}

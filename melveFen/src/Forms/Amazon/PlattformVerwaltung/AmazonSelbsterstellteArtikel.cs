/*
 * Shows Amazon listing items from pf_amazon_Item with status above zero in a filterable list, and
 * runs editing, deleting, listing, resending, error display, mapping refresh and test file export
 * on the selected rows. The constructor builds helpers, designer controls, filter combo boxes,
 * then list columns and filters, then context menu entries. That order matters because the column
 * value mappings copy the items of the account and market combo boxes. Every action handler reads
 * kItem or kArtikel from the selected row objects, with -1 when the value is missing. It passes
 * those keys to an object resolved from a container or made by a factory, and then reloads the
 * list with refreshData(false).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using melveFen.Classes.plattformen.AmazonListing;
using melveFen.Classes.plattformen.AmazonListing.Gateways;
using melveFen.ControllerClasses.Amazon.AmazonListing;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Interfaces;
using melveFen.Forms.Browser;
using talteNor.cylatroListViewEx;
using melveFen.ControllerClasses.ArtikelDetails;


namespace melveFen.Forms.Amazon.PlattformVerwaltung
{
    /// <summary>
    /// Dieser Formular zeigt alle vom Benutzer erstellte Artikel an, die bei Amazon gelistet werden sollen.
    /// Hier können die Artikel bearbeitet werden.
    /// </summary>
    public partial class AmazonSelbsterstellteArtikel : talteNor.cylatroForm.cylatroForm
    {
        private AmazonGroupFactory _amazonGroupFactory;
        private AmazonImageUrlReplacer _amazonImageUrlReplacer;
        /// <summary>
        /// Built once with its gateway chain and reused by every resend from the context menu.
        /// </summary>
        private AmazonItemResender _amazonItemResender;
        /// <summary>
        /// Hides rows whose parent_child mapping is 'Child'; the IS NULL part keeps rows that have
        /// no such mapping, because a NULL value fails the &lt;&gt; comparison in SQL. Its name is
        /// the key that showChildartikelCheckBox_CheckedChanged passes to deleteFilter, so both
        /// strings must stay equal.
        /// </summary>
        private readonly cylatroListViewExFilter _childFilter = new cylatroListViewExFilter("Variantenbestandteil", "ParentChild.cValue <> 'Child' OR ParentChild.cValue IS NULL");
        private ShowAmazonErrorControllerFactory _showAmazonErrorControllerFactory;
 
 
 
        /// <summary>
        /// Dieser Konstruktor legt das AmazonSelbsterstellteArtikel-Formular an.
        /// </summary>
        public AmazonSelbsterstellteArtikel()
        {
            // Runs first so that the helper fields are set before any event handler can use them.
            InitializeDependencies();
            // Creates the designer controls; every later step reads or configures them.
            InitializeComponent();
            // Must come before InitializeListView, because the Account and Marktplatz column
            // mappings iterate the combo box items that Init loads here.
            InitializeFilterComboboxen();
            InitializeListView();
            // Adds entries to the list view's context menu strip, so it needs the list view
            // created by InitializeComponent.
            InitializeContextMenu();
            // Double-click reuses the edit handler, so the same exactly-one-row check applies.
            lvAmazonSebsterstellteArtikel.MouseDoubleClick += btnErstellteArtikelBearbeiten_Click;
            // The designer wires CheckedChanged but leaves Checked unset. Setting it to true here
            // changes the value and runs the handler, which removes the child filter that
            // InitializeFilter added, so variant children are shown when the form opens.
            showChildartikelCheckBox.Checked = true;
           
        }

        /// <summary>
        /// Only the resender receives explicit dependencies: an item gateway built on a group
        /// gateway.
        /// </summary>
        private void InitializeDependencies()
        {
            _amazonGroupFactory = new AmazonGroupFactory();
            _amazonItemResender = new AmazonItemResender(new AmazonItemGateway(new AmazonGroupGateway()));
            _amazonImageUrlReplacer = new AmazonImageUrlReplacer();
            _showAmazonErrorControllerFactory = new ShowAmazonErrorControllerFactory();
        }

        /// <summary>
        /// All three combo boxes are loaded with the same arguments and differ only in the data set
        /// they select.
        /// </summary>
        private void InitializeFilterComboboxen()
        {
            cbAccount.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.Benutzer, true, null, "21", null, false, null);
            cbMarktplatz.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.Marktplatz, true, null, "21", null, false, null);
            cbStatus.Init(talteNor.cylatroListViewEx.ComboBoxDataSet.ComboBoxSelect.AmazonListingStatus, true, null, "21", null, false, null);
        }

        private void InitializeListView()
        {
            // Inner joins drop an item that lacks an article, a standard-language description for
            // kPlattform 1, a platform, a user or a group. Each mapping key is LEFT JOINed under
            // its own alias, so a missing mapping only gives NULL in that column. The trailing AND
            // condition limits the list to items whose nStatus is greater than 0.
            lvAmazonSebsterstellteArtikel.SQLFrame =
                            "#SELECT# \r\n" +
                            "FROM pf_amazon_Item\r\n" +
                            "JOIN tArtikel ON tArtikel.kArtikel = pf_amazon_Item.kArtikel\r\n" +
                            "JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1\r\n" +
                            "JOIN tArtikelBeschreibung ON tArtikelBeschreibung.kArtikel = tArtikel.kArtikel AND tArtikelBeschreibung.kSprache = tSpracheUsed.kSprache AND tArtikelBeschreibung.kPlattform = 1\r\n" +
                            "JOIN tPlattform ON tPlattform.nPlattform = pf_amazon_Item.kPlattform\r\n" +
                            "JOIN pf_user ON pf_user.kUser = pf_amazon_Item.kUser\r\n" +
                            "JOIN pf_amazon_group ON pf_amazon_group.kGroup = pf_amazon_Item.kGroup\r\n" +
                            "LEFT JOIN pf_amazon_ItemMapping ON pf_amazon_ItemMapping.kItem = pf_amazon_item.kItem AND pf_amazon_ItemMapping.cKey = 'item_sku'\r\n" +
                            "LEFT JOIN pf_amazon_ItemMapping Preis ON Preis.kItem = pf_amazon_item.kItem AND Preis.cKey = 'standard_price'\r\n" +
                            "LEFT JOIN pf_amazon_ItemMapping BarcodeType ON BarcodeType.kItem = pf_amazon_item.kItem AND BarcodeType.cKey = 'external_product_id_type'\r\n" +
                            "LEFT JOIN pf_amazon_ItemMapping Barcode ON Barcode.kItem = pf_amazon_item.kItem AND Barcode.cKey = 'external_product_id'\r\n" +
                            "LEFT JOIN pf_amazon_ItemMapping ParentChild ON ParentChild.kItem = pf_amazon_item.kItem AND ParentChild.cKey = 'parent_child'\r\n" +
                            "LEFT JOIN pf_amazon_ItemMapping ParentSku ON ParentSku.kItem = pf_amazon_item.kItem AND ParentSku.cKey = 'parent_sku'\r\n" +
                            "#WHERE#\r\n" +
                            "AND pf_amazon_Item.nStatus > 0\r\n" +
                            "#GROUPBY#";

            lvAmazonSebsterstellteArtikel.ListViewID = 379;
            InitializeListViewHeader();
            InitializeFilter();
        }

        private void InitializeContextMenu()
        {
            // The order of these calls sets the order of the entries in the context menu.
            AddResendItemContextMenu();
            AddArtikelAnschauenContextMenu();
            AddShowErrorsContextMenu();
            AddRefreshDotLiquidContextMenu();
        }

        /// <summary>
        /// Each header is built with an ordinal, a caption and a column expression. Aliased mapping
        /// columns such as Preis.cValue must use the alias names declared in the LEFT JOINs of the
        /// SQL frame.
        /// </summary>
        private void InitializeListViewHeader()
        {
            var header = new List<cylatroListViewExHeader>();

            // The status column stores the numeric enum value. Each mapping turns its
            // invariant-culture string, which is the same on every locale, into the enum member
            // name. For example, a stored value equal to (short)AufAmazon is shown as "AufAmazon".
            var statusHeader = new cylatroListViewExHeader(1,
                                                       0,
                                                       "Status",
                                                       "nStatus");
            // Mapping für den Status anlegen
            statusHeader.ValueMappings.pushValue(((short)cylatroPf_amazon_itemBase.Datentypname.Einzustellend).ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                 cylatroPf_amazon_itemBase.Datentypname.Einzustellend.ToString());
            statusHeader.ValueMappings.pushValue(((short) cylatroPf_amazon_itemBase.Datentypname.Bereitgestellt).ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                 cylatroPf_amazon_itemBase.Datentypname.Bereitgestellt.ToString());
            statusHeader.ValueMappings.pushValue(((short) cylatroPf_amazon_itemBase.Datentypname.AufAmazon).ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                 cylatroPf_amazon_itemBase.Datentypname.AufAmazon.ToString());
            statusHeader.ValueMappings.pushValue(((short) cylatroPf_amazon_itemBase.Datentypname.IgnoriertVomVateraccount).ToString(System.Globalization.CultureInfo.InvariantCulture),
                                                 cylatroPf_amazon_itemBase.Datentypname.IgnoriertVomVateraccount.ToString());
            header.Add(statusHeader);

            var artNrHeader = new cylatroListViewExHeader(2, 0, "ArtNr", "tArtikel.cArtNr");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(artNrHeader);
            header.Add(artNrHeader);

            var nameHeader = new cylatroListViewExHeader(3, 0, "Name", "tArtikelBeschreibung.cName");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(nameHeader);
            header.Add(nameHeader);

            // Maps each kUser value to the name from the account combo box, so this mapping is
            // empty if the combo box has not been loaded yet.
            var accountHeader = new cylatroListViewExHeader(4, 0, "Account", "pf_amazon_item.kUser");
            foreach (cylatroComboBoxFilterItem user in cbAccount.Items)
            {
                accountHeader.ValueMappings.pushValue(user.Value, user.Name);
            }
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(accountHeader);
            header.Add(accountHeader);

            var preisHeader = new cylatroListViewExHeader(5, 0, "Preis", "Preis.cValue as dummyPreis");
            header.Add(preisHeader);

            // Shows platform names in place of kPlattform numbers, using the market combo box
            // items in the same way as the account column.
            var marketplaceHeader = new cylatroListViewExHeader(6, 0, "Marktplatz", "pf_amazon_item.kPlattform");
            foreach (cylatroComboBoxFilterItem plattform in cbMarktplatz.Items)
            {
                marketplaceHeader.ValueMappings.pushValue(plattform.Value, plattform.Name);
            }
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(marketplaceHeader);
            header.Add(marketplaceHeader);

            // Reads the unaliased mapping join, which the SQL frame restricts to item_sku; the
            // search filter also matches on this column.
            var skuHeader = new cylatroListViewExHeader(7, 0, "SKU", "pf_amazon_ItemMapping.cValue");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(skuHeader);
            skuHeader.StdVisible = false;
            header.Add(skuHeader);

            // Hidden by default. The selection handlers read a kItem value from the selected row
            // objects.
            var kItemHeader = new cylatroListViewExHeader(8, 0, "kItem", "pf_amazon_item.kItem");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(kItemHeader);
            kItemHeader.StdVisible = false;
            header.Add(kItemHeader);

            var groupHeader = new cylatroListViewExHeader(9, 0, "Produktkategorie", "pf_amazon_group.cName AS GroupName");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(groupHeader);
            header.Add(groupHeader);

            var kGroupHeader = new cylatroListViewExHeader(10, 0, "kGroup", "pf_amazon_item.kGroup");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(kGroupHeader);
            kGroupHeader.StdVisible = false;
            header.Add(kGroupHeader);

            var barcodeTypeHeader = new cylatroListViewExHeader(11, 0, "Barcode-Typ", "BarcodeType.cValue as dummyBarcodeType");
            header.Add(barcodeTypeHeader);

            var barcodeHeader = new cylatroListViewExHeader(12, 0, "Hersteller-Barcode", "Barcode.cValue as dummyBarcode");
            header.Add(barcodeHeader);

            // Shows the parent_child value that the child filter tests. A NULL here means the row
            // passes that filter.
            var variationHeader = new cylatroListViewExHeader(13, 0, "Variantenbestandteil", "ParentChild.cValue as dummyParentChild");
            header.Add(variationHeader);

            var parentSkuHeader = new cylatroListViewExHeader(14, 0, "SKU des übergeordneten Produkts", "ParentSku.cValue as dummyParentSku");
            header.Add(parentSkuHeader);

            var kArtikelHeader = new cylatroListViewExHeader(15, 0, "kArtikel", "tArtikel.kArtikel");
            lvAmazonSebsterstellteArtikel.addSqlOverfillMember(kArtikelHeader);
            kArtikelHeader.StdVisible = false;
            header.Add(kArtikelHeader);

            var errorHeader = new cylatroListViewExHeader(17, 0, "Fehler", "pf_amazon_item.cErrorMessage");
            header.Add(errorHeader);

            var errorDateHeader = new cylatroListViewExHeader(18, 0, "Datum des Fehlers", "pf_amazon_item.dErrorErstellt");
            header.Add(errorDateHeader);

            var errorCodeHeader = new cylatroListViewExHeader(19, 0, "Fehlercode", "pf_amazon_item.nErrorCode");
            // A stored error code of 0 is shown as an empty cell.
            errorCodeHeader.ValueMappings.pushValue(0, string.Empty);
            header.Add(errorCodeHeader);

            var errorHintHeader = new cylatroListViewExHeader(20, 0, "Hinweis", "pf_amazon_item.cErrorHilfeText");
            header.Add(errorHintHeader);

            lvAmazonSebsterstellteArtikel.setListViewHeader(header);
        }

        /// <summary>
        /// Pushes the WHERE columns into the combo box items, then registers account, market,
        /// status, free-text search and the child filter on the list view.
        /// </summary>
        private void InitializeFilter()
        {
            cbAccount.PushSQLWhereIntoItems("pf_amazon_item.kUser", "21", "0");
            cbMarktplatz.PushSQLWhereIntoItems("pf_amazon_item.kPlattform", "21", "0");
            cbStatus.PushSQLWhereIntoItems("pf_amazon_item.nStatus", "21", "0");

            var accountFilter = new cylatroListViewExFilter("Account", cbAccount);
            lvAmazonSebsterstellteArtikel.addFilter(accountFilter);

            var marktplatzFilter = new cylatroListViewExFilter("Marktplatz", cbMarktplatz);
            lvAmazonSebsterstellteArtikel.addFilter(marktplatzFilter);

            var statusFilter = new cylatroListViewExFilter("Status", cbStatus);
            lvAmazonSebsterstellteArtikel.addFilter(statusFilter);

            // The text box value is matched against every column added below, including the SKU
            // mapping, barcodes, article number and description name.
            var searchFilter = new cylatroListViewExFilter("Suche", tbArtikel);
            searchFilter.addWhereSQL("pf_amazon_ItemMapping.cValue");
            searchFilter.addWhereSQL("tartikel.cBarcode");
            searchFilter.addWhereSQL("tartikel.cISBN");
            searchFilter.addWhereSQL("tartikel.cUPC");
            searchFilter.addWhereSQL("tartikel.cASIN");
            searchFilter.addWhereSQL("tartikel.cArtNr");
            searchFilter.addWhereSQL("tArtikelBeschreibung.cName");
            searchFilter.addWhereSQL("tartikel.cHAN");
            searchFilter.Operation = cylatroListViewExFilterOperation.Like;
            lvAmazonSebsterstellteArtikel.addFilter(searchFilter);

            // Starts with variant children hidden; the constructor removes this filter again
            // through the checkbox handler.
            lvAmazonSebsterstellteArtikel.addFilter(_childFilter);
        }

        private void AddResendItemContextMenu()
        {
            var resendItem = new ToolStripMenuItem { Text = "Artikel erneut an Amazon senden." };
            resendItem.Click += ResendItem_Click;
            lvAmazonSebsterstellteArtikel.ContextMenuStrip.Items.Add(resendItem);
        }

        private void AddArtikelAnschauenContextMenu()
        {
            var viewArtikelDetails = new ToolStripMenuItem {Text = "Artikeldetails..."};
            viewArtikelDetails.Click += viewArtikel_Click;
            lvAmazonSebsterstellteArtikel.ContextMenuStrip.Items.Add(viewArtikelDetails);
        }

        private void AddShowErrorsContextMenu()
        {
            var showAmazonErrors = new ToolStripMenuItem { Text = "Fehlermeldungen anzeigen." };
            showAmazonErrors.Click += showAmazonError_Click;
            lvAmazonSebsterstellteArtikel.ContextMenuStrip.Items.Add(showAmazonErrors);
        }
        private void AddRefreshDotLiquidContextMenu()
        {
            var dotLiquidRefresher = new ToolStripMenuItem { Text = "Verknüpfte Felder aktualisieren." };
            dotLiquidRefresher.Click += refreshDotLiquid_Click;
            lvAmazonSebsterstellteArtikel.ContextMenuStrip.Items.Add(dotLiquidRefresher);
        }

        /// <summary>
        /// Needs exactly one selected row. It builds the row's Amazon group, opens the group
        /// editor, and reloads the list so edits become visible.
        /// </summary>
        private void btnErstellteArtikelBearbeiten_Click(object sender, EventArgs e)
        {
            if (lvAmazonSebsterstellteArtikel.SelectedIndices.Count != 1)
            {
                privaNix.cylatroMessageBox.Show("Für diese Funktion müssen Sie genau einen Datensatz markieren",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Hand,
                                                   MessageBoxDefaultButton.Button1);
                return;
            }

            IAmazonGroup amazonGroup = GetAmazonGroupOfSelectedArtikel();

            var existingGroupEditor = new AmazonListingExistingGroupEditorContainer().Resolve();
            existingGroupEditor.EditExistingAmazonGroup(amazonGroup);

            lvAmazonSebsterstellteArtikel.refreshData(false);
        }

        private IAmazonGroup GetAmazonGroupOfSelectedArtikel()
        {
            cylatroObject selectedArtikel = SelectedArtikel();
            IAmazonGroup amazonGroup = GetAmazonGroupOfArtikel(selectedArtikel);
            return amazonGroup;
        }

        /// <summary>
        /// Each call gets a new group from the factory and fills it from the given row object, so
        /// rows never share a group instance.
        /// </summary>
        private IAmazonGroup GetAmazonGroupOfArtikel(cylatroObject selectedArtikel)
        {
            IAmazonGroup amazonGroup = _amazonGroupFactory.Create();
            amazonGroup.SetSelectedCylatroObjectDataToThis(selectedArtikel);
            return amazonGroup;
        }

        /// <summary>
        /// Returns the first selected row; callers check the selection count before calling.
        /// </summary>
        private cylatroObject SelectedArtikel()
        {
            return lvAmazonSebsterstellteArtikel.SelectedCYLATROObjects[0];
        }

        /// <summary>
        /// Needs at least one selected row. A single row is deleted by its key, and several rows
        /// are collected into a list of kArtikel values with -1 for missing ones. The list is
        /// reloaded either way.
        /// </summary>
        private void deleteItemButton_Click(object sender, EventArgs e)
        {
            if (lvAmazonSebsterstellteArtikel.SelectedIndices.Count < 1)
            {
                privaNix.cylatroMessageBox.Show("Es sind keine Artikel für das Löschen markiert",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Hand,
                                                   MessageBoxDefaultButton.Button1);
                return;
            }

            var itemDeleter = new AmazonItemDeleterContainer().Resolve();

            if (IsOneArtikelSelected())
            {
                itemDeleter.DeleteItem(SelectedArtikelkey());
            }
            else
            {
                var selectedArtikels = new List<int>();
                foreach (cylatroObject item in lvAmazonSebsterstellteArtikel.SelectedCYLATROObjects)
                {
                    selectedArtikels.Add(item.GetInt32OrDefault("kArtikel", -1));
                }
                itemDeleter.DeleteItems(selectedArtikels);
            }
            lvAmazonSebsterstellteArtikel.refreshData(false);
        }
        
        /// <summary>
        /// Opens the article browser as a dialog and sends the chosen articles to a listing
        /// executer when the user confirms.
        /// </summary>
        private void prepareForAmazonButton_Click(object sender, EventArgs e)
        {
            string logFile = string.Empty;
            // The using statement has no braces, so its body is the whole if statement below; the
            // browser is disposed only after the executer has returned.
            using (var artikelBrowser = new BrowserGen(new BrowserGenParams(BrowserGen.jallaZaBrowserReturnMode.Artikel, true,
                                                                  true, BrowserGen.jallaZaLagerAktiv.Alle, false,
                                                                  false, logFile, false, false, -1, true)))

            if (artikelBrowser.ShowDialog() == DialogResult.OK)
            {
                // Exactly one article takes the single-article path. Any other count, including
                // zero, passes the full key list to the multi-article executer.
                if (artikelBrowser.SelectedArtikel.Count == 1)
                {
                    var listingExecuter = new AmazonListingExecuterContainer().Resolve();
                    listingExecuter.Execute(artikelBrowser.SelectedArtikel[0].kArtikel);
                    lvAmazonSebsterstellteArtikel.refreshData(false);
                }
                else
                {
                    var amazonListingForMultipleArtikelsExecuter = new AmazonListingForMultipleArtikelsExecuterContainer().Resolve();
                    amazonListingForMultipleArtikelsExecuter.Execute(GetSelectedArikelKeys(artikelBrowser.SelectedArtikel));
                    lvAmazonSebsterstellteArtikel.refreshData(false);
                }
            }
        }

        /// <summary>
        /// Copies each browser result's kArtikel in browser order.
        /// </summary>
        private List<int> GetSelectedArikelKeys(jallaZaList selectedArtikels)
        {
            var selectedArtikelKeys = new List<int>();
            foreach (jallaZa selectedArtikel in selectedArtikels)
            {
                selectedArtikelKeys.Add(selectedArtikel.kArtikel);
            }
            return selectedArtikelKeys;
        }

        /// <summary>
        /// Has no selection check. With nothing selected, ResendItems passes an empty key list.
        /// </summary>
        private void ResendItem_Click(object sender, EventArgs eventArgs)
        {
            ResendItems();
            lvAmazonSebsterstellteArtikel.refreshData(false);
        }

        /// <summary>
        /// Needs at least one row. Each selected row gets its own group and its own resolved
        /// refresher, so rows are refreshed one at a time.
        /// </summary>
        private void refreshDotLiquid_Click(object sender, EventArgs e)
        {
            if (!AreArtikelSelected())
            {
                privaNix.cylatroMessageBox.Show("Es ist kein Artikel ausgewählt.",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Hand,
                                                   MessageBoxDefaultButton.Button1);
                return;
            }

            foreach (cylatroObject cylatroAmazonItem in lvAmazonSebsterstellteArtikel.SelectedCYLATROObjects)
            {
                IAmazonGroup amazonGroup = GetAmazonGroupOfArtikel(cylatroAmazonItem);
                var refresher = new AmazonItemsWithDotLiquidMappingsRefresherContainer().Resolve();
                refresher.Refresh(amazonGroup);
            }
        }

        /// <summary>
        /// Resends by kItem, not by article key.
        /// </summary>
        private void ResendItems()
        {
            _amazonItemResender.ResendItems(SelectedItemKeys());
        }

        /// <summary>
        /// Opens article details only for a positive key. With no selection, the key is -1 and the
        /// "not found" message is shown; the same happens if the row has no kArtikel value.
        /// </summary>
        private void viewArtikel_Click(object sender, EventArgs e)
        {
            var artikelKey = AreArtikelSelected() ? SelectedArtikelkey() : -1;
            if (artikelKey > 0)
            {
                var jallaZa = new jallaZa(artikelKey);
                ArtikelDetailsController.Run(jallaZa, ArtikeldetailsTabPage.Allgemein);
                return;
            }
            privaNix.cylatroMessageBox.Show("Artikel nicht gefunden.",
                                               MessageBoxButtons.OK,
                                               MessageBoxIcon.Hand,
                                               MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Needs exactly one row; it opens the error dialog for that row's kItem.
        /// </summary>
        private void showAmazonError_Click(object sender, EventArgs e)
        {
            if (!IsOneArtikelSelected())
            {
                privaNix.cylatroMessageBox.Show("Für diese Aktion darf nur genau ein Artikel ausgewählt sein.",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Asterisk,
                                                   MessageBoxDefaultButton.Button1);
                return;
            }
            var showErrorController = _showAmazonErrorControllerFactory.Create();
            showErrorController.ShowDialogForItem(SelectedItemKey());
        }

        /// <summary>
        /// Reads kArtikel from the first selected row, with -1 when the value is missing.
        /// </summary>
        private int SelectedArtikelkey()
        {
            return lvAmazonSebsterstellteArtikel.SelectedCYLATROObjects[0].GetInt32OrDefault("kArtikel", -1);
        }

        private int SelectedItemKey()
        {
            return lvAmazonSebsterstellteArtikel.SelectedCYLATROObjects[0].GetInt32OrDefault("kItem", -1);
        }

        /// <summary>
        /// Keeps selection order; rows without kItem add -1.
        /// </summary>
        private List<int> SelectedItemKeys()
        {
            var selectedKeys = new List<int>();
            foreach (cylatroObject row in lvAmazonSebsterstellteArtikel.SelectedCYLATROObjects)
            {
               selectedKeys.Add(row.GetInt32OrDefault("kItem", -1));
            }
            return selectedKeys;
        }

        private bool IsOneArtikelSelected()
        {
            return lvAmazonSebsterstellteArtikel.SelectedIndices.Count == 1;
        }

        private bool AreArtikelSelected()
        {
            return lvAmazonSebsterstellteArtikel.SelectedIndices.Count > 0;
        }

        /// <summary>
        /// Builds upload objects for all users and platforms and saves one test stock file per
        /// object. If there are none, it shows a message and stops.
        /// </summary>
        private void createVorlagenButton_Click(object sender, EventArgs e)
        {
            IEnumerable<AmazonListingUploadObject> amazonListingUploadobjects = GetAmazonListingUploadObjects();
            if (amazonListingUploadobjects == null || !amazonListingUploadobjects.Any())
            {
                privaNix.cylatroMessageBox.Show("Es sind keine Artikel für das Erzeugen der Testvorlagen vorhanden. Für das Erstellen eine Testvorlage werden lediglich Artikel mit dem Status Einzustellend berücksichtigt.",
                                                   MessageBoxButtons.OK,
                                                   MessageBoxIcon.Hand,
                                                   MessageBoxDefaultButton.Button1);
                return;
            }

            var saveFileDialog = new TestLagerbestandsdateiCreatorContainer().Resolve();
            foreach (AmazonListingUploadObject amazonListingUploadObject in amazonListingUploadobjects)
            {
                // Image URLs in the stock file text are replaced with an example image before
                // saving.
                string bestandsdatei = _amazonImageUrlReplacer.ReplaceWithExampleImage(amazonListingUploadObject.LagerBestandsdatei);
                saveFileDialog.SaveLagerbestandsdatei(bestandsdatei, amazonListingUploadObject.Name);
                // A cancel in the save dialog ends the loop, so later objects are not saved.
                if (saveFileDialog.CancelByUser)
                {
                    break;
                }
            }
            // Runs after the loop, whether it ended by cancel or by completion.
            saveFileDialog.ResetObject();
        }

        /// <summary>
        /// Walks every user and each of that user's platforms and collects all non-null results.
        /// The returned list is never null, but it may be empty.
        /// </summary>
        private IEnumerable<AmazonListingUploadObject> GetAmazonListingUploadObjects()
        {
            var listingUploadObjectCreator = new UploadObjectCreatorContainer().Resolve();
            var amazonListingUploadObjects = new List<AmazonListingUploadObject>();
            miroDexList users = miroDexList.FindAll();
            foreach (miroDex user in users)
            {
                IEnumerable<ICylatroPlattform> plattformen = user.Plattformen;
                foreach (ICylatroPlattform plattform in plattformen)
                {
                    IEnumerable<AmazonListingUploadObject> uploadObjects = listingUploadObjectCreator.CreateUploadObjectForItemsWithStatusOne(plattform.nPlattform, user.kUser, 30);
                    // A null result for one platform is skipped and does not stop the other
                    // platforms.
                    if (uploadObjects != null)
                    {
                        amazonListingUploadObjects.AddRange(uploadObjects);
                    }
                }
            }
            return amazonListingUploadObjects;
        }

        /// <summary>
        /// Runs the directory configurator from the split button's menu entry.
        /// </summary>
        private void verzeichnisAuswaehlenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var directoryConfigurator = new LagerbestandsdateiDirectoryConfiguratorContainer().Resolve();
            directoryConfigurator.Execute();
        }

        /// <summary>
        /// Deletes the child filter first, so it is never registered twice. It is added back only
        /// when the box is unchecked. Example: unchecking removes the filter, adds it back and
        /// reloads the list without children; checking removes it and reloads the list with
        /// children.
        /// </summary>
        private void showChildartikelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.lvAmazonSebsterstellteArtikel.deleteFilter("Variantenbestandteil");
            if (!showChildartikelCheckBox.Checked)
            {
                this.lvAmazonSebsterstellteArtikel.addFilter(_childFilter);
            }
            lvAmazonSebsterstellteArtikel.refreshData(false);
        }
    }
}

/*
 * Event handlers for the statistics management form. Selecting an evaluation type resets the
 * editor, sets the header and loads the kinds of evaluation for that type. The two report trees
 * share one details tree and clear each other's selection when they get focus. Showing a statistic
 * builds an object and appends it to a history list that drives the undo and redo buttons. Most
 * other handlers follow one pattern: checking a radio button in a group of three unchecks the
 * other two and enables or disables a companion list, and enabling that list refills it from a
 * freshly loaded collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using prireTec;
using prireTec.classes.solsaTec;
using talteNor.cylatroForm;
using talteNor.cylatroConfigControl;
using melveFen.Reference;
using melveFen.Classes;
using lormeDor;
using log4net;
using lanvaFen.Classes;
using mellaRel;

namespace melveFen.Forms.Statistik
{
    public partial class Statistikverwaltung : cylatroForm
    {
        /// <summary>
        /// Runs when a node in the evaluation-type tree is selected and makes that node's type the
        /// current one for the rest of the form.
        /// </summary>
        private void treeViewAuswertungstyp_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The new-button handler runs first with null sender and arguments, so it must not use
            // them; any edit state it resets is cleared before the new type is stored.
            BtnNew_Click(null, null);
            // The header text is the node's visible text placed between two fixed strings from the
            // string table.
            labelHeadL.Text = eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566564) + e.Node.Text + eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566610);
            // Every node in this tree must carry a cylatroStatistikauswertungstyp in its Tag. Any
            // other object throws InvalidCastException here. A null Tag passes the cast but then
            // fails on the next line.
            Statistikauswertungstyp = (cylatroStatistikauswertungstyp)e.Node.Tag;
            // Only these three evaluation types show the edit button; selecting any other type
            // hides it again, so it never stays visible from an earlier selection.
            BtnEdit.Visible = Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.ArtikelReporting || Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Kundenratengruppenauswertung || Statistikauswertungstyp.kStatistikAuswertungstyp == cylatroStatistikauswertungstyp.Auswertungstyp.Auftragspositionswertauswertung;
            // Fills the evaluation kinds for the chosen type, using the value stored just above.
            LoadStatistikAuswertungsartTypes(Statistikauswertungstyp);
        }

        /// <summary>
        /// Entering the list of new reports removes the selection in the saved-reports tree, so
        /// only one of the two trees holds a selection at a time.
        /// </summary>
        private void treeViewNewReports_Enter(object sender, EventArgs e)
        {
            treeViewReports.SelectedNode = null;
            // With nothing selected here, the details tree would still show the other tree's
            // entries, so it is emptied.
            if (treeViewNewReports.SelectedNode == null)
            {
                treeViewAuswertungsarten.Nodes.Clear();
            }
        }

        /// <summary>
        /// Both a mouse click and a keyboard selection end up in the same handler for the selected
        /// node.
        /// </summary>
        private void treeViewReports_AfterSelect(object sender, TreeViewEventArgs e)
        {
            treeViewReports_Click(e.Node);
        }

        /// <summary>
        /// Mirror of the handler for the new-reports tree: it clears the selection in the other
        /// tree and empties the details tree when this tree has no selection.
        /// </summary>
        private void treeViewReports_Enter(object sender, EventArgs e)
        {
            treeViewNewReports.SelectedNode = null;
            if (treeViewReports.SelectedNode == null)
            {
                treeViewAuswertungsarten.Nodes.Clear();
            }
        }

        /// <summary>
        /// Loads one level ahead: when a node expands, each of its children that has no child nodes
        /// yet gets its own entries, so their data is present before they are expanded in turn.
        /// </summary>
        private void treeViewReports_BeforeExpand(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode childNode in e.Node.Nodes)
            {
                // Children that already have nodes are skipped, so expanding a node twice adds no
                // duplicates; a child whose load returns nothing is tried again on every expand of
                // its parent.
                if (childNode.Nodes.Count == 0)
                {
                    LoadStatistikList(childNode);
                }
            }
        }

        /// <summary>
        /// Builds the statistic from the current settings and appends it to the history list.
        /// </summary>
        private void BtnShowStatistik_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            CurrentStatistik = CreateStatistikObject();
            // When no statistic could be built, the history list and both history buttons stay as
            // they were.
            if (CurrentStatistik != null)
            {
                // The new list node is kept as the current position in the history.
                Node = List.AddLast(CurrentStatistik);
                // Redo becomes available only once the history holds at least two entries; with
                // one entry it stays as it was. Undo is switched off after every successful build.
                if (List.Count > 1)
                {
                    BtnRedo.Enabled = true;
                }
                ((Control)BtnUndo).Enabled = false;
            }
        }

        /// <summary>
        /// Season group: month, quarter and year exclude each other. Month disables the year list,
        /// while quarter and year enable it.
        /// </summary>
        private void radioButtonSaisonMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSaisonMonth.Checked)
            {
                // Unchecking the other buttons raises their CheckedChanged events too, but each
                // handler acts only while its own button is checked, so those calls change
                // nothing.
                radioButtonSaisonQuarter.Checked = false;
                radioButtonSaisonYear.Checked = false;
                listBoxSaisonYear.Enabled = false;
            }
        }

        private void radioButtonSaisonYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSaisonYear.Checked)
            {
                radioButtonSaisonMonth.Checked = false;
                radioButtonSaisonQuarter.Checked = false;
                listBoxSaisonYear.Enabled = true;
            }
        }

        private void radioButtonSaisonQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSaisonQuarter.Checked)
            {
                radioButtonSaisonMonth.Checked = false;
                radioButtonSaisonYear.Checked = false;
                listBoxSaisonYear.Enabled = true;
            }
        }

        /// <summary>
        /// Runs when the list's Enabled value changes. The list is rebuilt only when it becomes
        /// enabled; switching between quarter and year leaves it enabled, so no reload happens
        /// then.
        /// </summary>
        private void listBoxSaisonYear_EnabledChanged(object sender, EventArgs e)
        {
            if (listBoxSaisonYear.Enabled)
            {
                // Clearing first keeps entries from the previous load from adding up.
                listBoxSaisonYear.Items.Clear();
                // Customer groups fill this list, each one wrapped in a list item that is given a
                // fixed string argument.
                foreach (cylatroKundengruppe item in cylatroKundengruppeList.FindAll())
                {
                    listBoxSaisonYear.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566618)));
                }
            }
        }

        /// <summary>
        /// Customer-category group: here year is the option that disables the list, while month and
        /// quarter enable it.
        /// </summary>
        private void radioButtonCustomerCategoryYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCustomerCategoryYear.Checked)
            {
                radioButtonCustomerCategoryQuarter.Checked = false;
                radioButtonCustomerCategoryMonth.Checked = false;
                listBoxCustomerCategory.Enabled = false;
            }
        }

        private void radioButtonCustomerCategoryMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCustomerCategoryMonth.Checked)
            {
                radioButtonCustomerCategoryQuarter.Checked = false;
                radioButtonCustomerCategoryYear.Checked = false;
                listBoxCustomerCategory.Enabled = true;
            }
        }

        private void radioButtonCustomerCategoryQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCustomerCategoryQuarter.Checked)
            {
                radioButtonCustomerCategoryYear.Checked = false;
                radioButtonCustomerCategoryMonth.Checked = false;
                listBoxCustomerCategory.Enabled = true;
            }
        }

        /// <summary>
        /// Refills the customer-category list each time it becomes enabled.
        /// </summary>
        private void listBoxCustomerCategory_EnabledChanged(object sender, EventArgs e)
        {
            if (listBoxCustomerCategory.Enabled)
            {
                listBoxCustomerCategory.Items.Clear();
                cylatroKundenkategorieList list = new cylatroKundenkategorieList();
                // The categories are loaded sorted, and they are added in that order.
                list.getAllObjectsSorted();
                foreach (cylatroKundenkategorie item in list)
                {
                    listBoxCustomerCategory.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566632)));
                }
            }
        }

        /// <summary>
        /// Purchase-date group: month disables the list of delivery countries, while quarter and
        /// year enable it.
        /// </summary>
        private void radioButtonBasedOnPurchaseDateMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnPurchaseDateMonth.Checked)
            {
                radioButtonBasedOnPurchaseDateYear.Checked = false;
                radioButtonBasedOnPurchaseDateQuarter.Checked = false;
                listBoxCountrysForDeliveryAddresses.Enabled = false;
            }
        }

        private void radioButtonBasedOnPurchaseDateQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnPurchaseDateQuarter.Checked)
            {
                radioButtonBasedOnPurchaseDateMonth.Checked = false;
                radioButtonBasedOnPurchaseDateYear.Checked = false;
                listBoxCountrysForDeliveryAddresses.Enabled = true;
            }
        }

        private void radioButtonBasedOnPurchaseDateYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnPurchaseDateYear.Checked)
            {
                radioButtonBasedOnPurchaseDateMonth.Checked = false;
                radioButtonBasedOnPurchaseDateQuarter.Checked = false;
                listBoxCountrysForDeliveryAddresses.Enabled = true;
            }
        }

        /// <summary>
        /// Rebuilds the list of delivery countries when it becomes enabled.
        /// </summary>
        private void listBoxCountrysForDeliveryAddresses_EnabledChanged(object sender, EventArgs e)
        {
            if (listBoxCountrysForDeliveryAddresses.Enabled)
            {
                listBoxCountrysForDeliveryAddresses.Items.Clear();
                cylatroLandList list = new cylatroLandList();
                // Only countries used by delivery addresses are loaded, not every country.
                list.fillOnlyUsedLandsForDeliveryAddresses();
                foreach (cylatroLand item in list)
                {
                    listBoxCountrysForDeliveryAddresses.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566646)));
                }
            }
        }

        /// <summary>
        /// Invoice-date group: month disables the list of invoice countries, while quarter and year
        /// enable it.
        /// </summary>
        private void radioButtonBasedOnInvoiceDateMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnInvoiceDateMonth.Checked)
            {
                radioButtonBasedOnInvoiceDateYear.Checked = false;
                radioButtonBasedOnInvoiceDateQuarter.Checked = false;
                listBoxCountrysForInvoiceAddresses.Enabled = false;
            }
        }

        private void radioButtonBasedOnInvoiceDateQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnInvoiceDateQuarter.Checked)
            {
                radioButtonBasedOnInvoiceDateMonth.Checked = false;
                radioButtonBasedOnInvoiceDateYear.Checked = false;
                listBoxCountrysForInvoiceAddresses.Enabled = true;
            }
        }

        private void radioButtonBasedOnInvoiceDateYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnInvoiceDateYear.Checked)
            {
                radioButtonBasedOnInvoiceDateMonth.Checked = false;
                radioButtonBasedOnInvoiceDateQuarter.Checked = false;
                listBoxCountrysForInvoiceAddresses.Enabled = true;
            }
        }

        private void listBoxCountrysForInvoiceAddresses_EnabledChanged(object sender, EventArgs e)
        {
            if (listBoxCountrysForInvoiceAddresses.Enabled)
            {
                listBoxCountrysForInvoiceAddresses.Items.Clear();
                cylatroLandList list = new cylatroLandList();
                // Only countries used by invoice addresses are loaded.
                list.fillOnlyUsedLandsForInvoiceAddresses();
                foreach (cylatroLand item in list)
                {
                    listBoxCountrysForInvoiceAddresses.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566660)));
                }
            }
        }

        /// <summary>
        /// Shop-order group: month disables the companies list, while quarter and year enable it.
        /// </summary>
        private void radioButtonBasedOnShopOrderDateMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnShopOrderDateMonth.Checked)
            {
                radioButtonBasedOnShopOrderDateYear.Checked = false;
                radioButtonBasedOnShopOrderDateQuarter.Checked = false;
                toolStripCompaniesList.Enabled = false;
            }
        }

        private void radioButtonBasedOnShopOrderDateQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnShopOrderDateQuarter.Checked)
            {
                radioButtonBasedOnShopOrderDateMonth.Checked = false;
                radioButtonBasedOnShopOrderDateYear.Checked = false;
                toolStripCompaniesList.Enabled = true;
            }
        }

        private void radioButtonBasedOnShopOrderDateYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnShopOrderDateYear.Checked)
            {
                radioButtonBasedOnShopOrderDateMonth.Checked = false;
                radioButtonBasedOnShopOrderDateQuarter.Checked = false;
                toolStripCompaniesList.Enabled = true;
            }
        }

        /// <summary>
        /// When the companies list is enabled, it is emptied and filled with every company.
        /// </summary>
        private void toolStripCompaniesList_EnabledChanged(object sender, EventArgs e)
        {
            if (toolStripCompaniesList.Enabled)
            {
                toolStripCompaniesList.Items.Clear();
                cylatroFirmaList list = new cylatroFirmaList();
                list.getAllObjects();
                foreach (cylatroFirma item in list)
                {
                    toolStripCompaniesList.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566674)));
                }
            }
        }

        /// <summary>
        /// Shop-customer-order group: month disables the list, while year and quarter enable it.
        /// </summary>
        private void radioButtonShopCustomerOrderMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonShopCustomerOrderMonth.Checked)
            {
                radioButtonShopCustomerOrderQuarter.Checked = false;
                radioButtonShopCustomerOrderYear.Checked = false;
                listBoxShopCustomerOrder.Enabled = false;
            }
        }

        private void radioButtonShopCustomerOrderYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonShopCustomerOrderYear.Checked)
            {
                radioButtonShopCustomerOrderMonth.Checked = false;
                radioButtonShopCustomerOrderQuarter.Checked = false;
                listBoxShopCustomerOrder.Enabled = true;
            }
        }

        private void radioButtonShopCustomerOrderQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonShopCustomerOrderQuarter.Checked)
            {
                radioButtonShopCustomerOrderMonth.Checked = false;
                radioButtonShopCustomerOrderYear.Checked = false;
                listBoxShopCustomerOrder.Enabled = true;
            }
        }

        /// <summary>
        /// When enabled, the list is rebuilt from all loaded drameTor objects.
        /// </summary>
        private void listBoxShopCustomerOrder_EnabledChanged(object sender, EventArgs e)
        {
            if (listBoxShopCustomerOrder.Enabled)
            {
                listBoxShopCustomerOrder.Items.Clear();
                drameTorList list = new drameTorList();
                list.getAllObjects();
                foreach (drameTor item in list)
                {
                    listBoxShopCustomerOrder.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566688)));
                }
            }
        }

        /// <summary>
        /// Foreign-invoice group: month disables the list, while quarter and year enable it.
        /// </summary>
        private void radioButtonForeignInvoicesMonth_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonForeignInvoicesMonth.Checked)
            {
                radioButtonForeignInvoicesYear.Checked = false;
                radioButtonForeignInvoicesQuarter.Checked = false;
                listBoxForeignInvoices.Enabled = false;
            }
        }

        private void radioButtonForeignInvoicesQuarter_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonForeignInvoicesQuarter.Checked)
            {
                radioButtonForeignInvoicesMonth.Checked = false;
                radioButtonForeignInvoicesYear.Checked = false;
                listBoxForeignInvoices.Enabled = true;
            }
        }

        private void radioButtonForeignInvoicesYear_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonForeignInvoicesYear.Checked)
            {
                radioButtonForeignInvoicesMonth.Checked = false;
                radioButtonForeignInvoicesQuarter.Checked = false;
                listBoxForeignInvoices.Enabled = true;
            }
        }

        /// <summary>
        /// When enabled, the list is rebuilt from all platforms.
        /// </summary>
        private void listBoxForeignInvoices_EnabledChanged(object sender, EventArgs e)
        {
            if (listBoxForeignInvoices.Enabled)
            {
                listBoxForeignInvoices.Items.Clear();
                cylatroPlattformList list = new cylatroPlattformList();
                list.getAllObjects();
                foreach (cylatroPlattform item in list)
                {
                    listBoxForeignInvoices.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566702)));
                }
            }
        }

        /// <summary>
        /// Article group: selecting by article number disables the two text boxes, the date picker
        /// and the article list. The category and browser options enable all four.
        /// </summary>
        private void radioButtonBasedOnArtikelnummer_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnArtikelnummer.Checked)
            {
                radioButtonBasedOnCategory.Checked = false;
                radioButtonBasedOnArtikelBrowser.Checked = false;
                // The chained assignment gives all four controls the same value.
                textBox3.Enabled = textBoxDateFrom.Enabled = dateTimePickerManu.Enabled = ((Control)propertyArtikel).Enabled = false;
            }
        }

        private void radioButtonBasedOnCategory_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnCategory.Checked)
            {
                radioButtonBasedOnArtikelnummer.Checked = false;
                radioButtonBasedOnArtikelBrowser.Checked = false;
                textBox3.Enabled = textBoxDateFrom.Enabled = dateTimePickerManu.Enabled = ((Control)propertyArtikel).Enabled = true;
            }
        }

        private void radioButtonBasedOnArtikelBrowser_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnArtikelBrowser.Checked)
            {
                radioButtonBasedOnArtikelnummer.Checked = false;
                radioButtonBasedOnCategory.Checked = false;
                textBox3.Enabled = textBoxDateFrom.Enabled = dateTimePickerManu.Enabled = ((Control)propertyArtikel).Enabled = true;
            }
        }

        /// <summary>
        /// Opens the browser in article mode and replaces the article list with the chosen
        /// articles.
        /// </summary>
        private void BtnAddArtikel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            melveFen.Forms.Browser.BrowserGen browserGen = new melveFen.Forms.Browser.BrowserGen(new melveFen.Forms.Browser.BrowserGenParams(melveFen.Forms.Browser.BrowserGen.jallaZaBrowserReturnMode.Artikel, true, true, melveFen.Forms.Browser.BrowserGen.jallaZaLagerAktiv.Alle, true, true, "", false, false, -1, true));
            if (browserGen.ShowDialog() == DialogResult.OK)
            {
                jallaZaList dOL = new prireTec.classes.solsaTec.jallaZaList();
                // Single articles from the selection are taken as they are.
                dOL.AddRange(browserGen.SelectedArtikel.Where(IsEinzelartikel));
                // Each selected father article is replaced by its child articles, loaded by its
                // article key; the father itself enters only if it also passes the single-article
                // test.
                foreach (prireTec.classes.solsaTec.jallaZa item in browserGen.SelectedArtikel.Where(IsVaterArtikel))
                {
                    dOL.AddRange(jallaZaList.FindByVaterArtikel(item.kArtikel));
                }
                foreach (jallaZa item2 in dOL)
                {
                    // Each article gets a string member set to its own name as VarChar before the
                    // list is handed over.
                    item2.addOrSetMember(eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566716), item2.cName, SqlDbType.VarChar);
                }
                // The whole list is replaced, so articles picked earlier are dropped rather than
                // kept.
                propertyArtikel.setDataObjectList(dOL, false);
                propertyArtikel.refreshData(false);
            }
        }

        /// <summary>
        /// Narrows the current article list to the entries that pass the filter. Unlike the add and
        /// clear handlers, it passes true and does not call a refresh afterwards.
        /// </summary>
        private void BtnFilterArtikel_Click(object sender, EventArgs e)
        {
            propertyArtikel.setDataObjectList(propertyArtikel.DataObjectList.Where(ArtikelMatchesFilter), true);
        }

        /// <summary>
        /// Empties the article list by setting a new, empty list and redrawing it.
        /// </summary>
        private void BtnClearArtikel_Click(object sender, EventArgs e)
        {
            propertyArtikel.setDataObjectList(new jallaZaList(), false);
            propertyArtikel.refreshData(false);
        }

        /// <summary>
        /// Customer group: selecting by customer number disables the two number fields, the name
        /// field and the customer list. The name and browser options enable them.
        /// </summary>
        private void radioButtonBasedOnCustomerId_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnCustomerId.Checked)
            {
                radioButtonBasedOnKundenName.Checked = false;
                radioButtonBasedOnKundenBrowser.Checked = false;
                textBoxCustomerIdFrom.Enabled = textBoxCustomerIdUpto.Enabled = textBoxCustomerName.Enabled = ((Control)propertyKunde).Enabled = false;
            }
        }

        private void radioButtonBasedOnKundenName_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnKundenName.Checked)
            {
                radioButtonBasedOnCustomerId.Checked = false;
                radioButtonBasedOnKundenBrowser.Checked = false;
                textBoxCustomerIdFrom.Enabled = textBoxCustomerIdUpto.Enabled = textBoxCustomerName.Enabled = ((Control)propertyKunde).Enabled = true;
            }
        }

        private void radioButtonBasedOnKundenBrowser_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonBasedOnKundenBrowser.Checked)
            {
                radioButtonBasedOnCustomerId.Checked = false;
                radioButtonBasedOnKundenName.Checked = false;
                textBoxCustomerIdFrom.Enabled = textBoxCustomerIdUpto.Enabled = textBoxCustomerName.Enabled = ((Control)propertyKunde).Enabled = true;
            }
        }

        /// <summary>
        /// Opens the browser in customer mode. On OK the customer list is replaced, not extended,
        /// with the selection.
        /// </summary>
        private void BtnAddKunde_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            melveFen.Forms.Browser.BrowserGen browserGen = new melveFen.Forms.Browser.BrowserGen(new melveFen.Forms.Browser.BrowserGenParams(melveFen.Forms.Browser.BrowserGen.jallaZaBrowserReturnMode.Kunden, true, true, melveFen.Forms.Browser.BrowserGen.jallaZaLagerAktiv.Alle, false, true, "", false, false, -1, false));
            if (browserGen.ShowDialog() == DialogResult.OK)
            {
                propertyKunde.setDataObjectList(browserGen.SelectedKunden, false);
                propertyKunde.refreshData(false);
            }
        }

        private void BtnRemoveKunde_Click(object sender, EventArgs e)
        {
            // Indices are removed from the highest down and from a copied list. For example, with
            // 1 and 3 selected, removing 1 first would move the old entry 3 to position 2, and
            // index 3 would then hit the wrong entry or nothing.
            foreach (int index in ((ListView)propertyKunde).SelectedIndices.Cast<int>().OrderByDescending(i => i).ToList())
            {
                propertyKunde.RemoveDataObject(index);
            }
        }

        /// <summary>
        /// Empties the customer list by setting a new, empty list and redrawing it.
        /// </summary>
        private void BtnClearKunde_Click(object sender, EventArgs e)
        {
            propertyKunde.setDataObjectList(new cylatroKundeList(), false);
            propertyKunde.refreshData(false);
        }

        /// <summary>
        /// Seller group: the two-month period disables the shipping-method list, while
        /// month-to-yesterday and one-month enable it.
        /// </summary>
        private void radioButtonSellerTwoMonthPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSellerTwoMonthPeriod.Checked)
            {
                radioButtonSellerOneMonthPeriod.Checked = false;
                radioButtonSellerMornthToYesterday.Checked = false;
                toolStripVersandartList.Enabled = false;
            }
        }

        private void radioButtonSellerMornthToYesterday_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSellerMornthToYesterday.Checked)
            {
                radioButtonSellerTwoMonthPeriod.Checked = false;
                radioButtonSellerOneMonthPeriod.Checked = false;
                toolStripVersandartList.Enabled = true;
            }
        }

        private void radioButtonSellerOneMonthPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSellerOneMonthPeriod.Checked)
            {
                radioButtonSellerTwoMonthPeriod.Checked = false;
                radioButtonSellerMornthToYesterday.Checked = false;
                toolStripVersandartList.Enabled = true;
            }
        }

        /// <summary>
        /// When the shipping-method list is enabled, it is emptied and filled with every shipping
        /// method.
        /// </summary>
        private void toolStripVersandartList_EnabledChanged(object sender, EventArgs e)
        {
            if (toolStripVersandartList.Enabled)
            {
                toolStripVersandartList.Items.Clear();
                cylatroVersandartList list = new cylatroVersandartList();
                list.getAllObjects();
                foreach (cylatroVersandart item in list)
                {
                    toolStripVersandartList.Items.Add(new cylatroClbItem(item, eibMRcQ0Ks0IoRspGg.e4C95TCrIaf4yGe7oL.e6ehhpDAp(6566730)));
                }
            }
        }

        /// <summary>
        /// Checking money from the seller unchecks the two other seller options and disables the
        /// weight field for seller goods.
        /// </summary>
        private void toolStripMoneyFromSeller_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripMoneyFromSeller.Checked)
            {
                toolStripSellerVP.Checked = false;
                toolStripSellerTax.Checked = false;
                tbWeightOfSellerGoods.Enabled = false;
            }
        }
    }
}

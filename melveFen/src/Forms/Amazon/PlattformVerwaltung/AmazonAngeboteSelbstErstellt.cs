/*
 * Shows the self-created Amazon offers stored in the database in a virtual list view, filtered by
 * a search box and two combo boxes, and opens the selected offer's Amazon item, or a newly chosen
 * article, in the AmazonNeueArtikelEx editor. The constructor sets up the whole list: its
 * composite primary key, the base SELECT, the headers and value mappings, the colour rule, the
 * filters and an extra context-menu entry. Each filter control's event and each successful editor
 * close re-runs the query through refreshData, wrapped in BeginUpdate and EndUpdate. How many rows
 * are selected decides whether the action button edits an existing offer or browses for an article
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using talteNor;
using melveFen.Forms.Browser;

namespace melveFen.Forms.Amazon.PlattformVerwaltung {
    public partial class AmazonAngeboteSelbstErstellt : talteNor.cylatroForm.cylatroForm {
        /// <summary>
        /// InitializeComponent has to run first, because every statement below uses the controls it
        /// creates.
        /// </summary>
        public AmazonAngeboteSelbstErstellt() {
            InitializeComponent();

            // init fills the combo items, so it has to run before the loops further down walk
            // wbMarketplace.Items and cbPlattform.Items to attach their SQL.
            wbMarketplace.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.Marktplatz);
            cbPlattform.init(cylatroComboBoxAmazon.cylatroComboBoxSelect.Merchant);

            // Pairs with the EndUpdate below, so the list is set up in one batch.
            lvAngeboteSelbst.BeginUpdate();
            // Replaces the designer's ListViewID of 1; setListViewHeader and the colour rule both
            // read this ID, so it has to be set before either of them.
            lvAngeboteSelbst.ListViewID = 28;
            lvAngeboteSelbst.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.Available;
            // These three columns form the row key; getPK in the context menu and getDictPK in
            // Button_Click both read them, so a change here also changes the WHERE clauses built
            // from them.
            lvAngeboteSelbst.addSQLPK("kPf_amazon_angebot_selbsterstellt");
            lvAngeboteSelbst.addSQLPK("kWarenlager");
            lvAngeboteSelbst.addSQLPK("kPf_amazon_account");
            // The column aliases (Merchant Shop, Konto, Benutzer, Syncronisierung, Status,
            // Preisstellung) are the same strings passed as the third argument of the headers
            // below. The base condition drops rows with an empty cSellerSKU.
            lvAngeboteSelbst.setSQLFrame("SELECT null as Bild, kPf_amazon_angebot_selbsterstellt,ws.cName as Warenlager,pfa.cMerchant_ID as Merchant,pfa.kPf_amazon_marktplatz as kMarktplatz,pft.cMarketplaceName as 'Merchant Shop',pfa.cKennung as 'Konto',pfa.cUsername as 'Benutzer',kmarktplatz_spezifisch as 'Plattform spezifisch',eSyncType as 'Syncronisierung',bFehler as 'Status',cVerwendetePreisstellung as 'Preisstellung' \\n "+
                                     "FROM `PREFIX_Pf_amazon_angebot_selbsterstellt` as pfas \\n " +
                                     "left join tWarenlager as ws on ws.kWarenlager = pfas.kWarenlager \\n " +
                                     "left join Pf_amazon_account as pfa on pfa.kPf_amazon_account = pfas.kPf_amazon_account \\n " +
                                     "left join Pf_amazon_marktplatz as pft on pft.kPf_amazon_marktplatz = pfa.kPf_amazon_marktplatz \\n " +
                                     "WHERE cSellerSKU != '' \\n");

            #region Add Header to List
            List<cylatroListViewHeader> headers = new List<cylatroListViewHeader>();
            // The first two constructor arguments go up by one for each header in the order they
            // are added.
            cylatroListViewHeader header = new cylatroListViewHeader(1, 0, "Bild", "Bild", 100);
                header.Removable = false;
                header.Sortable = true;
            headers.Add(header);

            // Shows the warehouse name instead of the key: "0" reads as "Alle", and each
            // tWarenlager row adds a key-to-name pair. If the table is empty, only "Alle" is
            // mapped.
            header = new cylatroListViewHeader(2, 1, "kWarenlager", "Warenlager", 100);
                header.ValueMappings = new cylatroListViewHeaderValueMapping();
                header.ValueMappings.pushValue("0", "Alle");

                // The empty pelriTix array passes no parameters. The query runs once per form
                // instance, so warehouses added later are not mapped until the form is created
                // again.
                DataTable tWarenlager = prireTec.DB.getDataRows("SELECT kWarenlager,cName FROM tWarenlager", new prireTec.pelriTix[0]);

                foreach (DataRow row in tWarenlager.Rows) {
                    header.ValueMappings.pushValue(row["kWarenlager"].ToString(), row["cName"].ToString());
                }
                header.Removable = false;
                header.Sortable = true;
            headers.Add(header);

            header = new cylatroListViewHeader(3, 2, "Preisstellung", "Preisstellung", 100);
                header.ValueMappings = new cylatroListViewHeaderValueMapping();
                // Each config row whose cKey is 'valuemappings_preisstellung' is mapped to itself,
                // so the cell shows the stored value unchanged.
                DataTable tPreisstellung = prireTec.DB.getDataRows("SELECT PfaMarktplatzKonfig.cValueMappings FROM Pf_amazon_marktplatz_config as PfaMarktplatzKonfig WHERE PfaMarktplatzKonfig.cKey = 'valuemappings_preisstellung'", new prireTec.pelriTix[0]);

                foreach (DataRow row in tPreisstellung.Rows) {
                    header.ValueMappings.pushValue(row["cValueMappings"].ToString(), row["cValueMappings"].ToString());
                }
                header.Removable = false;
                header.Sortable = true;
            headers.Add(header);

            // Merchant is hidden by default (StdVisible false). The first five headers have
            // Removable false and the rest have it true.
            header = new cylatroListViewHeader(4, 3, "Merchant", "Merchant", 100);
                header.Removable = false;
                header.Sortable = true;
                header.StdVisible = false;
            headers.Add(header);

            header = new cylatroListViewHeader(5, 4, "Konto", "Konto", 100);
                header.Removable = false;
                header.Sortable = true;
            headers.Add(header);

            header = new cylatroListViewHeader(6, 5, "Merchant Shop", "Marktplatz", 100);
                header.Removable = true;
                header.Sortable = true;
            headers.Add(header);

            header = new cylatroListViewHeader(7, 6, "Benutzer", "Live-User", 100);
                header.Removable = true;
                header.Sortable = true;
            headers.Add(header);

            header = new cylatroListViewHeader(8, 7, "Plattform spezifisch", "Plattform spezifisch", 100);
                header.Removable = true;
                header.Sortable = true;
            headers.Add(header);

            header = new cylatroListViewHeader(9, 8, "Syncronisierung", "Sync", 100);
                header.Removable = true;
                header.Sortable = true;
            headers.Add(header);

            header = new cylatroListViewHeader(10, 9, "Status", "Status", 100);
                // Turns the bFehler codes 0 to 4 into text. The context-menu action below writes
                // 1, which shows as "Nicht Aktiv".
                header.ValueMappings = new cylatroListViewHeaderValueMapping();
                header.ValueMappings.pushValue("0", "OK");
                header.ValueMappings.pushValue("1", "Nicht Aktiv");
                header.ValueMappings.pushValue("2", "Änderungen an amazon übertragen");
                header.ValueMappings.pushValue("3", "Fehler im Angebot");
                header.ValueMappings.pushValue("4", "Artikelstamm Fehler (Negativer Einkaufspreis etc.)");
                header.Removable = true;
                header.Sortable = true;
            headers.Add(header);

            lvAngeboteSelbst.setListViewHeader(headers, lvAngeboteSelbst.ListViewID);
            #endregion


            #region Add ColorChanger to List
            List<talteNor.cylatroListViewColor> lvc = new List<talteNor.cylatroListViewColor>();
            // The second argument, 9, and the name "Status" match the Status header created with
            // (10, 9, "Status").
            cylatroListViewColor CColor = new cylatroListViewColor(1, 9, lvAngeboteSelbst.ListViewID, "Status", "Farben f&uuml;r sp&auml;tere &Uuml;berarbeitung");
                CColor.addColor(new cylatroListViewSubColorObject(1, System.Drawing.Color.LightSkyBlue, "Angelegt. - Wird &Uuml;bertragen", "Angelegt. - Wird &Uuml;bertragen"));
                CColor.addColor(new cylatroListViewSubColorObject(2, System.Drawing.Color.LightYellow, "Fehler im Angebot", "Fehler im Angebot"));
                CColor.addColor(new cylatroListViewSubColorObject(3, System.Drawing.Color.LightSeaGreen, "Artikelfehler: Negativer EKNetto", "Artikelfehler: Negativer EKNetto"));
                CColor.addColor(new cylatroListViewSubColorObject(4, System.Drawing.Color.LightGray, "Amazon-Konto nicht aktiv", "Amazon-Konto nicht aktiv"));
                CColor.addColor(new cylatroListViewSubColorObject(5, System.Drawing.Color.LightCoral, "Unbekannt", "Unbekannt"));
            lvc.Add(CColor);
            lvAngeboteSelbst.setListViewColors(lvc);
            #endregion

            #region Filter
            // Each pattern puts the text from tbSucheArtikelnummer in place of {txt} between %
            // wildcards, so a match anywhere in the column counts. ESCAPE '!' makes ! the LIKE
            // escape character.
            cylatroFilter ffindname = new cylatroFilter("JuelWhere", "Suche", tbSucheArtikelnummer);
                ffindname.addWhereSQL("cSellerSKU LIKE '%{txt}%' ESCAPE '!'");
                ffindname.addWhereSQL("pfa.cKennung LIKE '%{txt}%' ESCAPE '!'");
                ffindname.addWhereSQL("pfa.cUsername LIKE '%{txt}%' ESCAPE '!'");
                ffindname.addWhereSQL("pfa.kPf_amazon_marktplatz LIKE '%{txt}%' ESCAPE '!'");
                ffindname.addWhereSQL("pfa.cMerchant_ID LIKE '%{txt}%' ESCAPE '!'");
                ffindname.addWhereSQL("ws.kWarenlager LIKE '%{txt}%' ESCAPE '!'");
            lvAngeboteSelbst.addFilter(ffindname);



            // Every item other than "Alle" limits the rows to the account given by that item's
            // KUser.
            foreach (talteNor.cylatroComboBoxItemAmazon items in wbMarketplace.Items) {
                if (items.Text == "Alle") {
                    items.AddSQLWhere("'Haha'");
                } else {
                    items.AddSQLWhere("WHERE `Pf_amazon_angebot_selbsterstellt`.kPf_amazon_account = " + items.KUser);
                }
            }
            lvAngeboteSelbst.addFilter(new talteNor.cylatroFilter(wbMarketplace));

            // Same as above for the Plattform combo, except that the account value comes from the
            // item's Plattform property.
            foreach (talteNor.cylatroComboBoxItemAmazon items in cbPlattform.Items) {
                if (items.Text == "Alle") {
                    items.AddSQLWhere("'Haha'");
                } else {
                    items.AddSQLWhere("WHERE `Pf_amazon_angebot_selbsterstellt`.kPf_amazon_account = " + items.Plattform);
                }
            }
            lvAngeboteSelbst.addFilter(new talteNor.cylatroFilter(cbPlattform));
            #endregion

            // Runs only after all headers and filters are registered, so the enabled columns are
            // built from the full set.
            lvAngeboteSelbst.generateEnabledHeaders();
            lvAngeboteSelbst.showHeaders();

            lvAngeboteSelbst.EndUpdate();


            // Only the ID is set for the position list; it gets no SQL frame or headers here.
            lvPosition.ListViewID = 29;

            #region Menuestrip

            // The handler is attached to ItemClicked of the whole strip, so it reacts only to the
            // item named "contextmenuJeweils" and ignores the others.
            ContextMenuStrip contextmenu = lvAngeboteSelbst.GetContextMenuStrip();

            // Modify
            ToolStripMenuItem contextmenuBlacklist = new ToolStripMenuItem();
            contextmenuBlacklist.Text = @"Aktive Angebote auf Inaktiv setzen";
            contextmenuBlacklist.Name = "contextmenuJeweils";
            contextmenu.Items.Add(contextmenuBlacklist);
            contextmenu.ItemClicked += (s, e) => {
                if (e.ClickedItem.Name == "contextmenuJeweils") {
                    if (privaNix.cylatroMessageBox.Show("Alle aktiven Artikel auf Inaktiv setzen?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK) {

                        // Returns before BeginUpdate when nothing is selected, so no update is
                        // left open. Otherwise only the first selected row is used.
                        if (lvAngeboteSelbst.SelectedIndices.Count == 0) return;
                        lvAngeboteSelbst.BeginUpdate();
                        int SelectedN = lvAngeboteSelbst.SelectedIndices[0];
                        cylatroDataRow row = lvAngeboteSelbst.getDataRow(SelectedN);

                        string SQLBlock = "UPDATE Pf_amazon_angebot_selbsterstellt SET bFehler = 1 WHERE kPf_amazon_angebot_selbsterstellt = " + row.getPK("kPf_amazon_angebot_selbsterstellt") + " AND kWarenlager = " + row.getPK("kWarenlager") + " AND kPf_amazon_account = " + row.getPK("kPf_amazon_account") + ";";

                        // Returns the row's bFehler only when it is non-zero; an empty result
                        // means the value is 0 or no row matched.
                        string nbFehler = prireTec.DB.getScalar("SELECT bFehler FROM Pf_amazon_angebot_selbsterstellt WHERE kPf_amazon_angebot_selbsterstellt = " + row.getPK("kPf_amazon_angebot_selbsterstellt") + " AND kWarenlager = " + row.getPK("kWarenlager") + " AND bFehler != " + 0 + ";", new prireTec.pelriTix[0]);


                        if (!string.IsNullOrEmpty(nbFehler)) SQLBlock += " UPDATE Pf_amazon_angebot_selbsterstellt SET bFehler = " + nbFehler + " WHERE bFehler = 0;";

                        if (!string.IsNullOrEmpty(nbFehler)) SQLBlock += " UPDATE Pf_amazon_angebot_selbsterstellt SET bFehler = " + nbFehler + " WHERE bFehler = 0;";

                        SQLBlock += " UPDATE Pf_amazon_angebot_selbsterstellt SET bFehler = 1 WHERE kPf_amazon_angebot_selbsterstellt = " + row.getPK("kPf_amazon_angebot_selbsterstellt") + " AND kWarenlager = " + row.getPK("kWarenlager") + " AND bFehler = " + 0 + ";";

                        // All statements go to the database as one command; refreshData then
                        // re-queries so the Status column shows the new codes.
                        prireTec.DB.executeCommandSQL(SQLBlock);

                        lvAngeboteSelbst.refreshData();
                        lvAngeboteSelbst.EndUpdate();
                    }
                }
            };
            // Tidies the strip after every close, see contextmenu_Closed.
            contextmenu.Closed += contextmenu_Closed;

            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so this picks
            // the first item without starting another refresh.
            wbMarketplace.SelectedIndex = 0;
            cbPlattform.SelectedIndex = 0;
            #endregion
        }

        /// <summary>
        /// Lets other code re-run the list query without reaching into the list view.
        /// </summary>
        public void refreshListViewData() {
            lvAngeboteSelbst.refreshData();
        }

        /// <summary>
        /// Removes the last item if its text contains "Kopieren", so that entry does not stay in
        /// the menu after it closes.
        /// </summary>
        private void contextmenu_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            ContextMenuStrip contextmenu = (ContextMenuStrip)sender;
            if (contextmenu.Items[contextmenu.Items.Count - 1].Text.Contains("Kopieren")) {
                contextmenu.Items.RemoveAt(contextmenu.Items.Count - 1);
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, so this re-runs the query with the
        /// new filter item.
        /// </summary>
        private void wbMarketplace_SelectionChangeCommitted(object sender, EventArgs e) {
            lvAngeboteSelbst.BeginUpdate();
            lvAngeboteSelbst.refreshData();
            lvAngeboteSelbst.EndUpdate();
        }

        private void cbPlattform_SelectionChangeCommitted(object sender, EventArgs e) {
            lvAngeboteSelbst.BeginUpdate();
            lvAngeboteSelbst.refreshData();
            lvAngeboteSelbst.EndUpdate();
        }

        /// <summary>
        /// Fires on every keystroke, and also when bFilterRefresh resets the text, so each change
        /// re-runs the query.
        /// </summary>
        private void tbSucheArtikelnummer_TextChanged(object sender, EventArgs e) {
            lvAngeboteSelbst.BeginUpdate();
            lvAngeboteSelbst.refreshData();
            lvAngeboteSelbst.EndUpdate();
        }

        #region Button Events

        /// <summary>
        /// The two SelectedIndex changes raise no SelectionChangeCommitted. Restoring initialValue
        /// raises TextChanged if the text differs, which refreshes once inside this outer
        /// BeginUpdate before the explicit refresh below.
        /// </summary>
        private void bFilterRefresh_Click(object sender, EventArgs e) {
            lvAngeboteSelbst.BeginUpdate();
            cbPlattform.SelectedIndex = 0;
            wbMarketplace.SelectedIndex = 0;
            tbSucheArtikelnummer.Text = tbSucheArtikelnummer.initialValue;
            lvAngeboteSelbst.refreshData();
            lvAngeboteSelbst.EndUpdate();
        }

        /// <summary>
        /// Opens a web page through Process.Start. The designer creates this button disabled.
        /// </summary>
        private void bFilterSave_Click(object sender, EventArgs e)
        {
            Process.Start("https://sellercentral.amazon.de/listing/mydeals");
        }
        #endregion

        /// <summary>
        /// A double-click on the offer list does the same as the action button; Button_Click does
        /// not use its arguments, so null is passed.
        /// </summary>
        private void AmazonAngeboteSelbstErstellt_MouseDoubleClick(object sender, MouseEventArgs e) {
            Button_Click(null, null);
        }

        /// <summary>
        /// With exactly one row selected, the offer is edited; with zero or several selected, an
        /// article is picked in BrowserGen first. For example, two selected rows lead to the
        /// browser.
        /// </summary>
        private void Button_Click(object sender, EventArgs e) {
            if (lvAngeboteSelbst.SelectedIndices.Count == 1) {
                prireTec.classes.solsaTec.cylatroPf_amazon_item AmazonItem = new prireTec.classes.solsaTec.cylatroPf_amazon_item();

                List<cylatroDataRow> cylatroRows = lvAngeboteSelbst.getSelectedRows();
                Dictionary<string, string> pks = cylatroRows[0].getDictPK();

                string whereSQL = "";
                // Joins the key pairs with AND and quotes each value, so keys a=5 and b=1 give "a
                // = '5' AND b = '1'".
                foreach (var pk in pks) {
                    if (!string.IsNullOrWhiteSpace(whereSQL)) whereSQL += " AND ";
                    whereSQL += pk.Key + " = '" + pk.Value + "'";
                }

                prireTec.classes.solsaTec.cylatroPf_amazon_angebot_selbsterstellt Pf_amazon_angebot_selbsterstellt = new prireTec.classes.solsaTec.cylatroPf_amazon_angebot_selbsterstellt();
                // Loads the offer by its composite key; its kItem then selects the Amazon item,
                // and the editor gets that item rather than the offer.
                Pf_amazon_angebot_selbsterstellt.fillFromDB($@"WHERE {whereSQL}", true);

                //Artikel haher holen!

                AmazonItem.fillFromDB($@"WHERE kItem = {Pf_amazon_angebot_selbsterstellt.kItem}", true);



                using (var frm = new AmazonNeueArtikelEx(AmazonItem)) {
                    frm.ShowDialog();

                    // The list is re-queried only when the editor closes with OK.
                    if (frm.DialogResult == DialogResult.OK) {
                        lvAngeboteSelbst.BeginUpdate();
                        lvAngeboteSelbst.refreshData();
                        lvAngeboteSelbst.EndUpdate();
                    }
                }
            } else {
                prireTec.classes.solsaTec.jallaZa Artikel = null;

                // On OK the first selected article is taken; on cancel Artikel stays null and no
                // editor opens.
                using (BrowserGen frm = new BrowserGen(BrowserGen.jallaZaBrowserReturnMode.Artikel, false, false, BrowserGen.jallaZaLagerAktiv.Alle, false, false, "", false)) {
                    if (frm.ShowDialog() == DialogResult.OK) {
                        Artikel = frm.SelectedArtikel[0];
                    }
                }


                if (Artikel != null) {
                    // Same editor and refresh rule as above, started from the chosen article
                    // instead of a stored item.
                    using (var frm = new AmazonNeueArtikelEx(Artikel)) {
                        frm.ShowDialog();

                        if (frm.DialogResult == DialogResult.OK) {
                            lvAngeboteSelbst.BeginUpdate();
                            lvAngeboteSelbst.refreshData();
                            lvAngeboteSelbst.EndUpdate();
                        }
                    }
                }
            }
        }
    }
}

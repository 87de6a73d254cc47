/*
 * Shows pick lists in the upper list view, filtered by name, article, order, customer and
 * warehouse, and the positions of one selected pick list in the lower list view. The constructor
 * sets up both list views (SQL columns and joins, headers with value mappings, filters and a row
 * colour) and fills _dctWarenlager, which the WarenlagerFilter setter later reads. Selecting pick
 * lists drives everything else: it enables or disables buttons and menu items, reloads the
 * positions and hands the selected keys to the output control. Open, delete and status actions go
 * through cylatroPicklistenVerwaltungTools and then reload the positions. The IRefreshAble members
 * act only on the pick list view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroForm;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Classes.Ausgabe.Elemente;
using melveFen.Classes.Versand.WMSPacktisch;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Versand.Picklisten
{
    public partial class PicklistenVerwaltung : cylatroForm, IRefreshAble
    {
        /// <summary>
        /// Maps a warehouse key to its combo box item; key 0 is the "Alle Lager" entry. The
        /// WarenlagerFilter setter indexes this dictionary directly, so setting a key that was not
        /// added here throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<int, cylatroFilterComboBoxItem> _dctWarenlager;

        public PicklistenVerwaltung()
        {
            // Must exist before the warehouse loop below fills it and before WarenlagerFilter = 0
            // at the end of the constructor reads it.
            _dctWarenlager = new Dictionary<int, cylatroFilterComboBoxItem>();
            InitializeComponent();

            // These three controls start disabled; jltvPicklisten_SelectedIndexChanged enables
            // them once pick lists are selected.
            lanvaFentripButton1.Enabled = btnOpenPicklist.Enabled = btnDeletePicklist.Enabled = false;

            // lblCount receives the list view's count summary text, built from the pattern set on
            // the next line.
            jltvPicklisten.SummaryControl = lblCount;
            jltvPicklisten.DataCountSummary = "%0 Einträge";

            // The button that starts the packing station flow (btnPrintPicklisten_Click) is shown
            // only when the WMS application licence is present.
            btnFertigmelderYMH.Visible = melveFen.Classes.License.Handler.HasLicense(melveFen.Classes.License.Config.Applications.APP_WMS);

            // PickListen
            jltvPicklisten.ListViewID = 244;
            // Rows become cylatroPickliste objects. The handlers read their fields with
            // getInt("kPicklisteBearbeiter"), getInt("nStatus") and
            // getInt("nOffenePositionenitems"), so those SQL aliases must stay as they are.
            jltvPicklisten.cylatroObjectType = typeof (cylatroPickliste);
            // Per pick list, the subqueries count positions, sum fAnzahl, sum the open quantity
            // fAnzahl-fPickmenge, and compute nOffenePositionenitems. In that last one, a position
            // with kArtikel 0 adds -1, an unpicked position adds 1 and a picked one adds 0.
            // Example: one position without an article, one unpicked and one picked gives -1+1+0 =
            // 0.
            jltvPicklisten.SQLFrame = "tpicklistebearbeiter.cFreigabe, tpicklistebearbeiter.cDienst, DATE_FORMAT(tpicklistebearbeiter.dAngelegt, '%d.%m.%Y') as dAngelegt, tpicklistebearbeiter.cName as cPicklisteName, tfirma.cName as cFirmaName, (SELECT count(*) from tpicklisteposition where tpicklisteposition.kPicklisteBearbeiter=tpicklistebearbeiter.kPicklisteBearbeiter) as nAnzahlPickPos, (SELECT sum(fAnzahl) from tpicklisteposition where tpicklisteposition.kPicklisteBearbeiter=tpicklistebearbeiter.kPicklisteBearbeiter) as fAnzahlPickliste, (SELECT sum(fAnzahl-fPickmenge) from tpicklisteposition where tpicklisteposition.kPicklisteBearbeiter=tpicklistebearbeiter.kPicklisteBearbeiter) as fAnzahlOffeneSumme, (SELECT sum(if(tpicklisteposition.kArtikel=0, -1, if(fPickmenge=0,1,0))) from tpicklisteposition where tpicklisteposition.kPicklisteBearbeiter=tpicklistebearbeiter.kPicklisteBearbeiter) as nOffenePositionenitems ,tpicklistebearbeiter.nStatus, tpicklistebearbeiter.cName, tpicklistebearbeiter.kPicklisteBearbeiter";

            // LEFT JOIN keeps pick lists that have no matching tfirma row; their cFirmaName is
            // then NULL.
            jltvPicklisten.SQLOverFill.Add("FROM tpicklistebearbeiter LEFT JOIN tfirma ON tfirma.kFirma = tpicklistebearbeiter.kFirma");

            List<cylatroListViewExHeader> listViewHeader = new List<cylatroListViewExHeader>();
            listViewHeader.Add(new cylatroListViewExHeader(1, 0, "PicklistenName", "tpicklistebearbeiter.cName"));
            // Shows tpicklistebearbeiter.kWarenLager as a warehouse name through the value
            // mappings pushed in the loop below.
            cylatroListViewExHeader listViewSubHeaderWarenlager = new cylatroListViewExHeader(2, 1, "kWarenLager", "tpicklistebearbeiter.kWarenLager");
            cylatroWarenlagerList warenlagerList = new cylatroWarenlagerList();
            warenlagerList.getAlleLager();
            // Key 0 goes in first, so the final WarenlagerFilter = 0 always finds an item, even
            // when there are no warehouses.
            _dctWarenlager.Add(0, cylatroFilterComboBoxItem.createFilterItem("Alle Lager", 0, "Alle Lager anzeigen", cbWarenlager));
            foreach (cylatroWarenlager warenlager in warenlagerList)
            {
                // The same loop fills the column's key-to-name mapping and the filter combo items,
                // so both show the same set of warehouses.
                listViewSubHeaderWarenlager.ValueMappings.pushValue(warenlager.kWarenLager, warenlager.cName);
                _dctWarenlager.Add(warenlager.kWarenLager, cylatroFilterComboBoxItem.createFilterItem(warenlager.cName, warenlager.kWarenLager, "Nur Picklisten des '{0}' anzeigen", cbWarenlager));
            }
            listViewHeader.Add(listViewSubHeaderWarenlager);
            
            cylatroListViewExHeader StatusSubHeader = new cylatroListViewExHeader(3, 2, "Status", "tpicklistebearbeiter.nStatus");
            // The status column shows the names from cylatroPicklistestatus.dctStatus, keyed by
            // the enum's integer value.
            foreach (KeyValuePair<cylatroPicklistestatus.Status, string> status in cylatroPicklistestatus.dctStatus)
                StatusSubHeader.ValueMappings.pushValue((int) status.Key, status.Value);
            listViewHeader.Add(StatusSubHeader);
            
            cylatroListViewExHeader FreigabeSubHeader = new cylatroListViewExHeader(4, 3, "Freigabe", "tpicklistebearbeiter.cFreigabe");
            // cFreigabe is mapped from 0 to "freigegeben" and from 1 to "nicht freigegeben"; any
            // other value has no mapping here.
            FreigabeSubHeader.ValueMappings.pushValue(0, "freigegeben");
            FreigabeSubHeader.ValueMappings.pushValue(1, "nicht freigegeben");
            listViewHeader.Add(FreigabeSubHeader);

            jltvPicklisten.setListViewHeader(listViewHeader);

            cylatroListViewExFilter picklistenFilter = new cylatroListViewExFilter("Pickliste", txtPicklisteFilter);
            // The text typed into txtPicklisteFilter takes the place of :SQL in a LIKE comparison
            // against the pick list name.
            picklistenFilter.Operation = cylatroListViewExFilterOperation.LIKE;
            picklistenFilter.addWhereSQL("tpicklistebearbeiter.cName LIKE :SQL");
            jltvPicklisten.addFilter(picklistenFilter);

            cylatroListViewExFilter artikelFilter = new cylatroListViewExFilter("Artikel", txtArtikelFilter);
            artikelFilter.Operation = cylatroListViewExFilterOperation.LIKE;
            // Matches a pick list when a position's article matches the entered text in any of the
            // listed identifier, code or name columns of tartikel.
            artikelFilter.addWhereSQL("tpicklisteposition.kArtikel IN (SELECT tartikel.kArtikel FROM tartikel WHERE tartikel.cArtNr LIKE :SQL OR tartikel.cBarcode LIKE :SQL OR tartikel.cHAN LIKE :SQL OR tartikel.cISBN LIKE :SQL OR tartikel.cUPC LIKE :SQL OR tartikel.cTopArtikel LIKE :SQL OR tartikel.cSUCHBEGRIFF LIKE :SQL OR tartikel.cCode LIKE :SQL OR tartikel.cName LIKE :SQL)");
            jltvPicklisten.addFilter(artikelFilter);

            cylatroListViewExFilter auftragFilter = new cylatroListViewExFilter("Auftrag", txtAuftrag);
            auftragFilter.Operation = cylatroListViewExFilterOperation.LIKE;
            // The first order clause matches the pick order's number with LIKE, or its kAuftrag or
            // kBestellung with equality against the same text.
            auftragFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tpicklisteauftrag "+
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteauftrag.kPicklisteauftrag AND " +
                                                                        "(tpicklisteauftrag.cAuftragNr LIKE :SQL " +
                                                                        "OR tpicklisteauftrag.kAuftrag=:SQL "+
                                                                        "OR tpicklisteauftrag.kBestellung=:SQL))");
            // The second order clause follows the pick order through the delivery note
            // (tlieferschein) to tauftrag and matches tauftrag.cAuftragsNr.
            auftragFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tpicklisteauftrag, tlieferschein, tauftrag "+
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteauftrag.kPicklisteauftrag AND tpicklisteauftrag.kAuftrag=tlieferschein.kBestellung AND tlieferschein.kAuftrag=tauftrag.kAuftrag AND "+
                                                                        "(tauftrag.cAuftragsNr LIKE :SQL)"+
                                                                    ")");
            jltvPicklisten.addFilter(auftragFilter);

            cylatroListViewExFilter kundenFilter = new cylatroListViewExFilter("Kunde", txtKunde);
            kundenFilter.Operation = cylatroListViewExFilterOperation.LIKE;
            // Customer name, company or phone, found through the pick order, the delivery note and
            // tauftrag.
            kundenFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tpicklisteauftrag, tlieferschein, tauftrag "+
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteauftrag.kPicklisteauftrag AND tpicklisteauftrag.kAuftrag=tlieferschein.kBestellung AND tlieferschein.kAuftrag=tauftrag.kAuftrag AND "+
                                                                        "(tauftrag.cVorname LIKE :SQL OR tauftrag.cNachname LIKE :SQL OR tauftrag.cFirma LIKE :SQL OR tauftrag.cTel LIKE :SQL)"+
                                                                    ")");
            // The same customer fields, found through tbestellung by matching the pick order
            // number against cBestellNr.
            kundenFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tpicklisteauftrag, tbestellung "+
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteauftrag.kPicklisteauftrag AND tpicklisteauftrag.cAuftragNr=tbestellung.cBestellNr AND "+
                                                                        "(tbestellung.cVorname LIKE :SQL OR tbestellung.cNachname LIKE :SQL OR tbestellung.cFirma LIKE :SQL OR tbestellung.cTel LIKE :SQL)"+
                                                                    ")");
            // Covers positions with kPicklisteauftrag = 0, which reach tauftrag through their own
            // kLieferschein rather than through a pick order.
            kundenFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tlieferschein, tauftrag " +
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteposition.kPicklisteauftrag AND tpicklisteposition.kPicklisteauftrag=0 AND tpicklisteposition.kLieferschein=tlieferschein.kLieferschein AND tlieferschein.kAuftrag=tauftrag.kAuftrag AND " +
                                                                        "(tauftrag.cVorname LIKE :SQL OR tauftrag.cNachname LIKE :SQL OR tauftrag.cFirma LIKE :SQL OR tauftrag.cTel LIKE :SQL)"+
                                                                    ")");
            // Billing address match through tbestellung; it pairs with the clause at 595.
            kundenFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tpicklisteauftrag, tbestellung "+
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteauftrag.kPicklisteauftrag AND tpicklisteauftrag.cAuftragNr=tbestellung.cBestellNr AND "+
                                                                        "(tbestellung.cRechnungsadresse LIKE :SQL)"+
                                                                    ")");
            // Billing address match for positions with no pick order, reached through the delivery
            // note; it pairs with the clause at 600.
            kundenFilter.addWhereSQL("tpicklistebearbeiter.kPicklisteBearbeiter IN (SELECT tpicklisteposition.kPicklisteBearbeiter " +
                                                                        "FROM tpicklisteposition, tlieferschein, tauftrag " +
                                                                        "WHERE tpicklisteposition.kPicklisteauftrag=tpicklisteposition.kPicklisteauftrag AND tpicklisteposition.kPicklisteauftrag=0 AND tpicklisteposition.kLieferschein=tlieferschein.kLieferschein AND tlieferschein.kAuftrag=tauftrag.kAuftrag AND " +
                                                                        "(tauftrag.cRechnungsadresse LIKE :SQL)"+
                                                                    ")");
            jltvPicklisten.addFilter(kundenFilter);

            // The warehouse filter passes no SQL here; it is bound only to cbWarenlager, whose
            // items carry the warehouse key.
            jltvPicklisten.addFilter(new cylatroListViewExFilter("Warenlager", cbWarenlager));

            List<cylatroListViewExColor> colors = new List<cylatroListViewExColor>();
            // Rows whose nStatus lies outside the range Pickliste_Angelegt to
            // Pickliste_Abgeschlossen (lower or higher) are coloured Moccasin.
            cylatroListViewExColor color = new cylatroListViewExColor(1, 0, jltvPicklisten.ListViewID, "Abgeschlossene Picklisten", "(nStatus > " + (int) cylatroPicklistestatus.Status.Pickliste_Abgeschlossen + " OR nStatus < " + (int) cylatroPicklistestatus.Status.Pickliste_Angelegt + ")", "");
            color.lSubColors.Add(new cylatroListViewExSubColorObject(1, System.Drawing.Color.Moccasin, "Abgeschlossene Picklisten", ""));
            colors.Add(color);
            jltvPicklisten.setListViewColors(colors);


            // Picklistenpositionen
            jltvPicklistenPositionen.ListViewID = 245;
            // Position rows become cylatroPicklistepos objects. The PickID filter added in
            // loadPicklistenPositionen limits them to one pick list.
            jltvPicklistenPositionen.cylatroObjectType = typeof (cylatroPicklistepos);
            // Article numbers of positions with kArtikel 0 are wrapped as '--- number ---'. The
            // article name uses the language from the customer's newest contact history entry when
            // kKunde > 0, and language 1 otherwise.
            jltvPicklistenPositionen.SQLFrame = "tartikel.fNettoPreis AS fStaffelVKNetto, tpicklisteposition.cPickStatus, IF(tpicklisteposition.kArtikel=0, CONCAT('--- ', tartikel.cArtNr, ' ---'), tartikel.cArtNr) as cArtNr, tpicklisteposition.kArtikel, tbestellung.kKunde, (SELECT tartikelsprache.cName FROM tartikelsprache WHERE tartikelsprache.kArtikel = tpicklisteposition.kArtikel AND tartikelsprache.kSprache = IF(tbestellung.kKunde > 0, (SELECT tkundenkontakthistorie.kSprache FROM tkundenkontakthistorie WHERE tkundenkontakthistorie.kKunde = tbestellung.kKunde ORDER BY tkundenkontakthistorie.dErstellt DESC LIMIT 1), 1)) as cName";
            // Every table is LEFT JOINed, so positions still appear when the article, storage
            // place, pick order or order is missing; the related columns are then NULL.
            jltvPicklistenPositionen.SQLOverFill.Add("FROM `tpicklisteposition` " +
                                                     "LEFT JOIN `tartikel` " +
                                                     "ON `tpicklisteposition`.`kArtikel`=`tartikel`.`kArtikel`");
            jltvPicklistenPositionen.SQLOverFill.Add("LEFT JOIN `twarenlagerplatz` " +
                                                     "ON `twarenlagerplatz`.`kWarenlagerplatz`=`tartikel`.`kWarenlagerplatz`");
            jltvPicklistenPositionen.SQLOverFill.Add("LEFT JOIN `tpicklisteorder` ON `tpicklisteposition`.`kPicklisteAuftrag` = `tpicklisteorder`.`kPicklisteOrder`");
            jltvPicklistenPositionen.SQLOverFill.Add("LEFT JOIN `tbestellung` ON `tpicklisteorder`.`kBestellung` = `tbestellung`.`kBestellung`");
            listViewHeader = new List<cylatroListViewExHeader>();
            listViewHeader.Add(new cylatroListViewExHeader(1, 0, "ArtikelNr", "tartikel.cArtNr"));
            // Repeats the cName subquery from the SQLFrame as the column expression, so a change
            // to one must be made to both.
            listViewHeader.Add(new cylatroListViewExHeader(2, 1, "ArtikelName", "(SELECT tartikelsprache.cName FROM tartikelsprache WHERE tartikelsprache.kArtikel = tpicklisteposition.kArtikel AND tartikelsprache.kSprache = IF(tbestellung.kKunde > 0, (SELECT tkundenkontakthistorie.kSprache FROM tkundenkontakthistorie WHERE tkundenkontakthistorie.kKunde = tbestellung.kKunde ORDER BY tkundenkontakthistorie.dErstellt DESC LIMIT 1), 1))"));
            listViewHeader.Add(new cylatroListViewExHeader(3, 2, "MindestVK", "tartikel.fVKMindest"));
            listViewHeader.Add(new cylatroListViewExHeader(4, 3, "VK", "tartikel.fNetto"));            
            listViewHeader.Add(new cylatroListViewExHeader(5, 4, "Merkmal", "tartikel.cMerkmal"));
            listViewHeader.Add(new cylatroListViewExHeader(6, 5, "Barcode", "tartikel.cBarcode"));
            listViewHeader.Add(new cylatroListViewExHeader(7, 6, "Lagerplatz", "twarenlagerplatz.cName"));
            // cPickStatus is mapped from 0 to "Angelegt" and from 1 to "Fertiggemeldet", and the
            // column is hidden by default.
            cylatroListViewExHeader hdrStatus = new cylatroListViewExHeader(8, 7, "Status", "tpicklisteposition.cPickStatus");
            hdrStatus.ValueMappings.pushValue(0, "Angelegt");
            hdrStatus.ValueMappings.pushValue(1, "Fertiggemeldet");
            hdrStatus.StdVisible = false;
            listViewHeader.Add(hdrStatus);
            
            // Shows the numeric nStatus through the names in cylatroPicklisteposstatus.dctStatus.
            cylatroListViewExHeader hdrStatusNumeric = new cylatroListViewExHeader(9, 8, "StatusNmr", "tpicklisteposition.nStatus");
            foreach (var c in cylatroPicklisteposstatus.dctStatus)
                hdrStatusNumeric.ValueMappings.pushValue((int) c.Key, c.Value);
            listViewHeader.Add(hdrStatusNumeric);

            jltvPicklistenPositionen.setListViewHeader(listViewHeader);

            // Selects the "Alle Lager" item; this works only because key 0 was added to
            // _dctWarenlager above.
            WarenlagerFilter = 0;
        }


        /// <summary>
        /// Runs the full default setup first, then adds a fixed PickStatus filter whose text is the
        /// status's integer value.
        /// </summary>
        public PicklistenVerwaltung(cylatroPicklistestatus.Status eStatus) : this()
        {
            jltvPicklisten.addFilter(new cylatroListViewExFilter("PickStatus", string.Format("{0}", (int) eStatus)));
        }


        /// <summary>
        /// Does nothing without a selection. If the tool reports failure, the list is not refreshed
        /// and a message names the deletable status range from Kommiauftrag_Erledigt to
        /// Pickliste_Fehlerhaft.
        /// </summary>
        private void deleteSelectedPicklist()
        {
            if (jltvPicklisten.SelectedCYLATROObjects.Any())
            {
                if (cylatroPicklistenVerwaltungTools.deletePicklisten(jltvPicklisten.SelectedCYLATROObjects, true))
                    refreshData();
                else
                    cylatroMessageBox.Show("Es können nur Picklisten im Status " + cylatroPicklistestatus.dctStatus[cylatroPicklistestatus.Status.Kommiauftrag_Erledigt] + " bis " + cylatroPicklistestatus.dctStatus[cylatroPicklistestatus.Status.Pickliste_Fehlerhaft] + " gelöscht werden.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Clears the positions first, so several selected pick lists or none leave the lower view
        /// empty. Only exactly one selected pick list loads its positions, filtered by its
        /// kPicklisteBearbeiter.
        /// </summary>
        void loadPicklistenPositionen()
        {
            jltvPicklistenPositionen.ClearDataSet();
            if (jltvPicklisten.SelectedCYLATROObjects.Count == 1)                
            {
                jltvPicklistenPositionen.deleteFilter("empty");
                jltvPicklistenPositionen.addFilter(new cylatroListViewExFilter("PickID", string.Format(" tpicklisteposition.kPicklisteBearbeiter = '{0}'", jltvPicklisten.SelectedCYLATROObjects[0].getInt("kPicklisteBearbeiter"))));                                    
                jltvPicklistenPositionen.refreshData();
            }
            else if (jltvPicklisten.SelectedCYLATROObjects.Count == 0)
            {
                // kein Eintrag Selektiert, alle Buttons deaktivieren!
                btnOpenPicklist.Enabled = btnDeletePicklist.Enabled = lanvaFentripButton1.Enabled = false;
            }
        }

        /// <summary>
        /// saveOrGetMarkierung is called with true before the status change of every selected pick
        /// list and with false after it; the positions are reloaded last.
        /// </summary>
        void changePicklistStatus(cylatroPicklisteposstatus.Status eNewStatus)
        {
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(jltvPicklisten, true);
            cylatroPicklistenVerwaltungTools.changePicklisteStatus(jltvPicklisten.SelectedCYLATROObjects, eNewStatus);
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(jltvPicklisten, false);

            loadPicklistenPositionen();
        }

        /// <summary>
        /// Same order as changePicklistStatus, but it changes the status of the selected positions.
        /// The marks are still saved and restored on the pick list view.
        /// </summary>
        void changePickpositionStatus(cylatroPicklisteposstatus.Status eNewStatus)
        {
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(jltvPicklisten, true);
            cylatroPicklistenVerwaltungTools.changePositionenStatus(jltvPicklistenPositionen.SelectedCYLATROObjects, eNewStatus);
            cylatroPicklistenVerwaltungTools.saveOrGetMarkierung(jltvPicklisten, false);

            loadPicklistenPositionen();
        }


        #region IRefreshAble Members

        /// <summary>
        /// Refreshes only the pick list view; the positions reload through the selection handler.
        /// </summary>
        public void refreshData()
        {
            jltvPicklisten.refreshData(true);
        }

        public void SuspendListView()
        {
            jltvPicklisten.SuspendRefreshData();
        }

        public void ResumeListView()
        {
            jltvPicklisten.ResumeRefreshData();
        }

        #endregion

        #region Funktionen für Picklistenverwaltung

        /// <summary>
        /// Opens every selected pick list through the shared tool; nothing happens without a
        /// selection.
        /// </summary>
        private void btnOpenPicklist_Click(object sender, EventArgs e)
        {
            if (jltvPicklisten.SelectedCYLATROObjects.Any())
            {
                cylatroPicklistenVerwaltungTools.openPicklisten(jltvPicklisten.SelectedCYLATROObjects);
            }
        }

        private void btnDeletePicklist_Click(object sender, EventArgs e)
        {
            deleteSelectedPicklist();
        }

        /// <summary>
        /// Also called by btnFertigmelderYMH and tlsBtnPrintPicklist. The warehouse comes from
        /// WarenlagerFilter; with "Alle Lager" (0) or a non-positive key it falls back to the first
        /// normal warehouse without WMS. If no such warehouse exists, the first one is kept.
        /// </summary>
        private void btnPrintPicklisten_Click(object sender, EventArgs e)
        {
            WMSPacktisch ftmNew = new WMSPacktisch();
            cylatroWarenlager warenlager = new cylatroWarenlager(WarenlagerFilter);
            if (warenlager.kWarenLager <= 0)
            {
                cylatroWarenlagerList warenlagerListe = new cylatroWarenlagerList();
                warenlagerListe.getAlleNormalenLagerOhneWms();
                if (warenlagerListe.Any())
                    warenlager = warenlagerListe[0];
            }

            // init must run before setPickliste and start, because it sets the warehouse the
            // station works in.
            ftmNew.init(warenlager.kWarenLager);

            // Only the first selected pick list is passed; any further selection is ignored.
            if (jltvPicklisten.SelectedCYLATROObjects.Any())
                ftmNew.setPickliste(jltvPicklisten.SelectedCYLATROObjects[0].getInt("kPicklisteBearbeiter"));

            ftmNew.start();
        }

        /// <summary>
        /// Passes nulls; btnPrintPicklisten_Click does not use sender or event args.
        /// </summary>
        private void tlsBtnPrintPicklist_ButtonClick(object sender, EventArgs e)
        {
            btnPrintPicklisten_Click(null, null);
        }

        private void jltvPicklisten_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (jltvPicklisten.SelectedCYLATROObjects.Any())
            {
                cylatroPicklistenVerwaltungTools.openPicklisten(jltvPicklisten.SelectedCYLATROObjects);
            }
        }

        /// <summary>
        /// Delete deletes the selection, as the button does, and Return opens it, as a double click
        /// does.
        /// </summary>
        private void jltvPicklisten_cylatroKeysPressedEvent(cylatroKeyPressed pressedKey)
        {
            if (pressedKey.Key == Keys.Delete)
            {
                deleteSelectedPicklist();
            }
            else if (pressedKey.Key == Keys.Return)
            {
                if (jltvPicklisten.SelectedCYLATROObjects.Any())
                {
                    cylatroPicklistenVerwaltungTools.openPicklisten(jltvPicklisten.SelectedCYLATROObjects);
                }
            }
        }

        /// <summary>
        /// With no selection, the enable block is skipped and loadPicklistenPositionen disables the
        /// open, delete and lanvaFentripButton1 buttons; the context menu items keep their previous
        /// state.
        /// </summary>
        private void jltvPicklisten_SelectedIndexChanged(object sender, EventArgs e)
        {
            prireTec.cylatroObjectList<cylatroObject> avaiableOrders = jltvPicklisten.SelectedCYLATROObjects;

            if (avaiableOrders.Any())
            {
                // Delete is allowed only if no selected pick list has nStatus > 10 or a non-zero
                // nOffenePositionenitems. Example: nStatus 8 with open count 0 allows deleting,
                // while nStatus 12 blocks it for the whole selection.
                btnDeletePickliste2.Enabled = btnDeletePicklist.Enabled = avaiableOrders.Count(_ => _.getInt("nStatus") > 10 || _.getInt("nOffenePositionenitems") != 0) == 0;
                // Open is blocked if any selected pick list has nStatus 5 or a non-zero open
                // position count.
                btnOpenPicklist.Enabled = avaiableOrders.Count(_ => _.getInt("nStatus") == 5 || _.getInt("nOffenePositionenitems") != 0) == 0;
                // The status menu items and lanvaFentripButton1 need every selected pick list to
                // have nStatus from 10 to 20 inclusive and an open position count of 0. Example:
                // 15 and 0 enables them, while 25 disables them.
                itemShipped2.Enabled = itemFinished3.Enabled = itemShipped3.Enabled = itemFinished.Enabled = lanvaFentripButton1.Enabled = avaiableOrders.Count(_ => _.getInt("nStatus") > 20 || _.getInt("nStatus") < 10 || _.getInt("nOffenePositionenitems") != 0) == 0;
            }

            loadPicklistenPositionen();
            // The output control always gets the keys of all selected pick lists; the list is
            // empty when nothing is selected.
            ausgabeControl.DataSource = new PicklisteAusgabeElement(avaiableOrders.Select(_ => _.getInt("kPicklisteBearbeiter")).ToList());
        }

        #endregion

        #region Funktionen für Positionenverwaltung

        /// <summary>
        /// Sets the selected positions, not the pick lists, to Aktiv.
        /// </summary>
        private void itemShipped3_Click(object sender, EventArgs e)
        {
            changePickpositionStatus(cylatroPicklisteposstatus.Status.Aktiv);
        }

        private void itemFinished_Click(object sender, EventArgs e)
        {
            changePickpositionStatus(cylatroPicklisteposstatus.Status.Beendet);
        }

        /// <summary>
        /// The print menu items (ctxPrint) and the pick list context items call the same pick list
        /// status change.
        /// </summary>
        private void itemShipped_Click(object sender, EventArgs e)
        {
            changePicklistStatus(cylatroPicklisteposstatus.Status.Aktiv);
        }

        private void itemFinished2_Click(object sender, EventArgs e)
        {
            changePicklistStatus(cylatroPicklisteposstatus.Status.Beendet);
        }

        private void itemShipped2_Click(object sender, EventArgs e)
        {
            changePicklistStatus(cylatroPicklisteposstatus.Status.Aktiv);
        }

        private void itemFinished3_Click(object sender, EventArgs e)
        {
            changePicklistStatus(cylatroPicklisteposstatus.Status.Beendet);
        }

        private void btnDeletePickliste2_Click(object sender, EventArgs e)
        {
            deleteSelectedPicklist();
        }

        private void tlsItemMarkVersandt_Click(object sender, EventArgs e)
        {
            // Opens the articles of the selected positions through Versandverwaltung; a double
            // click on a position does the same.
            Versandverwaltung.openArtikelAusPositionen(jltvPicklistenPositionen);
        }

        #endregion

        private void jltvPicklistenPositionen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Versandverwaltung.openArtikelAusPositionen(jltvPicklistenPositionen);
        }

        #region Properties

        /// <summary>
        /// WarenlagerFilter
        /// </summary>
        public int WarenlagerFilter
        {
            get
            {
                int returnKWarenlager = 0;
                // Reads the Value of the selected combo item; if it does not parse as an integer,
                // the result stays 0, the same value as "Alle Lager".
                int.TryParse(((cylatroFilterComboBoxItem) cbWarenlager.SelectedItem).Value, out returnKWarenlager);
                return returnKWarenlager;
            }
            // The value must be a key in _dctWarenlager: 0 or a warehouse key loaded in the
            // constructor.
            set { cbWarenlager.SelectedItem = _dctWarenlager[value]; }
        }

        public string ArtikelFilter
        {
            get { return this.txtArtikelFilter.Text; }
            // The filter setters go through setPropertyValue instead of writing Text directly, and
            // the getters return the box's current text.
            set { cylatroPicklistenVerwaltungTools.setPropertyValue(value, txtArtikelFilter); }
        }

        public string AuftragsFilter
        {
            get { return this.txtAuftrag.Text; }
            set { cylatroPicklistenVerwaltungTools.setPropertyValue(value, txtAuftrag); }
        }

        public string PicklistenFilter
        {
            get { return this.txtPicklisteFilter.Text; }
            set { cylatroPicklistenVerwaltungTools.setPropertyValue(value, txtPicklisteFilter); }
        }

        public string KundenFilter
        {
            get { return this.txtKunde.Text; }
            set { cylatroPicklistenVerwaltungTools.setPropertyValue(value, txtKunde); }
        }


        #endregion
    }
}

/*
 * Lets the user browse goods-received data month by month. For the month in dateTimePicker2, a
 * database query fills a day list, and choosing a day rewrites a date filter that narrows the
 * detail list beside it. The constructor sets up columns, filters and the day lists for the
 * current month. After that, linkLists rebuilds the day lists on every ValueChanged of the picker,
 * while day selection, the month buttons, the search box and the reset button rewrite
 * _eingangFilter or _lieferscheinFilter and refresh the detail lists. Both detail lists also carry
 * a search filter bound to the one shared _searchTextBox, and every step that touches the
 * delivery-note pair is gated by _hatLieferscheine.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using talteNor;
using talteNor.cylatroListViewEx;
using melveFen.Classes.CppConnector;
using melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models;
using melveFen.Properties;
using privaNix;
using mellaRel;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen
{
    /// <summary>
    /// Goods-received history dialog. The first tab always shows receipt postings. The second tab,
    /// for receipt delivery notes, exists only when any are stored. Each tab pairs a day list on
    /// the left with a detail list that is filtered by the chosen day.
    /// </summary>
    public class WarenLagerEingangHistory : talteNor.cylatroForm.cylatroForm
    {
        /// <summary>
        /// Assigned only in the constructor, from the number of objects cylatroWareneingangList
        /// loaded there. Delivery notes stored while the dialog is open therefore do not bring back
        /// the second tab.
        /// </summary>
        private bool _hatLieferscheine;
        /// <summary>
        /// Date condition of the posting detail list cylatroListViewEx1, attached there next to the
        /// search filter. ResetSQLWhere only replaces the condition, so each caller follows it with
        /// refreshData on cylatroListViewEx1 for the change to show.
        /// </summary>
        private cylatroListViewExFilter _eingangFilter;
        /// <summary>
        /// Date condition of cylatroListViewEx4. It is attached to that list only when
        /// _hatLieferscheine is true, but ResetSQLWhere calls on it are still guarded by the same
        /// flag.
        /// </summary>
        private cylatroListViewExFilter _lieferscheinFilter;
        /// <summary>
        /// Owns the context menu created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private privaNix.cylatroDialogHeader cylatroDialogHeader1;
        /// <summary>
        /// Month selector. Its ValueChanged runs linkLists, and only the month and year of its
        /// value reach the queries.
        /// </summary>
        private DateTimePicker dateTimePicker2;
        private Button btnNaechsterMonat;
        private Button btnVorherigerMonat;
        private Panel cylatroContainerPanel2;
        /// <summary>
        /// Posting detail list on tabPage1, filtered by _eingangFilter and the search filter, with
        /// the shared context menu.
        /// </summary>
        private cylatroListViewEx cylatroListViewEx1;
        /// <summary>
        /// Day list on tabPage1. Its SelectedIndexChanged runs updateLinkLists, which turns the
        /// selected label back into a date.
        /// </summary>
        private cylatroListViewEx cylatroListViewEx3;
        private Panel cylatroContainerPanel1;
        private Button button1;
        /// <summary>
        /// Shared by the search filters of both detail lists, so one search text applies to both
        /// tabs at once.
        /// </summary>
        private cylatroTextBox _searchTextBox;
        private Button btnZuruecksetzen;
        private Button btnSuchen;
        private Button createEAN128;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        /// <summary>
        /// Day list on tabPage2. Its SelectedIndexChanged runs updateLieferscheinLinkLists.
        /// </summary>
        private cylatroListViewEx cylatroListViewEx2;
        /// <summary>
        /// Delivery-note detail list on tabPage2, filtered by _lieferscheinFilter and its own
        /// search filter on _searchTextBox.
        /// </summary>
        private cylatroListViewEx cylatroListViewEx4;
        private ContextMenuStrip cylatroListExMenu;
        private ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// Runs in a fixed order: designer setup, filter objects, rights check, tab layout, the
        /// posting day list, the posting detail list with its filters and first load, and last the
        /// delivery-note pair when there are delivery notes.
        /// </summary>
        public WarenLagerEingangHistory()
        {
            InitializeComponent();

            // Both date filters start as the always-true "1=1". This lets them be attached to
            // their lists before the real condition is set through ResetSQLWhere.
            _eingangFilter = new cylatroListViewExFilter("1=1", "");
            _lieferscheinFilter = new cylatroListViewExFilter("1=1", "");

            // Replaces the empty HelpUrl that InitializeComponent gives the header.
            this.cylatroDialogHeader1.HelpUrl = mellaRel.cylatroResourceManagerCpp.GetString("LINK_WAWI_WARENEINGANG_- HISTORIE");
            // Overrides the Short format set in InitializeComponent. Under "dd.MMMM yyyy", 5 March
            // 2024 shows as the two-digit day, a dot, the culture's full month name, then the
            // year.
            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.CustomFormat = "dd.MMMM yyyy";

            // The collection is loaded in full only so that its Count can decide whether the
            // delivery-note tab is kept.
            cylatroWareneingangList wlList = new cylatroWareneingangList();
            wlList.getAllObjects();

            // This has to run after InitializeComponent, which attached the double-click handlers
            // being detached here. Without the right to edit articles, neither double-click nor
            // the context menu can open an article.
            if (!cylatroRechteVerwaltung.DarfArtikelBearbeiten)
            {
                toolStripMenuItem1.Enabled = false;
                cylatroListViewEx1.MouseDoubleClick -= OnEingangElementOpen;
                cylatroListViewEx4.MouseDoubleClick -= OnEingangssElementOpen;
            }

            // This is decided once, at construction. Every later handler checks this flag before
            // touching cylatroListViewEx2 or cylatroListViewEx4. When it is false, tabPage2 is removed,
            // and those lists are never configured.
            _hatLieferscheine = wlList.Count > 0;
            if (!_hatLieferscheine)
            {
                tabControl1.TabPages.Remove(tabPage2);
                tabPage1.Text = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WARENEINGANG_HISTORIE_EINGANG");
            }
            else
            {
                tabPage2.Text = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WARENEINGANG_HISTORIE_EINGANGSLIEFERSCHEINE");
                tabPage1.Text = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WARENEINGANG_HISTORIE_EINGANGSBEWEGUNGEN");
            }

            // Each configured list gets its own ListViewID and ShowAndSave for its column
            // settings. InitializeComponent leaves both at 0 and None.
            cylatroListViewEx3.ListViewID = 78;
            cylatroListViewEx3.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.ShowAndSave;

            cylatroListViewEx3.SQLOverFill.Add(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70005"));
            cylatroListViewEx3.SQLFrame = cylatroResourceManagerCpp.GetString("MSG_STR_STRING70006");

            List<cylatroListViewExHeader> cHeader = new List<cylatroListViewExHeader>();
            // The single column is 138 wide inside a list the designer makes 145 wide, which
            // leaves 7 pixels of the day list uncovered.
            cylatroListViewExHeader _cylatroListViewExHeader = new cylatroListViewExHeader(1, 0, cylatroResourceManagerCpp.GetString("MSG_STR_STRING70007"), cylatroResourceManagerCpp.GetString("MSG_STR_STRING70008"));

            _cylatroListViewExHeader.Size = 138;

            cHeader.Add(_cylatroListViewExHeader);
            cylatroListViewEx3.setListViewHeader(cHeader);

            // The day list is filled by hand through Items.Add rather than from SQLFrame, so
            // virtual mode has to be off.
            cylatroListViewEx3.VirtualMode = false;
            #region LinkHeaderDates

            // The constructor builds the first day list itself instead of calling linkLists. It
            // uses the current date, which is also the picker's starting value, so the list and
            // the picker show the same month.
            DateTime dNow = DateTime.Now;

            // Month and year are appended as plain numbers with no padding. For March 2024 the
            // query text receives "3" and "2024" between the resource fragments.
            DataTable dt = DB.getDataRows(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70009") + dNow.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70010") + dNow.Year);
            List<string> tLinkableElements = new List<string>();
            // dNow is reused. Before the loop it holds the current date; inside the loop it holds
            // each row's parsed date.
            foreach (DataRow row in dt.Rows)
            {
                // DATUM is read back as text and parsed with the current culture. So the column
                // must come back in a format that culture can read, or DateTime.Parse throws and
                // the dialog fails to open.
                dNow = DateTime.Parse(row["DATUM"].ToString());
                // The day label is later fed back into DateTime.Parse in updateLinkLists. The
                // separators around day, month and year must therefore keep it parseable. For
                // example, day 5, month 3 and year 2024 form a label from "5", "3" and "2024"
                // joined by those separators.
                string lLinkName = dNow.Day + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70011") + dNow.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70012") + dNow.Year;
                // The query can return several rows for the same day. Duplicates are skipped so
                // that each day appears once. A month has at most 31 labels, so the linear
                // Contains is enough.
                if (!tLinkableElements.Contains(lLinkName))
                {

                    tLinkableElements.Add(lLinkName);
                }

            }

            // Labels keep the order in which the query first returned each day. No sorting is
            // applied here.
            foreach (string linkName in tLinkableElements)
            {
                var item = new ListViewItem(linkName);
                cylatroListViewEx3.Items.Add(item);
            }

            #endregion

            // The posting detail list takes its rows from SQLFrame and the SQLOverFill entries.
            // Unlike the day list, it keeps VirtualMode from the designer.
            cylatroListViewEx1.ListViewID = 79;
            cylatroListViewEx1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.ShowAndSave;

            cylatroListViewEx1.SQLOverFill.Add( cylatroResourceManagerCpp.GetString("MSG_STR_STRING70013"));
            cylatroListViewEx1.SQLOverFill.Add(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70014"));

            cylatroListViewEx1.SQLFrame = cylatroResourceManagerCpp.GetString("MSG_STR_STRING70015");

            cHeader = new List<cylatroListViewExHeader>();

            // The first argument is the column number used for this list. Here the numbers run 1,
            // 2, 3, then 5 through 14.
            _cylatroListViewExHeader = new cylatroListViewExHeader(1, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_DATUM"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_DATUM_ALT"));
            // Makes this date column the default sort, in the Down direction.
            _cylatroListViewExHeader.StdOrderBy = OrderBy.Down;
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(2, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ZEIT"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ZEIT_ALT"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(3, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKEL_NUMMER"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKEL_NUMMER_ALT"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(5, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKELBEZEICHNUNG"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKELBEZEICHNUNG_ALT"));
            cHeader.Add(_cylatroListViewExHeader);
      
            _cylatroListViewExHeader = new cylatroListViewExHeader(6, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSCHEIN"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSCHEIN_ALT"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(7, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_CHARGE"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_CHARGE"));
            cHeader.Add(_cylatroListViewExHeader);

            // The two float columns are typed as SqlDbType.Float and marked for rounding with
            // RoundAnzahlStellen 4.
            _cylatroListViewExHeader = new cylatroListViewExHeader(8, 0, cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70102"), cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70102"));
            _cylatroListViewExHeader.RoundHeader = true;
            _cylatroListViewExHeader.SQLDbType = System.Data.SqlDbType.Float;
            _cylatroListViewExHeader.RoundAnzahlStellen = 4;

            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(9, 0, cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70103"), cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70103"));
            _cylatroListViewExHeader.RoundHeader = true;
            _cylatroListViewExHeader.SQLDbType = System.Data.SqlDbType.Float;
            _cylatroListViewExHeader.RoundAnzahlStellen = 4;

            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(10, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_BENUTZER"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_BENUTZER_ALT"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(11, 0, cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70108"), cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70108"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(12, 0, cylatroResourceManagerCpp.GetString("CHARGENMANAGEMENT_MHD"), cylatroResourceManagerCpp.GetString("CHARGENMANAGEMENT_MHD"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(13, 0, cylatroResourceManagerCpp.GetString("MSG_STR_STRING48513"), cylatroResourceManagerCpp.GetString("MSG_STR_STRING48513"));
            cHeader.Add(_cylatroListViewExHeader);

            _cylatroListViewExHeader = new cylatroListViewExHeader(14, 0, cylatroResourceManagerCpp.GetString("MSG_STR_STRING70149"), cylatroResourceManagerCpp.GetString("MSG_STR_STRING70149"));
            cHeader.Add(_cylatroListViewExHeader);

            cylatroListViewEx1.setListViewHeader(cHeader);
            // The date filter is attached first and the search filter second. Both stay attached
            // for the lifetime of the dialog, and only their conditions change.
            cylatroListViewEx1.addFilter(_eingangFilter);
            // The filter is bound to _searchTextBox, so its conditions take their value from the
            // text in that box.
            cylatroListViewExFilter lFilter = new cylatroListViewExFilter(cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70112"), _searchTextBox);

            // Six conditions are registered here. Because of the OR operation set below, a row
            // matches when any one of them matches.
            lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70016"));
            lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70017"));
            lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70018"));
            lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70019"));
            lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70020"));
            lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70021"));

            // Any one of the search conditions is enough for a row to match, so a single text box
            // searches several columns at once.
            lFilter.setOperation("OR");
            cylatroListViewEx1.addFilter(lFilter);
            // The initial date condition is set only after both filters are attached, so the first
            // refreshData already applies it.
            _eingangFilter.ResetSQLWhere(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70022"));

            // First load of the posting details, using the starting date condition and the
            // placeholder search text.
            cylatroListViewEx1.refreshData(false);

            #region Lieferschein
            // The delivery-note lists get columns, a day list and filters only in this branch.
            // With no delivery notes they stay unconfigured and must not be refreshed.
            if (_hatLieferscheine)
            {
                // Configured like the posting day list, with one fixed-width column and manual
                // filling.
                cylatroListViewEx2.ListViewID = 240;
                cylatroListViewEx2.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.ShowAndSave;

                cylatroListViewEx2.SQLOverFill.Add(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70023"));
                cylatroListViewEx2.SQLOverFill.Add(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70024"));

                cylatroListViewEx2.SQLFrame = cylatroResourceManagerCpp.GetString("MSG_STR_STRING70025");

                cHeader = new List<cylatroListViewExHeader>();
                _cylatroListViewExHeader = new cylatroListViewExHeader(1, 0, cylatroResourceManagerCpp.GetString("MSG_STR_STRING70007"), cylatroResourceManagerCpp.GetString("MSG_STR_STRING70008"));

                _cylatroListViewExHeader.Size = 138;

                cHeader.Add(_cylatroListViewExHeader);
                cylatroListViewEx2.setListViewHeader(cHeader);

                cylatroListViewEx2.VirtualMode = false;
                #region PosLink

                // dNow still holds the date of the last posting row parsed above. It is set back
                // to the current date so that this query also uses the current month.
                dNow = DateTime.Now;

                dt = DB.getDataRows(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70026") + dNow.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70027") + dNow.Year);
                // A new list is made so that posting day labels do not appear in the delivery-note
                // day list.
                tLinkableElements = new List<string>();

                foreach (DataRow row in dt.Rows)
                {
                    dNow = DateTime.Parse(row["DATUM"].ToString());
                    string lLinkName = dNow.Day + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70028") + dNow.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70029") + dNow.Year;
                    if (!tLinkableElements.Contains(lLinkName))
                    {

                        tLinkableElements.Add(lLinkName);
                    }

                }

                foreach (string linkName in tLinkableElements)
                {
                    var item = new ListViewItem(linkName);
                    cylatroListViewEx2.Items.Add(item);
                }
                #endregion

                // The delivery-note detail list has one SQLOverFill entry and five columns,
                // numbered 1 to 5.
                cylatroListViewEx4.ListViewID = 239;
                cylatroListViewEx4.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.ShowAndSave;

                cylatroListViewEx4.SQLOverFill.Add(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70030"));

                cylatroListViewEx4.SQLFrame = cylatroResourceManagerCpp.GetString("MSG_STR_STRING70031");

                cHeader = new List<cylatroListViewExHeader>();

                _cylatroListViewExHeader = new cylatroListViewExHeader(1, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_DATUM"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_DATUM_ALT"));
                _cylatroListViewExHeader.StdOrderBy = OrderBy.Down;
                cHeader.Add(_cylatroListViewExHeader);

                _cylatroListViewExHeader = new cylatroListViewExHeader(2, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSSCHEIN"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSSCHEIN_ALT"));
                cHeader.Add(_cylatroListViewExHeader);

                _cylatroListViewExHeader = new cylatroListViewExHeader(3, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKEL"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKEL"));
                cHeader.Add(_cylatroListViewExHeader);

                _cylatroListViewExHeader = new cylatroListViewExHeader(4, 0, cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKELEWRTREIBERKLASSE"), cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_ARTIKELEWRTREIBERKLASSE"));
                cHeader.Add(_cylatroListViewExHeader);

                _cylatroListViewExHeader = new cylatroListViewExHeader(5, 0, cylatroResourceManagerCpp.GetString("SELECT_BETRAG"), cylatroResourceManagerCpp.GetString("SELECT_BETRAG"));
                _cylatroListViewExHeader.RoundHeader = true;
                _cylatroListViewExHeader.SQLDbType = System.Data.SqlDbType.Float;
                _cylatroListViewExHeader.RoundAnzahlStellen = 4;
                cHeader.Add(_cylatroListViewExHeader);

                cylatroListViewEx4.setListViewHeader(cHeader);
                cylatroListViewEx4.addFilter(_lieferscheinFilter);
                // The variable now refers to a new filter. The posting search filter stays
                // attached to cylatroListViewEx1 while this one is bound to the same text box.
                lFilter = new cylatroListViewExFilter(cylatroResourceManagerCpp.GetString("GRIDHEADER_STR_STR70112"), _searchTextBox);

                lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70032"));
                lFilter.addWhereSQL(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70033"));

                lFilter.setOperation("OR");

                cylatroListViewEx4.addFilter(lFilter);

                // As on the posting tab, the starting date condition is set only after both
                // filters are attached, just before the first refresh.
                _lieferscheinFilter.ResetSQLWhere(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70034"));

                cylatroListViewEx4.refreshData(false);
            }
            #endregion
        }

        /// <summary>
        /// Wired to the "&lt;" button, so it steps back one month. AddMonths clamps the day, for
        /// example 31 March 2024 becomes 29 February 2024, which does not matter because only month
        /// and year are used.
        /// </summary>
        private void Bplus_Click(object sender, EventArgs e)
        {
            // Setting Value raises ValueChanged, which triggers linkLists. That rebuilds the day
            // lists for the new month before the detail filters are recomputed below.
            dateTimePicker2.Value = dateTimePicker2.Value.AddMonths(-1);
            // The day lists were just rebuilt. With no day selected, the detail filters fall back
            // to their no-selection condition.
            updateLinkLists(null, null);

            if (_hatLieferscheine)
            {
                updateLieferscheinLinkLists(null, null);
            }
        }

        /// <summary>
        /// Wired to the "&gt;" button, so it steps forward one month. 31 January 2024 becomes 29
        /// February 2024 here, and the same sequence follows: linkLists runs through ValueChanged,
        /// then both detail filters are reset.
        /// </summary>
        private void Wplus_Click(object sender, EventArgs e)
        {
            dateTimePicker2.Value = dateTimePicker2.Value.AddMonths(1);
            updateLinkLists(null, null);

            if (_hatLieferscheine)
            {
                updateLieferscheinLinkLists(null, null);
            }
        }

        /// <summary>
        /// Called from SelectedIndexChanged on cylatroListViewEx3, and directly with null arguments
        /// by the month buttons. The arguments are not read.
        /// </summary>
        private void updateLinkLists(object sender, EventArgs e)
        {
            // With no day selected, the filter uses a condition that does not depend on a selected
            // day.
            if (cylatroListViewEx3.SelectedIndices.Count == 0)
            {
                _eingangFilter.ResetSQLWhere(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70035"));
                cylatroListViewEx1.refreshData(false);
            }
            else
            {
                // Only the first selected index is used. The day lists are created with
                // MultiSelect set to false.
                String foundListElement = cylatroListViewEx3.Items[cylatroListViewEx3.SelectedIndices[0]].Text;
                // The label was built in the constructor or in linkLists. Its format has to stay
                // parseable here.
                DateTime t = DateTime.Parse(foundListElement);
                // The parsed day, month and year are appended as unpadded numbers. A selected
                // label that parses to 5 March 2024 adds "5", "3" and "2024" between the resource
                // fragments.
                _eingangFilter.ResetSQLWhere(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70036") + t.Day + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70037") + t.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70038") + t.Year);
            }
            cylatroListViewEx1.refreshData(false);
        }

        /// <summary>
        /// Called from SelectedIndexChanged on cylatroListViewEx2 and directly by the month
        /// buttons. It mirrors updateLinkLists for _lieferscheinFilter and cylatroListViewEx4.
        /// </summary>
        private void updateLieferscheinLinkLists(object sender, EventArgs e)
        {
            // This handler is wired to cylatroListViewEx2 even when that tab is removed. The guard
            // keeps it from refreshing an unconfigured list.
            if (_hatLieferscheine)
            {

                if (cylatroListViewEx2.SelectedIndices.Count == 0)
                {
                    _lieferscheinFilter.ResetSQLWhere(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70039"));
                    cylatroListViewEx4.refreshData(false);
                }
                else
                {
                    // As on the posting tab, only the first selected index is read, and the label
                    // must parse with DateTime.Parse.
                    String foundListElement = cylatroListViewEx2.Items[cylatroListViewEx2.SelectedIndices[0]].Text;
                    DateTime t = DateTime.Parse(foundListElement);
                    _lieferscheinFilter.ResetSQLWhere(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70040") + t.Day + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70041") + t.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70042") + t.Year);
                }
                cylatroListViewEx4.refreshData(false);
            }

        }

        /// <summary>
        /// This runs on every ValueChanged of the month picker. Only the month and year of the
        /// picked date matter. The day part is ignored.
        /// </summary>
        private void linkLists(object sender, EventArgs e)
        {
            // d is taken from the picker before either query is built. Both queries therefore use
            // the picker's month even though the loop below overwrites d with row dates.
            DateTime d = dateTimePicker2.Value;

            DataTable linkableElements = DB.getDataRows(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70043") + d.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70044") + d.Year);
            // This query runs even without delivery notes, but its result is used only inside the
            // _hatLieferscheine branch.
            DataTable linkableElements2 = DB.getDataRows(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70045") + d.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70046") + d.Year);

            // A new list each time keeps labels from an earlier month out of the rebuilt day list.
            List<string> tLinkableElements = new List<string>();

            foreach (DataRow row in linkableElements.Rows)
            {
                d = DateTime.Parse(row["DATUM"].ToString());
                string lLinkName = d.Day + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70047") + d.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70048") + d.Year;
                if (!tLinkableElements.Contains(lLinkName))
                {
                    tLinkableElements.Add(lLinkName);
                }
            }

            // Clearing the list also drops the current day selection. The detail filter stays as
            // it was until the next update call.
            cylatroListViewEx3.Items.Clear();

            foreach (string linkName in tLinkableElements)
            {
                var item = new ListViewItem(linkName);
                cylatroListViewEx3.Items.Add(item);
            }

            // The second day list is rebuilt only when the delivery-note tab exists. In that case
            // the second query's rows become its labels, formed the same way as the posting
            // labels.
            if (_hatLieferscheine)
            {

                List<string> tLinkableElements2 = new List<string>();

                foreach (DataRow row in linkableElements2.Rows)
                {
                    d = DateTime.Parse(row["DATUM"].ToString());
                    string lLinkName = d.Day + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70049") + d.Month + cylatroResourceManagerCpp.GetString("MSG_STR_STRING70050") + d.Year;
                    if (!tLinkableElements2.Contains(lLinkName))
                    {
                        tLinkableElements2.Add(lLinkName);
                    }
                }

                cylatroListViewEx2.Items.Clear();

                foreach (string linkName in tLinkableElements2)
                {
                    var item = new ListViewItem(linkName);
                    cylatroListViewEx2.Items.Add(item);
                }
            }

            // The search text goes back to its placeholder value whenever the month changes.
            _searchTextBox.Text = _searchTextBox.initialValue;
        }

        /// <summary>
        /// Pressing Enter clears the date condition, so the article search covers all dates and not
        /// just the chosen day.
        /// </summary>
        private void cylatroTextBox2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return has the value 13, the carriage-return character that KeyPress reports
            // for the Enter key.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Only the date condition changes. The search filter keeps reading the current
                // text of _searchTextBox.
                _eingangFilter.ResetSQLWhere("");
                cylatroListViewEx1.refreshData(false);

                if (_hatLieferscheine)
                {
                    _lieferscheinFilter.ResetSQLWhere("");
                    cylatroListViewEx4.refreshData(false);
                }
            }
        }

        /// <summary>
        /// This is wired to Leave on the search box. Leaving the box also removes the date
        /// restriction and refreshes the lists.
        /// </summary>
        private void cylatroButton5_Click(object sender, EventArgs e)
        {
            // Leave fires whenever focus moves away from the search box, for example to btnSuchen
            // or to a list. So moving focus away drops the day restriction on both tabs.
            _eingangFilter.ResetSQLWhere("");
            cylatroListViewEx1.refreshData(false);

            if (_hatLieferscheine)
            {
                _lieferscheinFilter.ResetSQLWhere("");
                cylatroListViewEx4.refreshData(false);
            }
        }

        /// <summary>
        /// Reset button. It restores the placeholder, clears the date conditions and jumps to the
        /// current month. Setting Value raises ValueChanged, which rebuilds the day lists before
        /// refreshLists runs.
        /// </summary>
        private void cylatroButton1_Click(object sender, EventArgs e)
        {
            // Both filters are reset before the picker value changes. linkLists then sets the
            // search text to the placeholder again as part of the rebuild.
            _searchTextBox.Text = _searchTextBox.initialValue;
            _eingangFilter.ResetSQLWhere("");

            if (_hatLieferscheine)
            {
                _lieferscheinFilter.ResetSQLWhere("");
            }

            dateTimePicker2.Value = DateTime.Now;

            // Refreshes the detail lists with the date conditions cleared, while the day lists
            // show the current month with nothing selected.
            refreshLists(null, null);
        }

        /// <summary>
        /// Wired to button1, the cancel button in the bottom panel.
        /// </summary>
        private void cylatroButton4_Click(object sender, EventArgs e)
        {
            // Closing with Abort lets the caller tell this dialog's close apart from an OK result.
            base.DialogResult = DialogResult.Abort;
            base.Close();
        }

        /// <summary>
        /// Refreshes only the detail lists. The filters keep whatever condition they last had, and
        /// the day lists are left unchanged.
        /// </summary>
        private void refreshLists(object sender, EventArgs e)
        {
            cylatroListViewEx1.refreshData(false);
            if (_hatLieferscheine)
            {
                cylatroListViewEx4.refreshData(false);
            }
        }

        /// <summary>
        /// Labels are printed only from the posting list, cylatroListViewEx1. A selection on the
        /// delivery-note tab is ignored.
        /// </summary>
        private void PrintEtikett_Click(object sender, EventArgs e)
        {
            // With nothing selected, a message is shown and no print dialog opens.
            if (cylatroListViewEx1.SelectedCYLATROObjects.lObject.Count > 0)
            {
                Wareneingang.EtikettenDruck lEtikettenDruck = new Wareneingang.EtikettenDruck();
                lEtikettenDruck.initialize(cylatroListViewEx1.SelectedCYLATROObjects);
                lEtikettenDruck.ShowDialog();
            }
            else
            {
                cylatroMessageBox.Show(cylatroResourceManagerCpp.GetString("MSG_STR_STRING70051"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
        }

        /// <summary>
        /// The barcode form lookup runs again on every tab change, so forms added in the meantime
        /// are taken into account.
        /// </summary>
        private void onTabControlIndexChanged(object sender, EventArgs e)
        {
            // The EAN128 button is available only on the posting tab, and only when at least one
            // barcode form exists. This is recalculated only when the tab changes, so its state at
            // opening comes from the designer.
            this.createEAN128.Enabled = (tabControl1.SelectedTab == tabPage1 && prireTec.classes.solsaTec.cylatroFormularList.FindByTyp(prireTec.classes.solsaTec.cylatroFormular.Typen.Barcode).Any());
        }

        /// <summary>
        /// Preselects an article search from outside. A null or empty article number is ignored,
        /// and the lists then stay as they are.
        /// </summary>
        public void setArtikel(string cArtikel)
        {
            // Unlike pressing Enter in the search box, this does not clear the date conditions, so
            // the search combines with whatever day condition is active.
            if (cArtikel != null && cArtikel.Length > 0)
            {
                _searchTextBox.Text = cArtikel;
                refreshLists(null, null);
            }
        }

        /// <summary>
        /// Shared by the double-click handlers and the context menu. The article key is read from
        /// the first selected object, both for the check and for the call that opens the article.
        /// </summary>
        private void BearbeiteAuftrag(cylatroListViewEx c)
        {
            // The first selected row must carry an article key greater than zero. Otherwise
            // nothing opens.
            if (c.SelectedCYLATROObjects.Any() && c.SelectedCYLATROObjects[0].getInt(mellaRelCpp.kArtikel, false) > 0)
            {
                CppConnector.Instance.ArtikelBearbeiten(c.SelectedCYLATROObjects[0].getInt(mellaRelCpp.kArtikel, false));
                // The list is refreshed after editing so that any changes made in the article
                // dialog show up.
                c.refreshData(true);
            }
        }

        /// <summary>
        /// The context menu is shared by both detail lists. The list to act on is chosen from the
        /// active tab, not from the control that opened the menu.
        /// </summary>
        private void onEingangssElementOpen(object sender, EventArgs e)
        {
            // Wired to the context menu item. That item is disabled in the constructor when the
            // user may not edit articles.
            BearbeiteAuftrag((tabControl1.SelectedTab == tabPage1) ? cylatroListViewEx1 : cylatroListViewEx4);
        }

        /// <summary>
        /// Double-click handler of cylatroListViewEx4. The constructor detaches it when the user
        /// may not edit articles.
        /// </summary>
        private void OnEingangssElementOpen(object sender, MouseEventArgs e)
        {
            BearbeiteAuftrag(cylatroListViewEx4);
        }

        /// <summary>
        /// Double-click handler of cylatroListViewEx1. It is detached under the same rights check.
        /// </summary>
        private void OnEingangElementOpen(object sender, MouseEventArgs e)
        {
            BearbeiteAuftrag(cylatroListViewEx1);
        }

        /// <summary>
        /// Disposes the designer-created components, such as the context menu, before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates the controls and wires every event this form handles: both day lists'
        /// SelectedIndexChanged, both detail lists' double-clicks, the menu item, the buttons, the
        /// search box's KeyPress and Leave, the picker's ValueChanged and the tab change. The
        /// constructor later overrides the picker format, the tab texts and the list settings set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarenLagerEingangHistory));
            cylatroListViewEx3 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            cylatroListViewEx1 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            cylatroListExMenu = new System.Windows.Forms.ContextMenuStrip(components);
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            cylatroContainerPanel1 = new System.Windows.Forms.Panel();
            createEAN128 = new System.Windows.Forms.Button();
            button1 = new System.Windows.Forms.Button();
            cylatroContainerPanel2 = new System.Windows.Forms.Panel();
            btnSuchen = new System.Windows.Forms.Button();
            btnZuruecksetzen = new System.Windows.Forms.Button();
            _searchTextBox = new talteNor.cylatroTextBox();
            btnVorherigerMonat = new System.Windows.Forms.Button();
            dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            btnNaechsterMonat = new System.Windows.Forms.Button();
            cylatroDialogHeader1 = new privaNix.cylatroDialogHeader();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tabPage2 = new System.Windows.Forms.TabPage();
            cylatroListViewEx2 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            cylatroListViewEx4 = new talteNor.cylatroListViewEx.cylatroListViewEx();
            cylatroListExMenu.SuspendLayout();
            cylatroContainerPanel1.SuspendLayout();
            cylatroContainerPanel2.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
            SuspendLayout();
            // 
            // cylatroListViewEx3
            // 
            cylatroListViewEx3.AllowColumnReorder = true;
            cylatroListViewEx3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            cylatroListViewEx3.AutoEvents = true;
            cylatroListViewEx3.AutoResizeLastColumn = false;
            cylatroListViewEx3.DataCountSummary = "";
            cylatroListViewEx3.DontMoveEditControl = false;
            cylatroListViewEx3.DontUseNotEditableRows = false;
            cylatroListViewEx3.EditableCellColor = System.Drawing.Color.LightPink;
            cylatroListViewEx3.FilterVerunden = true;
            cylatroListViewEx3.FullRowSelect = true;
            cylatroListViewEx3.GridLines = true;
            cylatroListViewEx3.HeaderImageWidth = 16;
            cylatroListViewEx3.HelpButton = null;
            cylatroListViewEx3.HelpURL = "";
            cylatroListViewEx3.HelpURLMulti = null;
            cylatroListViewEx3.HideSelection = false;
            cylatroListViewEx3.InitalCheckedStatus = true;
            cylatroListViewEx3.ItemHeight = 16;
            cylatroListViewEx3.CYLATROCheckBoxes = false;
            cylatroListViewEx3.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            cylatroListViewEx3.cylatroObjectType = null;
            cylatroListViewEx3.ListViewID = 0;
            cylatroListViewEx3.Location = new System.Drawing.Point(8, 6);
            cylatroListViewEx3.MultiSelect = false;
            cylatroListViewEx3.Name = "cylatroListViewEx3";
            cylatroListViewEx3.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx3.NotEditableRows")));
            cylatroListViewEx3.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx3.OptSQL")));
            cylatroListViewEx3.RefreshAllowed = true;
            cylatroListViewEx3.SaveButton = null;
            cylatroListViewEx3.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            cylatroListViewEx3.ShowEditToolTip = false;
            cylatroListViewEx3.ShowEditToolTipDuration = 2000;
            cylatroListViewEx3.Size = new System.Drawing.Size(145, 331);
            cylatroListViewEx3.SQLFrame = null;
            cylatroListViewEx3.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx3.SQLOverFill")));
            cylatroListViewEx3.SummaryControl = null;
            cylatroListViewEx3.TabIndex = 16;
            cylatroListViewEx3.ToggleWhiteAndGray = false;
            cylatroListViewEx3.UseCompatibleStateImageBehavior = false;
            cylatroListViewEx3.View = System.Windows.Forms.View.Details;
            cylatroListViewEx3.VirtualMode = true;
            cylatroListViewEx3.VisibleRows = 60;
            cylatroListViewEx3.SelectedIndexChanged += new System.EventHandler(updateLinkLists);
            // 
            // cylatroListViewEx1
            // 
            cylatroListViewEx1.AllowColumnReorder = true;
            cylatroListViewEx1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cylatroListViewEx1.AutoEvents = true;
            cylatroListViewEx1.AutoResizeLastColumn = false;
            cylatroListViewEx1.ContextMenuStrip = (cylatroListExMenu);
            cylatroListViewEx1.DataCountSummary = "";
            cylatroListViewEx1.DontMoveEditControl = false;
            cylatroListViewEx1.DontUseNotEditableRows = false;
            cylatroListViewEx1.EditableCellColor = System.Drawing.Color.LightPink;
            cylatroListViewEx1.FilterVerunden = true;
            cylatroListViewEx1.FullRowSelect = true;
            cylatroListViewEx1.GridLines = true;
            cylatroListViewEx1.HeaderImageWidth = 16;
            cylatroListViewEx1.HelpButton = null;
            cylatroListViewEx1.HelpURL = "";
            cylatroListViewEx1.HelpURLMulti = null;
            cylatroListViewEx1.HideSelection = false;
            cylatroListViewEx1.InitalCheckedStatus = true;
            cylatroListViewEx1.ItemHeight = 16;
            cylatroListViewEx1.CYLATROCheckBoxes = false;
            cylatroListViewEx1.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            cylatroListViewEx1.cylatroObjectType = null;
            cylatroListViewEx1.ListViewID = 0;
            cylatroListViewEx1.Location = new System.Drawing.Point(159, 6);
            cylatroListViewEx1.Name = "cylatroListViewEx1";
            cylatroListViewEx1.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx1.NotEditableRows")));
            cylatroListViewEx1.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.OptSQL")));
            cylatroListViewEx1.RefreshAllowed = true;
            cylatroListViewEx1.SaveButton = null;
            cylatroListViewEx1.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            cylatroListViewEx1.ShowEditToolTip = false;
            cylatroListViewEx1.ShowEditToolTipDuration = 2000;
            cylatroListViewEx1.Size = new System.Drawing.Size(675, 331);
            cylatroListViewEx1.SQLFrame = null;
            cylatroListViewEx1.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx1.SQLOverFill")));
            cylatroListViewEx1.SummaryControl = null;
            cylatroListViewEx1.TabIndex = 16;
            cylatroListViewEx1.ToggleWhiteAndGray = false;
            cylatroListViewEx1.UseCompatibleStateImageBehavior = false;
            cylatroListViewEx1.View = System.Windows.Forms.View.Details;
            cylatroListViewEx1.VirtualMode = true;
            cylatroListViewEx1.VisibleRows = 60;
            cylatroListViewEx1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnEingangElementOpen);
            // 
            // cylatroListViewEx2
            // 
            cylatroListViewEx2.AllowColumnReorder = true;
            cylatroListViewEx2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            cylatroListViewEx2.AutoEvents = true;
            cylatroListViewEx2.AutoResizeLastColumn = false;
            cylatroListViewEx2.DataCountSummary = "";
            cylatroListViewEx2.DontMoveEditControl = false;
            cylatroListViewEx2.DontUseNotEditableRows = false;
            cylatroListViewEx2.EditableCellColor = System.Drawing.Color.LightPink;
            cylatroListViewEx2.FilterVerunden = true;
            cylatroListViewEx2.FullRowSelect = true;
            cylatroListViewEx2.GridLines = true;
            cylatroListViewEx2.HeaderImageWidth = 16;
            cylatroListViewEx2.HelpButton = null;
            cylatroListViewEx2.HelpURL = "";
            cylatroListViewEx2.HelpURLMulti = null;
            cylatroListViewEx2.HideSelection = false;
            cylatroListViewEx2.InitalCheckedStatus = true;
            cylatroListViewEx2.ItemHeight = 16;
            cylatroListViewEx2.CYLATROCheckBoxes = false;
            cylatroListViewEx2.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            cylatroListViewEx2.cylatroObjectType = null;
            cylatroListViewEx2.ListViewID = 0;
            cylatroListViewEx2.Location = new System.Drawing.Point(8, 6);
            cylatroListViewEx2.MultiSelect = false;
            cylatroListViewEx2.Name = "cylatroListViewEx2";
            cylatroListViewEx2.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx2.NotEditableRows")));
            cylatroListViewEx2.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx2.OptSQL")));
            cylatroListViewEx2.RefreshAllowed = true;
            cylatroListViewEx2.SaveButton = null;
            cylatroListViewEx2.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            cylatroListViewEx2.ShowEditToolTip = false;
            cylatroListViewEx2.ShowEditToolTipDuration = 2000;
            cylatroListViewEx2.Size = new System.Drawing.Size(145, 331);
            cylatroListViewEx2.SQLFrame = null;
            cylatroListViewEx2.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx2.SQLOverFill")));
            cylatroListViewEx2.SummaryControl = null;
            cylatroListViewEx2.TabIndex = 18;
            cylatroListViewEx2.ToggleWhiteAndGray = false;
            cylatroListViewEx2.UseCompatibleStateImageBehavior = false;
            cylatroListViewEx2.View = System.Windows.Forms.View.Details;
            cylatroListViewEx2.VirtualMode = true;
            cylatroListViewEx2.VisibleRows = 60;
            cylatroListViewEx2.SelectedIndexChanged += new System.EventHandler(updateLieferscheinLinkLists);
            // 
            // cylatroListViewEx4
            // 
            cylatroListViewEx4.AllowColumnReorder = true;
            cylatroListViewEx4.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cylatroListViewEx4.AutoEvents = true;
            cylatroListViewEx4.AutoResizeLastColumn = false;
            cylatroListViewEx4.ContextMenuStrip = (cylatroListExMenu);
            cylatroListViewEx4.DataCountSummary = "";
            cylatroListViewEx4.DontMoveEditControl = false;
            cylatroListViewEx4.DontUseNotEditableRows = false;
            cylatroListViewEx4.EditableCellColor = System.Drawing.Color.LightPink;
            cylatroListViewEx4.FilterVerunden = true;
            cylatroListViewEx4.FullRowSelect = true;
            cylatroListViewEx4.GridLines = true;
            cylatroListViewEx4.HeaderImageWidth = 16;
            cylatroListViewEx4.HelpButton = null;
            cylatroListViewEx4.HelpURL = "";
            cylatroListViewEx4.HelpURLMulti = null;
            cylatroListViewEx4.HideSelection = false;
            cylatroListViewEx4.InitalCheckedStatus = true;
            cylatroListViewEx4.ItemHeight = 16;
            cylatroListViewEx4.CYLATROCheckBoxes = false;
            cylatroListViewEx4.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            cylatroListViewEx4.cylatroObjectType = null;
            cylatroListViewEx4.ListViewID = 0;
            cylatroListViewEx4.Location = new System.Drawing.Point(159, 6);
            cylatroListViewEx4.Name = "cylatroListViewEx4";
            cylatroListViewEx4.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("cylatroListViewEx4.NotEditableRows")));
            cylatroListViewEx4.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx4.OptSQL")));
            cylatroListViewEx4.RefreshAllowed = true;
            cylatroListViewEx4.SaveButton = null;
            cylatroListViewEx4.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.None;
            cylatroListViewEx4.ShowEditToolTip = false;
            cylatroListViewEx4.ShowEditToolTipDuration = 2000;
            cylatroListViewEx4.Size = new System.Drawing.Size(675, 331);
            cylatroListViewEx4.SQLFrame = null;
            cylatroListViewEx4.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("cylatroListViewEx4.SQLOverFill")));
            cylatroListViewEx4.SummaryControl = null;
            cylatroListViewEx4.TabIndex = 17;
            cylatroListViewEx4.ToggleWhiteAndGray = false;
            cylatroListViewEx4.UseCompatibleStateImageBehavior = false;
            cylatroListViewEx4.View = System.Windows.Forms.View.Details;
            cylatroListViewEx4.VirtualMode = true;
            cylatroListViewEx4.VisibleRows = 60;
            cylatroListViewEx4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(OnEingangssElementOpen);
            // 
            // cylatroListExMenu
            // 
            cylatroListExMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { 
            toolStripMenuItem1});
            cylatroListExMenu.Name = "cylatroListExMenu";
            cylatroListExMenu.Size = new System.Drawing.Size(147, 26);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(146, 22);
            toolStripMenuItem1.Text = "Öffne Artikel";
            toolStripMenuItem1.Click += new System.EventHandler(onEingangssElementOpen);
            // 
            // cylatroContainerPanel1
            // 
            cylatroContainerPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cylatroContainerPanel1.Controls.Add(createEAN128);
            cylatroContainerPanel1.Controls.Add(button1);
            cylatroContainerPanel1.Location = new System.Drawing.Point(0, 452);
            cylatroContainerPanel1.Name = "cylatroContainerPanel1";
            cylatroContainerPanel1.Size = new System.Drawing.Size(856, 46);
            cylatroContainerPanel1.TabIndex = 15;
            // 
            // createEAN128
            // 
            createEAN128.Anchor = ((System.Windows.Forms.AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Right))));
            createEAN128.Location = new System.Drawing.Point(639, 10);
            createEAN128.Name = "createEAN128";
            createEAN128.Size = new System.Drawing.Size(109, 23);
            createEAN128.TabIndex = 1;
            createEAN128.Text = "EAN128 Drucken";
            createEAN128.UseVisualStyleBackColor = true;
            createEAN128.Click += new System.EventHandler(PrintEtikett_Click);
            // 
            // button1
            // 
            button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            button1.BackColor = System.Drawing.SystemColors.Control;
            button1.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            button1.Location = new System.Drawing.Point(754, 10);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(90, 23);
            button1.TabIndex = 0;
            button1.Text = "Abbrechen";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(cylatroButton4_Click);
            // 
            // cylatroContainerPanel2
            // 
            cylatroContainerPanel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            cylatroContainerPanel2.Controls.Add(btnZuruecksetzen);
            cylatroContainerPanel2.Controls.Add(btnSuchen);
            cylatroContainerPanel2.Controls.Add(_searchTextBox);
            cylatroContainerPanel2.Controls.Add(btnVorherigerMonat);
            cylatroContainerPanel2.Controls.Add(dateTimePicker2);
            cylatroContainerPanel2.Controls.Add(btnNaechsterMonat);
            cylatroContainerPanel2.Location = new System.Drawing.Point(0, 50);
            cylatroContainerPanel2.Name = "cylatroContainerPanel2";
            cylatroContainerPanel2.Size = new System.Drawing.Size(856, 31);
            cylatroContainerPanel2.TabIndex = 15;
            // 
            // btnSuchen
            // 
            btnSuchen.Anchor = ((AnchorStyles)((AnchorStyles.Top 
            | AnchorStyles.Right)));
            btnSuchen.Location = new System.Drawing.Point(801, 3);
            btnSuchen.Name = "btnSuchen";
            btnSuchen.Size = new System.Drawing.Size(43, 23);
            btnSuchen.TabIndex = 17;
            btnSuchen.Text = mellaRel.cylatroResourceManagerCpp.GetString("SUCHEN");
            btnSuchen.UseVisualStyleBackColor = true;
            btnSuchen.Click += new System.EventHandler(refreshLists);
            // 
            // btnZuruecksetzen
            // 
            btnZuruecksetzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnZuruecksetzen.BackColor = System.Drawing.SystemColors.Control;
            btnZuruecksetzen.Image = ((System.Drawing.Image)(resources.GetObject("LHthVchNCl.Image")));
            btnZuruecksetzen.Location = new System.Drawing.Point(472, 3);
            btnZuruecksetzen.Name = "btnZuruecksetzen";
            btnZuruecksetzen.Size = new System.Drawing.Size(23, 23);
            btnZuruecksetzen.TabIndex = 16;
            btnZuruecksetzen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnZuruecksetzen.UseVisualStyleBackColor = true;
            btnZuruecksetzen.Click += new System.EventHandler(cylatroButton1_Click);
            // 
            // _searchTextBox
            // 
            _searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _searchTextBox.BackColor = System.Drawing.Color.White;
            _searchTextBox.ExecuteSQLOnEmptyEnter = false;
            _searchTextBox.Filter = null;
            _searchTextBox.ForeColor = System.Drawing.Color.Gray;
            _searchTextBox.initialValue = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_SUCHE_ARTIKELNUMMER");
            _searchTextBox.cylatroListViewEx = null;
            _searchTextBox.Location = new System.Drawing.Point(501, 5);
            _searchTextBox.Name = "_searchTextBox";
            _searchTextBox.Numeric = false;
            _searchTextBox.OnlyThrowBeforeClicked = false;
            _searchTextBox.Required = false;
            _searchTextBox.Size = new System.Drawing.Size(293, 20);
            _searchTextBox.TabIndex = 15;
            _searchTextBox.Text = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_SUCHE_ARTIKELNUMMER");
            _searchTextBox.UseClearBox = true;
            _searchTextBox.ValidateOnBlur = false;
            _searchTextBox.Validation = ValidationType.None;
            _searchTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(cylatroTextBox2_KeyPress);
            _searchTextBox.Leave += new System.EventHandler(cylatroButton5_Click);
            // 
            // btnVorherigerMonat
            // 
            btnVorherigerMonat.Location = new System.Drawing.Point(12, 3);
            btnVorherigerMonat.Name = "btnVorherigerMonat";
            btnVorherigerMonat.Size = new System.Drawing.Size(23, 23);
            btnVorherigerMonat.TabIndex = 13;
            btnVorherigerMonat.Text = "<";
            btnVorherigerMonat.UseVisualStyleBackColor = true;
            btnVorherigerMonat.Click += new System.EventHandler(Bplus_Click);
            // 
            // dateTimePicker2
            // 
            dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dateTimePicker2.Location = new System.Drawing.Point(41, 5);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new System.Drawing.Size(101, 20);
            dateTimePicker2.TabIndex = 14;
            dateTimePicker2.ValueChanged += new System.EventHandler(linkLists);
            // 
            // btnNaechsterMonat
            // 
            btnNaechsterMonat.Location = new System.Drawing.Point(148, 3);
            btnNaechsterMonat.Name = "btnNaechsterMonat";
            btnNaechsterMonat.Size = new System.Drawing.Size(23, 23);
            btnNaechsterMonat.TabIndex = 12;
            btnNaechsterMonat.Text = ">";
            btnNaechsterMonat.UseVisualStyleBackColor = true;
            btnNaechsterMonat.Click += new System.EventHandler(Wplus_Click);
            // 
            // cylatroDialogHeader1
            // 
            cylatroDialogHeader1.BackColor = System.Drawing.Color.White;
            cylatroDialogHeader1.Description = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSJOURNAL_DESC");
            cylatroDialogHeader1.Dock = System.Windows.Forms.DockStyle.Top;
            cylatroDialogHeader1.HelpImage = null;
            cylatroDialogHeader1.HelpText = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSJOURNAL_HELPTEXT");
            cylatroDialogHeader1.HelpUrl = "";
            cylatroDialogHeader1.Location = new System.Drawing.Point(0, 0);
            cylatroDialogHeader1.Margin = new System.Windows.Forms.Padding(0);
            cylatroDialogHeader1.Name = "cylatroDialogHeader1";
            cylatroDialogHeader1.Size = new System.Drawing.Size(856, 50);
            cylatroDialogHeader1.TabIndex = 0;
            cylatroDialogHeader1.Text = mellaRel.cylatroResourceManagerCpp.GetString("XMSG_WAREN_LAGER_VERWALTUNG_BESTANDSVERAENDERUNGEN_WARENLAGEREINGANG_WARENEINGANGSJOURNAL_TITLE");
            cylatroDialogHeader1.TextImage = melveFen.Properties.Resources.Wawi_Wareneingang_Verlauf;
            cylatroDialogHeader1.TextResourceName = "";
            // 
            // tabControl1
            // 
            tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new System.Drawing.Point(3, 87);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(850, 369);
            tabControl1.TabIndex = 17;
            tabControl1.SelectedIndexChanged += new System.EventHandler(onTabControlIndexChanged);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(cylatroListViewEx1);
            tabPage1.Controls.Add(cylatroListViewEx3);
            tabPage1.Location = new System.Drawing.Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(842, 343);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Barcode';";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(cylatroListViewEx2);
            tabPage2.Controls.Add(cylatroListViewEx4);
            tabPage2.Location = new System.Drawing.Point(4, 22);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(842, 343);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Barcode Dokumente";
            tabPage2.UseVisualStyleBackColor = true;
            // 
            // WarenLagerEingangHistory
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(856, 497);
            Controls.Add(tabControl1);
            Controls.Add(cylatroContainerPanel1);
            Controls.Add(cylatroContainerPanel2);
            Controls.Add(cylatroDialogHeader1);
            MinimumSize = new System.Drawing.Size(872, 535);
            Name = "WarenLagerEingangHistory";
            Text = "Warenlager Wareneingang";
            cylatroListExMenu.ResumeLayout(false);
            cylatroContainerPanel1.ResumeLayout(false);
            cylatroContainerPanel2.ResumeLayout(false);
            cylatroContainerPanel2.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

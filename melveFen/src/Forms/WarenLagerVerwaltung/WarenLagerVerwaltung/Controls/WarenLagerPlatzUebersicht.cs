/*
 * Runs a storage-place panel: an upper, editable list of the places in one warehouse and a lower
 * list of goods receipts booked to the places selected above. The warehouse key arrives through
 * the int constructor or InitControlMitKWarenLager and is stored in kWarenlager. That key limits
 * the upper list and the name-uniqueness check, and it is passed to the new-place dialog.
 * Selecting rows joins their kWarenLagerPlatz keys into a comma-separated string, which either
 * filters the lower list or becomes the IN list of a status UPDATE sent from the context menu.
 * Cell edits in the upper list are written back through a cylatroWarenlagerplatz object after
 * checks on the status and the name.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using mellaRel.StructsAndEnums;
using talteNor.cylatroListViewEx;
using privaNix;
using prireTec;
using prireTec.classes.solsaTec;

#endregion

namespace melveFen.Forms.WarenLagerVerwaltung.WarenLagerVerwaltung.Controls
{
    public partial class WarenLagerPlatzUebersicht : UserControl
    {
        #region Constructors

        /// <summary>
        /// This constructor sets up headers, the status combo and the menu handlers but loads no
        /// places, so kWarenlager stays 0 until InitControlMitKWarenLager is called.
        /// </summary>
        public WarenLagerPlatzUebersicht()
        {
            InitializeComponent();

            // Set after InitializeComponent, because the designer code assigns ListViewID 0 to
            // both lists.
            cylatroListViewExWarenLagerPlatz.ListViewID = 263;
            cylatroListViewExWarenlagerplatzAbfuellung.ListViewID = 264;

            // Index 0 is selected before the handler is attached, so this first selection does not
            // add a status filter or trigger a reload.
            cylatroListViewComboBoxWarenLagerPlatzStatus.Init(ComboBoxDataSet.ComboBoxSelect.WMS_WarenLagerPlatzStatus, true);
            cylatroListViewComboBoxWarenLagerPlatzStatus.SelectedIndex = 0;
            cylatroListViewComboBoxWarenLagerPlatzStatus.SelectedIndexChanged += cylatroListViewComboBoxWarenLagerPlatzStatus_SelectedIndexChanged;

            // Both column layouts must exist before any data load.
            Init_cylatroListViewExWarenLagerPlatzSQLHeader();
            Init_cylatroListViewExWarenLagerplatzEinlagerung();

            setztOLnicht2AbgenommenToolStripMenuItem.Click += setztOLnicht2AbgenommenToolStripMenuItem_Click;
            setztOLnicht3FertigToolStripMenuItem.Click += setztOLnicht3FertigToolStripMenuItem_Click;
            setzt0LnichtToFertigToolsStripMenuItem.Click += setzt0LnichtToFertigToolsStripMenuItem_Click;
        }

        /// <summary>
        /// Key of the warehouse whose places are shown. It goes into the lagerFilter, the
        /// duplicate-name lookup and the WarenLagerPlatzAssistent call.
        /// </summary>
        private int kWarenlager;

        public WarenLagerPlatzUebersicht(int kWarenlager)
        {
            // Stored before any setup runs, so the lagerFilter built by the final load below
            // already uses this key.
            this.kWarenlager = kWarenlager;
            InitializeComponent();

            cylatroListViewExWarenLagerPlatz.ListViewID = 263;
            cylatroListViewExWarenlagerplatzAbfuellung.ListViewID = 264;

            cylatroListViewComboBoxWarenLagerPlatzStatus.Init(ComboBoxDataSet.ComboBoxSelect.WMS_WarenLagerPlatzStatus, true);
            cylatroListViewComboBoxWarenLagerPlatzStatus.SelectedIndex = 0;
            cylatroListViewComboBoxWarenLagerPlatzStatus.SelectedIndexChanged += cylatroListViewComboBoxWarenLagerPlatzStatus_SelectedIndexChanged;

            Init_cylatroListViewExWarenLagerPlatzSQLHeader();
            Init_cylatroListViewExWarenLagerplatzEinlagerung();

            setztOLnicht2AbgenommenToolStripMenuItem.Click += setztOLnicht2AbgenommenToolStripMenuItem_Click;
            setztOLnicht3FertigToolStripMenuItem.Click += setztOLnicht3FertigToolStripMenuItem_Click;
            setzt0LnichtToFertigToolsStripMenuItem.Click += setzt0LnichtToFertigToolsStripMenuItem_Click;

            // Only this constructor loads the place list right away.
            Init_cylatroListViewExWarenLagerPlatz(true);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Collects the keys of all selected places and updates them with a single UPDATE, then
        /// reloads the list. At least one row must be selected, because element 0 is read directly.
        /// Example: selected keys 5, 9 and 12 with status 3 give "UPDATE WarenLagerPlatz SET
        /// nStatus = 3 WHERE kWarenLagerPlatz IN (5,9,12)".
        /// </summary>
        private void setWarenPlatzStatus(int status)
        {

            string selectedPlatzIDs = cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects[0].get("kWarenLagerPlatz", true);

            // The loop starts at 1 because element 0 already seeds the string. Entries that are
            // the same object as the first are not appended again.
            for (int i = 1; i < cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects.Count; i++)
            {
                cylatroObject platz = cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects[i];
                if (platz != cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects[0])
                {
                    selectedPlatzIDs += "," + platz.get("kWarenLagerPlatz", true);
                }
            }

            DB.executeCommandSQL(string.Format("UPDATE WarenLagerPlatz SET nStatus = {0} WHERE kWarenLagerPlatz IN ({1})", status, selectedPlatzIDs));
            // Every reload in this class sets RefreshAllowed to true right before refreshData.
            cylatroListViewExWarenLagerPlatz.RefreshAllowed = true;
            cylatroListViewExWarenLagerPlatz.refreshData();
        }

        /// <summary>
        /// Setzt die Abfrage der Lagerplatzliste und lädt die Liste auf Wunsch neu
        /// </summary>
        /// <param name="refresh">lädt die Liste neu, wenn der Wert true ist.</param>
        private void Init_cylatroListViewExWarenLagerPlatz(bool refresh = true)
        {
            // When refresh is false, only the frame is cleared and the list keeps its current rows
            // until a later reload.
            cylatroListViewExWarenLagerPlatz.SQLFrame = "";

            if (refresh)
                Refresh_cylatroListViewExWarenLagerPlatzBySQLFrame();
        }

        /// <summary>
        /// Initialisiert den Warenlagerplatz und setzt die Filter zurück
        /// </summary>
        /// <param name="kWarenLager">Schlüssel des Warenlagers.</param>
        public void InitControlMitKWarenLager(int kWarenLager)
        {
            // The key is replaced first, and the filters are reset before they are rebuilt. This
            // way the filter for the previous warehouse does not stay alongside the one built for
            // the new key.
            this.kWarenlager = kWarenLager;

            cylatroListViewExWarenLagerPlatz.SQLFrame = "";
            cylatroListViewExWarenLagerPlatz.resetFilterList();
            Init_cylatroListViewExWarenLagerPlatz();

        }

        /// <summary>
        /// Aktualisiert die Tabelle der Lagerplätze
        /// </summary>
        private void Refresh_cylatroListViewExWarenLagerPlatzBySQLFrame()
        {
            // All five filters are built again on every call under fixed names. Example:
            // kWarenlager 7 gives the condition "kWarenlager = 7".
            cylatroListViewExFilter lagerFilter = new cylatroListViewExFilter("lagerFilter", string.Format("kWarenlager = {0}", kWarenlager));
            cylatroListViewExWarenLagerPlatz.addFilter(lagerFilter);

            //Volltextsuche
            cylatroListViewExFilter volltextFilter = new cylatroListViewExFilter("fltVolltext", cylatroTextBoxVolltextSuFilter);
            // The Latin1_general_CI_AI collation makes the LIKE match ignore case and accents, for
            // both the name and the description. The text box value is bound as @fltVolltext and
            // wrapped in wildcards, so any substring matches.
            volltextFilter.addWhereSQL("(cName collate Latin1_general_CI_AI LIKE '%'+@fltVolltext+'%' OR WarenlagerPlätze.cBeschreibung collate Latin1_general_CI_AI LIKE '%'+@fltVolltext+'%')");
            volltextFilter.setOperation("AND");
            cylatroListViewExWarenLagerPlatz.addFilter(volltextFilter);

            //Warengruppen Filter
            cylatroListViewExFilter filterWarenGruppe = new cylatroListViewExFilter("fltWarenGruppe", cylatroTextBoxWarenGruppeFilter);

            // No WHERE clause is added to this filter here; it is only tied to the text box.
            cylatroListViewExWarenLagerPlatz.addFilter(filterWarenGruppe);

            //Platz mit ware
            cylatroListViewExComboBoxWarenLagerPlatzWarenLaden.Init(ComboBoxDataSet.ComboBoxSelect.WarenLagerPlatzTyp, true);
            cylatroListViewExFilter filterWarenPlatzMitWare = new cylatroListViewExFilter("fltWarenPlatzMitWare", cylatroListViewExComboBoxWarenLagerPlatzWarenLaden);
            // Member is set to the same string as the filter name.
            filterWarenPlatzMitWare.Member = "fltWarenPlatzMitWare";
            cylatroListViewExWarenLagerPlatz.addFilter(filterWarenPlatzMitWare);

            cylatroListViewComboBoxWarenlagerPlatzTyp.Init(ComboBoxDataSet.ComboBoxSelect.WMS_WarenLagerPlatzStatus, true);
            cylatroListViewExFilter filterWarenlagerPlatzTyp = new cylatroListViewExFilter("fltWarenlagerPlatzTyp", cylatroListViewComboBoxWarenlagerPlatzTyp);
            filterWarenlagerPlatzTyp.Member = "fltWarenlagerPlatzTyp";
            cylatroListViewExWarenLagerPlatz.addFilter(filterWarenlagerPlatzTyp);

            cylatroListViewExWarenLagerPlatz.RefreshAllowed = true;
            cylatroListViewExWarenLagerPlatz.refreshData();
        }

        /// <summary>
        /// Builds the seven columns of the place list. ValueMappings translate stored values into
        /// the text that is shown, and EditMode decides whether a cell is edited through a text box
        /// or a combo box.
        /// </summary>
        private void Init_cylatroListViewExWarenLagerPlatzSQLHeader()
        {
            // Attribute für cylatroListViewExWarenLagerplatz
            List<cylatroListViewExHeader> header = new List<cylatroListViewExHeader>();

            cylatroListViewExHeader headerItem = new cylatroListViewExHeader(1, 0, "cName", "Name");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            header.Add(headerItem);

            headerItem = new cylatroListViewExHeader(2, 1,  "nLagerplatzTyp", "Lagerplatzttyp");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
            headerItem.ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.WarenLagerPlatzTyp;

            // The place types are read once, when the control is built. Types created later are
            // not mapped until the control is constructed again.
            cylatroWarenlagerplatztypList warenlagerplatztypList = new cylatroWarenlagerplatztypList();
            warenlagerplatztypList.getAllObjects();
            foreach (cylatroWarenlagerplatztyp warenlagerplatzTyp in warenlagerplatztypList)
            {
                headerItem.ValueMappings.pushValue(warenlagerplatzTyp.kWarenLagerPlatzTyp.ToString(), warenlagerplatzTyp.cName);
            }
            
            header.Add(headerItem);

            headerItem = new cylatroListViewExHeader(3, 2, "cBeschreibung", "Breschreibung");
            header.Add(headerItem);

            // The dimension and weight columns are floats rounded to four places, so 1.23456 is
            // shown as 1.2346.
            headerItem = new cylatroListViewExHeader(4, 3, "fBreite", "Breite");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headerItem.SQLDbType = SqlDbType.Float;
            headerItem.RoundHeader = true;
            headerItem.RoundAnzahlStellen = 4;
            header.Add(headerItem);

            headerItem = new cylatroListViewExHeader(5, 4, "fHöhe", "Höhe");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headerItem.SQLDbType = SqlDbType.Float;
            headerItem.RoundHeader = true;
            headerItem.RoundAnzahlStellen = 4;
            header.Add(headerItem);

            headerItem = new cylatroListViewExHeader(6, 5, "fLaenge", "Länge");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headerItem.SQLDbType = SqlDbType.Float;
            headerItem.RoundHeader = true;
            headerItem.RoundAnzahlStellen = 4;
            header.Add(headerItem);

            headerItem = new cylatroListViewExHeader(7, 6, "fGewichtMax", "GewichtMax");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox;
            headerItem.SQLDbType = SqlDbType.Float;
            headerItem.RoundHeader = true;
            headerItem.RoundAnzahlStellen = 4;
            header.Add(headerItem);

            // Maps status values 0 to 3 to display text. The edit handler refuses value 2 from
            // this combo, and the context menu writes only 0, 1 and 3.
            headerItem = new cylatroListViewExHeader(8, 7, "nStatus", "Status");
            headerItem.ValueMappings.pushValue(0, "Nicht Belegt");
            headerItem.ValueMappings.pushValue(1, "Nicht Fertig");
            headerItem.ValueMappings.pushValue(2, "Nicht abgefüllt");
            headerItem.ValueMappings.pushValue(3, "Fertig");
            headerItem.EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.ComboBox;
            headerItem.ComboBoxSelect = ComboBoxDataSet.ComboBoxSelect.WMS_WarenLagerPlatzStatus;
            header.Add(headerItem);

            // The hidden key column provides the kWarenLagerPlatz value that the selection, status
            // and edit handlers read from each row. The second entry adds aliased name and
            // item-number columns.
            cylatroListViewExWarenLagerPlatz.SQLOverFill.Add("WarenlagerPlätze.kWarenlagerPlatz{HIDDEN}");
            cylatroListViewExWarenLagerPlatz.SQLOverFill.Add(" wafn.cName AS WarenlagerplatzName,war.cWarenNr as WarenlagerplatzWarenNr, wafn.cName AS WarenlagerplatzWarenName");
            cylatroListViewExWarenLagerPlatz.setListViewHeader(header);
            cylatroListViewExWarenLagerPlatz.AutoResizeLastColumn = true;
        }

        #endregion

        /// <summary>
        /// Hier kommen alle Warenlagerplatzeinlagerung hin.
        /// </summary>
        private void Init_cylatroListViewExWarenLagerplatzEinlagerung()
        {
            // Only the columns of the lower list are defined here. Its query and filter are set in
            // FilterAbfuellungTable, so it loads nothing until a place is selected.
            List<cylatroListViewExHeader> headerEinlagerung = new List<cylatroListViewExHeader>();

            cylatroListViewExHeader einlagerungHeader = new cylatroListViewExHeader(1, 0, "cLieferscheinNr", "Lieferscheinnummer");
            headerEinlagerung.Add(einlagerungHeader);
            einlagerungHeader = new cylatroListViewExHeader(2, 1, "cWarenName", "Waren Name");
            headerEinlagerung.Add(einlagerungHeader);
            einlagerungHeader = new cylatroListViewExHeader(3, 2, "cWarenNr", "Waren Nr.");
            headerEinlagerung.Add(einlagerungHeader);
            einlagerungHeader = new cylatroListViewExHeader(4, 3, "cLigerName", "Lieferant");
            headerEinlagerung.Add(einlagerungHeader);
            einlagerungHeader = new cylatroListViewExHeader(5, 4, "cLieferantenBestellnummer", "Lieferanten.Bestell.Nr.");
            headerEinlagerung.Add(einlagerungHeader);

            cylatroListViewExWarenlagerplatzAbfuellung.setListViewHeader(headerEinlagerung);
            cylatroListViewExWarenlagerplatzAbfuellung.AutoResizeLastColumn = true;
        }

        /// <summary>
        /// Drops any earlier fltStatus filter and adds one for indexes 1 to 3, so the status
        /// filters never stack. Index 3, for example, adds "WarenLagerPlätze.nStatus = 3". Index 0
        /// or any other index leaves the list without a status filter; the list is reloaded in
        /// every case.
        /// </summary>
        private void cylatroListViewComboBoxWarenLagerPlatzStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            cylatroListViewExWarenLagerPlatz.deleteFilter("fltStatus");

            switch (cylatroListViewComboBoxWarenLagerPlatzStatus.SelectedIndex)
            {
                case 1:
                    cylatroListViewExFilter filterNichtFertig = new cylatroListViewExFilter("fltStatus",
                        string.Format("WarenLagerPlätze.nStatus = 1"));
                    cylatroListViewExWarenLagerPlatz.addFilter(filterNichtFertig);
                    break;
                case 2:
                    cylatroListViewExFilter filterNichtBelegt = new cylatroListViewExFilter("fltStatus",
                        string.Format("WarenLagerPlätze.nStatus = 2"));
                    cylatroListViewExWarenLagerPlatz.addFilter(filterNichtBelegt);
                    break;
                case 3:
                    cylatroListViewExFilter filterFertig = new cylatroListViewExFilter("fltStatus",
                        string.Format("WarenLagerPlätze.nStatus = 3"));
                    cylatroListViewExWarenLagerPlatz.addFilter(filterFertig);
                    break;
                default:
                    break;
            }
            cylatroListViewExWarenLagerPlatz.RefreshAllowed = true;
            cylatroListViewExWarenLagerPlatz.refreshData();

        }


        /// <summary>
        /// Builds the same comma-separated key list as setWarenPlatzStatus. With an empty
        /// selection, for instance between two clicks, nothing happens and the lower list keeps its
        /// last result.
        /// </summary>
        private void cylatroListViewExWarenLagerPlatz_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects.Count > 0)
            {
                string selectedPlatzIDs = cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects[0].get("kWarenLagerPlatz", true);

                for (int i = 1; i < cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects.Count; i++)
                {
                    cylatroObject platz = cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects[i];
                    if (platz != cylatroListViewExWarenLagerPlatz.SelectedCYLATROObjects[0])
                    {
                        selectedPlatzIDs += "," + platz.get("kWarenLagerPlatz", true);
                    }
                }
                
                FilterAbfuellungTable(selectedPlatzIDs);
            }
        }

        private void FilterAbfuellungTable(string warenplaetze)
        {
            // The frame is replaced on every selection. It returns distinct goods receipts with
            // nStatus 0 and a positive booked quantity that have no WarenbewegungSub row with a
            // null type and no Wareneingang_Charge row. The movement's place must be at most 0 or
            // equal the place named 'INW', and the item must carry either a best-before date or a
            // batch number.
            cylatroListViewExWarenlagerplatzAbfuellung.SQLFrame = @"SELECT   DISTINCT
                            Wareneingang.cLieferscheinNr,
                            Wareneingang.dErstellt,
                            Wareneingang.nDruck,
                            Wareneingang.kWareneingang,
                            Ware.kArtikel,
                            wafn.cName AS cWarenName,
                            Ware.cWarenNr as cWarenNr,
                            Lieferant.cName as cLigerName,
                            Wareneingang.cLieferantenBestellnummer
                    FROM    Wareneingang 
                            INNER JOIN Warenbewegung ON (Wareneingang.kWareneingang=Warenbewegung.kBuchungsgrundID)
                            INNER JOIN Ware ON (Warenbewegung.kWarenID = Ware.kArtikel)
                            INNER JOIN WarenSprache wafn ON (Ware.kArtikel = wafn.kArtikel) AND (wafn.kSprache = 1)
                            INNER JOIN Lieferant on (Lieferant.kLieferant = Wareneingang.kLieferant)
                    WHERE Wareneingang.nStatus=0 AND dFertigstellung='19000101' AND Warenbewegung.fMenge>0 
                        AND NOT EXISTS (SELECT Warenbewegung.kBuchungsgrundID FROM dbo.WarenbewegungSub WHERE Warenbewegung.kBuchungsgrundID = WarenbewegungSub.kBuchungsgrundID AND WarenbewegungSub.WarenbewegungTyp is NULL) AND 
                            ((Warenbewegung.kWarenLagerplatz <= 0) OR (ISNULL(Warenbewegung.kWarenLagerplatz, 1) = ISNULL((select top 1 kWarenLagerPlatz from WarenlagerPlätze where cName='INW'), 0)))
                       AND (Warenbewegung.kBuchungsgrundID NOT IN
                                    (SELECT kWareneingang
                                      FROM Wareneingang_Charge))
                       AND (((Ware.dMHD != '19000101 00:00:00') AND (Ware.dMHD IS NOT NULL)) OR ((Ware.cChargenNr > '0') AND (Ware.cChargenNr IS NOT NULL OR Ware.cChargenNr <> '')))";

            // Removing the old filter first keeps repeated selections from stacking several
            // fltWarenbewegung conditions.
            cylatroListViewExWarenlagerplatzAbfuellung.deleteFilter("fltWarenbewegung");

            // Example: selected keys 5 and 9 give "WarenBewegung.kWarenLagerPlatz IN (5,9)".
            cylatroListViewExFilter filterWarenbewegung = new cylatroListViewExFilter("fltWarenbewegung", string.Format(@"WarenBewegung.kWarenLagerPlatz IN ({0})",
                warenplaetze));
            cylatroListViewExWarenlagerplatzAbfuellung.addFilter(filterWarenbewegung);

            cylatroListViewExWarenlagerplatzAbfuellung.RefreshAllowed = true;
            cylatroListViewExWarenlagerplatzAbfuellung.refreshData();
        }

        /// <summary>
        /// Sind bestimmte Werte im Grid, wird in der Datenbank aktualisiert.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cylatroListViewExWarenLagerPlatz_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // Ort ändern
            cylatroWarenlagerplatz platz = new cylatroWarenlagerplatz(e.Object.getInt("kWarenLagerPlatz", false));
            // The place is loaded by its key. On every edit, all four dimension values are copied
            // from the row, whichever column changed.
            platz.fBreite = e.Object.getDouble("fBreite", false);
            platz.fHoehe = e.Object.getDouble("fHöhe", false);
            platz.fLaenge = e.Object.getDouble("fLaenge", false);
            platz.fGewichtMax = e.Object.getDouble("fGewichtMax", false);

            // HeaderID 2 is the place type column defined in
            // Init_cylatroListViewExWarenLagerPlatzSQLHeader.
            if (e.Header.HeaderID == 2)
            {
                platz.kWarenLagerPlatzTyp = (cylatroWarenlagerplatz.Platztyp)e.Object.getInt("nLagerPlatzTyp", false);
            }
            // Edits of the status column stop when the new value is 2. The row gets back the
            // place's stored status, a message is shown and the list reloads, with nothing written
            // to the database.
            if (e.Header.HeaderID == 8)
            {
                if (e.Object.getInt("nStatus", false) == 2)
                {
                    e.Object.set("nStatus", (int)platz.nStatus);
                    cylatroMessageBox.Show("Warenlagerplatztyp ist nicht veränderbar. Für den GoodsIn muss ein entsprechender Platz angelegt werden.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cylatroListViewExWarenLagerPlatz.refreshData();
                    return;
                }

                platz.nStatus = (cylatroWarenlagerplatz.Status)e.Object.getInt("nStatus", false);
            }

            // A changed name is checked against the active places of the same warehouse. A match
            // with key > 0 returns before updateInDB, so the dimension, type and status values
            // from this edit are not saved either.
            if (e.Object.get("cName", true) != platz.cName)
            {
                cylatroWarenlagerplatz placeExist =new cylatroWarenlagerplatz();
                placeExist.fillByWarenAktivLagerPlatz(e.Object.get("cName", true), kWarenlager);

                if (placeExist.kWarenLagerPlatz > 0)
                {
                    e.Object.set("nStatus", platz.nStatus.ToString());
                    cylatroMessageBox.Show("Lagerplatz mit bestimmten Name existiert schon. Wählen Sie einen anderen Namen.", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    cylatroListViewExWarenLagerPlatz.refreshData();
                    return;
                }

                platz.cName = e.Object.get("cName", true);
            }

            // The update is reached only if neither check above returned early.
            platz.FilledFromDB = true;
            platz.updateInDB();
        }

        /// <summary>
        /// Each menu handler passes a fixed status to setWarenPlatzStatus. The menu offers 0, 1 and
        /// 3, and it acts on every selected row at once.
        /// </summary>
        private void setztOLnicht2AbgenommenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setWarenPlatzStatus(0);
        }

        private void setztOLnicht3FertigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setWarenPlatzStatus(1);
        }
        private void setzt0LnichtToFertigToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            setWarenPlatzStatus(3);
        }

  
        /// <summary>
        /// Opens the new-place assistant modally with the warehouse key as a string. The place list
        /// is not reloaded afterwards, so new places appear only after the next refresh.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            WarenLagerPlatzAssistent warenLagerPlatzNeu = new WarenLagerPlatzAssistent(kWarenlager.ToString());
            warenLagerPlatzNeu.ShowDialog();            

        }
    }
}

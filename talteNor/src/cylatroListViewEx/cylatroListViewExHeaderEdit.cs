/*
 * A dialog that lets the user pick which columns of the list identified by nListViewID are shown,
 * and set their order, custom title, width and rounding. The result is stored in
 * tListViewExHeader, scoped by user key and computer name. The working state is lHeadersEnabled, a
 * list of header objects built from lHeadersAvailable. Activate, delete, move, import, user switch
 * and reset replace or reorder that list; where it changed, the enabled view is rebuilt through
 * GenerateHeaders and ColorizeHeaders recolours both views. Cell edits flow the other way, from
 * the view rows back into lHeadersEnabled. Saving deletes the chosen scope's rows and then inserts
 * the rows shown in the enabled view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using prireTec.classes.solsaTec;
using mellaRel;
using prireTec;
using System.Data;
using Newtonsoft.Json;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// This dialog edits which columns of list nListViewID are enabled, their order, titles, widths
    /// and rounding. It stores them per user and per computer.
    /// </summary>
    public class cylatroListViewExHeaderEdit : Form
    {
        /// <summary>Die Rechte des angemeldeten Benutzers an den Listen (siehe <see cref="ListviewRights"/>).</summary>
        public static ListviewRights listviewRights
        {
            // The property only forwards to the static ListviewRights.Aktuell, so a set here
            // changes that shared value for every reader of it.
            get => ListviewRights.Aktuell;
            set => ListviewRights.Aktuell = value;
        }

        /// <summary>
        /// The field behind this property is replaced on a user switch, reset or import, so the
        /// caller sees the last list.
        /// </summary>
        public List<cylatroListViewExHeader> lEnabledHeaders { get { return lHeadersEnabled; } }

        /// <summary>
        /// Set only during a reset, to rebuild the enabled list from the StdVisible defaults.
        /// </summary>
        private bool Std = false;
        /// <summary>
        /// Identifies the list whose columns are edited. It fills the first placeholder of both SQL
        /// templates, is written into every generated row, and must match each row of an imported
        /// template.
        /// </summary>
        private int nListViewID;
        /// <summary>
        /// The combo item whose settings are currently shown. cbBenutzer_SelectedIndexChanged uses
        /// it to name the previous user in the save question and to save under that user before it
        /// switches.
        /// </summary>
        private cylatroComboBoxFilterItem oItemSelected;
        /// <summary>
        /// Set only during a reset, to skip the question about saving before the user switch.
        /// </summary>
        private bool bNoSave = false;

        #region components
        /// <summary>
        /// Designer-created fields. InitializeComponent assigns them all, so none may be used
        /// before it runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private privaNix.cylatroDialogHeader pnlHeader;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Panel panel1;
        private Button btnMoveDown;
        private Button btnMoveUp;
        private Button btnDelete;
        private Button btnAktivate;
        private cylatroListViewEx lvHeadersEnabled;
        private cylatroListViewEx lvHeadersAvailable;
        private GroupBox gbOptions;
        private CheckBox cbAllComputers;
        private cylatroListViewExFilterComboBox cbBenutzer;
        private Label label1;
        private Panel pnlFooter;
        private Button btnReset;
        private Button btnSave;
        private Button btnAbort;
        private Button btnLoadVorlage;
        private Button btnSaveVorlage;
        private Label label2;
        #endregion

        /// <summary>
        /// The working list of shown columns, in display order. View row i of lvHeadersEnabled is
        /// built from entry i, which the move buttons rely on.
        /// </summary>
        private List<cylatroListViewExHeader> lHeadersEnabled = new List<cylatroListViewExHeader>();
        /// <summary>
        /// The full set of columns the list offers. Activation, database load, reset and import all
        /// look headers up here by HeaderID and fill new objects from the match.
        /// </summary>
        private List<cylatroListViewExHeader> lHeadersAvailable = new List<cylatroListViewExHeader>();
        /// <summary>
        /// This stays true until the constructor ends. Selecting the logged-in user fires
        /// SelectedIndexChanged, and the flag stops that event from asking to save or loading from
        /// the database.
        /// </summary>
        private bool bInitializing = true;

        /// <summary>
        /// {0} is the list id, {1} is the user key and {2} is the computer name, where an empty
        /// name means all computers.
        /// </summary>
        private string cSQLDelete = "DELETE FROM tListViewExHeader WHERE nListViewID = {0} AND kBenutzer = {1} AND cRechnername = '{2}'";

        /// <summary>
        /// Uses the same three placeholders as cSQLDelete. Callers double single quotes in the host
        /// name before formatting.
        /// </summary>
        private string cSQLSelect = "SELECT * FROM tListViewExHeader WHERE nListViewID = {0} AND kBenutzer = {1} AND cRechnername = '{2}' ORDER BY nHeaderID ASC";

        /// <summary>
        /// The incoming enabled headers describe the caller's current columns. The available
        /// headers are every column that may be activated, and nListViewID selects the stored rows.
        /// </summary>
        public cylatroListViewExHeaderEdit(List<cylatroListViewExHeader> lHeadersEnabledInc, List<cylatroListViewExHeader> lHeadersAvailable, int nListViewID)
        {
            // This must come first, because every control touched below is created inside
            // InitializeComponent.
            InitializeComponent();

            this.nListViewID = nListViewID;

            // lHeadersEnabled holds new instances rather than the caller's list entries.
            foreach (cylatroListViewExHeader oHeader in lHeadersEnabledInc)
            {
                // Each enabled header is filled from the caller's header through cylatroIClonable,
                // so moves and edits change only this dialog's objects.
                cylatroListViewExHeader oHeaderIgnore = new cylatroListViewExHeader();
                oHeaderIgnore.cylatroIClonable(oHeader);
                lHeadersEnabled.Add(oHeaderIgnore);
            }
            // The available list is kept by reference and is never changed here.
            this.lHeadersAvailable = lHeadersAvailable;

            // Escape is routed to the same handler as the Abbrechen button.
            this.KeyPress += new KeyPressEventHandler(cylatroListViewExHeaderSortierung_KeyPress);
            pnlHeader.HelpUrl = "http://docs.example/";

            // The combo's items are cylatroComboBoxFilterItem objects whose Value holds the user
            // key as text. The loop below and GenerateHeaders both rely on this and parse it with
            // Int32.Parse.
            cbBenutzer.Init(ComboBoxDataSet.ComboBoxSelect.Benutzer, true, null, "21", null, false, null);
            // This preselects the logged-in user. bInitializing is still true here, so the change
            // event it raises loads nothing.
            foreach (cylatroComboBoxFilterItem it in cbBenutzer.Items)
            {
                // The comparison is on text, so the key must be formatted the same way on both
                // sides, e.g. user 7 matches only the Value "7".
                if (it.Value == prireTec.DB.kAngemeldeterBenutzer.ToString())
                {
                    cbBenutzer.SelectedItem = it;
                    break;
                }
                oItemSelected = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;
            }

            #region lvHeadersAvailable konfigurieren
            // The dialog's own two lists use the fixed ListViewIDs 152 and 151, independent of the
            // nListViewID being edited.
            this.lvHeadersAvailable.ListViewID = 152;
            this.lvHeadersAvailable.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.eTextboxAndResize;
            List<cylatroListViewExHeader> lHeader = new List<cylatroListViewExHeader>();
            // The fourth argument names the row field that the column shows, e.g. cOriginalName or
            // nSort. These fields are the ones GenerateHeaders writes into each row.
            lHeader.Add(new cylatroListViewExHeader(1, 0, "Name", "cOriginalName") { Size = 160 });
            lHeader.Add(new cylatroListViewExHeader(2, 0, "Sortierung", "nSort") { Size = 75 });
            lHeader.Add(new cylatroListViewExHeader(3, 0, "Breite", "nSize") { Size = 55 });
            cylatroListViewExHeader oHeaderStdVisible = new cylatroListViewExHeader(4, 0, "Std Sichtbar", "nStdVisible") { Size = 55 };
            // GenerateHeaders stores these flags as "1" or "0", and they are shown as Ja or Nein.
            oHeaderStdVisible.ValueMappings.pushValue("1", "Ja");
            oHeaderStdVisible.ValueMappings.pushValue("0", "Nein");
            lHeader.Add(oHeaderStdVisible);
            cylatroListViewExHeader oHeaderEditable = new cylatroListViewExHeader(5, 0, "Editierbar", "nEdit") { Size = 55 };
            oHeaderEditable.ValueMappings.pushValue("1", "Ja");
            oHeaderEditable.ValueMappings.pushValue("0", "Nein");
            lHeader.Add(oHeaderEditable);
            lvHeadersAvailable.setListViewHeader(lHeader);
            // This has to run after the user is preselected, because GenerateHeaders parses the
            // selected combo item's Value for kBenutzer.
            lvHeadersAvailable.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersAvailable), false);
            #endregion

            #region lvHeadersEnabled konfigurieren
            lvHeadersEnabled.ListViewID = 151;
            lvHeadersEnabled.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.eTextboxAndResize;
            List<cylatroListViewExHeader> enabledHeader = new List<cylatroListViewExHeader>();
            enabledHeader.Add(new cylatroListViewExHeader(1, 0, "Name", "cOriginalName") { Size = 158 });
            // Only custom name, width and rounding get a TextBox EditMode. These are the cells the
            // two editing handlers and AfterCylatroSubItemEndEditing deal with.
            enabledHeader.Add(new cylatroListViewExHeader(2, 0, "Ihr Name", "cCustomName") { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox, Size = 158 });
            enabledHeader.Add(new cylatroListViewExHeader(3, 0, "Sortierung", "nSort") { Size = 75 });
            enabledHeader.Add(new cylatroListViewExHeader(5, 0, "Breite", "nSize") { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox, Size = 55 });
            // HeaderID 4 here and 5 for "Breite" are the IDs the editing handlers test. The title
            // is also looked up by text in ColorizeHeaders, so renaming it breaks that lookup.
            cylatroListViewExHeader oHeaderRound = new cylatroListViewExHeader(4, 0, "Runden auf Anzahl Stellen", "nRoundStellen") { EditMode = cylatroListViewExHeader.cylatroListViewExHeaderSelect.TextBox };
            // 0 means no rounding and is shown as an empty cell.
            oHeaderRound.ValueMappings.pushValue("0", "");
            oHeaderRound.Size = 135;
            enabledHeader.Add(oHeaderRound);
            cylatroListViewExHeader oEnabledStdVisible = new cylatroListViewExHeader(6, 0, "Std Sichtbar", "nStdVisible") { Size = 55 };
            oEnabledStdVisible.ValueMappings.pushValue("1", "Ja");
            oEnabledStdVisible.ValueMappings.pushValue("0", "Nein");
            enabledHeader.Add(oEnabledStdVisible);
            cylatroListViewExHeader oEnabledEditable = new cylatroListViewExHeader(7, 0, "Editierbar", "nEdit") { Size = 55 };
            oEnabledEditable.ValueMappings.pushValue("1", "Ja");
            oEnabledEditable.ValueMappings.pushValue("0", "Nein");
            enabledHeader.Add(oEnabledEditable);
            lvHeadersEnabled.setListViewHeader(enabledHeader);
            // The enabled view starts from the caller's columns, not from the database. Stored
            // rows are loaded only on a later user switch.
            lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
            #endregion

            // This runs only once both lists are filled, because it compares their rows.
            ColorizeHeaders();
            // Without the right to change their own settings, the user gets a read-only dialog.
            // Without the admin right, the user and computer scope stay fixed.
            if (!cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
            {
                // The chained assignment disables every listed button, the computer checkbox and
                // the user combo at once.
                this.btnAktivate.Enabled =
                this.btnDelete.Enabled =
                this.btnMoveDown.Enabled =
                this.btnMoveUp.Enabled =
                this.btnSaveVorlage.Enabled =
                this.btnLoadVorlage.Enabled =
                this.btnReset.Enabled =
                this.btnSave.Enabled =
                this.cbAllComputers.Enabled =
                this.cbBenutzer.Enabled = 
                false;
            }
            else if (!cylatroRechteVerwaltung.BenutzerDarfSpaltenEinstellungenAdministrieren)
            {
                // hier nur Std-Einstellungen ändern
                this.cbAllComputers.Enabled =
                this.cbBenutzer.Enabled = 
                false;
            }
            // From here on a change of cbBenutzer asks about saving and loads from the database.
            bInitializing = false;
        }

        /// <summary>
        /// erzeugt aus cylatroListViewHeaderListe ein cylatroListViewexheader-Objekt für die Datenbank
        /// </summary>
        private cylatroListViewexheaderList GenerateHeaders(List<cylatroListViewExHeader> lHeaders)
        {
            // The user key is read once from the combo and used for every generated row.
            cylatroComboBoxFilterItem oItem = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;

            // The rows returned here become the DataObjectList of a view. Edits in that view
            // change these row objects, not the header objects.
            cylatroListViewexheaderList oListviewexheaderList = new cylatroListViewexheaderList();
            // i counts every entry of lHeaders, so positions stay aligned with the list index.
            int i = 0;
            foreach (cylatroListViewExHeader oHeader in lHeaders)
            {
                // Rows with HeaderID 9999 are left out of the result but still take a position, so
                // Sort and nSort count every entry of lHeaders. For [A, 9999, B], A gets nSort 0
                // and B gets nSort 2.
                if (oHeader.HeaderID != 9999)
                {
                    cylatroListViewexheader oListviewexheader = new cylatroListViewexheader();
                    oListviewexheader.nHeaderID = oHeader.HeaderID;
                    oListviewexheader.cCustomName = oHeader.cCustomName;
                    oListviewexheader.cOriginalName = oHeader.cOriginalName;
                    // The stored codes are 0 for none, 1 for ascending and 2 for descending. The
                    // load in cbBenutzer_SelectedIndexChanged decodes them the same way.
                    oListviewexheader.nOrderBy = (oHeader.orderBy == OrderBy.SortierungNone) ? 0 : ((oHeader.orderBy == OrderBy.SortierungAbsteigend) ? 2 : 1);
                    // Flags without a typed property are stored by name through addOrSetMember, as
                    // "1" or "0" with SqlDbType.Int. ColorizeHeaders later reads
                    // nRoundStellenAktiv back with getInt.
                    oListviewexheader.addOrSetMember("nRemovable", oHeader.Removable ? "1" : "0", System.Data.SqlDbType.Int);
                    oListviewexheader.nSize = oHeader.Size;
                    // nSort is the position in the list, so the stored order is the current
                    // display order, e.g. the third entry gets nSort 2.
                    oListviewexheader.nSort = i;
                    oListviewexheader.addOrSetMember("nSortable", oHeader.Sortable ? "1" : "0", System.Data.SqlDbType.Int);

                    oListviewexheader.nRoundStellen = oHeader.RoundAnzahlStellen;
                    oListviewexheader.addOrSetMember("nRoundStellenAktiv", oHeader.RoundHeader ? "1" : "0", System.Data.SqlDbType.Int);

                    oListviewexheader.nListViewID = this.nListViewID;
                    // An empty computer name means all computers. The delete, select and save use
                    // the same rule.
                    oListviewexheader.cRechnername = cbAllComputers.Checked ? "" : Dns.GetHostName();
                    // kBenutzer comes from the combo's current item, not from the user the rows
                    // were loaded for. The value "0" is the entry shown as "alle Benutzer".
                    oListviewexheader.kBenutzer = Int32.Parse(oItem.Value);
                    oListviewexheader.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                    oListviewexheader.addOrSetMember("nStdVisible", oHeader.StdVisible ? "1" : "0", System.Data.SqlDbType.Int);
                    oListviewexheader.addOrSetMember("nEdit", oHeader.Editable ? "1" : "0", System.Data.SqlDbType.Int);

                    oListviewexheaderList.Add(oListviewexheader);
                }
                // Sort is written back onto the source header as well, so any call renumbers the
                // list it is given.
                oHeader.Sort = i;
                i++;
            }
            return oListviewexheaderList;
        }

        /// <summary>
        /// An available row is LightGreen when its nHeaderID is in the enabled list, and White
        /// otherwise. The method reads the row Tags, so it must run after setDataObjectList.
        /// </summary>
        private void ColorizeHeaders()
        {
            #region  nicht aktive Spalten Rot einfärben
            // Both views are suspended while rows are recoloured. EndUpdate at the end is paired
            // with these calls.
            this.lvHeadersAvailable.BeginUpdate();
            this.lvHeadersEnabled.BeginUpdate();
            // Each available row is compared against every enabled row by nHeaderID. For 40
            // available and 10 enabled rows that is up to 400 comparisons.
            for (int i = 0; i < this.lvHeadersAvailable.VirtualListSize; i++)
            {
                ListViewItem lvi = this.lvHeadersAvailable.getLVI(i);
                cylatroListViewexheader oHeaderAvailable = (cylatroListViewexheader)lvi.Tag;
                bool bEnabledHeaderFound = false;
                for (int j = 0; j < this.lvHeadersEnabled.VirtualListSize; j++)
                {
                    ListViewItem lviEnabled = this.lvHeadersEnabled.getLVI(j);
                    cylatroListViewexheader oHeaderEnabled = (cylatroListViewexheader)lviEnabled.Tag;

                    if (oHeaderAvailable.getInt("nHeaderID") == oHeaderEnabled.getInt("nHeaderID"))
                    {
                        lvi.BackColor = Color.LightGreen;
                        bEnabledHeaderFound = true;
                        break;
                    }
                }

                if (!bEnabledHeaderFound)
                {
                    lvi.BackColor = Color.White;
                }
            }
            this.lvHeadersAvailable.SelectAll(true);
            this.lvHeadersAvailable.UnselectAll(); 
            #endregion

            for (int i = 0; i < this.lvHeadersEnabled.VirtualListSize; i++)
            {
                ListViewItem lviEnabled = this.lvHeadersEnabled.getLVI(i);
                cylatroListViewexheader oHeaderEnabled = (cylatroListViewexheader)lviEnabled.Tag;

                // Headers without rounding get a white rounding cell, so it does not look editable
                // next to the LightPink editable cells.
                if (oHeaderEnabled.getInt("nRoundStellenAktiv") == 0)
                {
                    // The column index is looked up by its title text, as set up in the
                    // constructor for header ID 4.
                    lviEnabled.SubItems[this.lvHeadersEnabled.getHeaderIndex("Runden auf Anzahl Stellen")].BackColor = Color.White;
                }
            }

            this.lvHeadersAvailable.Invalidate();
            this.lvHeadersAvailable.Select();
            this.lvHeadersEnabled.ClearOverlayingControls();
            this.lvHeadersAvailable.ClearOverlayingControls();
            // The EndUpdate calls come after all colour changes, so both views repaint once with
            // the final colours.
            this.lvHeadersAvailable.EndUpdate();
            this.lvHeadersEnabled.EndUpdate();

            this.lvHeadersAvailable.Refresh();
            this.lvHeadersEnabled.Refresh();
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // The reset uses the user shown in the combo and the state of cbAllComputers, and the
            // same two decide the scope text in the question.
            cylatroComboBoxFilterItem oItem = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;

            string cMsgText = "Die Einstellungen werden für {0} und für {1} gelöscht.\r\nWollen Sie fortfahren?";
            // The combo value "0" is worded as all users, any other value by the item's Name.
            string cBenutzer = (oItem.Value == "0") ? "alle Benutzer" : "den Benutzer '" + oItem.Name + "'";
            string cRechner = (cbAllComputers.Checked) ? "alle Rechner" : "den Rechner '" + Dns.GetHostName() + "'";
            cMsgText = String.Format(cMsgText, cBenutzer, cRechner);
            if (MessageBox.Show(cMsgText, "Sollen die Einstellungen geslöscht werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The host name goes inside a quoted SQL literal, so its single quotes are
                // doubled. An empty name is the scope for all computers.
                prireTec.DB.executeCommandSQL(String.Format(cSQLDelete, nListViewID, Int32.Parse(oItem.Value), (cbAllComputers.Checked) ? "" : Dns.GetHostName().Replace("'", "''")));
                // These flags change how cbBenutzer_SelectedIndexChanged behaves, and they are
                // cleared right after the call returns.
                bNoSave = true;
                Std = true;
                // Std and bNoSave are set only around this call. The handler then skips the save
                // question and builds the defaults. Because this scope's rows were just deleted,
                // its select finds none.
                cbBenutzer_SelectedIndexChanged(null, null);
                // The handler ran synchronously, so clearing here restores the normal switch
                // behaviour for later combo changes.
                bNoSave = false;
                Std = false;
            }
        }

        /// <summary>
        /// Speichert die aktiven Spalten nach Rückfrage in der Datenbank
        /// </summary>
        /// <param name="oItemOld">ComboBox-Item der Vorialg aktive war (wird genutzt, wenn der Benutzer gewechselt wird)</param>
        private bool SaveSettings(cylatroComboBoxFilterItem oItemOld = null)
        {
            // During a user switch the combo already shows the new user, so the caller passes the
            // previous item. The rows must then be stored under that previous user.
            cylatroComboBoxFilterItem oItem;
            // A null argument means the save is for the user currently selected in the combo.
            if (oItemOld == null)
            {
                oItem = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;
            }
            else
            {
                oItem = oItemOld;
            }
            string cMsgText = "Die Einstellungen werden für {0} und für {1} abgespeichert.\r\nWollen Sie fortfahren?";
            // The confirmation text names the scope that the delete and insert below will use.
            string cBenutzer = (oItem.Value == "0") ? "alle Benutzer" : "den Benutzer '" + oItem.Name + "'";
            string cRechner = (cbAllComputers.Checked) ? "alle Rechner" : "den Rechner '" + Dns.GetHostName() + "'";
            cMsgText = String.Format(cMsgText, cBenutzer, cRechner);
            // Answering No writes nothing and returns false.
            if (MessageBox.Show(cMsgText, "Sollen die Einstellungen gespeichert werden?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The rows come from lvHeadersEnabled.DataObjectList rather than from
                // lHeadersEnabled. Cell edits already live in those rows, and they carry the nSort
                // values set by the last GenerateHeaders.
                cylatroListViewexheaderList oListviewexheaderList = new cylatroListViewexheaderList();
                // The rows shown in the enabled list are saved, with their scope fields set to the
                // chosen user and computer.
                foreach (cylatroListViewexheader oHeader in this.lvHeadersEnabled.DataObjectList)
                {
                    // The scope fields are set on the view's row objects themselves before they
                    // are inserted.
                    oHeader.cRechnername = cbAllComputers.Checked ? "" : Dns.GetHostName(); // alle Rechner
                    oHeader.kBenutzer = Int32.Parse(oItem.Value);
                    oHeader.kBenutzerAdmin = DB.kAngemeldeterBenutzer;
                    oHeader.nListViewID = nListViewID;
                    oListviewexheaderList.Add(oHeader);
                }
                // The delete runs before the insert so that this user and computer scope ends up
                // holding exactly the rows shown. A column removed in the dialog therefore leaves
                // no old row behind.
                DB.executeCommandSQL(String.Format(cSQLDelete, nListViewID, Int32.Parse(oItem.Value), (cbAllComputers.Checked) ? "" : Dns.GetHostName().Replace("'", "''")));
                // insertInDB writes the collected rows after the delete has emptied the scope.
                oListviewexheaderList.insertInDB();

                // True only when the user confirmed. btnOK_Click closes the dialog only in that
                // case.
                return true;
            }
            // No database change was made.
            return false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result of SaveSettings is ignored, so the dialog stays open either way.
            this.SaveSettings(null);
        }

        private void cylatroListViewExHeaderSortierung_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Convert.ToChar(Keys.Escape) is character 27, the char KeyPress reports for the
            // Escape key.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                btnAbort_Click(null, null);
            }
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Escape and Abbrechen both close with Abort. The edited lists are kept in memory but
            // not stored.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// This handler is bound to btnSave's Click event.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after a confirmed save. If the user answers No, it
            // stays open with its edits.
            if (SaveSettings(null))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnAktivate_Click(object sender, EventArgs e)
        {
            // With nothing selected in the available view there is nothing to activate.
            if (this.lvHeadersAvailable.SelectedIndices.Count == 0)
                return;
            cylatroListViewExHeader oHeaderToAktivate = null;
            // The views use MultiSelect false, so the first selected object is the only one.
            cylatroListViewexheader headerSelected = (cylatroListViewexheader)this.lvHeadersAvailable.SelectedCYLATROObjects[0];

            // The selected row holds only stored fields, so the full header is looked up in
            // lHeadersAvailable by ID.
            foreach (cylatroListViewExHeader oHeader in lHeadersAvailable)
            {
                if (oHeader.HeaderID == headerSelected.getInt("nHeaderID"))
                {
                    oHeaderToAktivate = oHeader;
                    break;
                }
            }
            if (oHeaderToAktivate != null)
            {
                // A header is enabled at most once, matched by HeaderID. Activating it a second
                // time does nothing.
                foreach (cylatroListViewExHeader oHeader in lHeadersEnabled)
                {
                    if (oHeader.HeaderID == oHeaderToAktivate.HeaderID)
                        return;
                }

                // A new object filled through cylatroIClonable is added, as on the other rebuild
                // paths, so edits in the enabled list leave lHeadersAvailable unchanged.
                cylatroListViewExHeader oHeaderEnabledTmp = new cylatroListViewExHeader();
                oHeaderEnabledTmp.cylatroIClonable(oHeaderToAktivate);
                // The new column goes to the end of the enabled list.
                lHeadersEnabled.Add(oHeaderEnabledTmp);
                // Sort is renumbered 0..n-1 in list order. GenerateHeaders does the same again.
                int i = 0;
                foreach (cylatroListViewExHeader oHeader in lHeadersEnabled)
                {
                    oHeader.Sort = i;
                    i++;
                }
                // The view is rebuilt from the list, so the new column appears as the last row.
                lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                ColorizeHeaders();
                lvHeadersAvailable.UnselectAll();
                lvHeadersAvailable.Refresh();
                lvHeadersAvailable.Select();
            }
        }

        private void lvHeadersAvailable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Without the right to change settings, a double-click does nothing, just like the
            // disabled buttons.
            if (cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern)
            {
                btnAktivate_Click(null, null);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected in the enabled view there is nothing to remove.
            if (this.lvHeadersEnabled.SelectedIndices.Count == 0)
                return;

            cylatroListViewExHeader oHeaderToDelete = null;
            cylatroListViewexheader headerSelected = (cylatroListViewexheader)this.lvHeadersEnabled.SelectedCYLATROObjects[0];

            // The selected row is matched back to its header in lHeadersEnabled by HeaderID.
            foreach (cylatroListViewExHeader oHeader in lHeadersEnabled)
            {
                if (oHeader.HeaderID == headerSelected.getInt("nHeaderID"))
                {
                    oHeaderToDelete = oHeader;
                    break;
                }
            }
            if (oHeaderToDelete != null)
            {
                // Remove drops the header object found above, so any custom name or width it held
                // is lost.
                lHeadersEnabled.Remove(oHeaderToDelete);
                int i = 0;
                // lEnabledHeaders returns lHeadersEnabled, so this renumbers the same list that
                // was just shortened.
                foreach (cylatroListViewExHeader oHeader in lEnabledHeaders)
                {
                    oHeader.Sort = i;
                    i++;
                }
                // After the rebuild the column's available row turns White in ColorizeHeaders.
                lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                ColorizeHeaders();
                lvHeadersEnabled.UnselectAll();
                lvHeadersEnabled.Select();
                lvHeadersAvailable.Refresh();
            }
        }

        private void lvHeadersEnabled_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem lvi;
            // GetSubItemAt returns the clicked column index. lvi receives the row but is not used
            // afterwards.
            int nSubItemIndex = lvHeadersEnabled.GetSubItemAt(e.X, e.Y, out lvi);
            // The header describes the clicked column of this view, e.g. "Breite", not the list
            // column that the row stands for.
            cylatroListViewExHeader oHeader = lvHeadersEnabled.GetHeaderByIndex(nSubItemIndex);
            // A double-click removes the column only when the clicked cell's column is not
            // editable. On an editable cell the double-click is left to the cell editor.
            if (cylatroRechteVerwaltung.BenutzerDarfEigeneSpalteneinstellungenAendern && oHeader.Editable == false)
            {
                // Removal goes through btnDelete_Click, so it acts on the selected row.
                btnDelete_Click(null, null);
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (this.lvHeadersEnabled.SelectedIndices.Count > 0)
            {
                // Example: with index 2 selected, entries 1 and 2 swap, and after the rebuild row
                // 1 is selected.
                int index = this.lvHeadersEnabled.SelectedIndices[0];
                // Row 0 is already at the top, so nothing moves.
                if (index != 0)
                {
                    cylatroListViewExHeader oHeaderTempHigher = lHeadersEnabled[index - 1];
                    // The swap relies on view row i being lHeadersEnabled[i]. The view is rebuilt
                    // from this list right after the swap.
                    lHeadersEnabled[index - 1] = lHeadersEnabled[index];
                    lHeadersEnabled[index] = oHeaderTempHigher;

                    // GenerateHeaders gives the two swapped entries their new nSort values.
                    this.lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                    ColorizeHeaders();
                    this.lvHeadersEnabled.UnselectAll();
                    // The moved row is selected again so that repeated clicks keep moving the same
                    // column.
                    this.lvHeadersEnabled.getLVI(index - 1).Selected = true;
                }
            }
            // Focus returns to the enabled view even when nothing was moved.
            lvHeadersEnabled.Select();
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (this.lvHeadersEnabled.SelectedIndices.Count > 0)
            {
                // Example: with 5 rows and index 1 selected, entries 1 and 2 swap, and row 2 is
                // selected afterwards.
                int index = this.lvHeadersEnabled.SelectedIndices[0];
                // The last row has index VirtualListSize - 1 and cannot move further down.
                if (index != this.lvHeadersEnabled.VirtualListSize - 1)
                {
                    cylatroListViewExHeader oHeaderTempLower = lHeadersEnabled[index + 1];
                    // The same swap as in btnMoveUp_Click, mirrored one position down.
                    lHeadersEnabled[index + 1] = lHeadersEnabled[index];
                    lHeadersEnabled[index] = oHeaderTempLower;

                    this.lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                    ColorizeHeaders();
                    this.lvHeadersEnabled.UnselectAll();
                    // The row below is reselected, so repeated clicks keep moving the same column
                    // down.
                    this.lvHeadersEnabled.getLVI(index + 1).Selected = true;
                }
            }
            this.lvHeadersEnabled.Select();
        }

        private void lvHeadersEnabled_AfterCylatroSubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // The edited row is matched to its header by nHeaderID.
            foreach (cylatroListViewExHeader oHeader in this.lEnabledHeaders)
            {
                if (oHeader.HeaderID == e.Object.getInt("nHeaderID"))
                {
                    // The edited values are copied back into lHeadersEnabled. Without this, the
                    // next GenerateHeaders call (move, activate, delete) would rebuild the rows
                    // and drop the edits.
                    oHeader.cCustomName = e.Object.get("cCustomName");
                    // The edit handler below has already ensured these values parse as integers.
                    oHeader.RoundAnzahlStellen = e.Object.getInt("nRoundStellen");
                    oHeader.Size = e.Object.getInt("nSize");
                    break;
                }
            }
            // The recolouring keeps the rounding cell white for headers without rounding after
            // each edit.
            ColorizeHeaders();
        }

        private void cbBenutzer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is the newly chosen user. oItemSelected still holds the previous one.
            cylatroComboBoxFilterItem oItem = (cylatroComboBoxFilterItem)cbBenutzer.SelectedItem;

            if (!bInitializing)
            {
                // bNoSave is true only during a reset, which skips the question.
                if (!bNoSave)
                {
                    // The question names the previous user, whose settings are still shown in the
                    // enabled view.
                    string cFrage = String.Format("Sollen die Einstellungen für den Benutzer '{0}' abgespeichert werden, bevor der Benutzer gewechselt wird?", oItemSelected.Name);
                    if (MessageBox.Show(cFrage, "Einstellungen abspeichern?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The save runs against the previous user's scope and still-visible rows,
                        // before the new user's rows are loaded.
                        SaveSettings(oItemSelected);
                    }
                }
                cylatroListViewexheaderList oHeaderList = new cylatroListViewexheaderList();
                // The select uses the new user and the current computer scope, with single quotes
                // in the host name doubled.
                oHeaderList.fillListFromDB(String.Format(cSQLSelect, nListViewID, Int32.Parse(oItem.Value), (cbAllComputers.Checked) ? "" : Dns.GetHostName().Replace("'", "''")));

                // When the newly chosen user has no stored rows, lHeadersEnabled and the dravidor
                // keep the columns of the previous user.
                if (oHeaderList.lObject.Count > 0)
                {
                    lHeadersEnabled = new List<cylatroListViewExHeader>();
                    // The list is rebuilt in the order of lHeadersAvailable, not in the order of
                    // the select or of nSort. GenerateHeaders then overwrites Sort and nSort with
                    // these positions.
                    foreach (cylatroListViewExHeader header in lHeadersAvailable)
                    {
                        foreach (cylatroListViewexheader headerItem in oHeaderList)
                        {
                            if (headerItem.nHeaderID == header.HeaderID)
                            {
                                // Each loaded column starts as a copy of its available header, and
                                // only the stored fields below override it.
                                cylatroListViewExHeader oListViewHeader = new cylatroListViewExHeader();
                                oListViewHeader.cylatroIClonable(header);
                                // An empty stored custom name keeps the name from the available
                                // header.
                                if (!String.IsNullOrEmpty(headerItem.cCustomName))
                                {
                                    oListViewHeader.cCustomName = headerItem.cCustomName;
                                }
                                // Codes 1 and 2 map to ascending and descending, and any other
                                // value, including 0, to none. This mirrors the encoding in
                                // GenerateHeaders.
                                if (headerItem.nOrderBy == 1)
                                {
                                    oListViewHeader.orderBy = OrderBy.SortierungAufsteigend;
                                }
                                else if (headerItem.nOrderBy == 2)
                                {
                                    oListViewHeader.orderBy = OrderBy.SortierungAbsteigend;
                                }
                                else
                                {
                                    oListViewHeader.orderBy = OrderBy.SortierungNone;
                                }
                                // The loaded sort direction also becomes the column's default
                                // direction.
                                oListViewHeader.StdOrderBy = oListViewHeader.orderBy;
                                oListViewHeader.kBenutzerAdmin = headerItem.kBenutzerAdmin;
                                oListViewHeader.Size = headerItem.nSize;
                                oListViewHeader.Sort = headerItem.nSort;
                                // A stored rounding is taken only for headers that support
                                // rounding and only when it is above 0. Otherwise the available
                                // header's value stays.
                                if (oListViewHeader.RoundHeader)
                                {
                                    if (headerItem.nRoundStellen > 0)
                                    {
                                        oListViewHeader.RoundAnzahlStellen = headerItem.nRoundStellen;
                                    }
                                }
                                lHeadersEnabled.Add(oListViewHeader);
                                // Only the first stored row for a HeaderID is used, and duplicates
                                // are ignored.
                                break;
                            }
                        }
                    }
                    this.lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                }

                // This runs after the database branch and replaces its result with the StdVisible
                // defaults. It is reached only from btnReset_Click.
                if (Std)
                {
                    lHeadersEnabled = new List<cylatroListViewExHeader>();
                    foreach (cylatroListViewExHeader header in lHeadersAvailable)
                    {
                        // The reset keeps only columns flagged StdVisible, in the order of
                        // lHeadersAvailable.
                        if (header.StdVisible)
                        {
                            cylatroListViewExHeader oHeaderEnabledTmp = new cylatroListViewExHeader();
                            oHeaderEnabledTmp.cylatroIClonable(header);
                            lHeadersEnabled.Add(oHeaderEnabledTmp);
                        }
                    }
                    this.lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                }
                // Recolouring runs even when nothing was loaded, so both views stay in step with
                // the enabled list.
                ColorizeHeaders();
            }
            // The item is remembered, even during initialization, so the next switch asks about
            // saving this user's settings.
            oItemSelected = oItem;
        }

        private void lvHeadersEnabled_SubItemBeginEditing(object sender, cylatroSubItemEventArgs e)
        {
            // Header 4 is the rounding column. Its cell may be edited only for headers whose
            // RoundHeader is set.
            if (e.Header.HeaderID == 4)
            {
                // The cell is editable only for headers whose RoundHeader is set. For others
                // e.Cancel becomes true.
                foreach (cylatroListViewExHeader oHeader in this.lHeadersEnabled)
                {
                    if (oHeader.HeaderID == e.Object.getInt("nHeaderID"))
                    {
                        e.Cancel = !oHeader.RoundHeader;
                        break;
                    }
                }
            }
            if (e.Cancel)
            {
                lvHeadersAvailable_MouseDoubleClick(null, null);
            }
        }

        private void lvHeadersEnabled_SubItemEndEditing(object sender, cylatroSubItemEndEditingEventArgs e)
        {
            // Rounding (4) and width (5) must parse as Int32, otherwise the edit is cancelled.
            // Negative numbers and zero pass.
            cylatroListViewExHeader oHeader = this.lvHeadersEnabled.GetHeaderByIndex(e.SubItem);
            // The column is found by the edited subitem index. Other columns pass without a check.
            if (oHeader.HeaderID == 4)
            {
                int nTmp = 0;
                // Example: "2" passes and "2,5" or "abc" cancels the edit, keeping the old value.
                e.Cancel = !Int32.TryParse(e.DisplayText, out nTmp);
            }
            else if (oHeader.HeaderID == 5)
            {
                int nTmp = 0;
                e.Cancel = !Int32.TryParse(e.DisplayText, out nTmp);
            }
        }

        private void btnSaveVorlage_Click(object sender, EventArgs e)
        {
            SaveFileDialog oSaveFileDialog = new SaveFileDialog();

            oSaveFileDialog.RestoreDirectory = true;
            oSaveFileDialog.Filter = "CYLATRO ListView Vorlage (*.lvl)|*.lvl";

            if (oSaveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // File.CreateText creates the file or overwrites an existing one with the same
                // name.
                StreamWriter stream = File.CreateText(oSaveFileDialog.FileName);
                // The export also stores nListViewID, user and computer name of the current
                // selection. GenerateHeaders renumbers Sort on the enabled headers as a side
                // effect.
                stream.WriteLine(JsonConvert.SerializeObject(GenerateHeaders(lHeadersEnabled)));
                stream.Flush();
                stream.Close();
            }
        }

        private void btnLoadVorlage_Click(object sender, EventArgs e)
        {
            OpenFileDialog oOpenFileDialog = new OpenFileDialog();

            oOpenFileDialog.RestoreDirectory = true;
            oOpenFileDialog.Filter = "CYLATRO ListView Vorlage (*.lvl)|*.lvl";

            if (oOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The whole file is read and deserialized into a row list before any check runs.
                cylatroListViewexheaderList oList = JsonConvert.DeserializeObject<cylatroListViewexheaderList>(File.ReadAllText(oOpenFileDialog.FileName));

                foreach (cylatroListViewexheader oExHeader in oList)
                {
                    // A single row with another nListViewID rejects the whole file before anything
                    // changes.
                    if (oExHeader.nListViewID != this.nListViewID)
                    {
                        MessageBox.Show("Diese Vorlage gehört nicht zu dieser ListView!", "Falsche Vorlage", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                // The old enabled list is replaced only after every row passed the ID check.
                lHeadersEnabled = new List<cylatroListViewExHeader>();

                // The columns follow the file order. IDs not present in lHeadersAvailable are
                // dropped. Only width and custom name come from the file, and the rest comes from
                // the available header.
                foreach (cylatroListViewexheader oHeader in oList)
                {
                    foreach (cylatroListViewExHeader oAvailableHeader in lHeadersAvailable)
                    {
                        if (oHeader.nHeaderID == oAvailableHeader.HeaderID)
                        {
                            cylatroListViewExHeader oListViewHeader = new cylatroListViewExHeader();
                            oListViewHeader.cylatroIClonable(oAvailableHeader);
                            oListViewHeader.Size = oHeader.nSize;
                            // Unlike the database load, an empty custom name from the file is
                            // taken as it is.
                            oListViewHeader.cCustomName = oHeader.cCustomName;
                            lHeadersEnabled.Add(oListViewHeader);
                            break;
                        }
                    }
                }
                // The imported columns are only shown here. Nothing is written to the database
                // until a save.
                lvHeadersEnabled.setDataObjectList<cylatroListViewexheader>(GenerateHeaders(lHeadersEnabled), false);
                ColorizeHeaders();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when Dispose is called explicitly and the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(cylatroListViewExHeaderEdit));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvHeadersEnabled = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvHeadersAvailable = new talteNor.cylatroListViewEx.cylatroListViewEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAktivate = new System.Windows.Forms.Button();
            this.pnlHeader = new privaNix.cylatroDialogHeader();
            this.gbOptions = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbAllComputers = new System.Windows.Forms.CheckBox();
            this.cbBenutzer = new talteNor.cylatroListViewEx.cylatroListViewExFilterComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.btnLoadVorlage = new System.Windows.Forms.Button();
            this.btnSaveVorlage = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 64.07072F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35.92928F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 138);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(984, 419);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvHeadersEnabled);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(592, 413);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Aktive Spalten (Ausblenden per Doppelklick oder Pfeil)";
            // 
            // lvHeadersEnabled
            // 
            this.lvHeadersEnabled.AllowColumnReorder = true;
            this.lvHeadersEnabled.AutoEvents = true;
            this.lvHeadersEnabled.AutoResizeLastColumn = false;
            this.lvHeadersEnabled.DataCountSummary = "";
            this.lvHeadersEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHeadersEnabled.DontMoveEditControl = false;
            this.lvHeadersEnabled.DontUseNotEditableRows = false;
            this.lvHeadersEnabled.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvHeadersEnabled.FilterVerunden = true;
            this.lvHeadersEnabled.FullRowSelect = true;
            this.lvHeadersEnabled.GridLines = true;
            this.lvHeadersEnabled.HeaderImageWidth = 16;
            this.lvHeadersEnabled.HelpButton = null;
            this.lvHeadersEnabled.HelpURL = "http://docs.example/";
            this.lvHeadersEnabled.HelpURLMulti = null;
            this.lvHeadersEnabled.HideSelection = false;
            this.lvHeadersEnabled.ItemHeight = 16;
            this.lvHeadersEnabled.CYLATROCheckBoxes = false;
            this.lvHeadersEnabled.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvHeadersEnabled.cylatroObjectType = null;
            this.lvHeadersEnabled.ListViewID = 0;
            this.lvHeadersEnabled.Location = new System.Drawing.Point(3, 16);
            this.lvHeadersEnabled.MultiSelect = false;
            this.lvHeadersEnabled.Name = "lvHeadersEnabled";
            this.lvHeadersEnabled.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvHeadersEnabled.NotEditableRows")));
            this.lvHeadersEnabled.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvHeadersEnabled.OptSQL")));
            this.lvHeadersEnabled.RefreshAllowed = true;
            this.lvHeadersEnabled.SaveButton = null;
            this.lvHeadersEnabled.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.eNothingAvailable;
            this.lvHeadersEnabled.ShowEditToolTip = false;
            this.lvHeadersEnabled.ShowEditToolTipDuration = 2000;
            this.lvHeadersEnabled.Size = new System.Drawing.Size(586, 394);
            this.lvHeadersEnabled.SQLFrame = null;
            this.lvHeadersEnabled.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvHeadersEnabled.SQLOverFill")));
            this.lvHeadersEnabled.SummaryControl = null;
            this.lvHeadersEnabled.TabIndex = 0;
            this.lvHeadersEnabled.ToggleWhiteAndGray = false;
            this.lvHeadersEnabled.UseCompatibleStateImageBehavior = false;
            this.lvHeadersEnabled.View = System.Windows.Forms.View.Details;
            this.lvHeadersEnabled.VirtualMode = true;
            this.lvHeadersEnabled.VisibleRows = 60;
            this.lvHeadersEnabled.SubItemBeginEditing += new cylatroSubItemEventHandler(this.lvHeadersEnabled_SubItemBeginEditing);
            this.lvHeadersEnabled.SubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvHeadersEnabled_SubItemEndEditing);
            this.lvHeadersEnabled.AfterCylatroSubItemEndEditing += new cylatroSubItemEndEditingEventHandler(this.lvHeadersEnabled_AfterCylatroSubItemEndEditing);
            this.lvHeadersEnabled.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvHeadersEnabled_MouseDoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvHeadersAvailable);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(651, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(330, 413);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Verfügbare Spalten (Einblenden per Doppelklick oder Pfeil)";
            // 
            // lvHeadersAvailable
            // 
            this.lvHeadersAvailable.AllowColumnReorder = true;
            this.lvHeadersAvailable.AutoEvents = true;
            this.lvHeadersAvailable.AutoResizeLastColumn = false;
            this.lvHeadersAvailable.DataCountSummary = "";
            this.lvHeadersAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvHeadersAvailable.DontMoveEditControl = false;
            this.lvHeadersAvailable.DontUseNotEditableRows = false;
            this.lvHeadersAvailable.EditableCellColor = System.Drawing.Color.LightPink;
            this.lvHeadersAvailable.FilterVerunden = true;
            this.lvHeadersAvailable.FullRowSelect = true;
            this.lvHeadersAvailable.GridLines = true;
            this.lvHeadersAvailable.HeaderImageWidth = 16;
            this.lvHeadersAvailable.HelpButton = null;
            this.lvHeadersAvailable.HelpURL = "http://docs.example/";
            this.lvHeadersAvailable.HelpURLMulti = null;
            this.lvHeadersAvailable.HideSelection = false;
            this.lvHeadersAvailable.ItemHeight = 16;
            this.lvHeadersAvailable.CYLATROCheckBoxes = false;
            this.lvHeadersAvailable.cylatroListViewItems = new System.Windows.Forms.ListViewItem[0];
            this.lvHeadersAvailable.cylatroObjectType = null;
            this.lvHeadersAvailable.ListViewID = 0;
            this.lvHeadersAvailable.Location = new System.Drawing.Point(3, 16);
            this.lvHeadersAvailable.MultiSelect = false;
            this.lvHeadersAvailable.Name = "lvHeadersAvailable";
            this.lvHeadersAvailable.NotEditableRows = ((System.Collections.Generic.List<int>)(resources.GetObject("lvHeadersAvailable.NotEditableRows")));
            this.lvHeadersAvailable.OptSQL = ((System.Collections.Generic.List<string>)(resources.GetObject("lvHeadersAvailable.OptSQL")));
            this.lvHeadersAvailable.RefreshAllowed = true;
            this.lvHeadersAvailable.SaveButton = null;
            this.lvHeadersAvailable.SettingsColumnAvailable = mellaRel.StructsAndEnums.SettingsColumn.eNothingAvailable;
            this.lvHeadersAvailable.ShowEditToolTip = false;
            this.lvHeadersAvailable.ShowEditToolTipDuration = 2000;
            this.lvHeadersAvailable.Size = new System.Drawing.Size(324, 394);
            this.lvHeadersAvailable.SQLFrame = null;
            this.lvHeadersAvailable.SQLOverFill = ((System.Collections.Generic.List<string>)(resources.GetObject("lvHeadersAvailable.SQLOverFill")));
            this.lvHeadersAvailable.SummaryControl = null;
            this.lvHeadersAvailable.TabIndex = 0;
            this.lvHeadersAvailable.ToggleWhiteAndGray = false;
            this.lvHeadersAvailable.UseCompatibleStateImageBehavior = false;
            this.lvHeadersAvailable.View = System.Windows.Forms.View.Details;
            this.lvHeadersAvailable.VirtualMode = true;
            this.lvHeadersAvailable.VisibleRows = 60;
            this.lvHeadersAvailable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvHeadersAvailable_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMoveDown);
            this.panel1.Controls.Add(this.btnMoveUp);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAktivate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(601, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(44, 413);
            this.panel1.TabIndex = 2;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Image = global::talteNor.Properties.Resources.arrow_b;
            this.btnMoveDown.Location = new System.Drawing.Point(8, 281);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(30, 30);
            this.btnMoveDown.TabIndex = 0;
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Image = global::talteNor.Properties.Resources.arrow_t;
            this.btnMoveUp.Location = new System.Drawing.Point(8, 245);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(30, 30);
            this.btnMoveUp.TabIndex = 0;
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::talteNor.Properties.Resources.arrow_r;
            this.btnDelete.Location = new System.Drawing.Point(8, 151);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 30);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAktivate
            // 
            this.btnAktivate.Image = global::talteNor.Properties.Resources.arrow_l;
            this.btnAktivate.Location = new System.Drawing.Point(8, 115);
            this.btnAktivate.Name = "btnAktivate";
            this.btnAktivate.Size = new System.Drawing.Size(30, 30);
            this.btnAktivate.TabIndex = 0;
            this.btnAktivate.UseVisualStyleBackColor = true;
            this.btnAktivate.Click += new System.EventHandler(this.btnAktivate_Click);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Description = "Hier können Sie die Spalten nach Ihren Wünschen konfigurieren";
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.HelpImage = null;
            this.pnlHeader.HelpText = "Hilfe";
            this.pnlHeader.HelpUrl = "";
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(984, 50);
            this.pnlHeader.TabIndex = 0;
            this.pnlHeader.Text = "Spalten ein- / ausblenden, den Text der Spalten anpassen, die Sortierung und die B" +
                "reite ändern";
            this.pnlHeader.TextImage = global::talteNor.Properties.Resources.Settings;
            this.pnlHeader.TextResourceName = "";
            // 
            // gbOptions
            // 
            this.gbOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOptions.Controls.Add(this.label2);
            this.gbOptions.Controls.Add(this.cbAllComputers);
            this.gbOptions.Controls.Add(this.cbBenutzer);
            this.gbOptions.Controls.Add(this.label1);
            this.gbOptions.Location = new System.Drawing.Point(3, 53);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(978, 82);
            this.gbOptions.TabIndex = 3;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "Optionen:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(402, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(567, 69);
            this.label2.TabIndex = 3;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // cbAllComputers
            // 
            this.cbAllComputers.AutoSize = true;
            this.cbAllComputers.Location = new System.Drawing.Point(23, 46);
            this.cbAllComputers.Name = "cbAllComputers";
            this.cbAllComputers.Size = new System.Drawing.Size(283, 17);
            this.cbAllComputers.TabIndex = 2;
            this.cbAllComputers.Text = "Diese Einstellung für alle Rechner speichern / resetten";
            this.cbAllComputers.UseVisualStyleBackColor = true;
            // 
            // cbBenutzer
            // 
            this.cbBenutzer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbBenutzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBenutzer.FormattingEnabled = true;
            this.cbBenutzer.ItemHeight = 17;
            this.cbBenutzer.ListViewEx = null;
            this.cbBenutzer.Location = new System.Drawing.Point(181, 17);
            this.cbBenutzer.Name = "cbBenutzer";
            this.cbBenutzer.Size = new System.Drawing.Size(200, 23);
            this.cbBenutzer.TabIndex = 1;
            this.cbBenutzer.SelectedIndexChanged += new System.EventHandler(this.cbBenutzer_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Einstellungen ändern für Benutzer:";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlFooter.Controls.Add(this.btnLoadVorlage);
            this.pnlFooter.Controls.Add(this.btnSaveVorlage);
            this.pnlFooter.Controls.Add(this.btnReset);
            this.pnlFooter.Controls.Add(this.btnSave);
            this.pnlFooter.Controls.Add(this.btnAbort);
            this.pnlFooter.Location = new System.Drawing.Point(0, 557);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(984, 45);
            this.pnlFooter.TabIndex = 4;
            // 
            // btnLoadVorlage
            // 
            this.btnLoadVorlage.Location = new System.Drawing.Point(197, 10);
            this.btnLoadVorlage.Name = "btnLoadVorlage";
            this.btnLoadVorlage.Size = new System.Drawing.Size(185, 23);
            this.btnLoadVorlage.TabIndex = 1;
            this.btnLoadVorlage.Text = "Spalteneinstellungen importieren";
            this.btnLoadVorlage.UseVisualStyleBackColor = true;
            this.btnLoadVorlage.Click += new System.EventHandler(this.btnLoadVorlage_Click);
            // 
            // btnSaveVorlage
            // 
            this.btnSaveVorlage.Location = new System.Drawing.Point(6, 10);
            this.btnSaveVorlage.Name = "btnSaveVorlage";
            this.btnSaveVorlage.Size = new System.Drawing.Size(185, 23);
            this.btnSaveVorlage.TabIndex = 1;
            this.btnSaveVorlage.Text = "Spalteneinstellungen exportieren";
            this.btnSaveVorlage.UseVisualStyleBackColor = true;
            this.btnSaveVorlage.Click += new System.EventHandler(this.btnSaveVorlage_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReset.Location = new System.Drawing.Point(615, 10);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(191, 23);
            this.btnReset.TabIndex = 0;
            this.btnReset.Text = "Std. Einstellungen wiederherstellen";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(812, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Speichern";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbort.Location = new System.Drawing.Point(898, 10);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(80, 23);
            this.btnAbort.TabIndex = 0;
            this.btnAbort.Text = "Abbrechen";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // cylatroListViewExHeaderEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 602);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.gbOptions);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1000, 600);
            this.Name = "cylatroListViewExHeaderEdit";
            this.Text = "Spalten einstellen";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

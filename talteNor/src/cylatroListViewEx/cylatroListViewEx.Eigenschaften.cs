/*
 * Holds the fields, settings, events and query setup of a ListView that runs in virtual mode and
 * reads its rows through an SQL handler and a dataset. Most properties only read and write backing
 * fields. SQLFrame and SQLParameters pass straight through to the SQL handler. initSQLHandler
 * collects the overfill columns, keys, select list and counts of enabled headers and colours, then
 * hands every query part to the handler and sets the virtual list size last. Columns, colours,
 * keys and overfill entries must therefore be set before it is called. Win32 message ids and
 * SendMessage imports for reading and writing header items are declared here as well.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using prireTec;
using mellaRel.StructsAndEnums;

namespace talteNor.cylatroListViewEx
{
    /// <summary>
    /// Felder, Eigenschaften und Ereignisse der Liste.
    /// </summary>
    public partial class cylatroListViewEx : ListView
    {
        #region Win32

        /// <summary>
        /// List-view message ids are offsets from the base 0x1000. For example, LVM_GETHEADER is
        /// 0x1000 + 31 = 0x101F, which asks the list view for the handle of its header control.
        /// </summary>
        private const int LVM_FIRST = 0x1000;
        private const int LVM_GETHEADER = LVM_FIRST + 31;
        private const int LVM_GETCOLUMNORDERARRAY = LVM_FIRST + 59;
        /// <summary>
        /// Header messages start at 0x1200. HDM_GETITEM and HDM_SETITEM read and write one column's
        /// HDITEM. HDI_FORMAT in its mask selects the format field, where HDF_SORTUP and
        /// HDF_SORTDOWN are the sort-arrow flags.
        /// </summary>
        private const int HDM_FIRST = 0x1200;
        private const int HDM_GETITEM = HDM_FIRST + 11;
        private const int HDM_SETITEM = HDM_FIRST + 12;
        private const int HDI_FORMAT = 0x0004;
        private const int HDF_SORTUP = 0x0400;
        private const int HDF_SORTDOWN = 0x0200;
        /// <summary>
        /// These are the standard window message ids for painting and timer ticks.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private const int WM_TIMER = 0x0113;

        /// <summary>
        /// This is the plain form with pointer-sized wParam and lParam, used for messages that need
        /// no struct, such as asking for the header handle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// This is the same user32 entry point, declared a second time so an HDITEM can be passed
        /// by reference. The header control can then fill it in place on a get, or read it on a
        /// set.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr SendMessageITEM(IntPtr hWnd, int msg, IntPtr wParam, ref HDITEM lParam);

        #endregion

        #region Felder

        private int nListViewID;
        /// <summary>
        /// Each Available/Enabled pair keeps the full set and the subset in use. initSQLHandler
        /// passes the enabled header count, and the count of enabled colours with DataBaseMode, to
        /// the select setup.
        /// </summary>
        private List<cylatroListViewExHeader> lAvailableHeaders = new List<cylatroListViewExHeader>();
        private List<cylatroListViewExHeader> lEnabledHeaders = new List<cylatroListViewExHeader>();
        private List<cylatroListViewExColor> lAvailableColors = new List<cylatroListViewExColor>();
        private List<cylatroListViewExColor> lEnabledColors = new List<cylatroListViewExColor>();
        private List<cylatroListViewExSummary> lAvailableSummaries = new List<cylatroListViewExSummary>();
        private List<cylatroListViewExSummary> lEnabledSummaries = new List<cylatroListViewExSummary>();
        private List<cylatroListViewExFilter> lFilters = new List<cylatroListViewExFilter>();
        /// <summary>
        /// These are extra columns read besides the shown ones. They are filled by
        /// addSqlOverfillMember and, in initSQLHandler, from lSQLOverFill. A non-empty list sets
        /// bOverFillObjectActive.
        /// </summary>
        private List<cylatroListViewExSQLOverfillMember> lOverFillMember = new List<cylatroListViewExSQLOverfillMember>();
        private List<string> lSQLOverFill = new List<string>();
        /// <summary>
        /// addSQLPK keeps this list free of repeated entries, and the whole list goes to the
        /// handler in initSQLHandler.
        /// </summary>
        private List<string> lSQLPK = new List<string>();
        private List<string> lOptSQL = new List<string>();
        private List<OverlayingControl> lOverlayingControls = new List<OverlayingControl>();
        private List<CheckBox> ljtlCheckBoxes = new List<CheckBox>();
        private List<int> lHeaderManuellerEdit = new List<int>();
        /// <summary>
        /// This dictionary is used as a set of row numbers. The NotEditableRows setter only ever
        /// stores true, so only the keys carry meaning.
        /// </summary>
        private Dictionary<int, bool> dNotEditableRows = new Dictionary<int, bool>();
        private Dictionary<TabPage, string> dMultiHelpURL = new Dictionary<TabPage, string>();
        private TabPage oActualTabPageForHelpURL;

        /// <summary>
        /// Both objects are created with the control and live as long as it does. SQLFrame and
        /// SQLParameters read and write the handler directly rather than keeping their own copies.
        /// </summary>
        private cylatroSQLHandlerEx oSQLHandler = new cylatroSQLHandlerEx();
        private cylatroDataSetEx oDataSet = new cylatroDataSetEx();

        /// <summary>Die geladenen Zeilen der Liste nach ihrer Nummer.</summary>
        public Dictionary<int, cylatroObject> DataRowList => oDataSet.getDataRowList();
        private cylatroObjectList<cylatroObject> lObjectComplete = new cylatroObjectList<cylatroObject>();
        private cylatroObjectList<cylatroObject> lObjectFiltered = new cylatroObjectList<cylatroObject>();
        /// <summary>
        /// This starts as an empty array, not null, and the cylatroListViewItems setter turns null
        /// back into an empty array, so readers can take Length without a null check.
        /// </summary>
        private ListViewItem[] arrLVI = new ListViewItem[0];
        private Type tCylatroObjectType;

        private bool bDataBaseMode;
        private bool bObjectListMode;
        private bool bOverFillObjectActive;
        private bool bFirstRun = true;
        private bool bRefreshAllowed = true;
        private bool bCYLATROCheckBoxes;
        private bool bInitalCheckedStatus;
        private bool bNoNotEditableRows;
        private bool bVerundeFilter = true;
        private bool bToggleColors = true;
        private bool bAutoresizeLastColumn;
        private bool bDontMoveEditControl;
        private bool bDontModeEditControlWasSetbyStartEdit;
        private bool bContextMenuOpeningAllocated;
        private bool ColumnAlignmentDone;
        private bool Editing;
        private bool ShiftKey;
        private int nBlockRefreshData;
        private int nVisibleRows = 60;
        private int nHeaderImageWidth = 16;
        private int nHeaderImageHeight = 16;
        private int nSettingsColumnsWidth = 2000;
        private int nEditSubItem;
        /// <summary>
        /// -1 means no column has been sorted yet.
        /// </summary>
        private int PreviouslySortedColumn = -1;
        private string cHelpURL = "";
        private string cDataCountSummary = "";
        private string cSQLGroupByCustom;
        private Color cEditableCellColor = Color.LightYellow;
        private Control cEditingControl;
        private Control oSummaryControl;
        private Control oHelpButton;
        private Control oSaveButton;
        private ListViewItem lviEditItem;
        private Timer oTimerSelection;
        /// <summary>
        /// This is the column menu. Its click handler is attached once in the constructor, and
        /// RefreshContextMenu only empties its items.
        /// </summary>
        private ContextMenuStrip CmsHeaderSettings = new ContextMenuStrip();
        private ToolStripMenuItem TsmiKopieren = new ToolStripMenuItem("Kopieren");
        private SettingsColumn eSettingsColumnAvailable = SettingsColumn.None;

        #endregion

        /// <summary>
        /// VirtualMode means the ListView does not hold its items but asks for each row by index,
        /// with VirtualListSize as the row count. Details view is needed for columns and headers to
        /// show.
        /// </summary>
        public cylatroListViewEx()
        {
            View = View.Details;
            FullRowSelect = true;
            VirtualMode = true;
            DoubleBuffered = true;
            SmallImageList = new ImageList();
            ContextMenuStrip = new ContextMenuStrip();
            // The menu object is never replaced, so this one subscription holds for the control's
            // lifetime.
            CmsHeaderSettings.ItemClicked += CmsHeaderSettings_ItemClicked;
        }

        #region Ereignisse

        public event cylatroListViewItemCreatedEventHandler cylatroListViewItemCreated;

        public event cylatroDataRefreshedEventHandler cylatroDataRefreshed;

        public event cylatroHeaderSortedEventHandler cylatroHeaderSorted;

        public event cylatroAfterColumnClickEventHandler cylatroAfterColumnClick;

        public event cylatroAfterColumnReorderedEventHandler cylatroAfterColumnReordered;

        /// <summary>
        /// The editing events use the sender-plus-arguments signature, unlike most other events
        /// here, which pass only the argument object.
        /// </summary>
        public event cylatroSubItemEventHandler SubItemBeginEditing;

        public event cylatroSubItemEndEditingEventHandler SubItemEndEditing;

        public event cylatroSubItemEndEditingEventHandler AfterCylatroSubItemEndEditing;

        public event cylatroSubItemEventHandler SubItemClicked;

        public event cylatroSubItemClickedEventHandler cylatroSubItemEvent;

        public event cylatroItemCheckedEventHandler cylatroCheckedChangedEvent;

        public event cylatroKeyPressedEventHandler cylatroKeysPressedEvent;

        #endregion

        #region Eigenschaften

        /// <summary>Nummer der Liste, unter der Spalten, Farben und Zusammenfassungen gespeichert werden.</summary>
        public int ListViewID
        {
            get { return nListViewID; }
            set { nListViewID = value; }
        }

        public SettingsColumn SettingsColumnAvailable
        {
            get { return eSettingsColumnAvailable; }
            set { eSettingsColumnAvailable = value; }
        }

        /// <summary>Eigene Checkboxen vor jeder Zeile.</summary>
        public bool CYLATROCheckBoxes
        {
            get { return bCYLATROCheckBoxes; }
            set { bCYLATROCheckBoxes = value; }
        }

        public bool InitalCheckedStatus
        {
            get { return bInitalCheckedStatus; }
            set { bInitalCheckedStatus = value; }
        }

        /// <summary>SQL-Rahmen mit #SELECT#, #JOIN#, #WHERE#, #GROUPBY#, #HAVING#.</summary>
        public string SQLFrame
        {
            get { return oSQLHandler.getFrameSQL(); }
            set { setSQLFrame(value); }
        }

        /// <summary>Die Werte der @Namen in <see cref="SQLFrame"/>; jede Abfrage der Liste übergibt sie.</summary>
        public prireTec.pelriTix[] SQLParameters
        {
            get { return oSQLHandler.aParameter; }
            set { oSQLHandler.aParameter = value; }
        }

        /// <summary>Spalten, die zusätzlich gelesen, aber nicht angezeigt werden.</summary>
        public List<string> SQLOverFill
        {
            get { return lSQLOverFill; }
            // A null value is replaced by an empty list, so the getter never returns null. The
            // caller's list itself is kept, so entries the caller adds later are still seen by
            // initSQLHandler.
            set { lSQLOverFill = value ?? new List<string>(); }
        }

        /// <summary>Spalten ohne Aliasnamen für den SQL-Handler.</summary>
        public List<string> OptSQL
        {
            get { return lOptSQL; }
            set { lOptSQL = value ?? new List<string>(); }
        }

        /// <summary>Zeilen, die nicht bearbeitet werden dürfen.</summary>
        public List<int> NotEditableRows
        {
            // The getter builds a new list from the keys on each call, so adding to the returned
            // list changes nothing here; assign a whole list instead.
            get { return dNotEditableRows.Keys.ToList(); }
            set
            {
                // Assignment replaces the old rows instead of merging, and null leaves no rows at
                // all. Repeated numbers collapse: [3, 5, 3] is stored as the keys 3 and 5.
                dNotEditableRows.Clear();
                if (value != null)
                {
                    foreach (int nZeile in value)
                        dNotEditableRows[nZeile] = true;
                }
            }
        }

        public bool DontUseNotEditableRows
        {
            get { return bNoNotEditableRows; }
            set { bNoNotEditableRows = value; }
        }

        public bool DontMoveEditControl
        {
            get { return bDontMoveEditControl; }
            set { bDontMoveEditControl = value; }
        }

        /// <summary>Filter werden mit AND (wahr) oder OR verbunden.</summary>
        public bool FilterVerunden
        {
            get { return bVerundeFilter; }
            set { bVerundeFilter = value; }
        }

        public bool RefreshAllowed
        {
            get { return bRefreshAllowed; }
            set { bRefreshAllowed = value; }
        }

        public bool ToggleWhiteAndGray
        {
            get { return bToggleColors; }
            set { bToggleColors = value; }
        }

        public bool AutoResizeLastColumn
        {
            get { return bAutoresizeLastColumn; }
            set { bAutoresizeLastColumn = value; }
        }

        /// <summary>Eingaben in Textfeldern lösen Tastenereignisse der Liste aus.</summary>
        public bool AutoEvents { get; set; } = true;

        public bool ShowEditToolTip { get; set; }

        public int ShowEditToolTipDuration { get; set; } = 2000;

        /// <summary>Zahl der Zeilen, die auf einmal aus der Datenbank gelesen werden (das Doppelte).</summary>
        public int VisibleRows
        {
            get { return nVisibleRows; }
            set { nVisibleRows = value; }
        }

        public int HeaderImageWidth
        {
            get { return nHeaderImageWidth; }
            set { nHeaderImageWidth = value; }
        }

        public int ItemHeight
        {
            get { return nHeaderImageHeight; }
            set { nHeaderImageHeight = value; }
        }

        public Color EditableCellColor
        {
            get { return cEditableCellColor; }
            set { cEditableCellColor = value; }
        }

        /// <summary>Text mit {0} für die Zahl der Zeilen, angezeigt in <see cref="SummaryControl"/>.</summary>
        public string DataCountSummary
        {
            get { return cDataCountSummary; }
            set { cDataCountSummary = value; }
        }

        public Control SummaryControl
        {
            get { return oSummaryControl; }
            set { oSummaryControl = value; }
        }

        public string HelpURL
        {
            get { return cHelpURL; }
            set { cHelpURL = value; }
        }

        public Dictionary<TabPage, string> HelpURLMulti
        {
            get { return dMultiHelpURL; }
            // A null value becomes an empty dictionary, so lookups by TabPage need no null check.
            set { dMultiHelpURL = value ?? new Dictionary<TabPage, string>(); }
        }

        public Control HelpButton
        {
            get { return oHelpButton; }
            set
            {
                // The handler is detached from the old control before being attached to the new
                // one. A replaced button then stops opening help, and assigning the same control
                // twice still leaves one subscription, since -= followed by += nets to one.
                if (oHelpButton != null)
                    oHelpButton.Click -= btnHelp_Click;
                oHelpButton = value;
                if (oHelpButton != null)
                    oHelpButton.Click += btnHelp_Click;
            }
        }

        public Control SaveButton
        {
            get { return oSaveButton; }
            set { oSaveButton = value; }
        }

        /// <summary>Typ der Objekte, in die die Zeilen aus der Datenbank gelesen werden.</summary>
        public Type cylatroObjectType
        {
            get { return tCylatroObjectType; }
            set { tCylatroObjectType = value; }
        }

        public ListViewItem[] cylatroListViewItems
        {
            get { return arrLVI; }
            // A null value becomes an empty array, keeping the invariant described at the field.
            set { arrLVI = value ?? new ListViewItem[0]; }
        }

        #endregion

        #region Methoden

        /// <summary>Eine Spalte, die zusätzlich gelesen wird.</summary>
        public void addSqlOverfillMember(string cSQL, bool bPK = false, bool bAggregation = false, int nHeaderID = 0)
        {
            // Entries are appended without a duplicate check. Only the SQLOverFill path in
            // initSQLHandler tests for an existing entry first.
            lOverFillMember.Add(new cylatroListViewExSQLOverfillMember(cSQL, bPK, bAggregation, nHeaderID));
        }

        /// <summary>Die Spalte des Headers wird zusätzlich gelesen, auch wenn er nicht in der Liste steht.</summary>
        public void addSqlOverfillMember(cylatroListViewExHeader oHeader)
        {
            // Only the header's SQL is taken; primary key, aggregation and header id keep their
            // defaults of false, false and 0.
            addSqlOverfillMember(oHeader.SQL);
        }

        /// <summary>Ein Teil des Primärschlüssels der Zeilen.</summary>
        public void addSQLPK(string cSQL)
        {
            // Contains uses exact, case-sensitive string equality, so "ID" and "id" would both be
            // added.
            if (!lSQLPK.Contains(cSQL))
                lSQLPK.Add(cSQL);
        }

        /// <summary>
        /// Übergibt Auswahl, Schlüssel, Filter, Sortierung, Gruppierung und Farben an den SQL-Handler
        /// und liest die Zahl der Zeilen neu.
        /// </summary>
        public void initSQLHandler()
        {
            // The test trims the list entry but adds it untrimmed. For example, " Name " matches
            // an existing member "Name" and is skipped, while a new " Name " would be added with
            // its spaces.
            foreach (string cSQL in lSQLOverFill)
            {
                if (!lOverFillMember.Any(o => o.SQL == cSQL.Trim()))
                    addSqlOverfillMember(cSQL);
            }
            // This is true as soon as at least one overfill member exists, whether from
            // SQLOverFill or from earlier addSqlOverfillMember calls.
            bOverFillObjectActive = lOverFillMember.Count > 0;
            // Keys and the OptSQL list go to the handler first. Then setSelectSQL is called again
            // with the generated select and the counts, so the enabled headers and database-mode
            // colours are counted as they stand at this call.
            oSQLHandler.setPK(lSQLPK);
            oSQLHandler.setSelectSQL(lOptSQL);
            oSQLHandler.setSelectSQL(getSQLSelect(), lEnabledHeaders.Count, lEnabledColors.Count(c => c.DataBaseMode));
            setSQLJoin();
            setSQLWhere();
            setSQLHaving();
            setSQLTopLimit();
            setSQLOrderBy();
            setSQLGroupBy();
            // Colour mappings and the virtual list size come last, after every query part has been
            // handed to the handler.
            buildColorMappings();
            setVirtualListSize();
        }

        /// <summary>Beendet die Bearbeitung und übernimmt die Eingabe.</summary>
        public void EndEditing()
        {
            EndEditing(true);
        }

        /// <summary>
        /// Baut das Spaltenmenü beim nächsten Öffnen aus den aktuellen Spalten neu auf (nach setListViewHeader, wenn die
        /// Liste andere Spalten bekommt).
        /// </summary>
        public void RefreshContextMenu()
        {
            CmsHeaderSettings.Items.Clear();
        }

        #endregion
    }
}

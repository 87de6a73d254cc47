/*
 * Shows the rows of a cylatroDataSet in a virtual-mode grid and writes cell edits back to
 * cylatroObject instances. The header list drives both the grid columns (showHeaders) and the SQL
 * SELECT, ORDER BY and GROUP BY text, while the filter list drives JOIN, WHERE, HAVING and the top
 * limit; initSQLHandler pushes all of these plus the primary keys into the SQL handler and then
 * runs the summary query. The grid holds no values itself: CellValueNeeded reads rows from the
 * data set and fetches a window through the handler when a row is missing, and CellValuePushed
 * updates the matching object, optionally saves it and rebuilds the data set. Keys, headers and
 * filters must be set before initSQLHandler, because each SQL fragment is built from their state
 * at that moment.
 */
using prireTec;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace talteNor.Amazon
{
    [ToolboxItem(false)]
    public partial class cylatroDataGridView : DataGridView
    {
        /// <summary>
        /// Source of the rows. refreshData fills the data set from the filtered view of this list,
        /// and CellValuePushed edits the object at the same filtered index, so both must use the
        /// same filters.
        /// </summary>
        private List<cylatroObject> lObject = new List<cylatroObject>();
        /// <summary>
        /// Holds the rows the grid shows; setDataSet replaces it, refreshData clears and refills
        /// it, and the lazy fetch in CellValueNeeded adds rows to it.
        /// </summary>
        private cylatroDataSet oDataSet = new cylatroDataSet();
        private cylatroSQLHandler oSQLHandler = new cylatroSQLHandler();
        private List<cylatroListViewHeader> lHeaders = new List<cylatroListViewHeader>();
        private List<cylatroFilter> lFilters = new List<cylatroFilter>();
        private List<cylatroListViewSummary> lSummaries = new List<cylatroListViewSummary>();
        /// <summary>
        /// Primary-key expressions, selected first under the aliases PKtmp0, PKtmp1 and so on by
        /// getAllSQLPK.
        /// </summary>
        private List<string> lSQLPK = new List<string>();
        public int DataGridViewID = -1;

        /// <summary>
        /// Size of the lazy fetch window: a missing row 100 with the default 60 loads rows starting
        /// at 40, asking for 120 rows, so rows on both sides of the visible one arrive together.
        /// </summary>
        public int VisibleRows = 60;

        //
        // Konstruktoren + Destruktoren
        //
        public cylatroDataGridView()
            : base()
        {
            InitializeComponent();

            // In virtual mode the grid stores no cell values, so every display goes through
            // CellValueNeeded and every edit through CellValuePushed; both handlers must stay
            // attached.
            VirtualMode = true;
            this.DoubleBuffered = true;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;


            this.CellValueNeeded += new DataGridViewCellValueEventHandler(cylatroDataGridView_CellValueNeeded);
            this.CellValuePushed += new DataGridViewCellValueEventHandler(cylatroDataGridView_CellValuePushed);
        }


        //
        // Usermethods
        //
        private void cylatroDataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Grid row index equals the index in the filtered object list, so the grid rows must
            // be in the same order as that list.
            cylatroObject oTmp = oDataSet.GetFilteredObjectList(this.lObject, this.lFilters)[e.RowIndex];
            // Column index is used directly as header index, which holds because showHeaders adds
            // exactly one column per header in list order.
            string csql = this.lHeaders[e.ColumnIndex].SQL;
            cylatroMember oMemb = oTmp.getMember(csql);

            SqlDbType oTyp = oMemb.getSqlDbTyp();

            // Only VarChar members are written. For any other type a message is shown and the
            // value is not stored, but the save and refresh below still run.
            if (oTyp == SqlDbType.VarChar)
            {
                oTmp.set(csql, e.Value.ToString());
            }
            else
            {
                MessageBox.Show("Der Datentyp: " + oMemb.getSqlDbTyp() + " wird von dem cylatroDataGrid noch nicht unterstützt.");
            }
            Debug.WriteLine("AutoSave ist "+(this.AutoSave?"an":"aus"));
            // With AutoSave each edit is saved at once; otherwise it stays in the object until the
            // save button calls updateInDB.
            if (this.AutoSave)
            {
                oTmp.saveInDB();
            }
            // Rebuilds the data set from the objects so the grid re-reads the edited value.
            refreshData();

        }

        /// <summary>
        /// Supplies the display text for one cell, applying the header's value mapping and optional
        /// two-decimal rounding.
        /// </summary>
        private void cylatroDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // refreshData sets RowCount to data rows plus one, and the extra last row has no data
            // behind it, so it is left empty.
            if (e.RowIndex == RowCount - 1) { return; }

            Debug.WriteLine("Row: " + e.RowIndex + " Column: " + e.ColumnIndex + " fragt nach Daten");

            //Daten aus Datenbank holen
            cylatroDataRow row = this.oDataSet.getDataRow(e.RowIndex);

            if (row == null)
            {
                // Fetch a window around the missing row; Math.Max keeps the start at 0 for rows
                // near the top, so row 20 loads from row 0.
                oSQLHandler.fillDataSet(oDataSet, Math.Max(0, e.RowIndex - this.VisibleRows), this.VisibleRows * 2);
                row = this.oDataSet.getDataRow(e.RowIndex);
                // If the fetch still yields no row the cell simply stays empty.
                if (row == null) { return; }
            }

            cylatroDataCell cell = row.getDataCellList()[e.ColumnIndex];
            string strTMP = cell.ToString();

            // Columns without a matching header show the raw cell text.
            if (e.ColumnIndex < this.lHeaders.Count)
            {
                if (this.lHeaders[e.ColumnIndex].ValueMappings != null)
                {
                    strTMP = this.lHeaders[e.ColumnIndex].ValueMappings.getValue(strTMP);
                    // A mapping that has no entry for the value returns null, so the raw text is
                    // shown instead.
                    if (strTMP == null) { strTMP = cell.ToString(); }
                }

                // Numeric text is shown with two decimals, for example "7" becomes "7.00" and 2.5
                // becomes "2.50"; text that does not parse as a number is left unchanged because
                // the exception is swallowed.
                if (this.lHeaders[e.ColumnIndex].RoundHeader && strTMP != "")
                {
                    try
                    {
                        double zahl = double.Parse(strTMP);
                        strTMP = Math.Round(zahl, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                    }
                    catch (Exception) { }
                }
            }

            e.Value = strTMP;

            // Die cylatroDataRow an der cylatroDataGridViewRow speichern. 
            Rows[e.RowIndex].Tag = row;
        }

        //
        // Zusatz-Properties
        //
        public bool AutoSave;

        //
        // Events, Handler, Delegates
        //

        private void btnHelp_Click(Object sender, EventArgs e)
        {
            // Any exception from starting the help URL is swallowed, so a failing click does
            // nothing.
            try { System.Diagnostics.Process.Start(cHelpURL); }
            catch (Exception) { }
        }

        private void btnSave_Click(Object sender, EventArgs e)
        {
            // Updates every object in the list, including ones the filters hide from the grid.
            foreach (cylatroObject tmp in this.lObject)
            {
                tmp.updateInDB();
            }
        }

        private void cbAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            this.AutoSave = cbAutoSave.Checked;
            Debug.WriteLine("AutoSave ist " + (this.AutoSave ? "an" : "aus"));
            // The save button is disabled while AutoSave is on, since each edit is then saved
            // immediately.
            if (this.btnSave != null) { this.btnSave.Enabled = !this.cbAutoSave.Checked; }
        }
        

        //
        // Usermethods
        //
        public void setAutoSaveCheckBox(CheckBox cb)
        {
            this.cbAutoSave = cb;
            // Checked is copied from AutoSave before the handler is attached, so this initial sync
            // does not run the handler or touch the save button.
            this.cbAutoSave.Checked = this.AutoSave;
            this.cbAutoSave.CheckedChanged += this.cbAutoSave_CheckedChanged;
        }

        public void setHelpButton(Button btn, string cURL)
        {
            this.btnHelp = btn;
            this.cHelpURL = cURL;
            btnHelp.Click += this.btnHelp_Click;
        }

        public void setSaveButton(Button btn)
        {
            this.btnSave = btn;
            // The checkbox handler only toggles this button when it is set, so the save button may
            // be attached before or after the checkbox.
            this.btnSave.Click += this.btnSave_Click;
        }

        public void setSQLOrderBy()
        {
            this.oSQLHandler.setOrderBySQL(this.getSQLOrderBy());
        }

        public void setSQLGroupBy()
        {
            this.oSQLHandler.setGroupBySQL(this.getSQLGroupBy());
        }

        public void setSQLFrame(String cSQL)
        {
            this.oSQLHandler.setFrameSQL(cSQL);
        }

        public String getFrameSQL()
        {
            return this.oSQLHandler.getFrameSQL();
        }

        public void setDataSet(cylatroDataSet oDataSet)
        {
            // Later lazy fetches and refreshes work on the new data set.
            this.oDataSet = oDataSet;
        }

        public void setSummaryList(List<cylatroListViewSummary> lListViewSummary, Label lblSummaryControl)
        {
            this.lSummaries = lListViewSummary;
            this.SummaryControl = lblSummaryControl;
        }


        //
        // Seter + Geter
        //

        // SeterCommands
        public void addSQLPK(string cSQL)
        {
            this.lSQLPK.Add(cSQL);
        }

        public void setFilters(List<cylatroFilter> lFilters)
        {
            // Filters take effect only at the next refreshData and, for SQL, the next
            // initSQLHandler.
            this.lFilters = lFilters;
        }

        public void setHeaderList(List<cylatroListViewHeader> lListViewHeader)
        {
            this.lHeaders = lListViewHeader;
            // Columns are rebuilt at once, but the SQL fragments only at the next initSQLHandler.
            showHeaders();
        }

        public void setDataObjectList(List<cylatroObject> lObj)
        {
            this.lObject = lObj;
            // Assigning objects redraws the grid right away.
            this.refreshData();
        }

        public void setDataObjectList<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            this.lObject = lObject.getObjectList();
            this.refreshData();
        }

        /// <summary>
        /// Builds the select list as key aliases followed by each header's SQL, for example "a.id
        /// AS PKtmp0,a.name,sum(b.x) as total".
        /// </summary>
        private String getSQLSelect()
        {
            String cSQL = getAllSQLPK(true);

            foreach (cylatroListViewHeader oHeader in this.lHeaders)
            {
                cSQL += ","+oHeader.SQL;
            }

            return cSQL;
        }

        /// <summary>
        /// Uses only the first header whose orderBy is not SortierungNone. An aggregated header is
        /// sorted by the alias after " as ", so "sum(x) as total" sorted descending gives "total
        /// DESC".
        /// </summary>
        private String getSQLOrderBy()
        {
            String cSQL = "";

            foreach (cylatroListViewHeader head in this.lHeaders)
            {

                if (head.orderBy != OrderBy.SortierungNone)
                {
                    cSQL = head.SQL;
                    if (head.SqlAggregation) { cSQL = cSQL.Substring(cSQL.IndexOf(" as ", StringComparison.CurrentCultureIgnoreCase)+4); }
                    if (head.orderBy == OrderBy.SortierungAufsteigend) { cSQL += " ASC"; }
                    if (head.orderBy == OrderBy.SortierungAbsteigend) { cSQL += " DESC"; break; }
                    break;
                }
            }

            // With no sorted header the order falls back to the alias of the first key.
            if(cSQL==""){return "PKtmp0";}
            return cSQL;
        }


        /// <summary>
        /// A GROUP BY is produced only when some header is aggregated. It then lists the keys
        /// without aliases plus every non-aggregated header, reduced to its last " as " alias; keys
        /// "a.id" with headers "a.name as n" and "sum(x) as s" give "a.id, n".
        /// </summary>
        private String getSQLGroupBy()
        {
            String cSQL = "";
            bool bAggrExists = false;
            foreach (cylatroListViewHeader head in this.lHeaders)
            {
                if (head.SqlAggregation == true)
                {
                    bAggrExists = true;
                    break;
                }
            }

            if (bAggrExists)
            {
                cSQL = getAllSQLPK(false);

                foreach (cylatroListViewHeader head in this.lHeaders)
                {
                    if (!head.SqlAggregation)
                    {
                        if (head.SQL.IndexOf(" as ", StringComparison.CurrentCultureIgnoreCase) > 0)
                        {
                            cSQL += ", " + head.SQL.Substring(head.SQL.LastIndexOf(" as ",StringComparison.CurrentCultureIgnoreCase) + 4);
                        }
                        else
                        {
                            cSQL += ", " + head.SQL;
                        }
                        
                    }
                }
                return cSQL;
            }
            return "";

        }



        /// <summary>
        /// Returns the StdOrderBy of the first header whose Sort equals the index, or ascending if
        /// none matches.
        /// </summary>
        public OrderBy getHeaderOrderBy(int index)
        {
            OrderBy result = OrderBy.SortierungAufsteigend;
            foreach (cylatroListViewHeader head in this.lHeaders)
            {
                if (head.Sort == index) { result = head.StdOrderBy; break; }
            }
            return result;
        }

        private void setSQLSelect()
        {
            this.oSQLHandler.setSelectSQL(getSQLSelect(),this.lHeaders.Count,0);

        }

        private void setSQLJoin()
        {
            String cSQL = "";
            Hashtable liste = new Hashtable();
            if (this.lFilters.Count > 0)
            {
                foreach (cylatroFilter filter in this.lFilters)
                {
                    // Join texts are appended in filter order with no separator, so each filter
                    // must supply its own spacing.
                    cSQL += filter.getSQLJoin();
                }
            }
            this.oSQLHandler.setJoinSQL(cSQL);
        }


        /// <summary>
        /// Each AND filter wraps everything before it in parentheses, so ORs attach to the
        /// preceding filter and ANDs apply left to right. Filters A (AND), B (OR), C (AND) give
        /// "((((A)) OR (B)) AND (C))". Filters with empty text are skipped and do not count for
        /// index.
        /// </summary>
        private void setSQLWhere()
        {
            String cSQL = "";
            int index = 0;
            
            if (this.lFilters.Count > 0)
            {
                foreach (cylatroFilter filter in this.lFilters)
                {
                    String filterSQL = filter.getSQLWhere();
                    if (filterSQL.Length > 0)
                    {
                        if (index > 0) 
                        {
                            if (filter.bUseOR)
                            {
                                cSQL += " OR ";
                            }
                            else
                            {
                                if (cSQL.Length > 0) { cSQL = "(" + cSQL + ")"; }
                                cSQL += " AND ";
                            } 
                        }
                        cSQL += "("+filterSQL+")";
                        if (!filter.bUseOR) { cSQL = "(" + cSQL + ")"; }
                        index++;
                    }
                }
            }
            this.oSQLHandler.setWhereSQL(cSQL);
        }


        private void setSQLHaving()
        {
            String cSQL = "";
            int index = 0;

            if (this.lFilters.Count > 0)
            {
                foreach (cylatroFilter filter in this.lFilters)
                {
                    String filterSQL = filter.getSQLHaving();
                    if (filterSQL.Length > 0)
                    {
                        // HAVING parts are always joined with AND, whatever bUseOR says.
                        if (index > 0) { cSQL += " AND "; }
                        cSQL += "("+filterSQL+")";
                        index++;
                    }
                }
            }

            this.oSQLHandler.setHavingSQL(cSQL);
        }

        public void setSQLTopLimit()
        {
            if (this.lFilters.Count > 0)
            {
                foreach (cylatroFilter filter in this.lFilters)
                {
                    // The first filter with a positive limit wins; with none, the handler's limit
                    // is left untouched.
                    if (filter.getSQLTopLimit() > 0) { oSQLHandler.setTopLimit(filter.getSQLTopLimit()); break; }
                }
            }
        }


        public void refreshData()
        {
            // Wenn die Headerlist gesetzt wurde, 
            // dann wird das OBjekt mit den Daten gefüllt, welche 
            // angezeigt werden soll
            if (lHeaders.Count > 0)
            {
                oDataSet.clearDataRows();
                oDataSet.fill(oDataSet.GetFilteredObjectList(this.lObject, this.lFilters), this.lHeaders, new List<cylatroListViewColor>());

                // The extra row is the empty last row that CellValueNeeded skips.
                this.RowCount = oDataSet.getDataRowList().Count + 1;
            }
            // Anschliessend wird die View neu gezeichnet
            this.Refresh();
        }

        /// <summary>
        /// Creates one text column per header. Column position stays equal to header index, while
        /// DisplayIndex only changes the on-screen order.
        /// </summary>
        public void showHeaders()
        {
            Columns.Clear();

            foreach (cylatroListViewHeader head in lHeaders)
            {
                DataGridViewColumn col = new DataGridViewColumn();
                DataGridViewCell cell = new DataGridViewTextBoxCell();

                col.CellTemplate = cell;
                col.Width = head.Size;
                col.HeaderText = head.Name;
                col.Name = head.Name;
                col.DisplayIndex = head.Sort;

                col.ReadOnly = !head.EditDataGridViewCell;
                col.Visible = head.StdVisible;

                this.Columns.Add(col);
            }
        }

        /// <summary>
        /// Pushes all SQL fragments and the keys into the handler; getSQLOrderBy and getSQLGroupBy
        /// read the keys, so addSQLPK must come first.
        /// </summary>
        public void initSQLHandler()
        {
            setSQLSelect();
            setSQLOrderBy();
            setSQLGroupBy();
            setSQLJoin();
            setSQLWhere();
            setSQLHaving();
            setSQLTopLimit();

            oSQLHandler.setPK(this.lSQLPK);

            this.ShowSummary();
        }

        /// <summary>
        /// Builds the inner select, the outer select and the list of non-aggregated inner
        /// expressions from the summaries. The label is updated only when the query returns one
        /// value per summary, as in "Summe: 12   Anzahl: 3".
        /// </summary>
        public void ShowSummary()
        {
            if (SummaryControl != null)
            {
                String cSQLSelect = "";
                String cSQLSelectString = "";
                String cList = "";
                int nSelect = 0, nSelectList = 0,nList=0;

                foreach (cylatroListViewSummary sum in lSummaries)
                {
                    if (sum.SQLInnerSelect.Length > 0)
                    {
                        if (nSelect > 0) { cSQLSelect += ","; }
                        cSQLSelect += sum.SQLInnerSelect;
                        nSelect++;
                    }

                    if (sum.SQLOuterSelect.Length > 0)
                    {
                        if (nSelectList > 0) { cSQLSelectString += ","; }
                        cSQLSelectString += sum.SQLOuterSelect;
                        nSelectList++;
                    }

                    if (!sum.Aggregation)
                    {
                        String tmp = sum.SQLInnerSelect;
                        if (nList > 0) { cList += ","; }
                        if (sum.SQLInnerSelect.IndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) > 0)
                        {
                            // Drops the alias, so "a.name AS n" becomes "a.name" in the list.
                            tmp = sum.SQLInnerSelect.Substring(0, sum.SQLInnerSelect.IndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase));
                        }
                        cList += tmp;
                        nList++;
                    }
                }

                if (cSQLSelect.Length > 0 && cSQLSelectString.Length>0)
                {
                    DataRow zeile = oSQLHandler.getSummaryData(cSQLSelectString,cSQLSelect,cList);
                    if (zeile != null && zeile.ItemArray.Length == this.lSummaries.Count)
                    {
                        string sTMP = "";

                        nSelect = 0;
                        foreach (cylatroListViewSummary sum in lSummaries)
                        {
                            if (nSelect > 0) { sTMP += "   "; }
                            sTMP += sum.Anzeige+": " + zeile[nSelect];
                            nSelect++;
                        }
                        this.SummaryControl.Text = sTMP;
                    }
                }
            }

            
        }

        /// <summary>
        /// Joins the key expressions, with aliases as "x AS PKtmp0, y AS PKtmp1" or without as "x,
        /// y".
        /// </summary>
        private String getAllSQLPK(bool bAlias)
        {
            string outSQL = "";
            int i = 0;
            foreach (string tmpPK in this.lSQLPK)
            {
                if (i > 0) { outSQL += ", ";  }
                if (bAlias)
                {
                    outSQL += tmpPK + " AS PKtmp" + i;
                }
                else
                {
                    outSQL += tmpPK;
                }
                i++;
            }
            return outSQL;
        }
        /// <summary>
        /// Forwards to the same fetch that CellValueNeeded uses, so rows can be loaded before they
        /// are scrolled into view.
        /// </summary>
        public void fillData(int nIndexN, int nIndexM)
        {
            this.oSQLHandler.fillDataSet(oDataSet, nIndexN, nIndexM);
        }
    }
}

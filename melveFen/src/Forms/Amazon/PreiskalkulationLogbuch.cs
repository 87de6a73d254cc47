/*
 * Shows two database-backed list views in a fixed-size dialog: an upper list of entries narrowed
 * by a filter combo box, and a lower detail list tied to the entry selected above. The constructor
 * gives each list its primary key, SQL frame, headers and filter, then calls initSQLHandler and
 * showHeaders. Selecting an upper row replaces the detail list's filters with one built from that
 * row's key and reloads it. Clearing the selection, the refresh button and the delete menu entry
 * all put the detail list back on a fixed filter. The delete entry runs two SQL commands per
 * selected row through DB and reloads both lists.
 */
namespace melveFen.Forms.Amazon
{
    using eljVCki4RCIphhpcFQ;
    using eus4fsUra60Dryv9b2;
    using talteNor;
    using privaNix;
    using prireTec;
    using mellaRel.StructsAndEnums;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class PreiskalkulationLogbuch : cylatroDialog
    {
        /// <summary>
        /// Owns the context menu, which is created with it in InitializeComponent, and is disposed
        /// in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its items carry the SQL where clauses, and it is wrapped in a cylatroFilter on
        /// lvLogbuch, so the selected item decides which rows the upper list loads.
        /// </summary>
        private ComboBox cbFilter;
        private cylatroListView lvLogbuch;
        private Button btnClose;
        private ContextMenuStrip contextMenu;
        /// <summary>
        /// The detail list never keeps more than one filter after a handler runs, because every
        /// handler calls deleteAllFilters before adding one.
        /// </summary>
        private cylatroListView lvDetails;
        private Label lblDetails;
        private Label lblFilter;
        /// <summary>
        /// contextMenu_ItemClicked matches the clicked item by comparing its Name with a fixed
        /// string, not by comparing it with this field.
        /// </summary>
        private ToolStripMenuItem menuItemDelete;
        private Button btnHelp;
        private cylatroIconButton btnRefresh;
        private cylatroDialogHeader dialogHeader;

        /// <summary>
        /// Every member keeps NoInlining, so these calls are never inlined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PreiskalkulationLogbuch()
        {
            ehFdbIBevspSFipajo.QKmleb1z8Erh2();
            this.InitializeComponent();
            // Basic replaces the None set in InitializeComponent, so this line must come after
            // InitializeComponent.
            this.lvLogbuch.SettingsColumnAvailable = SettingsColumn.Basic;
            this.lvLogbuch.addSQLPK(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465012));
            this.lvLogbuch.setSQLFrame(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465082));
            // The first column sorts ascending and the rest descending. The ninth argument mixes
            // hex and decimal: 0x39, 0x54, 70, 0x18b and 0x70 are 57, 84, 70, 395 and 112.
            List<cylatroListViewHeader> columns = new List<cylatroListViewHeader> {
                new cylatroListViewHeader(1, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(1465344), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465358), true, talteNor.OrderBy.SortierungAufsteigend, false, true, 0x39, HorizontalAlignment.Right),
                new cylatroListViewHeader(2, 1, eSTtrkpk2xnMmkLUTv.eHJNYN113(1465428), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465450), true, talteNor.OrderBy.SortierungAbsteigend, false, true, 0x54, HorizontalAlignment.Left),
                new cylatroListViewHeader(3, 3, eSTtrkpk2xnMmkLUTv.eHJNYN113(1465524), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465546), true, talteNor.OrderBy.SortierungAbsteigend, false, true, 70, HorizontalAlignment.Left),
                new cylatroListViewHeader(4, 4, eSTtrkpk2xnMmkLUTv.eHJNYN113(1465620), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465638), true, talteNor.OrderBy.SortierungAbsteigend, false, true, 0x18b, HorizontalAlignment.Left),
                new cylatroListViewHeader(5, 2, eSTtrkpk2xnMmkLUTv.eHJNYN113(1465708), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465722), true, talteNor.OrderBy.SortierungAbsteigend, false, true, 0x70, HorizontalAlignment.Right)
            };
            // This overrides the ListViewID of 1 set in InitializeComponent. The same value is
            // passed to setListViewHeader, and the detail list uses 0x12, so the two lists keep
            // separate IDs.
            this.lvLogbuch.ListViewID = 0x11;
            this.lvLogbuch.setListViewHeader(columns, 0x11);
            // The first item is created without a where clause.
            List<cylatroFilterComboBoxItem> list2 = new List<cylatroFilterComboBoxItem> {
                new cylatroFilterComboBoxItem(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465786), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465812)),
                new cylatroFilterComboBoxItem(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465820), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465850))
            };
            // AddSQLWhere always targets the item added last. The first item never gets a where
            // clause, so only the second and third entries narrow the query.
            list2[list2.Count - 1].AddSQLWhere(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465856));
            list2.Add(new cylatroFilterComboBoxItem(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465948), eSTtrkpk2xnMmkLUTv.eHJNYN113(1465974)));
            list2[list2.Count - 1].AddSQLWhere(eSTtrkpk2xnMmkLUTv.eHJNYN113(1465980));
            // Items are added in list order, so combo index 0 is the first filter item created
            // above.
            IEnumerator<cylatroFilterComboBoxItem> enumerator = list2.GetEnumerator();
            // This try/finally is what a foreach over list2 expands to: the enumerator is disposed
            // even if adding an item throws.
            try
            {
                while (enumerator.MoveNext())
                {
                    cylatroFilterComboBoxItem current = enumerator.Current;
                    this.cbFilter.Items.Add(current);
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // Setting the index raises cbFilter_SelectedIndexChanged, which calls
            // lvLogbuch.refreshData before the filter is attached and before initSQLHandler runs.
            this.cbFilter.SelectedIndex = 0;
            // The filter wraps the combo box itself, so each later selection change is picked up
            // by the refreshData in cbFilter_SelectedIndexChanged.
            this.lvLogbuch.addFilter(new cylatroFilter(this.cbFilter));
            this.lvLogbuch.generateEnabledHeaders();
            // initSQLHandler runs after the SQL frame, primary key, headers and filter are set on
            // this list, and showHeaders runs after it.
            this.lvLogbuch.initSQLHandler();
            this.lvLogbuch.showHeaders();
            // The detail list is configured in the same order as the upper list: key, frame,
            // filter, ID, headers, initSQLHandler, showHeaders.
            this.lvDetails.SettingsColumnAvailable = SettingsColumn.Basic;
            this.lvDetails.addSQLPK(eSTtrkpk2xnMmkLUTv.eHJNYN113(1466068));
            this.lvDetails.setSQLFrame(eSTtrkpk2xnMmkLUTv.eHJNYN113(1466166));
            // The header list is reused for the detail columns, so it is cleared first.
            columns.Clear();
            // Unlike the upper list, every detail column sorts descending, passes true as the
            // seventh argument and uses 100 as the ninth.
            columns.Add(new cylatroListViewHeader(1, 0, eSTtrkpk2xnMmkLUTv.eHJNYN113(1466518), eSTtrkpk2xnMmkLUTv.eHJNYN113(1466548), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(2, 1, eSTtrkpk2xnMmkLUTv.eHJNYN113(1466628), eSTtrkpk2xnMmkLUTv.eHJNYN113(1466640), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(3, 2, eSTtrkpk2xnMmkLUTv.eHJNYN113(1466718), eSTtrkpk2xnMmkLUTv.eHJNYN113(1466750), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(4, 3, eSTtrkpk2xnMmkLUTv.eHJNYN113(1466836), eSTtrkpk2xnMmkLUTv.eHJNYN113(1466862), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(5, 4, eSTtrkpk2xnMmkLUTv.eHJNYN113(1466948), eSTtrkpk2xnMmkLUTv.eHJNYN113(1466984), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(6, 5, eSTtrkpk2xnMmkLUTv.eHJNYN113(1467070), eSTtrkpk2xnMmkLUTv.eHJNYN113(1467096), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(7, 6, eSTtrkpk2xnMmkLUTv.eHJNYN113(1467182), eSTtrkpk2xnMmkLUTv.eHJNYN113(1467204), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            columns.Add(new cylatroListViewHeader(8, 7, eSTtrkpk2xnMmkLUTv.eHJNYN113(1467292), eSTtrkpk2xnMmkLUTv.eHJNYN113(1467310), true, talteNor.OrderBy.SortierungAbsteigend, true, true, 100, HorizontalAlignment.Left));
            // The detail list starts with a fixed filter until a run is selected.
            cylatroFilter filter = new cylatroFilter(eSTtrkpk2xnMmkLUTv.eHJNYN113(1467396));
            this.lvDetails.addFilter(filter);
            this.lvDetails.ListViewID = 0x12;
            // The ID is read back from the property, so the 0x12 assignment just above must stay
            // before this call.
            this.lvDetails.setListViewHeader(columns, this.lvDetails.ListViewID);
            this.lvDetails.generateEnabledHeaders();
            this.lvDetails.initSQLHandler();
            this.lvDetails.showHeaders();
        }

        /// <summary>
        /// Closes the dialog through the base class; PreiskalkulationLogbuch_KeyPress uses the same
        /// call for Escape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClose_Click(object c, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Wired to lvLogbuch.SelectedIndexChanged, so it runs both when a row is selected and when
        /// the selection becomes empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lvLogbuch_SelectedIndexChanged(object c, EventArgs e)
        {
            // Only the first selected run drives the detail list, because every path through the
            // loop ends in a break. If that run's key is empty, the detail list keeps its previous
            // filter and rows.
            if (this.lvLogbuch.SelectedIndices.Count > 0)
            {
                foreach (int index in this.lvLogbuch.SelectedIndices)
                {
                    ListViewItem item = this.lvLogbuch.Items[index];
                    // The row's Tag must hold a cylatroDataRow; any other object makes this cast
                    // throw.
                    cylatroDataRow row = (cylatroDataRow)item.Tag;
                    if (row.getPK(eSTtrkpk2xnMmkLUTv.eHJNYN113(1467510)).Length <= 0)
                    {
                        break;
                    }
                    // The length check and the filter value come from two separate getPK calls
                    // with different arguments.
                    string key = row.getPK(eSTtrkpk2xnMmkLUTv.eHJNYN113(1467580));
                    // Filters are cleared before the run filter is added, so repeated selections
                    // don't stack filters on the detail list.
                    this.lvDetails.deleteAllFilters();
                    // The filter text is the fixed prefix with the key appended directly, so key
                    // "42" yields the prefix followed by "42".
                    cylatroFilter filter = new cylatroFilter(eSTtrkpk2xnMmkLUTv.eHJNYN113(1467650) + key);
                    this.lvDetails.addFilter(filter);
                    this.lvDetails.refreshData();
                    break;
                }
            }
            else
            {
                // With nothing selected, the detail list falls back to the same fixed filter it
                // gets at startup, after a refresh and after a delete.
                this.lvDetails.deleteAllFilters();
                cylatroFilter emptyFilter = new cylatroFilter(eSTtrkpk2xnMmkLUTv.eHJNYN113(1467736));
                this.lvDetails.addFilter(emptyFilter);
                this.lvDetails.refreshData();
            }
        }

        /// <summary>
        /// ComboBox raises this only when the index actually changes, so choosing the already
        /// selected item does not reload the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cbFilter_SelectedIndexChanged(object c, EventArgs e)
        {
            this.lvLogbuch.refreshData();
        }

        /// <summary>
        /// Any other menu item falls through without action.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void contextMenu_ItemClicked(object c, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == eSTtrkpk2xnMmkLUTv.eHJNYN113(1467832))
            {
                // Walks the selected indices from last to first. Each selected run issues two
                // separate statements, both keyed by the text of its first column, and both lists
                // are reloaded after every row.
                for (int i = this.lvLogbuch.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    // Indices are read by position from the end, so index i still refers to the
                    // same selection entry while higher positions are handled first.
                    int index = this.lvLogbuch.SelectedIndices[i];
                    ListViewItem item = this.lvLogbuch.Items[index];
                    // The first column's text is the only value taken from the row, and both
                    // statements use it.
                    string text = item.SubItems[0].Text;
                    string cmd = eSTtrkpk2xnMmkLUTv.eHJNYN113(1467860) + text;
                    // If executeCommandSQL throws, the second statement and all remaining rows are
                    // skipped.
                    DB.executeCommandSQL(cmd);
                    cmd = eSTtrkpk2xnMmkLUTv.eHJNYN113(1467968) + text;
                    DB.executeCommandSQL(cmd);
                    this.lvLogbuch.refreshData();
                    this.lvDetails.deleteAllFilters();
                    cylatroFilter filter = new cylatroFilter(eSTtrkpk2xnMmkLUTv.eHJNYN113(1468090));
                    this.lvDetails.addFilter(filter);
                    this.lvDetails.refreshData();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void contextMenu_Opened(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every time the menu closes, whether or not an item was clicked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void contextMenu_Closed(object c, ToolStripDropDownClosedEventArgs e)
        {
            // Only the last menu entry is checked. It is removed on close when its text contains
            // the given string, so an entry matching that string does not stay after the menu
            // closes.
            if (this.contextMenu.Items[this.contextMenu.Items.Count - 1].Text.Contains(eSTtrkpk2xnMmkLUTv.eHJNYN113(1468186)))
            {
                this.contextMenu.Items.RemoveAt(this.contextMenu.Items.Count - 1);
            }
        }

        /// <summary>
        /// Reloads the upper list, then resets the detail list to the fixed filter even if a row is
        /// still selected above, because the selection is not read again here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRefresh_Click(object c, EventArgs e)
        {
            this.lvLogbuch.refreshData();
            this.lvDetails.deleteAllFilters();
            cylatroFilter filter = new cylatroFilter(eSTtrkpk2xnMmkLUTv.eHJNYN113(1468206));
            this.lvDetails.addFilter(filter);
            this.lvDetails.refreshData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnHelp_Click(object c, EventArgs e)
        {
            // Opens the help target through the shell with Process.Start.
            Process.Start(eSTtrkpk2xnMmkLUTv.eHJNYN113(1468302));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PreiskalkulationLogbuch_KeyPress(object c, KeyPressEventArgs e)
        {
            // Escape closes the dialog the same way btnClose does.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                base.Close();
            }
        }

        /// <summary>
        /// base.Dispose runs on every call, while components is disposed only when disposing is
        /// true and it exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, so disposing it also releases the menu.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Called last so that the owned components are released before the form itself.
            base.Dispose(disposing);
        }

        /// <summary>
        /// MinimumSize and MaximumSize are equal and MaximizeBox is off, so the dialog keeps a
        /// fixed size of 790 by 769. Both list views run in VirtualMode with UseDatabase set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PreiskalkulationLogbuch));
            this.cbFilter = new ComboBox();
            this.lvLogbuch = new cylatroListView();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.menuItemDelete = new ToolStripMenuItem();
            this.btnClose = new Button();
            this.lvDetails = new cylatroListView();
            this.lblDetails = new Label();
            this.lblFilter = new Label();
            this.btnHelp = new Button();
            this.btnRefresh = new cylatroIconButton();
            this.dialogHeader = new cylatroDialogHeader();
            this.contextMenu.SuspendLayout();
            base.SuspendLayout();
            this.cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFilter.FormattingEnabled = true;
            this.cbFilter.Location = new Point(638, 57);
            this.cbFilter.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468450);
            this.cbFilter.Size = new Size(121, 21);
            this.cbFilter.TabIndex = 0;
            this.cbFilter.SelectedIndexChanged += new EventHandler(this.cbFilter_SelectedIndexChanged);
            this.lvLogbuch.AllowColumnReorder = true;
            this.lvLogbuch.AutoresizeLastColumn = false;
            this.lvLogbuch.ColorsAvailable = null;
            this.lvLogbuch.ColorsEnabled = null;
            this.lvLogbuch.ContextMenuStrip = this.contextMenu;
            this.lvLogbuch.DoubleClickActivation = false;
            this.lvLogbuch.EditierbareTextBoxOhneEvent = false;
            this.lvLogbuch.FullRowSelect = true;
            this.lvLogbuch.GridLines = true;
            this.lvLogbuch.HideSelection = false;
            this.lvLogbuch.ListViewID = 1;
            this.lvLogbuch.Location = new Point(9, 84);
            this.lvLogbuch.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468476);
            this.lvLogbuch.OptSQL = null;
            this.lvLogbuch.SettingsColumnAvailable = SettingsColumn.None;
            this.lvLogbuch.Size = new Size(750, 304);
            this.lvLogbuch.SQLFrame = null;
            this.lvLogbuch.SummaryControl = null;
            this.lvLogbuch.TabIndex = 2;
            this.lvLogbuch.URLtoHelp = "";
            this.lvLogbuch.UseCompatibleStateImageBehavior = false;
            this.lvLogbuch.UseCopyContextMenu = false;
            this.lvLogbuch.UseDatabase = true;
            this.lvLogbuch.View = View.Details;
            this.lvLogbuch.VirtualMode = true;
            this.lvLogbuch.VisibleRows = 60;
            this.lvLogbuch.SelectedIndexChanged += new EventHandler(this.lvLogbuch_SelectedIndexChanged);
            this.contextMenu.Items.AddRange(new ToolStripItem[] { this.menuItemDelete });
            this.contextMenu.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468498);
            this.contextMenu.Size = new Size(126, 26);
            this.contextMenu.Closed += new ToolStripDropDownClosedEventHandler(this.contextMenu_Closed);
            this.contextMenu.Opened += new EventHandler(this.contextMenu_Opened);
            this.contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenu_ItemClicked);
            this.menuItemDelete.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468536);
            this.menuItemDelete.Size = new Size(125, 22);
            this.menuItemDelete.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468564);
            this.btnClose.Location = new Point(348, 705);
            this.btnClose.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468586);
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468616);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.lvDetails.AllowColumnReorder = true;
            this.lvDetails.AutoresizeLastColumn = false;
            this.lvDetails.ColorsAvailable = null;
            this.lvDetails.ColorsEnabled = null;
            this.lvDetails.DoubleClickActivation = false;
            this.lvDetails.EditierbareTextBoxOhneEvent = false;
            this.lvDetails.FullRowSelect = true;
            this.lvDetails.GridLines = true;
            this.lvDetails.HideSelection = false;
            this.lvDetails.ListViewID = 1;
            this.lvDetails.Location = new Point(9, 415);
            this.lvDetails.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468638);
            this.lvDetails.OptSQL = null;
            this.lvDetails.SettingsColumnAvailable = SettingsColumn.None;
            this.lvDetails.Size = new Size(750, 284);
            this.lvDetails.SQLFrame = null;
            this.lvDetails.SummaryControl = null;
            this.lvDetails.TabIndex = 6;
            this.lvDetails.URLtoHelp = "";
            this.lvDetails.UseCompatibleStateImageBehavior = false;
            this.lvDetails.UseCopyContextMenu = false;
            this.lvDetails.UseDatabase = true;
            this.lvDetails.View = View.Details;
            this.lvDetails.VirtualMode = true;
            this.lvDetails.VisibleRows = 60;
            this.lblDetails.AutoSize = true;
            this.lblDetails.Location = new Point(9, 399);
            this.lblDetails.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468660);
            this.lblDetails.Size = new Size(42, 13);
            this.lblDetails.TabIndex = 7;
            this.lblDetails.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468676);
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new Point(12, 65);
            this.lblFilter.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468696);
            this.lblFilter.Size = new Size(96, 13);
            this.lblFilter.TabIndex = 8;
            this.lblFilter.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468712);
            this.btnHelp.FlatAppearance.BorderSize = 0;
            this.btnHelp.FlatStyle = FlatStyle.Flat;
            this.btnHelp.Image = (Image)resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(1468754));
            this.btnHelp.Location = new Point(571, 55);
            this.btnHelp.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468784);
            this.btnHelp.Size = new Size(27, 23);
            this.btnHelp.TabIndex = 10;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            this.btnRefresh.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRefresh.FlatAppearance.BorderSize = 0;
            this.btnRefresh.Image = (Image)resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(1468802));
            this.btnRefresh.Location = new Point(610, 56);
            this.btnRefresh.Margin = new Padding(2);
            this.btnRefresh.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468848);
            this.btnRefresh.Size = new Size(23, 22);
            this.btnRefresh.TabIndex = 100;
            this.btnRefresh.ToolTip = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468882);
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.dialogHeader.BackColor = Color.White;
            this.dialogHeader.Description = eSTtrkpk2xnMmkLUTv.eHJNYN113(1468910);
            this.dialogHeader.Dock = DockStyle.Top;
            this.dialogHeader.HelpImage = null;
            this.dialogHeader.HelpText = "";
            this.dialogHeader.HelpUrl = "";
            this.dialogHeader.Location = new Point(0, 0);
            this.dialogHeader.Margin = new Padding(0);
            this.dialogHeader.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1469048);
            this.dialogHeader.Size = new Size(774, 50);
            this.dialogHeader.TabIndex = 101;
            this.dialogHeader.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(1469084);
            this.dialogHeader.TextImage = (Image)resources.GetObject(eSTtrkpk2xnMmkLUTv.eHJNYN113(1469144));
            this.dialogHeader.TextResourceName = "";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(774, 731);
            base.Controls.Add(this.dialogHeader);
            base.Controls.Add(this.lblFilter);
            base.Controls.Add(this.cbFilter);
            base.Controls.Add(this.btnHelp);
            base.Controls.Add(this.btnRefresh);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.lblDetails);
            base.Controls.Add(this.lvDetails);
            base.Controls.Add(this.lvLogbuch);
            base.MaximizeBox = false;
            this.MaximumSize = new Size(790, 769);
            base.MinimizeBox = false;
            this.MinimumSize = new Size(790, 769);
            base.Name = eSTtrkpk2xnMmkLUTv.eHJNYN113(1469200);
            this.Text = eSTtrkpk2xnMmkLUTv.eHJNYN113(1469250);
            this.KeyPress += new KeyPressEventHandler(this.PreiskalkulationLogbuch_KeyPress);
            this.contextMenu.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

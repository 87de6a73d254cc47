using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net;
using System.Runtime.InteropServices;
using privaNix;
using prireTec;
using mellaRel.StructsAndEnums;
using talteNor.Properties;

namespace talteNor
{
    /// <summary>
    /// This class represents a customized ListView element, it has methods to handle with Database and to sort it.
    /// </summary>
    [ToolboxItem(false)]
    public class cylatroListView : ListViewEx
    {
        /// <summary>
        /// All available headers for the listview.
        /// </summary>
        private List<cylatroListViewHeader> lAvailableHeaders = new List<cylatroListViewHeader>();
        /// <summary>
        /// All enabled headers for the sqlhandler.
        /// </summary>
        private List<cylatroListViewHeader> lEnabledHeaders = new List<cylatroListViewHeader>();
        /// <summary>
        /// All available ListViewColors for the listview.
        /// </summary>
        private List<cylatroListViewColor> lAvailableColors;
        /// <summary>
        /// All colors enabled for the sqlhandler.
        /// </summary>
        private List<cylatroListViewColor> lEnabledColors;
        /// <summary>
        /// All headers from the database.
        /// </summary>
        private List<cylatroListViewHeaderCustom> lHeaderCustoms = new List<cylatroListViewHeaderCustom>();
        /// <summary>
        /// List of all cylatroObjects for the items in this ListView.
        /// </summary>
        private List<cylatroObject> lObject = new List<cylatroObject>();
        /// <summary>
        /// When this ListView has not its own SQLHandler, it will be changed to the working with the ObjectList.
        /// </summary>
        private bool ObjectListMode = false;
        /// <summary>
        /// All available summaries for the listview.
        /// </summary>
        private List<cylatroListViewSummary> lAvailableSummaries = new List<cylatroListViewSummary>();
        /// <summary>
        /// All Summaries that will be shown at the bottom of the listview.
        /// </summary>
        private List<cylatroListViewSummary> lEnabledSummaries = new List<cylatroListViewSummary>();
        /// <summary>
        /// Indices of the items that can not be edited.
        /// </summary>
        private List<int> lNotEditableIndices = new List<int>();
        /// <summary>
        /// The DataSet that contains all informations that where pulled from the database.
        /// </summary>
        private cylatroDataSet oDataSet = new cylatroDataSet();
        /// <summary>
        /// The SQLHandler that constructes an SQLStatement for the DataSet.
        /// </summary>
        private cylatroSQLHandler oSQLHandler = new cylatroSQLHandler();
        /// <summary>
        /// List with all Filters in this ListView.
        /// </summary>
        private List<cylatroFilter> lFilters = new List<cylatroFilter>();
        /// <summary>
        /// List with all PrimaryKeys needed for the ItemsTags.
        /// </summary>
        private List<string> lSQLPK = new List<string>();
        /// <summary>
        /// How many items will be shown in one page at one loading.
        /// </summary>
        private int nVisibleRows = 60;
        /// <summary>
        /// A ComboBox that wants to be an editor for a Cell in the ListView.
        /// </summary>
        private ComboBox cbEditCell = new ComboBox();
        /// <summary>
        /// A TextBox that wants to be an editor for a Cell in the ListView.
        /// </summary>
        private TextBox tbEditCell = new TextBox();
        /// <summary>
        /// A Button that wants to be an editor for a Cell in the ListView.
        /// </summary>
        private Button btnEditCell = new Button();
        /// <summary>
        /// Do the values for the ListView come out of the Database or from the DataSet?
        /// </summary>
        private bool bUseDatabase = true;
        /// <summary>
        /// The ListViewID is a number to identify this ListView.
        /// </summary>
        private int nListViewID = 1;
        /// <summary>
        /// The userId is always 1.
        /// </summary>
        private int nUserID = 1;
        /// <summary>
        /// Which ColumnSetting will be used.
        /// </summary>
        private SettingsColumn usedSettingsColumn;
        private ContextMenuStrip cmsColumnSettings = new ContextMenuStrip();
        /// <summary>
        /// Space (in pixels) before the Settings column, if there will be any.
        /// </summary>
        private int nInitialSize = 100;
        ListViewItem[] arrLVI;
        /// <summary>
        /// A contextmenu appearing for every listviewitem.
        /// </summary>
        private ContextMenuStrip cmsCylatroListView = new ContextMenuStrip();//one event handler is for all items
        private Control ctrlSummaryControl;
        const int nSettingsColumnsWidth = 25;
        private bool ShiftKey = false;
        private bool STRG_Key = false;
        /// <summary>
        /// Is the ListView in edit mode right now?
        /// </summary>
        private bool editing = false;
        public bool useEditTextBox;
        public bool useEditComboBox;
        public bool useEditButton;
        private bool bCopyContextMenu = false;
        /// <summary>
        /// Should the last column be autoresized.
        /// </summary>
        private bool bAutoresizeLastColumn = false;
        private string cURLtoHelp = "";
        /// <summary>
        /// Data while the ListView is in edit mode.
        /// </summary>
        SubItemEndEditingEventArgs saveSubItemEventArgsWhileEditing;
        /// <summary>
        /// Optional SQL statements of this listview.
        /// </summary>
        private List<string> lOptSQL = new List<string>();

        //nur für Designeransicht 
        private int nCountSettingColumnWidthResize = 0;
        private int prevSortedColumn = -1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Are the key events of the edit TextBox handled?
        /// </summary>
        private bool bNoEventInTBEdit;
        /// <summary>
        /// Forces a GROUP BY in the SQL even without aggregations.
        /// </summary>
        public bool GroupByNotwendig;

        //Windows API for DocumentList Style in ListView
        [System.Runtime.InteropServices.DllImport("uxtheme.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public extern static int SetWindowTheme(IntPtr hWnd, string appName, string partList);

        /// <summary>
        /// Creates the listview and wires up the editor controls.
        /// </summary>
        public cylatroListView()
        {
            this.oDataSet = new cylatroDataSet();
            this.DoubleBuffered = true;
            this.tbEditCell.KeyDown += new KeyEventHandler(this.tbEditCell_KeyDown);
            this.tbEditCell.KeyUp += new KeyEventHandler(this.OnTbEditCell_KeyUp);
            this.cbEditCell.KeyDown += new KeyEventHandler(this.cbEditCell_KeyDown);
            this.cbEditCell.KeyUp += new KeyEventHandler(this.OnCbEditCellKeyUp);
            this.cbEditCell.SelectedIndexChanged += new EventHandler(this.cbEditCell_SelectedIndexChanged);
            this.btnEditCell.DoubleClick += new EventHandler(this.btnEditCell_DoubleClick);
            this.cmsColumnSettings.ItemClicked += new ToolStripItemClickedEventHandler(this.cmsColumnSettings_ItemClicked);
            this.SubItemEndEditing += new SubItemEndEditingEventHandler(this.OnSubItemEndEditing);
            this.MouseClick += new MouseEventHandler(this.cylatroListView_MouseClick);
            // Virtual mode means rows are never held in Items; OnRetrieveVirtualItem supplies them
            // through getLVI.
            this.VirtualMode = true;
            this.tbEditCell.LocationChanged += new EventHandler(this.tbEditCell_LocationChanged);
            this.tbEditCell.KeyUp += new KeyEventHandler(this.tbEditCell_KeyUp);
            this.HideSelection = false;
            this.InitializeComponent();
            // The explorer theme gives the list the Explorer style. It needs the handle, so it
            // runs after construction. Where uxtheme is missing (mono) the list keeps its plain look.
            try
            {
                SetWindowTheme(this.Handle, "explorer", null);
            }
            catch (DllNotFoundException)
            {
            }
        }

        public ContextMenuStrip GetContextMenuStrip()
        { return this.cmsCylatroListView; }

        public bool EditierbareTextBoxOhneEvent
        {
            get
            { return this.bNoEventInTBEdit; }
            set
            {
                this.bNoEventInTBEdit = value;
                // Setting this to false removes the arrow-key navigation handlers; true adds them
                // again. Setting true more than once subscribes them more than once.
                if (!this.bNoEventInTBEdit)
                {
                    this.tbEditCell.KeyDown -= new KeyEventHandler(this.tbEditCell_KeyDown);
                    this.tbEditCell.KeyUp -= new KeyEventHandler(this.OnTbEditCell_KeyUp);
                }
                else
                {
                    this.tbEditCell.KeyDown += new KeyEventHandler(this.tbEditCell_KeyDown);
                    this.tbEditCell.KeyUp += new KeyEventHandler(this.OnTbEditCell_KeyUp);
                }
            }
        }

        /// <summary>
        /// Sets the indices of the items that can not be edited.
        /// </summary>
        public List<int> ListNotEditableItems
        {
            set { this.lNotEditableIndices = value; }
        }

        private void cbEditCell_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.editing)
            {
                if (e.KeyCode == Keys.Up && this.ShiftKey)
                    this.tbEditCell_KeyDown(this, e);
                else if (e.KeyCode == Keys.Down && this.ShiftKey)
                    this.tbEditCell_KeyDown(this, e);
                else if (e.KeyCode == Keys.Left && this.ShiftKey)
                    this.tbEditCell_KeyDown(this, e);
                else if (e.KeyCode == Keys.Right && this.ShiftKey)
                    this.tbEditCell_KeyDown(this, e);
                else if (e.KeyCode == Keys.ShiftKey)
                    this.ShiftKey = true;
            }
        }

        /// <summary>
        /// Specifies an Key event.
        /// </summary>
        /// <param name="sender">Object out of the sender.</param>
        /// <param name="e">Special eventinformations about this event.</param>
        private void tbEditCell_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
                STRG_Key = true;

            if (STRG_Key && e.KeyCode == Keys.A)
            {
                var lvSA = new cylatroListViewSelectAll(this);
                lvSA.ShowDialog();
                this.refreshData();
            }
            else if (e.KeyCode == Keys.F5)//Tags auf refreshen setzen.
                this.refreshData();
            else if (e.KeyCode == Keys.Delete)//Eingabe löschen auf Entfernen
            {
                tbEditCell.Text = "";
            }

            if (this.editing)
            {
                if (this.UseDatabase || this.lObject.Count > 0)
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        // Moving up from the first row does nothing. Non-editable rows are skipped
                        // by searching upward, up to 10000 rows.
                        if (this.saveSubItemEventArgsWhileEditing.Item.Index != 0)
                        {
                            // The current cell is committed before the editor moves, so the typed
                            // value is saved to that row.
                            this.OnSubItemEndEditing(this.saveSubItemEventArgsWhileEditing.Item, this.saveSubItemEventArgsWhileEditing.SubItem);
                            var lvi = new ListViewItem();
                            if (!this.lNotEditableIndices.Contains(this.saveSubItemEventArgsWhileEditing.Item.Index - 1))
                            {
                                if (this.saveSubItemEventArgsWhileEditing.Item.Index - 1 < 0)
                                    return;
                                else
                                    lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index - 1);
                            }
                            else
                            {
                                for (int i = 2; i < 10000; i++)
                                {
                                    if (!this.lNotEditableIndices.Contains(this.saveSubItemEventArgsWhileEditing.Item.Index - i))
                                    {
                                        if (this.saveSubItemEventArgsWhileEditing.Item.Index - i < 0)
                                            return;
                                        else
                                            lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index - i);
                                        break;
                                    }
                                }
                            }
                            var sie = new SubItemEventArgs(lvi, this.saveSubItemEventArgsWhileEditing.SubItem);
                            this.saveSubItemEventArgsWhileEditing = new SubItemEndEditingEventArgs(lvi, this.saveSubItemEventArgsWhileEditing.SubItem, this.ToString(), false);
                            this.Items[this.saveSubItemEventArgsWhileEditing.Item.Index].Selected = true;
                            this.EnsureVisible(sie.Item.Index);
                            this.StartEditing(this.tbEditCell, sie.Item, sie.SubItem, false);
                            this.editing = true;
                            if (this.useEditComboBox)
                            {
                                this.EnsureVisible(sie.Item.Index);
                                this.StartEditing(this.cbEditCell, sie.Item, sie.SubItem, false);
                                this.editing = true;
                            }
                            if (this.useEditButton)
                            {
                                this.EnsureVisible(sie.Item.Index);
                                this.StartEditing(this.btnEditCell, sie.Item, sie.SubItem, false);
                                this.editing = true;
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (this.saveSubItemEventArgsWhileEditing.Item.Index < this.VirtualListSize - 1)
                        {
                            this.OnSubItemEndEditing(this.saveSubItemEventArgsWhileEditing.Item, this.saveSubItemEventArgsWhileEditing.SubItem);
                            var lvi = new ListViewItem();
                            if (!this.lNotEditableIndices.Contains(this.saveSubItemEventArgsWhileEditing.Item.Index + 1))
                            {
                                if (this.saveSubItemEventArgsWhileEditing.Item.Index + 1 >= this.VirtualListSize || this.saveSubItemEventArgsWhileEditing.Item.Index + 1 >= this.Items.Count)
                                {
                                    return;
                                }
                                else
                                {
                                    lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index + 1);
                                }
                            }
                            else
                            {
                                for (int i = 2; i < 10000; i++)
                                {
                                    if (!this.lNotEditableIndices.Contains(this.saveSubItemEventArgsWhileEditing.Item.Index + i) && this.saveSubItemEventArgsWhileEditing.Item.Index + i < this.VirtualListSize)
                                    {
                                        if (this.saveSubItemEventArgsWhileEditing.Item.Index + i >= this.VirtualListSize || this.saveSubItemEventArgsWhileEditing.Item.Index + i >= this.Items.Count)
                                            return;
                                        else
                                        {
                                            lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index + i);
                                            if (lvi.Index >= 0)
                                                break;
                                            lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index + i + 1);
                                            break;
                                        }
                                    }
                                }
                            }
                            var sie = new SubItemEventArgs(lvi, this.saveSubItemEventArgsWhileEditing.SubItem);
                            if (lvi.Index >= 0)
                            {
                                this.saveSubItemEventArgsWhileEditing = new SubItemEndEditingEventArgs(lvi, this.saveSubItemEventArgsWhileEditing.SubItem, this.ToString(), false);
                                this.Items[this.saveSubItemEventArgsWhileEditing.Item.Index].Selected = true;
                                this.EnsureVisible(sie.Item.Index);
                                this.StartEditing(this.tbEditCell, sie.Item, sie.SubItem, false);
                                this.editing = true;
                                if (this.useEditComboBox)
                                {
                                    this.EnsureVisible(sie.Item.Index);
                                    this.StartEditing(this.cbEditCell, sie.Item, sie.SubItem, false);
                                    this.editing = true;
                                }
                                if (this.useEditButton)
                                {
                                    this.EnsureVisible(sie.Item.Index);
                                    this.StartEditing(this.btnEditCell, sie.Item, sie.SubItem, false);
                                    this.editing = true;
                                }
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Right)
                    {
                        // Right arrow leaves the cell only with the caret at the end of the text,
                        // and left arrow only with it at the start. Otherwise the arrows move
                        // within the text.
                        if (this.tbEditCell.SelectionStart == this.tbEditCell.Text.Length)
                        {
                            this.OnSubItemEndEditing(this.saveSubItemEventArgsWhileEditing.Item, this.saveSubItemEventArgsWhileEditing.SubItem);
                            var lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index);
                            if (this.saveSubItemEventArgsWhileEditing.Item.SubItems.Count - 1 > this.saveSubItemEventArgsWhileEditing.SubItem)
                            {
                                var nextSubItem = this.saveSubItemEventArgsWhileEditing.SubItem + 1;
                                var oldSubItem = nextSubItem;
                                foreach (var item in this.lEnabledHeaders)
                                {
                                    // A target column without an editor is skipped to the next
                                    // text-box column. When the first editable column found is not
                                    // a text box, the beep signals that no move is possible.
                                    if (item.Sort == nextSubItem && item.EditableCell == null)
                                    {
                                        for (var i = item.Sort + 1; i < this.lEnabledHeaders.Count; i++)
                                        {
                                            if (this.lEnabledHeaders[i].EditableCell != null)
                                            {
                                                if (this.lEnabledHeaders[i].EditableCell.ToString() == "talteNor.cylatroListViewEditableCellTextBox")
                                                    nextSubItem = i;
                                                break;
                                            }
                                        }
                                        if (oldSubItem == nextSubItem)
                                        {
                                            Console.Beep();
                                            e.Handled = true;
                                            return;
                                        }
                                    }
                                }
                                var sie = new SubItemEventArgs(lvi, nextSubItem);
                                this.saveSubItemEventArgsWhileEditing = new SubItemEndEditingEventArgs(lvi, nextSubItem, this.ToString(), false);
                                this.EnsureVisible(sie.Item.Index);
                                this.StartEditing(this.tbEditCell, sie.Item, sie.SubItem, false);
                                this.editing = true;
                            }
                            else
                                Console.Beep();
                        }
                    }
                    else if (e.KeyCode == Keys.Left)
                    {
                        var iSelectionStart = this.tbEditCell.SelectionStart;
                        if (iSelectionStart == 0)
                        {
                            this.OnSubItemEndEditing(this.saveSubItemEventArgsWhileEditing.Item, this.saveSubItemEventArgsWhileEditing.SubItem);
                            var lvi = this.getLVI(this.saveSubItemEventArgsWhileEditing.Item.Index);
                            if (this.saveSubItemEventArgsWhileEditing.SubItem > 0)
                            {
                                var nextSubItem = this.saveSubItemEventArgsWhileEditing.SubItem - 1;
                                var oldSubItem = nextSubItem;
                                foreach (var item in this.lEnabledHeaders)
                                {
                                    if (item.Sort == nextSubItem && item.EditableCell == null)
                                    {
                                        for (int i = item.Sort - 1; i >= 0; i--)
                                        {
                                            if (this.lEnabledHeaders[i].EditableCell != null)
                                            {
                                                if (this.lEnabledHeaders[i].EditableCell.ToString() == "talteNor.cylatroListViewEditableCellTextBox")
                                                    nextSubItem = i;
                                                break;
                                            }
                                        }
                                        if (oldSubItem == nextSubItem)
                                        {
                                            Console.Beep();
                                            e.Handled = true;
                                            return;
                                        }
                                    }
                                }
                                var sie = new SubItemEventArgs(lvi, nextSubItem);
                                this.saveSubItemEventArgsWhileEditing = new SubItemEndEditingEventArgs(lvi, nextSubItem, this.ToString(), false);
                                this.EnsureVisible(sie.Item.Index);
                                this.StartEditing(this.tbEditCell, sie.Item, sie.SubItem, false);
                                this.editing = true;
                            }
                            else
                                Console.Beep();
                        }
                    }
                }
            }
        }

        private void tbEditCell_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Down select the whole text of the newly placed editor, so typing replaces the
            // value.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                this.tbEditCell.SelectAll();
            e.Handled = true;
        }

        private void cmsCylatroListView_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.ContextMenuStrip.Items.Count == 0) return;
            // The copy entry added on right-click is removed when the menu closes. It is
            // recognised by its "kopieren" suffix as the last item.
            if (this.ContextMenuStrip.Items[this.ContextMenuStrip.Items.Count - 1].Text.Contains("kopieren"))
                this.ContextMenuStrip.Items.RemoveAt(this.ContextMenuStrip.Items.Count - 1);
        }

        private void tbEditCell_LocationChanged(object sender, EventArgs e)
        {
            this.tbEditCell.SelectAll();
        }

        private void btnEditCell_DoubleClick(object sender, EventArgs e)
        {
            var frmLvSelColor = new LvSelectColor(this);
            frmLvSelColor.ShowDialog();
        }


        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            cmsCylatroListView = new ContextMenuStrip(components);
            if (this.ContextMenuStrip == null)
                this.ContextMenuStrip = this.cmsCylatroListView;
            else
                this.cmsCylatroListView = this.ContextMenuStrip;
            base.SuspendLayout();
            //  
            // cmsCylatroListView  
            //  
            this.cmsCylatroListView.Name = "contextMenuStrip1";
            cmsCylatroListView.Size = new Size(61, 4);
            this.cmsCylatroListView.Closed += new ToolStripDropDownClosedEventHandler(this.cmsCylatroListView_Closed);
            this.cmsCylatroListView.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            //  
            // cylatroListView  
            //  
            this.SubItemClicked += new SubItemEventHandler(this.cylatroListView_SubItemClicked);

            this.KeyPress += new KeyPressEventHandler(this.cylatroListView_KeyPress);
            this.Leave += new EventHandler(this.cylatroListView_Leave);
            base.ResumeLayout(false);
        }

        private void cbEditCell_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.OnSubItemEndEditing(this.saveSubItemEventArgsWhileEditing);
        }

        /// <summary>
        /// Sets a custom button as this.btnEditCell control. Use this in your own control when
        ///  useEditTextBox or useEditCombobox are both false. So the custom button will be used on whole the controls lifetime.
        /// </summary>
        /// <param name="btnEdit">Button that will replace the current btnEditCell.</param>
        public void setBtnEditCell(Button btnEdit)
        {
            this.btnEditCell = btnEdit;
        }

        /// <summary>
        /// Specifies a mouse event.
        /// </summary>
        /// <param name="sender">Object out of the sender.</param>
        /// <param name="e">Special eventinformations about this event.</param>
        private void cylatroListView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)//Kontextmenü falls Rechtsklick auf ListViewItem.
            {
                if (this.ContextMenuStrip == null)
                {
                    this.ContextMenuStrip = new ContextMenuStrip();
                    this.ContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(this.cmsCylatroListView_Closed);
                }
                if (this.ContextMenuStrip.Enabled)
                {
                    ListViewItem lvi = this.GetItemAt(e.X, e.Y);
                    if (lvi != null)
                    {
                        int iSubItem = this.GetSubItemAt(e.X, e.Y, out lvi);
                        string copyText = lvi.SubItems[iSubItem].Text;
                        string copyColumn = this.Columns[iSubItem].Text;
                        if (copyColumn != "")
                        {
                            var tsmiCopy = new ToolStripMenuItem();
                            tsmiCopy.Text = copyColumn + " kopieren";
                            tsmiCopy.Tag = copyText;
                            this.ContextMenuStrip.Items.Add(tsmiCopy);
                            // The handlers are added on every right-click, so the handlers run
                            // several times after repeated use.
                            this.ContextMenuStrip.Closed += new ToolStripDropDownClosedEventHandler(this.cmsCylatroListView_Closed);
                            this.ContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
                        }
                    }
                }
            }
            else
            {
                int iSubItem = this.GetSubItemAt(e.X, e.Y, out ListViewItem lvi);
                if (lvi != null && lvi.ListView.CheckBoxes && iSubItem == 0)
                {
                    if (lvi != null)
                    {
                        if (lvi.Checked)
                            lvi.Checked = false;
                        else
                            lvi.Checked = true;
                    }
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Sets an boolean to block edits out of the database.
        /// </summary>
        /// <param name="value">True value to start edit blocking.</param>
        public void setEditing(bool value)
        {
            this.editing = value;
        }

        /// <summary>
        /// Returns the cached ListViewItems of the virtual list.
        /// </summary>
        /// <returns>The cached ListViewItems.</returns>
        public ListViewItem[] getArrLVI()
        {
            return this.arrLVI;
        }

        /// <summary>
        /// Asks if the ListView is in edit mode.
        /// </summary>
        /// <returns>True value from a running edit mode.</returns>
        public bool getEditing()
        {
            return this.editing;
        }


        /// <summary>
        /// Sets the event args that are pulled while the ListView is in edit mode.
        /// </summary>
        /// <param name="e">The args that should be saved while edit mode.</param>
        public void setSaveSubItemEventArgsWhileEditing(SubItemEndEditingEventArgs e)
        {
            this.saveSubItemEventArgsWhileEditing = e;
        }

        /// <summary>
        /// Gets the event args that are pulled while the ListView is in edit mode.
        /// </summary>
        /// <returns>The args that where saved while edit mode.</returns>
        public SubItemEndEditingEventArgs getSaveSubItemEventArgsWhileEditing()
        {
            return this.saveSubItemEventArgsWhileEditing;
        }

        /// <summary>
        /// Deletes out all saved filters that are enabled.
        /// </summary>
        public void deleteAllFilters()
        {
            this.lFilters.Clear();
        }

        /// <summary>
        /// Removes all PrimaryKeys from the SQLHandler.
        /// </summary>
        public void ResetPKs()
        {
            this.oSQLHandler.setPK(new List<string>());
        }

        /// <summary>
        /// Generates an SQLHandler out of the enabled ListView content.
        /// </summary>
        public void initSQLHandler()
        {
            //Set sql
            this.setSQLSelect();
            this.setSQLOrderBy();
            this.setSQLGroupBy();
            this.setSQLJoin();
            this.setSQLWhere();
            this.setSQLHaving();
            this.setSQLTopLimit();
            this.oSQLHandler.setPK(this.lSQLPK);
            //Set VirtualListSize
            this.setVirtualListSize();
            //Set Summary
            this.setSummary();
        }

        /// <summary>
        /// Accesses the TextBox that becomes shown while edit mode.
        /// </summary>
        /// <returns>The TextBox that is used in edit mode.</returns>
        public TextBox getTbEditCell()
        {
            return this.tbEditCell;
        }

        /// <summary>
        /// The button that would be shown in edit mode.
        /// </summary>
        /// <value>Button that replaces the edit button.</value>
        /// <returns>The button that is used in edit mode.</returns>
        public Button BtnEditCell
        {
            get { return this.btnEditCell; }
            set { this.btnEditCell = value; }
        }

        /// <summary>
        /// Url to the additional help for the information button on the ListView.
        /// </summary>
        /// <value>Url as string.</value>
        /// <returns>Url as string.</returns>
        public string URLtoHelp
        {
            get { return this.cURLtoHelp; }
            set { this.cURLtoHelp = value; }
        }

        /// <summary>
        /// Should there be an copy contextmenu for every cell in the listview.
        /// </summary>
        /// <value>True value to set copy contextmenu, false value to set no copy strip.</value>
        /// <returns>True value if copy contextmenu is set, false if not.</returns>
        public bool UseCopyContextMenu
        {
            get { return this.bCopyContextMenu; }
            set { this.bCopyContextMenu = value; }
        }

        /// <summary>
        /// Should the last column in this listview be autoresized.
        /// </summary>
        /// <value>True value if last column should be autoresized, false if not.</value>
        /// <returns>True value on autoresized last column, false on not autoresized last column.</returns>
        public bool AutoresizeLastColumn
        {
            get { return this.bAutoresizeLastColumn; }
            set { this.bAutoresizeLastColumn = value; }
        }

        /// <summary>
        /// The ComboBox that will be used in edit mode.
        /// </summary>
        /// <value>ComboBox that will be used in edit mode.</value>
        /// <returns>ComboBox that is used in edit mode.</returns>
        public ComboBox CbEditCell
        {
            get { return this.cbEditCell; }
            set { this.cbEditCell = value; }
        }
        /// <summary>
        /// The ComboBox that will be used in edit mode.
        /// </summary>
        /// <param name="cb">ComboBox that will be used in edit mode.</param>
        public void setCbEditCell(ComboBox cb)
        {
            this.cbEditCell = cb;
        }

        /// <summary>
        /// Put additional data into the comboBox.
        /// </summary>
        /// <param name="oHeader">HeaderData.</param>
        public void tagCbEditCell(cylatroListViewHeader oHeader)
        {
            this.cbEditCell.Tag = oHeader;
        }

        /// <summary>
        /// Add a selection possibility to the ComboBox.
        /// </summary>
        /// <param name="cbi">ComboBox item with value and name.</param>
        public void addToEditCellComboBox(cylatroComboBoxItem cbi)
        {
            this.cbEditCell.Items.Add(cbi);
        }

        /// <summary>
        /// Remove all possibilities for a selection from the ComboBox.
        /// </summary>
        public void clearEditCellComboBox()
        {
            this.cbEditCell.Items.Clear();
        }

        /// <summary>
        /// The ComboBox that will be used in edit mode.
        /// </summary>
        /// <returns>ComboBox that will be used in edit mode.</returns>
        public ComboBox getEditCellComboBox()
        {
            return this.cbEditCell;
        }

        /// <summary>
        /// Add a possible column that can be selected out of the ListView Header.
        /// </summary>
        /// <param name="oHeader">Description for the additional column.</param>
        public void add2Available(cylatroListViewHeader oHeader)
        {
            this.lAvailableHeaders.Add(oHeader);
        }

        /// <summary>
        /// Remove a column out of the available columns in the ListView Header.
        /// </summary>
        /// <param name="index">Index (List<int>) of the ListViewColumn that will be removed.</param>
        public void removeFromAvailable(int index)
        {
            this.lAvailableHeaders.RemoveAt(index);
        }

        /// <summary>
        /// Sets the space in pixel before the settingscolumn.
        /// </summary>
        /// <param name="nInitialSize">Padding (Space) in pixel.</param>
        public void setnInitialSize(int nInitialSize)
        {
            this.nInitialSize = nInitialSize;
        }

        /// <summary>
        /// Returns the space in pixel before the settingscolumn.
        /// </summary>
        /// <returns>Padding (in pixel) before the settingscolumn.</returns>
        public int getInitialSize()
        {
            return this.nInitialSize;
        }

        /// <summary>
        /// Returns the UserID for the ListView.
        /// </summary>
        /// <value>Undefined.</value>
        /// <returns>Actual UserID for the ListView.</returns>
        public int UserID
        {
            get { return this.nUserID; }
        }

        /// <summary>
        /// Generates (in a list) the available colors that can be set in the ListView.
        /// </summary>
        /// <param name="lListViewColor">List of available listview colors.</param>
        public void setListViewColors(List<cylatroListViewColor> lListViewColor)
        {
            this.lAvailableColors = lListViewColor;
            this.setListViewColors();
        }

        /// <summary>
        /// Generates (in a list) the available colors that can be set in the ListView out of the available ones.
        /// </summary>
        public void setListViewColors()
        { 
            if (this.lAvailableColors != null)
            {
                this.lEnabledColors = new List<cylatroListViewColor>();
                foreach (var oLvColor in this.lAvailableColors) //cylatroListViewColor
                {
                    var oCopyColor = (cylatroListViewColor)oLvColor.Clone();
                    this.lEnabledColors.Add(oCopyColor); 
                }
                // Colours start as clones of the available ones. Saved RGB values then override
                // the matching subcolours.
                if (DB.getScalar(@"SELECT count(*) 
                            FROM pf_listview_colors 
                            WHERE nListViewId = " + this.ListViewID, new pelriTix[0]) != "0")
                {
                    foreach (var oLvColor in this.lEnabledColors)
                    {
                        var dt = DB.getDataRows(@"SELECT *
                            FROM pf_listview_colors 
                            WHERE nListViewId = " + this.ListViewID +
                @"
                            AND nColorId = " + oLvColor.ColorID, new pelriTix[0]);

                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr[0].ToString() == oLvColor.ColorID.ToString())
                            {
                                foreach (var subColor in oLvColor.lSubColors)
                                {
                                    if (subColor.SubColorID.ToString() == dr[1].ToString())
                                    {
                                        // Stored colours have the form "R;G;B", for example
                                        // "255;128;0". The text before the first ';', between the
                                        // two, and after the last is parsed. A malformed value
                                        // throws.
                                        string cInput = dr[3].ToString();//colorcode from the db
                                        //cast to color
                                        int first = cInput.IndexOf(';');
                                        int second = cInput.LastIndexOf(';');
                                        string value1 = cInput.Substring(0, first);
                                        var nRed = int.Parse(value1);//R
                                        string value2 = cInput.Substring(first + 1, second - 1 - first);
                                        var nGreen = int.Parse(value2);//G
                                        string value3 = cInput.Substring(second + 1, cInput.Length - 1 - second);
                                        var nBlue = int.Parse(value3);//B
                                        subColor.color = Color.FromArgb(nRed, nGreen, nBlue);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the enabled colors, needs change.
        /// </summary>
        /// <value>List of the enabled listview colors.</value>
        /// <returns>List of the enabled listview colors.</returns>
        public List<cylatroListViewColor> ColorsEnabled
        {
            get{ return this.lEnabledColors; }
            set{ this.lEnabledColors = value; }
        }

        /// <summary>
        /// Generates (in a list) the available filters.
        /// </summary>
        /// <param name="lFilters">List of available filters.</param>
        public void setListViewFilters(List<cylatroFilter> lFilters)
        {
            this.lFilters = lFilters;
        }

        /// <summary>
        /// Sets the primary key(s) of the listviewitems.
        /// </summary>
        /// <param name="lPKs">List of PKs.</param>
        public void setPKs(List<string> lPKs)
        {
            this.lSQLPK = lPKs;
        }

        /// <summary>
        /// Generates (in a list) the available headers.
        /// </summary>
        /// <param name="lListViewHeader">List of available ListViewHeader.</param>
        /// <param name="nListViewID">The listviewID of the current listview, that will be shown.</param>
        public void setListViewHeader(List<cylatroListViewHeader> lListViewHeader, int nListViewID)
        {
            this.lAvailableHeaders = lListViewHeader;
            this.nListViewID = nListViewID;
        }

        /// <summary>
        /// Sets the available summaries in our listview.
        /// </summary>
        /// <param name="lListViewSummary">List of informations pulled for the summary.</param>
        public void setListViewSummary(List<cylatroListViewSummary> lListViewSummary)
        {
            this.lAvailableSummaries = lListViewSummary;
            this.generateEnabledSummaries();
        }

        /// <summary>
        /// Generates a list of enabled summaries out of all available summaries on this listview.
        /// </summary>
        private void generateEnabledSummaries()
        {
            this.lEnabledSummaries.Clear();
            List<int> lSummaryIDs = this.getSummariesFromDB();
            // Saved summary IDs take precedence; the StdVisible defaults apply only when nothing
            // was saved.
            if (lSummaryIDs.Count > 0)
            {
                //die zusammenfassungen anzeigen die im listview nach einer speicherung ausgegeben wurden
                foreach (var oAvailableSummary in this.lAvailableSummaries)
                {
                    if (lSummaryIDs.Contains(oAvailableSummary.SummaryID))
                        this.lEnabledSummaries.Add(oAvailableSummary);
                }
            }
            else
            {
                foreach (var avs in this.lAvailableSummaries)
                {
                    if (avs.StdVisible)
                        this.lEnabledSummaries.Add(avs);
                }
            }
        }

        /// <summary>
        /// Get the enabled headers.
        /// </summary>
        public void generateEnabledHeaders()
        {
            //Benutzereinstellungen überprüfen
            this.getCustomHeadersFromDB();
            // Without saved settings, headers come from the StdVisible defaults. Otherwise the
            // saved Sort, Size and OrderBy are applied to clones, so the available headers stay
            // unchanged.
            if (this.lHeaderCustoms.Count == 0)
            {
                this.generateEnabledHeadersFromAvailable();
            }
            else
            {
                //Header aus Einstellungen erstellen
                this.lEnabledHeaders.Clear();
                foreach (var oHeaderCu in this.lHeaderCustoms)
                {
                    foreach (var oHeaderAv in this.lAvailableHeaders)
                    {
                        if (oHeaderAv.HeaderID == oHeaderCu.getInt("nHeaderID"))
                        {
                            var oHeaderCopy = (cylatroListViewHeader)oHeaderAv.Clone();
                            oHeaderCopy.orderBy = oHeaderCu.getOrderBy();
                            oHeaderCopy.Sort = oHeaderCu.getInt("nSort");
                            oHeaderCopy.Size = oHeaderCu.getInt("nSize");
                            this.lEnabledHeaders.Add(oHeaderCopy);
                        }
                    }
                }
            }
            this.sortEnabledHeaders();
        }

        /// <summary>
        /// Adds a PK to the existing collection of primary keys for the listviewitems.
        /// </summary>
        /// <param name="cSQL">SQL as string.</param>
        public void addSQLPK(string cSQL)
        {
            this.lSQLPK.Add(cSQL);
        }

        /// <summary>
        /// Sets the Image to show in the ToolStripMenuItem.
        /// </summary>
        public void setToolStripItems()
        {
            if (SettingsColumnAvailable == SettingsColumn.Simple)
            {
                cmsColumnSettings.Items.Clear();
                //Header sind vorhanden und angezeigt
                foreach (var oAvailableHeader in this.lAvailableHeaders)
                {
                    var tsmi = new ToolStripMenuItem(oAvailableHeader.Name);
                    var oTag = new cylatroTagObject();
                    oTag.Name = "Header";
                    oTag.Header = oAvailableHeader;
                    tsmi.Tag = oTag;
                    foreach (var oEnabledHeaders in this.lEnabledHeaders)
                    {
                        if (oEnabledHeaders.Name == oAvailableHeader.Name)
                        {
                            tsmi.Image = Resources.OK_20x20;
                        }
                    }
                    cmsColumnSettings.Items.Add(tsmi);
                }
                ToolStripItem tsmiZusammenfassung;
                //Zusammenfassung
                var tssi = new ToolStripSeparator();
                this.cmsColumnSettings.Items.Add(tssi);
                tsmiZusammenfassung = new ToolStripMenuItem("Zusammenfassung ...");
                var myTag1 = new cylatroTagObject();
                myTag1.Name = "Zusammenfassung ...";
                tsmiZusammenfassung.Tag = myTag1;
                this.cmsColumnSettings.Items.Add(tsmiZusammenfassung);
                //farben
                tssi = new ToolStripSeparator();
                this.cmsColumnSettings.Items.Add(tssi);
                if (this.lEnabledColors != null && this.lEnabledColors.Count > 0)
                {
                    tsmiZusammenfassung = new ToolStripMenuItem("Farben verwalten ...");
                    var myTag2 = new cylatroTagObject();
                    myTag2.Name = "Farben verwalten ...";
                    tsmiZusammenfassung.Tag = myTag2;
                    cmsColumnSettings.Items.Add(tsmiZusammenfassung);
                }
                //Defaultsettings
                this.cmsColumnSettings.Items.Add(tssi);
                tsmiZusammenfassung = new ToolStripMenuItem("Standard wiederherstellen");
                var myTag3 = new cylatroTagObject();
                myTag3.Name = "Standard wiederherstellen";
                tsmiZusammenfassung.Tag = myTag3;
                cmsColumnSettings.Items.Add(tsmiZusammenfassung);
                //Settingssave
                tssi = new ToolStripSeparator();
                this.cmsColumnSettings.Items.Add(tssi);
                tsmiZusammenfassung = new ToolStripMenuItem("Einstellungen speichern");
                var myTag4 = new cylatroTagObject();
                myTag4.Name = "Einstellungen speichern";
                tsmiZusammenfassung.Tag = myTag4;
                cmsColumnSettings.Items.Add(tsmiZusammenfassung);
            }
            if (SettingsColumnAvailable == SettingsColumn.WithoutHeaders)
            {
                var tssi = new ToolStripSeparator();
                cmsColumnSettings.Items.Clear();
                //Farben
                if (this.lEnabledColors != null && this.lEnabledColors.Count > 0)
                {
                    var tsmiZusammenfassung = new ToolStripMenuItem("Farben verwalten ...");
                    var myTag = new cylatroTagObject();
                    myTag.Name = "Farben verwalten ...";
                    tsmiZusammenfassung.Tag = myTag;
                    cmsColumnSettings.Items.Add(tsmiZusammenfassung);
                    cmsColumnSettings.Items.Add(tssi);
                }
                //Defaults
                ToolStripItem tsmiZusammenfassung2 = new ToolStripMenuItem("Standard wiederherstellen");
                var myTag2 = new cylatroTagObject();
                myTag2.Name = "Standard wiederherstellen";
                tsmiZusammenfassung2.Tag = myTag2;
                cmsColumnSettings.Items.Add(tsmiZusammenfassung2);
                cmsColumnSettings.Items.Add(tssi);
                //Save Settings
                tsmiZusammenfassung2 = new ToolStripMenuItem("Einstellungen speichern");
                var myTag3 = new cylatroTagObject();
                myTag3.Name = "Einstellungen speichern";
                tsmiZusammenfassung2.Tag = myTag3;
                cmsColumnSettings.Items.Add(tsmiZusammenfassung2);
            }
        }

        /// <summary>
        /// Gets one headers index by its (Column)name.
        /// </summary>
        /// <param name="cHeaderName">The name of the column.</param>
        /// <returns>Index.</returns>
        public int getHeaderSortByName(string cHeaderName)
        {
            foreach (ColumnHeader ch in base.Columns)
            {
                if (ch.Text == cHeaderName)
                    return ch.DisplayIndex;
            }
            return -1;
        }

        /// <summary>
        /// Shows the setting options in the listview. Values like Column visibility, width, ...
        /// </summary>
        public void showColumnSettings(cylatroListView lvBestellungen)
        {
            var iWidth = 0;
            foreach (ColumnHeader ch in this.Columns)
            {
                if (ch.Name != "SettingsHeader")
                    iWidth += ch.Width;
            }
            this.setToolStripItems();
            this.cmsColumnSettings.Show(lvBestellungen, new Point(iWidth, nSettingsColumnsWidth), ToolStripDropDownDirection.Right);
        }

        /// <summary>
        /// A SQL Formatting Frame.
        /// </summary>
        /// <param name="cSQL">SQL executed in the SQLHandler builder methode.</param>
        public void setFrameSQL(string cSQL)
        {
            this.setSQLFrame(cSQL);
        }

        /// <summary>
        /// Sorts out a header to/from another sort index.
        /// </summary>
        /// <param name="index">Old index.</param>
        /// <param name="newSort">New index.</param>
        public void setSort(int index, int newSort)
        {
            foreach (var header in lHeaderCustoms)
            {
                if (header.getSort() == index)
                    header.setSort(newSort);
            }
        }

        /// <summary>
        /// Gets the information for the enabled headers from the last save in the database.
        /// </summary>
        public void getCustomHeadersFromDB()
        {
            this.lHeaderCustoms.Clear();
            // Settings are looked up in order: this user on this computer, then this user without
            // a computer, then user 0 without a computer. The host name has its quotes doubled for
            // the SQL literal.
            var oHeaderList = DB.getAllObjects(@"SELECT * FROM pf_LVEinstellungen 
                                WHERE nListViewID=" + nListViewID + @" 
                                    AND kBenutzer=" + nUserID + @" 
                                    AND cRechnername='" + Dns.GetHostName().Replace("'", "''") + @"'
                                ORDER BY nSort", typeof(cylatroListViewHeaderCustom));
            if (oHeaderList.Count == 0)
            {
                oHeaderList = DB.getAllObjects(@"SELECT * FROM pf_LVEinstellungen 
                                WHERE nListViewID=" + nListViewID + @" 
                                    AND kBenutzer=" + nUserID + @"
                                    AND cRechnername =''
                                ORDER BY nSort", typeof(cylatroListViewHeaderCustom));
                if (oHeaderList.Count == 0)
                    oHeaderList = DB.getAllObjects(@"SELECT * FROM pf_LVEinstellungen 
                                WHERE nListViewID=" + nListViewID + @" 
                                    AND kBenutzer=0 
                                    AND cRechnername =''
                                ORDER BY nSort", typeof(cylatroListViewHeaderCustom));
            }
            foreach (cylatroListViewHeaderCustom oHeaderCustom in oHeaderList)
            {
                this.lHeaderCustoms.Add(oHeaderCustom);
            }
            if (this.lHeaderCustoms.Count > 0)
            {
                //Check if nSorts are Ascending.
                for (var i = 0; i < this.lHeaderCustoms.Count - 1; i++)
                {
                    // Adjacent custom rows with the same header ID are treated as corrupt. All
                    // settings for this dravidor, for every user and computer, are deleted and
                    // defaults are used.
                    if (this.lHeaderCustoms[i].getHeaderID() == this.lHeaderCustoms[i + 1].getHeaderID())
                    {
                        var cSQL = "DELETE FROM pf_LVEinstellungen WHERE nListViewID = " + this.nListViewID;
                        DB.executeCommandSQL(cSQL);
                        this.lHeaderCustoms.Clear();
                        MessageBox.Show("Es wurde ein Fehler bei den abgespeicherten Einstellungen gefunden. Daher wurden alle Einstellungen zu diesem Fenster gelöscht.\r\nBitte legen Sie neue Einstellungen an, dieser Fehler wird nicht mehr auftauchen.", "Fehler bei den abgespeicherten Einstellungen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                //lHeaderCustoms reinsorten.
                this.lEnabledHeaders.Clear();
                foreach (var header in this.lAvailableHeaders)
                {
                    foreach (var headercustom in this.lHeaderCustoms)
                    {
                        if (header.HeaderID == headercustom.getHeaderID())
                        {
                            var header2 = (cylatroListViewHeader)header.Clone();
                            header2.Size = headercustom.getSize();
                            header2.Sort = headercustom.getSort();
                            header2.orderBy = headercustom.getOrderBy();
                            this.lEnabledHeaders.Add(header2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the enabled summaries from the database.
        /// </summary>
        public List<int> getSummariesFromDB()
        {
            // Summary lookup uses the same fallback order as the header settings, but a missing
            // computer is matched with NULL here instead of an empty string.
            var dt = DB.getDataRows(@"SELECT * FROM pf_LVSummary 
                                WHERE nListViewID=" + this.nListViewID + @" 
                                    AND kBenutzer=" + this.nUserID + @" 
                                    AND cRechnername='" + Dns.GetHostName().Replace("'", "''") + @"'
                                ORDER BY nSummaryID", new pelriTix[0]);
            if (dt.Rows.Count == 0)
            {
                dt = DB.getDataRows(@"SELECT * FROM pf_LVSummary 
                                WHERE nListViewID=" + this.nListViewID + @" 
                                    AND kBenutzer=" + this.nUserID + @" 
                                    AND cRechnername is null
                                ORDER BY nSummaryID", new pelriTix[0]);
                if (dt.Rows.Count == 0)
                    dt = DB.getDataRows(@"SELECT * FROM pf_LVSummary 
                                WHERE nListViewID=" + this.nListViewID + @" 
                                    AND kBenutzer=0
                                    AND cRechnername is null
                                ORDER BY nSummaryID", new pelriTix[0]);
            }
            var lSummaryIDs = new List<int>();
            foreach (DataRow dr in dt.Rows)
            {
                // Only rows for this dravidor count. Column 3 is taken as the summary ID.
                if (Convert.ToInt32(dr[1]) == this.nListViewID)
                    lSummaryIDs.Add(Convert.ToInt32(dr[3]));
            }
            return lSummaryIDs;
        }

        /// <summary>
        /// Add a ompleted Datarow for the future.
        /// </summary>
        /// <param name="oDataRow">Filled and completed Datarow.</param>
        public void appendDataRow(cylatroDataRow oDataRow)
        {
            if (!this.UseDatabase)
            {
                this.oDataSet.AddDataRow(this.oDataSet.getDataRowList().Count, oDataRow);
                this.setVirtualListSize();
            }
        }

        /// <summary>
        /// Replace a completed Datarow for the future.
        /// </summary>
        /// <param name="nRowNum">Index of the Datarow in the list.</param>
        /// <param name="oDataRow">Filled and completed Datarow.</param>
        public void replaceDataRow(int nRowNum, cylatroDataRow oDataRow)
        {
            if (!this.UseDatabase && this.oDataSet.getDataRowList().Count > nRowNum)
            {
                this.oDataSet.AddDataRow(nRowNum, oDataRow);
            }
        }

        /// <summary>
        /// Gets all informations for one items Datarow.
        /// </summary>
        /// <param name="nRowNum">Index for the desired Datarow.</param>
        /// <returns>Completed Datarow.</returns>
        public cylatroDataRow getDataRow(int nRowNum)
        {
            return this.oDataSet.getDataRow(nRowNum);
        }

        /// <summary>
        /// Deletes one dataRow out of the DataSet.
        /// </summary>
        /// <param name="nRowNum">Index of the row that needs to be deleted.</param>
        public void deleteDataRow(int nRowNum)
        {
            if (!this.UseDatabase && this.oDataSet.getDataRowList().Count > nRowNum)
            {
                this.oDataSet.deleteDataRow(nRowNum);
                this.setVirtualListSize();
            }
        }

        /// <summary>
        /// Resets the DataSet , so this row will be pulled again out of the database.
        /// </summary>
        /// <param name="nRowNum">Index of the row that needs to be refreshed.</param>
        public void refreshDataRow(int nRowNum, cylatroDataRow oDataRow)
        {
            this.oDataSet.refreshDataRow(nRowNum, oDataRow);
        }

        /// <summary>
        /// Get the complete list of all collected Datarows from the DataSet.
        /// </summary>
        /// <returns>Complete list of Datarows.</returns>
        public Hashtable getDataRowList()
        {
            return this.oDataSet.getDataRowList();
        }

        /// <summary>
        /// Saves custom headers in the database. Values like Column visibility, width, ...
        /// </summary>
        public void saveCustomHeadersInDB()
        {
            // The saved rows are replaced only for user 1 on this computer; rows for other
            // computers stay.
            DB.executeCommandSQL(@"DELETE FROM pf_LVEinstellungen 
                                WHERE nListViewID=" + this.nListViewID + @" 
                                    AND kBenutzer=" + 1 + @" 
                                    AND cRechnername='" + Dns.GetHostName().Replace("'", "''") + @"'");
            this.lHeaderCustoms.Clear();
            foreach (var oHeader in this.lEnabledHeaders)
            {
                var oHeaderCustom = new cylatroListViewHeaderCustom();
                oHeaderCustom.set("nSort", oHeader.Sort);
                oHeaderCustom.set("nSize", oHeader.Size);
                oHeaderCustom.set("nHeaderID", oHeader.HeaderID);
                oHeaderCustom.setOrderBy(oHeader.orderBy);
                oHeaderCustom.set("kBenutzer", 1);
                oHeaderCustom.set("nListViewID", this.nListViewID);
                oHeaderCustom.set("cRechnername", Dns.GetHostName());
                oHeaderCustom.insert(false);
                this.lHeaderCustoms.Add(oHeaderCustom);
            }
        }

        /// <summary>
        /// Generates a list for the enabled headers out of another list wich has the available Emaders.
        /// </summary>
        private void generateEnabledHeadersFromAvailable()
        {
            List<int> lHeaderIDs = new List<int>();
            this.lEnabledHeaders.Clear();
            foreach (var header in this.lAvailableHeaders)
            {
                if (lHeaderIDs.Contains(header.HeaderID))
                    MessageBox.Show("Die HeaderID " + header.HeaderID + " ist schon vergeben.");
                else
                    lHeaderIDs.Add(header.HeaderID);
                if (header.StdVisible)
                {
                    if (header.StdOrderBy != OrderBy.SortierungNone)
                        header.orderBy = header.StdOrderBy;
                    this.lEnabledHeaders.Add((cylatroListViewHeader)header.Clone());
                }
            }
        }

        /// <summary>
        /// Gets all informations in the currently enabled PrimaryKnows to use this in any database query.
        /// </summary>
        /// <param name="bAlias">Wether all PrimaryKnows get casted or not.</param>
        private string getAllSQLPK(bool bAlias)
        {
            string sRet = "";
            int iCounter = 0;
            foreach (var sPK in this.lSQLPK)
            {
                if (iCounter > 0)
                    sRet += ", ";
                // Aliases are numbered PKtmp0, PKtmp1, … in list order. getSQLOrderBy falls back
                // to PKtmp0.
                if (bAlias)
                    sRet += sPK + " AS PKtmp" + iCounter;
                else
                    sRet += sPK;
                iCounter++;
            }
            return sRet;
        }

        /// <summary>
        /// Gets all informations in the currently enabled HeaderColumns and ColorInformations for the SQLSELECT-Part of the SQLHandler.
        /// </summary>
        private string getSQLSelect()
        {
            //PK
            string sRet = this.getAllSQLPK(true);
            //Header
            foreach (var oHeader in this.lEnabledHeaders)
            {
                sRet = sRet + "," + oHeader.SQL;
            }
            //Colors
            if (this.lEnabledColors != null)
            {
                foreach (var color in this.lEnabledColors)
                {
                    sRet = sRet + "," + color.SQLSelect;
                }
            }
            return sRet;
        }
        /// <summary>
        /// Gets all informations in the currently enabled HeaderColumns for the SQLORDERBY-Part of the SQLHandler.
        /// </summary>
        private string getSQLOrderBy()
        {
            string sRet = "";
            foreach (var oHeader in this.lEnabledHeaders)
            {
                if (oHeader.orderBy != OrderBy.SortierungNone)
                {
                    sRet = oHeader.SQL;
                    if (oHeader.SqlAggregation) //Wenn eine Aggregation vorhanden ist, soll der Alias verwendet werden und nicht die Aggregation
                        sRet = sRet.Substring(sRet.IndexOf(" as ") + 4);
                    if (oHeader.orderBy == OrderBy.SortierungAufsteigend)
                        sRet = sRet + " ASC";
                    if (oHeader.orderBy == OrderBy.SortierungAbsteigend)
                        sRet = sRet + " DESC";
                    break;
                }
            }
            if (sRet == "")
                return "PKtmp0";
            return sRet;
        }

        /// <summary>
        /// Gets all informations in the currently enabled Headercolumns for the SQLGROUPBY-Part of the SQLHandler.
        /// </summary>
        private string getSQLGroupBy()
        {
            string sRet = "";
            bool bAggregation = false;
            foreach (var oHeader in this.lEnabledHeaders)
            {
                if (oHeader.SqlAggregation)
                {
                    bAggregation = true;
                    break;
                }
            }
            if (bAggregation || this.GroupByNotwendig)
            {
                // GROUP BY lists the raw PK expressions plus every non-aggregated header. Any
                // alias is cut at the last " as ", so "t.a as A" becomes "t.a".
                sRet = this.getAllSQLPK(false);
                foreach (var oHeader in this.lEnabledHeaders)
                {
                    if (!oHeader.SqlAggregation)
                    {
                        //Falls ein as enthalten ist, das es bei den GroupBy rausnehmen. Meistens werden Aliasnamen aus den PK verwendet und tauchen hier auf.
                        if (oHeader.SQL.IndexOf(" as ", StringComparison.CurrentCultureIgnoreCase) > 0)
                            sRet = sRet + ", " + oHeader.SQL.Substring(0, oHeader.SQL.LastIndexOf(" as ", StringComparison.CurrentCultureIgnoreCase));
                        else
                            sRet = sRet + ", " + oHeader.SQL;
                    }
                }
                return sRet;
            }
            else
                return "";
        }

        /// <summary>
        /// Gets to a specific header the Order By Information out of the HeaderRowColumn.
        /// </summary>
        public OrderBy getHeaderOrderBy(int index)
        {
            var retOrderBy = OrderBy.SortierungAufsteigend;
            foreach (var header in this.lEnabledHeaders)
            {
                if (header.Sort == index)
                {
                    retOrderBy = header.StdOrderBy;
                    break;
                }
            }
            return retOrderBy;
        }

        /// <summary>
        /// Uses the getSQLSelect methode to put the informations into the SQLHandler.
        /// </summary>
        private void setSQLSelect()
        {
            if (this.lEnabledColors == null)
                this.lEnabledColors = new List<cylatroListViewColor>();
            this.oSQLHandler.setSelectSQL(this.getSQLSelect(), this.lEnabledHeaders.Count, this.lEnabledColors.Count);
        }

        /// <summary>
        /// Puts the joins of all filters into the SQLHandler.
        /// </summary>
        private void setSQLJoin()
        {
            string cSQLJoin = "";
            if (this.lFilters.Count > 0)
            {
                foreach (var oFilter in this.lFilters)
                {
                    cSQLJoin += oFilter.getSQLJoin();
                }
            }
            this.oSQLHandler.setJoinSQL(cSQLJoin);
        }

        /// <summary>
        /// Uses the getSQLWhere methode to put the informations into the SQLHandler.
        /// </summary>
        private void setSQLWhere()
        {
            string cSQLWhere = "";
            var iFilterCounter = 0;
            if (this.lFilters.Count > 0)
            {
                foreach (var oFilter in this.lFilters)
                {
                    var cFilterSQLWhere = oFilter.getSQLWhere();
                    if (cFilterSQLWhere.Length > 0)
                    {
                        // From the second filter on, an OR filter is appended as is. An AND filter
                        // first wraps everything collected so far in brackets, so A OR B AND C
                        // reads as (A OR B) AND C.
                        if (iFilterCounter > 0)
                        {
                            if (oFilter.bUseOR)
                                cSQLWhere += " OR ";
                            else
                            {
                                if (cSQLWhere.Length > 0)
                                    cSQLWhere = "(" + cSQLWhere + ")";
                                cSQLWhere += " AND ";
                            }
                        }
                        cSQLWhere += "(" + cFilterSQLWhere + ")";
                        // Each AND filter also wraps the whole expression built so far, so a later
                        // OR binds outside it.
                        if (!oFilter.bUseOR)
                            cSQLWhere = "(" + cSQLWhere + ")";
                        iFilterCounter++;
                    }
                }
            }
            this.oSQLHandler.setWhereSQL(cSQLWhere);
        }

        /// <summary>
        /// Uses the getSQLHaving methode to put the informations into the SQLHandler.
        /// </summary>
        private void setSQLHaving()
        {
            string cSQLHaving = "";
            var iFilterCounter = 0;
            if (this.lFilters.Count > 0)
            {
                foreach (var oFilter in this.lFilters)
                {
                    var cFilterSQLHaving = oFilter.getSQLHaving();
                    if (cFilterSQLHaving.Length > 0)
                    {
                        if (iFilterCounter > 0)
                        {
                            cSQLHaving += " AND ";
                        }
                        cSQLHaving += "(" + cFilterSQLHaving + ")";
                        iFilterCounter++;
                    }
                }
            }
            this.oSQLHandler.setHavingSQL(cSQLHaving);
        }

        /// <summary>
        /// Uses the methode to put the TopLimit informations into the SQLHandler.
        /// </summary>
        public void setSQLTopLimit()
        {
            if (this.lFilters.Count > 0)
            {
                foreach (var oFilter in this.lFilters)
                {
                    // Only the first filter with a positive top limit is applied. If no filter has
                    // one, the handler keeps whatever limit it already had.
                    if (oFilter.getSQLTopLimit() > 0)
                    {
                        this.oSQLHandler.setTopLimit(oFilter.getSQLTopLimit());
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the methode to put the OrderBy informations into the SQLHandler.
        /// </summary>
        public void setSQLOrderBy()
        {
            this.oSQLHandler.setOrderBySQL(this.getSQLOrderBy());
        }
        /// <summary>
        /// Uses the methode to put the GroupBy informations into the SQLHandler.
        /// </summary>
        public void setSQLGroupBy()
        {
            this.oSQLHandler.setGroupBySQL(this.getSQLGroupBy());
        }

        /// <summary>
        /// Puts the Formatingframe SQL into the SQLHandler.
        /// </summary>
        public void setSQLFrame(string cSQL)
        {
            this.oSQLHandler.setFrameSQL(cSQL);
        }

        public string getFrameSQL()
        {
            return this.oSQLHandler.getFrameSQL();
        }

        public void setDataSet(cylatroDataSet oDataSet)
        {
            this.oDataSet = oDataSet;
        }

        public void fillData(int nIndexN, int nIndexM)
        {
            this.oSQLHandler.fillDataSet(this.oDataSet, nIndexN, nIndexM);
        }

        public List<cylatroListViewHeader> getAvailableHeaders()
        {
            return this.lAvailableHeaders;
        }

        public List<cylatroListViewHeader> getEnabledHeaders()
        {
            return this.lEnabledHeaders;
        }

        public List<cylatroListViewHeaderCustom> getCustomHeaders()
        {
            return this.lHeaderCustoms;
        }

        private void sortEnabledHeaders()
        {
            var lListViewHeader = new List<cylatroListViewHeader>();
            int iCount = this.lEnabledHeaders.Count;
            for (int i2 = 0; i2 < iCount; i2++)
            {
                // This is a selection sort by Sort: the smallest remaining Sort is taken each pass
                // and the headers are renumbered 0..n-1. For Sorts 3, 7, 5 the result is 0, 1, 2
                // in that order. It assumes every Sort is below 999999, because otherwise
                // elementNumber stays -1.
                int min = 999999;
                int elementNumber = -1;
                var i = 0;
                foreach (var element in this.lEnabledHeaders)
                {
                    if (min > element.Sort)
                    {
                        min = element.Sort;
                        elementNumber = i;
                    }
                    i++;
                }
                var oHeader = this.lEnabledHeaders[elementNumber];
                // Renumbering keeps Sort equal to the list position. The editor navigation,
                // OrderBy lookups and the settings-column check (index == enabled count) all rely
                // on this.
                oHeader.Sort = i2;
                lListViewHeader.Add(oHeader);
                this.lEnabledHeaders.RemoveAt(elementNumber);
            }
            this.lEnabledHeaders = lListViewHeader;
        }

        public void setVirtualListSize()
        {
            if (this.UseDatabase)
            {

                // In database mode the size comes from the handler's row count; otherwise it is
                // the number of rows in the DataSet.
                this.VirtualListSize = this.oSQLHandler.getDataCount();
            }
            else
            {
                this.VirtualListSize = this.oDataSet.getDataRowList().Count;
            }
            // The item cache is rebuilt at the new size on every call, so any cached ListViewItem
            // is dropped whenever the row count is recomputed; getLVI refills it lazily.
            this.arrLVI = new ListViewItem[this.VirtualListSize];
        }

        public void setSummary()
        {
            if (this.ctrlSummaryControl != null)
            {
                string cSQLInnerSelect = "";
                string cSQLOuterSelect = "";
                string cSQLGroupBy = "";
                int iSelectCounter = 0;
                int iOuterCounter = 0;
                int iGroupCounter = 0;
                foreach (var oSummary in this.lEnabledSummaries)
                {
                    if (oSummary.SQLInnerSelect.Length > 0)
                    {
                        if (iSelectCounter > 0)
                            cSQLInnerSelect += ",";
                        cSQLInnerSelect += oSummary.SQLInnerSelect;
                        iSelectCounter++;
                    }
                    if (oSummary.SQLOuterSelect.Length > 0)
                    {
                        if (iOuterCounter > 0)
                            cSQLOuterSelect += ",";
                        cSQLOuterSelect += oSummary.SQLOuterSelect;
                        iOuterCounter++;
                    }
                    //Wenn das SQLSummaryFeld keine Aggregatsberechnung hat, muss das SQLInnerSelect Feld im Sortierungsteil erscheinen.
                    if (!oSummary.Aggregation)
                    {
                        var cInnerSelect = oSummary.SQLInnerSelect;
                        if (iGroupCounter > 0)
                            cSQLGroupBy += ",";
                        if (oSummary.SQLInnerSelect.IndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase) > 0)
                            cInnerSelect = oSummary.SQLInnerSelect.Substring(0, oSummary.SQLInnerSelect.IndexOf(" AS ", StringComparison.CurrentCultureIgnoreCase));
                        cSQLGroupBy += cInnerSelect;
                        iGroupCounter++;
                    }
                }
                if (cSQLInnerSelect.Length > 0 && cSQLOuterSelect.Length > 0)
                {
                    var dr = this.oSQLHandler.getSummaryData(cSQLOuterSelect, cSQLInnerSelect, cSQLGroupBy);
                    // The summary is shown only when the query returns exactly one value per
                    // enabled summary, matched by position.
                    if (dr != null && dr.ItemArray.Length == this.lEnabledSummaries.Count)
                    {
                        var cText = "";
                        iSelectCounter = 0;
                        foreach (var oSummary in this.lEnabledSummaries)
                        {
                            if (iSelectCounter > 0)
                                cText += "   ";
                            cText += oSummary.Anzeige + ": " + dr[iSelectCounter];
                            iSelectCounter++;
                        }
                        // The summary control is cast to Label; any other control type throws.
                        Label lSummary = (Label)this.ctrlSummaryControl;
                        lSummary.Text = cText;
                    }
                }
            }
        }


        /// <summary>
        /// This methode sets all settings to the columnheader of this listview. It uses the enabled header list to do this.
        /// </summary>
        public void showHeaders()
        {
            this.sortEnabledHeaders();
            base.Columns.Clear();

            foreach (var oHeaderEnabled in this.lEnabledHeaders)
            {
                var column1 = new ColumnHeader();
                column1.Width = oHeaderEnabled.Size;
                column1.Text = oHeaderEnabled.Name;
                column1.DisplayIndex = oHeaderEnabled.Sort;
                switch (oHeaderEnabled.TextAlign)
                {
                    case HorizontalAlignment.Left:
                        column1.TextAlign = HorizontalAlignment.Left;
                        break;
                    case HorizontalAlignment.Center:
                        column1.TextAlign = HorizontalAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                        column1.TextAlign = HorizontalAlignment.Right;
                        break;
                }
                column1.Tag = oHeaderEnabled;
                base.Columns.Add(column1);
            }
            this.drawColumnHeaderArrow();
            this.drawSettingsColumn();
            this.buildColorMappings();
        }

        public void buildColorMappings()
        {
            if (this.lEnabledColors != null)
            {
                this.oSQLHandler.clearColorMapping();
                foreach (var oColor in this.lEnabledColors)
                {
                    // A colour with HeaderID 0 applies to all columns and is registered under
                    // header sort -1.
                    if (oColor.HeaderID == 0)
                    {
                        //Alle eingeschalteten Farben werden für die Falle genutzt wenn in den Feldern nichts enthalten ist wofür eine Farbe zugeordnet ist.
                        this.oSQLHandler.addColorMapping(-1, oColor.lSubColors);//headersort = -1 wenn es als deafult ist
                    }
                    else
                    {
                        var bAdded = false;
                        //Farben die zu Headern mit bestimmter Sort zugeordnet sind, werden in einer Hashtable abgelegt.
                        foreach (var oHeader in this.lEnabledHeaders)
                        {
                            if (oColor.HeaderID == oHeader.HeaderID)
                            {
                                //Tatsächlich eingeschalteter Header gefunden, also Farbe zuordnen.
                                this.oSQLHandler.addColorMapping(oHeader.Sort, oColor.lSubColors);
                                bAdded = true;
                            }
                        }
                        // A colour bound to a hidden header still gets an empty default mapping,
                        // so no other colour is shown in its place.
                        if (!bAdded)
                        {
                            //Falls Color.HeaderID auf einen Header geht, der nicht eingeschaltet ist, muss trotzdem ein DefaultMapping angelegt werden, damit keine andere Farbe angezeigt wird.
                            this.oSQLHandler.addColorMapping(-1, new List<cylatroListViewSubColorObject>());
                        }
                    }
                }
                foreach (var oHeader in this.lEnabledHeaders)
                {
                    if (oHeader.EditableCell != null)
                    {
                        // Editable columns get their cell background colour through a separate
                        // mapping keyed by header Sort.
                        this.oSQLHandler.addBackgroundColorMapping(oHeader.Sort, oHeader.EditableCell.CellColor);
                    }
                }
            }
        }

        public void drawColumnHeaderArrow()
        {
        }

        public void drawSettingsColumn()
        {
            //Einstellungen die für den User überhaupt zugänglich sind.
            if (this.lEnabledHeaders.Count > 0 && SettingsColumnAvailable != SettingsColumn.None)
            {
                //Settings-Column für Einstellungen
                var oSettingHeader = new ColumnHeader();
                var oImageList = new ImageList();
                oImageList.Images.Add(Resources.settingcolumn);
                oImageList.Images.Add(Resources.Folder);
                base.SmallImageList = oImageList;
                oSettingHeader.ImageIndex = 0;

                oSettingHeader.Width = nSettingsColumnsWidth;
                oSettingHeader.Text = "";
                oSettingHeader.Name = "SettingsHeader";
                base.Columns.Add(oSettingHeader);
            }
        }

        public ListViewItem getLVI(int nIndex)
        {
            if (this.arrLVI == null)
                return new ListViewItem();
            // An index past the end of the cache returns the last cached entry rather than
            // building a new item, so callers must not assume the returned item has the requested
            // index.
            if (this.arrLVI.Length - 1 < nIndex)
                return this.arrLVI[this.arrLVI.Length - 1];
            if (this.arrLVI[nIndex] != null)
                return this.arrLVI[nIndex];
            ListViewItem oListViewItem = new ListViewItem();
            oListViewItem.UseItemStyleForSubItems = false;
            var i = 0;
            var oDataRow = this.oDataSet.getDataRow(nIndex);
            if (oDataRow == null)
            {
                if (this.UseDatabase)
                {
                    // A cache miss loads a window around the requested row: it starts nVisibleRows
                    // before the index, clamped at 0, and spans twice nVisibleRows. With the
                    // default 60 and index 500, rows 440 to 559 are requested.
                    this.oSQLHandler.fillDataSet(this.oDataSet, Math.Max(0, nIndex - this.nVisibleRows), this.nVisibleRows * 2);
                    oDataRow = this.oDataSet.getDataRow(nIndex);
                    if (oDataRow == null)
                        return null;
                }
                else
                {
                    // In DataSet mode a missing row means the list size is out of date, so the
                    // size is recomputed and null is returned; OnRetrieveVirtualItem then supplies
                    // a placeholder item.
                    this.setVirtualListSize();
                    return null;
                }
            }

            if (oDataRow != null)
            {
                foreach (var oDataCell in oDataRow.getDataCellList())
                {
                    var cValue = oDataCell.ToString();
                    if (i < this.lEnabledHeaders.Count)
                    {
                        if (this.lEnabledHeaders[i].ValueMappings != null)
                        {
                            cValue = this.lEnabledHeaders[i].ValueMappings.getValue(cValue);
                            if (cValue == null)
                                cValue = oDataCell.ToString();
                        }
                        if (this.lEnabledHeaders[i].RoundHeader && cValue != "")
                        {
                            try
                            {
                                double dCastedValue = double.Parse(cValue);
                                // Rounding is to two places with midpoints away from zero, so
                                // 2.345 is shown as "2.35". Values that do not parse are left as
                                // text and the exception is swallowed on purpose.
                                cValue = Math.Round(dCastedValue, 2, MidpointRounding.AwayFromZero).ToString("0.00");
                            }
                            catch
                            {
                            }
                        }
                    }

                    // The first cell becomes the item text and carries the data row as Tag; later
                    // cells become subitems. Editing and getSelectedRows read the Tag back as a
                    // cylatroDataRow.
                    if (i == 0)
                    {
                        oListViewItem = new ListViewItem(cValue);
                        if (oDataRow.getColor() != Color.Empty)
                            oListViewItem.BackColor = oDataRow.getColor();
                        oListViewItem.UseItemStyleForSubItems = true;
                        oListViewItem.Tag = oDataRow;
                    }
                    else
                    {
                        oListViewItem.SubItems.Add(cValue);
                        oListViewItem.UseItemStyleForSubItems = false;
                        if (oDataRow.getColor() != Color.Empty)
                            oListViewItem.SubItems[i].BackColor = oDataRow.getColor();
                        // A cell colour overrides the row colour for that subitem because it is
                        // applied second.
                        if (oDataCell.getColor() != Color.Empty)
                            oListViewItem.SubItems[i].BackColor = oDataCell.getColor();

                    }
                    i++;
                }
                // Items are padded with empty subitems up to the column count, including the
                // settings column, so subitem indices stay valid for every column.
                while (oListViewItem.SubItems.Count < base.Columns.Count)
                {
                    oListViewItem.SubItems.Add("");
                }
            }
            this.arrLVI[nIndex] = oListViewItem;
            return oListViewItem;
        }

        public void clearDataRows()
        {
            this.oDataSet.clearDataRows();
            this.setVirtualListSize();
        }

        public void setDataObjectList(List<cylatroObject> lObj)
        {
            this.lObject = lObj;
            this.UseDatabase = false;
            this.ObjectListMode = true;
            this.refreshData();
        }

        public void setDataObjectList<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            this.lObject = (List<cylatroObject>)lObject.getObjectList();
            this.UseDatabase = false;
            this.ObjectListMode = true;
            this.refreshData();
        }

        public void addDataObjectList<T>(cylatroObjectList<T> lObject) where T : cylatroObject, new()
        {
            this.lObject.AddRange(lObject.getObjectList());
            this.UseDatabase = false;
            this.ObjectListMode = true;
            this.refreshData();
        }

        public void refreshData()
        {
            //die Datenbankdaten holen
            if (UseDatabase)
            {
                this.initSQLHandler();
                this.setVirtualListSize();
                this.oDataSet.clearDataRows();
            }
            else if (ObjectListMode)
            {
                this.updateDataFromObjectList();
            }
            this.setListViewColors();
            this.Refresh();
        }

        private void updateDataFromObjectList()
        {
            this.oDataSet.clearDataRows();
            // In object-list mode the filters are applied in memory, and the DataSet is rebuilt
            // from the enabled headers and colours.
            this.oDataSet.fill(this.oDataSet.GetFilteredObjectList(this.lObject, this.lFilters), this.getEnabledHeaders(), ColorsEnabled);
            this.setVirtualListSize();
        }

        /// <summary>
        /// Sets the width of the settingscolumn, used in listview design mode.
        /// </summary>
        /// <param name="index">Index of the settings column</param>
        public void setSettingsColumnWidth(int index)
        {
            this.nCountSettingColumnWidthResize++;
            // The first width reset is skipped; the settings column width is forced only from the
            // second call on.
            if (this.nCountSettingColumnWidthResize > 1)
            {
                base.Columns[index].Width = nSettingsColumnsWidth;
                base.Columns[index].ImageIndex = 0;
            }
        }

        /// <summary>
        /// Gets all available filters that are used on this list.
        /// </summary>
        /// <returns>List of filters.</returns>
        public List<cylatroFilter> getAvailableFilters()
        {
            return this.lFilters;
        }

        /// <summary>
        /// removes a Filter
        /// </summary>
        /// <param name="ctrl">The controls.</param>
        public void deleteFilter(Control ctrl)
        {
            foreach (var fil in this.lFilters)
            {
                if (fil.getControl() == ctrl)
                {
                    this.lFilters.Remove(fil);
                    break;
                }
            }
        }

        /// <summary>
        /// Clears the list of all active dravidor headers/columns in this dravidor.
        /// </summary>
        public void resetEnabledHeadersList()
        {
            this.lEnabledHeaders.Clear();
        }

        /// <summary>
        /// Clears the list of all filters.
        /// </summary>
        public void resetFilterList()
        {
            this.lFilters.Clear();
        }

        /// <summary>
        /// Add one filter to this listview.
        /// </summary>
        /// <param name="oFilter">Filter that will be used.</param>
        public void addFilter(cylatroFilter oFilter)
        {
            this.lFilters.Add(oFilter);
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<cylatroListViewHeader> HeadersAvailable
        {
            get
            { return this.lAvailableHeaders; }
            set
            {
                bool bSortable = false;
                foreach (var availH in value)
                {
                    if (availH.orderBy != OrderBy.SortierungNone)
                        bSortable = true;
                }
                if (bSortable)
                    this.lAvailableHeaders = value;
                else
                {
                    // When no available header is ordered, the first one gets its standard
                    // OrderBy, so the query has a sort column. An empty list throws here.
                    value[0].orderBy = value[0].StdOrderBy;
                    this.lAvailableHeaders = value;
                }
            }
        }

        public int ListViewID
        {
            get { return this.nListViewID; }
            set { this.nListViewID = value; }
        }

        public Control SummaryControl
        {
            get { return this.ctrlSummaryControl; }
            set { this.ctrlSummaryControl = value; }
        }

        public List<string> OptSQL
        {
            get { return this.lOptSQL; }
            set { this.lOptSQL = value; }
        }

        public SettingsColumn SettingsColumnAvailable
        {
            get { return usedSettingsColumn; }
            set { this.usedSettingsColumn = value; }
        }

        public bool UseDatabase
        {
            get { return bUseDatabase; }
            set { this.bUseDatabase = value; }
        }

        public List<cylatroListViewColor> ColorsAvailable
        {
            get { return this.lAvailableColors; }
            set { this.lAvailableColors = value; }
        }

        /// <value>C#-Property Value as String</value>
        /// <returns>C#-Property Value as String</returns>
        public string SQLFrame
        {
            get { return this.getFrameSQL(); }
            set { this.setSQLFrame(value); }
        }

        public int VisibleRows
        {
            get { return this.nVisibleRows; }
            set { this.nVisibleRows = value; }
        }

        /// <summary>
        /// Specifies an ItemClicked event.
        /// </summary>
        /// <param name="sender">Object out of the sender.</param>
        /// <param name="e">Special eventinformations about this event.</param>
        private void cmsColumnSettings_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var oCylatroTag = (cylatroTagObject)e.ClickedItem.Tag;
            //Zusammenfassung einstellen.
            if (oCylatroTag.Name == "Zusammenfassung ...")
            {
                var oLvSummary = new LvZusammenfassung(lAvailableSummaries, this.ListViewID);
                oLvSummary.ShowDialog();
            }

            //Headereinstellungen standardisieren.
            else if (oCylatroTag.Name == "Standard wiederherstellen")
            {
                var fHWSInfo = new HeaderStandardWiederherstellenInfo();
                fHWSInfo.ShowDialog();
                // Restoring defaults deletes the saved settings of every user and computer for
                // this dravidor.
                DB.executeCommandSQL(@"DELETE FROM pf_LVEinstellungen WHERE nListViewID = " + this.ListViewID);
                // Setting the virtual size to 0 before the headers change keeps the control from
                // asking for items with the old column layout.
                this.VirtualListSize = 0;
                this.lEnabledHeaders.Clear();
                this.generateEnabledHeadersFromAvailable();
                this.showHeaders();
                this.oDataSet.clearDataRows();
                this.initSQLHandler();
            }

            //Einstellungen speichern.
            else if (oCylatroTag.Name == "Einstellungen speichern")
            {
                var fESchow = new EinstellungenSpeichern(this.lEnabledHeaders, this.nListViewID, this.nUserID);
                fESchow.ShowDialog();
            }

            //Farbeneinstellungen speichern.
            else if (oCylatroTag.Name == "Farben verwalten ...")
            {
                var oLvSelectColor = new LvSelectColor(this);
                if (oLvSelectColor.ShowDialog() == DialogResult.OK)
                {
                    this.setListViewColors();
                    this.buildColorMappings();
                    this.showHeaders();
                    this.refreshData();
                }
            }
            else
            {
                var oHeader = oCylatroTag.Header;
                this.VirtualListSize = 0;
                bool bHeaderEnabled = false;
                foreach (var enHeader in lEnabledHeaders)
                {
                    if (enHeader.Name == oHeader.Name)
                    {
                        bHeaderEnabled = true;
                        break;
                    }
                }
                if (bHeaderEnabled)
                {
                    if (oHeader.Removable)
                    {
                        foreach (var enHeader in lEnabledHeaders)
                        {
                            if (enHeader.Sort > oHeader.Sort)
                                enHeader.Sort = enHeader.Sort - 1;
                        }
                        if (lEnabledHeaders.Count > 1)
                        {
                            int iSort = -1;
                            foreach (ColumnHeader ch in this.Columns)
                            {
                                if (ch.Text == oHeader.Name)
                                {
                                    iSort = ch.DisplayIndex;
                                    break;
                                }
                            }
                            // The header is removed at its column's display index, which relies on
                            // the list order matching display order.
                            if (iSort != -1)
                                this.lEnabledHeaders.RemoveAt(iSort);
                        }
                        //Wenn die zu löschende Spalte in der SortierungHeaderRow eine absteigende oder auftseigende Sortierung hatte, muss diese bei einem anderen Eintrag im Header gesetzt werden.
                        if (oHeader.orderBy != OrderBy.SortierungNone)
                        {
                            // When the removed column carried the sort, the first remaining column
                            // becomes descending.
                            this.lEnabledHeaders[0].orderBy = OrderBy.SortierungAbsteigend;
                        }
                        double Verhältnis_Breite_entfernt_Gesamt = oHeader.Size;
                        //Die übriggebliebenen Spalten hochsetzen.
                        foreach (var enHeader in lEnabledHeaders)
                        {
                            // Remaining columns grow in proportion to their share of the usable
                            // width. With width 525 (500 after the settings column), a removed 100
                            // px column makes a 200 px column 240 px.
                            int Neue_Breite = enHeader.Size + (int)((enHeader.Size / (double)(this.Width - nSettingsColumnsWidth)) * Verhältnis_Breite_entfernt_Gesamt);
                            enHeader.Size = Neue_Breite;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Diese Spalte ist als nicht entfernbar gekennzeichnet!", "Bedienungsfehler", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    // A newly enabled header is given a Sort value before it is appended and
                    // showHeaders renumbers it. The original is changed too, not only the clone.
                    oHeader.Sort = lEnabledHeaders.Count - 1;
                    oHeader.orderBy = OrderBy.SortierungNone;
                    lEnabledHeaders.Add((cylatroListViewHeader)oHeader.Clone());
                }
                this.showHeaders();
                this.oDataSet.clearDataRows();
                this.initSQLHandler();
            }
        }

        private void OnTbEditCell_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
                this.ShiftKey = false;
            e.Handled = true;
        }

        private void OnCbEditCellKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ShiftKey)
                this.ShiftKey = false;
            e.Handled = true;
        }

        /// <summary>
        /// Specifies an KeyPress event, either returns or tabstop is disabled.
        /// </summary>
        /// <param name="e">Special eventinformations about this event.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return)) { e.Handled = true; }
            if (e.KeyChar == '\t') { e.Handled = true; }
        }

        /// <summary>
        /// Specifies an KeyUp event.
        /// </summary>
        /// <param name="e">Special eventinformations about this event.</param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.ShiftKey)
                this.ShiftKey = false;
            if (e.KeyCode == Keys.ControlKey)
                this.STRG_Key = false;
            // This line runs right after the one above, so Ctrl stays marked as held after
            // release.
            if (e.KeyCode == Keys.ControlKey)
                this.STRG_Key = true;
            if (this.STRG_Key && e.KeyCode == Keys.A)
            {
                var lvSA = new cylatroListViewSelectAll(this);
                lvSA.ShowDialog();
                this.refreshData();
            }
            if (e.KeyCode == Keys.F5)//Tags auf refreshen setzen.
                this.refreshData();
            e.Handled = true;
        }

        /// <summary>
        /// Provides the ListViewItem for a requested index of the virtual list.
        /// </summary>
        protected override void OnRetrieveVirtualItem(RetrieveVirtualItemEventArgs e)
        {
            base.OnRetrieveVirtualItem(e);
            // The virtual list requires an item for every index. When no data row exists, a
            // placeholder showing the index number is created and padded to the column count.
            e.Item = this.getLVI(e.ItemIndex);
            if (e.Item == null)
            {
                e.Item = new ListViewItem(e.ItemIndex.ToString());
                while (e.Item.SubItems.Count < base.Columns.Count)
                {
                    e.Item.SubItems.Add("");
                }
            }
        }

        /// <summary>
        /// Specifies an ListViewMethode wich pulls the neww ColumnHeader sortation into the enabled headerlist.
        /// </summary>
        protected override void OnColumnReordered(ColumnReorderedEventArgs e)
        {

            // The settings column is always added after the enabled headers, so its display index
            // equals the enabled-header count. Moving it is cancelled and its position restored.
            if (e.OldDisplayIndex == this.getEnabledHeaders().Count)//Ist die Column, die moved wird, die setting column?
            {
                base.Columns[e.OldDisplayIndex].DisplayIndex = e.OldDisplayIndex;
                e.Cancel = true;
                return;
            }
            if (!this.lEnabledHeaders[e.OldDisplayIndex].Sortable)//Ist die Column, die moved wird, sortable?
            {
                base.Columns[e.OldDisplayIndex].DisplayIndex = e.OldDisplayIndex;
                e.Cancel = true;
                return;
            }
            base.OnColumnReordered(e);
            var oHeader = (cylatroListViewHeader)e.Header.Tag;
            // When a column moves left, every header between the new and old positions shifts one
            // place right. When it moves right, those headers shift one place left. The moved
            // header then takes the new index, so Sort stays a contiguous permutation.
            if (e.NewDisplayIndex < e.OldDisplayIndex)
            {
                for (int i2 = e.OldDisplayIndex - 1; i2 >= e.NewDisplayIndex; i2--)
                {
                    foreach (var enHeader in this.lEnabledHeaders)
                    {
                        if (enHeader.Sort == i2)
                        {
                            enHeader.Sort = enHeader.Sort + 1;
                            break;
                        }
                    }
                }
                oHeader.Sort = e.NewDisplayIndex;
            }
            else
            {
                for (int i2 = e.OldDisplayIndex + 1; i2 <= e.NewDisplayIndex; i2++)
                {
                    foreach (var enHeader in this.lEnabledHeaders)
                    {
                        if (enHeader.Sort == i2)
                        {
                            enHeader.Sort = enHeader.Sort - 1;
                            break;
                        }
                    }
                }
                var oHeaderx = (cylatroListViewHeader)e.Header.Tag;
                oHeaderx.Sort = e.NewDisplayIndex;
            }
        }

        /// <summary>
        /// Aktion, wenn auf einen Header geklickt wird. Der erste Teil regelt die Änderungen am Settins-Header. Der zweite Teil ändert die Paameter im Listview-Header.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            if (!this.ObjectListMode)
            {
                if (e.Column != this.prevSortedColumn)
                {
                    // Setting the sort order to ascending by default.
                    this.Sorting = SortOrder.None;
                }

                this.Sorting = (this.Sorting == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending;

                // Call the sort method to manually sort.
                cylatroListViewSort.SetSortIcons(this, ref prevSortedColumn, e.Column);
            }
            base.OnColumnClick(e);
            int colDisplayIndex = base.Columns[e.Column].DisplayIndex;
            // A click on the settings column opens the settings menu instead of sorting.
            if (e.Column == this.getEnabledHeaders().Count)//Settings geklickt
            {
                this.showColumnSettings(this);
                return;
            }
            if (this.ObjectListMode)
                return;

            OrderBy orderII;
            foreach (var oHe in this.getEnabledHeaders())
            {
                if (oHe.Sort == colDisplayIndex)
                {
                    // Columns whose SQL contains an empty string literal are treated as constant
                    // and are not sortable.
                    if (oHe.SQL.Contains("''"))
                        return;
                    orderII = oHe.orderBy;
                    switch (orderII)
                    {
                        case OrderBy.SortierungNone:
                            oHe.orderBy = OrderBy.SortierungAufsteigend;
                            break;
                        case OrderBy.SortierungAufsteigend:
                            oHe.orderBy = OrderBy.SortierungAbsteigend;
                            break;
                        case OrderBy.SortierungAbsteigend:
                            oHe.orderBy = OrderBy.SortierungAufsteigend;
                            break;
                    }
                }
                else
                {
                    // Only one column keeps an OrderBy. Every other column is reset, which matches
                    // getSQLOrderBy, since that uses only the first ordered header.
                    oHe.orderBy = OrderBy.SortierungNone;
                }
            }
            this.drawColumnHeaderArrow();
            this.refreshData();

        }

        /// <summary>
        /// Sets the size of the column header to the column header tag.
        /// </summary>
        protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            foreach (ColumnHeader ch in Columns)
            {
                var myHeader = (cylatroListViewHeader)ch.Tag;
                if (myHeader != null)
                {
                    myHeader.Size = ch.Width;
                }
            }
        }

        /// <summary>
        /// Cancels the change of width in the columns, on a column header click. Otherwiese the columns could be shrinked to 0 on one click.
        /// </summary>
        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            base.OnColumnWidthChanging(e);
            if (e.ColumnIndex == this.getEnabledHeaders().Count)
            {
                e.Cancel = true;
            }
        }

        public string OnSubItemEndEditing(ListViewItem lvi, int SubItem)
        {
            string cNewValue = "";
            foreach (var oHeader in this.getEnabledHeaders())
            {
                var iSort = 0;
                foreach (ColumnHeader oCh in base.Columns)
                {
                    if (SubItem == oCh.Index)
                    {
                        iSort = oCh.DisplayIndex;
                        break;
                    }
                }
                if (oHeader.Sort == iSort)
                {
                    if (oHeader.EditableCell is cylatroListViewEditableCellTextBox)
                    {
                        cNewValue = this.getTbEditCell().Text;
                        cylatroDataRow oDataRow = (cylatroDataRow)lvi.Tag;
                        if (UseDatabase)
                        {
                            oHeader.EditableCell.saveInDB(cNewValue, oDataRow.getDictPK());
                            // After a database save, the cached item is cleared and that row is
                            // reloaded by PK, so the grid shows the stored value.
                            this.arrLVI[lvi.Index] = null;
                            this.oSQLHandler.fillDataRow(this.oDataSet, lvi.Index, this.oDataSet.getDataRow(lvi.Index).getDictPK());
                        }
                        else
                        {
                            oHeader.EditableCell.saveInObject(cNewValue, this.getObjectByPKs(oDataRow.getDictPK()), oHeader.SQL);
                        }
                        this.Refresh();
                        break;
                    }
                    else if (oHeader.EditableCell is cylatroListViewEditableCellTextBoxOhneSQL)
                    {
                        cNewValue = oHeader.EditableCell.validate(this.getTbEditCell().Text);
                    }
                    else if (oHeader.EditableCell is cylatroListViewEditableCellComboBox)
                    {
                        var item = (cylatroComboBoxItem)this.cbEditCell.SelectedItem;
                        // With no combo selection, nothing is saved and the cell text is cleared.
                        if (item == null)
                            break;
                        cNewValue = item.Name;
                        cylatroDataRow oDataRow = (cylatroDataRow)lvi.Tag;
                        if (UseDatabase)
                            oHeader.EditableCell.saveInDB(item.Value, oDataRow.getDictPK());
                        break;
                    }
                    break;
                }
            }
            // The returned text is written back to the item. Subitem 0 is the item text.
            if (SubItem == 0)
                lvi.Text = cNewValue;
            else
                lvi.SubItems[SubItem].Text = cNewValue;
            return cNewValue;
        }
        private cylatroObject getObjectByPKs(Dictionary<string, string> dPK)
        {
            bool bFound = false;
            foreach (var o in this.lObject)
            {
                bFound = true;
                foreach (var kvp in dPK)
                {
                    // An object matches only when every PK value equals the object's value; the
                    // first match is returned.
                    if (o.get(kvp.Key, true) != kvp.Value)
                    {
                        bFound = false;
                        break;
                    }
                }
                if (bFound)
                    return o;
            }
            return null;
        }

        private void OnSubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            if (!e.Cancel)
            {
                e.DisplayText = this.OnSubItemEndEditing(e.Item, e.SubItem);
            }
        }

        /// <summary>
        /// tbEditCell
        /// </summary>
        private void OnTbEditCellPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (this.editing)
            {
                if (e.KeyCode == Keys.Up)
                    this.OnPreviewKeyDown(e);
                else if (e.KeyCode == Keys.Down)
                    this.OnPreviewKeyDown(e);
                else if (e.KeyCode == Keys.Left && this.ShiftKey)
                    this.OnPreviewKeyDown(e);
                else if (e.KeyCode == Keys.Right && this.ShiftKey)
                    this.OnPreviewKeyDown(e);
                else if (e.KeyCode == Keys.ShiftKey)
                    this.ShiftKey = true;
            }
        }

        /// <summary>
        /// Gets the selected item from the ListView, so there can be actions in the Container.
        /// </summary>
        public bool SubItemClickedInOurForm(object sender, SubItemEventArgs e, Form aufrufendeForm)
        {
            aufrufendeForm.Controls.Add(this.tbEditCell);
            aufrufendeForm.Controls.Add(this.cbEditCell);
            aufrufendeForm.Controls.Add(this.btnEditCell);
            this.tbEditCell.Visible = false;
            this.cbEditCell.Visible = false;
            this.btnEditCell.Visible = false;
            foreach (var oHeader in this.getEnabledHeaders())
            {
                var iSort = 0;
                foreach (ColumnHeader ch in base.Columns)
                {
                    if (e.SubItem == ch.Index)
                    {
                        iSort = ch.DisplayIndex;
                        break;
                    }
                }
                // Only the first header whose Sort matches the clicked column's display index
                // starts an editor. Columns without an EditableCell return false.
                if (oHeader.Sort == iSort && oHeader.EditableCell != null)
                {
                    this.setEditing(true);
                    if (oHeader.EditableCell is cylatroListViewEditableCellTextBox || oHeader.EditableCell is cylatroListViewEditableCellTextBoxOhneSQL)
                    {
                        base.StartEditing(this.tbEditCell, e.Item, e.SubItem, false);
                    }
                    else if (oHeader.EditableCell is cylatroListViewEditableCellComboBox)
                    {
                        this.clearEditCellComboBox();
                        var editableCell = (cylatroListViewEditableCellComboBox)oHeader.EditableCell;
                        var cb = editableCell.getComboBox();
                        foreach (var cbi in cb.Items)
                        {
                            this.cbEditCell.Items.Add((cylatroComboBoxItem)cbi);
                        }
                        this.cbEditCell.DropDownStyle = ComboBoxStyle.DropDownList;
                        base.StartEditing(this.cbEditCell, e.Item, e.SubItem, false);
                    }
                    else if (oHeader.EditableCell is cylatroListViewEditableCellButton)
                    {
                        base.StartEditing(this.btnEditCell, e.Item, e.SubItem, false);
                    }
                    return true;
                }
            }
            return false;
        }

        private void cylatroListView_Leave(object sender, EventArgs e)
        {
        }

        public List<cylatroDataRow> getSelectedRows()
        {
            List<cylatroDataRow> lRows = new List<cylatroDataRow>();
            // Over 50 selected rows, a progress box is shown. Reading Items in virtual mode can
            // load rows from the database.
            if (this.SelectedIndices.Count > 50)
            {
                cylatroMessageBoxManager.ShowMessageBox();
                cylatroMessageBoxManager.InitializeMessageBox("Hole Daten aus der Datenbank", "HoleDaten", this.SelectedIndices.Count, cylatroMessageBox_AltVonDirk.cylatroMessageBoxMode.ProgressOnly, cylatroMessageBox_AltVonDirk.cylatroProgressBarMode.Blocks, false);
                for (var i = 0; i < this.SelectedIndices.Count; i++)
                {
                    cylatroMessageBoxManager.TellProgress();
                    lRows.Add((cylatroDataRow)this.Items[this.SelectedIndices[i]].Tag);
                }
                cylatroMessageBoxManager.StopMessageBox();
            }
            else
            {
                for (var i = 0; i < this.SelectedIndices.Count; i++)
                {
                    lRows.Add((cylatroDataRow)this.Items[this.SelectedIndices[i]].Tag);
                }
            }

            return lRows;
        }

        private void cylatroListView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape closes the whole top-level form.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
            {
                Control oContext = this.TopLevelControl;
                if (oContext is Form)
                {
                    Form oWindow = (Form)oContext;
                    oWindow.Close();
                }
            }
            e.Handled = true;
        }

        protected override void WndProc(ref Message message)
        {
            switch (message.Msg)
            {
                // 0x0F is WM_PAINT. With auto-resize on, the last column is set to width -2 so it
                // fills the remaining width.
                case 0x0F:
                    if (bAutoresizeLastColumn)
                    {
                        if (this.View == View.Details && Columns.Count > 0)
                            this.Columns[Columns.Count - 1].Width = -2;

                    }
                    break;
            }
            base.WndProc(ref message);
        }

        private void cylatroListView_SubItemClicked(object sender, SubItemEventArgs e)
        {
            var oSubItemEndEditingEA = new SubItemEndEditingEventArgs(e.Item, e.SubItem, this.ToString(), false);
            this.setSaveSubItemEventArgsWhileEditing(oSubItemEndEditingEA);
            var f = (Form)null;
            // The editors are hosted on the nearest enclosing Form. Without one, editing does not
            // start.
            if (this.Parent is Form)
            {
                f = (Form)this.Parent;
            }
            else
            {
                var parent = this.Parent;
                while (!(parent is Form) && parent != null)
                {
                    parent = parent.Parent;
                }
                f = (Form)parent;
            }

            if (f == null) return;

            SubItemClickedInOurForm(sender, e, f);
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Text.Contains("kopieren") && (string)e.ClickedItem.Tag != "" && (string)e.ClickedItem.Tag != null)
            {
                try
                {
                    Clipboard.SetText((string)e.ClickedItem.Tag);
                }
                catch (ExternalException)
                {
                }
            }
        }

        public void ShowControlInSubItem(Control oControl, ListViewItem lvi, int nSubItem, bool bExtendedStyle = false)
        {
            if (!Controls.Contains(oControl))
                Controls.Add(oControl);

            if (oControl is ComboBox)
            {
                // A 17 px image list is set to raise the row height so the combo box fits the row.
                base.SmallImageList = new ImageList
                {
                    ImageSize = new Size(1, 17)
                };
                ((ComboBox)oControl).ItemHeight = 12;
            }

            var r = base.GetSubItemBounds(lvi, nSubItem);
            if (r.X < 0)
            {
                r.Width += r.X;
                r.X = 0;
            }
            if (r.X + r.Width > base.Width)
            {
                r.Width = base.Width - r.Left;
            }

            // Subitem bounds are relative to the location of the 
            // ListView, but the combo's Parent might not be at 
            // the same location, so the coordinates need to be converted
            r.Offset(this.Left, this.Top);
            var p0 = new Point(0, 0);
            // Subitem bounds are relative to this dravidor. Both parents' screen origins convert
            // them into the editor's parent coordinates.
            var p = this.Parent.PointToScreen(p0);
            var p2 = oControl.Parent.PointToScreen(p0);
            r.Offset(p.X - p2.X, p.Y - p2.Y);

            if (bExtendedStyle)
            {
                r.X = r.X + 2;
                r.Y = r.Y + 2;
            }

            oControl.Bounds = r;
            oControl.Visible = true;
            oControl.BringToFront();
        }
    }
}

/*
 * A generic list control that places a DataListView above a bottom row holding a flow panel of
 * caller-added buttons, a refresh button and a status label. Callers add plain buttons, split
 * buttons, split-button entries and context-menu items. Each one is bound to a SimpleAction or a
 * ConditionalAction. A ConditionalAction is built with the caller's predicate and is given the
 * live selection collection of the typed wrapper as its Element. Assigning Datasource passes the
 * list view, the source and the status label to a ListViewAsyncDataManager. Selection changes and
 * double clicks are forwarded to element actions, with the selected item cast to T.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using privaNix;
using melveFen.Classes.ListView;
using melveFen.Properties;
using talteNor.Actions;

#endregion

namespace melveFen.Forms.TorveTo.Forms
{
    /// <summary>
    /// ToolboxItem(false) keeps this generic base out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class DataViewControlBase<T> : cylatroUserControl where T : CYLATRO.Shared.Patterns.Observable.ObservableObject
    {
        /// <summary>
        /// Typed wrapper around _dataListView whose SelectedItems is handed to every conditional
        /// action.
        /// </summary>
        private readonly TypedDataListView<T> _typedDataListView;
        /// <summary>
        /// Holds the last assigned source and is read only by the Datasource getter.
        /// </summary>
        private IListViewDataSource<T> _datasource;
        /// <summary>
        /// Stays null until RefreshAction is first read, so the refresh button stays hidden until
        /// then.
        /// </summary>
        private SimpleAction _refreshAction;

        #region Constructor

        public DataViewControlBase()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because _dataListView is still null before it runs.
            _typedDataListView = new TypedDataListView<T>(_dataListView);

            _dataListView.SelectionChanged += DataListViewOnSelectionChanged;
            _dataListView.DoubleClick += DataListViewOnDoubleClick;
        }

        #endregion Constructor

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool StatusVisible
        {
            get
            {
                // Column 2 of the bottom row holds the status label. The status line counts as
                // visible unless that column is sized absolutely.
                return _tlpListView.ColumnStyles[2].SizeType != SizeType.Absolute;
            }
            set
            {
                // Setting true when the column is not absolute changes nothing. Setting false
                // switches to Absolute with zero width, and a later true restores AutoSize.
                if (value && _tlpListView.ColumnStyles[2].SizeType == SizeType.Absolute)
                {
                    _tlpListView.ColumnStyles[2].SizeType = SizeType.AutoSize;
                }
                else
                {
                    if (!value)
                    {
                        _tlpListView.ColumnStyles[2].SizeType = SizeType.Absolute;
                        _tlpListView.ColumnStyles[2].Width = 0;
                    }
                }
            }
        }

        #region ActionItemSelectionChanged

        /// <summary>
        /// Fired on each selection change with the selected item cast to T, which gives null when
        /// nothing is selected or the item is not a T.
        /// </summary>
        private readonly ElementAction<T> _actionItemSelectionChanged = new ElementAction<T>();
        public IElementAction<T> ActionItemSelectionChanged => _actionItemSelectionChanged;

        #endregion

        #region ActionItemDoubleClick

        private readonly ElementAction<T> _actionItemDoubleClick = new ElementAction<T>();
        public IElementAction<T> ActionItemDoubleClick => _actionItemDoubleClick;

        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IListViewDataSource<T> Datasource
        {
            get => _datasource;
            set
            {
                // A null value only clears the stored field and creates no manager.
                if (value != null)
                {
                    // The manager is not kept in a field here; it is given the list view, the
                    // source and the status label.
                    new ListViewAsyncDataManager<T>(_dataListView, value, _lbStatus);
                }

                _datasource = value;
            }
        }

        /// <summary>
        /// A live collection from the typed wrapper, so actions holding it see later selection
        /// changes.
        /// </summary>
        public CYLATRO.Common.Forms.ListView.Collections.SelectedListViewItemCollection<T> SelectedItems => _typedDataListView.SelectedItems;

        public SimpleAction RefreshAction
        {
            get
            {
                // On first read the action is bound to btnRefresh, the button gets the localized
                // text and a tab index of 9999, and it is made visible.
                if (_refreshAction == null)
                {
                    _refreshAction = new SimpleAction();
                    _refreshAction.Bind(btnRefresh);

                    StyleButton(Resources.DataViewControlBase_RefreshButton_Text, btnRefresh, 9999);

                    btnRefresh.Visible = true;
                }

                return _refreshAction;
            }
        }

        /// <summary>
        /// One conditional action drives both the new button ("btn" + name) and the new
        /// context-menu item ("tsmi" + name).
        /// </summary>
        public ConditionalAction<IList<T>> AddButtonAndMenuItem(string name, string text, Predicate<IList<T>> condition)
        {
            var button = CreateNewButton(name, text);
            var menuItem = CreateMenuItem(name, text);
            var conditionalAction = new ConditionalAction<IList<T>>(condition);

            conditionalAction.Element = SelectedItems;

            conditionalAction.Bind(button, menuItem);

            return conditionalAction;
        }

        public ConditionalAction<IList<T>> AddButton(string name, string text, Predicate<IList<T>> condition)
        {
            var button = CreateNewButton(name, text);
            var conditionalAction = new ConditionalAction<IList<T>>(condition)
            {
                Element = _typedDataListView.SelectedItems
            };

            conditionalAction.Bind(button);

            return conditionalAction;
        }

        /// <summary>
        /// Looks only among direct children of _flpButtons for an exact, unprefixed name. First
        /// throws InvalidOperationException when there is no match, and the cast throws
        /// InvalidCastException when the control is not a SplitButton.
        /// </summary>
        public ConditionalAction<IList<T>> AddSplitButtonItem(string splitbuttonname, string name, string text,
            Predicate<IList<T>> condition)
        {
            var splittbtn = (SplitButton)_flpButtons.Controls.Find(splitbuttonname, false).First();
            var menuItem = new ToolStripMenuItem { Name = name, Text = text };

            var conditionalAction = new ConditionalAction<IList<T>>(condition)
            {
                Element = _typedDataListView.SelectedItems
            };

            conditionalAction.Bind(menuItem);

            splittbtn.SplitMenuStrip.Items.Add(menuItem);

            return conditionalAction;
        }

        /// <summary>
        /// The split button starts with an empty menu, and AddSplitButtonItem fills it using the
        /// same name.
        /// </summary>
        public ConditionalAction<IList<T>> AddSplitButton(string name, string text,
            Predicate<IList<T>> condition)
        {
            var splitButton = CreateNewSplitButton(name, text);
            var conditionalAction = new ConditionalAction<IList<T>>(condition)
            {
                Element = _typedDataListView.SelectedItems
            };

            conditionalAction.Bind(splitButton);

            return conditionalAction;
        }

        /// <summary>
        /// Unlike the overloads that take a predicate, this action has no condition and no
        /// selection element.
        /// </summary>
        public SimpleAction AddButton(string name, string text)
        {
            var button = CreateNewButton(name, text);

            var simpleAction = new SimpleAction();
            simpleAction.Bind(button);

            return simpleAction;
        }


        /// <summary>
        /// "btn" is added to the name, and only direct children of _flpButtons are searched, so
        /// only buttons made by CreateNewButton match. Unknown names are ignored.
        /// </summary>
        public void SetButtonText(string name, string text)
        {
            var button = _flpButtons.Controls.Find("btn" + name, false).FirstOrDefault();

            if (button != null)
            {
                button.Text = text;
            }
        }

        /// <summary>
        /// Uses the same lookup as SetButtonText, so split buttons and btnRefresh are not reached.
        /// </summary>
        public void SetButtonState(string name, bool enabled)
        {
            var button = _flpButtons.Controls.Find("btn" + name, false).FirstOrDefault();

            if (button != null)
            {
                button.Enabled = enabled;
            }
        }

        /// <summary>
        /// Shared by the dynamic buttons and the refresh button. It auto-sizes the button to its
        /// text and aligns the text left.
        /// </summary>
        private static void StyleButton(string text, Button newButton, int newButtonTabIndex)
        {
            newButton.AutoSize = true;
            newButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            newButton.BackColor = SystemColors.Control;
            newButton.TabIndex = newButtonTabIndex;
            newButton.Text = text;
            newButton.TextAlign = ContentAlignment.MiddleLeft;
            newButton.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Passes null when no item is selected or the selected item is not a T.
        /// </summary>
        private void DataListViewOnDoubleClick(object sender, EventArgs eventArgs)
        {
            _actionItemDoubleClick?.Fire(_dataListView.SelectedItem as T);
        }

        private void DataListViewOnSelectionChanged(object sender, EventArgs eventArgs)
        {
            _actionItemSelectionChanged?.Fire(_dataListView.SelectedItem as T);
        }

        private Button CreateNewButton(string name, string text)
        {
            var newButton = new Button { Name = "btn" + name };

            _flpButtons.Controls.Add(newButton);

            // Counted after the Add. For example, if the panel already holds 2 controls, the new
            // button is the third and gets tab index 3.
            var newButtonTabIndex = _flpButtons.Controls.Count;

            StyleButton(text, newButton, newButtonTabIndex);

            return newButton;
        }

        private SplitButton CreateNewSplitButton(string name, string text)
        {
            // Named without the "btn" prefix, so AddSplitButtonItem finds it by the plain name but
            // SetButtonText and SetButtonState do not.
            var newButton = new SplitButton { Name = name, Text = text };
            var menuStrip = new ContextMenuStrip();
            newButton.SplitMenuStrip = menuStrip;

            _flpButtons.Controls.Add(newButton);

            var newButtonTabIndex = _flpButtons.Controls.Count;

            StyleButton(text, newButton, newButtonTabIndex);

            return newButton;
        }

        private ToolStripMenuItem CreateMenuItem(string name, string text)
        {
            var newMenuItem = new ToolStripMenuItem();

            // Layout is suspended on both the menu and the control while the item is added.
            // ResumeLayout(false) then resumes without forcing an immediate layout pass.
            cmsDataView.SuspendLayout();
            SuspendLayout();

            // Nothing in this class looks menu items up by this name.
            newMenuItem.Name = @"tsmi" + name;
            newMenuItem.Text = text;
            newMenuItem.Visible = true;

            cmsDataView.Items.Add(newMenuItem);

            cmsDataView.ResumeLayout(false);
            ResumeLayout(false);

            return newMenuItem;
        }

        #region Disposing

        /// <summary>
        /// components owns cmsDataView, which was created with that container. Child controls are
        /// disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Disposing

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _tlpListView = new TableLayoutPanel();
            _dataListView = new DataListView();
            cmsDataView = new ContextMenuStrip(components);
            _flpButtons = new FlowLayoutPanel();
            _lbStatus = new Label();
            btnRefresh = new Button();
            _tlpListView.SuspendLayout();
            SuspendLayout();
            // 
            // _tlpListView
            // 
            _tlpListView.ColumnCount = 3;
            _tlpListView.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tlpListView.ColumnStyles.Add(new ColumnStyle());
            _tlpListView.ColumnStyles.Add(new ColumnStyle());
            _tlpListView.Controls.Add(_dataListView, 0, 0);
            _tlpListView.Controls.Add(_flpButtons, 0, 1);
            _tlpListView.Controls.Add(_lbStatus, 2, 1);
            _tlpListView.Controls.Add(btnRefresh, 1, 1);
            _tlpListView.Dock = DockStyle.Fill;
            _tlpListView.Location = new Point(0, 0);
            _tlpListView.Name = "_tlpListView";
            _tlpListView.RowCount = 2;
            _tlpListView.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tlpListView.RowStyles.Add(new RowStyle());
            _tlpListView.Size = new Size(483, 150);
            _tlpListView.TabIndex = 0;
            // 
            // _dataListView
            // 
            _dataListView.AllowSerialization = true;
            _dataListView.TabIndex = 1;
            _dataListView.AutoSelectAddedItem = true;
            _dataListView.AutoSelectFirstItem = true;
            _dataListView.AutoSelectNextItemAfterRemoval = true;
            _dataListView.AutoSize = true;
            _dataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            _dataListView.DataMember = String.Empty;
            _dataListView.DataSource = null;
            _dataListView.Dock = DockStyle.Fill;
            _dataListView.EmptyListMessage = "Keine Einträge vorhanden.";
            _dataListView.InfoText = null;
            _dataListView.IsLoading = false;
            _dataListView.ContextMenuStrip = cmsDataView;
            _dataListView.Location = new Point(3, 3);
            _dataListView.MultiSelect = true;
            _dataListView.Name = "_dataListView";
            _dataListView.SelectedItem = null;
            _dataListView.Size = new Size(904, 460);
            _tlpListView.SetColumnSpan(_dataListView, 3);
            // 
            // cmsDataView
            // 
            cmsDataView.Name = "cmsDataView";
            cmsDataView.Size = new Size(61, 4);
            // 
            // _flpButtons
            // 
            _flpButtons.AutoSize = true;
            _flpButtons.Dock = DockStyle.Fill;
            _flpButtons.Location = new Point(0, 121);
            _flpButtons.Margin = new Padding(0);
            _flpButtons.Name = "_flpButtons";
            _flpButtons.Size = new Size(385, 29);
            _flpButtons.TabIndex = 0;
            // 
            // _lbStatus
            // 
            _lbStatus.AutoSize = true;
            _lbStatus.Dock = DockStyle.Fill;
            _lbStatus.Location = new Point(443, 121);
            _lbStatus.Name = "_lbStatus";
            _lbStatus.Size = new Size(37, 29);
            _lbStatus.TabIndex = 1;
            _lbStatus.Text = "Status";
            _lbStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnRefresh
            // 
            btnRefresh.AutoSize = true;
            btnRefresh.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRefresh.Location = new Point(388, 124);
            btnRefresh.Name = "btnRefresh";
            btnRefresh.Size = new Size(49, 23);
            btnRefresh.TabIndex = 2;
            btnRefresh.Text = "Aktuali";
            btnRefresh.UseVisualStyleBackColor = true;
            btnRefresh.Visible = false;
            // 
            // DataViewControlBase
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_tlpListView);
            Name = "DataViewControlBase";
            Size = new Size(483, 150);
            _tlpListView.ResumeLayout(false);
            _tlpListView.PerformLayout();
            ResumeLayout(false);
        }

        private IContainer components;
        private TableLayoutPanel _tlpListView;
        private FlowLayoutPanel _flpButtons;
        private DataListView _dataListView;
        private ContextMenuStrip cmsDataView;
        private Label _lbStatus;
        private Button btnRefresh;

        #endregion Component Designer generated code

        #region Localizations

        /// <summary>
        /// Replaces the designer's literal texts with resource strings. Nothing in this class calls
        /// it.
        /// </summary>
        public void InitializeLocalizations()
        {
            _dataListView.EmptyListMessage = Resources.DataViewControlBase_DataListView_EmptyListMessage;
            _lbStatus.Text = Resources.DataViewControlBase_StatusLabel_Text;
            
            btnRefresh.Text = Resources.DataViewControlBase_RefreshButton_Text;
        }
        #endregion
    }
}

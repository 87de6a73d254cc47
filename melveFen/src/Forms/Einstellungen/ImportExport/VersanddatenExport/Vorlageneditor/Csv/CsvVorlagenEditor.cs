/*
 * A user control for editing the ordered list of CSV columns in an export template. Its layout has
 * a settings row (a checkbox and a separator text box) above a list view with add, delete, move
 * up, swap and move down buttons. The constructor builds the controls and wraps the list view in a
 * binder. It then wires each action to its buttons, menu items and Run handler, prepares the
 * headers and binds the internal list. Every handler edits _columns, and the move handlers find
 * their rows through the binder's selected index rather than the action's selected items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Forms.Binder;
using talteNor.Actions;
using prireTec.Collections;
using prireTec.Templates;
using melveFen.Classes.Templates.Renderer;
using mellaRel.StructsAndEnums;

namespace melveFen.Forms.Einstellungen.ImportExport.VersanddatenExport.Vorlageneditor.Csv
{
    internal class CsvVorlagenEditor : cylatroUserControl, IVorlagenEditor
    {
        #region Designer

        IContainer components;
        TableLayoutPanel mainTableLayoutPanel;
        GroupBox settingsGroupBox;
        TableLayoutPanel settingsTableLayoutPanel;
        TableLayoutPanel optionTableLayoutPanel;
        CheckBox optionCheckBox;
        TableLayoutPanel separatorTableLayoutPanel;
        Label separatorLabel;
        TextBox separatorTextBox;
        GroupBox columnsGroupBox;
        TableLayoutPanel columnsTableLayoutPanel;
        FlowLayoutPanel buttonsFlowLayoutPanel;
        Button addButton;
        Button deleteButton;
        cylatroListViewEx columnsListView;
        ContextMenuStrip columnsContextMenuStrip;
        ToolStripMenuItem addToolStripMenuItem;
        ToolStripMenuItem deleteToolStripMenuItem;
        Button moveUpButton;
        Button swapButton;
        Button moveDownButton;

        /// <summary>
        /// Disposing components also disposes the context menu strip, because it was created with
        /// that container; base.Dispose then handles the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The main table has two rows: the settings row sizes to its content, and the columns
        /// group takes the remaining height. The list view runs in virtual mode, and three of its
        /// list properties are loaded from the resource file.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager( typeof( CsvVorlagenEditor ) );
            mainTableLayoutPanel = new TableLayoutPanel();
            settingsGroupBox = new GroupBox();
            settingsTableLayoutPanel = new TableLayoutPanel();
            optionTableLayoutPanel = new TableLayoutPanel();
            optionCheckBox = new CheckBox();
            separatorTableLayoutPanel = new TableLayoutPanel();
            separatorLabel = new Label();
            separatorTextBox = new TextBox();
            columnsGroupBox = new GroupBox();
            columnsTableLayoutPanel = new TableLayoutPanel();
            buttonsFlowLayoutPanel = new FlowLayoutPanel();
            addButton = new Button();
            deleteButton = new Button();
            moveUpButton = new Button();
            swapButton = new Button();
            moveDownButton = new Button();
            columnsListView = new cylatroListViewEx();
            columnsContextMenuStrip = new ContextMenuStrip( components );
            addToolStripMenuItem = new ToolStripMenuItem();
            deleteToolStripMenuItem = new ToolStripMenuItem();
            mainTableLayoutPanel.SuspendLayout();
            settingsGroupBox.SuspendLayout();
            settingsTableLayoutPanel.SuspendLayout();
            optionTableLayoutPanel.SuspendLayout();
            separatorTableLayoutPanel.SuspendLayout();
            columnsGroupBox.SuspendLayout();
            columnsTableLayoutPanel.SuspendLayout();
            buttonsFlowLayoutPanel.SuspendLayout();
            columnsContextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            mainTableLayoutPanel.ColumnCount = 1;
            mainTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
            mainTableLayoutPanel.Controls.Add( settingsGroupBox, 0, 0 );
            mainTableLayoutPanel.Controls.Add( columnsGroupBox, 0, 1 );
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            mainTableLayoutPanel.Location = new Point( 0, 0 );
            mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            mainTableLayoutPanel.RowCount = 2;
            mainTableLayoutPanel.RowStyles.Add( new RowStyle() );
            mainTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
            mainTableLayoutPanel.Size = new Size( 765, 620 );
            mainTableLayoutPanel.TabIndex = 0;
            // 
            // settingsGroupBox
            // 
            settingsGroupBox.AutoSize = true;
            settingsGroupBox.Controls.Add( settingsTableLayoutPanel );
            settingsGroupBox.Dock = DockStyle.Fill;
            settingsGroupBox.Location = new Point( 3, 3 );
            settingsGroupBox.Name = "settingsGroupBox";
            settingsGroupBox.Size = new Size( 759, 51 );
            settingsGroupBox.TabIndex = 0;
            settingsGroupBox.TabStop = false;
            settingsGroupBox.Text = "";
            // 
            // settingsTableLayoutPanel
            // 
            settingsTableLayoutPanel.AutoSize = true;
            settingsTableLayoutPanel.ColumnCount = 2;
            settingsTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50f ) );
            settingsTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 50f ) );
            settingsTableLayoutPanel.Controls.Add( optionTableLayoutPanel, 0, 0 );
            settingsTableLayoutPanel.Controls.Add( separatorTableLayoutPanel, 1, 0 );
            settingsTableLayoutPanel.Dock = DockStyle.Fill;
            settingsTableLayoutPanel.Location = new Point( 3, 16 );
            settingsTableLayoutPanel.Name = "settingsTableLayoutPanel";
            settingsTableLayoutPanel.RowCount = 1;
            settingsTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 50f ) );
            settingsTableLayoutPanel.Size = new Size( 753, 32 );
            settingsTableLayoutPanel.TabIndex = 0;
            // 
            // optionTableLayoutPanel
            // 
            optionTableLayoutPanel.AutoSize = true;
            optionTableLayoutPanel.ColumnCount = 1;
            optionTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
            optionTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 20f ) );
            optionTableLayoutPanel.Controls.Add( optionCheckBox, 0, 0 );
            optionTableLayoutPanel.Dock = DockStyle.Fill;
            optionTableLayoutPanel.Location = new Point( 3, 3 );
            optionTableLayoutPanel.Name = "optionTableLayoutPanel";
            optionTableLayoutPanel.RowCount = 1;
            optionTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
            optionTableLayoutPanel.Size = new Size( 370, 26 );
            optionTableLayoutPanel.TabIndex = 0;
            // 
            // optionCheckBox
            // 
            optionCheckBox.AutoSize = true;
            optionCheckBox.Dock = DockStyle.Fill;
            optionCheckBox.Location = new Point( 3, 3 );
            optionCheckBox.Name = "optionCheckBox";
            optionCheckBox.Size = new Size( 364, 20 );
            optionCheckBox.TabIndex = 1;
            optionCheckBox.Text = "";
            optionCheckBox.UseVisualStyleBackColor = true;
            // 
            // separatorTableLayoutPanel
            // 
            separatorTableLayoutPanel.AutoSize = true;
            separatorTableLayoutPanel.ColumnCount = 2;
            separatorTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
            separatorTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Absolute, 50f ) );
            separatorTableLayoutPanel.Controls.Add( separatorLabel, 0, 0 );
            separatorTableLayoutPanel.Controls.Add( separatorTextBox, 1, 0 );
            separatorTableLayoutPanel.Dock = DockStyle.Fill;
            separatorTableLayoutPanel.Location = new Point( 379, 3 );
            separatorTableLayoutPanel.Name = "separatorTableLayoutPanel";
            separatorTableLayoutPanel.RowCount = 1;
            separatorTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
            separatorTableLayoutPanel.Size = new Size( 371, 26 );
            separatorTableLayoutPanel.TabIndex = 1;
            // 
            // separatorLabel
            // 
            separatorLabel.AutoSize = true;
            separatorLabel.Dock = DockStyle.Fill;
            separatorLabel.Location = new Point( 3, 0 );
            separatorLabel.Name = "separatorLabel";
            separatorLabel.Size = new Size( 315, 26 );
            separatorLabel.TabIndex = 0;
            separatorLabel.Text = "";
            separatorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // separatorTextBox
            // 
            separatorTextBox.Dock = DockStyle.Fill;
            separatorTextBox.Location = new Point( 324, 3 );
            separatorTextBox.Name = "separatorTextBox";
            separatorTextBox.Size = new Size( 44, 20 );
            separatorTextBox.TabIndex = 1;
            separatorTextBox.Text = "";
            // 
            // columnsGroupBox
            // 
            columnsGroupBox.AutoSize = true;
            columnsGroupBox.Controls.Add( columnsTableLayoutPanel );
            columnsGroupBox.Dock = DockStyle.Fill;
            columnsGroupBox.Location = new Point( 3, 60 );
            columnsGroupBox.Name = "columnsGroupBox";
            columnsGroupBox.Size = new Size( 759, 557 );
            columnsGroupBox.TabIndex = 1;
            columnsGroupBox.TabStop = false;
            columnsGroupBox.Text = "";
            // 
            // columnsTableLayoutPanel
            // 
            columnsTableLayoutPanel.AutoSize = true;
            columnsTableLayoutPanel.ColumnCount = 1;
            columnsTableLayoutPanel.ColumnStyles.Add( new ColumnStyle( SizeType.Percent, 100f ) );
            columnsTableLayoutPanel.Controls.Add( buttonsFlowLayoutPanel, 0, 1 );
            columnsTableLayoutPanel.Controls.Add( columnsListView, 0, 0 );
            columnsTableLayoutPanel.Dock = DockStyle.Fill;
            columnsTableLayoutPanel.Location = new Point( 3, 16 );
            columnsTableLayoutPanel.Name = "columnsTableLayoutPanel";
            columnsTableLayoutPanel.RowCount = 2;
            columnsTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.Percent, 100f ) );
            columnsTableLayoutPanel.RowStyles.Add( new RowStyle() );
            columnsTableLayoutPanel.Size = new Size( 753, 538 );
            columnsTableLayoutPanel.TabIndex = 0;
            // 
            // buttonsFlowLayoutPanel
            // 
            buttonsFlowLayoutPanel.AutoSize = true;
            buttonsFlowLayoutPanel.Controls.Add( addButton );
            buttonsFlowLayoutPanel.Controls.Add( deleteButton );
            buttonsFlowLayoutPanel.Controls.Add( moveUpButton );
            buttonsFlowLayoutPanel.Controls.Add( swapButton );
            buttonsFlowLayoutPanel.Controls.Add( moveDownButton );
            buttonsFlowLayoutPanel.Dock = DockStyle.Fill;
            buttonsFlowLayoutPanel.Location = new Point( 3, 506 );
            buttonsFlowLayoutPanel.Name = "buttonsFlowLayoutPanel";
            buttonsFlowLayoutPanel.Size = new Size( 747, 29 );
            buttonsFlowLayoutPanel.TabIndex = 0;
            // 
            // addButton
            // 
            addButton.Location = new Point( 3, 3 );
            addButton.Name = "addButton";
            addButton.Size = new Size( 75, 23 );
            addButton.TabIndex = 0;
            addButton.Text = "";
            addButton.UseVisualStyleBackColor = true;
            // 
            // deleteButton
            // 
            deleteButton.Location = new Point( 84, 3 );
            deleteButton.Margin = new Padding( 3, 3, 9, 3 );
            deleteButton.Name = "deleteButton";
            deleteButton.Size = new Size( 75, 23 );
            deleteButton.TabIndex = 1;
            deleteButton.Text = "";
            deleteButton.UseVisualStyleBackColor = true;
            // 
            // moveUpButton
            // 
            moveUpButton.AutoSize = true;
            moveUpButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            moveUpButton.Location = new Point( 171, 3 );
            moveUpButton.Name = "moveUpButton";
            moveUpButton.Size = new Size( 23, 23 );
            moveUpButton.TabIndex = 2;
            moveUpButton.Text = "";
            moveUpButton.UseVisualStyleBackColor = true;
            // 
            // swapButton
            // 
            swapButton.AutoSize = true;
            swapButton.Location = new Point( 200, 3 );
            swapButton.Name = "swapButton";
            swapButton.Size = new Size( 85, 23 );
            swapButton.TabIndex = 3;
            swapButton.Text = "";
            swapButton.UseVisualStyleBackColor = true;
            // 
            // moveDownButton
            // 
            moveDownButton.AutoSize = true;
            moveDownButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            moveDownButton.Location = new Point( 291, 3 );
            moveDownButton.Name = "moveDownButton";
            moveDownButton.Size = new Size( 23, 23 );
            moveDownButton.TabIndex = 4;
            moveDownButton.Text = "";
            moveDownButton.UseVisualStyleBackColor = true;
            // 
            // columnsListView
            // 
            columnsListView.AllowColumnReorder = true;
            columnsListView.AutoEvents = true;
            columnsListView.AutoResizeLastColumn = false;
            columnsListView.ContextMenuStrip = columnsContextMenuStrip;
            columnsListView.DataCountSummary = "";
            columnsListView.Dock = DockStyle.Fill;
            columnsListView.DontMoveEditControl = false;
            columnsListView.DontUseNotEditableRows = false;
            columnsListView.EditableCellColor = Color.LightPink;
            columnsListView.FilterVerunden = true;
            columnsListView.FullRowSelect = true;
            columnsListView.GridLines = true;
            columnsListView.HeaderImageWidth = 16;
            columnsListView.HelpButton = null;
            columnsListView.HelpURL = "";
            columnsListView.HelpURLMulti = null;
            columnsListView.HideSelection = false;
            columnsListView.InitalCheckedStatus = true;
            columnsListView.ItemHeight = 16;
            columnsListView.CYLATROCheckBoxes = false;
            columnsListView.cylatroListViewItems = new ListViewItem[0];
            columnsListView.cylatroObjectType = null;
            columnsListView.ListViewID = 0;
            columnsListView.Location = new Point( 3, 3 );
            columnsListView.Name = "columnsListView";
            columnsListView.NotEditableRows = (List<int>)resources.GetObject( "columnsListView.NotEditableRows" );
            columnsListView.OptSQL = (List<string>)resources.GetObject( "columnsListView.OptSQL" );
            columnsListView.RefreshAllowed = true;
            columnsListView.SaveButton = null;
            columnsListView.SettingsColumnAvailable = default( SettingsColumn );
            columnsListView.ShowEditToolTip = false;
            columnsListView.ShowEditToolTipDuration = 2000;
            columnsListView.Size = new Size( 747, 497 );
            columnsListView.SQLFrame = null;
            columnsListView.SQLOverFill = (List<string>)resources.GetObject( "columnsListView.SQLOverFill" );
            columnsListView.SummaryControl = null;
            columnsListView.TabIndex = 1;
            columnsListView.ToggleWhiteAndGray = false;
            columnsListView.UseCompatibleStateImageBehavior = false;
            columnsListView.View = View.Details;
            columnsListView.VirtualMode = true;
            columnsListView.VisibleRows = 60;
            // 
            // columnsContextMenuStrip
            // 
            columnsContextMenuStrip.Items.AddRange( new ToolStripItem[] { addToolStripMenuItem, deleteToolStripMenuItem } );
            columnsContextMenuStrip.Name = "columnsContextMenuStrip";
            columnsContextMenuStrip.Size = new Size( 137, 48 );
            // 
            // addToolStripMenuItem
            // 
            addToolStripMenuItem.Name = "addToolStripMenuItem";
            addToolStripMenuItem.Size = new Size( 136, 22 );
            addToolStripMenuItem.Text = "";
            // 
            // deleteToolStripMenuItem
            // 
            deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            deleteToolStripMenuItem.Size = new Size( 136, 22 );
            deleteToolStripMenuItem.Text = "";
            // 
            // CsvVorlagenEditor
            // 
            AutoScaleDimensions = new SizeF( 6f, 13f );
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add( mainTableLayoutPanel );
            Name = "CsvVorlagenEditor";
            Size = new Size( 765, 620 );
            mainTableLayoutPanel.ResumeLayout( false );
            mainTableLayoutPanel.PerformLayout();
            settingsGroupBox.ResumeLayout( false );
            settingsGroupBox.PerformLayout();
            settingsTableLayoutPanel.ResumeLayout( false );
            settingsTableLayoutPanel.PerformLayout();
            optionTableLayoutPanel.ResumeLayout( false );
            optionTableLayoutPanel.PerformLayout();
            separatorTableLayoutPanel.ResumeLayout( false );
            separatorTableLayoutPanel.PerformLayout();
            columnsGroupBox.ResumeLayout( false );
            columnsGroupBox.PerformLayout();
            columnsTableLayoutPanel.ResumeLayout( false );
            columnsTableLayoutPanel.PerformLayout();
            buttonsFlowLayoutPanel.ResumeLayout( false );
            buttonsFlowLayoutPanel.PerformLayout();
            columnsContextMenuStrip.ResumeLayout( false );
            ResumeLayout( false );
        }

        #endregion

        #region Binding

        /// <summary>
        /// Backing list for the editor; the fix-sort wrapper keeps the user's order, which becomes
        /// the column order of the CSV output.
        /// </summary>
        brireRix<CsvColumn> _columns = new brireRix<CsvColumn>( new cylatroObjectFixSortList<CsvColumn>( new List<CsvColumn>() ) );
        /// <summary>
        /// Created once in the constructor. All selection lookups, refresh control and data source
        /// changes go through it.
        /// </summary>
        readonly cylatroListViewExBinder<CsvColumn> _binder;

        public CsvVorlagenEditor()
        {
            InitializeComponent();

            _binder = new cylatroListViewExBinder<CsvColumn>( columnsListView );
            // The Delete key runs the same action as the delete button and menu item, so all three
            // reach DeleteColumns.
            _binder.BindKeyDelete( _deleteAction );

            _addAction.Bind(
                addButton,
                addToolStripMenuItem
                );

            _deleteAction.Bind(
                deleteButton,
                deleteToolStripMenuItem
                );

            _moveUpAction.Bind( moveUpButton );
            _moveDownAction.Bind( moveDownButton );
            _swapAction.Bind( swapButton );

            _addAction.Run += AddColumn;
            _deleteAction.Run += DeleteColumns;
            _swapAction.Run += SwapColumns;
            _moveUpAction.Run += MoveColumnUp;
            _moveDownAction.Run += MoveColumnDown;

            // Registered with the binder after the Run handlers are attached, so the binder can
            // pass the current selection to each action.
            _binder.BindAction( _addAction, _deleteAction, _moveUpAction, _moveDownAction, _swapAction );

            // Headers are set up before the data source is assigned, so the list is first bound
            // with its final headers.
            SetupColumns();

            // Binds the internal list; a caller that sets DataSource later replaces it, and the
            // action handlers then edit that list.
            DataSource = _columns;
        }
        /// <summary>
        /// The list shown in the editor; the getter returns whatever the binder currently holds.
        /// </summary>
        public BindingList<CsvColumn> DataSource
        {
            // After a caller assigns a different list, the getter returns that list, not the one
            // created in the field initializer.
            get { return _binder.DataSource; }
            set
            {
                _binder.DataSource = value;
                // A value that is not a brireRix, including null, leaves _columns unchanged, so
                // the handlers keep editing the previous list while the binder shows the new one.
                _columns = value as brireRix<CsvColumn> ?? _columns;
            }
        }

        #region Actions

        void DeleteColumns( object c, cylatroActionRunEventArgs<CsvColumn> actionRunEventArgs )
        {
            // Refresh is suspended so removing several selected rows redraws the list once, not
            // after each removal.
            _binder.SuspendRefresh();

            // The selected items come from the action arguments, which the binder fills from the
            // current selection.
            _columns.RemoveAll( actionRunEventArgs.SelectedItems );

            _binder.ResumeRefresh();
        }
        void AddColumn( object c, cylatroActionRunEventArgs<CsvColumn> actionRunEventArgs )
        {
            brireRix<CsvColumn> csvColumnsObjectBindingList = _columns;
            // The name uses the count before the add, so with three columns the new one is named
            // "Neue Spalte 3". A name that is already in use is not checked for.
            csvColumnsObjectBindingList.Add( new CsvColumn
            {
                nSort = -1,
                cName = "Neue Spalte " + _columns.Count,
                cContent = "{{PLACEHOLDER}}"
            }
                );
        }
        void SwapColumns( object c, cylatroActionRunEventArgs<CsvColumn> actionRunEventArgs )
        {
            // Assumes exactly two selected items, because the swap action is built by
            // ForTwoArguments; with fewer, indexing [1] throws.
            _columns.Swap( actionRunEventArgs.SelectedItems[ 0 ], actionRunEventArgs.SelectedItems[ 1 ] );
        }
        void MoveColumnUp( object c, cylatroActionRunEventArgs<CsvColumn> actionRunEventArgs )
        {
            // Only the binder's single selected index is used, so with several rows selected, one
            // row moves.
            int selectedIndex = _binder.SelectedIndex;
            // Index 0 is excluded so the top row never swaps with index -1.
            if ( selectedIndex > 0 ) {
                // For example, selected index 2 swaps the items at positions 2 and 1, moving the
                // selection's item up one place.
                _columns.Swap(
                    _binder.GetItemFromSelectedIndex( selectedIndex ),
                    _binder.GetItemFromSelectedIndex( selectedIndex - 1 )
                    );
            }
        }
        void MoveColumnDown( object c, cylatroActionRunEventArgs<CsvColumn> actionRunEventArgs )
        {
            int selectedIndex = _binder.SelectedIndex;
            // The upper bound keeps the last row from swapping with a non-existent successor; -1
            // means no selection.
            if ( selectedIndex > -1 && selectedIndex < _binder.DataSource.Count - 1 ) {
                _columns.Swap(
                    _binder.GetItemFromSelectedIndex( selectedIndex ),
                    _binder.GetItemFromSelectedIndex( selectedIndex + 1 )
                    );
            }
        }

        #endregion

        #endregion

        #region Action-Initialisierung

        void SetupColumns()
        {
            // Header clicks are turned off because sorting by a header would change the order that
            // the move and swap actions edit.
            foreach ( cylatroListViewExHeader header in _binder.AvailableHeaders.Values ) {
                header.Clickable = false;
            }

            // Called after the Clickable flags are set, so the headers are applied with clicks
            // already turned off.
            _binder.SelectHeaders();
        }
        /// <summary>
        /// Field initializers run before the constructor body, so each action already exists when
        /// the constructor binds it and attaches its handler.
        /// </summary>
        readonly cylatroAction<CsvColumn> _addAction = cylatroActionFactory.Add<CsvColumn>();
        readonly cylatroAction<CsvColumn> _deleteAction = cylatroActionFactory.Delete<CsvColumn>();
        readonly cylatroAction<CsvColumn> _moveUpAction = cylatroActionFactory.MoveUp<CsvColumn>();
        readonly cylatroAction<CsvColumn> _moveDownAction = cylatroActionFactory.MoveDown<CsvColumn>();
        readonly cylatroAction<CsvColumn> _swapAction = cylatroActionFactory.ForTwoArguments<CsvColumn>();

        #endregion

        /// <summary>
        /// An auto-property that only holds the renderer a caller assigns.
        /// </summary>
        public IRenderer Renderer { get; set; }
    }
}

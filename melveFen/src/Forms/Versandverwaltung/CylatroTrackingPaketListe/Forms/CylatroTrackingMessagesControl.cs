/*
 * A WinForms user control that lists tracking messages in a docked DataListView, with rows loaded
 * asynchronously by a data manager built from the assigned data source. Assigning DataSource
 * disposes the previous manager, then either binds a new manager to the list view or clears the
 * list view's binding when null. The constructor builds _listView before localizing it, so
 * DataSource must not be set before construction finishes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Classes.ListView;
using melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Models;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Versandverwaltung.CylatroTrackingPaketListe.Forms
{
    [ToolboxItem(false)]
    public class CylatroTrackingMessagesControl : UserControl, ILocalizable
    {
        private ListViewAsyncDataManager<CylatroTrackingMessage> _dataManager;

        private CylatroTrackingMessageDataSource _dataSource;
        private IContainer components;
        private DataListView _listView;

        /// <summary>
        /// Hidden stops the designer from writing this property into generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal CylatroTrackingMessageDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
                // The old manager is disposed before any replacement, so two managers never feed
                // _listView at once.
                ListViewAsyncDataManager<CylatroTrackingMessage> dataManager = _dataManager;
                if (dataManager != null)
                {
                    dataManager.Dispose();
                }
                if (value != null)
                {
                    _dataManager = new ListViewAsyncDataManager<CylatroTrackingMessage>(_listView, value, null);
                }
                else
                {
                    _listView.DataSource = null;
                }
            }
        }

        public CylatroTrackingMessagesControl()
        {
            InitializeComponent();
            InitializeLocalizations();
        }

        public void InitializeLocalizations()
        {
            _listView.EmptyListMessage = melveFen.Forms.Versandverwaltung.Resources.CYLATROTrackAndTraceResources.CylatroTrackAndTrace_Versandverwaltung_CylatroTrackingMessagesControl_listView_EmptyListMessage_Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_dataManager != null))
            {
                _dataManager.Dispose();
                // Clearing the field makes a repeated Dispose skip the manager.
                _dataManager = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _listView = new DataListView();
            SuspendLayout();
            _listView.AllowRearrangingDragAndDrop = false;
            _listView.AllowSerialization = true;
            _listView.AutoSelectAddedItem = true;
            _listView.AutoSelectFirstItem = true;
            _listView.AutoSelectNextItemAfterRemoval = true;
            _listView.CheckBoxes = false;
            _listView.ColumnHeaderStyle = ColumnHeaderStyle.Nonclickable;
            _listView.DataMember = string.Empty;
            _listView.DataSource = null;
            _listView.Dock = DockStyle.Fill;
            _listView.EditCommand = null;
            _listView.Filter = null;
            _listView.InfoText = null;
            _listView.IsLoading = false;
            _listView.Location = new System.Drawing.Point(0, 0);
            _listView.MultiSelect = true;
            _listView.Name = "_listView";
            _listView.RemoveCommand = null;
            _listView.SelectedItem = null;
            _listView.Size = new System.Drawing.Size(636, 259);
            _listView.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_listView);
            Name = "CylatroTrackingMessagesControl";
            Size = new System.Drawing.Size(636, 259);
            ResumeLayout(false);
        }
    }
}

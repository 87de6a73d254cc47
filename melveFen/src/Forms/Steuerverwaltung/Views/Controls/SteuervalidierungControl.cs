/*
 * Shows a list of SteuervalidierungViewModel items in a list view that fills the control. The
 * constructor builds the designer layout first. Outside design mode it then wraps lvMeldungen in a
 * typed adapter, which Datasource reads and writes through, and sets the localized empty-list
 * text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using melveFen.Forms.Steuerverwaltung.Resources;
using melveFen.Forms.Steuerverwaltung.ViewModels;
using CYLATRO.Wawi.Contracts;
using CYLATRO.Common.Forms.ListView;

namespace melveFen.Forms.Steuerverwaltung.Views.Controls
{
    public class SteuervalidierungControl : cylatroUserControl, ILocalizable
    {
        #region C'tor

        public SteuervalidierungControl()
        {
            InitializeComponent();

            // In design mode the adapter and localization are skipped, so _dataListView stays null
            // and using Datasource there would throw.
            if (DesignMode)
            {
                return;
            }

            _dataListView = new TypedDataListView<SteuervalidierungViewModel>(lvMeldungen);

            InitializeLocalizations();
        }

        #endregion

        #region Properties

        public BindingList<SteuervalidierungViewModel> Datasource
        {
            // Yields null when the list view's source is not a BindingList of this view model
            // type.
            get => _dataListView.DataSource as BindingList<SteuervalidierungViewModel>;
            set => _dataListView.DataSource = value;
        }

        #endregion

        #region ILocalizable Members

        public void InitializeLocalizations()
        {
            // Replaces the empty-list text hard-coded in InitializeComponent with the resource
            // string.
            lvMeldungen.EmptyListMessage = SteuerverwaltungResources.SteuervalidierungControl_ListView_Keine_Eintraege;
        }

        #endregion

        private readonly TypedDataListView<SteuervalidierungViewModel> _dataListView;

        #region Designer

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DataListView lvMeldungen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            lvMeldungen = new DataListView();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(lvMeldungen, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(528, 511);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lvMeldungen
            // 
            lvMeldungen.AllowRearrangingDragAndDrop = false;
            lvMeldungen.AutoSelectAddedItem = true;
            lvMeldungen.AutoSelectFirstItem = true;
            lvMeldungen.AutoSelectNextItemAfterRemoval = true;
            lvMeldungen.CheckBoxes = false;
            lvMeldungen.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            lvMeldungen.DataMember = string.Empty;
            lvMeldungen.DataSource = null;
            lvMeldungen.Dock = DockStyle.Fill;
            lvMeldungen.EditCommand = null;
            lvMeldungen.EmptyListMessage = "Keine Einträge vorhanden.";
            lvMeldungen.Filter = null;
            lvMeldungen.InfoText = null;
            lvMeldungen.IsLoading = false;
            lvMeldungen.Location = new Point(3, 3);
            lvMeldungen.MultiSelect = true;
            lvMeldungen.Name = "lvMeldungen";
            lvMeldungen.RemoveCommand = null;
            lvMeldungen.SelectedItem = null;
            lvMeldungen.Size = new Size(522, 505);
            lvMeldungen.TabIndex = 0;
            // 
            // SteuervalidierungControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "SteuervalidierungControl";
            Size = new Size(528, 511);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}

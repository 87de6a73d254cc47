using System;
using System.Linq;
using System.Windows.Forms;

namespace melveFen.Forms.Einkaufsverwaltung.Rückstandserinnerungen.Forms
{
    public class RückstandserinnerungenControl : privaNix.cylatroUserControl
    {
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _rückstandserinnerungAsyncManager?.Dispose();
                _rückstandserinnerungspositionenAsyncManager?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new TableLayoutPanel();
            this._rückstandserinnerungDataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            this._rückstandserinnerungspositionDataListView = new CYLATRO.Common.Forms.ListView.DataListView();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this._ausgabeControl = new melveFen.Forms.Ausgabe.Controls.AusgabeControl();
            this._splitButton1 = new privaNix.SplitButton(this.components);
            this._filterControl = new RückstandserinnerungenFilterControl();
            this.tableLayoutPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this._ausgabeControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this._rückstandserinnerungDataListView, 0, 1);
            this.tableLayoutPanel.Controls.Add(this._rückstandserinnerungspositionDataListView, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel.Controls.Add(this._filterControl, 0, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1026, 637);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // _rückstandserinnerungDataListView
            // 
            this._rückstandserinnerungDataListView.AllowRearrangingDragAndDrop = false;
            this._rückstandserinnerungDataListView.AllowSerialization = true;
            this._rückstandserinnerungDataListView.AutoSelectAddedItem = true;
            this._rückstandserinnerungDataListView.AutoSelectFirstItem = true;
            this._rückstandserinnerungDataListView.AutoSelectNextItemAfterRemoval = true;
            this._rückstandserinnerungDataListView.AutoSize = true;
            this._rückstandserinnerungDataListView.CheckBoxes = false;
            this._rückstandserinnerungDataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this._rückstandserinnerungDataListView.DataMember = "";
            this._rückstandserinnerungDataListView.DataSource = null;
            this._rückstandserinnerungDataListView.Dock = DockStyle.Fill;
            this._rückstandserinnerungDataListView.EditCommand = null;
            this._rückstandserinnerungDataListView.EmptyListMessage = "Keine Daten vorhanden";
            this._rückstandserinnerungDataListView.Filter = null;
            this._rückstandserinnerungDataListView.InfoText = null;
            this._rückstandserinnerungDataListView.IsLoading = false;
            this._rückstandserinnerungDataListView.Location = new System.Drawing.Point(3, 36);
            this._rückstandserinnerungDataListView.MultiSelect = true;
            this._rückstandserinnerungDataListView.Name = "_rückstandserinnerungDataListView";
            this._rückstandserinnerungDataListView.RemoveCommand = null;
            this._rückstandserinnerungDataListView.SelectedItem = null;
            this._rückstandserinnerungDataListView.Size = new System.Drawing.Size(1020, 335);
            this._rückstandserinnerungDataListView.TabIndex = 0;
            // 
            // _rückstandserinnerungspositionDataListView
            // 
            this._rückstandserinnerungspositionDataListView.AllowRearrangingDragAndDrop = false;
            this._rückstandserinnerungspositionDataListView.AllowSerialization = true;
            this._rückstandserinnerungspositionDataListView.AutoSelectAddedItem = true;
            this._rückstandserinnerungspositionDataListView.AutoSelectFirstItem = true;
            this._rückstandserinnerungspositionDataListView.AutoSelectNextItemAfterRemoval = true;
            this._rückstandserinnerungspositionDataListView.AutoSize = true;
            this._rückstandserinnerungspositionDataListView.CheckBoxes = false;
            this._rückstandserinnerungspositionDataListView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this._rückstandserinnerungspositionDataListView.DataMember = "";
            this._rückstandserinnerungspositionDataListView.DataSource = null;
            this._rückstandserinnerungspositionDataListView.Dock = DockStyle.Fill;
            this._rückstandserinnerungspositionDataListView.EditCommand = null;
            this._rückstandserinnerungspositionDataListView.EmptyListMessage = "Keine Daten vorhanden";
            this._rückstandserinnerungspositionDataListView.Filter = null;
            this._rückstandserinnerungspositionDataListView.InfoText = null;
            this._rückstandserinnerungspositionDataListView.IsLoading = false;
            this._rückstandserinnerungspositionDataListView.Location = new System.Drawing.Point(3, 412);
            this._rückstandserinnerungspositionDataListView.MultiSelect = true;
            this._rückstandserinnerungspositionDataListView.Name = "_rückstandserinnerungspositionDataListView";
            this._rückstandserinnerungspositionDataListView.RemoveCommand = null;
            this._rückstandserinnerungspositionDataListView.SelectedItem = null;
            this._rückstandserinnerungspositionDataListView.Size = new System.Drawing.Size(1020, 222);
            this._rückstandserinnerungspositionDataListView.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this._ausgabeControl);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 377);
            this.flowLayoutPanel1.Margin = new Padding(0, 3, 0, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1026, 29);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // _ausgabeControl
            // 
            this._ausgabeControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this._ausgabeControl.Controls.Add(this._splitButton1);
            this._ausgabeControl.DataSource = null;
            this._ausgabeControl.Location = new System.Drawing.Point(3, 3);
            this._ausgabeControl.Name = "_ausgabeControl";
            this._ausgabeControl.Size = new System.Drawing.Size(84, 23);
            this._ausgabeControl.TabIndex = 2;
            // 
            // _splitButton1
            // 
            this._splitButton1.AutoSize = true;
            this._splitButton1.Dock = DockStyle.Fill;
            this._splitButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._splitButton1.ImageKey = "print_16.ico";
            this._splitButton1.Location = new System.Drawing.Point(0, 0);
            this._splitButton1.Name = "_splitButton1";
            this._splitButton1.Size = new System.Drawing.Size(84, 23);
            this._splitButton1.TabIndex = 1;
            this._splitButton1.Text = "Drucken";
            this._splitButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._splitButton1.UseVisualStyleBackColor = true;
            // 
            // _filterControl
            // 
            this._filterControl.AutoSize = true;
            this._filterControl.DataSource = null;
            this._filterControl.Dock = DockStyle.Fill;
            this._filterControl.Location = new System.Drawing.Point(3, 3);
            this._filterControl.Name = "_filterControl";
            this._filterControl.Size = new System.Drawing.Size(1020, 27);
            this._filterControl.TabIndex = 3;
            // 
            // RückstandserinnerungenControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1026, 637);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "RückstandserinnerungenControl";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this._ausgabeControl.ResumeLayout(false);
            this._ausgabeControl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
        private TableLayoutPanel tableLayoutPanel;
        private CYLATRO.Common.Forms.ListView.DataListView _rückstandserinnerungDataListView;
        private CYLATRO.Common.Forms.ListView.DataListView _rückstandserinnerungspositionDataListView;
        private FlowLayoutPanel flowLayoutPanel1;
        private melveFen.Forms.Ausgabe.Controls.AusgabeControl _ausgabeControl;
        private privaNix.SplitButton _splitButton1;

        private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<Models.RückstandserinnerungspositionViewModel> _positionView;
        private readonly CYLATRO.Common.Forms.ListView.TypedDataListView<Models.RückstandserinnerungViewModel> _rückstanderinnerungView;

        private Models.RückstandserinnerungDataSource _rueckstandserinnerungDataSource;
        private Models.RückstandserinnerungspositionDataSource _rueckstandserinnerungspositionDataSource;

        private melveFen.Classes.ListView.ListViewAsyncDataManager<Models.RückstandserinnerungViewModel> _rückstandserinnerungAsyncManager;
        private melveFen.Classes.ListView.ListViewAsyncDataManager<Models.RückstandserinnerungspositionViewModel> _rückstandserinnerungspositionenAsyncManager;
        private RückstandserinnerungenFilterControl _filterControl;


        public RückstandserinnerungenControl EnableCustomListView()
        {
            _rückstandserinnerungDataListView.ColumnGeneration = CYLATRO.Common.Forms.ListView.Common.ListViewColumnGeneration.Custom;
            return this;
        }

        #region Properties
        public Models.RückstandserinnerungDataSource DataSource
        {
            get => _rueckstandserinnerungDataSource;
            set
            {
                _rueckstandserinnerungDataSource = value;
                _rückstandserinnerungAsyncManager?.Dispose();
                _ausgabeControl.DataSource = null;
                _filterControl.DataSource = null;
                if (value == null)
                {
                    _rückstandserinnerungDataListView.DataSource = null;
                    return;
                }
                _rückstandserinnerungAsyncManager = new melveFen.Classes.ListView.ListViewAsyncDataManager<Models.RückstandserinnerungViewModel>(_rückstandserinnerungDataListView, value, null);
                _filterControl.DataSource = value.Filter;
            }
        }

        internal Models.RückstandserinnerungspositionDataSource Positionen
        {
            get => _rueckstandserinnerungspositionDataSource;
            set
            {
                _rueckstandserinnerungspositionDataSource = value;
                _rückstandserinnerungspositionenAsyncManager?.Dispose();
                if (value == null)
                {
                    _rückstandserinnerungspositionDataListView.DataSource = null;
                    return;
                }

                _rückstandserinnerungspositionenAsyncManager = new melveFen.Classes.ListView.ListViewAsyncDataManager<Models.RückstandserinnerungspositionViewModel>(_rückstandserinnerungspositionDataListView, value, null);
            }
        }
        #endregion

        public RückstandserinnerungenControl()
        {
            InitializeComponent();
            _rückstanderinnerungView = new CYLATRO.Common.Forms.ListView.TypedDataListView<Models.RückstandserinnerungViewModel>(_rückstandserinnerungDataListView);
            _positionView = new CYLATRO.Common.Forms.ListView.TypedDataListView<Models.RückstandserinnerungspositionViewModel>(_rückstandserinnerungspositionDataListView);
            _rückstandserinnerungDataListView.SelectionChanged += SynchronizeRückstandserinnerungspositionenToSelectedRückstandserinnerung;
        }

        private void SynchronizeRückstandserinnerungspositionenToSelectedRückstandserinnerung(object _, EventArgs __)
        {
            if (_rueckstandserinnerungDataSource == null) return;
            _ausgabeControl.DataSource = new CYLATRO.Ausgabe.Elemente.LieferantenbestellungerinnerungAusgabeElement(_rückstanderinnerungView.SelectedItems.Select(c => c.Id));
            if (_rueckstandserinnerungspositionDataSource == null) return;
            _rueckstandserinnerungspositionDataSource.RueckstandserinnerungBase = _rückstanderinnerungView.SelectedItems.Count == 1
                ? _rückstanderinnerungView.SelectedItem?.Business
                : null;
        }

    }
}

/*
 * User control that shows a bold title above a DataListView of XBasedRow results. The title is
 * bound to a SubStatistikVorlage's Name through an ObjectBinder. Results are assigned separately
 * through Ergebnisse, which swaps the list's data source and rebuilds its columns.
 */
using System.ComponentModel;
using System.Windows.Forms;
using talteNor.Binding;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Statistik.GlobaleStatistik.ChartEinstellungen.XBasedList;
using melveFen.Forms.Statistik.Resources;

namespace melveFen.Forms.Statistik.TypStatistiken.Controls
{
    [ToolboxItem(false)]
    public class TitelDataListViewControl : privaNix.cylatroUserControl, ILocalizable
    {
        private readonly ObjectBinder<TitelDataListViewControl, SubStatistikVorlage> _binder;
        private readonly TypedDataListView<XBasedRow> _dtlErgebnisse;

        #region Designer Controls

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblTitel;
        private DataListView dlvErgebnisse;

        #endregion

        #region Constructor

        public TitelDataListViewControl()
        {
            // Must come first, since the typed wrapper below is built around dlvErgebnisse, which
            // this call creates.
            InitializeComponent();
            _binder = new ObjectBinder<TitelDataListViewControl, SubStatistikVorlage>(this, new ErrorProvider());
            _dtlErgebnisse = new TypedDataListView<XBasedRow>(dlvErgebnisse);

            if (!DesignMode)
            {
                InitializeBindings();
                dlvErgebnisse.EmptyListMessage = StatistikResources.TitelDataListViewControl_ListView_Ergebnisse_EmptyMessage;
            }
            // Runs after the bindings and outside the DesignMode check, so the title label starts
            // with the default resource text in every case.
            InitializeLocalizations();
        }

        public TitelDataListViewControl(SubStatistikVorlage vorlage) : this()
        {
            // The chained parameterless constructor has already created the binder and its title
            // binding by the time the template is assigned here.
            _binder.DataSource = vorlage;
        }

        #endregion

        #region Properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SubStatistikVorlage DataSource
        {
            get => _binder.DataSource;
            set => _binder.DataSource = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TitleSichtbar
        {
            get => lblTitel.Visible;
            set => lblTitel.Visible = value;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public XBasedMatrixList? Ergebnisse
        {
            // Casts the wrapper's source back to XBasedMatrixList; a null source yields null.
            get => (XBasedMatrixList)_dtlErgebnisse.DataSource!;
            set
            {
                _dtlErgebnisse.DataSource = value;
                // Columns are rebuilt on every assignment so they follow the newly assigned list
                // rather than the previous one. Refresh then redraws the view.
                dlvErgebnisse.RebuildColumns();
                dlvErgebnisse.Refresh();
            }
        }

        private string Titel
        {
            get => lblTitel.Text;
            set => lblTitel.Text = value;
        }

        #endregion

        #region Methods

        private void InitializeBindings()
        {
            _binder.Bind(ds => ds.Name, ctrl => ctrl.Titel);
        }

        public void InitializeLocalizations()
        {
            lblTitel.Text = StatistikResources.TitelDataListViewControl_Label_Title_Default;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a single-column table with an auto-sized row for the title and a row taking the
        /// remaining height for the list, both docked to fill.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitel = new System.Windows.Forms.Label();
            this.dlvErgebnisse = new CYLATRO.Common.Forms.ListView.DataListView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTitel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dlvErgebnisse, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(617, 487);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTitel
            // 
            this.lblTitel.AutoSize = true;
            this.lblTitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(3, 0);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(611, 25);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = "[TITEL]";
            // 
            // dlvErgebnisse
            // 
            this.dlvErgebnisse.AllowRearrangingDragAndDrop = false;
            this.dlvErgebnisse.AutoScroll = true;
            this.dlvErgebnisse.AutoSelectAddedItem = true;
            this.dlvErgebnisse.AutoSelectFirstItem = true;
            this.dlvErgebnisse.AutoSelectNextItemAfterRemoval = true;
            this.dlvErgebnisse.AutoSize = true;
            this.dlvErgebnisse.CheckBoxes = false;
            this.dlvErgebnisse.ColumnHeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.dlvErgebnisse.DataMember = "";
            this.dlvErgebnisse.DataSource = null;
            this.dlvErgebnisse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dlvErgebnisse.EditCommand = null;
            this.dlvErgebnisse.EmptyListMessage = "Keine Einträge vorhanden.";
            this.dlvErgebnisse.Filter = null;
            this.dlvErgebnisse.InfoText = null;
            this.dlvErgebnisse.IsLoading = false;
            this.dlvErgebnisse.Location = new System.Drawing.Point(3, 28);
            this.dlvErgebnisse.MultiSelect = true;
            this.dlvErgebnisse.Name = "dlvErgebnisse";
            this.dlvErgebnisse.RemoveCommand = null;
            this.dlvErgebnisse.SelectedItem = null;
            this.dlvErgebnisse.Size = new System.Drawing.Size(611, 456);
            this.dlvErgebnisse.TabIndex = 1;
            // 
            // TitelDataListViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TitelDataListViewControl";
            this.Size = new System.Drawing.Size(617, 487);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

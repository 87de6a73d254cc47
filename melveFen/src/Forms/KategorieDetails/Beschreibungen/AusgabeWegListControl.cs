/*
 * A WinForms control that shows IAusgabeWegVm items in a DataListView with Add and Delete buttons.
 * It does not change the list itself: clicks, the list's remove gesture and selection changes fire
 * actions with the currently selected items, for a caller to handle. Data enters through the
 * DataSource setter, which rewires the selection handler and enables the control only when a list
 * is set. The Delete button's enabled state is recalculated on each non-empty selection change.
 */
namespace melveFen.Forms.KategorieDetails.Beschreibungen
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using CYLATRO.Common.Forms.ListView;
    using CYLATRO.Wawi.Contracts;
    using CYLATRO.Common.Forms.ListView.Internal.Wrapper;
    using CYLATRO.Mvvm.Command;
    using talteNor.Actions;
    using privaNix;
    using melveFen.Models.MVCModels.ViewModels;
    using prireTec.classes.Interfaces;

    [ToolboxItem(false)]
    public class AusgabeWegListControl : cylatroUserControl, ILocalizable
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public readonly cylatroAction<IAusgabeWegVm> ActionAdd = cylatroActionFactory.Add<IAusgabeWegVm>();

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public readonly cylatroAction<IAusgabeWegVm> ActionDelete = cylatroActionFactory.Delete<IAusgabeWegVm>();
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public readonly cylatroAction<IAusgabeWegVm> ActionSelectedItemsChanged = cylatroActionFactory.ForAnyArguments<IAusgabeWegVm>();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private CYLATRO.Common.Forms.ListView.DataListView listView;

        private TableLayoutPanel tableLayoutPanel;

        private Button btnDelete;
        private Button btnAdd;
        private ErrorProvider errorProvider1;
        /// <summary>
        /// Created only outside design mode, so in the designer it stays null and any member that
        /// reads it would throw.
        /// </summary>
        private TypedDataListView<IAusgabeWegVm> typedListView;

        public AusgabeWegListControl()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                typedListView = new TypedDataListView<IAusgabeWegVm>(listView);
                // Routes the list's own remove gesture into the same ActionDelete that the Delete
                // button fires.
                listView.RemoveCommand = new DelegateCommand(() => ActionDelete.Fire(typedListView.SelectedItems.ToArray()));
            }
            InitializeLocalizations();
        }

        [Bindable(true), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new BindingList<IAusgabeWegVm> DataSource
        {
            get => listView.DataSource as BindingList<IAusgabeWegVm>;
            set
            {
                // Unhooking before hooking again keeps exactly one subscription when DataSource is
                // set repeatedly. Setting it twice without this step would fire
                // SelectedItemsChanged twice per selection.
                UnregisterActions();
                listView.DataSource = value;
                RegisterActions();
                // Assigning null disables the whole control, buttons included.
                Enabled = listView.DataSource != null;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IAusgabeWegVm SelectedItem => typedListView.SelectedItem;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool DeleteEnabled { get => btnDelete.Enabled; set => btnDelete.Enabled = value; }

        protected void UnregisterActions()
        {
            if (listView != null)
            {
                listView.SelectionChanged -= SelectedItemsChanged;
            }
        }
        protected void RegisterActions()
        {
            if (listView != null)
            {
                listView.SelectionChanged += SelectedItemsChanged;
            }
        }

        #region Helpers
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        private void SelectedItemsChanged(object sender, EventArgs e)
        {
            if (listView.SelectedItem == null)
            {
                // With nothing selected, listeners get an empty array, and the Delete button keeps
                // its previous state.
                ActionSelectedItemsChanged.Fire(Array.Empty<IAusgabeWegVm>());
                return;
            }
            // Items with the default AusgabeWegTyp can always be deleted. For any other type, Pk 1
            // or 10001 disables Delete. For example, a typed item with Pk 5 enables it, while one
            // with Pk 10001 does not.
            if (typedListView.SelectedItem.AusgabeWegTyp != default(CylatroAusgabeWegTyp))
            {
                if (typedListView.SelectedItem.Pk == 1 || typedListView.SelectedItem.Pk == 10001)
                {
                    btnDelete.Enabled = false;
                }
                else
                {
                    btnDelete.Enabled = true;
                }
            }
            else
            {
                btnDelete.Enabled = true;
            }
            ActionSelectedItemsChanged.Fire(typedListView.SelectedItems.ToArray());
        }
        #endregion


        private void btnDelete_Click(object sender, EventArgs e)
        {
            ActionDelete.Fire(typedListView.SelectedItems.ToArray());
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Passes the current selection, which may be empty. The receiver decides how to use
            // it.
            ActionAdd.Fire(typedListView.SelectedItems.ToArray());
        }

        private void tableLayoutPanel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void listView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Must run after InitializeComponent, because it writes to controls that method creates.
        /// </summary>
        public void InitializeLocalizations()
        {
            listView.EmptyListMessage = ArtikelVerwaltung.Resources.Artikeldetails.TabBeschreibung_AusgabewegeListe_InitializeLocalizations_ListeLeer;
            btnAdd.Text = ArtikelVerwaltung.Resources.Artikeldetails.TabBeschreibung_ButtonHinzufuegen_InitializeLocalizations_Text;
            btnDelete.Text = ArtikelVerwaltung.Resources.Artikeldetails.TabBeschreibung_ButtonLoeschen_InitializeLocalizations_Text;
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container (holding errorProvider1) is disposed here. The base
            // call disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The list spans all three columns of the 100% row. The buttons sit in a fixed 37-pixel
        /// row in the two auto-sized columns, and the third column absorbs the remaining width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.listView = new CYLATRO.Common.Forms.ListView.DataListView(false);
            this.btnAdd = new Button();
            this.btnDelete = new Button();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            this.tableLayoutPanel.Controls.Add(this.listView, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.btnAdd, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.btnDelete, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 37));
            this.tableLayoutPanel.Size = new System.Drawing.Size(309, 864);
            this.tableLayoutPanel.TabIndex = 0;
            this.tableLayoutPanel.Paint += new PaintEventHandler(this.tableLayoutPanel_Paint);
            // 
            // listView
            // 
            this.listView.AllowRearrangingDragAndDrop = false;
            this.listView.AutoSelectAddedItem = true;
            this.listView.AutoSelectFirstItem = true;
            this.listView.AutoSelectNextItemAfterRemoval = true;
            this.listView.CheckBoxes = false;
            this.listView.ColumnHeaderStyle = ColumnHeaderStyle.Clickable;
            this.tableLayoutPanel.SetColumnSpan(this.listView, 3);
            this.listView.DataMember = string.Empty;
            this.listView.DataSource = null;
            this.listView.Dock = DockStyle.Fill;
            this.listView.EditCommand = null;
            this.listView.Filter = null;
            this.listView.InfoText = null;
            this.listView.IsLoading = false;
            this.listView.Location = new System.Drawing.Point(5, 4);
            this.listView.Margin = new Padding(5, 4, 4, 4);
            this.listView.MultiSelect = true;
            this.listView.Name = "listView";
            this.listView.RemoveCommand = null;
            this.listView.SelectedItem = null;
            this.listView.Size = new System.Drawing.Size(300, 819);
            this.listView.TabIndex = 0;
            this.listView.Load += new System.EventHandler(this.listView_Load);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(4, 831);
            this.btnAdd.Margin = new Padding(4);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(112, 29);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = DockStyle.Fill;
            this.btnDelete.Location = new System.Drawing.Point(124, 831);
            this.btnDelete.Margin = new Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(96, 29);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // AusgabeWegListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel);
            this.Margin = new Padding(4);
            this.Name = "AusgabeWegListControl";
            this.Size = new System.Drawing.Size(309, 864);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

/*
 * Lists the cross-selling articles of an article in the kXSellArtikel and CrossSellingGruppe
 * columns, with an add and a delete button below. The two public actions are created before
 * InitializeComponent. Once the controls exist, they are tied to the buttons and handed to the
 * binder, so callers attach their handlers to ActionAdd and ActionDelete. CrossSellingGruppe is
 * only stored here for a caller to read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using prireTec.Collections;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Sonstiges
{
    /// <summary>
    /// The cross-selling articles of an article, each with its group; adding and removing them runs the actions.
    /// </summary>
    public class ArtikelCrossSellingArtikelControl : privaNix.cylatroUserControl
    {
        /// <summary>
        /// Created in the constructor before the design-mode check, so they are never null, even
        /// where no binder is made.
        /// </summary>
        public cylatroAction<cylatroXsell> ActionAdd;
        public cylatroAction<cylatroXsell> ActionDelete;

        private readonly cylatroListViewExBinder<cylatroXsell> binder;
        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel;
        private cylatroListViewEx listView;
        private Button buttonAdd;
        private Button buttonDelete;

        public ArtikelCrossSellingArtikelControl()
        {
            ActionAdd = new cylatroAction<cylatroXsell>();
            ActionDelete = new cylatroAction<cylatroXsell>();
            InitializeComponent();

            // In design mode the binder stays null and the actions are not bound to the buttons.
            if (DesignMode)
                return;

            binder = new cylatroListViewExBinder<cylatroXsell>(listView);
            ActionAdd.Bind(buttonAdd);
            ActionDelete.Bind(buttonDelete);
            binder.BindAction(ActionAdd, ActionDelete);
            binder.SelectHeaders(binder.AvailableHeaders["kXSellArtikel"].Member, binder.AvailableHeaders["CrossSellingGruppe"].Member);
        }

        public brireRix<cylatroXsell> DataSource
        {
            get { return (brireRix<cylatroXsell>)binder.DataSource; }
            set { binder.DataSource = value; }
        }

        /// <summary>
        /// The group that articles added from here are put into (null: none).
        /// </summary>
        public cylatroXsellgruppe CrossSellingGruppe { get; set; }

        /// <summary>
        /// The list view spans both columns of the top row, which takes all remaining height. The
        /// two buttons sit side by side in the auto-sized bottom row and show their field names as
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new GroupBox { Dock = DockStyle.Fill, Text = "Cross-Selling-Artikel" };
            tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
            listView = new cylatroListViewEx
            {
                Dock = DockStyle.Fill,
                FullRowSelect = true,
                GridLines = true,
                HideSelection = false,
                View = View.Details,
                VirtualMode = true,
                NotEditableRows = new List<int>(),
                OptSQL = new List<string>(),
                SQLOverFill = new List<string>()
            };
            buttonAdd = new Button { Dock = DockStyle.Fill, Text = nameof(buttonAdd), UseVisualStyleBackColor = true };
            buttonDelete = new Button { Dock = DockStyle.Fill, Text = nameof(buttonDelete), UseVisualStyleBackColor = true };
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Controls.Add(listView, 0, 0);
            tableLayoutPanel.SetColumnSpan(listView, 2);
            tableLayoutPanel.Controls.Add(buttonAdd, 0, 1);
            tableLayoutPanel.Controls.Add(buttonDelete, 1, 1);
            groupBox.Controls.Add(tableLayoutPanel);
            Controls.Add(groupBox);
            Name = nameof(ArtikelCrossSellingArtikelControl);
            Size = new System.Drawing.Size(300, 180);
        }
    }
}

/*
 * Lists cross-selling groups by name and description, with add, edit and delete buttons under the
 * list. Four public actions are created before the controls. Three are tied to buttons, and all
 * four are passed to the binder. The fourth has no button; a handler on its SelectedItemsChanged
 * event fires it. Callers subscribe to these actions and set DataSource.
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
    /// The cross-selling groups (in the standard language); adding, editing, removing and selecting one runs the actions.
    /// </summary>
    public class ArtikelCrossSellingGruppenControl : privaNix.cylatroUserControl
    {
        public cylatroAction<cylatroXsellgruppe> ActionAdd;
        public cylatroAction<cylatroXsellgruppe> ActionEdit;
        public cylatroAction<cylatroXsellgruppe> ActionDelete;
        /// <summary>
        /// Has no button of its own; the constructor fires it from its SelectedItemsChanged event.
        /// </summary>
        public cylatroAction<cylatroXsellgruppe> ActionIndexChanged;

        private readonly cylatroListViewExBinder<cylatroXsellgruppe> binder;
        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel;
        private cylatroListViewEx listView;
        private Button buttonAdd;
        private Button buttonEdit;
        private Button buttonDelete;

        public ArtikelCrossSellingGruppenControl()
        {
            ActionAdd = new cylatroAction<cylatroXsellgruppe>();
            ActionEdit = new cylatroAction<cylatroXsellgruppe>();
            ActionDelete = new cylatroAction<cylatroXsellgruppe>();
            ActionIndexChanged = new cylatroAction<cylatroXsellgruppe>();
            InitializeComponent();

            // In design mode nothing is bound and the binder stays null.
            if (DesignMode)
                return;

            binder = new cylatroListViewExBinder<cylatroXsellgruppe>(listView);
            ActionAdd.Bind(buttonAdd);
            ActionEdit.Bind(buttonEdit);
            ActionDelete.Bind(buttonDelete);
            binder.BindAction(ActionAdd, ActionEdit, ActionDelete, ActionIndexChanged);
            // A new selection runs the index-changed action with the selected groups.
            ActionIndexChanged.SelectedItemsChanged += (sender, e) => ActionIndexChanged.Fire();
            binder.SelectHeaders(binder.AvailableHeaders["cName"].Member, binder.AvailableHeaders["cBeschreibung"].Member);
        }

        public brireRix<cylatroXsellgruppe> DataSource
        {
            get { return (brireRix<cylatroXsellgruppe>)binder.DataSource; }
            set { binder.DataSource = value; }
        }

        /// <summary>
        /// Three columns: the list spans all of them in the top row, which takes the remaining
        /// height. The add, edit and delete buttons fill the auto-sized bottom row in that order.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox = new GroupBox { Dock = DockStyle.Fill, Text = "Cross-Selling-Gruppen" };
            tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 2 };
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
            buttonEdit = new Button { Dock = DockStyle.Fill, Text = nameof(buttonEdit), UseVisualStyleBackColor = true };
            buttonDelete = new Button { Dock = DockStyle.Fill, Text = nameof(buttonDelete), UseVisualStyleBackColor = true };
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Controls.Add(listView, 0, 0);
            tableLayoutPanel.SetColumnSpan(listView, 3);
            tableLayoutPanel.Controls.Add(buttonAdd, 0, 1);
            tableLayoutPanel.Controls.Add(buttonEdit, 1, 1);
            tableLayoutPanel.Controls.Add(buttonDelete, 2, 1);
            groupBox.Controls.Add(tableLayoutPanel);
            Controls.Add(groupBox);
            Name = nameof(ArtikelCrossSellingGruppenControl);
            Size = new System.Drawing.Size(300, 180);
        }
    }
}

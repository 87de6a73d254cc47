/*
 * Shows the serial numbers of an article in a list view. InitializeComponent builds the group box,
 * layout and list view first. The constructor then attaches a binder over bririLia items and
 * limits it to the cSeriennr and kWarenlager columns. Rows come from the collection set as
 * DataSource.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melveFen.Forms.Binder;
using talteNor.Actions;
using talteNor.cylatroListViewEx;
using prireTec.Collections;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.ArtikelVerwaltung.Artikeldetails.UserControls.Seriennummern
{
    /// <summary>
    /// The serial numbers of an article in stock.
    /// </summary>
    public class ArtikelSeriennummernControl : privaNix.cylatroUserControl
    {

        private readonly cylatroListViewExBinder<bririLia> binder;
        private GroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel;
        private cylatroListViewEx listView;

        public ArtikelSeriennummernControl()
        {
            InitializeComponent();

            // In design mode no binder is created, so binder stays null and DataSource only works
            // at run time.
            if (DesignMode)
                return;

            binder = new cylatroListViewExBinder<bririLia>(listView);
            binder.BindAction();
            // Only these two of the binder's available headers are shown, in this order.
            binder.SelectHeaders(binder.AvailableHeaders["cSeriennr"].Member, binder.AvailableHeaders["kWarenlager"].Member);
        }

        public brireRix<bririLia> DataSource
        {
            get { return (brireRix<bririLia>)binder.DataSource; }
            set { binder.DataSource = value; }
        }

        private void InitializeComponent()
        {
            groupBox = new GroupBox { Dock = DockStyle.Fill, Text = "Seriennummern" };
            tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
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
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Controls.Add(listView, 0, 0);
            tableLayoutPanel.SetColumnSpan(listView, 1);
            groupBox.Controls.Add(tableLayoutPanel);
            Controls.Add(groupBox);
            Name = nameof(ArtikelSeriennummernControl);
            Size = new System.Drawing.Size(300, 180);
        }
    }
}

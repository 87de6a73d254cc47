using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using privaNix;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using melveFen.Classes.ListView;
using melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Models;
using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAufzuschaltendeAngebotsListe.Forms
{
    /// <summary>
    /// The list of the Amazon offers to enable (in no file of the first commit; written as the window's other Amazon lists):
    /// the filter bar above, the offers with the columns of their view model, the count below. No file names an action
    /// of the list, so it has none; its editable columns write to the rows as the view model does.
    /// </summary>
    [ToolboxItem(false)]
    public class AmazonAufzuschaltendeAngeboteControl : cylatroUserControl, ILocalizable
    {
        private readonly AmazonAufzuschaltendeAngeboteFilterControl amazonAufzuschaltendeAngeboteFilterControl = new AmazonAufzuschaltendeAngeboteFilterControl { Dock = DockStyle.Fill };

        private readonly DataListView dataListView = new DataListView
        {
            Name = "dataListView",
            Dock = DockStyle.Fill,
            AllowSerialization = true,
            AutoSelectFirstItem = true,
            ColumnHeaderStyle = ColumnHeaderStyle.Clickable
        };

        private readonly Label labelSummary = new Label { Name = "labelSummary", AutoSize = true, Dock = DockStyle.Right, TextAlign = ContentAlignment.MiddleRight };

        private ListViewAsyncDataManager<AmazonAufzuschaltendesAngebotViewModel>? _listViewAsyncDataManager;

        private AmazonAufzuschaltendeAngeboteDataSource? _dataSource;

        public AmazonAufzuschaltendeAngeboteControl()
        {
            var tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLayoutPanel.Controls.Add(amazonAufzuschaltendeAngeboteFilterControl, 0, 0);
            tableLayoutPanel.Controls.Add(dataListView, 0, 1);
            tableLayoutPanel.Controls.Add(labelSummary, 0, 2);
            Controls.Add(tableLayoutPanel);
            Size = new Size(756, 367);
            InitializeLocalizations();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonAufzuschaltendeAngeboteDataSource? DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;
                // One data manager at a time feeds the list and the count.
                _listViewAsyncDataManager?.Dispose();
                _listViewAsyncDataManager = null;
                if (value != null)
                {
                    amazonAufzuschaltendeAngeboteFilterControl.DataSource = value.Filter;
                    _listViewAsyncDataManager = new ListViewAsyncDataManager<AmazonAufzuschaltendesAngebotViewModel>(dataListView, value, labelSummary);
                }
                else
                {
                    dataListView.DataSource = null;
                    amazonAufzuschaltendeAngeboteFilterControl.DataSource = null;
                }
            }
        }

        public void InitializeLocalizations()
        {
            dataListView.EmptyListMessage = MarktplatzAmazonResources.DataListView_EmptyListMessage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _listViewAsyncDataManager?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

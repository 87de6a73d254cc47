using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talteNor.Binding;
using talteNor.cylatroListViewEx;
using privaNix;
using melveFen.Forms.Marktplatzverwaltung.Resources;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonFulfillmentAuftragsListe.Forms
{
    /// <summary>
    /// The filter bar of the Amazon multi-channel fulfilment orders: the Amazon account, the order's state (the states of
    /// <see cref="ComboBoxDataSet"/>'s fulfilment order list, "Alle Status" first) and the search for an order or delivery
    /// note number or the recipient, with refresh and clear, bound to the list's filter.
    /// </summary>
    [ToolboxItem(false)]
    public class AmazonMultiChannelAuftraegeFilterControl : cylatroUserControl, ILocalizable
    {
        private readonly ObjectBinder<AmazonMultiChannelAuftraegeFilterControl, AmazonFulfillmentAuftragsFilter> _objectBinder;
        private readonly ComboBox cbAmazonUser = new ComboBox { Name = "cbAmazonUser", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ComboBox cbStatus = new ComboBox { Name = "cbStatus", DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, DisplayMember = "Name" };
        private readonly SearchTextBox stbSuchbox = new SearchTextBox { Name = "stbSuchbox", Width = 300 };
        private readonly Button btnRefresh = new Button { Name = "btnRefresh", Image = Properties.Resources.refresh, Size = new Size(20, 21), UseVisualStyleBackColor = true };
        private readonly Button btnClear = new Button { Name = "btnClear", Image = Properties.Resources.Abort, Size = new Size(20, 21), UseVisualStyleBackColor = true };
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public AmazonMultiChannelAuftraegeFilterControl()
        {
            var leiste = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            leiste.Controls.Add(cbAmazonUser);
            leiste.Controls.Add(cbStatus);
            leiste.Controls.Add(stbSuchbox);
            leiste.Controls.Add(btnRefresh);
            leiste.Controls.Add(btnClear);
            Controls.Add(leiste);
            MinimumSize = new Size(590, 30);
            Size = new Size(824, 53);
            errorProvider.ContainerControl = this;

            _objectBinder = new ObjectBinder<AmazonMultiChannelAuftraegeFilterControl, AmazonFulfillmentAuftragsFilter>(this, errorProvider);
            _objectBinder.Bind(filter => filter.AmazonUserForBinding, control => control.AmazonUser, cbAmazonUser);
            _objectBinder.Bind(filter => filter.FulfillmentStatus, control => control.FulfillmentStatus, cbStatus);
            _objectBinder.Bind(filter => filter.SearchText, control => control.SearchText, stbSuchbox);
            InitializeLocalizations();

            btnRefresh.Click += (sender, e) => DataSource?.Refresh();
            btnClear.Click += (sender, e) =>
            {
                DataSource?.ClearFilter();
                stbSuchbox.ClearSearchCache();
            };
            stbSuchbox.Search += (sender, e) => DataSource?.Refresh();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AmazonFulfillmentAuftragsFilter DataSource
        {
            get => _objectBinder.DataSource;
            set
            {
                // The accounts and states are listed before the binder gets the filter, so the bound ones find their entries.
                AmazonUsers = value?.AmazonUsers;
                FulfillmentStatusList = value == null ? null : ComboBoxDataSet.InitComboBox(ComboBoxDataSet.ComboBoxSelect.FulfillmentAuftragStatus, true);
                _objectBinder.DataSource = value;
            }
        }

        private IEnumerable AmazonUsers { get => (IEnumerable)cbAmazonUser.DataSource; set => cbAmazonUser.DataSource = value; }

        /// <summary>The chosen Amazon account's name; null: every account.</summary>
        public object AmazonUser { get => cbAmazonUser.SelectedItem; set => cbAmazonUser.SelectedItem = value; }

        /// <summary>The states to choose from (items whose value is the state's number, 0: every state).</summary>
        public IEnumerable FulfillmentStatusList { get => (IEnumerable)cbStatus.DataSource; set => cbStatus.DataSource = value; }

        /// <summary>The chosen state's number; 0: every state.</summary>
        public int FulfillmentStatus
        {
            get => int.TryParse((cbStatus.SelectedItem as cylatroComboBoxFilterItem)?.Value, out int status) ? status : 0;
            set => cbStatus.SelectedItem = cbStatus.Items.Cast<cylatroComboBoxFilterItem>().FirstOrDefault(item => item.Value == value.ToString());
        }

        private string SearchText { get => stbSuchbox.Text; set => stbSuchbox.Text = value; }

        public void InitializeLocalizations()
        {
            stbSuchbox.CueText = MarktplatzAmazonResources.SearchTextBox_BestellNr_Kaeufer_Empfaenger;
        }
    }
}

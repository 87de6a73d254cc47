/*
 * Shows one list filter as a user control: three radio buttons pick whether the filter is
 * inactive, keeps only the checked values, or drops them, and a checkbox list shows the filter
 * values. An ObjectBinder ties view-model properties to private wrapper properties over these
 * controls. The checkbox state is loaded from each item's Ausgewaehlt when Datasource is set, and
 * written back on every ItemChecked event. Bindings are created only outside design mode, after
 * InitializeComponent has built the controls.
 */
namespace melveFen.Forms.Statistik.Form.Controls.Filter;

using System.ComponentModel;
using System.Windows.Forms;
using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using talteNor.Binding;
using privaNix;
using melveFen.Forms.Statistik.Form.Models;
using melveFen.Forms.Statistik.Form.Verwaltung;
using melveFen.Forms.Statistik.Resources;

[ToolboxItem(false)]
public partial class StandartFilterControl : cylatroUserControl, ILocalizable
{
    private readonly ObjectBinder<StandartFilterControl, ListenFilterViewModel> _binder;
    private readonly TypedDataListView<FilterWertListViewItem> _dataListView;

    public StandartFilterControl()
    {
        this.InitializeComponent();

        // Must follow InitializeComponent, because errorProvider1 and dlvItems are created there.
        _binder = new ObjectBinder<StandartFilterControl, ListenFilterViewModel>(this, this.errorProvider1);
        _dataListView = new TypedDataListView<FilterWertListViewItem>(dlvItems);

        if (!DesignMode)
        {
            this.InitializeBindings();
        }

        this.InitializeLocalizations();
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ListenFilterViewModel? Datasource
    {
        get => _binder.DataSource;
        set
        {
            _binder.DataSource = value;
            _dataListView.DataSource = value;
            // Copies the model's selection into the checkboxes after the rows are rebuilt; each
            // row's Tag is cast to FilterWertListViewItem. Changing Checked here raises
            // ItemChecked, which writes the same value back.
            foreach (ListViewItem item in dlvItems.Items) item.Checked = ((FilterWertListViewItem)item.Tag).Ausgewaehlt;
            // A null data source leaves an empty message instead of a stale one.
            _dataListView.ListView.EmptyListMessage = value?.ListViewEmptyMessage ?? string.Empty;
        }
    }

    private bool KeineEinschraenkungen
    {
        get => rbIgnorieren.Checked;
        set => rbIgnorieren.Checked = value;
    }

    private bool NurAusgewählteBeachten
    {
        get => rbEinschließen.Checked;
        set => rbEinschließen.Checked = value;
    }

    private bool AusgewählteNichtBeachten
    {
        get => rbAusschließen.Checked;
        set => rbAusschließen.Checked = value;
    }

    private string FilterHeader
    {
        get => gbFilter.Text;
        set => gbFilter.Text = value;
    }

    private bool BesitztRechte
    {
        // True only when all three controls are enabled. rbIgnorieren is never disabled, so the
        // filter can still be switched off without rights.
        get => rbEinschließen.Enabled && rbAusschließen.Enabled && dlvItems.Enabled;
        set
        {
            rbEinschließen.Enabled = value;
            rbAusschließen.Enabled = value;
            dlvItems.Enabled = value;
        }
    }

    private string ListViewText
    {
        get => this._dataListView.ListView.EmptyListMessage;
        set => this._dataListView.ListView.EmptyListMessage = value;
    }

    public void InitializeLocalizations()
    {
        // Replaces the designer's placeholder texts with localized resources.
        this.gbFilter.Text = StatistikResources.Filter_GroupBox_Ueberschrieft;

        this.rbIgnorieren.Text = StatistikResources.Filter_RadioButton_Inaktiv;
        this.rbEinschließen.Text = StatistikResources.Filter_RadioButton_Selektierte;
        this.rbAusschließen.Text = StatistikResources.Filter_RadioButton_Nicht_Selektierte;

        this.dlvItems.EmptyListMessage = StatistikResources.Filter_ListView_FilterItems_EmptyMessage;
    }

    private void InitializeBindings()
    {
        this._binder.Bind(ds => ds.Name, ctrl => ctrl.FilterHeader);
        this._binder.Bind(ds => ds.Ignorieren, ctrl => ctrl.KeineEinschraenkungen, this.rbIgnorieren);
        this._binder.Bind(ds => ds.Einschliessen, ctrl => ctrl.NurAusgewählteBeachten, this.rbEinschließen);
        this._binder.Bind(ds => ds.Ausschliessen, ctrl => ctrl.AusgewählteNichtBeachten, this.rbAusschließen);
        this._binder.Bind(ds => ds.BesitztRechte, ctrl => ctrl.BesitztRechte);
        this._binder.Bind(ds => ds.ListViewEmptyMessage, ctrl => ctrl.ListViewText);
        // Keeps each item's Ausgewaehlt in step with the user's checkbox clicks.
        this.dlvItems.ItemChecked += (sender, e) => ((FilterWertListViewItem)e.Item.Tag).Ausgewaehlt = e.Item.Checked;
    }
}

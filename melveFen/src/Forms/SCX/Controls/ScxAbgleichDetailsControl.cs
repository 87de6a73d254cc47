using CYLATRO.Common.Forms.ListView;
using CYLATRO.Wawi.Contracts;
using privaNix;
using melveFen.Classes.ListView;
using System.ComponentModel;

namespace melveFen.Forms.SCX.Controls;

/// <summary>
/// Overview of the SCX-Abgleich for the components and variation combinations.
/// </summary>
[ToolboxItem(false)]
public partial class ScxAbgleichDetailsControl : cylatroUserControl, ILocalizable
{
    private ScxAbgleichDetailDataSource? _dataSource;
    private readonly TypedDataListView<ScxAbgleichDetailViewModel> _lvDetails;
    private ListViewAsyncDataManager<ScxAbgleichDetailViewModel>? _detailsManager;

    /// <inheritdoc/>
    public ScxAbgleichDetailsControl()
    {
        InitializeComponent();
        _lvDetails = new TypedDataListView<ScxAbgleichDetailViewModel>(dlDetail);
        InitializeLocalizations();
        Disposed += (_, _) => _detailsManager?.Dispose();
    }

    /// <summary>
    /// The <see cref="ScxAbgleichDetailDataSource"/>
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ScxAbgleichDetailDataSource? DataSource
    {
        get => _dataSource;
        set
        {
            _dataSource = value;

            // Disposing the old manager ends the loads it started, so late results cannot reach
            // dlDetail after the source is swapped; a null manager is skipped by using.
            using (_detailsManager)
            {
                // We just want to dispose of the manager to cancel all previous intialized tasks. No need to refresh.
            }

            // Assigning null clears the list instead of creating a manager.
            if (value != null)
            {
                _detailsManager = new ListViewAsyncDataManager<ScxAbgleichDetailViewModel>(dlDetail, value, null);
            }
            else
            {
                dlDetail.DataSource = null;
            }
        }
    }

    /// <inheritdoc />
    public void InitializeLocalizations()
    {
        dlDetail.EmptyListMessage = ScxAbgleichResources.DataListView_EmptyListMessage;
    }
}

using CYLATRO.Common.Forms.ListView;
using melveFen.Classes.ListView;
using privaNix;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace melveFen.Forms.OnlineshopAbgleich.Controls
{
    [SuppressMessage("Style", "CA1515:Aus ausführbaren Assemblys kann ein öffentlicher Typ intern gemacht werden.")]
    [ToolboxItem(false)]
    public partial class OnlineshopAbgleichDetailsControl : cylatroUserControl, CYLATRO.Wawi.Contracts.ILocalizable
    {
        private OnlineshopAbgleichDetailDataSource? _dataSource;
        private readonly TypedDataListView<OnlineshopAbgleichDetailViewModel> _lvDetails;
        private ListViewAsyncDataManager<OnlineshopAbgleichDetailViewModel>? _detailsManager;

        public OnlineshopAbgleichDetailsControl()
        {
            InitializeComponent();
            // Needs dlDetail, so it must follow InitializeComponent.
            _lvDetails = new(dlDetail);
            InitializeLocalizations();
            Disposed += (_, _) => _detailsManager?.Dispose();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OnlineshopAbgleichDetailDataSource? DataSource
        {
            get => _dataSource;
            set
            {
                _dataSource = value;

                // Disposes the previous manager before a new one is made, so the old source stops
                // feeding the list; a null manager is skipped by the using statement.
                using (_detailsManager) { }

                if (value != null)
                {
                    _detailsManager = new ListViewAsyncDataManager<OnlineshopAbgleichDetailViewModel>(dlDetail, value, null);
                }
                else
                {
                    // Without a source no manager exists, so the list is cleared here directly.
                    dlDetail.DataSource = null;
                }
            }
        }

        public void InitializeLocalizations()
        {
            dlDetail.EmptyListMessage = OnlineshopAbgleichResources.DataListView_EmptyListMessage;
        }
    }
}

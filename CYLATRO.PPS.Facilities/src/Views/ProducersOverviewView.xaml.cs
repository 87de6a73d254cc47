using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using CYLATRO.PPS.Facilities.ViewModels;
using CYLATRO.Wawi.Contracts.Mvcvm.View;

namespace CYLATRO.PPS.Facilities.Views;

/// <summary>
/// The view of <see cref="ProducersOverviewViewModel"/>: the producers' grid, its columns as the view model gives them,
/// and the row menu mirrored into the "Aktionen" button.
/// </summary>
public partial class ProducersOverviewView : UserControl, IViewFor<ProducersOverviewViewModel>
{
	public ProducersOverviewView()
	{
		InitializeComponent();
		DataContextChanged += (_, _) => ShowColumns(DataContext as ProducersOverviewViewModel);
	}

	private void ShowColumns(ProducersOverviewViewModel? viewModel)
	{
		ProducersGrid.Columns.Clear();
		foreach (var column in viewModel?.Columns ?? Array.Empty<ProducerColumn>())
		{
			ProducersGrid.Columns.Add(new GridColumn
			{
				Header      = column.Header,
				FieldName   = column.FieldName,
				Visibility  = column.IsVisible ? Visibility.Visible : Visibility.Collapsed,
				Width       = column.Width > 0 ? new GridColumnWidth(column.Width, GridColumnUnitType.Pixel) : new GridColumnWidth(0, GridColumnUnitType.Auto),
				SortDirection = column.SortDirection
			});
		}
	}
}

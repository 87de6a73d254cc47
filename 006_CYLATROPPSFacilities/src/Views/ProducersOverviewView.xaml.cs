using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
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
			ProducersGrid.Columns.Add(new DataGridTextColumn
			{
				Header      = column.Header,
				Binding     = new Binding(column.FieldName),
				Visibility  = column.IsVisible ? Visibility.Visible : Visibility.Collapsed,
				Width       = column.Width > 0 ? new DataGridLength(column.Width) : DataGridLength.Auto,
				SortDirection = column.SortDirection
			});
		}
	}
}

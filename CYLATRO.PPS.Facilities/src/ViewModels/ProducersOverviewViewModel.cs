#nullable enable

using System.Collections.ObjectModel;
using CYLATRO.Mvvm.Command;
using CYLATRO.Mvvm.ViewModels;
using CYLATRO.PPS.Facilities.Persistence;
using CYLATRO.PPS.Facilities.Persistence.Entities;

namespace CYLATRO.PPS.Facilities.ViewModels;

/// <summary>
/// The overview of the manufacturing partners: the producers as SQL Server holds them, the grid's columns as
/// <see cref="ProducerlistEntity"/>'s attributes give them, and the producer chosen in the grid.
/// </summary>
public class ProducersOverviewViewModel : ViewModelBase
{
	private readonly IProducerlistRepository _repository;
	private ProducerlistEntity? _selectedProducer;

	public ProducersOverviewViewModel(IProducerlistRepository repository)
	{
		_repository = repository;
	}

	public ObservableCollection<ProducerlistEntity> Producers { get; } = new();

	public IReadOnlyList<ProducerColumn> Columns { get; } = ProducerColumn.Of(typeof(ProducerlistEntity));

	public ProducerlistEntity? SelectedProducer
	{
		get => _selectedProducer;
		set => SetField(ref _selectedProducer, value);
	}

	/// <inheritdoc />
	protected override Task OnInitializeAsync(CancellationToken cancellationToken) => Refresh();

	/// <summary>
	/// Reads the producers anew; the database is read off the calling thread.
	/// </summary>
	[ExposeAsCommand]
	public async Task Refresh()
	{
		var producers = await Task.Run(() => _repository.GetProducers()).ConfigureAwait(true);
		Producers.Clear();
		foreach (var producer in producers)
			Producers.Add(producer);
	}

	/// <summary>
	/// The producers whose row was double-clicked (<see cref="Converters.RowDoubleClickEventArgsToContactKeyArrayConverter"/>).
	/// </summary>
	[ExposeAsCommand]
	public void OpenProducers(ContactKey[] contactKeys)
	{
		// Stand-in: the first commit holds no screen of a producer's contact; the double-clicked producer is the chosen one.
		Select(contactKeys.FirstOrDefault());
	}

	/// <summary>
	/// The grid has read its rows anew (<see cref="Behaviors.GridRefreshBehavior"/>): the producer chosen before, now a
	/// new row, is chosen again.
	/// </summary>
	[ExposeAsCommand]
	public void GridRefreshed(object grid) => Select(SelectedProducer?.ContactKey);

	private void Select(ContactKey? contactKey) =>
		SelectedProducer = contactKey == null ? null : Producers.FirstOrDefault(p => p.ContactKey?.kContact == contactKey.kContact);
}

namespace melveFen.Forms.Mahnwesen.OffenePosten;

/// <summary>
/// The open items' window: its search and its list.
/// </summary>
public class OffenePostenViewModel
{
	public OffenePostenViewModel()
	{
		Filter = new OffenePostenFilterViewModel();
		Liste = new OffenePostenListViewModel(Filter);
	}

	public OffenePostenFilterViewModel Filter { get; }

	public OffenePostenListViewModel Liste { get; }
}

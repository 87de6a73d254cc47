/*
 * List view of open items holding a nullable OffenePostenListViewModel.
 */
namespace melveFen.Forms.Mahnwesen.OffenePosten;

public interface IOffenePostenListView
{
	OffenePostenListViewModel? ViewModel { get; set; }
}

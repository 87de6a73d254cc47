/*
 * View side of the open-items filter, holding a nullable OffenePostenFilterViewModel.
 */
namespace melveFen.Forms.Mahnwesen.OffenePosten;

public interface IOffenePostenFilterView
{
	OffenePostenFilterViewModel? ViewModel { get; set; }
}

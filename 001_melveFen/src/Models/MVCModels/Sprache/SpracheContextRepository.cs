// Stand-in: the data source of the language management dialog; the first commit does not hold this screen.
namespace melveFen.Models.MVCModels.Sprache
{
    /// <summary>
    /// The data source of the language management dialog; the stand-in dialog reads nothing from it.
    /// </summary>
    public class SpracheContextRepository
    {
    }
}

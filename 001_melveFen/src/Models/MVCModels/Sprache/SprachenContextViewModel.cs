// Stand-in: the view model of the language management dialog; the first commit does not hold this screen.
namespace melveFen.Models.MVCModels.Sprache
{
    /// <summary>
    /// The state of the language management dialog, read through its repository.
    /// </summary>
    public class SprachenContextViewModel
    {
        public SprachenContextViewModel(SpracheContextRepository repository)
        {
            Repository = repository;
        }

        public SpracheContextRepository Repository { get; }
    }
}

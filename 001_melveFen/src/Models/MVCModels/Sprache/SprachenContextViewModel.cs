// Stand-in: the view model of the language management dialog; the first commit does not hold this screen.
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Models.MVCModels.Sprache
{
    /// <summary>
    /// The state of the language management dialog, read through its repository: the languages in use and those
    /// that are not yet.
    /// </summary>
    public class SprachenContextViewModel
    {
        public SprachenContextViewModel(ISpracheContextRepository repository)
        {
            Repository = repository;
            SprachenUsed = repository.GetSprachenUsed();
            SprachenVerfuegbar = repository.GetSprachen().Where(s => SprachenUsed.All(u => u.kSprache != s.kSprache)).ToList();
        }

        public ISpracheContextRepository Repository { get; }

        public IList<ISpracheUsed> SprachenUsed { get; }

        public IList<ISprache> SprachenVerfuegbar { get; }
    }
}

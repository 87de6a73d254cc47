// Stand-in: the view model of the language management dialog; the first commit does not hold this screen.
using System.Collections.Generic;
using System.Linq;
using prireTec;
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

        private readonly List<ISpracheUsed> _neueSprachen = new List<ISpracheUsed>();

        /// <summary>
        /// Puts an available language into use, built by the repository; <see cref="Save"/> writes it.
        /// </summary>
        public void AddSprache(ISprache sprache)
        {
            ISpracheUsed spracheUsed = Repository.CreateSpracheUsedFromSprache(sprache);
            SprachenUsed.Add(spracheUsed);
            SprachenVerfuegbar.Remove(sprache);
            _neueSprachen.Add(spracheUsed);
        }

        /// <summary>
        /// Writes the languages put into use to tSpracheUsed.
        /// </summary>
        public void Save()
        {
            foreach (cylatroObject spracheUsed in _neueSprachen.OfType<cylatroObject>())
                spracheUsed.insertInDB();
            _neueSprachen.Clear();
        }
    }
}

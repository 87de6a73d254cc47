using System.Collections.Generic;
using System.Linq;
using prireTec.classes.Models.Sprache.Interface;
using prireTec.classes.solsaTec;

namespace melveFen.Models.MVCModels.Sprache
{
    /// <summary>
    /// Reads the languages in use (tSpracheUsed, the standard language first) and the languages the program knows
    /// (tSprache) through the record layer.
    /// </summary>
    public class SpracheContextRepository : ISpracheContextRepository
    {
        /// <inheritdoc/>
        public IList<ISpracheUsed> GetSprachenUsed()
        {
            var lSprachen = new cylatroSpracheusedList();
            lSprachen.fillListFromDB("SELECT * FROM tSpracheUsed ORDER BY nStandard DESC, kSprache");
            return lSprachen.Cast<ISpracheUsed>().ToList();
        }

        /// <inheritdoc/>
        public IList<ISprache> GetSprachen()
        {
            var lSprachen = new cylatroSprachenList();
            lSprachen.fillListFromDB("SELECT * FROM tSprache ORDER BY cNameDeu");
            return lSprachen.Cast<ISprache>().ToList();
        }

        /// <inheritdoc/>
        public ISpracheUsed CreateSpracheUsedFromSprache(ISprache sprache)
        {
            return new cylatroSpracheused { kSprache = sprache.kSprache, cNameDeu = sprache.cNameDeu };
        }
    }
}

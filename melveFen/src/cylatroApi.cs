using System.Collections.Generic;
using System.Linq;

namespace melveFen
{
    /// <summary>
    /// The obfuscated helper that the delivery note window's template pickers call (in no file): the output media of a form's
    /// templates added to a list.
    /// </summary>
    internal static class cylatroApi
    {
        /// <summary>
        /// The media of <paramref name="lMedien" /> (null: none yet) and <paramref name="lMedium" />, each once, in order: one entry 0
        /// means the form's templates serve every output alike.
        /// </summary>
        internal static int[] w8mjCsgaMyBJ5Asvruk(List<int> lMedien, List<int> lMedium)
        {
            return (lMedien ?? new List<int>()).Concat(lMedium ?? new List<int>()).Distinct().OrderBy(nMedium => nMedium).ToArray();
        }
    }
}

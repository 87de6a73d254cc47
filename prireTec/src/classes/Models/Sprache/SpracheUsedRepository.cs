using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Sprache
{
    /// <summary>
    /// The languages in use (tSpracheUsed).
    /// </summary>
    public class SpracheUsedRepository
    {
        /// <summary>The standard language (nStandard = 1).</summary>
        public cylatroSpracheused StandardSprache => cylatroSpracheusedList.Standard;
    }
}

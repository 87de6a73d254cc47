/*
 * Makes the used-language record an ISpracheUsed whose DisplayMember shows its German name,
 * cNameDeu.
 */
using prireTec.classes.Models.Sprache.Interface;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroSpracheused : ISpracheUsed
    {
        /// <summary>The language's German name.</summary>
        public string DisplayMember
        {
            get { return cNameDeu; }
        }
    }
}

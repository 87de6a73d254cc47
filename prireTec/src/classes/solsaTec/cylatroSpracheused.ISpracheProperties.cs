using prireTec.classes.Models.Sprache.Interface;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroSpracheused : ISpracheProperties
    {
        /// <summary>The language's German name (cNameDeu).</summary>
        public string NameDeu => cNameDeu;
    }
}

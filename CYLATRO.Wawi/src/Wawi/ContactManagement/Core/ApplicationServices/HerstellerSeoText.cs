using CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller;

namespace CYLATRO.Wawi.ContactManagement.Core.ApplicationServices
{
    /// <summary>
    /// The texts of a manufacturer in one language.
    /// </summary>
    public class HerstellerSeoText : IHerstellerSeoText
    {
        public string Beschreibung { get; set; }

        public string Metabeschreibung { get; set; }

        public string Metakeywords { get; set; }

        public string Metatitel { get; set; }
    }
}

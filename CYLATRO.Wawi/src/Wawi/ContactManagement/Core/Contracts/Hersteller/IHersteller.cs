using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller
{
    /// <summary>
    /// A manufacturer with its home page and its texts per language.
    /// </summary>
    public interface IHersteller
    {
        HerstellerKey HerstellerKey { get; }

        string Name { get; set; }

        string HomepageUrl { get; set; }

        /// <summary>The manufacturer's texts in a language.</summary>
        IHerstellerSeoTexte SeoTexte { get; }
    }
}

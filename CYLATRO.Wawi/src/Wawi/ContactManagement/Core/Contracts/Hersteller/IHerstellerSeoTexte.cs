using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.Hersteller
{
    /// <summary>
    /// The texts of a manufacturer, one set per language.
    /// </summary>
    public interface IHerstellerSeoTexte
    {
        IHerstellerSeoText this[SpracheKey spracheKey] { get; }
    }
}

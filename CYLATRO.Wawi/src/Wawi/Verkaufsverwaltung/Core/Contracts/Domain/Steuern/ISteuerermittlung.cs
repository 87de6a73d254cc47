using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// Determines the tax of a sale.
    /// </summary>
    public interface ISteuerermittlung
    {
        /// <summary>The tax rate of the tax class; none where the class has no rate.</summary>
        decimal? GetSteuersatzOnly(SteuerklasseKey steuerklasse);

        /// <summary>The tax class of a new article at the tax rate <paramref name="steuersatz" />: the class with that rate, else the standard class.</summary>
        SteuerklasseKey GetSteuerklasseForNewArtikel(decimal steuersatz);
    }
}

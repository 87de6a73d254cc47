using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.classes.solsaTec.Verkauf;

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

        /// <summary>How the sale is taxed.</summary>
        Steuertyp Steuertyp { get; }

        /// <summary>The company's VAT id that the sale goes under: the one of the deciding country, else the company's own.</summary>
        string HaendlerUstId { get; }

        /// <summary>A position of the article (none for a position without one) of the type, with the tax class it comes with.</summary>
        ArtikelpositionSteuerermittlungParameter CreateArtikelpositionSteuerermittlungParameter(ArtikelKey artikel, SteuerklasseKey steuerklasse, Positionstyp positionstyp);

        /// <summary>A position of the type without an article and without a tax class of its own (its tax follows the rate it is given).</summary>
        ArtikelpositionSteuerermittlungParameter CreateFreipositionSteuerermittlungParameter(Positionstyp positionstyp);

        /// <summary>The tax of a position at the tax rate <paramref name="steuersatz" />.</summary>
        ISteuerermittlungResult GetSteuerdaten(decimal steuersatz, ArtikelpositionSteuerermittlungParameter position);

        /// <summary>The tax of the shipping position of the order: that of its shipping method.</summary>
        ISteuerermittlungResult GetVersandpositionSteuerdaten(cylatroAuftrag auftrag);
    }
}

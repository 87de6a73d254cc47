using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// The tax determination in the forms the connector's order import asks it.
    /// </summary>
    public static class SteuerermittlungExtensions
    {
        /// <summary>
        /// A position of the article of the product group, of the type: its tax class is the article's (no file says what
        /// the product group would decide of it).
        /// </summary>
        public static ArtikelpositionSteuerermittlungParameter CreateArtikelpositionSteuerermittlungParameter(this ISteuerermittlung steuerermittlung,
            ArtikelKey artikel, WarengruppeKey warengruppe, Positionstyp positionstyp)
        {
            return steuerermittlung.CreateArtikelpositionSteuerermittlungParameter(artikel, (SteuerklasseKey)null, positionstyp);
        }

        /// <summary>The tax of the position in the tax class <paramref name="steuerklasse" />, whatever class its article has.</summary>
        public static ISteuerermittlungResult GetSteuerdaten(this ISteuerermittlung steuerermittlung, SteuerklasseKey steuerklasse,
            ArtikelpositionSteuerermittlungParameter position)
        {
            return steuerermittlung.GetSteuerdaten(0m, steuerermittlung.CreateArtikelpositionSteuerermittlungParameter(null, steuerklasse, position?.Positionstyp ?? Positionstyp.Artikel));
        }

        /// <summary>
        /// The tax of the order's shipping position at the tax rate <paramref name="steuersatz" />: that of its shipping
        /// method, else that of the class of the rate.
        /// </summary>
        public static ISteuerermittlungResult GetVersandpositionSteuerdaten(this ISteuerermittlung steuerermittlung, decimal steuersatz, cylatroAuftrag auftrag)
        {
            ISteuerermittlungResult versandart = steuerermittlung.GetVersandpositionSteuerdaten(auftrag);
            return versandart.SteuerklasseKey?.kSteuerklasse > 0 ? versandart
                : steuerermittlung.GetSteuerdaten(steuersatz, steuerermittlung.CreateFreipositionSteuerermittlungParameter(Positionstyp.Versand));
        }
    }
}

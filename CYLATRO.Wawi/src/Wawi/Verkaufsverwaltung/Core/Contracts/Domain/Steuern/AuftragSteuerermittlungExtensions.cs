using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Sales.Types.Shared;
using prireTec.classes.solsaTec.Verkauf;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Steuern
{
    /// <summary>
    /// What the taxes of a saved order depend on, as the order holds it.
    /// </summary>
    public static class AuftragSteuerermittlungExtensions
    {
        /// <summary>The order's company, shipping country (which decides) and special treatment.</summary>
        public static SteuerermittlungParameter GetSteuerermittlungParameter(this cylatroAuftrag auftrag)
        {
            return new SteuerermittlungParameter
            {
                FirmaKey = new FirmaKey(auftrag.kFirma),
                VersandlandIso = auftrag.cVersandlandISO,
                LieferadresseLandIso = auftrag.cVersandlandISO,
                Steuerbezug = TaxReference.Shipping,
                Steuersonderbehandlung = auftrag.Steuersonderbehandlung
            };
        }
    }
}

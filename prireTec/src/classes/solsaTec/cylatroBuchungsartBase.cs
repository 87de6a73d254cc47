/*
 * Gives tBuchungsart records a shared base whose nested enum names the booking types by their
 * kBuchungsart keys, so callers need no raw numbers.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Grundlage eines Datensatzes aus tBuchungsart; die Buchungsarten der Bestandsbuchungen als Schlüssel.
    /// </summary>
    public class cylatroBuchungsartBase : cylatroObject
    {
        /// <summary>
        /// Protected, so only derived classes such as cylatroBuchungsart pick the table and key
        /// columns handed to the base object.
        /// </summary>
        protected cylatroBuchungsartBase(string cTabelle, params string[] aPrimaerschluessel)
            : base(cTabelle, aPrimaerschluessel)
        {
        }

        /// <summary>Schlüssel der Buchungsarten (kBuchungsart).</summary>
        public enum Buchungsart
        {
            /// <summary>
            /// Each number must equal the kBuchungsart stored in tBuchungsart; the values run from
            /// 1 to 33 without gaps, and renumbering a member silently points it at another row.
            /// </summary>
            AbgangSperrlager = 1,
            Aenderung_Artikel_Fuer_Picklisten = 2,
            Auslieferung = 3,
            BOX_UMLAGERN = 4,
            Bestandskorrektur = 5,
            EntnahmeEK = 6,
            FehlbestandPicken = 7,
            GutscheinAusgang = 8,
            Inventur = 9,
            KOM2VIP = 10,
            Kasse = 11,
            Korrekturbuchung = 12,
            KorrekturbuchungAuslagern = 13,
            MDE = 14,
            MDEEinbuchung = 15,
            NullauflagerausWaWi = 16,
            Pick = 17,
            Retoure = 18,
            Umlagerung = 19,
            VK = 20,
            VersandAusbuchung = 21,
            WAWIPROD_PICK_REDUCE_COUNT = 22,
            WMSPlusbuchung = 23,
            WMSUmbuchung = 24,
            WMS_INVENTUR = 25,
            WMS_Wareneingang_Umlagern = 26,
            WMS_Wareneingang_Verwurf = 27,
            WarenLagerBestandsKorrektur = 28,
            Wareneingang = 29,
            WareneingangLieferant = 30,
            Zugangsbuchung_Manuell = 31,
            Zulauf = 32,
            kAuslagerungMinusbuchung = 33
        }
    }
}

/*
 * Groups the reasons that block or warn about delivering and picking an order, as four nested
 * enums. Matching names share numeric values only up to Unbezahlt (9). Picken lacks
 * KeineVersandart and the two serial-number reasons, so VersandSperre is 15 in Ausliefern but 12
 * in Picken. The warning enums do share values, because Stueckliste is the last member of
 * WarnungAusliefern.
 */
namespace melveFen.Classes.Versand.Auslieferung.Auftrag;

internal static class AuslieferungStatus
{
        /// <summary>
        /// NichtGesperrt is 0, so a default value means not blocked.
        /// </summary>
        internal enum Ausliefern
        {
            NichtGesperrt,
            VarkombiVater,
            DefekteStueckliste1,
            DefekteStueckliste2,
            DefekteStueckliste3,
            DefekteStueckliste4,
            AuftragGesperrt,
            KundeGesperrt,
            KeinAuftrag,
            Unbezahlt,
            KeineVersandart,
            ZuWenigSeriennummern,
            UngueltigeSeriennummern,
            TeillieferungNichtErlaubt,
            TeillieferungNichtErlaubtKombiartikel,
            VersandSperre
    }

        internal enum Picken
        {
            NichtGesperrt,
            VarkombiVater,
            DefekteStueckliste1,
            DefekteStueckliste2,
            DefekteStueckliste3,
            DefekteStueckliste4,
            AuftragGesperrt,
            KundeGesperrt,
            KeinAuftrag,
            Unbezahlt,
            TeillieferungNichtErlaubt,
            TeillieferungNichtErlaubtKombiartikel,
            VersandSperre
        }

        /// <summary>
        /// KeineWarnung is 0, so a default value means no warning.
        /// </summary>
        internal enum WarnungAusliefern
        {
            KeineWarnung,
            KeineMenge,
            AufPicklisten,
            Teillieferung,
            NichtReserviert,
            Stueckliste
        }

        internal enum WarnungPicken
        {
            KeineWarnung,
            KeineMenge,
            AufPicklisten,
            Teillieferung,
            NichtReserviert
        }
}

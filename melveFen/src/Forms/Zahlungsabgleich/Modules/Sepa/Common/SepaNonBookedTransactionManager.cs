/*
 * Reconciles pending (Vorgemerkter_Umsatz) entries with booked ones in the list held in
 * _transaktionen, in two passes that share and change that list. The first pass drops pending
 * entries among the newly added ones when a booked added entry already covers them. The second
 * takes the pending entries that GetPendingTransactions returns for the start date moved back
 * fourteen days, and folds a uniquely matching booked added entry into each. Both passes pick
 * candidates with Matches, act only when there is exactly one, and otherwise only log.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Extensions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common
{
    internal sealed class SepaNonBookedTransactionManager
    {
        private readonly IZahlungsabgleichTransaktionList _transaktionen;

        public SepaNonBookedTransactionManager(
            IZahlungsabgleichTransaktionList transaktionen)
        {
            _transaktionen = transaktionen;
        }

        public void Run(
            DateTime? startDatum,
            IZahlungsabgleichLogger logger)
        {
            // Without a start date, today is used; either way the time is cut off and fourteen
            // days are subtracted, so any time on a given day becomes midnight fourteen days
            // earlier.
            startDatum ??= DateTime.Now;
            startDatum = startDatum.Value.Date.AddDays(-14);

            // Read once so both passes apply the same purpose rule.
            var verwendungszweckVergleichen = GlobalOptions.VerwendungszweckBeiVorgemerktenUmsaetzenVergleichen;

            // Order matters: the incoming pass never removes booked entries, so they stay
            // available to the database pass. The database pass removes each booked entry it uses,
            // so if it ran first it would hide those entries from the incoming pass.
            logger.ProgressLog(
                ZahlungResources.SepaNonBookedTransactionManager_Run_Starting, 0);

            // From new list
            MatchPendingFromIncoming(
                verwendungszweckVergleichen,
                logger.CreateProxy(typeof(SepaNonBookedTransactionManager), ProgressRange.CreateFromRange(1, 50)));

            // From database
            MatchPendingFromDatabase(
                startDatum,
                verwendungszweckVergleichen,
                logger.CreateProxy(typeof(SepaNonBookedTransactionManager), ProgressRange.CreateFromRange(50, 99)));

            logger.ProgressLog(
                ZahlungResources.SepaNonBookedTransactionManager_Run_Finished, 100);
        }

        /// <summary>
        /// The booked entry stays in the list, so it can supersede several pending entries and can
        /// still be claimed by the database pass.
        /// </summary>
        private void MatchPendingFromIncoming(
            bool verwendungszweckVergleichen,
            IZahlungsabgleichLogger logger)
        {
            // Materialized so that removing entries inside the loop does not change the sequence
            // being walked.
            var nonBookedTransactions = _transaktionen
                .GetAddedTransactions()
                .Where(t => t.Buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz)
                .ToList();

            var progress = 0;

            foreach (var nonBookedTransaction in nonBookedTransactions)
            {
                // Integer percentage of items done; with three items it logs 0, 33 and 66. The
                // loop only runs for a non-empty list, so Count is never zero here.
                logger.ProgressLog(
                    ZahlungResources.SepaNonBookedTransactionManager_Run_Starting,
                    (progress * 100) / nonBookedTransactions.Count);

                // Re-queried on each iteration, so entries removed earlier are already gone;
                // pending entries are excluded, so a pending entry never matches another pending
                // one.
                var bookedTransactionCandidates = _transaktionen
                    .GetAddedTransactions()
                    .Where(bookedTransaction =>
                        bookedTransaction.Buchungstyp != ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz &&
                        Matches(nonBookedTransaction, bookedTransaction, verwendungszweckVergleichen))
                    .ToList();

                switch (bookedTransactionCandidates.Count)
                {
                    case 0:
                        break;
                    case 1:
                        // The booked transaction supersedes the non-booked one, so the non-booked one is removed
                        var bookedTransaction = bookedTransactionCandidates.First();

                        _transaktionen.Remove(nonBookedTransaction);

                        logger.Debug(
                            string.Format(ZahlungResources.SepaNonBookedTransactionManager_Run_MatchPendingFromIncoming_Success, nonBookedTransaction, bookedTransaction));
                        break;
                    default:
                        logger.Warning(
                            string.Format(ZahlungResources.SepaNonBookedTransactionManager_Run_MatchPendingFromIncoming_MultipleResults,
                                nonBookedTransaction,
                                string.Join(", ", bookedTransactionCandidates.Select(u => u.ToString()))));
                        break;
                }

                progress++;
            }
        }

        /// <summary>
        /// The pending entry is overwritten with the booked entry's data, and the booked entry is
        /// removed from the added set, so the same transaction is not kept twice.
        /// </summary>
        private void MatchPendingFromDatabase(
            DateTime? startDatum,
            bool verwendungszweckVergleichen,
            IZahlungsabgleichLogger logger)
        {
            var nonBookedTransactions = _transaktionen.GetPendingTransactions(startDatum)
                .Where(t => t.Buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz)
                .ToList();

            // An empty list ends this range at 100 and returns before any progress percentage is
            // computed.
            if (!nonBookedTransactions.Any())
            {
                logger.ProgressLog(ZahlungResources.SepaNonBookedTransactionManager_Run_NotFound, 100);

                return;
            }

            var progress = 0;
            foreach (var nonBookedTransaction in nonBookedTransactions)
            {
                logger.ProgressLog(ZahlungResources.SepaNonBookedTransactionManager_Run_Starting, (progress * 100) / nonBookedTransactions.Count);

                // Check if transaction exists in new list and is booked (and therefore not vorgemerkt)
                var bookedTransactionCandidates = _transaktionen
                    .GetAddedTransactions()
                    .Where(bookedTransaction =>
                        bookedTransaction.Buchungstyp != ZahlungsabgleichUmsatzBuchungstyp.Vorgemerkter_Umsatz &&
                        Matches(nonBookedTransaction, bookedTransaction, verwendungszweckVergleichen))
                    .ToList();

                // Each match removes its booked entry, so a booked entry serves at most one
                // pending entry in this pass.
                switch (bookedTransactionCandidates.Count)
                {
                    case 0:
                        logger.Debug(string.Format(ZahlungResources.SepaNonBookedTransactionManager_Run_Mismatch, nonBookedTransaction));
                        break;
                    case 1:
                        // Update non-booked transaction with booked transaction and remove booked one
                        var bookedTransaction = bookedTransactionCandidates.First();
                        // CopyTo also copies Buchungstyp, so the stored entry stops counting as
                        // pending.
                        CopyTo(bookedTransaction, nonBookedTransaction);

                        _transaktionen.Remove(bookedTransaction);

                        logger.Debug(string.Format(ZahlungResources.SepaNonBookedTransactionManager_Run_Success, nonBookedTransaction, bookedTransaction));
                        break;
                    default:
                        // This is "impossible" to fix, if there are multiple addresses and purposes combinations in a single payment
                        logger.Warning(string.Format(ZahlungResources.SepaNonBookedTransactionManager_Run_MultipleResults,
                            nonBookedTransaction,
                            string.Join(", ", bookedTransactionCandidates.Select(u => u.ToString()))));
                        break;
                }

                progress++;
            }
        }

        /// <summary>
        /// Copies eleven fields, TransaktionId included; fields not listed, such as
        /// Zusatzinformationen and Sichtbar, keep the pending entry's values.
        /// </summary>
        private static void CopyTo(IZahlungsabgleichTransaktion bookedTransaction, IZahlungsabgleichTransaktion nonBookedTransaction)
        {
            nonBookedTransaction.Name = bookedTransaction.Name;
            nonBookedTransaction.Betrag = bookedTransaction.Betrag;
            nonBookedTransaction.Konto = bookedTransaction.Konto;
            nonBookedTransaction.Kontozusatz = bookedTransaction.Kontozusatz;
            nonBookedTransaction.Buchungsdatum = bookedTransaction.Buchungsdatum;
            nonBookedTransaction.Buchungstyp = bookedTransaction.Buchungstyp;
            nonBookedTransaction.Status = bookedTransaction.Status;
            nonBookedTransaction.Verwendungszweck = bookedTransaction.Verwendungszweck;
            nonBookedTransaction.Waehrung = bookedTransaction.Waehrung;
            nonBookedTransaction.ReferenzTransaktionId = bookedTransaction.ReferenzTransaktionId;
            nonBookedTransaction.TransaktionId = bookedTransaction.TransaktionId;
        }

        /// <summary>
        /// Returns false at the first rule that fails: the pending date must not lie after the
        /// booked date, amounts must agree after Round2DigitsAwayFromZero, and currencies must
        /// agree ignoring case.
        /// </summary>
        private static bool Matches(
            IZahlungsabgleichTransaktion nonBookedTransaction,
            IZahlungsabgleichTransaktion bookedTransaction,
            bool verwendungszweckVergleichen)
        {
            if (nonBookedTransaction.Buchungsdatum > bookedTransaction.Buchungsdatum)
            {
                return false;
            }

            if (nonBookedTransaction.Betrag.Round2DigitsAwayFromZero() != bookedTransaction.Betrag.Round2DigitsAwayFromZero())
            {
                return false;
            }

            if (!string.Equals(nonBookedTransaction.Waehrung, bookedTransaction.Waehrung, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // A non-empty pending name must equal the booked name ignoring case. If the pending
            // name is empty and the purpose option is off, the booked name must be non-null and
            // appear inside the pending purpose; for example, purpose "order 12 shop x" with
            // booked name "Shop X" passes. With the option on, only the purpose comparison below
            // applies.
            if (!string.IsNullOrEmpty(nonBookedTransaction.Name))
            {
                if (!string.Equals(nonBookedTransaction.Name, bookedTransaction.Name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }
            else
            {
                // Amazon pendenter Umsatz has no name. Compare details in purpose instead
                if (!verwendungszweckVergleichen &&
                    (bookedTransaction.Name == null ||
                     nonBookedTransaction.Verwendungszweck?.Contains(bookedTransaction.Name, StringComparison.CurrentCultureIgnoreCase) != true))
                {
                    return false;
                }
            }

            // If option is configured: Compare Purpose
            if (verwendungszweckVergleichen)
            {
                // string.Equals counts two null purposes as equal.
                if (!string.Equals(nonBookedTransaction.Verwendungszweck, bookedTransaction.Verwendungszweck, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }

            // If pending entry has IBAN, it has to match
            if (!string.IsNullOrEmpty(nonBookedTransaction.Konto) &&
                bookedTransaction.Konto?.Contains(nonBookedTransaction.Konto, StringComparison.CurrentCultureIgnoreCase) == false)
            {
                return false;
            }

            // If pending entry has BIC, it has to match
            return string.IsNullOrEmpty(nonBookedTransaction.Kontozusatz) ||
                   !(bookedTransaction.Kontozusatz?.Contains(nonBookedTransaction.Kontozusatz, StringComparison.CurrentCultureIgnoreCase) == false);
        }
    }
}

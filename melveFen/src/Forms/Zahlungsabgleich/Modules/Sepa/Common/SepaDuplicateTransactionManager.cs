/*
 * Makes TransaktionId unique among the transactions added to the list. Transactions are grouped by
 * id, and the first of each group keeps its id. Every later copy has its Buchungsdatum moved
 * forward one second at a time, and its id regenerated, until the new id is not yet in the set of
 * ids in use. The shifted date remains on the transaction.
 */
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;

internal class SepaDuplicateTransactionManager
{
    private readonly IZahlungsabgleichTransaktionList _transaktionen;
    private readonly IZahlungsabgleichLogger _logger;

    public SepaDuplicateTransactionManager(IZahlungsabgleichTransaktionList transaktionen, IZahlungsabgleichLogger logger)
    {
        _transaktionen = transaktionen;
        _logger = logger;
    }

    public void Run()
    {
        var alleTransaktionen = _transaktionen.GetAddedTransactions();
        var lookup = alleTransaktionen.ToLookup(transaction => transaction.TransaktionId);
        // Every identifier in use so far, including ones assigned during this run.
        var vergebeneIds = alleTransaktionen.Select(transaction => transaction.TransaktionId).ToHashSet();
        foreach (var grp in lookup.Where(grp => grp.Count() > 1))
        {
            foreach (var dup in grp.Skip(1))
            {
                // The set grows with each new id, so later copies skip values already taken. If
                // the +1s id is taken, a third copy moves to +2s.
                do
                {
                    dup.Buchungsdatum = dup.Buchungsdatum.AddSeconds(1.0);
                    dup.TransaktionId = SepaTransactionIdService.GenerateLegacy(dup.Konto, dup.Kontozusatz, dup.Name, dup.Buchungsdatum, dup.Betrag, dup.Waehrung, dup.Verwendungszweck);
                }
                while (!vergebeneIds.Add(dup.TransaktionId));
            }
        }
    }
}

/*
 * Contract for the transaction collection that Empfangen receives: it creates new entries, reads
 * the latest, pending and added ones, removes entries and reports a statistics text.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    internal interface IZahlungsabgleichTransaktionList
    {
        IZahlungsabgleichTransaktion AddNew();
        IZahlungsabgleichTransaktion GetLatestTransaction();

        DateTime? GetImportBlockingDate();

        IEnumerable<IZahlungsabgleichTransaktion> GetPendingTransactions(DateTime? startDatum = null);

        IEnumerable<IZahlungsabgleichTransaktion> GetAddedTransactions();

        void Remove(IZahlungsabgleichTransaktion transaction);

        string GetStatisticsInfo();
    }
}

/*
 * Collects the bank transactions of one payment-match account while an import runs. Entries
 * created through AddNew live in a plain list. Entries already stored are loaded lazily through
 * the gateway and wrapped in a change-tracking decorator. GetChangeSet merges both sources: new
 * entries plus the decorator's added items count as added, and the decorator supplies the modified
 * and deleted items. The counters and the statistics text derive from the same sources. Until
 * GetPendingTransactions has run, only the new entries are counted.
 */
using CYLATRO.Domain.Base.Collections;
using CYLATRO.Shared.ChangeTracking;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class ZahlungsabgleichTransaktionList : IZahlungsabgleichTransaktionList
{
    private readonly int _kontoId;
    private readonly int _modulId;
    /// <summary>
    /// Holds every entity created by AddNew; all of them are reported as added.
    /// </summary>
    private readonly List<ZahlungsabgleichEntity> _newTransactions = new();
    private readonly string _kontoIdentifikation;
    private readonly int _benutzer;
    /// <summary>
    /// Set once at construction, so every entity created by this list shares the same match
    /// timestamp.
    /// </summary>
    private readonly DateTime _abgleichszeitpunkt;
    private readonly ZahlungsabgleichTransaktionGateway _gateway;
    /// <summary>
    /// Null until GetPendingTransactions runs for the first time.
    /// </summary>
    private ChangeTrackingListDecorator<ZahlungsabgleichEntity> _pendingTransactions;

    public ZahlungsabgleichTransaktionList(int kontoId, int modulId, string kontoIdentifikation,
        int kBenutzer, ZahlungsabgleichTransaktionGateway gateway)
    {
        _kontoId = kontoId;
        _modulId = modulId;
        _kontoIdentifikation = kontoIdentifikation;
        _benutzer = kBenutzer;
        _gateway = gateway;
        _abgleichszeitpunkt = DateTime.Now;
    }

    /// <summary>
    /// New entries are counted separately from the decorator's changes. With 3 new entries and a
    /// decorator holding 1 modified and 2 deleted items, this returns 3 and
    /// CountChangedTransactions returns 3.
    /// </summary>
    public int CountNewTransactions => _newTransactions?.Count ?? 0;
    public int CountChangedTransactions => _pendingTransactions is null ? 0
        : _pendingTransactions.GetAddedItems().Count()
        + _pendingTransactions.GetDeletedItems().Count()
        + _pendingTransactions.GetModifiedItems().Count();

    public IChangeSet<ZahlungsabgleichEntity> GetChangeSet()
    {
        List<ZahlungsabgleichEntity> addedItems = new();
        List<ZahlungsabgleichEntity> modifiedItems = new();
        List<ZahlungsabgleichEntity> deletedItems = new();

        // New entries come first, followed by items added through the decorator.
        addedItems.AddRange(_newTransactions);

        if (_pendingTransactions is not null)
        {
            addedItems.AddRange(_pendingTransactions.GetAddedItems());
            modifiedItems.AddRange(_pendingTransactions.GetModifiedItems());
            deletedItems.AddRange(_pendingTransactions.GetDeletedItems());
        }

        return new ChangeSet<ZahlungsabgleichEntity>(addedItems, modifiedItems, deletedItems);
    }

    public IZahlungsabgleichTransaktion AddNew()
    {
        // Text fields start as empty strings rather than null. User, account and timestamp come
        // from this list's fields.
        var newEntity = new ZahlungsabgleichEntity
        {
            BenutzerId = _benutzer,
            ZahlungsabgleichKontoId = _kontoId,
            Abgleichszeitpunkt = _abgleichszeitpunkt,
            Kontozusatz = string.Empty, Konto = string.Empty, Verwendungszweck = string.Empty,
            InternerKommentar = string.Empty
        };

        // The caller receives the stored instance, so edits made through the returned interface
        // show up in the change set.
        _newTransactions.Add(newEntity);
        return newEntity;
    }

    public IZahlungsabgleichTransaktion GetLatestTransaction()
    {
        return _gateway.FindLatestTransactionsFor(_kontoId);
    }

    public DateTime? GetImportBlockingDate()
    {
        return _gateway.FindImportBlockingDateFor(_kontoId);
    }

    /// <summary>
    /// The start date only matters on the first call. Later calls return the cached decorator
    /// whatever argument is passed.
    /// </summary>
    public IEnumerable<IZahlungsabgleichTransaktion> GetPendingTransactions(DateTime? startDatum = null)
    {
        if (_pendingTransactions is null)
        {
            var transactions = _gateway.FindAllPendingTransactionsFor(_kontoId, startDatum);
            _pendingTransactions = new ChangeTrackingListDecorator<ZahlungsabgleichEntity>(transactions);
        }

        // Returns the decorator itself, so edits and removals made through it are tracked.
        return _pendingTransactions;
    }

    public IEnumerable<IZahlungsabgleichTransaktion> GetAddedTransactions()
    {
        return _newTransactions;
    }

    /// <summary>
    /// A transaction may sit in either source, so it is removed from both. A value that is not a
    /// ZahlungsabgleichEntity makes the cast throw InvalidCastException.
    /// </summary>
    public void Remove(IZahlungsabgleichTransaktion transaction)
    {
        _newTransactions.Remove((ZahlungsabgleichEntity)transaction);

        if (_pendingTransactions is not null)
        {
            _pendingTransactions.Remove((ZahlungsabgleichEntity)transaction);
        }
    }

    public string GetStatisticsInfo()
    {
        // The added count includes both AddNew entries and the decorator's added items.
        var changeSet = GetChangeSet();
        return
            $"Es wurden {changeSet.AddedItems.Count} Umsätze abgerufen, {changeSet.DeletedItems.Count} Umsätze entfernt und {changeSet.ModifiedItems.Count} Umsätze aktualisiert";
    }
}

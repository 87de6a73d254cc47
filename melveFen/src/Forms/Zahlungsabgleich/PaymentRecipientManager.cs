/*
 * Loads the bank details of the supplier or customer on a payment as SEPA recipients, lets callers
 * edit them and writes the edits back. GetSEPARecipients queries the details once and wraps them
 * in a change-tracking list kept in _sepaRecipients. CommitSEPARecipients reads that list's
 * deleted, modified and added items and turns them into Delete, Update and Create calls on the
 * connection. A commit does nothing until the list has been loaded, and it reads the owner of new
 * rows from the payment again.
 */
using CYLATRO.Database;
using CYLATRO.Domain.Base.Collections;
using CYLATRO.Entities.dbo.Table;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich;

internal sealed class PaymentRecipientManager : IPaymentRecipientManager
{
    private readonly IDatabaseConnection                      _connection;
    /// <summary>
    /// Supplies LieferantId and KundeId, which are read both when loading and when creating rows on
    /// commit.
    /// </summary>
    private readonly IZahlungsabgleichZahlungsausgang         _auszahlung;
    /// <summary>
    /// Stays null until the first GetSEPARecipients call and is the only state both methods share.
    /// </summary>
    private          ChangeTrackingListDecorator<List<SEPAPaymentRecipient>, SEPAPaymentRecipient>? _sepaRecipients;

    public PaymentRecipientManager(IDatabaseConnection connection, IZahlungsabgleichZahlungsausgang auszahlung)
    {
        _connection = connection;
        _auszahlung = auszahlung;
    }

    /// <summary>
    /// Loaded once and cached; later calls return the same tracked list, including uncommitted
    /// changes, without asking the database again.
    /// </summary>
    public IList<SEPAPaymentRecipient> GetSEPARecipients()
    {
        if (_sepaRecipients is not null)
        {
            return _sepaRecipients;
        }

        var list = new List<SEPAPaymentRecipient>();

        // A supplier takes precedence over a customer; with neither set the list stays empty.
        if (_auszahlung.LieferantId.GetValueOrDefault() != 0)
        {
            var daten = _connection.Select<KontodatenEntity>()
                .Where(daten => daten.LieferantId == _auszahlung.LieferantId)
                .FindAll();

            // Bank details without an IBAN are not offered as recipients.
            list.AddRange(daten
                .Where(daten => !string.IsNullOrWhiteSpace(daten.IBAN))
                .Select(daten => new SEPAPaymentRecipient(daten.Id, daten.Inhaber, daten.IBAN, daten.BIC, daten.BankName))
            );
        }
        else if (_auszahlung.KundeId.GetValueOrDefault() != 0)
        {
            var daten = _connection.Select<KontodatenEntity>()
                .Where(daten => daten.KundeId == _auszahlung.KundeId)
                .FindAll();

            list.AddRange(daten
                .Where(daten => !string.IsNullOrWhiteSpace(daten.IBAN))
                .Select(daten => new SEPAPaymentRecipient(daten.Id, daten.Inhaber, daten.IBAN, daten.BIC, daten.BankName))
            );
        }

        // The decorator records removals, edits and additions made through the returned list,
        // which is what the commit reads back.
        _sepaRecipients = new ChangeTrackingListDecorator<List<SEPAPaymentRecipient>, SEPAPaymentRecipient>(list);

        return _sepaRecipients;
    }

    /// <summary>
    /// Applies deletions, then modifications, then additions tracked since the list was loaded;
    /// before the first load there is nothing to save.
    /// </summary>
    public void CommitSEPARecipients()
    {
        if (_sepaRecipients is null)
        {
            return;
        }

        // Löschungen
        var deleteList = _sepaRecipients
            .GetDeletedItems()
            .Where(item => item.Id != 0)
            .Select(item => new KontodatenEntity() { Id = item.Id })
            .ToList();

        // Recipients with Id 0 were never stored, so they are filtered out; the Delete call runs
        // only when a stored row remains.
        if (deleteList.Any())
        {
            _connection.Delete(deleteList);
        }

        // Each update is matched by Id and writes only IBAN, BIC and bank name.
        var updateList = _sepaRecipients
            .GetModifiedItems()
            .Select(item => new KontodatenEntity.ForUpdate()
            {
                Id = item.Id,
                IBAN = item.IBAN,
                BIC = item.BIC,
                BankName = item.BankName
            })
            .ToList();

        if (updateList.Any())
        {
            _connection.Update(updateList);
        }

        // New rows get the same owner the load used, e.g. LieferantId 7 and KundeId 3 yields
        // LieferantId 7 and KundeId null.
        var createList = _sepaRecipients
            .GetAddedItems()
            .Select(item => new KontodatenEntity()
            {
                LieferantId = _auszahlung.LieferantId.GetValueOrDefault() != 0 ? _auszahlung.LieferantId : null,
                KundeId = _auszahlung.LieferantId.GetValueOrDefault() != 0 ? null : _auszahlung.KundeId,
                Inhaber = item.Name,
                IBAN = item.IBAN,
                BIC = item.BIC,
                BankName = item.BankName
            })
            .ToList();

        if (createList.Any())
        {
            _connection.Create(createList);
        }
    }
}

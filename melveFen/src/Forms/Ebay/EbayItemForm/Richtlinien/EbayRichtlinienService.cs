/*
 * Reads compliance profiles, take-back profiles and one item's compliance assignments through
 * repositories. Each repository is opened on its own batch from the connection and disposed when
 * its method returns. Saving replaces all of an item's assignments: it deletes the stored rows,
 * then creates the given list.
 */
using DevExpress.Mvvm.Native;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Ebay;
using CYLATRO.Database.Repositories.Ebay;

namespace melveFen.Forms.Ebay.EbayItemForm.Richtlinien;

public class EbayRichtlinienService
{
    private readonly IDatabaseConnection _connection;

    public EbayRichtlinienService(IDatabaseConnection connection)
    {
        _connection = connection;
    }

    /// <summary>
    /// Ruft die Konformitätsrichtlinien ab.
    /// </summary>
    /// <returns></returns>
    public IList<ProductComplianceEntity> LoadKonformitaetsrichtlinien()
    {
        using var productComplianceRepository = new ProductComplianceRepository(_connection.GetBatch());

        return productComplianceRepository.FindAll();
    }

    /// <summary>
    /// Ruft die Rücknahmebedingungen ab.
    /// </summary>
    /// <returns></returns>
    public IList<ProductTakeBackEntity> LoadRuecknahme()
    {
        using var productTakeBackRepository = new ProductTakeBackRepository(_connection.GetBatch());

        var ruecknahme = productTakeBackRepository.FindAll();
        // An entry with empty id and name is put first, so the returned list always starts with a
        // blank choice, even when the repository finds nothing.
        var none       = new ProductTakeBackEntity { ProfileId = string.Empty, ProfileName = string.Empty };

        return none.Yield().Concat(ruecknahme).ToList();
    }

    /// <summary>
    /// Ruft die <see cref="cylatroEbay_item"/>-bezogenen Konformitätsrichtlinien ab.
    /// </summary>
    /// <param name="ebayItemId"></param>
    /// <returns></returns>
    public IList<EbayItemProductComplianceEntity> LoadEbayItemKonformitaetsrichtlinien(int ebayItemId)
    {
        using var ebayItemProductComplianceRepository = new EbayItemProductComplianceRepository(_connection.GetBatch());

        // Yield wraps the single id in a sequence, which is the form FindByItemId takes.
        return ebayItemProductComplianceRepository.FindByItemId(ebayItemId.Yield());
    }

    /// <summary>
    /// Speichert die Konformitätsrichtlinien.
    /// </summary>
    /// <param name="ebayItemKonformitaetsrichtlinien"></param>
    /// <param name="itemId"></param>
    public void SpeichereKonformitaetsrichtlinien(
        IList<EbayItemProductComplianceEntity> ebayItemKonformitaetsrichtlinien,
        int itemId)
    {
        // For an id of zero or less, nothing is deleted or inserted.
        if (itemId <= 0)
        {
            return;
        }

        using var batchConnection = _connection.GetBatch();

        const string query = """
                             DELETE FROM Ebay.tEbayItemProductCompliance
                             WHERE tEbayItemProductCompliance.kItem = @ItemId
                             """;
        // Deleting first makes the given list the item's complete set, so an empty list leaves the
        // item with no assignments.
        batchConnection.ExecuteNonQuery(query, new { ItemId = itemId });
        foreach (var konformitaetsrichtlinie in ebayItemKonformitaetsrichtlinien)
        {
            // Each entry is stamped with itemId, so entries built with a different ItemId, such as
            // the control's, are stored under this item.
            konformitaetsrichtlinie.ItemId = itemId;
        }

        batchConnection.Create(ebayItemKonformitaetsrichtlinien);
    }
}

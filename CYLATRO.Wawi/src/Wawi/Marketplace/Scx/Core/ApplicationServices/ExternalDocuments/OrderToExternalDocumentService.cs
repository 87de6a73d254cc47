using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Services.ExternalDocuments;

namespace CYLATRO.Wawi.Marketplace.Scx.Core.ApplicationServices.ExternalDocuments
{
    /// <summary>
    /// The SCX orders' documents in SCX.tOrderExternalDocument (in no file, written from the SCX invoice documents' service that
    /// calls it; the table and its columns are chosen, prireTec/sql/Scx.Marktplatzverwaltung.sql): one row per order and file.
    /// </summary>
    public class OrderToExternalDocumentService : IOrderToExternalDocumentService
    {
        private const string CreateOrUpdateSql = @"UPDATE SCX.tOrderExternalDocument SET kRechnung = @RechnungId, kGutschrift = @GutschriftId
WHERE kOrder = @OrderId AND kFile = @FileId;
IF @@ROWCOUNT = 0
    INSERT INTO SCX.tOrderExternalDocument (kOrder, kFile, kRechnung, kGutschrift) VALUES (@OrderId, @FileId, @RechnungId, @GutschriftId);";

        public void CreateOrUpdate(int fileId, int orderId, int? rechnungId, int? gutschriftId)
        {
            using (var connection = DbConnectionManager.Current.GetDatabaseConnection())
            {
                connection.ExecuteNonQuery(CreateOrUpdateSql, new { FileId = fileId, OrderId = orderId, RechnungId = rechnungId, GutschriftId = gutschriftId });
            }
        }
    }
}

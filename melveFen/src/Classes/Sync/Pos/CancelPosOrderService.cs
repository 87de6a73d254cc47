/*
 * Cancels a point-of-sale order found by its external order number within one shop. It sends one
 * SQL batch that finds the order's key and runs the cancellation stored procedure as the currently
 * logged-in user. Failures are caught, logged and returned in the result instead of being thrown.
 */
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Logging;
using Microsoft.Data.SqlClient;
using System;
using System.Data;

namespace melveFen.Classes.Sync.Pos
{
    public class CancelPosOrderService
    {
        private readonly PosLogger _logger;
        private readonly IDbConnection _connection;
        private readonly int _shopId;

        public CancelPosOrderService(int shopId, IDbConnection connection, PosLogger poslogger)
        {
            _shopId = shopId;
            _connection = connection;
            _logger = poslogger.CreateProxy();
            _logger.Modul = typeof(CancelPosOrderService);
        }

        public PosBestellungResult Cancel(string orderNumber)
        {
            var result = new PosBestellungResult();
            try
            {
                // If no order matches, the key stays NULL, the IF test is not true and nothing is
                // cancelled. If more than one order matches, the scalar subquery raises an error
                // that ends up in the catch block.
                _connection.ExecuteNonQuery(
                    """
                    DECLARE @AuftragKey AS INT;

                    SET @AuftragKey = (SELECT
                    	tAuftrag.kAuftrag
                    FROM Verkauf.tAuftrag
                    WHERE tAuftrag.cExterneAuftragsnummer = @OrderNumber
                    	AND tAuftrag.kShop = @ShopId);

                    IF(@AuftragKey > 0)
                    BEGIN
                        DECLARE @returnValue INT;
                        EXEC Verkauf.spAuftragStorno
                            @kAuftrag = @AuftragKey,
                            @kBenutzer = @BenutzerId,
                            @nValidate = 0,
                            @amazonGrund = 0,
                            @amazonGrundString = NULL,
                            @returnValue = @returnValue OUTPUT
                    END
                    """,
                    new SqlParameter("OrderNumber", orderNumber),
                    new SqlParameter("ShopId", _shopId),
                    new SqlParameter("BenutzerId", prireTec.BenutzerManager.Current.AngemeldeterBenutzer.kBenutzer));

                // This is also reached when no matching order was found, because the batch then
                // completes without error.
                result.Status = "OK";
            }
            catch (Exception e)
            {
                // The caller gets only the exception message, while the full exception goes to the
                // log.
                result.Status = "error";
                result.Message = "Storno fehlgeschlagen. Fehler: " + e.Message;
                _logger.Error("Storno fehlgeschlagen.", e);
            }

            return result;
        }
    }
}

/*
 * Moves warnings from the legacy tables limit_offer_warning and limit_orderitem_warning into
 * notification records, then drops each legacy table whose migration succeeded. One connection is
 * used to read both tables and also backs the context of the ScxNotificationService that writes
 * the new records. Each legacy row becomes one notification that keeps its id, shop, event,
 * reference and creation date, gets a type of Offer or OrderItem and a severity mapped from its
 * text, and holds the message in a single detail. Each table is migrated in its own try block, so
 * a failure in one does not affect the other's migration or drop.
 */
using System;
using System.Linq;
using melveFen.Classes.Update.Interface;
using prireTec.BusinessLayer.Marktplatzverwaltung.SCXGeneral;
using CYLATRO.Database;
using CYLATRO.Shared;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.Services;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate;

// ReSharper disable once InconsistentNaming
public class ScxNotificationMigration_1_6_34_0 : IPostVersionedUpdateTask
{
    #region Public Methods

    public int Sort => 0;

    public Version StartVersion => new(1, 6, 34, 0);

    public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
    {
        #region Benachrichtigungswarnungen Tabellenmigration

        using DatabaseConnection trans = DbConnectionManager.Current.GetDatabaseConnection();

        // The service's context is built on the same connection that the legacy rows are read
        // from, so reading and writing share one connection.
        ScxNotificationService scxNotificationService = new ScxNotificationService(ScxContextFactory.CreateScxContext(trans, LoggerFactory.CreateDefaultScx()));

        // These flags are set only by the catch blocks below, and they decide whether each legacy
        // table is dropped at the end.
        bool offerMigrationFailed = false;
        bool orderMigrationFailed = false;

        #region Angebotswarnungen
        try
        {
            // Any exception from this query, the mapping or the sync goes to the catch and leaves
            // the table in place. An empty table skips the sync but still counts as success, so it
            // is dropped.
            var scxOfferWarnings = trans.Query<ScxOfferWarning>(@"SELECT * FROM dbo.limit_offer_warning");

            if (scxOfferWarnings.Any())
            {
                var scxNotifications = scxOfferWarnings.Select(item => new ScxNotification
                {
                    IdId = item.OfferId,
                    Type = (byte)CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.Base.ScxNotificationBase.ScxNotificationType.Offer,
                    CreationDate = item.CreationDate,
                    EventId = item.EventId,
                    ShopId = item.ShopId,
                    Reference = item.Reference,
                    Severity = (byte)ConvertToScxNotificationSeverity(item.Severity),
                    NotificationDetails =
                    [
                        new()
                        {
                            Message = item.Message
                        }
                    ]
                });

                // ToList materializes the projection, so every row is mapped before the service
                // receives the batch.
                scxNotificationService.SyncToDatabase(scxNotifications.ToList());
            }
        }
        catch (Exception)
        {
            offerMigrationFailed = true;
        }
        #endregion
        
        #region Bestellungswarnungen
        try
        {
            var scxOrderItemWarnings = trans.Query<ScxOrderItemWarning>(@"SELECT * FROM dbo.limit_orderitem_warning");

            if (scxOrderItemWarnings.Any())
            {
                // This uses the same projection as for offers, except that the id comes from
                // kAuftrag and the type is OrderItem.
                var scxNotifications = scxOrderItemWarnings.Select(item => new ScxNotification
                {
                    IdId = item.AuftragId,
                    Reference = item.Reference,
                    Severity = (byte)ConvertToScxNotificationSeverity(item.Severity),
                    Type = (byte)CYLATRO.Wawi.Sync.Core.Domain.Scx.TableEntities.Entities.Base.ScxNotificationBase.ScxNotificationType.OrderItem,
                    EventId = item.EventId,
                    CreationDate = item.CreationDate,
                    ShopId = item.ShopId,
                    NotificationDetails =
                    [
                        new()
                        {
                            Message = item.Message
                        }
                    ]
                });

                scxNotificationService.SyncToDatabase(scxNotifications.ToList());
            }
        }
        catch (Exception)
        {
            orderMigrationFailed = true;
        }
        #endregion

        // A table is only dropped when its migration block did not fail; IF EXISTS lets the task run
        // against a database where the tables are already gone.
        if (!orderMigrationFailed)
        {
            trans.ExecuteNonQuery(@"DROP TABLE IF EXISTS dbo.limit_orderitem_warning");
        }

        if (!offerMigrationFailed)
        {
            trans.ExecuteNonQuery(@"DROP TABLE IF EXISTS dbo.limit_offer_warning");
        }

        #endregion
    }

    /// <summary>
    /// Holds the columns shared by both legacy warning tables; the Column attributes give the
    /// legacy column name behind each property.
    /// </summary>
    private class ScxOfferWarningBase
    {
        [Column("cEventId")] public string EventId { get; set; }

        [Column("dCreationDate")] public DateTime CreationDate { get; set; }

        [Column("cSeverity")] public string Severity { get; set; }

        [Column("cMessage")] public string Message { get; set; }

        [Column("kShop")] public int ShopId { get; set; }

        [Column("cReference")] public string Reference { get; set; }
    }
    private class ScxOrderItemWarning : ScxOfferWarningBase
    {
        [Column("cOrderItemId")] public string OrderItemId { get; set; }
        
        [Column("kAuftrag")] public int AuftragId { get; set; }
    }
    private class ScxOfferWarning : ScxOfferWarningBase
    {
        [Column("kOffer")] public long OfferId { get; set; }
    }
    
    #endregion
    #region Private Methods
    /// <summary>
    /// Maps the text case-insensitively: "info" gives Info, "Warning" gives Warning, and any other
    /// text, such as "ERROR", gives Danger. A null value throws on the Equals call, and the
    /// caller's catch records that as a failed block.
    /// </summary>
    private static ScxNotificationSeverity ConvertToScxNotificationSeverity(string message)
    {
        return message.Equals("INFO", StringComparison.InvariantCultureIgnoreCase) ? ScxNotificationSeverity.Info : message.Equals("WARNING", StringComparison.InvariantCultureIgnoreCase) ?
            ScxNotificationSeverity.Warning : ScxNotificationSeverity.Danger;
    }
    #endregion
}

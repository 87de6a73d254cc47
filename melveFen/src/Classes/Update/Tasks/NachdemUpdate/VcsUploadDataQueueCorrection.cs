using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using melveFen.Classes.Update.Interface;
using CYLATRO.Shared.Extensions;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories.Amazon;
using CYLATRO.Database.ResultSetReaders;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    public class VcsUploadDataQueueCorrection : IPostVersionedUpdateTask
    {
        public int Sort => 1;
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework) { }

        /// <summary>
        /// Makes kUser NOT NULL in tMailingAttachment, tAnreden and tContactPerson, and nullable in
        /// both transaction tables, each statement with a 7200-second timeout. SQL Server rejects
        /// the NOT NULL change while NULL rows remain, which is why the tAnreden update in
        /// StillMissingIds clears them.
        /// </summary>
        private void FillEmptyUserIdsAndTransactionId(SqlConnection connection)
        {
            connection.ExecuteNonQuery("ALTER TABLE dbo.tMailingAttachment ALTER COLUMN kUser int NOT NULL", commandTimeout: 7200);
            connection.ExecuteNonQuery("ALTER TABLE dbo.tAnreden ALTER COLUMN kUser int NOT NULL", commandTimeout: 7200);
            connection.ExecuteNonQuery("ALTER TABLE dbo.tInvoiceTransaction ALTER COLUMN kUser int NULL", commandTimeout: 7200);
            connection.ExecuteNonQuery("ALTER TABLE dbo.tReceiptTransaction ALTER COLUMN kUser int NULL", commandTimeout: 7200);
            connection.ExecuteNonQuery("ALTER TABLE dbo.tContactPerson ALTER COLUMN kUser int NOT NULL", commandTimeout: 7200);
        }

        private void StillMissingIds(SqlConnection connection)
        {
            // Only rows holding 0 or NULL are set to user 1; rows with any other kUser keep their
            // value.
            connection.ExecuteNonQuery(@"UPDATE dbo.tAnreden SET kUser = 1 WHERE kUser = 0 OR kUser IS NULL", commandTimeout: 7200);
        }

        /// <summary>
        /// Invoice ids and credit ids are handled in two separate passes. An entity with both ids
        /// positive is updated twice, and a Gutschrift match overwrites the Rechnung values. With
        /// 650 entities having RechnungId above 0, the sets hold 300, 300 and 50, giving three
        /// queries and three Update calls.
        /// </summary>
        private void FillEntityIds(SqlConnection connection, VcsUploadDataQueueRepository repository, List<VcsUploadDataQueueEntity> entities)
        {
            foreach (var entitySet in entities.Where(e => e.RechnungId > 0).InSetsOf(300))
            {
                var dbData = connection.Query<VcsUploadDataQueueData>(
                    @"SELECT kUser, kVorgang, cTransactionId FROM dbo.tInvoiceTransaction WHERE kVorgang IN (" + string.Join(",", entitySet.Select(e => e.RechnungId)) + ")")
                    .ToList();
                // Keeps only the first row per kVorgang, so when a Vorgang has several transaction
                // rows, whichever row the query returns first supplies the ids. The SQL has no
                // ORDER BY.
                dbData = dbData.DistinctBy(e => e.VorgangId).ToList();
                foreach (var vcsUploadDataQueueEntity in entitySet)
                {
                    var queueData = dbData.FirstOrDefault(item => item.VorgangId == vcsUploadDataQueueEntity.RechnungId);
                    // An entity with no matching row keeps its current UserId and TransactionId,
                    // yet it is still passed to Update with the rest of its set.
                    if (queueData != null)
                    {
                        vcsUploadDataQueueEntity.UserId = queueData.UserId;
                        vcsUploadDataQueueEntity.TransactionId = queueData.TransactionId;
                    }
                }
                // Writes each set of up to 300 entities as soon as it is filled, so entities in
                // sets already processed are saved even if a later set fails.
                repository.Update(entitySet);
            }
            foreach (var entitySet in entities.Where(e => e.GutschriftId > 0).InSetsOf(300))
            {
                var dbData = connection.Query<VcsUploadDataQueueData>(
                    @"SELECT kUser, kVorgang, cTransactionId FROM dbo.tReceiptTransaction WHERE kVorgang IN (" + string.Join(",", entitySet.Select(e => e.GutschriftId)) + ")")
                    .ToList();
                dbData = dbData.DistinctBy(e => e.VorgangId).ToList();
                foreach (var vcsUploadDataQueueEntity in entitySet)
                {
                    var queueData = dbData.FirstOrDefault(item => item.VorgangId == vcsUploadDataQueueEntity.GutschriftId);
                    if (queueData != null)
                    {
                        vcsUploadDataQueueEntity.UserId = queueData.UserId;
                        vcsUploadDataQueueEntity.TransactionId = queueData.TransactionId;
                    }
                }
                repository.Update(entitySet);
            }
        }
        
        /// <summary>
        /// Follows the same batching, deduplication and copy steps as FillEntityIds. The only
        /// difference is that the Query calls here also pass default MissingPropertiesAction and
        /// MultipleResultSetsOption values plus an array of SqlParameters.
        /// </summary>
        private void FillEntityIdsFromBian(SqlConnection connection, VcsUploadDataQueueRepository repository, List<VcsUploadDataQueueEntity> entities)
        {
            foreach (var entitySet in entities.Where(e => e.RechnungId > 0).InSetsOf(300))
            {
                var dbData = connection.Query<VcsUploadDataQueueData>(
                    @"SELECT kUser, kVorgang, cTransactionId FROM dbo.tInvoiceTransaction WHERE kVorgang IN (" + string.Join(",", entitySet.Select(e => e.RechnungId)) + ")", default(MissingPropertiesAction), default(MultipleResultSetsOption),
                    new IDbDataParameter[] { new SqlParameter("@param1", "value1") })
                    .ToList();
                dbData = dbData.DistinctBy(e => e.VorgangId).ToList();
                foreach (var vcsUploadDataQueueEntity in entitySet)
                {
                    var queueData = dbData.FirstOrDefault(item => item.VorgangId == vcsUploadDataQueueEntity.RechnungId);
                    if (queueData != null)
                    {
                        vcsUploadDataQueueEntity.UserId = queueData.UserId;
                        vcsUploadDataQueueEntity.TransactionId = queueData.TransactionId;
                    }
                }
                repository.Update(entitySet);
            }
            foreach (var entitySet in entities.Where(e => e.GutschriftId > 0).InSetsOf(300))
            {
                var dbData = connection.Query<VcsUploadDataQueueData>(
                    @"SELECT kUser, kVorgang, cTransactionId FROM dbo.tReceiptTransaction WHERE kVorgang IN (" + string.Join(",", entitySet.Select(e => e.GutschriftId)) + ")", default(MissingPropertiesAction), default(MultipleResultSetsOption),
                    new IDbDataParameter[] { new SqlParameter("@param1", "value1"), new SqlParameter("@param2", "value2") })
                    .ToList();
                dbData = dbData.DistinctBy(e => e.VorgangId).ToList();
                foreach (var vcsUploadDataQueueEntity in entitySet)
                {
                    var queueData = dbData.FirstOrDefault(item => item.VorgangId == vcsUploadDataQueueEntity.GutschriftId);
                    if (queueData != null)
                    {
                        vcsUploadDataQueueEntity.UserId = queueData.UserId;
                        vcsUploadDataQueueEntity.TransactionId = queueData.TransactionId;
                    }
                }
                repository.Update(entitySet);
            }
        }
        
        public Version StartVersion => new Version(1, 5, 9, 0);

        /// <summary>
        /// Row shape for the transaction queries; the Column attributes map kUser, kVorgang and
        /// cTransactionId onto the property names used in the matching code.
        /// </summary>
        class VcsUploadDataQueueData
        {
            [Column("kUser")]
            public int UserId { get; set; }
            [Column("kVorgang")]
            public int VorgangId { get; set; }
            [Column("cTransactionId")]
            public string TransactionId { get; set; }
        }
    }
}

/*
 * Reads the VCS Lite upload queue with the account of each entry, newest document date first.
 * FindAll turns each filter value that is set into one WHERE condition through the local Wo, which
 * also adds the matching parameter. All conditions are joined with AND, so an empty filter returns
 * the whole queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the VCS-Lite upload queue (Amazon.tVcsLiteUploadQueue) with its account (pf_user), narrowed by the list's
    /// filter, through the connection its data source hands in. The values go as parameters.
    /// </summary>
    public class VcsLiteBeleguploadRepository
    {
        /// <summary>
        /// The connection handed in by the caller; FindAll runs its query on it.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public VcsLiteBeleguploadRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<VcsLiteBeleguploadBase> FindAll(VcsLiteBeleguploadFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // Names each parameter after the count so far (@p0, @p1, ...), so names never collide.
            // The {0} in the condition becomes that name and may appear more than once.
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(name, wert);
                bedingungen.Add(string.Format(bedingung, name));
            }

            if (filter.AmazonUserForBinding is string amazonUser)
                Wo("pf_user.cName = {0}", amazonUser);
            // Alle adds no status condition; any other value is compared to nStatus by its integer
            // value.
            if (filter.BeleguploadUiStatus != AmazonBeleguploadUiStatus.Alle)
                Wo("tVcsLiteUploadQueue.nStatus = {0}", (int)filter.BeleguploadUiStatus);
            // A null or negative Belegtyp adds no condition.
            if (filter.Belegtyp != null && filter.Belegtyp.Value >= 0)
                Wo("tVcsLiteUploadQueue.nBelegtyp = {0}", filter.Belegtyp.Value);
            // The range is half-open: Von is included and Bis is excluded, so a document dated
            // exactly at Bis is not listed. Either end may be left open on its own.
            if (filter.AmazonZeitraum.Von is DateTime von)
                Wo("tVcsLiteUploadQueue.dBelegdatumUtc >= {0}", von);
            if (filter.AmazonZeitraum.Bis is DateTime bis)
                Wo("tVcsLiteUploadQueue.dBelegdatumUtc < {0}", bis);
            // One parameter serves both LIKE tests because Wo puts the same name into each {0}.
            if (!string.IsNullOrEmpty(filter.SearchText))
                Wo("(tVcsLiteUploadQueue.cOrderId LIKE {0} OR tVcsLiteUploadQueue.cBelegnummer LIKE {0})", "%" + filter.SearchText + "%");

            var sql = @"SELECT tVcsLiteUploadQueue.kVcsLiteUploadQueue AS VcsLiteUploadQueueId, tVcsLiteUploadQueue.kExternerBeleg AS ExternerBelegId,
                      tVcsLiteUploadQueue.kUser AS UserId, tVcsLiteUploadQueue.cOrderId AS OrderId, tVcsLiteUploadQueue.nBelegtyp AS Belegtyp,
                      tVcsLiteUploadQueue.cBelegnummer AS Belegnummer, tVcsLiteUploadQueue.dBelegdatumUtc AS BelegdatumUtc,
                      tVcsLiteUploadQueue.dLetzteStatusAenderung AS LetzteStatusAenderungUtc, tVcsLiteUploadQueue.nStatus AS UiStatus,
                      tVcsLiteUploadQueue.dAusgabeGestartetUtc AS AusgabeGestartetUtc, tVcsLiteUploadQueue.dAusgabeBeendetUtc AS AusgabeBeendetUtc,
                      tVcsLiteUploadQueue.dUploadErfolgtUtc AS UploadErfolgtUtc, tVcsLiteUploadQueue.cMeldung AS Meldung,
                      tVcsLiteUploadQueue.nAusgabeVersuche AS AusgabeVersuche, tVcsLiteUploadQueue.nUploadVersuche AS UploadVersuche
                  FROM Amazon.tVcsLiteUploadQueue
                  LEFT JOIN dbo.pf_user ON pf_user.kUser = tVcsLiteUploadQueue.kUser"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY tVcsLiteUploadQueue.dBelegdatumUtc DESC";

            // The rows are read completely before returning.
            return _connection.Query<VcsLiteBeleguploadBase>(sql, parameter).ToList();
        }
    }
}

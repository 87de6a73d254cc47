/*
 * Builds one SELECT over the IDU upload queue and joins each row's account, adding a WHERE
 * condition only for the filter criteria that are set. Each value gets its own numbered parameter,
 * so the SQL text holds no user input. The query runs when FindAll is called, not when its result
 * is enumerated. FindKonten is independent of FindAll and needs no filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonBelegupload;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the IDU upload queue (Amazon.tIduUploadQueue) with its account (pf_user), narrowed by the list's filter
    /// (the one the VCS Lite upload list has), and the Amazon accounts a document may be assigned to, through the
    /// connection its data source hands in. The values go as parameters.
    /// </summary>
    public class IduBeleguploadRepository
    {
        /// <summary>
        /// Held for the repository's lifetime; neither method opens or disposes it, so its owner
        /// does.
        /// </summary>
        private readonly IDatabaseConnection _connection;

        public IduBeleguploadRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// With no criterion set, the query has no WHERE clause and returns the whole queue, newest
        /// document date first.
        /// </summary>
        public IEnumerable<IduBeleguploadBase> FindAll(VcsLiteBeleguploadFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // Adds a condition and its value together. The parameter is named from the
            // dictionary's current count, so names run @p0, @p1, … and never repeat. Example: an
            // account and a status give "pf_user.cName = @p0" and "tIduUploadQueue.nStatus = @p1".
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(name, wert);
                // string.Format fills every {0} with the same name, so the search condition reuses
                // one parameter twice. A literal brace in a condition would have to be doubled.
                bedingungen.Add(string.Format(bedingung, name));
            }

            // pf_user is LEFT JOINed, so a queue row without an account still appears, but it
            // drops out once an account is chosen.
            if (filter.AmazonUserForBinding is string amazonUser)
                Wo("pf_user.cName = {0}", amazonUser);
            if (filter.BeleguploadUiStatus != AmazonBeleguploadUiStatus.Alle)
                Wo("tIduUploadQueue.nStatus = {0}", (int)filter.BeleguploadUiStatus);
            // A missing or negative document type narrows nothing.
            if (filter.Belegtyp != null && filter.Belegtyp.Value >= 0)
                Wo("tIduUploadQueue.nBelegtyp = {0}", filter.Belegtyp.Value);
            if (filter.AmazonZeitraum.Von is DateTime von)
                Wo("tIduUploadQueue.dBelegdatum >= {0}", von);
            // The upper bound is exclusive: with Bis at midnight, documents dated on that day are
            // left out.
            if (filter.AmazonZeitraum.Bis is DateTime bis)
                Wo("tIduUploadQueue.dBelegdatum < {0}", bis);
            if (!string.IsNullOrEmpty(filter.SearchText))
                Wo("(tIduUploadQueue.cOrderId LIKE {0} OR tIduUploadQueue.cBelegnummer LIKE {0})", "%" + filter.SearchText + "%");

            var sql = @"SELECT tIduUploadQueue.kIduUploadQueue AS IduUploadQueueId, tIduUploadQueue.kBeleg AS BelegId,
                      tIduUploadQueue.kUser AS UserId, tIduUploadQueue.cOrderId AS OrderId, tIduUploadQueue.nBelegtyp AS Belegtyp,
                      tIduUploadQueue.cBelegnummer AS Belegnummer, tIduUploadQueue.dBelegdatum AS Belegdatum,
                      tIduUploadQueue.dLetzteStatusAenderung AS LetzteStatusAenderungUtc, tIduUploadQueue.nStatus AS UiStatus,
                      tIduUploadQueue.dAusgabeGestartetUtc AS AusgabeGestartetUtc, tIduUploadQueue.dAusgabeBeendetUtc AS AusgabeBeendetUtc,
                      tIduUploadQueue.dUploadErfolgtUtc AS UploadErfolgtUtc, tIduUploadQueue.cMeldung AS Meldung,
                      tIduUploadQueue.nAusgabeVersuche AS AusgabeVersuche, tIduUploadQueue.nUploadVersuche AS UploadVersuche,
                      tIduUploadQueue.nHerkunftstyp AS Herkunftstyp
                  FROM Amazon.tIduUploadQueue
                  LEFT JOIN dbo.pf_user ON pf_user.kUser = tIduUploadQueue.kUser"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY tIduUploadQueue.dBelegdatum DESC";

            // ToList reads all rows before returning.
            return _connection.Query<IduBeleguploadBase>(sql, parameter).ToList();
        }

        /// <summary>The Amazon accounts, by name.</summary>
        public List<AmazonKonto> FindKonten()
        {
            return _connection.Query<AmazonKonto>("SELECT pf_user.kUser AS Id, pf_user.cName AS Name FROM dbo.pf_user ORDER BY pf_user.cName").ToList();
        }
    }
}

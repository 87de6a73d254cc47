using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Gateways.Shipping.Tracking;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;
using CYLATRO.Database;

namespace CYLATRO.Data.DataGateway.Gateways.Shipping.Tracking
{
    /// <summary>
    /// The tracking of the shipments' packages (dbo.tVersand with its tracking number cIdentCode): the tracking queue is
    /// Shipping.tPackage (the packages that the tracking worker registers) with each package's status and last update,
    /// the carrier's status updates are Shipping.tTrackingState, the tracking's messages Shipping.tTrackingMessage.
    /// </summary>
    public class TrackingDataGateway : DataGatewayBase, ITrackingDataGateway
    {
        private const string PackageColumns = "tVersand.kVersand, tVersand.cIdentCode, tVersand.dErstellt, tPackage.nTrackingStatus, tPackage.dAktualisiert";

        /// <summary>The states after which a package is no longer tracked.</summary>
        private static readonly int[] Abgeschlossen = { (int)TrackingStatus.Delivered, (int)TrackingStatus.ManuallySolved, (int)TrackingStatus.Deregistered };

        public TrackingDataGateway(Func<IDatabaseConnection> connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// The queued packages not yet finished, created within the last days and not updated within the last hours
        /// (never updated ones first), at most <paramref name="count"/>.
        /// </summary>
        public TrackablePackageDto[] GetRecentTrackablePackages(int count, int minAgeToUpdateInHours, int maxAgeToUpdateInDays) =>
            Query<TrackablePackageDto>("SELECT TOP(@count) " + PackageColumns + @" FROM dbo.tVersand JOIN Shipping.tPackage ON tPackage.kVersand = tVersand.kVersand
WHERE tPackage.nTrackingStatus NOT IN @abgeschlossen AND tVersand.dErstellt >= DATEADD(DAY, -@maxAgeToUpdateInDays, GETDATE())
    AND (tPackage.dAktualisiert IS NULL OR tPackage.dAktualisiert <= DATEADD(HOUR, -@minAgeToUpdateInHours, GETDATE()))
ORDER BY tPackage.dAktualisiert",
                new { count, abgeschlossen = Abgeschlossen, minAgeToUpdateInHours, maxAgeToUpdateInDays }).ToArray();

        public TrackablePackageDto[] GetTrackablePackageByKVersand(IList<int> keys) =>
            Query<TrackablePackageDto>("SELECT " + PackageColumns + " FROM dbo.tVersand LEFT JOIN Shipping.tPackage ON tPackage.kVersand = tVersand.kVersand WHERE tVersand.kVersand IN @kVersand",
                new { kVersand = keys.ToArray() }).ToArray();

        /// <summary>Replaces each package's status updates by the ones given.</summary>
        public void UpdateTrackingStates(IDictionary<int, IList<TrackingStateDto>> trackingStateDtoList) =>
            Run(db =>
            {
                using (var batch = db.BeginBatch())
                {
                    foreach (var package in trackingStateDtoList)
                    {
                        batch.ExecuteNonQuery("DELETE FROM Shipping.tTrackingState WHERE kVersand = @kVersand", new { kVersand = package.Key });
                        foreach (var state in package.Value)
                        {
                            batch.ExecuteNonQuery(@"INSERT INTO Shipping.tTrackingState (kVersand, dZeitstempel, nStatus, cTrackingStatusExtern, cLocation, cMessage)
VALUES (@kVersand, @dZeitstempel, @nStatus, @cTrackingStatusExtern, @cLocation, @cMessage)",
                                new { kVersand = package.Key, dZeitstempel = state.Zeitstempel, nStatus = (int)state.Status, cTrackingStatusExtern = state.TrackingStatusExtern, cLocation = state.Location, cMessage = state.Message });
                        }
                    }
                }

                return 0;
            });

        /// <summary>Sets the status of the queued packages and marks them as updated now.</summary>
        public void UpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> dictionary) =>
            WriteQueue(dictionary, false);

        public void SaveTrackingMessage(TrackingMessageDto dto) =>
            Execute(@"INSERT INTO Shipping.tTrackingMessage (kVersand, dZeitstempel, nType, cCode, nMessageSource, cMessage)
VALUES (@kVersand, @Zeitstempel, @Type, @Code, @MessageSource, @Message)",
                new { dto.kVersand, dto.Zeitstempel, dto.Type, dto.Code, dto.MessageSource, dto.Message });

        /// <summary>As <see cref="UpdateTrackingQueue"/>; shipments not queued yet are queued with the status, due at once.</summary>
        public void InserIntoOrUpdateTrackingQueue(Dictionary<TrackingStatus, IList<int>> trackingQueueDictionary) =>
            WriteQueue(trackingQueueDictionary, true);

        private void WriteQueue(Dictionary<TrackingStatus, IList<int>> queue, bool insert) =>
            Run(db =>
            {
                using (var batch = db.BeginBatch())
                {
                    foreach (var status in queue)
                    {
                        var parameters = new { nTrackingStatus = (int)status.Key, kVersand = status.Value.ToArray() };
                        batch.ExecuteNonQuery("UPDATE Shipping.tPackage SET nTrackingStatus = @nTrackingStatus, dAktualisiert = GETDATE() WHERE kVersand IN @kVersand", parameters);
                        if (insert)
                        {
                            batch.ExecuteNonQuery(@"INSERT INTO Shipping.tPackage (kVersand, nTrackingStatus) SELECT tVersand.kVersand, @nTrackingStatus FROM dbo.tVersand
WHERE tVersand.kVersand IN @kVersand AND NOT EXISTS (SELECT 1 FROM Shipping.tPackage WHERE tPackage.kVersand = tVersand.kVersand)", parameters);
                        }
                    }
                }

                return 0;
            });
    }
}

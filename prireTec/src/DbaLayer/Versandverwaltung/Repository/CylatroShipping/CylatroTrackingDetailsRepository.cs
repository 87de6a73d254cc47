/*
 * Reads every tracking state stored for one package key and turns each row into a
 * CylatroTrackingDetail, newest timestamp first. A non-positive KVersand returns an empty sequence
 * without running a query. Otherwise one query runs, and its rows are converted and materialised
 * with ToList, so callers can enumerate the result repeatedly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Shipping.Tracking;
using prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket;

namespace prireTec.DbaLayer.Versandverwaltung.Repository.CylatroShipping
{
    /// <summary>
    /// Liest die Statusmeldungen der Versanddienstleister zu einem Paket, die die Sendungsverfolgung in Shipping.tTrackingState
    /// ablegt, die neueste zuerst.
    /// </summary>
    public class CylatroTrackingDetailsRepository
    {
        public IEnumerable<CylatroTrackingDetail> FindByFilter(CylatroTrackingDetailFilter filter)
        {
            if (filter.KVersand <= 0)
            {
                return Enumerable.Empty<CylatroTrackingDetail>();
            }

            // Rows with equal timestamps are ordered by the higher kState first, so the order
            // stays the same between calls. SQL Server sorts NULL as lowest, so in this descending
            // order a row without dZeitstempel comes last. kState and nStatus have no null check,
            // so a NULL in either makes Convert.ToInt32 throw.
            return DB.getDataRows(@"SELECT kState, dZeitstempel, nStatus, cTrackingStatusExtern, cLocation, cMessage FROM Shipping.tTrackingState
                                    WHERE kVersand = @kVersand ORDER BY dZeitstempel DESC, kState DESC", new pelriTix("@kVersand", filter.KVersand))
                .Rows.Cast<DataRow>()
                .Select(oRow => new CylatroTrackingDetail
                {
                    kState = Convert.ToInt32(oRow["kState"]),
                    Zeitstempel = oRow.IsNull("dZeitstempel") ? (DateTime?)null : Convert.ToDateTime(oRow["dZeitstempel"]),
                    Status = (TrackingStatus)Convert.ToInt32(oRow["nStatus"]),
                    TrackingStatusExtern = oRow.IsNull("cTrackingStatusExtern") ? string.Empty : Convert.ToString(oRow["cTrackingStatusExtern"]),
                    Location = oRow.IsNull("cLocation") ? string.Empty : Convert.ToString(oRow["cLocation"]),
                    Message = oRow.IsNull("cMessage") ? string.Empty : Convert.ToString(oRow["cMessage"])
                })
                .ToList();
        }
    }
}

/*
 * Reads the tracking messages of one package key into CylatroTrackingMessage objects, newest
 * first. A non-positive KVersand returns an empty sequence before any query runs. Otherwise the
 * rows are converted and materialised with ToList.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYLATRO.Wawi.TrackAndTrace.Contracts.Data;
using prireTec.BusinessLayer.Versandverwaltung.CylatroTrackingPaket;

namespace prireTec.DbaLayer.Versandverwaltung.Repository.CylatroShipping
{
    /// <summary>
    /// Liest die Meldungen der Sendungsverfolgung zu einem Paket (Shipping.tTrackingMessage), die neueste zuerst.
    /// </summary>
    public class CylatroTrackingMessageRepository
    {
        public IEnumerable<CylatroTrackingMessage> FindByFilter(CylatroTrackingMessageFilter filter)
        {
            if (filter.KVersand <= 0)
            {
                return Enumerable.Empty<CylatroTrackingMessage>();
            }

            // Rows with equal timestamps are ordered by kTrackingMessage descending; that column
            // is only sorted on and is not selected. Unlike cCode and cMessage, dZeitstempel,
            // nType and nMessageSource have no null check, so a NULL in any of them makes its
            // Convert call throw.
            return DB.getDataRows(@"SELECT kVersand, dZeitstempel, nType, cCode, nMessageSource, cMessage FROM Shipping.tTrackingMessage
                                    WHERE kVersand = @kVersand ORDER BY dZeitstempel DESC, kTrackingMessage DESC", new pelriTix("@kVersand", filter.KVersand))
                .Rows.Cast<DataRow>()
                .Select(oRow => new CylatroTrackingMessage
                {
                    kVersand = Convert.ToInt32(oRow["kVersand"]),
                    Zeitstempel = Convert.ToDateTime(oRow["dZeitstempel"]),
                    Type = (TrackingMessageStatus)Convert.ToInt32(oRow["nType"]),
                    Code = oRow.IsNull("cCode") ? string.Empty : Convert.ToString(oRow["cCode"]),
                    MessageSource = (TrackingMessageSource)Convert.ToInt32(oRow["nMessageSource"]),
                    Message = oRow.IsNull("cMessage") ? string.Empty : Convert.ToString(oRow["cMessage"])
                })
                .ToList();
        }
    }
}

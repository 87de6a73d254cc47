/*
 * Builds one SELECT over the channel events with their shop, adding a numbered parameter and a
 * condition for each filter criterion that is set. Each event carries the message of its first
 * detail row, and the search looks at that message as well as the event's reference. The rows are
 * read at once, newest event first.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Database;
using CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums;
using prireTec.BusinessLayer.Marktplatzverwaltung.ScxWichtigeEreignisse;

namespace prireTec.DbaLayer.Marktplatzverwaltung.Repository
{
    /// <summary>
    /// Reads the further channels' events (SCX.tNotification) with their shop (dbo.tShop, dbo.tShopScx), narrowed by the
    /// list's filter, through the connection its data source hands in; the first line of each event's details
    /// (SCX.tNotificationDetail) is its message. The values go as parameters.
    /// </summary>
    public class ScxWichtigeEreignisseRepository
    {
        private readonly IDatabaseConnection _connection;

        public ScxWichtigeEreignisseRepository(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        public IEnumerable<ScxWichtigesEreignisBase> FindAll(ScxWichtigeEreignisseFilter filter)
        {
            var bedingungen = new List<string>();
            var parameter = new Dictionary<string, object>();
            // Adds a condition and its value together. Parameter names come from the current count
            // (@p0, @p1, …), so they never clash, and every {0} in the condition becomes that
            // name.
            void Wo(string bedingung, object wert)
            {
                var name = "@p" + parameter.Count;
                parameter.Add(name, wert);
                bedingungen.Add(string.Format(bedingung, name));
            }

            if (filter.Channel is string channel)
                Wo("tShopScx.cChannel = {0}", channel);
            // The Any members of severity and type mean "no narrowing". A chosen value is compared
            // as its byte value.
            if (filter.Severity != ScxNotificationSeverity.Any)
                Wo("tNotification.nSeverity = {0}", (byte)filter.Severity);
            if (filter.Type != ScxNotificationType.Any)
                Wo("tNotification.nTyp = {0}", (byte)filter.Type);
            if (!string.IsNullOrEmpty(filter.Suchtext))
                Wo("(tNotification.cReferenz LIKE {0} OR Meldung.cNachricht LIKE {0})", "%" + filter.Suchtext + "%");

            // OUTER APPLY with TOP (1) ordered by detail key takes the lowest-keyed detail row as
            // the message. An event without details still appears, with a null message. Because
            // Meldung is part of FROM, the WHERE clause can filter on it.
            var sql = @"SELECT tNotification.kNotification AS Id, tNotification.nTyp AS Typ, tNotification.nSeverity AS Severity,
                      tNotification.kEntity AS EntityId, tNotification.kShop AS ShopId, tShop.cName AS Shopname, tShopScx.cChannel AS Channel,
                      tNotification.cReferenz AS Referenz, Meldung.cNachricht AS Meldung, tNotification.dErstelltUtc AS ErstelltUtc,
                      tNotification.nGelesen AS Gelesen
                  FROM SCX.tNotification
                  LEFT JOIN dbo.tShop ON tShop.kShop = tNotification.kShop
                  LEFT JOIN dbo.tShopScx ON tShopScx.kShop = tNotification.kShop
                  OUTER APPLY (SELECT TOP (1) tNotificationDetail.cNachricht FROM SCX.tNotificationDetail
                      WHERE tNotificationDetail.kNotification = tNotification.kNotification
                      ORDER BY tNotificationDetail.kNotificationDetail) AS Meldung"
                      + (bedingungen.Count > 0 ? " WHERE " + string.Join(" AND ", bedingungen) : string.Empty)
                      + " ORDER BY tNotification.dErstelltUtc DESC";

            return _connection.Query<ScxWichtigesEreignisBase>(sql, parameter).ToList();
        }
    }
}

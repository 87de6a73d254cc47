using System;
using CYLATRO.Database;
using CYLATRO.Wawi.Contracts.CoreConnector;
using prireTec;

namespace melveFen.WawiKern.CoreConnector
{
    /// <summary>
    /// Hands the fulfillment network's results to the core: a shipment the fulfiller reports is written to the
    /// delivery note's open shipment in dbo.tVersand (a new one when it has none), as the shipping data import does.
    /// </summary>
    public class FulfillmentCoreConnector : IFulfillmentCoreConnector
    {
        private const string VersandSql = @"DECLARE @kVersand INT = (SELECT TOP 1 kVersand FROM dbo.tVersand WHERE kLieferschein = @kLieferschein AND dVersendet IS NULL ORDER BY kVersand);
IF @kVersand IS NULL
    INSERT INTO dbo.tVersand (kLieferschein, kBenutzer, cIdentCode, cHinweis, dVersendet, dErstellt)
    VALUES (@kLieferschein, @kBenutzer, @cIdentCode, @cHinweis, @dVersendet, GETDATE());
ELSE
    UPDATE dbo.tVersand SET cIdentCode = @cIdentCode, cHinweis = @cHinweis, dVersendet = @dVersendet WHERE kVersand = @kVersand;";

        private readonly Func<IDatabaseConnection> _connectionFactory;

        public FulfillmentCoreConnector()
            : this(DbConnectionManager.Current.GetDatabaseConnection)
        {
        }

        public FulfillmentCoreConnector(Func<IDatabaseConnection> connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        public void MeldeVersand(string trackingNumber, string note, DateTime shippingDate, string outboundNumber, int kLieferschein)
        {
            using (var db = _connectionFactory())
            {
                db.ExecuteNonQuery(VersandSql, new
                {
                    kLieferschein,
                    kBenutzer = DB.kAngemeldeterBenutzer,
                    cIdentCode = trackingNumber,
                    cHinweis = note,
                    dVersendet = shippingDate
                });
            }
        }
    }
}

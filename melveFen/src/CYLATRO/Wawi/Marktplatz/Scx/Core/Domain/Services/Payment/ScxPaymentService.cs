using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services.Payment;
using prireTec;

namespace CYLATRO.Wawi.Marktplatz.Scx.Core.Domain.Services.Payment
{
    /// <summary>
    /// The payment methods in dbo.tZahlungsart for the SCX channels' payments (in no file, written from the status update and
    /// the cancellations that call it). A channel's payment of no known method is booked on the method "SCX" (chosen name).
    /// </summary>
    public class ScxPaymentService : IScxPaymentService
    {
        private const string DefaultName = "SCX";

        public ZahlungsartEntity GetOrCreateZahlungsart(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<ZahlungsartEntity>("SELECT TOP 1 kZahlungsart, cName FROM dbo.tZahlungsart WHERE cName = @Name ORDER BY kZahlungsart", new { Name = name }).FirstOrDefault()
                    ?? connection.Query<ZahlungsartEntity>("INSERT INTO dbo.tZahlungsart (cName) OUTPUT INSERTED.kZahlungsart, INSERTED.cName VALUES (@Name)", new { Name = name }).FirstOrDefault();
            }
        }

        public ZahlungsartEntity GetDefault()
        {
            return GetOrCreateZahlungsart(DefaultName);
        }

        public ZahlungsartEntity GetZahlungsartByIdOrFallback(ZahlungsartKey zahlungsartKey, ZahlungsartKey fallbackKey)
        {
            using (var connection = DB.DatabaseConnection())
            {
                return connection.Query<ZahlungsartEntity>(@"SELECT TOP 1 kZahlungsart, cName FROM dbo.tZahlungsart
WHERE kZahlungsart IN (@Id, @FallbackId)
ORDER BY CASE WHEN kZahlungsart = @Id THEN 0 ELSE 1 END", new { Id = zahlungsartKey?.kZahlungsart ?? 0, FallbackId = fallbackKey?.kZahlungsart ?? 0 }).FirstOrDefault();
            }
        }
    }
}

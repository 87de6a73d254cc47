using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.DbaLayer.Logging.Repository;

namespace prireTec.DbaLayer.Zahlungsabgleich.Repository
{
    /// <summary>
    /// Reads the payment matching log's entries (dbo.tZahlungsabgleichLogeintrag) of the log viewer, in the order they were
    /// written, as its filter narrows them: the session, a text in the message, the account and the least severity.
    /// </summary>
    public class ZahlungsabgleichlogeintragRepository : LogeintragRepository<ZahlungsabgleichLogeintrag>
    {
        public ZahlungsabgleichlogeintragRepository()
            : base("tZahlungsabgleichLogeintrag", "kZahlungsabgleichLogsitzung", "kZahlungsabgleichKonto")
        {
        }
    }
}

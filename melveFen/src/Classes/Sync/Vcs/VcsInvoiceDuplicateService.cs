using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using solsaTec = prireTec.classes.solsaTec;

namespace melveFen.Classes.Sync.Vcs
{
    /// <summary>
    /// Verantwortet das Stornieren von Rechnungen, die aufgrund von bereits erkannten
    /// Voucher Einlösungen beim Anlegen eines Auftrags generiert wurden.
    /// </summary>
    internal class VcsInvoiceDuplicateService
    {
        private readonly IDatabaseConnection _connection;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="VcsInvoiceDuplicateService"/> Klasse.
        /// </summary>
        /// <param name="connection">connection to database</param>
        public VcsInvoiceDuplicateService(IDatabaseConnection connection)
        {
            _connection = connection;
        }

        /// <summary>
        /// Storniert die zuvor erstellte Rechnung.
        /// </summary>
        /// <param name="rechnungIds">die ids der rechnungen</param>
        public void CancellInvoice(IEnumerable<int> rechnungIds)
        {
            IRechnungService rechnungService = this.GetDependencyResolver().GetInstance<IRechnungService>();
            // All given invoices are cancelled in one call with the reason "other" and a fixed
            // note; an empty list passes no keys.
            rechnungService.Stornieren(_connection, rechnungIds.Select(item => new RechnungKey(item)), RechnungStornogrundKey.Sonstiges,
                "Es existieren VCS Daten, die Rechnung wurde manuell storniert.");
        }
    }
}

// Stand-in: the credit notes and cancellations for the returns Amazon reports; the first commit holds neither this repository nor the returns data it works on (they come from the Amazon sync, whose API cannot be had here).
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using Microsoft.Data.SqlClient;
using prireTec.classes.solsaTec;

namespace prireTec.classes.Models.Amazon.Retouren
{
    public class AmazonRetourenRepository
    {
        public AmazonRetourenRepository()
        {
        }

        public AmazonRetourenRepository(SqlConnection connection)
        {
        }

        /// <summary>
        /// Creates a credit note or a cancellation for every open return; there are none here.
        /// </summary>
        public void CreateGutschriftOrStornoForAllRetouren()
        {
        }

        /// <summary>
        /// As <see cref="CreateGutschriftOrStornoForAllRetouren()"/>, with the invoice service that the sync's settlement call
        /// hands in; there are none here.
        /// </summary>
        public void CreateGutschriftOrStornoForAllRetouren(IRechnungCreateService rechnungCreateService)
        {
        }

        /// <summary>
        /// The credit notes the return should have had; without the returns data none is made, and
        /// <paramref name="exist"/> says none exists.
        /// </summary>
        public IEnumerable<cylatroGutschrift> CorrectInvoiceCorrection(AmazonRetoure amazonRetoure, IRechnungCreateService rechnungCreateService, ref bool exist)
        {
            exist = false;
            return Enumerable.Empty<cylatroGutschrift>();
        }

        /// <summary>
        /// The number of <paramref name="gutschrift"/>; no new number is drawn without the returns data.
        /// </summary>
        public string GenerateNewGutschriftNr(cylatroGutschrift gutschrift)
        {
            return gutschrift.cGutschriftNr;
        }

        /// <summary>
        /// The credit note that cancels <paramref name="copy"/>; without the returns data none is made.
        /// </summary>
        public cylatroGutschrift CreateInverseGutschrift(InverseGutschrift copy, int kZahlungsart, string gutschriftsNr, string newGutschriften, FbaRetoureFullfilmentStatus fbaRetoureFullfilmentStatus)
        {
            return null;
        }

        /// <summary>
        /// Removes the mappings left by the returns data; there is none here.
        /// </summary>
        public static void CleanInvalidData(SqlConnection connection)
        {
        }
    }
}

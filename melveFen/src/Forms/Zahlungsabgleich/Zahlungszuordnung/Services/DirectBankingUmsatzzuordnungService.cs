/*
 * Matches open transactions through the repository's direct-banking assignment and marks each
 * matched one as settled by setting its open amount to zero.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using privaNix;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using melveFen.Forms.Zahlungsabgleich.Resources;
using melveFen.Forms.Zahlungsabgleich.Umsatzdetails;
using melveFen.Forms.Zahlungsabgleich.ViewModels;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services
{
	internal class DirectBankingUmsatzzuordnungService : IZuordnungService
	{
		public void Run(IList<IOffenerUmsatz> offeneUmsätze)
		{
			var repository = new UmsatzzuordnungRepository();
			var zugeordneteOffeneUmsätze = repository.OrdneUmsätzeAnhandDirectBankingZu(offeneUmsätze);

			foreach (var zugeordneterOffenerUmsatz in zugeordneteOffeneUmsätze)
			{
				// Only entries returned by the repository are changed; unmatched ones keep their
				// open amount.
				zugeordneterOffenerUmsatz.BetragOffen = 0;
			}
		}
	}
}

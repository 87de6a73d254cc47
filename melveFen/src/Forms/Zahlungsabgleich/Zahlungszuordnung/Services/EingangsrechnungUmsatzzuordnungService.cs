/*
 * Matches open bank transactions against open incoming-invoice items, using the incoming-invoice
 * rule set and a new blacklist. Run loads all open items and groups them into one scored item per
 * incoming invoice. It then hands them to the base engine's matching, returning early when either
 * the transactions or the items are empty.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using prireTec.classes.solsaTec.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services
{
	internal sealed class EingangsrechnungUmsatzzuordnungService : UmsatzzuordnungEngine
	{
		public EingangsrechnungUmsatzzuordnungService(ILogger logger, IZahlungFactory zahlungFactory, IPostenScoringService postenScoringService) : base(new Rules.EingangsrechnungRuleSet(), new OffenerUmsatzBlacklist(), logger, zahlungFactory, postenScoringService)
		{
		}

		public override void Run(IList<IOffenerUmsatz> offeneUmsätze)
		{
			if (!offeneUmsätze.Any())
			{
				return;
			}

			var offeneEingangsposten = cylatroVoffenerposteneingangsrechnungList.FindAll()
				.GroupBy(offenerPosten => offenerPosten.kEingangsrechnung)
				.Select(postenGroup => new OffenerPostenEingangsrechnung(postenGroup, PostenScoringService))
				.ToList();

			if (!offeneEingangsposten.Any())
			{
				return;
			}

			Run(offeneUmsätze, offeneEingangsposten.OfType<IOffenerPosten>().ToList());
		}
	}
}

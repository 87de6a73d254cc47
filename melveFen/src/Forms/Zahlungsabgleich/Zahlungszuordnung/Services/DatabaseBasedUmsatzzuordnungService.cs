/*
 * Assigns open bank transactions through repository lookups in three passes: by transaction id to
 * outgoing payments, by transaction id, then by direct banking. Each pass hands its matches to
 * Remove, which zeroes their open amount and drops them from the caller's list. When a receiver is
 * registered for updates, Remove also sends one update notification per match, built from the
 * stored assignment.
 */
using System.Collections.Generic;
using System.Linq;
using prireTec.classes.solsaTec;
using cyteVo;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services
{
	internal sealed class DatabaseBasedUmsatzzuordnungService : IZuordnungService
	{
		private readonly UmsatzzuordnungRepository _repository;

		public DatabaseBasedUmsatzzuordnungService(UmsatzzuordnungRepository repository)
		{
			_repository = repository;
		}

		private void Remove(IList<IOffenerUmsatz> offeneUmsätze, IList<IOffenerUmsatz> zugeordnet)
		{
			// Nothing matched, so neither the list nor the repository is touched.
			if (!zugeordnet.Any())
			{
				return;
			}

			foreach (var zugeordneterUmsatz in zugeordnet)
			{
				zugeordneterUmsatz.BetragOffen = 0.0m;
				offeneUmsätze.Remove(zugeordneterUmsatz);
			}

			// No receiver would take the update, so the repository query is skipped.
			if (!cyteVo.cyteVo.IsSomethingToDo(cyteVoObjktyp.ZahlungsabgleichUmsatz, NotifyAktion.Update))
			{
				return;
			}

			// Keyed by transaction id. If one transaction has several assignments, only the first
			// is used below, and a transaction without one sends no notification.
			var zuweisungen = _repository.GetZuweisungen(zugeordnet).ToLookup(zuweisung => zuweisung.ZahlungsabgleichUmsatzId);

			foreach (var zugeordneterUmsatz in zugeordnet)
			{
				var zuweisung = zuweisungen[zugeordneterUmsatz.Id].FirstOrDefault();
				// Only one target id is set. A correction wins over an invoice, and an invoice
				// wins over an order. For example, invoice 5 with no correction gives order 0,
				// invoice 5, correction 0.
				if (zuweisung != null)
				{
					// set new amount so that a print template will print the correct remaining amount
					var zahlungsabgleichumsatz = new cylatroZahlungsabgleichumsatz
					{
						kZahlungsabgleichUmsatz =  zugeordneterUmsatz.Id,
						kZahlungsabgleichKonto = zugeordneterUmsatz.KontoId,
						Betrag = zugeordneterUmsatz.Betrag,
						cInternerKommentar = zugeordneterUmsatz.InternerKommentar,
						cKonto = zugeordneterUmsatz.Konto,
						cKontozusatz = zugeordneterUmsatz.Kontozusatz,
						cReferenzTransaktionID = zugeordneterUmsatz.ReferenzTransaktionId,
						cTransaktionID = zugeordneterUmsatz.TransaktionId,
						cName = zugeordneterUmsatz.Name,
						cVerwendungszweck = zugeordneterUmsatz.Verwendungszweck,
						cWaehrungISO = zugeordneterUmsatz.Waehrung,
						dAbgleichszeitpunkt = zugeordneterUmsatz.Abgleichszeitpunkt,
						dBuchungsdatum = zugeordneterUmsatz.Buchungsdatum,
						nBuchungstyp = (int)zugeordneterUmsatz.Buchungstyp,
						nStatus = (byte)zugeordneterUmsatz.Status,
						BetragZugewiesen = zuweisung.Betrag,
						BetragOffen = zugeordneterUmsatz.BetragOffen,
						ZuweisungszielAuftragId = zuweisung.RechnungskorrekturId == 0 && zuweisung.RechnungId == 0 ? zuweisung.AuftragId : 0,
						ZuweisungszielRechnungId = zuweisung.RechnungskorrekturId == 0 && zuweisung.RechnungId != 0 ? zuweisung.RechnungId : 0,
						ZuweisungszielRechnungskorrekturId = zuweisung.RechnungskorrekturId != 0 ? zuweisung.RechnungskorrekturId : 0
					};

					zahlungsabgleichumsatz.FilledFromDB = zahlungsabgleichumsatz.kZahlungsabgleichUmsatz != 0; 
					zahlungsabgleichumsatz.MarkClean();
					cyteVo.cyteVo.NotifyReceiver(zahlungsabgleichumsatz, cyteVoObjktyp.ZahlungsabgleichUmsatz, NotifyAktion.Update);
				}
			}
		}

		public void Run(IList<IOffenerUmsatz> offeneUmsätze)
		{
			// The order matters because each pass only sees the transactions that the earlier
			// passes left in the list.
			Remove(offeneUmsätze, _repository.OrdneUmsätzeAnhandTransactionIdZuZahlungsausgang(offeneUmsätze).ToList());
			Remove(offeneUmsätze, _repository.OrdneUmsätzeAnhandTransactionIdZu(offeneUmsätze).ToList());
			Remove(offeneUmsätze, _repository.OrdneUmsätzeAnhandDirectBankingZu(offeneUmsätze).ToList());
		}
	}
}

/*
 * Records the starting amounts of an order or an invoice. OffenerBetrag and Mahnbetrag start equal
 * to their initial values and can be changed later, while the initial values stay fixed.
 */
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;
using System.Linq;

namespace melveFen.Forms.Zahlungsabgleich.Models;

public class UmsatzuebersichtDetails
{
	private readonly decimal _mahnbetragInitial;

	public UmsatzuebersichtDetails(cylatroAuftrag bestellung)
	{
		BestellungId = bestellung.kBestellung;
		// An order on its own has no invoice, so RechnungId is 0.
		RechnungId = 0;
		OffenerBetragInitial = bestellung.OffenerBetrag;
		OffenerBetrag = OffenerBetragInitial;
		_mahnbetragInitial = 0m; // Bestellungen besitzen selbst keine Mahngebühr
		Mahnbetrag = MahnbetragInitial;
		BetragInitial = bestellung.Gesamtbetrag;
		SkontoInitial = bestellung.Skontowert;
	}

	public UmsatzuebersichtDetails(cylatroRechnung rechnung)
	{
		// Only an invoice whose nRechnungTyp is 0 takes over its order id. Any other invoice type
		// gets 0.
		BestellungId = rechnung.Eckdaten.nRechnungTyp == 0 ? rechnung.Auftrag.kBestellung : 0;
		RechnungId = rechnung.kRechnung;
		OffenerBetragInitial = rechnung.Eckdaten.fOffenerWert;
		OffenerBetrag = OffenerBetragInitial;

		// The fee comes from the first reminder whose current level equals the invoice's dunning
		// level. If there is no such reminder, or its fee is null, the fee is 0.
		var mahngebuehr = rechnung.Zahlungserinnerungen.FirstOrDefault(item => item.nMahnstufeAktuell == rechnung.Eckdaten.nMahnstufe)?.fGebuehr;
		_mahnbetragInitial = mahngebuehr.HasValue ? (decimal)mahngebuehr.Value : 0m;
		Mahnbetrag = MahnbetragInitial;
		BetragInitial = rechnung.Gesamtbetrag;
		SkontoInitial = rechnung.Skontowert;
	}

	public int RechnungId { get; }
	/// <summary>
	/// Die mit der Rechnung verknüpfte Bestellung
	/// </summary>
	public int BestellungId { get; }
	public decimal OffenerBetrag { get; set; }
	public decimal OffenerBetragInitial { get; }
	public decimal Mahnbetrag { get; set; }
	public decimal MahnbetragInitial => _mahnbetragInitial;
	public decimal BetragInitial { get; }
	public decimal SkontoInitial { get; }
	/// <summary>
	/// Neither constructor sets this, so it stays 0 until someone assigns it.
	/// </summary>
	public decimal SkontoBuchungswertInitial { get; set; }
}

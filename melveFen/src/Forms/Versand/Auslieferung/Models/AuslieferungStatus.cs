namespace melveFen.Forms.Versand.Auslieferung.Models
{

	/// <summary>
	/// Enumeration Auslieferungsstatus
	/// Abgeleitet von Auftrag.Lieferstatus. Wird benötigt um im UI die Auslieferung klassifizieren zu können
	/// </summary>
	internal enum AuslieferungStatus
	{
		/// <summary>
		/// Die Auslieferung ist gefahrlos möglich
		/// </summary>
		AuslieferungMöglich = 0,
		/// <summary>
		/// Nicht Bestellt oder Geliefert
		/// </summary>
		KeineMengen = 1,
		/// <summary>
		/// Teillieferung nicht erlaubt im Versandart
		/// </summary>
		TeillieferungNichtErlaubt = 2,
		/// <summary>
		/// Auftragssplit nicht erlaubt, da Zahlungsmodul. Es muss cylatroCheckOut >= 8.0.8 im Zahlungsmodul vorhanden sein
		/// </summary>
		AuftragssplitNichtErlaubtZahlungsmodul = 3,
		/// <summary>
		/// Auftragssplit nicht erlaubt, da Rechnungen im Auftrag vorhanden sind
		/// </summary>
		AuftragssplitNichtErlaubtRechnung = 4,
		/// <summary>
		/// Auftragssplit nicht erlaubt, da Kombiartikel
		/// </summary>
		AuftragssplitNichtErlaubtKombiartikel = 5,
		/// <summary>
		/// Dies ist eine Teillieferung oder Nachlieferung
		/// </summary>
		Teillieferung = 6,
		/// <summary>
		/// Es fehlen Seriennummern in einen oder mehreren Positionen
		/// </summary>
		FehlendeSeriennummern = 7,
		/// <summary>
		/// Es gibt noch freie Seriennummern im Lieferumfang
		/// </summary>
		LeereSeriennummern = 8,
	}
}

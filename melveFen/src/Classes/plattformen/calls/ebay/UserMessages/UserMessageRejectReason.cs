namespace melveFen.Classes.plattformen.calls.ebay.UserMessages;

/// <summary>
/// Gründe, warum eine eingebettete Insert-Anweisung nicht in die Warteschlange übernommen wird.
/// </summary>
internal enum UserMessageRejectReason
{
	/// <summary>
	/// Übernommen.
	/// </summary>
	None,

	/// <summary>
	/// Leer.
	/// </summary>
	Empty,

	/// <summary>
	/// Entspricht nicht der gewünschten Einfüge-Anweisung.
	/// </summary>
	NotMatching,

	/// <summary>
	/// Identifikationsnummer außerhalb von bigint.
	/// </summary>
	IdOutOfRange,

	/// <summary>
	/// Erstellungszeitpunkt nicht als Datetime ab 1753-01-01 interpretierbar.
	/// </summary>
	InvalidCreated,

	/// <summary>
	/// Zeitüberschreitung während des Abgleichs.
	/// </summary>
	Timeout,
}

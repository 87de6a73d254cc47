using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Common;

/// <summary>
/// Entfernt die gesperrten Transaktionen
/// </summary>
internal sealed class RemoveBlockedTransactionManager
{
	/// <summary>
	/// Eine Liste von Transaktionen
	/// </summary>
	private readonly IZahlungsabgleichTransaktionList _transaktionen;

	/// <summary>
	/// Initialisiert eine neue Instanz der <see cref="RemoveBlockedTransactionManager"/> Klasse.
	/// </summary>
	/// <param name="transaktionen">Von Transaktionen</param>
	public RemoveBlockedTransactionManager(IZahlungsabgleichTransaktionList transaktionen) => _transaktionen = transaktionen;

	/// <summary>
	/// Führt das Entfernen der gesperrten Transaktionen aus
	/// </summary>
	/// <param name="logger">Der Logger</param>
	public void Run(IZahlungsabgleichLogger logger)
	{
		// Without a blocking date nothing is removed and nothing is logged.
		var importBlockDate = _transaktionen.GetImportBlockingDate();
		if (!importBlockDate.HasValue)
			return;
		
		logger.Debug(string.Format(ZahlungResources.RemoveBlockedTransactionManager_Run_ImportBlockActive, importBlockDate.Value));
		// The list is copied with ToList because Remove changes the collection while it is being
		// iterated.
		foreach (var buchung in _transaktionen.GetAddedTransactions().ToList())
		{
			// Transactions dated on or before the block date are removed, so the block date itself
			// counts as blocked. If Buchungsdatum is nullable, a null date never matches and is
			// kept.
			if (!(buchung.Buchungsdatum <= importBlockDate.Value))
				continue;

			_transaktionen.Remove(buchung);
			logger.Debug(string.Format(ZahlungResources.RemoveBlockedTransactionManager_Run_RemovedBlockedTransaction, buchung));
		}
	}
}

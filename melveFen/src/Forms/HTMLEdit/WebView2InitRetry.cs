namespace melveFen.Forms.HTMLEdit;

/// <summary>
/// Ergebnis einer Initialisierungs-Folge mit Wiederholungsversuchen.
/// </summary>
internal sealed class WebView2InitResult
{
	/// <summary>
	/// Erzeugt ein Ergebnis der Initialisierungs-Folge.
	/// </summary>
	/// <param name="succeeded">Liegt die Initialisierung erfolgreich vor?</param>
	/// <param name="aborted">Wurde die Folge abgebrochen?</param>
	/// <param name="exception">Letzte aufgetretene Fehlermeldung.</param>
	public WebView2InitResult(bool succeeded, bool aborted, Exception? exception)
	{
		Succeeded = succeeded;
		Aborted = aborted;
		Exception = exception;
	}

	/// <summary>
	/// Liegt die Initialisierung erfolgreich vor?
	/// </summary>
	public bool Succeeded { get; }

	/// <summary>
	/// Wurde die Folge von außen abgebrochen?
	/// </summary>
	public bool Aborted { get; }

	/// <summary>
	/// Letzte aufgetretene Fehlermeldung.
	/// </summary>
	public Exception? Exception { get; }
}

/// <summary>
/// Wiederholt den WebView2-Init einmal bei Fehlern.
/// </summary>
internal static class WebView2InitRetry
{
	/// <summary>
	/// Maximale Anzahl an Versuchen (Erstversuch plus ein Retry).
	/// </summary>
	private const int MaxAttempts = 2;

	/// <summary>
	/// Führt den Versuch aus und wiederholt ihn bei Fehlern einmal.
	/// </summary>
	/// <param name="canInitialize">Liefert true, solange die Initialisierung gewünscht ist.</param>
	/// <param name="attempt">Ein Initialisierungsversuch; das Flag zeigt an, ob es der zweite Versuch ist.</param>
	/// <param name="onAttemptFailed">Wird nach jedem Fehlversuch mit Versuchsnummer und Fehler aufgerufen.</param>
	/// <param name="cancellationToken">Abbruch der gesamten Folge.</param>
	/// <returns>Ergebnis mit Erfolg, Abbruch und letztem Fehler.</returns>
	public static async Task<WebView2InitResult> RunAsync(Func<bool> canInitialize,
		Func<bool, Task> attempt,
		Action<int, Exception>? onAttemptFailed = null,
		CancellationToken cancellationToken = default)
	{
		Exception? lastException = null;
		for (var number = 0; number < MaxAttempts; number++)
		{
			// Cancellation is checked before every attempt, so a token cancelled between the first
			// failure and the retry ends the sequence with an exception instead of a result.
			cancellationToken.ThrowIfCancellationRequested();
			// A false answer counts as an outside abort: the result has Aborted set and carries no
			// exception, even if an earlier attempt failed.
			if (!canInitialize())
			{
				return new WebView2InitResult(false, true, null);
			}

			try
			{
				// The flag is true only on the second attempt, so the callee can tell a retry from
				// the first try.
				await attempt(number > 0);
				return new WebView2InitResult(true, false, null);
			}
			catch (OperationCanceledException) when (cancellationToken.IsCancellationRequested)
			{
				throw;
			}
			catch (Exception ex)
			{
				lastException = ex;
				try
				{
					// The attempt number passed here is zero-based: 0 for the first try, 1 for the
					// retry.
					onAttemptFailed?.Invoke(number, ex);
				}
				catch
				{
					// Protokollieren darf die Wiederholung nicht blockieren.
				}
			}
		}

		// Reached only after both attempts failed; the result holds the exception of the last
		// attempt.
		return new WebView2InitResult(false, false, lastException);
	}
}

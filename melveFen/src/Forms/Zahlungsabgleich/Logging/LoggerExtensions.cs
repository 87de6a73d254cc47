/*
 * Adds typed helpers to ILogger and ILogEntryData. Context values are stored in the data store
 * under the decimal text of an enum member's integer value. Attach methods write to the logger's
 * own Data, and Get methods read from any data store, including one carried by an entry. The
 * logging shortcuts each pick a fixed severity, or no severity for progress, and pass logger.Data
 * so the attached context goes with each entry.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using prireTec.BusinessLayer.Zahlungsabgleich;
using System;
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
	internal static class LoggerExtensions
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AttachInformation(this ILogEntryData logEntryData, LoggerInformationItems key, object value)
		{
			// The key is the numeric enum value as a string, so a member with value 3 is stored
			// under "3"; with LogEntryData, passing a null value deletes the key instead of
			// storing null.
			logEntryData[((int)key).ToString()] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetInformation(this ILogEntryData logEntryData, LoggerInformationItems key)
		{
			// With LogEntryData an absent key yields null rather than throwing, because its getter
			// uses TryGetValue.
			return logEntryData[((int)key).ToString()];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AttachInformation(this ILogger logger, LoggerInformationItems key, object value)
		{
			// Writes into the logger's own store, so later entries sent through these helpers
			// carry the value.
			AttachInformation(logger.Data, key, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetInformation(this ILogger logger, LoggerInformationItems key)
		{
			return GetInformation(logger.Data, key);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AttachKonto(this ILogger logger, IZahlungsabgleichKonto konto)
		{
			AttachInformation(logger, LoggerInformationItems.ZahlungsabgleichKonto, konto);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IZahlungsabgleichKonto GetKonto(this ILogEntryData logEntryData)
		{
			// The as cast returns null both when nothing is attached and when the stored object is
			// not an IZahlungsabgleichKonto.
			return GetInformation(logEntryData, LoggerInformationItems.ZahlungsabgleichKonto) as IZahlungsabgleichKonto;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AttachModul(this ILogger logger, Type modul)
		{
			AttachInformation(logger, LoggerInformationItems.Modul, modul);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetModul(this ILogEntryData logEntryData)
		{
			return GetInformation(logEntryData, LoggerInformationItems.Modul) as Type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AttachZahlungsausgang(this ILogger logger, ZahlungsausgangViewModel ausgang)
		{
			AttachInformation(logger, LoggerInformationItems.ZahlungsausgangViewModel, ausgang);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ZahlungsausgangViewModel GetZahlungsausgang(this ILogEntryData logEntryData)
		{
			return GetInformation(logEntryData, LoggerInformationItems.ZahlungsausgangViewModel) as ZahlungsausgangViewModel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Debug(this ILogger logger, string message)
		{
			// Debug maps to Fein, the lowest of the severities used by these helpers.
			logger.Enqueue(LogeintragSchweregrad.Fein, message, logger.Data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Information(this ILogger logger, string message)
		{
			logger.Enqueue(LogeintragSchweregrad.Informativ, message, logger.Data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Warning(this ILogger logger, string message)
		{
			logger.Enqueue(LogeintragSchweregrad.Wichtig, message, logger.Data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ProgressLog(this ILogger logger, string message, int? percentComplete)
		{
			// This overload takes no severity, and a null percentage is passed through unchanged.
			logger.Enqueue(message, percentComplete, logger.Data);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Error(this ILogger logger, string message, Exception error = null)
		{
			// Because error defaults to null, Error(message) still calls the four-argument
			// overload, passing a null exception.
			logger.Enqueue(LogeintragSchweregrad.Fehlermeldung, message, error, logger.Data);
		}

		/// <summary>
		/// UserCancellation maps to Abbruch, so a cancellation is logged separately from
		/// Fehlermeldung.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UserCancellation(this ILogger logger, string message)
		{
			// Like the other helpers, this passes logger.Data, so attached context is handed over
			// by this call.
			logger.Enqueue(LogeintragSchweregrad.Abbruch, message, logger.Data);
		}
	}
}

/*
 * Imports bank transactions from a user-chosen CSV file into a transaction list for payment
 * matching. Empfangen asks for the file on the UI thread. Run then configures the shared CSV
 * reader from the account settings and attaches a handler, so each parsed row goes through
 * HandleDataset. HandleDataset turns the row into a SepaTransaction, or logs a warning and skips
 * it, and accepted rows are handed to a SepaTransactionConverter over the list. After parsing,
 * blocked transactions are removed and fee rows are linked to a non-fee transaction with the same
 * purpose text. The per-run fields _columnMapping, _datumsformat and _zeile are set by Run before
 * any row is handled.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using melveFen.Classes.Versand.VersanddatenImport.Reader.Csv;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec;
using prireTec.BusinessLayer.Zahlungsabgleich;
using prireTec.classes.solsaTec;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Logging;
using Math = System.Math;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Csv;

internal class CsvKonto
	: ZahlungsabgleichKontoBase<CsvKonto, CsvModul>,
	IZahlungsabgleichZahlungseingangKonto
{
	/// <summary>
	/// Marks a fee row when the joined purpose text starts with it; HandleDataset strips it and the
	/// following whitespace, so a fee's purpose can match its parent's purpose during linking.
	/// </summary>
	private const string GebuehrenSchluesselwort = "#GEBUEHR#";
	private const string DefaultWaehrung = "EUR";

	private readonly CsvAccountSettings _settings;
	/// <summary>
	/// One reader instance is reused for every import; Run attaches its handler per call and
	/// detaches it in a finally block, so repeated imports never stack handlers.
	/// </summary>
	private readonly CylatroCsvReader _cylatroCsvReader = new CylatroCsvReader();
	private ColumnMapping _columnMapping;
	private string _datumsformat;
	private string _fileName;
	/// <summary>
	/// Row counter for warnings; Run starts it at StartzeileAlsIndex and HandleDataset increments
	/// it before each row, so with a start index of 1 the first handled row is reported as 2.
	/// </summary>
	private int _zeile;

	public CsvKonto(CsvModul modul, CsvAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity)
		: base(modul, accountEntity)
	{
		_settings = settings ?? throw new ArgumentNullException(nameof(settings));
	}

	protected override string TypeName => "CSV";

	public bool HasLogin => false;
	public override bool NeedsInteractionToReceiveTransactions => true;
	public override bool CanHandleSepaTransactions => true;

	/// <summary>
	/// Maps the stored delimiter setting to a character; an unknown value throws, which ends Run
	/// before the file is parsed.
	/// </summary>
	public static char GetTrennzeichenChar(int trennzeichen)
	{
		switch ((CsvTrennzeichen)trennzeichen)
		{
			case CsvTrennzeichen.Komma:
				return ',';
			case CsvTrennzeichen.Semikolon:
				return ';';
			case CsvTrennzeichen.Tabulator:
				return '\t';
		}

		throw new Exception(ZahlungResources.CsvKonto_GetTrennzeichenChar_Das_Trennzeichen_ist_ungültig_);
	}

	/// <summary>
	/// Unlike the other setting mappers, an unknown encoding value does not throw but falls back to
	/// Windows-1252.
	/// </summary>
	public static Encoding GetTextkodierung(int textkodierung)
	{
		switch ((CsvTextkodierung)textkodierung)
		{
			case CsvTextkodierung.Windows1252:
				return Encoding.GetEncoding(1252); // 1252 = Windows-1252 = Westeuropäisch (Latin-1)
			case CsvTextkodierung.Utf8:
				return Encoding.UTF8;
		}

		return Encoding.GetEncoding(1252); // 1252 = Windows-1252 = Westeuropäisch (Latin-1)
	}

	/// <summary>
	/// The culture decides the decimal and group separators for amounts: "1.234,56" parses as
	/// 1234.56 under Deutsch, and "1,234.56" parses as 1234.56 under Englisch.
	/// </summary>
	public static CultureInfo GetZahlenformat(int zahlenformat)
	{
		switch ((CsvZahlenformate)zahlenformat)
		{
			case CsvZahlenformate.Deutsch:
				// "Deutsch" uses a fixed German culture, so the decimal separator does not depend
				// on the Windows settings of the machine running the import.
				return CultureInfo.GetCultureInfo("de-DE");
			case CsvZahlenformate.Englisch:
				return CultureInfo.InvariantCulture;
		}

		throw new Exception(ZahlungResources.CsvKonto_GetZahlenformat_Das_Zahlenformat_ist_ungültig_);
	}

	/// <summary>
	/// The hash comes only from the module instance id, so accounts of the same module instance
	/// share a hash code.
	/// </summary>
	public override int GetHashCode()
	{
		return Modul.InstanceId;
	}

	/// <summary>
	/// Called through SendToUiThread because it shows a dialog; cancelling throws
	/// OperationCanceledException, so Empfangen stops before anything is imported.
	/// </summary>
	private static string PromptUserForFilename(IWin32Window parentWindow, ILogger logger)
	{
		logger.ProgressLog(ZahlungResources.CsvKonto_PromptUserForFilename_Dateiname_vom_Nutzer_erfragen, 0);
		using (OpenFileDialog openFileDialog = new OpenFileDialog())
		{
			openFileDialog.CheckFileExists = true;
			openFileDialog.Multiselect = false;
			openFileDialog.Filter = ZahlungResources.CsvKonto_PromptUserForFilename_Importdateien___csv___txt_CSV_Dateien___csv_Textdateien___txt_Alle_Dateien____;
			if (openFileDialog.ShowDialog(parentWindow) != DialogResult.OK)
			{
				throw new OperationCanceledException(ZahlungResources.CsvKonto_PromptUserForFilename_Abbruch_durch_Benutzer);
			}

			logger.ProgressLog(string.Format(ZahlungResources.CsvKonto_PromptUserForFilename_Dateiname___0_,
				openFileDialog.FileName), 100);
			return openFileDialog.FileName;
		}
	}

	/// <summary>
	/// Returns an empty string for any index outside the row, including the -1 used for unmapped
	/// columns, so unmapped or missing fields read as empty instead of throwing; for a row with 3
	/// fields, index 5 yields "".
	/// </summary>
	private static string GetSafe(string[] cDataset, int nIndex)
	{
		if (nIndex >= 0 && nIndex < cDataset.Length)
		{
			return cDataset[nIndex];
		}

		return string.Empty;
	}

	/// <summary>
	/// An empty file name is treated as a cancellation, not as an error.
	/// </summary>
	private void Run(ILogger logger, string fileName, IZahlungsabgleichTransaktionList transactions)
	{
		if (string.IsNullOrEmpty(fileName))
		{
			throw new OperationCanceledException(ZahlungResources.CsvKonto_Run_Ungültiger_Dateiname);
		}

		logger.ProgressLog(ZahlungResources.CsvKonto_Run_Import_der_Datensätze_gestartet, 0);
		// The mapping is rebuilt from the current settings on each run, so changed column
		// definitions apply to the next import.
		_columnMapping = new ColumnMapping(_settings.Definitionen);
		SepaTransactionConverter converter = new SepaTransactionConverter(transactions);
		// Rows for which HandleDataset returns null were already logged as skipped and are not
		// passed to the converter.
		EventHandler<HandleDatasetEventArgs> handler = (sender, args) =>
		{
			SepaTransaction sepaTransaction = HandleDataset(logger, args.Dataset);
			if (sepaTransaction == null)
			{
				return;
			}

			converter.Add(sepaTransaction);
		};
		_cylatroCsvReader.HandleDataset += handler;
		try
		{
			_cylatroCsvReader.Delimiter = GetTrennzeichenChar(_settings.Trennzeichen);
			// The same start index is given to the reader as header size and used as the first
			// value of the row counter.
			_cylatroCsvReader.HeaderSize = _settings.StartzeileAlsIndex;
			// An invalid date-format setting throws here, before any row is read.
			_datumsformat = GetDatumsformatString(_settings.Datumsformat);
			_zeile = _settings.StartzeileAlsIndex;
			_cylatroCsvReader.Parse(fileName, GetTextkodierung(_settings.Textkodierung));
		}
		finally
		{
			// Detaching in finally keeps the handler, and its captured logger and converter, off
			// the shared reader even when parsing throws.
			_cylatroCsvReader.HandleDataset -= handler;
		}

		logger.ProgressLog(ZahlungResources.CsvKonto_Import_Finished, 100);
	}

	private void ProcessData(ILogger logger, IZahlungsabgleichTransaktionList transactions)
	{
		LinkChildToParentTransactions(logger, transactions);
	}

	/// <summary>
	/// Es werden die Buchungen anhand des Verwendungscodes verknüpft
	/// </summary>
	private void LinkChildToParentTransactions(ILogger logger, IZahlungsabgleichTransaktionList transactions)
	{
		logger.ProgressLog(ZahlungResources.CsvKonto_Import_Linking, 0);
		// Only transactions added during this import are grouped. Grouping uses the purpose text,
		// ignoring case under the current culture, so "Rechnung 42" and "rechnung 42" fall into
		// one group.
		var importedTransactions = transactions.GetAddedTransactions().ToList();
		foreach (var transactionsByVerwendungszweck in importedTransactions
			         .ToLookup(transaction => transaction.Verwendungszweck, transaction => transaction,
				         StringComparer.CurrentCultureIgnoreCase))
		{
			// The first non-fee transaction in a group becomes the parent; further non-fee
			// transactions in the same group are left unlinked.
			var parentTransaction =
				transactionsByVerwendungszweck.FirstOrDefault(transaction =>
					transaction.Buchungstyp != ZahlungsabgleichUmsatzBuchungstyp.Gebuehr);

			var feeTransactions = transactionsByVerwendungszweck.Where(transaction =>
				transaction.Buchungstyp == ZahlungsabgleichUmsatzBuchungstyp.Gebuehr);

			// Every fee in the group gets the parent's id; a group made only of fees yields one
			// warning per fee and no link.
			foreach (var feeTransaction in feeTransactions)
			{
				if (parentTransaction is null)
				{
					// Level Warning, da es eine Gebühr ohne Referenz ist. Linking kann nicht durchgeführt werden
					logger.Warning(
						string.Format(ZahlungResources.CsvKonto_Import_Link_Failed, feeTransaction.TransaktionId));
					continue;
				}

				feeTransaction.ReferenzTransaktionId = parentTransaction.TransaktionId;
			}
		}

		logger.ProgressLog(ZahlungResources.CsvKonto_Run_Import_der_Datensätze_abgeschlossen, 100);
	}

	/// <summary>
	/// Throws with a readable message on failure; HandleDataset catches it and logs the message as
	/// the reason for skipping the row.
	/// </summary>
	private DateTime ParseDatum(string cDatum)
	{
		if (string.IsNullOrEmpty(cDatum))
		{
			throw new Exception(ZahlungResources.CsvKonto_ParseDatum_Datum_ist_nicht_angegeben_);
		}

		if (string.IsNullOrEmpty(_datumsformat))
		{
			throw new Exception(ZahlungResources.CsvKonto_ParseDatum_Kein_gültiges_Datumsformat_für_diese_Spalte_angegeben_);
		}

		// Parsing uses the current culture with whitespace allowed, so for format "d.M.yyyy" both
		// "5.3.2024" and "05.03.2024" parse, and the result is taken as local time.
		if (DateTime.TryParseExact(cDatum, _datumsformat, CultureInfo.CurrentCulture,
			    DateTimeStyles.AllowTrailingWhite |
			    DateTimeStyles.AllowInnerWhite | DateTimeStyles.AssumeLocal | DateTimeStyles.AllowWhiteSpaces,
			    out var result))
		{
			return result;
		}

		// Fallback for values with extra words: "Buchung 24.12.2023" fails as a whole, but its
		// word "24.12.2023" parses. Formats that contain a time include a space, so they cannot
		// match a single word.
		string[] array = cDatum.Split(' ');
		foreach (string cWord in array)
		{
			if (DateTime.TryParseExact(cWord, _datumsformat, CultureInfo.CurrentCulture,
				    DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite |
				    DateTimeStyles.AssumeLocal | DateTimeStyles.AllowWhiteSpaces,
				    out var result2))
			{
				return result2;
			}
		}

		throw new Exception(ZahlungResources
			.CsvKonto_ParseDatum_Ungültiger_Datumwert___der_Datumswert_entspricht_nicht_dem_erwarteten_Datumsformat_);
	}

	/// <summary>
	/// Only logs; skipping the row is up to the caller returning null.
	/// </summary>
	private void AddMeldung(ILogger logger, int zeilenNr, string value, string message)
	{
		logger.Warning(string.Format(ZahlungResources.CsvKonto_AddMeldung_Datensatz_in_Zeile___0__mit_Wert___1___übersprungen___2_,
			zeilenNr, value, message));
	}

	private SepaTransaction HandleDataset(ILogger logger, string[] dataset)
	{
		// The counter is increased before any check, so skipped rows still advance the reported
		// row number.
		_zeile++;
		// The booking date is required; an unmapped date column reads as empty, and ParseDatum
		// then rejects every row.
		string value = GetSafe(dataset, _columnMapping.SpalteBuchungstag);
		DateTime buchungstag;
		try
		{
			buchungstag = ParseDatum(value);
		}
		catch (Exception exception)
		{
			AddMeldung(logger, _zeile, value, exception.Message);
			return null;
		}

		value = GetSafe(dataset, _columnMapping.SpalteUmsatz);
		decimal buchungsbetrag;
		try
		{
			// The amount is rounded to two places away from zero: 10.005 becomes 10.01 and -10.005
			// becomes -10.01. Any failure here skips the row, including empty text, overflow, or
			// an invalid number-format setting.
			buchungsbetrag = Math.Round(
				decimal.Parse(value, GetZahlenformat(_settings.Zahlenformat)),
				2, MidpointRounding.AwayFromZero);
		}
		catch (Exception)
		{
			AddMeldung(logger, _zeile, value, ZahlungResources.CsvKonto_HandleDataset_Der_Buchungsbetrag_konnte_nicht_verwarbeitet_werden_);
			return null;
		}

		// Non-blank purpose fields are joined with line breaks and blank or unmapped ones are
		// dropped, so "A", "", "B" becomes "A" and "B" on two lines.
		string verwendungszweck = string.Join(Environment.NewLine,
			new[]
			{
				_columnMapping.SpalteVerwendungszweck1,
				_columnMapping.SpalteVerwendungszweck2,
				_columnMapping.SpalteVerwendungszweck3,
				_columnMapping.SpalteVerwendungszweck4,
				_columnMapping.SpalteVerwendungszweck5,
				_columnMapping.SpalteVerwendungszweck6
			}.Select(m => GetSafe(dataset, m)).Where(v => !string.IsNullOrWhiteSpace(v)));

		bool isFeeTransaction = false;
		// The keyword is found only at the very start of the joined text, with a case-sensitive,
		// culture-sensitive comparison: "#GEBUEHR# Kontoführung" becomes the fee purpose
		// "Kontoführung".
		if (verwendungszweck.StartsWith(GebuehrenSchluesselwort))
		{
			isFeeTransaction = true;
			verwendungszweck = verwendungszweck.Substring(GebuehrenSchluesselwort.Length).TrimStart();
		}

		string name = GetSafe(dataset, _columnMapping.SpalteUmsatzNameVorname);
		string name2 = GetSafe(dataset, _columnMapping.SpalteUmsatzNameName);
		// First and last name are joined with one space, and blank parts are left out.
		string absender = string.Join(" ", new string[2] { name, name2 }.Where(n =>
			!string.IsNullOrWhiteSpace(n)));

		string iban = GetSafe(dataset, _columnMapping.SpalteUmsatzKonto);
		// The account field is required only when its column is mapped; without a mapping, rows
		// pass with an empty IBAN.
		if (string.IsNullOrEmpty(iban) && _columnMapping.SpalteUmsatzKonto >= 0)
		{
			AddMeldung(logger, _zeile, iban,
				ZahlungResources.CsvKonto_HandleDataset_Es_wurde_keine_Kontonummer_IBAN_erkannt_);
			return null;
		}

		// The BIC is optional and is empty when unmapped or missing.
		string bic = GetSafe(dataset, _columnMapping.SpalteUmsatzKontozusatz);
		string waehrung = DefaultWaehrung;
		// Rows get EUR unless a currency column is mapped. When it is mapped, the first currency
		// found for the value supplies the code, and no match makes First throw, so the row is
		// skipped.
		if (_columnMapping.SpalteWaehrungIso >= 0)
		{
			value = GetSafe(dataset, _columnMapping.SpalteWaehrungIso);
			try
			{
				waehrung = cylatroWaehrungList.FindByEAMapping(value).First().cEAMapping;
			}
			catch (Exception)
			{
				AddMeldung(logger, _zeile, value, ZahlungResources.CsvKonto_HandleDataset_Es_wurde_keine_gültige_Währung_erkannt_);
				return null;
			}
		}

		return new SepaTransaction(absender, iban, bic,
			new SepaAmount(buchungsbetrag, waehrung), buchungstag, verwendungszweck, isFeeTransaction);
	}

	/// <summary>
	/// The "d.M" patterns accept one- or two-digit day and month, while the compact patterns need
	/// fixed two-digit parts; "yy" years are placed in a century by the culture's calendar. Two
	/// enum values map to the same "d.M.yyyy" pattern.
	/// </summary>
	private string GetDatumsformatString(int datumsformat)
	{
		switch ((CsvDatumsformate)datumsformat)
		{
			case CsvDatumsformate.DatumDDMMYYYY:
				return "d.M.yyyy";
			case CsvDatumsformate.DatumDDMMYYYY2:
				return "ddMMyyyy";
			case CsvDatumsformate.DatumYYYYMMDD:
				return "yyyy-M-d";
			case CsvDatumsformate.DatumYYYYMMDD2:
				return "yyyyMMdd";
			case CsvDatumsformate.DatumYYYYMMDDhhmmss:
				return "yyyy-M-d HH:mm:ss";
			case CsvDatumsformate.DatumDDMMYYYYhhmmss:
				return "d.M.yyyy HH:mm:ss";
			case CsvDatumsformate.DatumYYYYMMDD2hhmmss:
				return "yyyyMMdd HH:mm:ss";
			case CsvDatumsformate.DatumDDMMYYYY2hhmmss:
				return "ddMMyyyy HH:mm:ss";
			case CsvDatumsformate.DatumDDMMYY:
				return "d.M.yy";
			case CsvDatumsformate.DatumDDMMYY2:
				return "ddMMyy";
			case CsvDatumsformate.DatumYYMMDD:
				return "yy-M-d";
			case CsvDatumsformate.DatumYYMMDD2:
				return "yyMMdd";
			case CsvDatumsformate.DatumYYMMDDhhmmss:
				return "yy-M-d HH:mm:ss";
			case CsvDatumsformate.DatumDDMMYYhhmmss:
				return "d.M.yy HH:mm:ss";
			case CsvDatumsformate.DatumYYMMDD2hhmmss:
				return "yyMMdd HH:mm:ss";
			case CsvDatumsformate.DatumDDMMYY2hhmmss:
				return "ddMMyy HH:mm:ss";
			case CsvDatumsformate.DatumDMYYYY:
				return "d.M.yyyy";
		}

		throw new Exception(ZahlungResources.CsvKonto_GetDatumsformatString_Das_Datumsformat_ist_ungültig_);
	}

	public override string ToString()
	{
		return Anzeigename;
	}

	/// <summary>
	/// Transaction ids are checked by the shared SEPA id service, not by anything specific to CSV.
	/// </summary>
	public bool CanHandleTransactionId(string transactionId)
	{
		return SepaTransactionIdService.CanHandleTransactionId(transactionId);
	}

	public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context,
		IZahlungsabgleichLogger logger,
		IZahlungsabgleichTransaktionList transactions)
	{
		// Choosing a file needs a UI, so a context without UI is rejected with
		// InteractionRequiredException.
		if (!context.CanUseUi)
		{
			throw new InteractionRequiredException();
		}

		// The chosen file name is kept in a field and also passed to Run.
		_fileName = context.SendToUiThread(() => PromptUserForFilename(
			context.ParentWindow,
			logger.CreateProxy(
				ProgressRange.CreateFromRange(0, 20))));

		// The steps after the dialog run in a fixed order: parse and add rows, remove blocked
		// transactions, then link fees. Each step gets its own slice of the overall progress.
		Run(logger.CreateProxy(typeof(CsvKonto), ProgressRange.CreateFromRange(20, 70)), _fileName, transactions);

		RemoveBlockedTransactionManager blockedTransactionManager = new RemoveBlockedTransactionManager(transactions);
		blockedTransactionManager.Run(logger.CreateProxy(typeof(RemoveBlockedTransactionManager),
			ProgressRange.CreateFromRange(70, 75)));

		ProcessData(logger.CreateProxy(typeof(CsvKonto), ProgressRange.CreateFromRange(75, 100)),
			transactions);
	}

	/// <summary>
	/// Converts the 1-based column numbers from the settings into 0-based row indices, with -1 for
	/// each column type that has no definition. Only the first definition of each type is used.
	/// </summary>
	private class ColumnMapping
	{
		private const int UnknownColumn = -1;
		internal readonly int SpalteBuchungstag = -1;
		internal readonly int SpalteUmsatz = -1;
		internal readonly int SpalteUmsatzKonto = -1;
		internal readonly int SpalteUmsatzKontozusatz = -1;
		internal readonly int SpalteUmsatzNameName = -1;

		internal readonly int SpalteUmsatzNameVorname = -1;
		internal readonly int SpalteVerwendungszweck1 = -1;
		internal readonly int SpalteVerwendungszweck2 = -1;
		internal readonly int SpalteVerwendungszweck3 = -1;
		internal readonly int SpalteVerwendungszweck4 = -1;
		internal readonly int SpalteVerwendungszweck5 = -1;
		internal readonly int SpalteVerwendungszweck6 = -1;
		internal readonly int SpalteWaehrungIso = -1;

		public ColumnMapping(IList<CsvKontoEinstellungenSpalte> definitionen)
		{
			CsvKontoEinstellungenSpalte csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Buchungsdatum);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteBuchungstag = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Umsatz);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteUmsatz = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Verwendungszweck1);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteVerwendungszweck1 = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Verwendungszweck2);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteVerwendungszweck2 = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Verwendungszweck3);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteVerwendungszweck3 = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Verwendungszweck4);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteVerwendungszweck4 = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Verwendungszweck5);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteVerwendungszweck5 = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.Verwendungszweck6);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteVerwendungszweck6 = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.UmsatzNameVorname);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteUmsatzNameVorname = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.UmsatzNameName);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteUmsatzNameName = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.UmsatzKonto);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteUmsatzKonto = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.UmsatzKontozusatz);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteUmsatzKontozusatz = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}

			csvKontoEinstellungenSpalte =
				definitionen.FirstOrDefault(i => i.Spaltentyp == CsvSpalten.CsvSpaltentyp.WaehrungIso);
			if (csvKontoEinstellungenSpalte != null)
			{
				SpalteWaehrungIso = Parse(csvKontoEinstellungenSpalte.Spaltennummer);
			}
		}

		/// <summary>
		/// Settings count columns from 1: 3 becomes index 2, and 0 or a negative number becomes -1,
		/// which GetSafe reads as an empty field.
		/// </summary>
		private int Parse(int value)
		{
			if (value <= 0)
			{
				return -1;
			}

			return value - 1;
		}
	}
}

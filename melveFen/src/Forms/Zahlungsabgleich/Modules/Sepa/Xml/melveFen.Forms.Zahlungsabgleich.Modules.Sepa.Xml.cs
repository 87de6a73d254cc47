/*
 * Imports bank transactions from a SEPA XML file that the user picks by hand, and registers this
 * as a payment-matching module with a single account. XmlKonto.Empfangen first demands an
 * interactive context. It asks for the file on the UI thread, parses it, adds the results to the
 * transaction list and then removes blocked transactions. Progress is split into ranges: 0–20 for
 * choosing the file, 20–95 for parsing and 95–100 for the blocked-transaction pass. XmlModul
 * creates its settings through an edit dialog and exposes one XmlKonto built from those settings
 * and its account entity.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml;

using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules;
using melveFen.Forms.Zahlungsabgleich.Modules.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Models;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Xml.UI.Account;
using melveFen.Forms.Zahlungsabgleich.Resources;
using CYLATRO.Entities.dbo.Table;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Extensions;
using CYLATRO.Wawi.License.Core.Contracts.Domain.Request;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

internal sealed class XmlKonto(XmlModul modul, XmlAccountSettings settings, ZahlungsabgleichKontoEntity accountEntity) : ZahlungsabgleichKontoBase<XmlKonto, XmlModul>(modul, accountEntity, null), IZahlungsabgleichZahlungseingangKonto
{
	private readonly XmlAccountSettings _settings = settings;

	public override bool NeedsInteractionToReceiveTransactions => true;

	public override bool CanHandleSepaTransactions => true;

	protected override string TypeName => "XML";

	/// <summary>
	/// The name comparison is ordinal and case-sensitive, so "Konto" and "konto" count as different
	/// accounts even within the same module instance.
	/// </summary>
	protected override bool IsAccountEqual(XmlKonto other)
	{
		return string.Equals(Bezeichnung, other.Bezeichnung) && Modul.InstanceId == other.Modul.InstanceId;
	}

	/// <summary>
	/// Logs progress 0 before the dialog and 100 after it. If the dialog is cancelled,
	/// OperationCanceledException is thrown and nothing further is logged.
	/// </summary>
	private static string PromptUserForFilename(IWin32Window parentWindow, ILogger logger)
	{
		logger.ProgressLog(ZahlungResources.XmlKonto_PromptUserForFilename_Starting, 0);

		using var dlg = new OpenFileDialog();
		dlg.CheckFileExists = true;
		dlg.Multiselect = false;
		dlg.Filter = ZahlungResources.XmlKonto_PromptUserForFilename_Filter;

		if (dlg.ShowDialog(parentWindow) != DialogResult.OK)
		{
			throw new OperationCanceledException();
		}

		logger.ProgressLog(string.Format(ZahlungResources.XmlKonto_PromptUserForFilename_Log_Filename, dlg.FileName), 100);

		return dlg.FileName;
	}

	/// <summary>
	/// A null or empty name throws before the try block, so that error reaches the caller. Any
	/// failure while parsing is logged and produces an empty list instead. Because ToList sits
	/// inside the try, errors raised lazily during enumeration are caught as well.
	/// </summary>
	private IList<SepaTransaction> Run(IZahlungsabgleichLogger logger, string fileName)
	{
		if (string.IsNullOrEmpty(fileName))
		{
			throw new ArgumentException("Dateiname darf nicht leer sein", nameof(fileName));
		}

		var parser = new SepaDocumentParser();

		try
		{
			logger.ProgressLog(ZahlungResources.XmlKonto_Run_Starting, 0);

			var result = parser.ParseTransactions(Galvira.Sepa.SepaDocument.NewDocument(fileName), logger)
				.ToList();

			logger.ProgressLog(ZahlungResources.XmlKonto_Run_Finished, 100);

			return result;
		}
		catch (Exception ex)
		{
			logger.Error(ZahlungResources.XmlKonto_Run_ErrorInvalidFile, ex);
			return Array.Empty<SepaTransaction>();
		}
	}

	public bool CanHandleTransactionId(string transactionId)
	{
		return SepaTransactionIdService.CanHandleTransactionId(transactionId);
	}

	/// <summary>
	/// The steps must run in this order, because blocked transactions can only be removed after the
	/// converter has added the parsed items. A parse failure still runs the remaining steps, with
	/// no items.
	/// </summary>
	public void Empfangen(IZahlungsabgleichCredentialManager credentials, IZahlungsabgleichContext context, IZahlungsabgleichLogger logger, IZahlungsabgleichTransaktionList transaktionen)
	{
		if (!context.CanUseUi)
		{
			throw new InteractionRequiredException();
		}

		// SendToUiThread passes back the lambda's return value, so an exception from the dialog,
		// such as a cancellation, leaves Empfangen here.
		var filename = context.SendToUiThread(() => PromptUserForFilename(context.ParentWindow, logger.CreateProxy(typeof(XmlKonto), ProgressRange.CreateFromRange(0, 20))));
		var items = Run(logger.CreateProxy(typeof(XmlKonto), ProgressRange.CreateFromRange(20, 95)), filename);

		var converter = new SepaTransactionConverter(transaktionen);
		converter.AddRange(items);

		var blockedTransactionManager = new RemoveBlockedTransactionManager(transaktionen);
		blockedTransactionManager.Run(logger.CreateProxy(typeof(RemoveBlockedTransactionManager), ProgressRange.CreateFromRange(95, 100)));
	}
}

internal sealed class XmlModul : ZahlungsabgleichmodulSingleAccountBase<XmlAccountSettings>, IZahlungsabgleichZahlungseingangModul
{
	public XmlModul() : base(ZahlungsabgleichModulId.Xml, "XML")
	{
	}

	public override Type RequiredLicense => typeof(ZahlungsabgleichFreeRequest);

	public override IList<IZahlungsabgleichCustomCommand> CustomCommands => null;

	protected override string GetInstanceName()
	{
		// A null Bezeichnung gives an empty instance name.
		return Bezeichnung ?? string.Empty;
	}

	protected override ZahlungsabgleichKontoEntity CreateAccountEntity()
	{
		var account = base.CreateAccountEntity();
		account.Name = ZahlungResources.XmlAccountSettings_NewKontoName;
		account.Beschreibung = string.Empty;

		return account;
	}

	/// <summary>
	/// A new XmlKonto is built on every call and returned as a one-element sequence.
	/// </summary>
	public override IEnumerable<IZahlungsabgleichKonto> GetZahlungsabgleichKonten()
	{
		return new XmlKonto(this, Settings, AccountEntity).Yield();
	}

	public override IZahlungsabgleichModul CreateNew()
	{
		return new XmlModul();
	}

	/// <summary>
	/// Starts from fresh default settings, then opens the same dialog used for editing and returns
	/// its result.
	/// </summary>
	public override bool Anlegen(IWin32Window parentForm)
	{
		Settings = new XmlAccountSettings();

		return Bearbeiten(parentForm);
	}

	public override bool Bearbeiten(IWin32Window parentForm)
	{
		var result = XmlAccountController.Run(parentForm, Settings, AccountEntity);

		if (!result)
		{
			return false;
		}

		return true;
	}
}

/*
 * Run loads the chosen invoices, keeps those that IstExportierbar accepts in a
 * SEPAWorkerParameter, and stops with a warning if none is left. Otherwise it hands that parameter
 * to SEPAEinzugForm, and Exportieren reads the collection date, sequence type and batch flag from
 * the same object once the dialog is closed with OK. Exportieren groups the invoices by company,
 * builds one pain.008.001.02 message, and writes it to the file the dialog returned. Its
 * SEPAWorkerResult both feeds the closing message box and decides whether Run returns the invoice
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DialogResult = System.Windows.Forms.DialogResult;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using Galvira.Sepa;
using log4net;
using melveFen.Forms.SEPA;
using melveFen.Forms.Zahlungsabgleich.Modules;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses.SEPA;

namespace melveFen.Classes.SEPA;

#nullable enable

/// <summary>
/// Der SEPA-Lastschrifteinzug der gewählten Rechnungen: exportierbar ist eine Rechnung in Euro mit offenem Betrag und
/// gültiger IBAN des Kunden; der Dialog fragt Einzugsdatum, Sammelbuchung, Erst- oder Folgelastschrift und die Datei,
/// der Worker schreibt die Lastschriften als pain.008 (ein Zahlungsblock je einziehender Firma, mit ihrer Gläubiger-ID
/// und Bankverbindung aus tFirma).
/// </summary>
internal static class SEPAEinzugController
{
    private const string Titel = "SEPA-Lastschrift";

    private static readonly ILog _logger = LogManager.GetLogger(typeof(SEPAEinzugController));

    /// <summary>
    /// Die Schlüssel der eingezogenen Rechnungen; leer, wenn keine exportierbar ist, der Dialog abgebrochen wird oder
    /// der Export scheitert.
    /// </summary>
    public static List<int> Run(IEnumerable<int> rechnungsIds)
    {
        var rechnungen = RechnungProxy.FindByRechnungen(rechnungsIds);
        // The collection date defaults to tomorrow. The dialog receives this object, so whatever
        // it leaves in the parameter is what Exportieren reads.
        var parameter = new SEPAWorkerParameter
        {
            ExportierbareRechnungen = rechnungen.Where(IstExportierbar).ToList(),
            Einzugsdatum = DateTime.Today.AddDays(1),
        };
        var meldungen = DiContainer.Instance.GetInstance<IMessageWindowService>();
        // This check runs before the dialog opens, so the user is never asked for a file when
        // there is nothing to collect.
        if (!parameter.ExportierbareRechnungen.Any())
        {
            meldungen.ShowMessage("Keine der gewählten Rechnungen kann eingezogen werden: eingezogen werden nur Rechnungen in Euro mit offenem Betrag und gültiger IBAN des Kunden.",
                Titel, MessageBoxButton.OK, MessageBoxIcon.Warning);
            return new List<int>();
        }

        string datei;
        using (var dialog = new SEPAEinzugForm(parameter, rechnungen.Count))
        {
            // Cancelling returns an empty list, and no file is created.
            if (dialog.ShowDialog() != DialogResult.OK)
                return new List<int>();
            datei = dialog.Datei;
        }

        var result = Exportieren(parameter, datei);
        meldungen.ShowMessage(result.Message, result.Title, result.Button, result.Icon);
        // On success the keys returned are those of the exportable invoices only. For example,
        // with five invoices chosen and three exportable, a successful export returns those three
        // keys.
        return result.IsSuccess ? parameter.ExportierbareRechnungen.Select(r => r.kRechnung).ToList() : new List<int>();
    }

    /// <summary>
    /// An empty currency counts as euro, and " eur " passes because the value is trimmed and
    /// compared ignoring case. An IBAN is required and must parse. A BIC is optional, but if one is
    /// given it must parse as well.
    /// </summary>
    private static bool IstExportierbar(IRechnungProxy rechnung) =>
        rechnung.fOffen > 0
        && (string.IsNullOrWhiteSpace(rechnung.cWaehrung) || string.Equals(rechnung.cWaehrung.Trim(), "EUR", StringComparison.OrdinalIgnoreCase))
        && !string.IsNullOrWhiteSpace(rechnung.cIBAN) && rechnung.cIBAN.TryParseIBAN(out _)
        && (string.IsNullOrWhiteSpace(rechnung.cBIC) || rechnung.cBIC.TryParseBIC(out _));

    /// <summary>Der Worker: schreibt die Lastschriften der exportierbaren Rechnungen in die Datei.</summary>
    private static SEPAWorkerResult Exportieren(SEPAWorkerParameter parameter, string datei)
    {
        try
        {
            var messageInfo = SepaMessageInfo.Create(SepaWellKnownMessageInfos.pain_008_001_02);
            var pain = (SepaDirectDebitPaymentInitiation)messageInfo.NewMessage();
            // Each company gets one payment block. If any company lacks a creditor ID or IBAN, the
            // method returns an error before File.Create runs, so no partial file is written.
            foreach (var rechnungenDerFirma in parameter.ExportierbareRechnungen.GroupBy(r => r.kFirma))
            {
                var firma = cylatroFirmaList.FindByFirma(rechnungenDerFirma.Key).FirstOrDefault();
                string? glaeubigerId = firma?.get("cGlaeubigerID", true);
                string? iban = firma?.get("cIBAN", true);
                if (firma == null || string.IsNullOrWhiteSpace(glaeubigerId) || string.IsNullOrWhiteSpace(iban))
                {
                    return Fehler($"Der Firma {firma?.cName ?? rechnungenDerFirma.Key.ToString(CultureInfo.InvariantCulture)} fehlen Gläubiger-ID oder IBAN (Firmeneinstellungen).");
                }

                // The account holder is used if it is non-empty, otherwise the company name. If
                // the parsed name comes back null, the text becomes "UNBEKANNT".
                string glaeubiger = (firma.get("cKontoInhaber", true) is { Length: > 0 } inhaber ? inhaber : firma.cName).ParseSepaName() ?? "UNBEKANNT";
                // Because of ??=, the initiating party takes the creditor name of the first
                // company group processed, and later groups leave it unchanged.
                pain.InitiatingParty.Name ??= glaeubiger;
                var zahlungsblock = new SepaDirectDebitPaymentInformation
                {
                    CreditorAccountIBAN = iban.ParseIBAN(SepaParty.Receiver),
                    CreditorAgentBIC = firma.get("cBIC", true).ParseBICOrDefault(SepaParty.Receiver),
                    CreditorSchemeIdentification = glaeubigerId.Replace(" ", string.Empty).EnforceCharset(),
                    RequestedCollectionDate = parameter.Einzugsdatum,
                    SequenceType = parameter.IstFolgelastschrift ? SepaSequenceType.RCUR : SepaSequenceType.FRST,
                    BatchBooking = parameter.IstBatchbooking ? SepaTriState.True : SepaTriState.False,
                };
                zahlungsblock.Creditor.Name = glaeubiger;
                foreach (var rechnung in rechnungenDerFirma)
                {
                    var lastschrift = new SepaDirectDebitTransactionInformation
                    {
                        EndToEndId = rechnung.cRechnungsnr.EnforceCharset(),
                        Amount = decimal.Round(rechnung.fOffen, 2, MidpointRounding.AwayFromZero),
                        MandateIdentification = rechnung.cMandatsreferenz.EnforceCharset(),
                        MandateDateOfSignature = rechnung.dMandatsdatum,
                        DebtorAccountIBAN = rechnung.cIBAN.ParseIBAN(SepaParty.Sender),
                        DebtorAgentBIC = rechnung.cBIC.ParseBICOrDefault(SepaParty.Sender),
                        RemittanceInformation = ("Rechnung " + rechnung.cRechnungsnr).ParseSepaRemittanceInformation(),
                    };
                    lastschrift.Debtor.Name = rechnung.cKontoInhaber.ParseSepaName() ?? "UNBEKANNT";
                    zahlungsblock.TransactionInformations.Add(lastschrift);
                }

                pain.PaymentInformations.Add(zahlungsblock);
            }

            // File.Create replaces any existing file at that path. This point is reached only
            // after every payment block has been built.
            using (var stream = File.Create(datei))
            {
                new SepaDocument(messageInfo, pain).WriteDocument(stream);
            }

            return new SEPAWorkerResult
            {
                Title = Titel,
                Message = $"{parameter.ExportierbareRechnungen.Count} Lastschriften über {parameter.ExportierbareRechnungen.Sum(r => r.fOffen):N2} EUR wurden in {datei} geschrieben.",
                Button = MessageBoxButton.OK,
                Icon = MessageBoxIcon.Information,
                IsSuccess = true,
            };
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {
            // Only I/O, access and argument exceptions are turned into an error result. Any other
            // exception propagates out of Run.
            _logger.Error("SEPA-Lastschriften nicht exportiert", ex);
            return Fehler(ex.Message);
        }
    }

    /// <summary>
    /// The fixed prefix tells the user that nothing was exported, and IsSuccess false makes Run
    /// return an empty list.
    /// </summary>
    private static SEPAWorkerResult Fehler(string meldung) => new()
    {
        Title = Titel,
        Message = "Die Lastschriften wurden nicht exportiert. " + meldung,
        Button = MessageBoxButton.OK,
        Icon = MessageBoxIcon.Error,
        IsSuccess = false,
    };
}

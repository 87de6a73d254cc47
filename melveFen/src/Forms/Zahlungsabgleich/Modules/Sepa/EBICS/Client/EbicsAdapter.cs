/*
 * Runs EBICS orders through an IEbicsClient: it sends payments as a built pain document, fetches
 * account information via HTD, downloads raw order data and fetches booked and unbooked
 * transactions as SEPA documents (C53/C52, Swiss Z53/Z52) or SWIFT messages (STA/VMK). Each method
 * builds an order object and passes it to ExecuteOrder, which fills in return codes and OrderData
 * on that same object. The method then reads those fields back. Failures become exceptions whose
 * text carries the codes formatted by GetReturnCode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Modules.Sepa.Common;
using CYLATRO.Shared.Exceptions;
using Galvira.EBICS;
using Galvira.Sepa;
using Galvira.Swift;
using static melveFen.Forms.Zahlungsabgleich.Resources.ZahlungResources;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Sepa.EBICS.Client;

internal sealed class EbicsAdapter
{
    private readonly IEbicsClient _client;
    private readonly SepaDocumentExtractor _sepaDocumentExtractor;
    private readonly SepaDocumentBuilder _sepaDocumentBuilder;

    public EbicsAdapter(IEbicsClient client, SepaDocumentExtractor sepaDocumentExtractor, SepaDocumentBuilder sepaDocumentBuilder)
    {
        _client = client;
        _sepaDocumentExtractor = sepaDocumentExtractor;
        _sepaDocumentBuilder = sepaDocumentBuilder;
    }

    /// <summary>
    /// Builds the debtor from the account, turns the requests into one pain document and sends it
    /// as an order.
    /// </summary>
    public void Senden(EbicsKonto konto, IEnumerable<IZahlungsabgleichZahlungsausgangRequest> requests, bool sammelbuchungVerwenden)
    {
        var account = konto.AccountEntity;
        var info = konto.AccountInfo;
        // A null, empty or whitespace-only Inhaber on the stored account falls back to the holder
        // name reported by the bank.
        var name = !string.IsNullOrWhiteSpace(account.Inhaber) ? account.Inhaber : info.AccountHolder;
        var debitor = new SepaDebitor(name, info.IBAN, info.BIC);
        var document = _sepaDocumentBuilder.CreatePain(debitor, requests, sammelbuchungVerwenden);
        var order = SepaDocumentHelpers.CreateOrder(document);
        _client.ExecuteOrder(order);
        // Only the business return code decides success here, and a "no data" result also counts
        // as success.
        if (order.BusinessReturnCode.SuccessOrNoData)
        {
            return;
        }
        throw new InvalidOperationException(string.Format(EbicsClient_Senden_EBICS_Order_wurde_nicht_korrekt_durchgeführt__Returncode___0_, GetReturnCode(order)));
    }

    /// <summary>
    /// Runs an HTD order and returns the bank's account list. A missing response or an empty list
    /// throws a SolvableException whose detail text ends with the return code on its own line.
    /// </summary>
    public IEnumerable<EbicsAccountInfo> GetAccountInfos()
    {
        var order = new EbicsOrderHTD();
        _client.ExecuteOrder(order);
        if (order.ResponseOrderData == null || !order.ResponseOrderData.AccountInfos.Any())
        {
            throw new SolvableException(
                EbicsClient_GetAccountInfos_Fehler_beim_Abrufen_der_EBICS_Kontoinformationen,
                string.Join
                (
                    Environment.NewLine,
                    EbicsClient_GetAccountInfos_Es_konnten_keine_EBICS_Kontoinformationen_über_das_HTD_Protokoll_von_Ihrer_Bank_abgerufen_werden_,
                    EbicsClient_GetAccountInfos_Bitte_prüfen_Sie__ob_das_HTD_Protokoll_von_Ihrer_Bank_unterstützt_wird_und_für_Ihren_EBICS_Zugang_freigeschaltet_wurde_,
                    EbicsClient_GetAccountInfos_HTD_Returncode_,
                    GetReturnCode(order)
                )
            );
        }
        return order.ResponseOrderData.AccountInfos;
    }

    /// <summary>
    /// Downloads any order type without checking return codes. The caller gets the raw bytes, their
    /// text form and the code string, and both buffer and text are null when the order returned no
    /// data.
    /// </summary>
    public EbicsResponse DownloadOrder(string orderType, EbicsStandardOrderParams orderParams)
    {
        var order = new EbicsOrder(orderType, EbicsTransferType.Download, orderParams);
        _client.ExecuteOrder(order);
        return new EbicsResponse(order.OrderData?.ToArray(), order.OrderData?.ToString(), GetReturnCode(order));
    }

    /// <summary>
    /// Shared path for the camt-style downloads: it executes the order, turns a failed order into
    /// an EbicsOrderException, returns an empty list for missing or zero-length data, and otherwise
    /// extracts the SEPA documents.
    /// </summary>
    private IList<SepaDocument> GetSepaTransactions(EbicsOrder order)
    {
        _client.ExecuteOrder(order);
        if (!order.SuccessOrNoData)
        {
            throw new EbicsOrderException(order.OrderID, order.OrderType, order.TechnicalReturnCode, order.BusinessReturnCode);
        }
        if (order.OrderData == null || order.OrderData.Length == 0)
        {
            return [];
        }
        using Stream stream = order.OrderData.OpenRead();
        // ToList reads every document while the stream is still open, because the using
        // declaration closes the stream when the method returns.
        return _sepaDocumentExtractor.Extract(stream).ToList();
    }

    public IList<SepaDocument> GetSepaBookedTransactions(DateTime start, DateTime end) => GetSepaTransactions(new EbicsOrderC53(start, end));

    public IList<SepaDocument> GetSepaNonBookedTransactions(DateTime start, DateTime end) => GetSepaTransactions(new EbicsOrderC52(start, end));

    /// <summary>
    /// Z53 uses the same order shape as C53, but it needs the service descriptor from the Swiss
    /// ("CH") service map.
    /// </summary>
    public IList<SepaDocument> GetSwissSepaBookedTransactions(DateTime start, DateTime end)
    {
        var order = EbicsOrderCamt.CreateOrderC53("Z53", start, end);
        order.Service = CreateSwissEbicsService("Z53");
        return GetSepaTransactions(order);
    }

    public IList<SepaDocument> GetSwissSepaNonBookedTransactions(DateTime start, DateTime end)
    {
        // Built from the start date only.
        var order = EbicsOrderCamt.CreateOrderC52("Z52", start);
        order.Service = CreateSwissEbicsService("Z52");
        return GetSepaTransactions(order);
    }

    /// <summary>
    /// Builds a fresh "CH" service map on every call and takes the service for the given order type
    /// from it.
    /// </summary>
    private EbicsService CreateSwissEbicsService(string orderType)
    {
        var serviceMap = EbicsServiceMap.CreateServiceMap("CH");
        return serviceMap.CreateService(orderType);
    }

    public IEnumerable<Swift9xxBase> GetSwiftBookedTransactions(DateTime start, DateTime end)
    {
        // STA data is parsed as message type 940.
        return GetSwiftTransactions(new EbicsOrderSTA(start, end), 940);
    }

    public IEnumerable<Swift9xxBase> GetSwiftNonBookedTransactions(DateTime start, DateTime end)
    {
        // VMK data is parsed as message type 942.
        return GetSwiftTransactions(new EbicsOrderVMK(start, end), 942);
    }

    /// <summary>
    /// Joins the technical and business codes that are not blank with ", ". With both present you
    /// get "T, B", with one only that one, and with neither an empty string. A null order gives
    /// null.
    /// </summary>
    private static string? GetReturnCode(EbicsOrder? order) => order == null
        ? null
        : string.Join(", ", new[] { order.TechnicalReturnCode?.ToString(), order.BusinessReturnCode?.ToString() }.Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>
    /// Has three outcomes. A successful order with data is parsed into SWIFT messages, a success or
    /// "no data" business code gives an empty sequence, and anything else throws. Parse errors are
    /// rewrapped as EbicsException.
    /// </summary>
    private IEnumerable<Swift9xxBase> GetSwiftTransactions(EbicsOrder ebicsOrder, int messageType)
    {
        try
        {
            _client.ExecuteOrder(ebicsOrder);
            if (ebicsOrder.Success && ebicsOrder.OrderData != null && ebicsOrder.OrderData.Length > 0)
            {
                using Stream stream = ebicsOrder.OrderData.OpenRead();
                return Swift9xxBase.ReadAllMessages(stream, messageType);
            }
            if (ebicsOrder.BusinessReturnCode.SuccessOrNoData)
            {
                return Enumerable.Empty<Swift9xxBase>();
            }
            throw new EbicsException(string.Format(EbicsClient_GetTransactions_Abfrage_der_Umsätze_nicht_möglich__Returncode___0_, GetReturnCode(ebicsOrder)));
        }
        catch (SwiftException ex)
        {
            // Reports the SWIFT error code, line and field, with "n/a" when no field is known, and
            // keeps the original exception as inner exception.
            throw new EbicsException(string.Format(EbicsClient_GetTransactions_Swift_Error__0__at_line__1___field_was___2_, ex.Code, ex.Line, ex.Field != null ? ex.Field.ToString() : "n/a"), ex);
        }
    }

    public class EbicsResponse
    {
        public EbicsResponse(byte[] buffer, string? text, string code)
        {
            Buffer = buffer;
            Text = text;
            Code = code;
            // Text starting with "PK", the ZIP signature, marks the payload as binary. A null text
            // gives false.
            IsBinary = Text?.StartsWith("PK") ?? false;
        }

        public byte[] Buffer { get; }

        public string? Text { get; }

        public string Code { get; }

        public bool IsBinary { get; }
    }
}

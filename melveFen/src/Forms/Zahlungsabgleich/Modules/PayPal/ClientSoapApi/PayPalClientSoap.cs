/*
 * Talks to the PayPal SOAP API over a custom WCF binding to search transactions, fetch details for
 * one transaction and refund payments. The constructor builds the client, checks that user name
 * and signature are set and makes sure a password is available, either from the credential manager
 * or from a dialog. Every request carries a security header built from the current password field,
 * which credential errors can clear and the dialog can replace between calls. SearchTransactions
 * walks a date range in adaptive windows and sends each window through Execute, so rejected
 * credentials can be re-entered and the same window retried. A wrapped text encoder lets WCF read
 * responses whose Content-Type is application/octet-stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Shared.Exceptions;
using CYLATRO.Shared.Extensions;
using melveFen.Forms.Zahlungsabgleich.Credentials;
using melveFen.Forms.Zahlungsabgleich.Credentials.UI;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Modules.PayPal.UI.Credentials;
using melveFen.Forms.Zahlungsabgleich.Resources;
using PayPalSoapApi;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.ClientSoapApi;

/// <summary>
/// All requests go through the single client created in the constructor and the credentials held in
/// the fields below.
/// </summary>
internal sealed class PayPalClientSoap
{
    /// <summary>
    /// Sent as the Version of every request built here: refund, search and details.
    /// </summary>
    private const string WsdlVersion = "216.0";
    // The addresses come from the program's settings (appSettings PayPalSoapSandboxEndpoint, PayPalSoapLiveEndpoint).
    private static string SandboxEndpoint => ConfigurationManager.AppSettings["PayPalSoapSandboxEndpoint"] ?? "https://api-3t.sandbox.paypal.com/2.0/";
    /// <summary>
    /// Only read in the constructor, so the chosen address stays fixed for the lifetime of the
    /// client.
    /// </summary>
    private static string LiveEndpoint => ConfigurationManager.AppSettings["PayPalSoapLiveEndpoint"] ?? "https://api-3t.paypal.com/2.0/";

    private readonly PayPalAPIInterfaceClient _client;
    private readonly IZahlungsabgleichCredentialManager _credentialManager;
    private readonly IZahlungsabgleichContext _context;
    private readonly bool _useSandbox;

    private readonly string _username;
    /// <summary>
    /// Not readonly because the credential dialog replaces it, CheckForInvalidPassword sets it to
    /// null and Execute restores it before asking again. CreateSecurityHeader reads the current
    /// value for each request.
    /// </summary>
    private string _password;
    private readonly string _signature;

    /// <summary>
    /// When false, Execute rethrows rejected credentials at once instead of reopening the
    /// credential dialog.
    /// </summary>
    private readonly bool _allowInteractiveCredentialRetry;

    public PayPalClientSoap(
        IZahlungsabgleichCredentialManager credentialManager,
        IZahlungsabgleichContext context,
        bool useSandbox,
        string username,
        string password,
        string signature,
        bool extendedLogging,
        bool allowInteractiveCredentialRetry = false)
    {
        _credentialManager = credentialManager;
        _context = context;
        _useSandbox = useSandbox;
        _username = username;
        _password = password;
        _signature = signature;
        _allowInteractiveCredentialRetry = allowInteractiveCredentialRetry;

        var endpoint = useSandbox ? SandboxEndpoint : LiveEndpoint;

        var binding = CreateBinding();

        _client = new PayPalAPIInterfaceClient(binding, new EndpointAddress(endpoint));

        // The logging behavior is added here because the endpoint's behaviors have to be in place
        // before the client opens its channel.
        if (extendedLogging)
        {
            _client.Endpoint.EndpointBehaviors.Add(new PayPalSoapLoggingBehavior());
        }

        // The transport uses Basic authentication, so the WCF client credentials are filled with
        // fixed strings. The PayPal user name, password and signature travel in the SOAP header
        // from CreateSecurityHeader instead.
        if (_client.ClientCredentials != null)
        {
            _client.ClientCredentials.UserName.UserName = "userName";
            _client.ClientCredentials.UserName.Password = "password";
        }

        // Only user name and signature are required here. An empty password is allowed because
        // InitializePassword can still load it or ask for it.
        if (String.IsNullOrWhiteSpace(_username) || String.IsNullOrWhiteSpace(_signature))
        {
            throw new InvalidConfigurationException("Die Konfiguration vom Konto ist unvollständig", "Bitte öffnen Sie das Konto im Dialog für die Zahlungsanbieter und tragen Sie den PayPal-Benutzernamen und die Signatur ein.");
        }

        // May show the credential dialog on the UI thread or throw MissingCredentialsException, so
        // constructing this class can wait on user input.
        InitializePassword();
    }

    private Binding CreateBinding()
    {
        //PayPal may answer with application/octet-stream as Content-Type
        var octetStreamReaderBinding = new OctetStreamTolerantTextMessageEncodingBindingElement(new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8)
        {
            ReaderQuotas = XmlDictionaryReaderQuotas.Max
        });

        // Both size limits are set to Int32.MaxValue. In WCF's default buffered transfer mode
        // MaxBufferSize must equal MaxReceivedMessageSize, so raising only one would fail when the
        // channel is built.
        var httpsBindingElement = new HttpsTransportBindingElement
        {
            MaxReceivedMessageSize = Int32.MaxValue,//message.Length is a long
            MaxBufferSize = Int32.MaxValue,
            AuthenticationScheme = AuthenticationSchemes.Basic, 
            RequireClientCertificate = false,
        };

        // The encoding element comes before the transport, because WCF expects the transport to be
        // the last element of a custom binding.
        var binding = new CustomBinding(octetStreamReaderBinding, httpsBindingElement);
        // Timeouts are 7 minutes to send, 15 to receive, 5 to open and 2 to close, which gives
        // slow transaction searches time before WCF gives up with a TimeoutException.
        binding.SendTimeout = new TimeSpan(0, 7, 0);
        binding.ReceiveTimeout = new TimeSpan(0, 15, 0);
        binding.OpenTimeout = new TimeSpan(0, 5, 0);
        binding.CloseTimeout = new TimeSpan(0, 2, 0);

        return binding;
    }

    /// <summary>
    /// Wraps the text message encoding so that responses declared as
    /// <c>application/octet-stream</c> are accepted and read by the underlying text encoder.
    /// All other content types, the MessageVersion and writing are left to the inner encoder.
    /// </summary>
    private sealed class OctetStreamTolerantTextMessageEncodingBindingElement : MessageEncodingBindingElement
    {
        /// <summary>
        /// The configured SOAP 1.1 UTF-8 text element. Every setting and the real encoder come from
        /// it; this wrapper only adds the content-type tolerance.
        /// </summary>
        private readonly TextMessageEncodingBindingElement _inner;

        public OctetStreamTolerantTextMessageEncodingBindingElement(TextMessageEncodingBindingElement inner)
        {
            _inner = inner;
        }

        public override MessageVersion MessageVersion
        {
            get => _inner.MessageVersion;
            set => _inner.MessageVersion = value;
        }

        /// <summary>
        /// Clone must return the wrapper type again, otherwise WCF's copies of the binding would
        /// lose the octet-stream handling.
        /// </summary>
        public override BindingElement Clone()
        {
            return new OctetStreamTolerantTextMessageEncodingBindingElement((TextMessageEncodingBindingElement)_inner.Clone());
        }

        public override MessageEncoderFactory CreateMessageEncoderFactory()
        {
            // Wraps the inner factory so the encoder WCF obtains is the tolerant one.
            return new OctetStreamTolerantTextMessageEncoderFactory(_inner.CreateMessageEncoderFactory());
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // Adding itself to the binding parameters is how the HTTP transport below finds the
            // message encoding to use. Without it the transport falls back to its default text
            // encoder.
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelFactory<TChannel>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            // This element builds no channel of its own, so it can build whatever the transport
            // below can.
            return context.CanBuildInnerChannelFactory<TChannel>();
        }

        public override T GetProperty<T>(BindingContext context)
        {
            // MessageVersion is answered from the inner element directly; every other property
            // query is delegated.
            if (typeof(T) == typeof(MessageVersion))
            {
                return (T)(object)_inner.MessageVersion;
            }
            return _inner.GetProperty<T>(context);
        }
    }

    /// <summary>
    /// Creates one tolerant encoder around the inner factory's encoder and hands out that same
    /// instance each time Encoder is read.
    /// </summary>
    private sealed class OctetStreamTolerantTextMessageEncoderFactory : MessageEncoderFactory
    {
        private readonly MessageEncoderFactory _innerFactory;
        private readonly MessageEncoder _encoder;

        public OctetStreamTolerantTextMessageEncoderFactory(MessageEncoderFactory innerFactory)
        {
            _innerFactory = innerFactory;
            _encoder = new OctetStreamTolerantTextMessageEncoder(innerFactory.Encoder);
        }

        public override MessageEncoder Encoder => _encoder;

        public override MessageVersion MessageVersion => _innerFactory.MessageVersion;
    }

    /// <summary>
    /// Delegates everything to the inner text encoder except the content-type check, so
    /// octet-stream bodies are handed to the inner encoder's readers like any SOAP text response.
    /// </summary>
    private sealed class OctetStreamTolerantTextMessageEncoder : MessageEncoder
    {
        private readonly MessageEncoder _inner;

        public OctetStreamTolerantTextMessageEncoder(MessageEncoder inner)
        {
            _inner = inner;
        }

        public override string ContentType => _inner.ContentType;

        public override string MediaType => _inner.MediaType;

        public override MessageVersion MessageVersion => _inner.MessageVersion;

        public override bool IsContentTypeSupported(string contentType)
        {
            // Empty or whitespace content types are left to the inner encoder to judge.
            if (String.IsNullOrWhiteSpace(contentType))
            {
                return _inner.IsContentTypeSupported(contentType);
            }

            // A prefix match, so parameters after the media type still match; for example
            // "application/octet-stream; charset=utf-8" returns true.
            if (contentType.StartsWith("application/octet-stream", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return _inner.IsContentTypeSupported(contentType);
        }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            // The original content type is passed through unchanged, and the inner text encoder
            // reads the bytes as the SOAP envelope.
            return _inner.ReadMessage(buffer, bufferManager, contentType);
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
        {
            return _inner.ReadMessage(stream, maxSizeOfHeaders, contentType);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            // Writing is unchanged, so requests still go out with the inner encoder's content
            // type.
            _inner.WriteMessage(message, stream);
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            return _inner.WriteMessage(message, maxMessageSize, bufferManager, messageOffset);
        }
    }

    /// <summary>
    /// Used by the constructor. It only fills a missing password and never forces the dialog.
    /// </summary>
    private void InitializePassword(string message = "")
    {
        InitializePassword(message, false);
    }

    /// <summary>
    /// Order of sources: an existing password wins unless forceDialog is set, then a stored one
    /// from the credential manager, then the dialog if UI is available. With forceDialog true the
    /// stored password is ignored, and the dialog always opens when UI can be used, prefilled with
    /// the current field.
    /// </summary>
    private void InitializePassword(string message, bool forceDialog, Exception rejectionError = null)
    {
        if (!forceDialog && !String.IsNullOrEmpty(_password))
        {
            return;
        }

        // Also read when forceDialog is set, only to learn whether an entry exists; that decides
        // whether the dialog offers the secure vault.
        var foundCredentials = ReadPassword(out var password);

        if (!forceDialog && foundCredentials)
        {
            _password = password;
        }

        // When CanUseUi is false this step is skipped, and the final check below throws if no
        // password was found.
        if (forceDialog || String.IsNullOrEmpty(_password))
        {
            if (_context.CanUseUi)
            {
                var dialogExecuted = _context.SendToUiThread(() => RunCredentialsDialog(foundCredentials, message));

                // The dialog was cancelled. When called from Execute, the message and the
                // rejected-credentials exception are kept, so the caller sees why the login was
                // asked for.
                if (!dialogExecuted)
                {
                    if (rejectionError != null)
                    {
                        throw new MissingCredentialsException(message, rejectionError);
                    }
                    throw new MissingCredentialsException();
                }
            }
        }

        // Also reached with UI, for example when the dialog was confirmed with an empty password.
        if (String.IsNullOrEmpty(_password))
        {
            throw new MissingCredentialsException();
        }
    }

    /// <summary>
    /// Returns true whenever the credential manager has an entry, even if the entry is null or
    /// yields no password, and password then stays null. Callers use the result to mean that an
    /// entry exists, not that a password was found.
    /// </summary>
    private bool ReadPassword(out string password)
    {
        password = null;
        if (!_credentialManager.TryGet(out var value))
        {
            return false;
        }

        if (value == null)
        {
            password = null;
            return true;
        }

        var acc = PayPalCredentials.Deserialize(value);
        // A null result from Deserialize leaves password null while the method still returns true.
        password = acc?.Password;

        return true;
    }

    /// <summary>
    /// Returns true only when the user confirmed the dialog; InitializePassword uses that result as
    /// dialogExecuted.
    /// </summary>
    private bool RunCredentialsDialog(bool foundCredentials, string message)
    {
        // The secure vault option is offered only when no stored entry was found and the vault
        // controller reports that it can be used.
        var source = new PayPalCredentialsDataSource(_useSandbox, message)
        {
            Password = _password,
            EnableSecureVault = !foundCredentials && SecureVaultGrantAccessController.IsPossible()
        };

        var controller = new PayPalCredentialsController(_context.ParentWindow, source);
        // When the user asks for the vault, access is requested through the vault controller and
        // the password is read back from the credential manager. args.Success stays false if
        // either step fails.
        controller.GrantAccessToSecureVault += (_, args) =>
        {
            args.Success = false;

            if (SecureVaultGrantAccessController.Run(args.ParentForm) &&
                ReadPassword(out var password))
            {
                args.Success = true;
                args.Secret = password;
            }
        };

        if (controller.Execute())
        {
            // Adopts the confirmed password; the next CreateSecurityHeader call sends it.
            _password = source.Password;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs a request and, on InvalidCredentialsException, asks for new credentials and repeats it.
    /// tryCount starts at 5 and is decremented before each attempt, so func runs at most five
    /// times: the fifth failure sees tryCount 0 and rethrows. Other exceptions pass straight
    /// through.
    /// </summary>
    internal T Execute<T>(Func<T> func)
    {
        var tryCount = 5;
        while (true)
        {
            tryCount--;
            var passwordBefore = _password;

            try
            {
                return func.Invoke();
            }
            catch (InvalidCredentialsException e)
            {
                // Stored credentials are invalidated on every rejection, including when the
                // exception is rethrown below.
                _credentialManager.Invalidate();

                if (!_allowInteractiveCredentialRetry || !_context.CanUseUi || tryCount == 0)
                {
                    throw;
                }

                // CheckForInvalidPassword may have set _password to null during the failed call.
                // Restoring the value used for that call lets the forced dialog show it again for
                // correction.
                _password = passwordBefore;
                // forceDialog true opens the dialog even though a password is set. Cancelling
                // throws MissingCredentialsException wrapping e, which ends the loop.
                InitializePassword(e.Description, true, e);
            }
        }
    }

    /// <summary>
    /// Sends one refund for a reference transaction and returns the refund transaction id. This
    /// call is not wrapped in Execute, so an invalid-credential answer clears the password through
    /// CheckForInvalidPassword and surfaces as ZahlungSendenException.
    /// </summary>
    public string RefundPayment(IZahlungsabgleichZahlungsausgangRequest zahlung, IZahlungsabgleichContext context, IZahlungsabgleichAusgangLogger logger)
    {
        CurrencyCodeType waehrung;
        try
        {
            // Unknown or unparsable ISO codes fall back to EUR with a warning.
            waehrung = zahlung.Data.WaehrungIso.Parse<CurrencyCodeType>();
        }
        catch (Exception)
        {
            logger.Warning(string.Format(ZahlungResources.PayPalClient_RefundPayment_Es_konnte_kein_PayPal_Währungscode_für_die_Währung___0___gefunden_werden__Es_wird_stattdessen__EUR__gesendet_, zahlung.Data.WaehrungIso));
            waehrung = CurrencyCodeType.EUR;
        }

        // An amount below the reference amount gives a partial refund, and an equal or larger one
        // gives a full refund. For example, 30.00 of 49.90 is partial and 49.90 of 49.90 is full.
        var rType = zahlung.Data.Betrag < zahlung.Data.ReferenzBetrag
            ? RefundType.Partial
            : RefundType.Full;

        // Full refunds send no Amount. Partial amounts are formatted with two decimals and a dot,
        // so 12.5 becomes "12.50". MsgSubID carries the request's UniqueId.
        var refReq = new RefundTransactionRequestType
        {
            TransactionID = zahlung.Data.ReferenzTransaktionId,
            Version = WsdlVersion,
            Memo = BereinigeVerwendungszweck(zahlung.Data.Verwendungszweck),
            RefundType = rType,
            RefundTypeSpecified = true,
            Amount = rType == RefundType.Full
                ? null
                : new BasicAmountType
                {
                    Value = zahlung.Data.Betrag.ToString("F2", CultureInfo.InvariantCulture),
                    currencyID = waehrung
                },
            MsgSubID = zahlung.UniqueId
        };

        var payment = new RefundTransactionReq
        {
            RefundTransactionRequest = refReq
        };

        var secHeader = CreateSecurityHeader();
        var request = new RefundTransactionRequest(secHeader, payment);

        var response = _client.RefundTransaction(request);

        var callResult = response?.RefundTransactionResponse1;
        if (callResult == null)
        {
            throw new ZahlungSendenException(zahlung, "Die Antwort von PayPal war leer.");
        }

        // A null error list is treated as empty. Errors are logged as warnings even when a refund
        // id came back.
        var errors = callResult.Errors ?? Array.Empty<ErrorType>();
        foreach (var error in errors)
        {
            logger.Warning($"[{error.SeverityCode}] {error.ErrorCode}: {error.ShortMessage} - {error.LongMessage}");
        }

        // A returned refund id counts as success regardless of the error list.
        if (!String.IsNullOrWhiteSpace(callResult.RefundTransactionID))
        {
            return callResult.RefundTransactionID;
        }

        var sb = new StringBuilder();
        sb.AppendLine(ZahlungResources.PayPalClient_RefundPayment_Zahlungsausgang_fehlerhaft_);
        logger.Debug($"[{zahlung.Data.ReferenzTransaktionId} - {zahlung.Data.Betrag:F2} {zahlung.Data.WaehrungIso}]");
        foreach (var error in errors)
        {
            sb.AppendLine($"[{error.SeverityCode}] {error.ErrorCode}: {error.ShortMessage} - {error.LongMessage}");
        }

        // Error 10002 also invalidates stored credentials and clears the password before the
        // exception is thrown.
        CheckForInvalidPassword(errors, logger);
        throw new ZahlungSendenException(zahlung, sb.ToString());
    }

    /// <summary>
    /// Returns null when no transaction is given or when the lookup fails; failures are logged
    /// instead of rethrown.
    /// </summary>
    public GetTransactionDetailsResponseType GetTransactionDetails(PaymentTransactionSearchResultType paymentTransaction, IZahlungsabgleichLogger logger)
    {
        if (paymentTransaction == null)
        {
            return null;
        }

        var transactionId = paymentTransaction.TransactionID;

        try
        {
            // Network and SOAP fault errors are first retried in CaptureWebException. What arrives
            // in the handlers below is either another error or the exception raised after those
            // retries ran out.
            return CaptureWebException(() => GetTransactionDetailsInternal(transactionId), logger);
        }
        catch (CommunicationException cEx)
        {
            logger.Warning(string.Format(ZahlungResources.PayPalClient_GetTransactionDetails_Fehler_bei_GetTransactionDetails_von_Transaktion___0____1_, transactionId, cEx.GetAllMessages()));
            // An extra error log is appended only if a folder with the resource name already
            // exists on the desktop; nothing is created otherwise.
            if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ZahlungResources.PayPalClient_GetTransactionDetails_Zahlungsabgleich_PayPal)))
            {
                using (var sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ZahlungResources.PayPalClient_GetTransactionDetails_Zahlungsabgleich_PayPal, "errorlog_paypal.txt")))
                {
                    sw.WriteLine(ZahlungResources.PayPalClient_GetTransactionDetails_, transactionId, cEx.GetAllMessages());
                }
            }
        }
        catch (Exception ex)
        {
            logger.Error(string.Format(ZahlungResources.PayPalClient_GetTransactionDetails_Fehler_bei_GetTransactionDetails_von_Transaktion___0____1_, transactionId, ex.GetAllMessages()));

            if (Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ZahlungResources.PayPalClient_GetTransactionDetails_Zahlungsabgleich_PayPal)))
            {
                using (var sw = File.AppendText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), ZahlungResources.PayPalClient_GetTransactionDetails_Zahlungsabgleich_PayPal, "errorlog_paypal.txt")))
                {
                    sw.WriteLine(ZahlungResources.PayPalClient_GetTransactionDetails_, transactionId, ex.GetAllMessages());
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Retries func on errors that have a WebException or FaultException anywhere in their inner
    /// chain, waiting tryCount × 500 ms after each failure. Traced: failures wait 0.5, 1, 1.5 and 2
    /// s, and after the fourth failure tryCount is 5 and a SolvableException is thrown, so func
    /// runs at most four times. Any other exception is rethrown at once.
    /// </summary>
    private T CaptureWebException<T>(Func<T> func, IZahlungsabgleichLogger logger)
    {
        var tryCount = 1;
        while (true)
        {
            try
            {
                return func.Invoke();
            }
            catch (Exception exception)
            {
                if (exception.FlattenInnerExceptions().OfType<WebException>().Any() || exception.FlattenInnerExceptions().OfType<FaultException>().Any())
                {
                    logger.Warning(string.Format(ZahlungResources.PayPalClient_CaptureWebException_Fehler_beim_WebRequest_zu_PayPal__Versuch___1_____0_, exception.GetAllMessages(), tryCount));

                    System.Threading.Thread.Sleep(tryCount * 500);
                    tryCount++;

                    if (tryCount == 5)
                    {
                        throw new SolvableException(ZahlungResources.PayPalClient_CaptureWebException_PayPal_Webseite_konnte_nicht_erreicht_werden, 
                            ZahlungResources.PayPalClient_CaptureWebException_Der_Webdienst_von_PayPal_konnte_nicht_erreicht_werden_oder_hat_eine_fehlerhafte_Antwort_gesendet__Bitte_prüfen_Sie_die_Internetanbindung_des_PCs__Ihre_Firewall_Einstellungen_oder_probieren_Sie_es_in_einigen_Minuten_erneut,
                            exception);
                    }
                }
                else
                {
                    throw;
                }
            }
        }
    }

    /// <summary>
    /// Makes one TransactionSearch call for a window and, for most errors, reports how
    /// SearchTransactions should continue instead of throwing.
    /// </summary>
    private SearchTransactionsResult SearchTransactionsCall(DateTime start, DateTime end, IZahlungsabgleichLogger logger)
    {
        var result = new SearchTransactionsResult { Start = start, End = end };
        // Both dates are converted to UTC before sending.
        var payment = new TransactionSearchReq
        {
            TransactionSearchRequest = new TransactionSearchRequestType
            {
                Version = WsdlVersion,
                StartDate = start.ToUniversalTime(),
                EndDate = end.ToUniversalTime(),
                EndDateSpecified = true
            }
        };

        var secHeader = CreateSecurityHeader();

        var request = new TransactionSearchRequest(secHeader, payment);

        try
        {
            logger.Debug(string.Format(ZahlungResources.PayPalClient_SearchTransactionsCall_Call__TransactionSearch__0_____1_, start, end));
            var response = _client.TransactionSearch(request);
            var callResult = response?.TransactionSearchResponse1;

            if (callResult == null)
            {
                throw new ZahlungEmpfangenException("CallResult: Es kam keine Antwort zurück");
            }

            // The transactions are stored before the error checks, so an error result can still
            // carry them. SearchTransactions discards them when it retries the window.
            result.Transactions = callResult.PaymentTransactions;
            if (callResult.Errors != null && callResult.Errors.Any())
            {
                // The checks run in this order, so code 11002 wins over the other codes when
                // several are present.
                if (callResult.Errors.Any(error => error.ErrorCode == "11002"))
                {
                    logger.Debug("CallResult: Status 11002 - Too many results");
                    result.ContinuationMode = ContinuationMode.RetryWithSmallerInterval;
                    return result;
                }

                if (callResult.Errors.Any(error => error.ErrorCode == "16384"))
                {
                    logger.Debug("CallResult: Status 16384 - EndTime is older then 3 years");
                    result.EndDateTooOld = true;
                    result.ContinuationMode = ContinuationMode.ContinueNextInterval;
                    return result;
                }

                // Code 10002 clears the password and becomes InvalidCredentialsException, which
                // Execute in SearchTransactions catches to ask for new credentials and repeat the
                // window.
                if (CheckForInvalidPassword(callResult.Errors, logger))
                {
                    var errorText = string.Join(" ", callResult.Errors.Select(error => $"{error.ErrorCode}: {error.ShortMessage} - {error.LongMessage}"));

                    throw new InvalidCredentialsException("Ungültige Zugangsdaten", errorText);
                }

                foreach (var error in callResult.Errors)
                {
                    logger.Error(string.Format("{0}: {1}", error.ErrorCode, error.LongMessage));
                }

                // Any other error ends the whole search, because SearchTransactions stops on
                // Abort.
                result.ContinuationMode = ContinuationMode.Abort;
                return result;
            }

            // Only reached without errors; it covers truncation that was not reported through the
            // Errors list.
            if (IsTruncatedResponse(callResult))
            {
                logger.Debug("CallResult: Truncation detected via result count/Ack fallback (Errors deserialization may have failed)");
                result.ContinuationMode = ContinuationMode.RetryWithSmallerInterval;
            }
        }
        catch (CommunicationException commEx)
        {
            logger.Error("Call failed: " + commEx.Message);
            // Transport failures retry the same window. Other exceptions propagate to Execute and
            // the caller.
            result.ContinuationMode = ContinuationMode.RetryWithSameInterval;
        }
        catch (WebException webEx)
        {
            logger.Error("Call failed: " + webEx.Message);
            result.ContinuationMode = ContinuationMode.RetryWithSameInterval;
        }

        return result;
    }

    /// <summary>
    /// Treats 100 or more results as truncated, and also a warning Ack that comes with no
    /// transactions at all.
    /// </summary>
    private bool IsTruncatedResponse(TransactionSearchResponseType callResult)
    {
        if (callResult.PaymentTransactions != null && callResult.PaymentTransactions.Length >= 100)
        {
            return true;
        }

        return (callResult.Ack == AckCodeType.SuccessWithWarning || callResult.Ack == AckCodeType.Warning)
            && (callResult.PaymentTransactions == null || callResult.PaymentTransactions.Length == 0);
    }

    /// <summary>
    /// Lazy iterator: no request is made until enumeration starts, and each window's transactions
    /// are yielded before the next window is requested. Windows start at two hours and are resized
    /// by the result: halved while too many results come back (never below 2 s), doubled for up to
    /// 30 hits or none, ×1.25 for 31–60, ×0.75 for 80 or more, and unchanged for 61–79. For
    /// example, a 2 h window with 50 hits moves on with 2.5 h, and one with 90 hits with 1.5 h.
    /// </summary>
    public IEnumerable<PaymentTransactionSearchResultType> SearchTransactions(DateTime start, DateTime end, IZahlungsabgleichLogger logger)
    {

        var minIntervall = TimeSpan.FromSeconds(2);

        // Earliest end date accepted for a window: three years back plus one day, in local time.
        var minEnd = DateTime.Now.AddYears(-3).AddDays(1);

        var currentStart = start;
        var currentEnd = currentStart + TimeSpan.FromHours(2);
        if (currentEnd > end)
        {
            currentEnd = end;
        }

        var currentRetry = 0;
        DateTime? lastStart = null, lastEnd = null;
        // Stops at the end of the range, or after the same window was requested four times in a
        // row. The counter goes 0, 1, 2, 3 across the repeats, and the loop ends once it reaches
        // 3, without an error.
        while (currentStart < end && currentRetry < 3)
        {
            if (currentStart == lastStart && currentEnd == lastEnd)
            {
                currentRetry++;
            }
            else
            {
                currentRetry = 0;
                lastStart = currentStart;
                lastEnd = currentEnd;
            }

            // Execute repeats this window with new credentials if PayPal rejects them; any other
            // exception ends the enumeration.
            var searchResult = Execute(() => SearchTransactionsCall(currentStart, currentEnd, logger));

            var intervall = currentEnd - currentStart;
            var retryFromSameStart = false;
            switch (searchResult.ContinuationMode)
            {
                // At the 2 s minimum the window is not split further. It falls through to the
                // normal path, its transactions are yielded and the search moves on.
                case ContinuationMode.RetryWithSmallerInterval:
                    if (intervall > minIntervall)
                    {
                        // Truncated to whole seconds: 3 s becomes 1 s, which is then raised to the
                        // minimum below.
                        intervall = TimeSpan.FromSeconds((int)(intervall.TotalSeconds / 2.0));
                        retryFromSameStart = true;
                        break;
                    }

                    break;

                case ContinuationMode.Abort:
                    yield break;

                case ContinuationMode.RetryWithSameInterval:
                    retryFromSameStart = true;
                    break;
            }

            // Only here does the window advance. Retries keep currentStart and only rebuild
            // currentEnd from the new interval.
            if (!retryFromSameStart)
            {
                if (searchResult.Transactions != null)
                {
                    foreach (var payment in searchResult.Transactions)
                    {
                        yield return payment;
                    }

                    if (searchResult.Transactions.Length <= 30)
                    {
                        intervall = TimeSpan.FromSeconds((int)(intervall.TotalSeconds * 2.0));
                    }
                    else if (searchResult.Transactions.Length <= 60)
                    {
                        intervall = TimeSpan.FromSeconds((int)(intervall.TotalSeconds * 1.25));
                    }
                    else if (searchResult.Transactions.Length >= 80)
                    {
                        intervall = TimeSpan.FromSeconds((int)(intervall.TotalSeconds * 0.75));
                    }
                }
                else
                {
                    intervall = TimeSpan.FromSeconds((int)(intervall.TotalSeconds * 2.0));
                }

                // When PayPal reports an end older than three years, the next window is moved
                // forward to start at minEnd.
                if (searchResult.EndDateTooOld && currentEnd < minEnd)
                {
                    currentEnd = minEnd;
                }

                currentStart = currentEnd;
            }

            // Together with the clamp below, the last window ends exactly at end.
            if (intervall < minIntervall)
            {
                intervall = minIntervall;
            }

            currentEnd = currentStart + intervall;
            if (currentEnd > end)
            {
                currentEnd = end;
            }
        }
    }

    /// <summary>
    /// Returns true if any error has code 10002. In that case stored credentials are invalidated
    /// and the password cleared, so the next header carries no password until InitializePassword
    /// runs again.
    /// </summary>
    private bool CheckForInvalidPassword(IEnumerable<ErrorType> responseErrors, IZahlungsabgleichLogger logger)
    {
        if (responseErrors.Any(error => error.ErrorCode.Equals("10002")))
        {
            logger.Warning(ZahlungResources.PayPalClient_CheckForInvalidPassword_Anmeldung_fehlgeschlagen__bitte_Zugangsdaten_kontrollieren);
            _credentialManager.Invalidate();
            _password = null;
            return true;
        }

        return false;
    }

    /// <summary>
    /// Built fresh for each request from the current fields, so a password changed by the dialog is
    /// used on the next call.
    /// </summary>
    private CustomSecurityHeaderType CreateSecurityHeader()
    {
        return new CustomSecurityHeaderType
        {
            Credentials = new UserIdPasswordType
            {
                Username = _username,
                Password = _password,
                Signature = _signature
            }
        };
    }

    /// <summary>
    /// Returns null when the response is null; the retries happen in CaptureWebException around
    /// this call.
    /// </summary>
    private GetTransactionDetailsResponseType GetTransactionDetailsInternal(string transactionId)
    {
        var req = new GetTransactionDetailsReq
        {
            GetTransactionDetailsRequest = new GetTransactionDetailsRequestType { TransactionID = transactionId, Version = WsdlVersion }
        };

        var req1 = CreateSecurityHeader();

        var request = new GetTransactionDetailsRequest(req1, req);

        var response = _client.GetTransactionDetails(request);

        return response?.GetTransactionDetailsResponse1;
    }

    /// <summary>
    /// Keeps only characters below code 256 and stops after 255 kept characters; other characters
    /// are dropped, not replaced. For example, "Rückzahlung €5" gives "Rückzahlung 5", since ü
    /// (252) is kept and € is not.
    /// </summary>
    private string BereinigeVerwendungszweck(string verwendungszweck)
    {
        var sb = new StringBuilder();
        var length = 0;
        foreach (var c in verwendungszweck)
        {
            if (length >= 255)
            {
                break;
            }

            if (c < 256)
            {
                sb.Append(c);
                length++;
            }
        }

        return sb.ToString();
    }
}

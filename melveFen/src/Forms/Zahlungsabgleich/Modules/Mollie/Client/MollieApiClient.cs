/*
 * Wraps the Mollie API library clients in one object that reads payments, orders, refunds,
 * chargebacks, balances, balance transactions, profiles and payment methods, and creates refunds.
 * Each API request goes through a Log overload, which times it with the shared stopwatch and
 * writes debug lines when extended logging is on. Inside that, WrapException turns known HTTP
 * status codes and credential errors into the module's own exceptions with German user messages.
 * All seven library clients share one HttpClient and the constructor's API key, and each is a
 * nested subclass that rewrites the User-Agent header. Balance, profile and balance-transaction
 * lists are paged here by following Links.Next, while payment, refund and chargeback lists return
 * one page and leave paging to the caller through the uri overloads.
 */
using melveFen.Forms.Zahlungsabgleich.Exceptions;
using melveFen.Forms.Zahlungsabgleich.Logging;
using prireTec;
using CYLATRO.Framework.Core.Tools.Logging;
using Mollie.Api.Client;
using Mollie.Api.Models;
using Mollie.Api.Models.Balance.Response;
using Mollie.Api.Models.Balance.Response.BalanceTransaction;
using Mollie.Api.Models.Chargeback.Response;
using Mollie.Api.Models.List.Response;
using Mollie.Api.Models.Order.Response;
using Mollie.Api.Models.Payment.Response;
using Mollie.Api.Models.PaymentMethod.Response;
using Mollie.Api.Models.Profile.Response;
using Mollie.Api.Models.Refund.Request;
using Mollie.Api.Models.Refund.Response;
using Mollie.Api.Models.Url;
using Polly;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client
{
    /// <summary>
    /// Instances hold disposable clients and must be disposed. The Log helpers share one stopwatch,
    /// so the timings they log are meaningful only when calls on one instance are awaited one at a
    /// time.
    /// </summary>
    internal sealed class MollieApiClient : IMollieApiClient, IDisposable
    {
        /// <summary>
        /// Page size requested by list calls. The payment, refund, balance, balance-transaction and
        /// profile lists pass it; the chargeback list does not.
        /// </summary>
        private const int Limit = 100;
        /// <summary>
        /// Passed to each read and to the refund request so calls target sandbox or live data, and
        /// shown as a hint in the credential error message.
        /// </summary>
        private readonly bool _testMode;
        /// <summary>
        /// One HttpClient handed to every library client below, so all requests share it. It is
        /// disposed in Dispose.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly CylatroPaymentClient _paymentClient;
        private readonly CylatroRefundClient _refundClient;
        private readonly CylatroOrderClient _orderClient;
        private readonly CylatroChargebackClient _chargebacksClient;
        private readonly CylatroBalanceClient _balanceClient;
        private readonly CylatroProfileClient _profileClient;
        private readonly CylatroPaymentMethodClient _paymentMethodClient;
        /// <summary>
        /// Gates all debug output in LogDebug.
        /// </summary>
        private readonly bool _extendedLogging;
        private readonly IAsyncPolicy<HttpResponseMessage> _policy;
        /// <summary>
        /// Kept here only to build the credential checklist in WrapException (empty key, missing
        /// access_ prefix).
        /// </summary>
        private readonly string _apiKey;
        /// <summary>
        /// Shared by both Log overloads. It is restarted for each request and stopped on success or
        /// failure.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// Creates one subclassed library client per API area, all with the same key and
        /// HttpClient. No request is sent here.
        /// </summary>
        public MollieApiClient(string apiKey, bool testMode, bool extendedLogging)
        {
            _apiKey = apiKey;
            _testMode = testMode;
            _httpClient = new HttpClient();
            _paymentClient = new CylatroPaymentClient(apiKey, _httpClient);
            _refundClient = new CylatroRefundClient(apiKey, _httpClient);
            _orderClient = new CylatroOrderClient(apiKey, _httpClient);
            _chargebacksClient = new CylatroChargebackClient(apiKey, _httpClient);
            _profileClient = new CylatroProfileClient(apiKey, _httpClient);
            _paymentMethodClient = new CylatroPaymentMethodClient(apiKey, _httpClient);
            _balanceClient = new CylatroBalanceClient(apiKey, _httpClient);
            _extendedLogging = extendedLogging;
        }

        /// <summary>
        /// Writes only when extended logging was enabled and a logger was passed; otherwise the
        /// message is dropped, so callers may pass a null logger.
        /// </summary>
        private void LogDebug(IZahlungsabgleichLogger logger, string message)
        {
            if (!_extendedLogging || logger == null)
            {
                return;
            }

            logger.Debug(message);
        }

        /// <summary>
        /// Maps a status to the module's exceptions: 404 to not found, 401 and 403 to invalid
        /// credentials with different hints, and 409 to a duplicate call. For any other status it
        /// returns normally, and the calling catch block then rethrows the original exception.
        /// </summary>
        private void HandleHttpException(int status, string? additionalMessage)
        {
            switch (status)
            {
                case 404:
                    throw new MollieApiNotFoundException(additionalMessage);
                case 401:
                    throw new InvalidCredentialsException("Ungültiges Token",
                        "Das Token scheint abgelaufen zu sein. \r\n" +
                        "Bitte erstellen Sie ein neues Token anhand unseres Guides" + Environment.NewLine +
                        (additionalMessage ?? string.Empty));

                case 403:
                    throw new InvalidCredentialsException("Ungültiges Token",
                        "Dem Token wurden nicht alle notwendigen Zugriffsrechte eingeräumt. \r\n" +
                        "Bitte erstellen Sie ein neues Zugriffstoken anhand unseres Guides." + Environment.NewLine +
                        (additionalMessage ?? string.Empty));

                case 409:
                    throw new DuplicateApiCallException("Doppelter API Aufruf",
                        "Es wurde versucht, mehrfach der selbe Auftrag an Mollie zu übermitteln." + Environment.NewLine +
                        (additionalMessage ?? string.Empty));
            }
        }

        private async Task<T> WrapException<T>(Func<Task<T>> call)
        {
            try
            {
                return await call.Invoke();
            }
            catch (MollieApiException ex)
            {
                // For an unmapped status HandleHttpException returns, and throw rethrows the
                // library exception with its stack trace intact.
                HandleHttpException(ex.Details.Status, ex.Details.Detail);
                throw;
            }
            catch (HttpRequestException ex)
            {
                // Some failures arrive only as message text. A message ending in "status code:
                // 403" yields 403 and the missing-rights InvalidCredentialsException. If the
                // pattern does not match, the original exception is rethrown.
                Match statusMatch = Regex.Match(ex.Message, @"^Message = ""Unknown http exception occured with status code: (\d+)""");
                if (statusMatch.Success)
                {
                    int status = int.Parse(statusMatch.Groups[1].Value);
                    HandleHttpException(status, string.Empty);
                }
                throw;
            }
            catch (ArgumentException ex)
            {
                // This is an exact match on the library's message text; any other
                // ArgumentException is rethrown unchanged.
                if (ex.Message == "The provided token isn't an oauth token.")
                {
                    // Builds a checklist. For a non-empty key in live mode that lacks the access_
                    // prefix, the lines are the rejection sentence, the check prompt, the
                    // live-mode note, the prefix hint and the generic invalid-credentials line.
                    StringBuilder errorMessage = new StringBuilder();
                    errorMessage.AppendLine("Das Modul konnte nicht abgeglichen werden, da die Zugangsdaten abgelehnt wurden.");
                    errorMessage.AppendLine("Bitte prüfen Sie die folgenden Punkte:");
                    if (string.IsNullOrEmpty(this._apiKey))
                    {
                        errorMessage.AppendLine(" * Es wurden keine Zugangsdaten angegeben");
                    }
                    if (this._testMode)
                    {
                        errorMessage.AppendLine(" * Hinweis: Der Sandbox-Modus ist aktiv");
                    }
                    else
                    {
                        errorMessage.AppendLine(" * Hinweis: Der Live-Modus ist aktiv");
                    }
                    // The prefix hint is skipped for an empty key, which already got its own line
                    // above.
                    if (!string.IsNullOrEmpty(this._apiKey) && !this._apiKey.StartsWith("access_"))
                    {
                        errorMessage.AppendLine(" * Der Token muss mit access_ starten");
                    }
                    errorMessage.AppendLine(" * Ungültige Zugangsdaten");
                    throw new InvalidCredentialsException("Ungültige Mollie-Zugangsdaten", errorMessage.ToString());
                }
                throw;
            }
        }

        /// <summary>
        /// This overload handles list responses so the success log can include the page's item
        /// count. Its timing and error handling match the single-object overload.
        /// </summary>
        private async Task<ListResponse<T>> Log<T>(Func<Task<ListResponse<T>>> call, string message, IZahlungsabgleichLogger logger) where T : class
        {
            this.LogDebug(logger, "Call to API: " + message);
            // Restart zeroes and starts the shared stopwatch, so the logged time covers only this
            // request, including exception mapping.
            this._stopwatch.Restart();
            try
            {
                ListResponse<T> response = await this.WrapException<ListResponse<T>>(call: call);
                this._stopwatch.Stop();
                this.LogDebug(logger, $"Response from API: {message} - {response.Count} items after {this._stopwatch.ElapsedMilliseconds}ms");

                return response;
            }
            catch (Exception ex)
            {
                this._stopwatch.Stop();
                this.LogDebug(logger, $"Error from API: {message} - {ex.Message} after {this._stopwatch.ElapsedMilliseconds}ms");
                throw;
            }
        }

        /// <summary>
        /// General overload for single objects. The response is logged without a count because T
        /// need not be a list.
        /// </summary>
        private async Task<T> Log<T>(Func<Task<T>> call, string message, IZahlungsabgleichLogger logger)
        {
            this.LogDebug(logger, "Call to API: " + message);
            this._stopwatch.Restart();
            try
            {
                T response = await this.WrapException<T>(call: call);
                this._stopwatch.Stop();
                this.LogDebug(logger, $"Response from API: {message} after {this._stopwatch.ElapsedMilliseconds}ms");

                return response;
            }
            catch (Exception ex)
            {
                this._stopwatch.Stop();
                this.LogDebug(logger, $"Error from API: {message} - {ex.Message} after {this._stopwatch.ElapsedMilliseconds}ms");

                throw;
            }
        }

        /// <summary>
        /// A null or empty id returns null without any request. Callers must therefore handle null
        /// as well as MollieApiNotFoundException for unknown ids.
        /// </summary>
        public async Task<PaymentResponse?> GetPaymentAsync(string paymentId, IZahlungsabgleichLogger? logger)
        {
            if (string.IsNullOrEmpty(paymentId))
            {
                return null;
            }

            return await this.Log(call: async () => await this._paymentClient.GetPaymentAsync(paymentId, _testMode), message: "GetPayment", logger: logger);
        }

        public async Task<OrderResponse?> GetOrderAsync(string orderId, IZahlungsabgleichLogger? logger)
        {
            // Same short-circuit as GetPaymentAsync: no request is sent for a null or empty id.
            if (string.IsNullOrEmpty(orderId))
            {
                return null;
            }

            return await this.Log(call: async () => await this._orderClient.GetOrderAsync(orderId, false, false, false, _testMode), message: "GetOrder", logger: logger);
        }

        public async Task<RefundResponse?> GetPaymentRefundAsync(string paymentId, string refundId, IZahlungsabgleichLogger logger)
        {
            // Both ids are required. If either is null or empty, null is returned and nothing is
            // sent.
            if (string.IsNullOrEmpty(paymentId) || string.IsNullOrEmpty(refundId))
            {
                return null;
            }

            return await this.Log(call: async () => await this._refundClient.GetPaymentRefundAsync(paymentId, refundId, _testMode), message: "GetPaymentRefund", logger: logger);
        }

        /// <summary>
        /// Fetches the first page of payments, refunds and chargebacks in turn and discards the
        /// results. Its only effect is to throw, for example InvalidCredentialsException, when any
        /// of the three fails.
        /// </summary>
        public async Task TestClientAsync(IZahlungsabgleichLogger logger)
        {
            await GetPaymentListAsync(logger);
            await GetRefundListAsync(logger);
            await GetChargebackListAsync(logger);
        }

        /// <summary>
        /// Creates a refund of amount in currency. The idempotency key lets the API recognise a
        /// repeated submission, and a 409 reply surfaces as DuplicateApiCallException.
        /// </summary>
        public async Task<RefundResponse> CreatePaymentRefundAsync(string paymentId, decimal amount, string currency, string description, string idempotencyKey, IZahlungsabgleichLogger logger)
        {
            RefundRequest refundRequest = new RefundRequest()
            {
                Description = description,
                Testmode = _testMode,
                Amount = new Amount(currency, amount),
            };
            // The key is set for the span of this using block, which covers the create request.
            using (this._refundClient.WithIdempotencyKey(idempotencyKey))
            {
                return await this.Log(call: async () => await this._refundClient.CreatePaymentRefundAsync(paymentId, refundRequest), message: "CreateRefund", logger: logger);
            }
        }

        /// <summary>
        /// Collects every balance first, then pages through each balance's transactions back to
        /// startDate. The lists are concatenated in balance order, with no sorting or date
        /// filtering here.
        /// </summary>
        public async Task<List<BalanceTransactionResponse>> GetBalanceTransactionsAsync(DateTime startDate, IZahlungsabgleichLogger logger)
        {
            List<BalanceResponse> balancem = await this.GetBalanceListAsync(logger);
            List<BalanceTransactionResponse> result = new List<BalanceTransactionResponse>();
            foreach (BalanceResponse balance in balancem)
            {
                List<BalanceTransactionResponse> transactionList = await GetBalanceTransactionsAsync(balance.Id, startDate, logger);
                result.AddRange(transactionList);
            }
            return result;
        }

        /// <summary>
        /// Returns the payment methods of all profiles keyed by method id. When two profiles return
        /// the same id, the entry from the later profile replaces the earlier one.
        /// </summary>
        public async Task<Dictionary<string, PaymentMethodResponse>> GetPaymentMethodsAsync(IZahlungsabgleichLogger logger)
        {
            List<ProfileResponse> profiles = await this.GetProfilesListAsync(logger);
            Dictionary<string, PaymentMethodResponse> result = new Dictionary<string, PaymentMethodResponse>();
            // Locales the request may use; the first entry is the fallback.
            string[] supportedLocals = new string[]
            {
                        "en_US", "en_GB", "nl_NL", "nl_BE", "fr_FR", "fr_BE",
                        "de_DE", "de_AT", "de_CH", "es_ES", "ca_ES", "pt_PT",
                        "it_IT", "nb_NO", "sv_SE", "fi_FI", "da_DK", "is_IS",
                        "hu_HU", "pl_PL", "lv_LV", "lt_LT"
            };

            // UI culture names use a hyphen and the list uses an underscore, so de-DE becomes
            // de_DE and matches case-insensitively. A neutral culture such as de, or the invariant
            // culture's empty name, matches nothing and falls back to en_US.
            string systemLocale = CultureInfo.CurrentUICulture.Name.Replace("-", "_");
            string selectedLocale =
                supportedLocals.FirstOrDefault(locale =>
                    string.Equals(locale, systemLocale, StringComparison.OrdinalIgnoreCase)) ??
                supportedLocals.First();

            foreach (ProfileResponse profile in profiles)
            {
                ListResponse<PaymentMethodResponse> methods = await this.Log(call: async () => await this._paymentMethodClient.GetAllPaymentMethodListAsync(selectedLocale, null, false, true, profile.Id), message: "GetAllPaymentMethodList", logger: logger);
                foreach (PaymentMethodResponse method in methods.Items)
                {
                    result[method.Id] = method;
                }
            }
            return result;
        }

        /// <summary>
        /// Pages backwards through one balance's transactions until the oldest item seen is no
        /// newer than startDate. Example: with startDate at day 5, a first page reaching back to
        /// day 9 fetches the next page. If that page reaches day 3, the loop stops, and its items
        /// older than day 5 stay in the result.
        /// </summary>
        private async Task<List<BalanceTransactionResponse>> GetBalanceTransactionsAsync(string balanceId, DateTime startDate, IZahlungsabgleichLogger logger)
        {
            List<BalanceTransactionResponse> result = new List<BalanceTransactionResponse>();
            // -1 never equals a list count, so this test passes on the first loop check.
            // Afterwards it ends the loop if a page added no items.
            int lastCount = -1;
            var balances = await this.Log(call: async () => await this._balanceClient.GetBalanceTransactionListAsync(balanceId, null, Limit), message: "GetBalanceTransactionList (initial)", logger: logger);
            result.AddRange(balances.Items);
            // With an empty first page minDate equals startDate, so minDate > startDate fails and
            // no further page is fetched.
            DateTime minDate = startDate;
            if (balances.Items.Any())
            {
                minDate = balances.Items.Min(item => item.CreatedAt);
            }

            while (balances.Count > 0 && balances.Links.Next != null && result.Count != lastCount && minDate > startDate)
            {
                lastCount = result.Count;
                // Follows the previous page's Next link. The lambda reads balances when it runs,
                // which is before the variable is reassigned.
                balances = await this.Log(call: async () => await this._balanceClient.GetBalanceTransactionListAsync(balances.Links.Next), message: "GetBalanceTransactionList (uri)", logger: logger);
                result.AddRange(balances.Items);
                // An empty page leaves minDate unchanged, but then balances.Count is 0 and the
                // loop ends anyway.
                if (balances.Items.Any())
                {
                    minDate = balances.Items.Min(item => item.CreatedAt);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads all balances by following Next links until a page is empty, has no Next link, or
        /// adds nothing.
        /// </summary>
        private async Task<List<BalanceResponse>> GetBalanceListAsync(IZahlungsabgleichLogger logger)
        {
            List<BalanceResponse> result = new List<BalanceResponse>();
            int lastCount = -1;
            ListResponse<BalanceResponse> balances = await this.Log(call: async () => await this._balanceClient.GetBalanceListAsync(null, Limit, null), message: "GetBalanceList (initial)", logger: logger);
            result.AddRange(balances.Items);
            while (balances.Count > 0 && balances.Links.Next != null && result.Count != lastCount)
            {
                lastCount = result.Count;
                balances = await this.Log(call: async () => await this._balanceClient.GetBalanceListAsync(balances.Links.Next), message: "GetBalanceList (uri)", logger: logger);
                result.AddRange(balances.Items);
            }
            return result;
        }

        /// <summary>
        /// Same paging as GetBalanceListAsync, applied to profiles.
        /// </summary>
        private async Task<List<ProfileResponse>> GetProfilesListAsync(IZahlungsabgleichLogger logger)
        {
            List<ProfileResponse> result = new List<ProfileResponse>();
            int lastCount = -1;
            var profiles = await this.Log(call: async () => await this._profileClient.GetProfileListAsync(null, Limit), message: "GetProfilesList (initial)", logger: logger);
            result.AddRange(profiles.Items);

            while (profiles.Count > 0 && profiles.Links.Next != null && result.Count != lastCount)
            {
                lastCount = result.Count;
                profiles = await this.Log(call: async () => await this._profileClient.GetProfileListAsync(profiles.Links.Next), message: "GetProfilesList (uri)", logger: logger);
                result.AddRange(profiles.Items);
            }
            return result;
        }

        /// <summary>
        /// Disposes the shared HttpClient and each library client; the ?. operators skip any field
        /// that is null.
        /// </summary>
        public void Dispose()
        {
            _httpClient?.Dispose();
            _paymentClient?.Dispose();
            _refundClient?.Dispose();
            _orderClient?.Dispose();
            _chargebacksClient?.Dispose();
            _balanceClient?.Dispose();
            _profileClient?.Dispose();
            _paymentMethodClient?.Dispose();
        }

        /// <summary>
        /// Returns only the first page of up to Limit payments. Callers continue with the uri
        /// overload and that page's Links.Next.
        /// </summary>
        public async Task<ListResponse<PaymentResponse>> GetPaymentListAsync(IZahlungsabgleichLogger logger)
        {
            return await this.Log(call: async () => await this._paymentClient.GetPaymentListAsync(null, Limit, null, _testMode), message: "GetPaymentList (initial)", logger: logger);
        }

        /// <summary>
        /// Fetches the page the given link points to. No test-mode flag or page size is passed
        /// here.
        /// </summary>
        public async Task<ListResponse<PaymentResponse>> GetPaymentListAsync(UrlObjectLink<ListResponse<PaymentResponse>> uri, IZahlungsabgleichLogger logger)
        {
            return await this.Log(call: async () => await this._paymentClient.GetPaymentListAsync(uri), message: "GetPaymentList (uri)", logger: logger);
        }

        /// <summary>
        /// First page of up to Limit refunds, in the mode set at construction.
        /// </summary>
        public async Task<ListResponse<RefundResponse>> GetRefundListAsync(IZahlungsabgleichLogger logger)
        {
            return await this.Log(call: async () => await this._refundClient.GetRefundListAsync(null, Limit, _testMode), message: "GetRefundList (initial)", logger: logger);
        }

        public async Task<ListResponse<RefundResponse>> GetRefundListAsync(UrlObjectLink<ListResponse<RefundResponse>> uri, IZahlungsabgleichLogger logger)
        {
            return await this.Log(call: async () => await this._refundClient.GetRefundListAsync(uri), message: "GetRefundList (uri)", logger: logger);
        }

        /// <summary>
        /// First page of chargebacks. No page size is passed, so the default of the library or API
        /// applies.
        /// </summary>
        public async Task<ListResponse<ChargebackResponse>> GetChargebackListAsync(IZahlungsabgleichLogger logger)
        {
            return await this.Log(call: async () => await this._chargebacksClient.GetChargebackListAsync(null, _testMode), message: "GetChargebacksList (initial)", logger: logger);
        }

        public async Task<ListResponse<ChargebackResponse>> GetChargebackListAsync(UrlObjectLink<ListResponse<ChargebackResponse>> uri, IZahlungsabgleichLogger logger)
        {
            return await this.Log(call: async () => await this._chargebacksClient.GetChargebackListAsync(uri), message: "GetChargebacksList (uri)", logger: logger);
        }

        /// <summary>
        /// Payment client whose requests carry a product token with the application version as
        /// User-Agent, instead of the library's own value.
        /// </summary>
        private sealed class CylatroPaymentClient : PaymentClient
        {
            public CylatroPaymentClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            /// <summary>
            /// Builds the request through the base class, then clears every User-Agent entry before
            /// adding the new one, so the header holds exactly one product value.
            /// </summary>
            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                // The version is read each time a request is built, not cached.
                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }

        /// <summary>
        /// Refund client with the same User-Agent rewrite as CylatroPaymentClient. It is also the
        /// client that carries the idempotency key for refund creation.
        /// </summary>
        private sealed class CylatroRefundClient : RefundClient
        {
            public CylatroRefundClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            /// <summary>
            /// Same steps as the payment client: base request, clear the User-Agent, add the
            /// versioned token.
            /// </summary>
            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }

        /// <summary>
        /// Order client with the same User-Agent rewrite, used only by GetOrderAsync.
        /// </summary>
        private sealed class CylatroOrderClient : OrderClient
        {
            public CylatroOrderClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }

        /// <summary>
        /// Chargeback client with the same User-Agent rewrite, used by both GetChargebackListAsync
        /// overloads.
        /// </summary>
        private sealed class CylatroChargebackClient : ChargebackClient
        {
            public CylatroChargebackClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }

        /// <summary>
        /// Balance client with the same User-Agent rewrite. It serves both the balance list and the
        /// balance-transaction paging.
        /// </summary>
        private sealed class CylatroBalanceClient : BalanceClient
        {
            public CylatroBalanceClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }

        /// <summary>
        /// Profile client with the same User-Agent rewrite. Its profile ids drive the per-profile
        /// payment-method requests.
        /// </summary>
        private sealed class CylatroProfileClient : ProfileClient
        {
            public CylatroProfileClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }


        /// <summary>
        /// Payment-method client with the same User-Agent rewrite, called once per profile in
        /// GetPaymentMethodsAsync.
        /// </summary>
        private sealed class CylatroPaymentMethodClient : PaymentMethodClient
        {
            public CylatroPaymentMethodClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
            {
            }

            /// <summary>
            /// Clearing before ParseAdd keeps a second User-Agent value from being appended to the
            /// base class's header.
            /// </summary>
            protected override HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
            {
                var requestMessage = base.CreateHttpRequest(method, relativeUri, content);

                var version = WawiVersion.Version.ToString();
                requestMessage.Headers.UserAgent.Clear();
                requestMessage.Headers.UserAgent.ParseAdd("CYLATRO-Wawi/" + version);

                return requestMessage;
            }
        }
    }
}

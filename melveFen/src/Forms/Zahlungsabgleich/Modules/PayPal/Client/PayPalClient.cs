/*
 * Talks to the PayPal REST API for payment reconciliation: it gets client-credential tokens, pages
 * through the transaction reporting endpoint and posts refunds against captures. Each request gets
 * a cached bearer token, sets it on the injected HttpClient, sends the call and passes the
 * response to ParseResultAsync, which returns the parsed body or throws an exception chosen from
 * the error format and status. SearchAsync splits a date range into 30-day windows and follows
 * each window's next links into one combined result. The cached token is shared state, replaced
 * near expiry and cleared on 401 or 403. A small struct formats transaction event codes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using melveFen.Forms.Zahlungsabgleich.Exceptions;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    /// <summary>
    /// Holds one sandbox or live account's credentials and the token cached for it. The request
    /// methods overwrite the default Authorization header of the HttpClient passed in, so that
    /// header switches between Basic for the token call and Bearer for the API calls.
    /// </summary>
    internal sealed class PayPalClient
    {
        private const string SandboxBaseUrl = "https://api-m.sandbox.paypal.com/";
        private const string LiveBaseUrl = "https://api-m.paypal.com/";

        private const string GetTokenEndpoint = "v1/oauth2/token";
        private const string GetTransactionsEndpoint = "v1/reporting/transactions";
        private const string CreateRefundEndpoint = "v2/payments/captures/{capture_id}/refund";

        private const string RequestIdHeader = "PayPal-Request-Id";

        private const string MediaType = "application/json";
        private const string BearerName = "Bearer";
        private const string BasicName = "Basic";

        private const string GrantTypeHeader = "grant_type";

        private readonly HttpClient _httpClient;
        private readonly bool _isSandbox;

        private readonly string _clientId;
        private readonly string _clientSecret;

        private readonly string _clientAuthData;

        /// <summary>
        /// Last token from GetAccessTokenAsync. It is null until the first request and becomes null
        /// again after a 401 or 403 response, which makes GetCachedAccessTokenAsync fetch a new
        /// one.
        /// </summary>
        private TokenResponse _token;

        public PayPalClient(HttpClient httpClient, string clientId, string clientSecret, bool isSandbox)
        {
            _httpClient = httpClient;
            _isSandbox = isSandbox;
            _clientId = clientId;
            _clientSecret = clientSecret;

            // Base64 of "clientId:clientSecret" in UTF-8, computed once here and sent as the Basic
            // credential whenever a token is requested.
            _clientAuthData = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{clientId}:{clientSecret}"));
        }

        private string GetUrl(string endpoint)
        {
            return (_isSandbox ? SandboxBaseUrl : LiveBaseUrl) + endpoint;
        }

        /// <summary>
        /// Turns any response into either a parsed T or an exception. Success codes are
        /// deserialized. Otherwise the body is tried first as an OAuth-style ErrorResponse, then as
        /// a RequestErrorResponse with message and details, and finally only the status code is
        /// used.
        /// </summary>
        private async Task<T> ParseResultAsync<T>(HttpResponseMessage response)
            where T : IResponse
        {
            // If reading the body throws, the empty string is kept and the status-code checks
            // below still run.
            var responseContent = string.Empty;
            try
            {
                responseContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch
            {
            }

            if (response.IsSuccessStatusCode)
            {
                try
                {
                    var parsedContent = JsonConvert.DeserializeObject<T>(responseContent);
                    // The unparsed JSON is kept on the result so callers can store it, as the
                    // paging loop does in RawContents.
                    parsedContent.RawContent = responseContent;

                    return parsedContent;
                }
                catch (Exception exc)
                {
                    System.Diagnostics.Trace.WriteLine(exc.Message);
                    // A body that does not deserialize is only traced, and the caller receives
                    // default(T) instead of an exception.
                    return default(T);
                }
            }

            //nicht ok, Fehler parsen

            ErrorResponse errorContent = null;
            try
            {
                errorContent = JsonConvert.DeserializeObject<ErrorResponse>(responseContent);
            }
            catch (Exception)
            {
            }

            // A 401 or 403 drops the cached token before any exception is thrown, so the next call
            // requests a fresh one even if the old token had not expired yet.
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                _token = null;
            }

            // A non-empty Error field marks the OAuth error format, as returned by the token
            // endpoint.
            if (errorContent != null && !string.IsNullOrEmpty(errorContent.Error))
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // invalid_client means the credentials themselves were rejected. An empty
                    // client ID is reported as a configuration problem. Otherwise a checklist is
                    // built that holds only the hints whose checks fail, plus the account type the
                    // credentials must belong to.
                    if (errorContent.Error == "invalid_client")
                    {
                        if (string.IsNullOrEmpty(_clientId))
                        {
                            throw new InvalidConfigurationException("Die Konfiguration vom Konto ist unvollständig", "Bitte öffnen Sie das Konto im Dialog für die Zahlungsanbieter und tragen eine Client-ID ein.");
                        }
                        
                        var detailsSb = new StringBuilder();
                        detailsSb.AppendLine("Das Modul konnte nicht abgeglichen werden, da die Zugangsdaten abgelehnt wurden.");
                        detailsSb.AppendLine("Bitte prüfen Sie die folgenden Punkte:");
                        
                        // _clientId is non-empty here, because the check above has already thrown
                        // for null or empty.
                        if (_clientId.Length != 80)
                        {
                            detailsSb.AppendLine(" * die ClientId sollte eine Länge von 80 Zeichen haben");
                        }

                        if (string.IsNullOrEmpty(_clientSecret))
                        {
                            detailsSb.AppendLine(" * das Client-Secret / Passwort wurde nicht angegeben");
                        }
                        else if (_clientSecret.Length != 80)
                        {
                            detailsSb.AppendLine(" * das Client-Secret / Passwort sollte eine Länge von 80 Zeichen haben");
                        }
                        
                        if (_isSandbox)
                        {
                            detailsSb.AppendLine(" * die Zugangsdaten müssen zu einem Sandbox-Account gehören");
                        }
                        else
                        {
                            detailsSb.AppendLine(" * die Zugangsdaten müssen zu einem Live-Account gehören");
                        }

                        throw new InvalidCredentialsException("Ungültige PayPal-Zugangsdaten", detailsSb.ToString());
                    }
                    else
                    {
                        throw new PayPalAuthorizationException(errorContent.Error, errorContent.ErrorDescription);
                    }
                }
                else if (string.Equals(errorContent.Error, "NOT_AUTHORIZED", StringComparison.OrdinalIgnoreCase))
                {
                    throw new PayPayNotAuthorizedApiException(errorContent.Error, errorContent.ErrorDescription);
                }
                else
                {
                    throw new PayPayApiException(errorContent.Error, errorContent.ErrorDescription);
                }
            }

            RequestErrorResponse requestErrorContent = null;
            try
            {
                requestErrorContent = JsonConvert.DeserializeObject<RequestErrorResponse>(responseContent);
            }
            catch (Exception)
            {
            }

            // A non-empty Message field marks the REST error format, which carries a name, a debug
            // id and an optional list of details.
            if (requestErrorContent != null && !string.IsNullOrEmpty(requestErrorContent.Message))
            {
                if (requestErrorContent.Details != null)
                {
                    // A PERMISSION_DENIED issue in any detail yields a German hint about enabling
                    // Transaction Search for the client, shown instead of the detail listing.
                    if (requestErrorContent.Details.Any(dt => dt.Issue == "PERMISSION_DENIED"))
                    {
                        throw new PayPayApiException(requestErrorContent.Name, requestErrorContent.Message, "Fehlende Berechtigungen. Prüfen Sie bitte, ob Sie auf der PayPal-Webseite dem Client die Rechte zum Zugriff auf die Transaktion-Search-API eingeräumt haben (Features => Transaction Search)");
                    }
                }
                // Each detail becomes one line of the form "field with value X: issue". When there
                // are no details, the joined text is empty.
                throw new PayPayApiException(requestErrorContent.Name, requestErrorContent.Message, requestErrorContent.DebugId, string.Join(Environment.NewLine, requestErrorContent.Details?.Select(detail => detail.Field + " with value " + detail.Value + ": " + detail.Issue) ?? Enumerable.Empty<string>()));
            }

            // Reached by a 401 whose body matched neither error format.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw new PayPalAuthorizationException(response.StatusCode.ToString(), response.ReasonPhrase);
            }

            //fallback
            throw new PayPayApiException(response.StatusCode.ToString(), response.ReasonPhrase);
        }

        /// <summary>
        /// Requests a new token with the client_credentials grant, authenticating with the Basic
        /// credential. It does not store the result; GetCachedAccessTokenAsync assigns it to
        /// _token.
        /// </summary>
        private async Task<TokenResponse> GetAccessTokenAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            var url = GetUrl(GetTokenEndpoint);

            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(BasicName, _clientAuthData);

            var postData = new FormUrlEncodedContent(new[]
                                                    {
                                                        new KeyValuePair<string, string>(GrantTypeHeader, "client_credentials")
                                                    });

            var response = await _httpClient.PostAsync(url, postData, cancellationToken).ConfigureAwait(false);
            return await this.ParseResultAsync<TokenResponse>(response).ConfigureAwait(false);
        }

        private async Task<TokenResponse> GetCachedAccessTokenAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            if (_token != null)
            {
                // The token is reused only while it stays valid for more than five more minutes by
                // the local clock. For example, a token with ValidUntil 10:20 is reused at 10:14
                // but replaced at 10:16.
                if (_token.ValidUntil > DateTime.Now.AddMinutes(5))
                {
                    return _token;
                }
            }

            _token = await GetAccessTokenAsync(cancellationToken);
            return _token;
        }

        /// <summary>
        /// Fetches one page from a complete reporting URL with a bearer token. No paging or window
        /// splitting happens here.
        /// </summary>
        private async Task<TransactionsResponse> GetTransactionsAsync(string url, CancellationToken cancellationToken = default(CancellationToken))
        {
            var tokenResponse = await GetCachedAccessTokenAsync(cancellationToken).ConfigureAwait(false);

            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(BearerName, tokenResponse.AccessToken);

            var response = await _httpClient.GetAsync(url, cancellationToken).ConfigureAwait(false);
            return await this.ParseResultAsync<TransactionsResponse>(response).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds the reporting URL for one window. It always asks for transaction_info and
        /// payer_info, and it narrows the search to one transaction when an id is given.
        /// </summary>
        private string GetTransactionsLink(DateTime start, DateTime end, string transactionId = null)
        {
            // Port -1 keeps UriBuilder from writing the default port into the resulting string.
            var urlBuilder = new UriBuilder(GetUrl(GetTransactionsEndpoint)) { Port = -1 };
            // The collection from ParseQueryString URL-encodes its values in ToString, for example
            // the colons in the timestamps.
            var query = HttpUtility.ParseQueryString(urlBuilder.Query);

            // Date and time are sent converted to UTC and marked "Z", so the 23:59:59 end keeps
            // the whole last day.
            query["start_date"] = $"{start.ToUniversalTime():s}Z";
            query["end_date"] = $"{end.ToUniversalTime():s}Z";
            query["fields"] = "transaction_info,payer_info";

            if (!string.IsNullOrEmpty(transactionId))
            {
                query["transaction_id"] = transactionId;
            }

            urlBuilder.Query = query.ToString();
            return urlBuilder.ToString();
        }

        /// <summary>
        /// Collects every page of one window into result, appending transaction details and raw
        /// JSON in page order.
        /// </summary>
        private async Task GetTransactionsAsync(CombinedTransactionsResponse result, DateTime start, DateTime end, string transactionId = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var url = GetTransactionsLink(start, end, transactionId);

            while (url != null)
            {
                var currResult = await GetTransactionsAsync(url, cancellationToken).ConfigureAwait(false);

                result.Transactions.AddRange(currResult.TransactionDetails);
                result.RawContents.Add(currResult.RawContent);

                // The loop ends when a page has no link whose rel is "next".
                url = currResult.Links.FirstOrDefault(link => link.Rel == "next")?.Href;
            }
        }

        public async Task<CombinedTransactionsResponse> SearchAsync(DateTime start, DateTime end, string transactionId = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The range is widened to whole local days. For example, Jan 1 10:00 to Feb 15 08:00
            // becomes Jan 1 00:00 to Feb 15 23:59:59. It is then searched as Jan 1 to Jan 30
            // 23:59:59 and Jan 31 to Feb 15 23:59:59, after which start has moved into early
            // March, past end.
            end = end.Date.AddDays(1).AddSeconds(-1);
            start = start.Date;

            // All windows and all their pages add into this single result object.
            var result = new CombinedTransactionsResponse();

            //maximale Spanne bei PayPal ist 31 Tage! Wir müssen ggf. Aufteilen
            //es bringt nichts, wenn wir uns da nicht immer exakt treffen
            //von daher packen wir von start immer 30 Tage drauf (UTC) und setzen das als End-Parameter
            //solange wie end > startCheck
            while (start < end)
            {
                // Each window covers 30 days minus one second from start, and start moves on by
                // 30 days. For example, a window from Jan 1 00:00 ends Jan 30 23:59:59, and the
                // next one starts at Jan 31 00:00. Consecutive windows therefore do not overlap.
                var currEnd = start.AddDays(30).AddSeconds(-1);
                // The last window is clipped to end, so it can be shorter than 30 days.
                if (currEnd > end)
                {
                    currEnd = end;
                }

                // Windows are fetched one after another, so transactions appear in window order.
                await GetTransactionsAsync(result, start, currEnd, transactionId, cancellationToken).ConfigureAwait(false);
                start = start.AddDays(30);
            }

            return result;
        }

        /// <summary>
        /// Searches from start through the end of tomorrow: the end passed in is tomorrow at 00:00,
        /// which SearchAsync turns into tomorrow at 23:59:59.
        /// </summary>
        public Task<CombinedTransactionsResponse> GetTransactionsAsync(DateTime start, CancellationToken cancellationToken = default(CancellationToken))
        {
            return SearchAsync(start, DateTime.Now.Date.AddDays(1), null, cancellationToken);
        }

        /// <summary>
        /// Runs a search from yesterday through tomorrow. It completes only if both the token call
        /// and the reporting calls succeed, so a credential or permission problem surfaces as the
        /// exception thrown by ParseResultAsync.
        /// </summary>
        public Task TestClientAsync()
        {
            return GetTransactionsAsync(DateTime.Now.Date.AddDays(-1));
        }

        /// <summary>
        /// Queries a single page from timestamp to 24 hours later, filtered by transaction id,
        /// without day widening or paging. It returns the first detail, or default when the page
        /// has none.
        /// </summary>
        public async Task<TransactionDetail> GetTransactionAsync(string transactionId, DateTime timestamp, CancellationToken cancellationToken = default(CancellationToken))
        {
            //um die Transaktion zu finden, geben wir den Timestamp aus unsere Datenbank mit 24 Stunden als Fenster an
            var url = GetTransactionsLink(timestamp, timestamp.AddDays(1), transactionId);

            var result = await GetTransactionsAsync(url, cancellationToken).ConfigureAwait(false);
            return result.TransactionDetails.FirstOrDefault();
        }

        /// <summary>
        /// Posts a refund of amount in currency against a capture, using the same cached bearer
        /// token as the searches.
        /// </summary>
        public async Task<RefundResponse> CreateRefundAsync(string requestId, string captureId, decimal amount, string currency, string noteToPayer, string invoiceId, CancellationToken cancellationToken = default(CancellationToken))
        {
            var tokenResponse = await GetCachedAccessTokenAsync(cancellationToken).ConfigureAwait(false);
            
            // The capture id is inserted into the path template exactly as given.
            var url = GetUrl(CreateRefundEndpoint).Replace("{capture_id}", captureId);
            _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(BearerName, tokenResponse.AccessToken);

            var refundRequest = new RefundRequest(null, invoiceId, noteToPayer,  new Amount(amount, currency));

            var message = new HttpRequestMessage(HttpMethod.Post, url);
            // The request id goes into the headers of this one message rather than the client
            // defaults, so each refund call carries its own id.
            message.Headers.Add(RequestIdHeader, requestId);
            message.Content = new StringContent(JsonConvert.SerializeObject(refundRequest, Formatting.None), Encoding.UTF8, MediaType);

            var response = await _httpClient.SendAsync(message, cancellationToken).ConfigureAwait(false);
            return await this.ParseResultAsync<RefundResponse>(response).ConfigureAwait(false);
        }
    }
    /// <summary>
    /// Immutable description of a transaction event code. Only Code, Category and Message are used
    /// for display.
    /// </summary>
    internal readonly struct PayPalTransactionEventCode
    {
        public PayPalTransactionEventCode(string code, string category, string message, string description)
        {
            Code = code;
            Category = category;
            Message = message;
            Description = description;
        }

        public string Code { get; }
        public string Category { get; }
        public string Message { get; }
        public string Description { get; }


        /// <summary>
        /// Formats as "Code: Category" and appends " - Message" only when Message differs from
        /// Category. For example, ("A1","Fee","Fee",…) gives "A1: Fee", and ("A1","Fee","Refund",…)
        /// gives "A1: Fee - Refund". Description is never shown.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.Append(Code);
            sb.Append(": ");
            sb.Append(Category);

            if (Message != Category)
            {
                sb.Append(" - ");
                sb.Append(Message);
            }

            return sb.ToString();
        }
    }
}

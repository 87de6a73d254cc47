/*
 * Builds each API call from a route under the base URL, sends it through the given HttpClient and
 * wraps the status code, the headers and, for typed calls, the JSON body in a SwaggerResponse.
 * Every call passes through SendRequestAsync, which adds the Accept, bearer, user-agent and custom
 * headers, serializes any body and lets the exception factory check the response before anything
 * is read. Calls without a result use the string-path SendAsync, which routes the path itself.
 * Typed calls route first and pass a Uri, so GetByUrl can send a link unchanged. The token
 * provider, user agent and headers are read again on each request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Draderio.Core;
using Draderio.Shared.Exceptions;
using Newtonsoft.Json;

namespace Draderio.Shared.Core.OpenApi
{
    /// <summary>
    /// The API client behind <see cref="IOpenApiSharedClient"/>: sends each call to its route, with
    /// bearer token, user agent and custom headers; a failed response is thrown as the exception
    /// <see cref="ExceptionFactory"/> names.
    /// </summary>
    internal class OpenApiSharedClient : IOpenApiSharedClient
    {
        /// <summary>
        /// Shared by all instances; the resolver writes only the changed properties of
        /// ClientModelBase objects into request bodies, and it is also used when reading responses.
        /// </summary>
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings { ContractResolver = new ClientModelContractResolver() };
        private readonly string _baseUrl;
        private readonly HttpClient _httpClient;
        private readonly ExceptionFactory _exceptionFactory = new ExceptionFactory();

        public OpenApiSharedClient(string baseUrl, HttpClient httpClient)
        {
            _baseUrl = (baseUrl ?? string.Empty).TrimEnd('/');
            _httpClient = httpClient;
        }

        public Func<Task<string>> AccessTokenProvider { get; set; }

        public string UserAgent { get; set; }

        public IDictionary<string, string> CustomHeaders { get; set; }

        /// <summary>
        /// The URI is sent as given and is not joined with the base URL.
        /// </summary>
        public Task<SwaggerResponse<T>> GetByUrl<T>(Uri uri, CancellationToken cancellationToken = default)
            => SendAsync<T>(HttpMethod.Get, uri, null, cancellationToken);

        /// <summary>
        /// The id is escaped so that characters such as '/' or '?' stay inside one path segment.
        /// </summary>
        public Task<SwaggerResponse> PicturesAsync(string id, CancellationToken cancellationToken = default)
            => SendAsync(HttpMethod.Get, "api/v1/pictures/" + Uri.EscapeDataString(id), cancellationToken);

        public Task<SwaggerResponse> AccessDeleteApplicationWriteLockAsync(CancellationToken cancellationToken = default)
            => SendAsync(HttpMethod.Delete, "api/v1/access/app/writeLock", cancellationToken);

        public Task<SwaggerResponse<UserLock>> AccessPostApplicationWriteLockAsync(CancellationToken cancellationToken = default)
            => SendAsync<UserLock>(HttpMethod.Post, Route("api/v1/access/app/writeLock"), null, cancellationToken);

        public Task<SwaggerResponse<List<UserLock>>> AccessGetLocksAsync(CancellationToken cancellationToken = default)
            => SendAsync<List<UserLock>>(HttpMethod.Get, Route("api/v1/access/locks"), null, cancellationToken);

        public Task<SwaggerResponse<ApiToken>> AccessCreateApiTokenAsync(CreateApiTokenRequest body = null, CancellationToken cancellationToken = default)
            => SendAsync<ApiToken>(HttpMethod.Post, Route("api/v1/access/tokens"), body, cancellationToken);

        public Task<SwaggerResponse<List<ApiToken>>> AccessGetApiTokensAsync(CancellationToken cancellationToken = default)
            => SendAsync<List<ApiToken>>(HttpMethod.Get, Route("api/v1/access/tokens"), null, cancellationToken);

        public Task<SwaggerResponse> AccessDeleteApiTokenAsync(string tokenId, CancellationToken cancellationToken = default)
            => SendAsync(HttpMethod.Delete, "api/v1/access/tokens/" + Uri.EscapeDataString(tokenId), cancellationToken);

        public Task<SwaggerResponse<ApiToken>> AccessGetApiTokenAsync(string tokenId, CancellationToken cancellationToken = default)
            => SendAsync<ApiToken>(HttpMethod.Get, Route("api/v1/access/tokens/" + Uri.EscapeDataString(tokenId)), null, cancellationToken);

        public Task<SwaggerResponse<List<CancelReason>>> CancelReasonsGetAsync(CancellationToken cancellationToken = default)
            => SendAsync<List<CancelReason>>(HttpMethod.Get, Route("api/v1/cancelReasons"), null, cancellationToken);

        public Task<SwaggerResponse<List<CarrierCode>>> CarrierCodesGetAsync(CancellationToken cancellationToken = default)
            => SendAsync<List<CarrierCode>>(HttpMethod.Get, Route("api/v1/carrierCodes"), null, cancellationToken);

        public Task<SwaggerResponse<User>> UsersGetCurrentAsync(CancellationToken cancellationToken = default)
            => SendAsync<User>(HttpMethod.Get, Route("api/v1/users/current"), null, cancellationToken);

        /// <summary>
        /// RelativeOrAbsolute keeps this from throwing when the base URL is empty or relative.
        /// </summary>
        private Uri Route(string path) => new Uri(_baseUrl + "/" + path, UriKind.RelativeOrAbsolute);

        /// <summary>
        /// For calls without a result: the response is disposed as soon as the status code and
        /// headers are copied, so the body is never read.
        /// </summary>
        private async Task<SwaggerResponse> SendAsync(HttpMethod method, string path, CancellationToken cancellationToken)
        {
            using (var response = await SendRequestAsync(method, Route(path), null, cancellationToken).ConfigureAwait(false))
            {
                return new SwaggerResponse((int)response.StatusCode, GetHeaders(response));
            }
        }

        private async Task<SwaggerResponse<T>> SendAsync<T>(HttpMethod method, Uri uri, object body, CancellationToken cancellationToken)
        {
            using (var response = await SendRequestAsync(method, uri, body, cancellationToken).ConfigureAwait(false))
            {
                var content = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // An empty or whitespace body gives default(T), which is null for the list and
                // model results, instead of a JSON error; the response is disposed once the body
                // has been read.
                var result = string.IsNullOrWhiteSpace(content) ? default : JsonConvert.DeserializeObject<T>(content, SerializerSettings);
                return new SwaggerResponse<T>((int)response.StatusCode, GetHeaders(response), result);
            }
        }

        private async Task<HttpResponseMessage> SendRequestAsync(HttpMethod method, Uri uri, object body, CancellationToken cancellationToken)
        {
            using (var request = new HttpRequestMessage(method, uri))
            {
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                if (AccessTokenProvider != null)
                {
                    // The provider is awaited on every request, so a token that changes between
                    // calls is picked up.
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", await AccessTokenProvider().ConfigureAwait(false));
                }

                if (!string.IsNullOrEmpty(UserAgent))
                {
                    request.Headers.TryAddWithoutValidation("User-Agent", UserAgent);
                }

                // A null dictionary means no extra headers. A name that belongs on the content
                // rather than the request is not added by TryAddWithoutValidation and raises no
                // error.
                foreach (var header in CustomHeaders ?? new Dictionary<string, string>())
                {
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }

                // Calls that pass null, including the write-lock POST, send no content at all.
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body, SerializerSettings), Encoding.UTF8, "application/json");
                }

                var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
                // The response stays undisposed for the caller's using block. If the check throws,
                // the response is disposed here first, since no caller will receive it.
                try
                {
                    _exceptionFactory.ThrowIfError(response);
                }
                catch
                {
                    response.Dispose();
                    throw;
                }

                return response;
            }
        }

        /// <summary>
        /// Merges the response and content headers into one case-insensitive dictionary; a content
        /// header such as Content-Type overwrites a response header of the same name.
        /// </summary>
        private static IReadOnlyDictionary<string, IEnumerable<string>> GetHeaders(HttpResponseMessage response)
        {
            var headers = response.Headers.ToDictionary(h => h.Key, h => h.Value, StringComparer.OrdinalIgnoreCase);
            if (response.Content != null)
            {
                foreach (var header in response.Content.Headers)
                {
                    headers[header.Key] = header.Value;
                }
            }

            return headers;
        }
    }
}

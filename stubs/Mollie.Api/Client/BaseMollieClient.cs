// Stand-in for Mollie.Api's client base (not served): requests to Mollie's REST API with the API key, JSON answers.
using System;
using System.Configuration;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Mollie.Api.Models.Url;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Mollie.Api.Client
{
    public abstract class BaseMollieClient : IDisposable
    {
        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore,
            DateTimeZoneHandling = DateTimeZoneHandling.Local
        };

        private readonly string _apiKey;
        private readonly HttpClient _httpClient;
        private readonly bool _ownsHttpClient;
        private string _idempotencyKey;

        protected BaseMollieClient(string apiKey, HttpClient httpClient = null)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                throw new ArgumentNullException(nameof(apiKey), "Mollie API key cannot be empty");
            }

            _apiKey = apiKey;
            _ownsHttpClient = httpClient == null;
            _httpClient = httpClient ?? new HttpClient();
        }

        /// <summary>The API's address: the setting MollieApiEndpoint (appSettings, else the environment), else Mollie's own.</summary>
        public static string ApiEndpoint
        {
            get
            {
                // Reading the address from appSettings or the environment is this stub's own;
                // Mollie.Api reads no such setting and sends to Mollie's v2 API.
                var endpoint = ConfigurationManager.AppSettings["MollieApiEndpoint"] ?? Environment.GetEnvironmentVariable("MollieApiEndpoint");
                endpoint = string.IsNullOrWhiteSpace(endpoint) ? "https://api.mollie.com/v2/" : endpoint;
                return endpoint.EndsWith("/") ? endpoint : endpoint + "/";
            }
        }

        /// <summary>Sends the key with every request until the returned object is disposed.</summary>
        public IDisposable WithIdempotencyKey(string value)
        {
            _idempotencyKey = value;
            return new IdempotencyScope(this);
        }

        protected virtual HttpRequestMessage CreateHttpRequest(HttpMethod method, string relativeUri, HttpContent content = null)
        {
            var uri = Uri.TryCreate(relativeUri, UriKind.Absolute, out var absolute) && absolute.Scheme.StartsWith("http")
                ? absolute
                : new Uri(new Uri(ApiEndpoint), relativeUri);
            var request = new HttpRequestMessage(method, uri) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _apiKey);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.UserAgent.ParseAdd("Mollie.Api.NET");
            if (!string.IsNullOrEmpty(_idempotencyKey))
            {
                request.Headers.Add("Idempotency-Key", _idempotencyKey);
            }

            return request;
        }

        protected Task<T> GetAsync<T>(string relativeUri) => SendAsync<T>(HttpMethod.Get, relativeUri, null);

        protected Task<T> GetAsync<T>(UrlObjectLink<T> link) => SendAsync<T>(HttpMethod.Get, link.Href, null);

        protected Task<T> PostAsync<T>(string relativeUri, object data) => SendAsync<T>(HttpMethod.Post, relativeUri, data);

        private async Task<T> SendAsync<T>(HttpMethod method, string relativeUri, object data)
        {
            var content = data == null ? null : new StringContent(JsonConvert.SerializeObject(data, JsonSettings), Encoding.UTF8, "application/json");
            using var request = CreateHttpRequest(method, relativeUri, content);
            using var response = await _httpClient.SendAsync(request).ConfigureAwait(false);
            var body = response.Content == null ? string.Empty : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!response.IsSuccessStatusCode)
            {
                MollieErrorMessage error = null;
                try
                {
                    error = JsonConvert.DeserializeObject<MollieErrorMessage>(body, JsonSettings);
                }
                catch (JsonException)
                {
                }

                if (error == null || error.Status == 0)
                {
                    throw new HttpRequestException($"Message = \"Unknown http exception occured with status code: {(int)response.StatusCode}\"");
                }

                throw new MollieApiException(error);
            }

            return JsonConvert.DeserializeObject<T>(body, JsonSettings);
        }

        /// <summary>Builds a query string of the values that are set.</summary>
        protected static string Query(params (string Name, object Value)[] parameters)
        {
            var builder = new StringBuilder();
            foreach (var (name, value) in parameters)
            {
                if (value == null || value is bool flag && !flag)
                {
                    continue;
                }

                var text = value is bool ? "true" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                builder.Append(builder.Length == 0 ? '?' : '&').Append(name).Append('=').Append(Uri.EscapeDataString(text));
            }

            return builder.ToString();
        }

        public void Dispose()
        {
            if (_ownsHttpClient)
            {
                _httpClient.Dispose();
            }
        }

        private sealed class IdempotencyScope : IDisposable
        {
            private readonly BaseMollieClient _client;

            public IdempotencyScope(BaseMollieClient client) => _client = client;

            public void Dispose() => _client._idempotencyKey = null;
        }
    }
}

using System.Net.Http;
using CYLATRO.Infrastructure.Ioc;

namespace CYLATRO.Framework.Core.Http
{
    public static class HttpClientExtensions
    {
        /// <summary>
        /// A client from the program's <see cref="IHttpClientFactory" />, configured as registered under
        /// <paramref name="name" />.
        /// </summary>
        public static HttpClient CreateHttpClient(this object obj, string name = "")
        {
            return obj.GetDependencyResolver().GetInstance<IHttpClientFactory>().CreateClient(name);
        }
    }
}

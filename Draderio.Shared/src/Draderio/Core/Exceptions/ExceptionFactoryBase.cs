using System.Net.Http;

namespace Draderio.Core.Exceptions
{
    /// <summary>
    /// Turns an error response into an exception: the client's own factory names the known errors,
    /// any other failed response becomes an <see cref="SdkException"/>.
    /// </summary>
    public abstract class ExceptionFactoryBase
    {
        protected abstract SdkException? Create(HttpResponseMessage response);

        public void ThrowIfError(HttpResponseMessage response)
        {
            var exception = Create(response);
            if (exception != null)
            {
                throw exception;
            }

            if (!response.IsSuccessStatusCode)
            {
                var content = response.AsErrorResponse();
                throw new SdkException(content.ErrorCode?.Code, content.RequestId ?? response.GetRequestId().ToString(), response.StatusCode, content.Message ?? response.ReasonPhrase);
            }
        }
    }
}

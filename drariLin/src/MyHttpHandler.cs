/*
 * Passes every request to Handler.Run and always returns true, reporting it handled.
 */
using drariLin.Core.Controller;
using drariLin.Core.Net;

namespace drariLin
{
    public class MyHttpHandler : IHttpHandler
    {
        public bool Process(HttpServer oServer, HttpRequest oRequest, HttpResponse oResponse)
        {
            Handler.Run(oServer, oRequest, oResponse);

            return true;
        }
    }
}

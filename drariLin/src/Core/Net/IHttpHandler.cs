/*
 * Contract for handlers that receive the server, request and response and return a Boolean.
 */
using System;

namespace drariLin.Core.Net
{
    public interface IHttpHandler
    {
        Boolean Process(HttpServer server, HttpRequest request, HttpResponse response);
    }
}

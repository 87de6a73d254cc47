/*
 * Event data that hands a single HttpRequest to the handlers of an event.
 */
using System;

namespace drariLin.Core.Net
{
    public class HttpEventArgs : EventArgs
    {
        public HttpRequest Request;
    }
}

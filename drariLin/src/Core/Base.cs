/*
 * Base class for controllers that holds the server, request and response for one call, set by
 * Initialize. SetResponse and SetError wrap data or error text in a drariLin.Model.Response and
 * serialize it as JSON into Response.Content. Byte arrays go to RawContent instead. HasResponse
 * reports whether text, bytes or a return code has been set.
 */
using prireTec;
using drariLin.Core.Net;
using drariLin.Core.Other;
using drariLin.Core.View;
using drariLin.Model;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace drariLin.Core
{
    public class Base
    {
        protected HttpServer Server { get; set; }
        public HttpRequest Request { get; set; }
        protected HttpResponse Response { get; set; }
        protected ViewBase View { get; set; }

        protected Global Global { get; set; }
        protected Session Sesssion => Server.RequestSession(Request);
        /// <summary>
        /// Any non-empty text content, any non-empty raw content or a positive return code counts
        /// as a response.
        /// </summary>
        public bool HasResponse
        {
            get
            {
                if (Response.Content != null && Response.Content.Length > 0)
                    return true;

                if (Response.RawContent != null && Response.RawContent.Length > 0)
                    return true;

                if (Response.ReturnCode > 0)
                    return true;

                return false;
            }
        }

        /// <summary>
        /// Response may stay null until Initialize supplies it. Set and HasResponse read it.
        /// </summary>
        public Base(HttpResponse oResponse = null)
        {
            View = new ViewBase(true);
            Response = oResponse;
            Global = Global.Instance;
        }

        /// <summary>
        /// cController is not used. RequestSession is called for the request and its result is not
        /// kept. The Sesssion property calls it again on every access.
        /// </summary>
        public void Initialize(string cController, HttpServer oServer, HttpRequest oRequest, HttpResponse oResponse)
        {
            Server = oServer;
            Request = oRequest;
            Response = oResponse;
            oServer.RequestSession(oRequest);
        }

        public void SetRequestError(string cTemplate)
        {
            SetError(string.Format("Unknown Request: {0}", cTemplate));
        }

        public void SetResponse(object oData, string cSuccess = "", string[] lSuccessParams = null, string cError = null)
        {
            Set(drariLin.Model.Response.Create(oData, cError, cSuccess, lSuccessParams, null));
        }

        /// <summary>
        /// Error responses carry an empty list as data and an empty success text.
        /// </summary>
        public void SetError(string cError)
        {
            Set(drariLin.Model.Response.Create(new List<string>(), cError, "", null, null));
        }

        /// <summary>
        /// The second argument travels as cErrorDebugMsg next to the error text.
        /// </summary>
        public void SetError(string cError, string cErrorMsg)
        {
            drariLin.Model.Response oResponse = drariLin.Model.Response.Create(new List<string>(), cError, "", null, null);
            oResponse.cErrorDebugMsg = cErrorMsg;
            Set(oResponse);
        }

        protected void Set(object oData)
        {
            // Serialization always goes through cylatroObjectJsonConverter and replaces any
            // earlier content.
            Response.Content = JsonConvert.SerializeObject(oData, new cylatroObjectJsonConverter());
        }

        protected void Set(byte[] byteArray)
        {
            Response.RawContent = byteArray;
        }

        /// <summary>
        /// The value always gets the "image/" prefix; for example, "png" becomes "image/png".
        /// </summary>
        protected void SetContentType(string cType)
        {
            Response.ContentType = string.Format("image/{0}", cType);
        }

        protected void SetHttpCode(int nCode)
        {
            Response.ReturnCode = nCode;
        }
    }
}

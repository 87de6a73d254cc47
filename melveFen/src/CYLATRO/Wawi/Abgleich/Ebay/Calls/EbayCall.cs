using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using CYLATRO.Wawi.Abgleich.Ebay.Exceptions;
using CYLATRO.Wawi.Abgleich.Ebay.Models.Notifications;
using CYLATRO.Wawi.Abgleich.Ebay.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// A call of the eBay service's API for one eBay account: its request goes as JSON to the route under
    /// <see cref="Calls.ApiOptions.BasePath"/>, with the account's login and password as Basic credentials, and the answer
    /// is read as <typeparamref name="TResponse"/>. An answer with an error status, one that is not JSON, or none, raises
    /// <see cref="EbayClientException"/> with the service's errors.
    /// </summary>
    public abstract class EbayCall<TResponse> where TResponse : EbayResponse
    {
        protected EbayCall(cylatroEbay_user ebayUser, ApiOptions apiOptions)
        {
            EbayUser = ebayUser;
            ApiOptions = apiOptions;
        }

        /// <summary>The eBay account the call is made for.</summary>
        public cylatroEbay_user EbayUser { get; }

        public ApiOptions ApiOptions { get; }

        /// <summary>The call's route under the base address.</summary>
        protected abstract string Route { get; }

        /// <summary>What goes out as the request's JSON body.</summary>
        protected abstract object Request { get; }

        public TResponse Execute()
        {
            var request = (HttpWebRequest)WebRequest.Create(ApiOptions.BasePath.TrimEnd('/') + "/" + Route);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Accept = "application/json";
            request.Headers[HttpRequestHeader.Authorization] =
                "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(EbayUser.Login + ":" + EbayUser.Passwort));
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Request));
            try
            {
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(body, 0, body.Length);
                }

                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    string text = ReadText(response);
                    try
                    {
                        return JsonConvert.DeserializeObject<TResponse>(text);
                    }
                    catch (JsonException exception)
                    {
                        throw new EbayClientException(new List<NotificationModel> { new NotificationModel { Message = "Die Antwort des eBay-Dienstes ist kein JSON: " + exception.Message } });
                    }
                }
            }
            catch (WebException exception)
            {
                throw new EbayClientException(ReadErrors(exception));
            }
        }

        private static string ReadText(WebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The errors of a refused call: those of the answer's "errors" list or of its messages at the error level; else
        /// one naming the status or why no answer came.
        /// </summary>
        private static IList<NotificationModel> ReadErrors(WebException exception)
        {
            if (exception.Response is HttpWebResponse response)
            {
                using (response)
                {
                    string text = ReadText(response);
                    try
                    {
                        var answer = JObject.Parse(text);
                        var errors = (answer["errors"] ?? answer["notifications"]?["error"])?.ToObject<List<NotificationModel>>();
                        if (errors != null && errors.Count > 0)
                        {
                            return errors;
                        }
                    }
                    catch (JsonException)
                    {
                    }

                    return new List<NotificationModel> { new NotificationModel { Code = ((int)response.StatusCode).ToString(), Message = $"{(int)response.StatusCode} {response.StatusDescription}: {text}" } };
                }
            }

            return new List<NotificationModel> { new NotificationModel { Message = exception.Message } };
        }
    }
}

/*
 * Wraps a failed HTTP reply in an exception whose message names the status.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests
{
	public class RestException : Exception
	{
		public RestException(IRestResponse restResponse)
			: base(CreateErrorMessage(restResponse))
		{
		}

		/// <summary>
		/// The message starts as the status name. When the body is a JSON object with a "message"
		/// key, that text is added, giving "BadRequest (text)". Bodies that cannot be parsed keep
		/// just the status name.
		/// </summary>
		private static string CreateErrorMessage(IRestResponse restResponse)
		{
			var message = restResponse.StatusCode.ToString();
			try
			{
				var jsonObject = JsonConvert.DeserializeObject(restResponse.Content) as JObject;
				if (jsonObject != null)
				{
					JToken messageToken;
					jsonObject.TryGetValue("message", out messageToken);
					if (messageToken != null)
					{
						message = string.Format("{0} ({1})", message, messageToken.ToString());
					}
				}
			}
			catch
			{
			}
			return message;
		}
	}
}

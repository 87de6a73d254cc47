/*
 * Builds the authenticated requests sent through a B2B network client and turns the replies into
 * typed responses, writing the request and response text into the client's log items. The
 * constructor stamps three headers from the client's token and the current time. ExecuteContent or
 * ExecuteContentAsync then records the parameters, sends under TLS 1.2, checks the status,
 * deserializes the body and logs a trimmed copy of the reply. Subclasses set Method, Resource and
 * parameters before calling one of the execute methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment;
using CYLATRO.Web.B2BNetzwerk.DataContracts.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests
{
	public abstract class B2BNetworkBaseRequest : RestRequest
	{
		private readonly IB2BNetworkWebApi2Client _restClient;

		protected B2BNetworkBaseRequest(IB2BNetworkWebApi2Client restClient)
		{
			_restClient = restClient;

			// This is the RFC 1123 time in UTC. The same string goes into the Date header and into
			// the Proxy-Authorization hash, so both carry one timestamp.
			var dateHeader = DateTime.Now.ToUniversalTime().ToString("r");

			AddHeader("Authorization", string.Format("QuadeDor {0}", _restClient.ApiToken));
			AddHeader("Proxy-Authorization", string.Format("Basic {0}", ObsucateToken(_restClient.ApiToken, dateHeader)));
			AddHeader("Date", dateHeader);
		}

		/// <summary>
		/// Joins token, fixed key and date with nothing between them and returns the MD5 of that
		/// text as uppercase hex. The 16-byte hash gives 32 characters.
		/// </summary>
		private string ObsucateToken(string apiToken, string date)
		{
			const string secretKey = "YOUR_SECRET_KEY";
			using (var md5 = MD5.Create())
			{
				var inputBytes = Encoding.UTF8.GetBytes(string.Format("{0}{1}{2}", apiToken, secretKey, date));
				var hashBytes = md5.ComputeHash(inputBytes);

				var sb = new StringBuilder(hashBytes.Length * 2);
				foreach (var t in hashBytes)
				{
					sb.Append(t.ToString("X2"));
				}

				return sb.ToString();
			}
		}

		/// <summary>
		/// Sends synchronously under TLS 1.2, then restores the process-wide protocol setting, also
		/// when Execute throws.
		/// </summary>
		protected T ExecuteContent<T>() where T : ResponseBase
		{
			var normalSecurityPotocol = System.Net.ServicePointManager.SecurityProtocol;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			// The request text is logged before sending, so it is stored even when Execute throws.
			SetLogRequest();
			// Unused is only a starting value. Execute replaces it, and if Execute throws, the
			// exception leaves before this value is read.
			IRestResponse restResponse = new RestResponse { StatusCode = System.Net.HttpStatusCode.Unused };
			try
			{
				restResponse = ((RestClient)_restClient).Execute(this);
			}
			finally
			{
				System.Net.ServicePointManager.SecurityProtocol = normalSecurityPotocol;
			}

			var restResponseContent = CheckResponse(restResponse);
			// An empty or blank body becomes "{}", so T is still created with default values
			// instead of being null.
			var responseObject = JsonConvert.DeserializeObject<T>(string.IsNullOrWhiteSpace(restResponseContent) ? "{}" : restResponseContent);

			SetLogResponse(restResponse, responseObject);
			// The client's log items are appended only after SetLogResponse has filled their
			// texts.
			responseObject.LogList.AddRange(_restClient.LogItems);
			return responseObject;
		}

		protected async Task<T> ExecuteContentAsync<T>() where T : ResponseBase
		{
			var normalSecurityPotocol = System.Net.ServicePointManager.SecurityProtocol;
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			IRestResponse restResponse = new RestResponse { StatusCode = System.Net.HttpStatusCode.Unused };

			SetLogRequest();

			try
			{
				// GET and POST use their own task methods. Every other verb goes through
				// ExecuteTaskAsync, which sends the request's own Method.
				if (Method == Method.GET)
				{
					restResponse = await ((RestClient)_restClient).ExecuteGetTaskAsync(this);
				}
				else if (Method == Method.POST)
				{
					restResponse = await ((RestClient)_restClient).ExecutePostTaskAsync(this);
				}
				else
				{
					restResponse = await ((RestClient)_restClient).ExecuteTaskAsync(this);
				}
			}
			finally
			{
				System.Net.ServicePointManager.SecurityProtocol = normalSecurityPotocol;
			}

			var restResponseContent = CheckResponse(restResponse);
			var responseObject = JsonConvert.DeserializeObject<T>(string.IsNullOrWhiteSpace(restResponseContent) ? "{}" : restResponseContent);

			SetLogResponse(restResponse, responseObject);
			responseObject.LogList.AddRange(_restClient.LogItems);
			return responseObject;
		}

		/// <summary>
		/// Lists every public property except indexers as serializable, and drops byte content, so
		/// the logged JSON shows the whole response without file data.
		/// </summary>
		private class AllPropertiesResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				var props = objectType.GetProperties()
									  .Where(p => p.GetIndexParameters().Length == 0)
									  .Cast<MemberInfo>()
									  .ToList();

				return props;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				var prop = base.CreateProperty(member, memberSerialization);

				if (prop.PropertyType == typeof(byte[]) || prop.PropertyType == typeof(List<byte[]>)) //dont't serialize byte array - we don't want the document content in our protocol
				{
					prop.ShouldSerialize = instance => false;
				}

				return prop;
			}
		}

		/// <summary>
		/// If serialization throws, the raw response body is returned instead.
		/// </summary>
		public string ToJson(ResponseBase logItem, string content)
		{
			var json = string.Empty;
			try
			{
				var settings = new JsonSerializerSettings()
				{
					ContractResolver = new AllPropertiesResolver()
				};

				json = JsonConvert.SerializeObject(logItem, Formatting.Indented, settings);
			}
			catch (Exception)
			{
				json = content;
			}
			return json;
		}

		private void SetLogResponse<T>(IRestResponse restResponse, T responseObject) where T : ResponseBase
		{
			string content;
			var originContent = restResponse.Content;
			content = originContent;
			try
			{
				// For task responses the raw content is parsed a second time. Blanking document
				// bytes below changes only this log copy, never the object returned to the caller.
				var taskResponse = responseObject as GetTaskResponse;
				if (taskResponse != null)
				{
					var response = JsonConvert.DeserializeObject<GetTaskResponse>(content);
					// Only ConfirmOutbound task bodies are read as a JSON list of OutboundDto.
					// Each document's bytes become an empty array, and the body is rewritten from
					// that list.
					var tasks = response.MerchantTasks.Where(p => p.TaskType == TaskType.ConfirmOutbound);
					foreach (var task in tasks)
					{
						var content2 = task.Body.ToString();
						var outbounds = JsonConvert.DeserializeObject<List<OutboundDto>>(content2);
						foreach (var outbound in outbounds)
						{
							foreach (var document in outbound.Documents)
							{
								document.Document = new byte[0];
							}
						}

						task.Body = JsonConvert.SerializeObject(outbounds);
					}

					content = ToJson(response, originContent);
				}
				else
				{
					content = ToJson(responseObject, originContent);
				}
			}
			catch (Exception)
			{
				content = originContent;
			}

			// Only the first log item gets the full text. The others are numbered from 1, so with
			// three items the second gets "1" and the third "2". With no items nothing is written.
			if (_restClient.LogItems.Any())
			{
				var logItem = _restClient.LogItems.First();
				if (restResponse != null)
				{
					var response = string.Format("ContentEncoding: {0}\r\nContentLength: {1}\r\nContentType: {2}\r\nResponseStatus: {3}\r\nContent:\r\n{4}",
						restResponse.ContentEncoding,
						restResponse.ContentLength,
						restResponse.ContentType,
						restResponse.ResponseStatus,
						content);
					logItem.Response = response;
				}
				else
				{
					logItem.Response = "Response = NULL";
				}

				var i = 1;
				foreach (var item in _restClient.LogItems.Skip(1))
				{
					item.Response = i.ToString();
					i++;
				}
			}
		}

		private void SetLogRequest()
		{
			if (_restClient.LogItems.Any())
			{
				var logItem = _restClient.LogItems.First();
				// Skip(3) leaves out the three headers added by the constructor, so the token
				// values do not appear in the logged parameter list.
				logItem.Request = "Parameter:" + Environment.NewLine + string.Join(Environment.NewLine, Parameters.Skip(3));
				var i = 1;
				foreach (var item in _restClient.LogItems.Skip(1))
				{
					item.Request = i.ToString();
					i++;
				}
			}
		}

		private static string CheckResponse(IRestResponse restResponse)
		{
			switch (restResponse.StatusCode)
			{
				// Only these seven statuses return the body, which may be empty, for example with
				// 204 NoContent.
				case System.Net.HttpStatusCode.Continue:
				case System.Net.HttpStatusCode.SwitchingProtocols:
				case System.Net.HttpStatusCode.OK:
				case System.Net.HttpStatusCode.Created:
				case System.Net.HttpStatusCode.Accepted:
				case System.Net.HttpStatusCode.NonAuthoritativeInformation:
				case System.Net.HttpStatusCode.NoContent:
					return restResponse.Content;
				// All of these statuses throw RestException, including redirects and 205 or 206,
				// even though they are below 400.
				case System.Net.HttpStatusCode.ResetContent:
				case System.Net.HttpStatusCode.PartialContent:
				case System.Net.HttpStatusCode.MultipleChoices:
				case System.Net.HttpStatusCode.MovedPermanently:
				case System.Net.HttpStatusCode.Found:
				case System.Net.HttpStatusCode.SeeOther:
				case System.Net.HttpStatusCode.NotModified:
				case System.Net.HttpStatusCode.UseProxy:
				case System.Net.HttpStatusCode.Unused:
				case System.Net.HttpStatusCode.TemporaryRedirect:
				case System.Net.HttpStatusCode.BadRequest:
				case System.Net.HttpStatusCode.Unauthorized:
				case System.Net.HttpStatusCode.PaymentRequired:
				case System.Net.HttpStatusCode.Forbidden:
				case System.Net.HttpStatusCode.NotFound:
				case System.Net.HttpStatusCode.MethodNotAllowed:
				case System.Net.HttpStatusCode.NotAcceptable:
				case System.Net.HttpStatusCode.ProxyAuthenticationRequired:
				case System.Net.HttpStatusCode.RequestTimeout:
				case System.Net.HttpStatusCode.Conflict:
				case System.Net.HttpStatusCode.Gone:
				case System.Net.HttpStatusCode.LengthRequired:
				case System.Net.HttpStatusCode.PreconditionFailed:
				case System.Net.HttpStatusCode.RequestEntityTooLarge:
				case System.Net.HttpStatusCode.RequestUriTooLong:
				case System.Net.HttpStatusCode.UnsupportedMediaType:
				case System.Net.HttpStatusCode.RequestedRangeNotSatisfiable:
				case System.Net.HttpStatusCode.ExpectationFailed:
				case System.Net.HttpStatusCode.UpgradeRequired:
				case System.Net.HttpStatusCode.InternalServerError:
				case System.Net.HttpStatusCode.NotImplemented:
				case System.Net.HttpStatusCode.BadGateway:
				case System.Net.HttpStatusCode.ServiceUnavailable:
				case System.Net.HttpStatusCode.GatewayTimeout:
				case System.Net.HttpStatusCode.HttpVersionNotSupported:
					throw new RestException(restResponse);
			}
			// A status in neither list, such as 0, rethrows the error RestSharp captured, if there
			// is one. Otherwise it throws RestException.
			if (restResponse.ErrorException != null)
				throw restResponse.ErrorException;

			throw new RestException(restResponse);
		}
	}
}

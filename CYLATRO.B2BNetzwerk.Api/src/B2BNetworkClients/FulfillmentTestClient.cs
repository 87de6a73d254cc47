/*
 * Builds a fulfillment client against an address chosen by the caller instead of the configured
 * one. Both constructors turn the given host into the fulfillment endpoint and differ only in
 * whether one log item or a list is passed.
 */
using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkClients
{
	public class FulfillmentTestClient : B2BNetworkWebApi2BaseClass
	{
		public FulfillmentTestClient(Version wawiVersion, string apiToken, string testClientIp, DbLogItem logItem)
			: base(wawiVersion, apiToken, GetDraderioApiUrl(testClientIp), new List<DbLogItem> { logItem })
		{

		}

		private static string GetDraderioApiUrl(string testClientIp)
		{
			if (testClientIp.StartsWith("http"))
			{
				return string.Format("{0}/fulfillment", testClientIp);
			}

			return string.Format("https://{0}/fulfillment", testClientIp);
		}

		public FulfillmentTestClient(Version wawiVersion, string apiToken, string testClientIp, List<DbLogItem> logItems)
			: base(wawiVersion, apiToken, GetDraderioApiUrl(testClientIp), logItems)
		{

		}
	}
}

using System;
using System.Collections.Generic;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkClients
{
	/// <summary>
	/// Client bound to the fixed fulfillment endpoint; only the log list form differs between the
	/// two constructors.
	/// </summary>
	public class FulfillmentClient : B2BNetworkWebApi2BaseClass
	{
		/// <summary>
		/// A single log item is wrapped in a list so request logging treats it as the first and
		/// only entry.
		/// </summary>
		public FulfillmentClient(Version wawiVersion, string apiToken, DbLogItem logItem)
			: base(wawiVersion, apiToken, "https://fulfillment-api.example/fulfillment", new List<DbLogItem> {logItem})
		{
			
		}

		
		public FulfillmentClient(Version wawiVersion, string apiToken, List<DbLogItem> logItems)
			: base(wawiVersion, apiToken, "https://fulfillment-api.example/fulfillment", logItems)
		{

		}
	}
}

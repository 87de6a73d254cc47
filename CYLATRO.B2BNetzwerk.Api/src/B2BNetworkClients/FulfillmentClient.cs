using System;
using System.Collections.Generic;
using System.Configuration;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkClients
{
	/// <summary>
	/// Client bound to the fulfillment endpoint of the settings; only the log list form differs
	/// between the two constructors.
	/// </summary>
	public class FulfillmentClient : B2BNetworkWebApi2BaseClass
	{
		/// <summary>
		/// A single log item is wrapped in a list so request logging treats it as the first and
		/// only entry.
		/// </summary>
		public FulfillmentClient(Version wawiVersion, string apiToken, DbLogItem logItem)
			: base(wawiVersion, apiToken, ApiUrl, new List<DbLogItem> {logItem})
		{
			
		}

		
		public FulfillmentClient(Version wawiVersion, string apiToken, List<DbLogItem> logItems)
			: base(wawiVersion, apiToken, ApiUrl, logItems)
		{

		}

		/// <summary>
		/// The address of the fulfillment server: the setting FulfillmentNetworkApiUrl of the program's
		/// configuration (appSettings), else the fixed placeholder endpoint.
		/// </summary>
		internal static string ApiUrl
		{
			get { return ConfigurationManager.AppSettings["FulfillmentNetworkApiUrl"] ?? "https://fulfillment-api.example/fulfillment"; }
		}
	}
}

/*
 * Sets up the RestSharp client that every B2B network request is sent through. The constructor
 * fixes the base address, user agent, a five-minute timeout and a no-cache header, and it keeps
 * the token and log list that B2BNetworkBaseRequest reads on each call.
 */
using System;
using System.Collections.Generic;
using CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkClients
{
	public abstract class B2BNetworkWebApi2BaseClass : RestClient, IB2BNetworkWebApi2Client
	{
		protected B2BNetworkWebApi2BaseClass(Version wawiVersion, string apiToken, string apiUrl, List<DbLogItem> logItems)
			: base(apiUrl)
		{
			UserAgent = string.Format("CYLATRO-Wawi/{0}", wawiVersion);
			ApiToken = apiToken;
			LogItems = logItems;
			WawiVersion = wawiVersion;
			// Five minutes gives 300000, since this Timeout is counted in milliseconds.
			Timeout = (int)TimeSpan.FromMinutes(5).TotalMilliseconds;

			this.AddDefaultHeader("Cache-Control", "no-cache");
		}
		public string ApiToken
		{
			get;
			private set;
		}

		public List<DbLogItem> LogItems
		{
			get;
			set;
		}

		public Version WawiVersion
		{
			get;
			private set;
		}

		public int BenutzerPk
		{
			get;
			internal set;
		}

		public int BenutzerFirmaPk
		{
			get;
			internal set;
		}
	}
}

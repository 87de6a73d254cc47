/*
 * Fetches merchant tasks from the task route of the B2B network through the shared execute path of
 * B2BNetworkBaseRequest.
 */
using System;
using System.Threading.Tasks;
using CYLATRO.Shared.Annotations;
using CYLATRO.Web.B2BNetzwerk.DataContracts;
using CYLATRO.Web.B2BNetzwerk.DataContracts.ApiProtocols.Response;
using RestSharp;

namespace CYLATRO.B2BNetzwerk.Api.B2BNetworkRequests
{
	public class B2BNetworkTaskRequest : B2BNetworkBaseRequest
	{
		public B2BNetworkTaskRequest(IB2BNetworkWebApi2Client restClient)
			: base(restClient)
		{
		}

		/// <summary>
		/// A null or empty jfwid selects "task/{lastTaskId}". Otherwise jfwid is added as a second
		/// segment, so "7" and "abc" give "task/7/abc".
		/// </summary>
		public async Task<GetTaskResponse> GetTasks(string lastTaskId, [CanBeNull]string jfwid)
		{
			Method = Method.GET;
			if (string.IsNullOrEmpty(jfwid))
			{
				Resource = "task/{lastTaskId}";
				AddUrlSegment("lastTaskId", lastTaskId);
			}
			else
			{
				Resource = "task/{lastTaskId}/{jfwid}";
				AddUrlSegment("lastTaskId", lastTaskId);
				AddUrlSegment("jfwid", jfwid);
			}

			return await ExecuteContentAsync<GetTaskResponse>();
		}
	}
}

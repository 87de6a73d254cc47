/*
 * Adds the order id, serialized as orderId, to the shared invoice metadata.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class IduMetadataBase : VcsMetadataBase
	{
		[JsonProperty("orderId")]
		public string OrderId { get; set; }
	}
}

/*
 * Id and Filename lack JsonProperty, so opt-in serialization leaves them out.
 */
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class VcsObjectBase
	{
		public int Id { get; set; }

		public string Filename { get; set; }
	}
}

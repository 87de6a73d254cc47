/*
 * Wraps a credit-note upload: Id and Filename come from the entity, and creating Data queries the
 * database for the credit-note totals.
 */
using prireTec.classes.Models.Amazon.VCS.Vcs2;
using CYLATRO.Database;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class GutschriftVidr : VcsObjectBase
	{
		public GutschriftVidr(IVcs2InvoiceCorrectionUpload entity)
		{
			this.Id = entity.GutschriftId;
			this.Filename = entity.Filename;
			this.Data = new GutschriftDataVidr(entity);
		}

		[JsonProperty]
		public GutschriftDataVidr Data { get; set; }
	}
}

/*
 * Wraps a Vcs3 upload: Id takes the invoice id, Filename the file name, and Data the order id,
 * invoice number and given document type.
 */
using prireTec.classes.Models.Amazon.VCS.Vcs3;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class IduEntity : VcsObjectBase
	{
		public IduEntity(IVcs3Upload entity, string documentType)
		{
			this.Id = entity.RechnungId;
			this.Filename = entity.Filename;
			this.Data = new IduEntityData(entity, documentType);
		}

		[JsonProperty]
		public IduEntityData Data { get; set; }
	}
}

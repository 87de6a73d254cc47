/*
 * Wraps a Vcs2 invoice upload: Id takes the invoice id and Filename the file name, and building
 * Data queries the database to total the shipment amounts for that shipping id.
 */
using prireTec.classes.Models.Amazon.VCS.Vcs2;
using prireTec.classes.Models.Amazon.VCS.Vcs3;
using CYLATRO.Shared.Extensions;
using CYLATRO.Database;
using CYLATRO.Database.Repositories;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class RechnungVidr : VcsObjectBase
	{
		public RechnungVidr(IVcs2InvoiceUpload entity)
		{
			this.Id = entity.RechnungId;
			this.Filename = entity.Filename;
			this.Data = new RechnungDataVidr(entity);
		}

		[JsonProperty]
		public RechnungDataVidr Data { get; set; }
	}
}

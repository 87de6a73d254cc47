/*
 * Fills upload metadata from a Vcs3 upload without any database access; the document type comes
 * from the caller, not from the upload.
 */
using prireTec.classes.Models.Amazon.VCS.Vcs3;
using Newtonsoft.Json;

namespace melveFen.Classes.plattformen.calls.amazon.VCS
{
	[JsonObject(MemberSerialization.OptIn)]
	internal class IduEntityData : IduMetadataBase
	{
		public IduEntityData(IVcs3Upload vcs3Upload, string documentType)
		{
			this.OrderId = vcs3Upload.OrderId;
			this.InvoiceNumber = vcs3Upload.InvoiceNumber;
			this.DocumentType = documentType;
		}
	}
}

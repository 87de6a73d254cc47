namespace melveFen.Models.MVCModels.Umlagerung
{
	/// <summary>
	/// What a saved transfer keeps of a position for Amazon: the transfer, the order position, its SKU and who labels and
	/// prepares it.
	/// </summary>
	public class UmlagerungPosEntity
	{
		public int UmlagerungId { get; set; }

		public int AuftragPositionId { get; set; }

		public string SellerSku { get; set; }

		public byte? LabelOwner { get; set; }

		public byte? PrepOwner { get; set; }
	}
}

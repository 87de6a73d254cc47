using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Models.MVCModels.Umlagerung
{
	/// <summary>
	/// A position that the transfer editor adds to the transfer's order: an order position that knows whether its article is
	/// the head of a bill of materials (whose components are added in its place when the transfer is saved) and its Amazon
	/// fulfilment number.
	/// </summary>
	public class UmlagerungsBestellPos : cylatroAuftragposition
	{
		/// <summary>Whether the article is the head of a bill of materials.</summary>
		public bool IstStuecklisteVater { get; set; }

		/// <summary>The Amazon fulfilment number (FNSKU) of the position.</summary>
		public string cFNSKU
		{
			get { return GetStringOrDefault(UmlagerungEditorModel.FbaFnsku, string.Empty); }
			set { addOrSetMember(UmlagerungEditorModel.FbaFnsku, value ?? string.Empty); }
		}
	}
}

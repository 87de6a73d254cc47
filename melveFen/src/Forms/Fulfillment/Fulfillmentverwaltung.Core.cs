namespace melveFen.Forms.Fulfillment
{
	using prireTec.classes.solsaTec;

	public partial class Fulfillmentverwaltung
	{
		/// <summary>
		/// Makes the fulfilment orders of a fulfilment delivery note (the delivery note window calls it for each such note it
		/// made): with <paramref name="bAnzeigen"/> they are shown for confirmation and sent as their providers preset
		/// (<see cref="ShowAll"/>), else they are saved as they are, to be sent from the shipping window's fulfilment list.
		/// </summary>
		public static void createAndShowFulfillmentOrders(cylatroLieferschein oLieferschein, bool bAnzeigen)
		{
			var oVerwaltung = new Fulfillmentverwaltung();
			oVerwaltung.createFulfillmentOrders(oLieferschein);
			if (oVerwaltung.Count == 0)
			{
				return;
			}
			if (bAnzeigen)
			{
				oVerwaltung.ShowAll();
				return;
			}
			foreach (var oFulfillmentauftrag in oVerwaltung.Fulfillmentaufträge)
			{
				oFulfillmentauftrag.save();
			}
		}
	}
}

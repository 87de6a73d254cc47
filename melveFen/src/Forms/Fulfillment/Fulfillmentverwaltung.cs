namespace melveFen.Forms.Fulfillment
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using prireTec;
	using prireTec.classes.solsaTec;
	using melveFen.Forms.Versandverwaltung.Fulfillmentauftragsliste.Models;

	public partial class Fulfillmentverwaltung
	{
		/// <summary>
		/// Die Fulfillmentaufträge, die anstehen, wenn die Funktion createFulfillmentOrders gestartet wird
		/// </summary>
		public readonly cylatroFulfillmentauftragList Fulfillmentaufträge = new cylatroFulfillmentauftragList();

		/// <summary>
		/// Es werden die möglichen Fulfillmentaufträge erzeugt, die für den Typ, die mit der Mitgelieferten Position (oLieferschein)
		/// angegeben ist, möglich sind. Jeder Fulfillmentdienstleister erhält so seinen eigenen Fulfillmentauftrag
		/// Die Aufträge werden in der KLasseneigenschaft Fulfillmentaufträge gespeichert
		/// </summary>
		/// <param name="oLieferschein">Der Lieferschein, nach dem gefiltert wird</param>
		/// <returns>Eine ListKlasse, jedoch bereits enntsprechend gefüllt (kann verschmerzt werden)</returns>
		public cylatroFulfillmentauftragList createFulfillmentOrders(cylatroLieferschein oLieferschein)
		{
			// Orders are appended, not replaced, so calling this twice for the same delivery note
			// keeps both sets in the list.
			Fulfillmentaufträge.AddRange(cylatroFulfillmentauftragList.getFulfillmentOrders(oLieferschein));
			return Fulfillmentaufträge;
		}

		/// <summary>
		/// Zeigt die Liste der erzeugten Fulfillmentaufträge
		/// </summary>
		public void ShowAll()
		{
			bool ok = false;

			var fulfillmentAuftraege = new FulfillmentAuftraege(Fulfillmentaufträge);
			fulfillmentAuftraege.FormBorderStyle = FormBorderStyle.Sizable;
			fulfillmentAuftraege.Text = "Erzeugte Fulfillment Aufträge";

			// The dialog's result decides below whether orders are marked and sent; on cancel they
			// are still saved unchanged.
			ok = fulfillmentAuftraege.ShowDialog() == DialogResult.OK;

			if (fulfillmentAuftraege.Fulfillmentauftraege != null){
				foreach (var lFulfillmentauftrag in fulfillmentAuftraege.Fulfillmentauftraege)
				{
					if (ok) {
						// Only orders with service provider 0 are set to Vorgemerkt; all others
						// keep their current status.
						lFulfillmentauftrag.Status = lFulfillmentauftrag.nFulfillmentDienstleister == 0 ? (int) Fulfillmentauftrag.FulfillmentStatus.Vorgemerkt : lFulfillmentauftrag.Status;
						lFulfillmentauftrag.dInBearbeitung = System.DateTime.Now;
					}
					lFulfillmentauftrag.save();
				}
			}

			// Sending iterates this object's own list, not the dialog's list that was just saved,
			// so both must hold the same order objects.
			if (ok) {
				foreach (var lFulfillmentauftrag in Fulfillmentaufträge)
				{
					fulfillmentAuftraege.sendLautVoreinstellung(lFulfillmentauftrag);
				}
				fulfillmentAuftraege.Close();
			}
			fulfillmentAuftraege.Dispose();
		}

		/// <summary>
		/// 0, falls die Liste leer ist
		/// </summary>
		public int Count
		{
			get { return Fulfillmentaufträge.Count; }
		}
	}
}

namespace melveFen.Forms.Fulfillment
{
	using System.Windows.Forms;
	using prireTec.classes.solsaTec;

	/// <summary>
	/// The fulfilment orders that the old fulfilment window made for a delivery note, for confirmation (in no file: written from
	/// <see cref="Fulfillmentverwaltung.ShowAll"/>, which shows it, reads its orders and sends each as its provider presets):
	/// one row an order with its delivery note, provider and state; OK confirms, cancel keeps them unsent.
	/// </summary>
	public class FulfillmentAuftraege : talteNor.cylatroForm.cylatroForm
	{
		private readonly ListView lvAuftraege = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, Name = "lvAuftraege" };
		private readonly Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Name = "btnOk", Dock = DockStyle.Right };
		private readonly Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Name = "btnAbbrechen", Dock = DockStyle.Right };

		public FulfillmentAuftraege(cylatroFulfillmentauftragList lFulfillmentauftraege)
		{
			Fulfillmentauftraege = lFulfillmentauftraege;
			lvAuftraege.Columns.Add("Lieferschein", 150);
			lvAuftraege.Columns.Add("Dienstleister", 100);
			lvAuftraege.Columns.Add("Status", 80);
			foreach (cylatroFulfillmentauftrag oAuftrag in lFulfillmentauftraege)
			{
				lvAuftraege.Items.Add(new ListViewItem(new[] { oAuftrag.cLieferscheinnummer, oAuftrag.nFulfillmentDienstleister.ToString(), oAuftrag.Status.ToString() }) { Tag = oAuftrag });
			}
			var pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 32 };
			pnlFooter.Controls.Add(btnOk);
			pnlFooter.Controls.Add(btnAbbrechen);
			Controls.Add(lvAuftraege);
			Controls.Add(pnlFooter);
			AcceptButton = btnOk;
			CancelButton = btnAbbrechen;
			Width = 420;
			Height = 300;
		}

		/// <summary>The orders shown.</summary>
		public cylatroFulfillmentauftragList Fulfillmentauftraege { get; }

		/// <summary>
		/// Sends the order as the provider of its warehouse presets (tWarenLagerFulfillmentDienstleister: the order and its delivery
		/// note, each printed, faxed or mailed), through the shipping window's output of fulfilment orders.
		/// </summary>
		public void sendLautVoreinstellung(cylatroFulfillmentauftrag oAuftrag)
		{
			var oDienstleister = new cylatroWarenlagerfulfillmentdienstleister(oAuftrag.kWarenlager);
			FulfillmentAuftragSenden eSenden = 0;
			if (oDienstleister.nDruckFF == 1) eSenden |= FulfillmentAuftragSenden.FulfillmentAuftragDrucken;
			if (oDienstleister.nFaxFF == 1) eSenden |= FulfillmentAuftragSenden.FulfillmentAuftragFaxen;
			if (oDienstleister.nMailFF == 1) eSenden |= FulfillmentAuftragSenden.FulfillmentAuftragSenden;
			if (oDienstleister.nDruckLieferschein == 1) eSenden |= FulfillmentAuftragSenden.LieferscheinDrucken;
			if (oDienstleister.nFaxLieferschein == 1) eSenden |= FulfillmentAuftragSenden.LieferscheinFaxen;
			if (oDienstleister.nMailLieferschein == 1) eSenden |= FulfillmentAuftragSenden.LieferscheinSenden;
			if (eSenden != 0)
			{
				melveFen.Forms.Versandverwaltung.Versandverwaltung.FulfillmentauftragAusgabe(oAuftrag, eSenden);
			}
		}
	}
}

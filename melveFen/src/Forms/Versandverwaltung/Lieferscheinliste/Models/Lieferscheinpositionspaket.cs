/*
 * Presents one shipping package from the business layer as a read-only row for a list view. Each
 * property reads one value from the record passed to the constructor, and the ListViewColumn
 * attributes set the header text, column order and visibility. The wrapper keeps no copy of its
 * own, so every read returns whatever the wrapped record holds at that moment.
 */
namespace melveFen.Forms.Versandverwaltung.Lieferscheinliste.Models
{
	using System;

	using JetBrains.Annotations;

	using prireTec.BusinessLayer.Versandverwaltung.Lieferscheinliste;
	using prireTec.classes.solsaTec.cylatroVersandBase;

	using CYLATRO.Common.Forms.ListView.Common;
	using CYLATRO.Framework.Core.Attributes.Helper.Forms;

	public class Lieferscheinpositionspaket
	{
		/// <summary>
		/// The wrapped package record, fixed at construction, which is the single source behind
		/// every property below.
		/// </summary>
		private readonly Lieferscheinpositionspakete _paket;

		public Lieferscheinpositionspaket([NotNull] Lieferscheinpositionspakete paket)
		{
			_paket = paket;
		}
		/// <summary>
		/// Has no ListViewColumn attribute, so it stays available to code but is not offered as a
		/// list column.
		/// </summary>
		public int kInternePaketnummer 
		{
			get { return _paket.kInternePaketnummer; }
		}

		[ListViewColumn("Versandart", DisplayIndex = 0, Width = -1)]
		public string cVersandartName
		{
			get { return _paket.cVersandartName; }
		}

		[ListViewColumn("Gewicht", DisplayIndex = 1, Width = -1)]
		public decimal fGewicht
		{
			get { return _paket.fGewicht; }
		}
		
		[ListViewColumn("Tracking ID", DisplayIndex = 2, Width = -1)]
		public string cTrackingId
		{
			get { return _paket.cTrackingId; }
		}

		/// <summary>
		/// Hidden by default and given no DisplayIndex; the property name differs from the field it
		/// reads, cSendungsreferenz.
		/// </summary>
		[ListViewColumn("Sendungsreferenz", Width = -1, Visibility = ListViewColumnVisibility.Hidden)]
		public string ShipmentId
		{
			get { return _paket.cSendungsreferenz; }
		}
		
		[ListViewColumn("Verpackt am", DisplayIndex = 3, Width = -1, Visibility = ListViewColumnVisibility.Visible)]
		public DateTime? dVerpackt
		{
			get { return _paket.dVerpackt; }
		}
		
		/// <summary>
		/// Sets ValueType to Date, unlike the other DateTime? columns, which leave the value type
		/// unset.
		/// </summary>
		[ListViewColumn("Versendet am", DisplayIndex = 4, Width = -1, ValueType = ListViewValueType.Date)]
		public DateTime? dVersendet
		{
			get { return _paket.dVersendet; }
		}

		[ListViewColumn("Hinweis", DisplayIndex = 5, Width = -1)]
		public string cHinweis
		{
			get { return _paket.cHinweis; }
		}

		[ListViewColumn("Fulfillment-Center", DisplayIndex = 6, Width = -1)]
		public string cFulfillmentCenter
		{
			get { return _paket.cFulfillmentCenter; }
		}

		[ListViewColumn("Vor. Lieferdatum", DisplayIndex = 7, Width = -1)]
		public DateTime? dVoraussichtlichesLieferdatum
		{
			get { return _paket.dVoraussichtlichesLieferdatum; }
		}

		[ListViewColumn("Übertragungsfehler", DisplayIndex = 8, Width = -1)]
		public string Uebertragungsfehler
		{
			get
			{
				// Only the Error status produces the text "Fehler"; every other status yields an
				// empty string, so the cell stays blank.
				return _paket.ShippingVersandStatus == CylatroShippingVersandStatus.Error ? "Fehler" : "";
			}
		}

		[ListViewColumn("Interne Nummer", DisplayIndex = 9, Width = -1, Visibility = ListViewColumnVisibility.Visible)]
		public int Id
		{
			get { return _paket.Id; }
		}
	}
}

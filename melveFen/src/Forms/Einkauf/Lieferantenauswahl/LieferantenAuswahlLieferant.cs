/*
 * Describes one supplier row for the supplier selection list. Each Column attribute binds a
 * property to a database column, and each ListViewColumn sets the header and position of a
 * read-only list column. Column order comes from DisplayIndex, not declaration order: the supplier
 * number (0) comes first, then the company name (1), and the own supplier number (10) comes last.
 */
#nullable enable
using System.ComponentModel.DataAnnotations.Schema;
using CYLATRO.Common.Forms.ListView.Common;
using CYLATRO.Framework.Core.Attributes.Helper.Forms;

namespace melveFen.Forms.Einkauf.Lieferantenauswahl
{
	public sealed class LieferantenAuswahlLieferant
	{
		[ListViewColumn("Firma", DisplayIndex = 1, IsEditable = false)]
		[Column("cFirma")]
		public string? CompanyName { get; set; }

		[ListViewColumn("Firmenzusatz", DisplayIndex = 2, IsEditable = false)]
		[Column("cFirmenZusatz")]
		public string? CompanyNameSuffix { get; set; }

		[ListViewColumn("Kontaktperson", DisplayIndex = 3, IsEditable = false)]
		[Column("cKontakt")]
		public string? ContactPerson { get; set; }

		[ListViewColumn("Land", DisplayIndex = 8, IsEditable = false)]
		[Column("cLand")]
		public string? Country { get; set; }

		[ListViewColumn("Tel. Durchwahl", DisplayIndex = 5, IsEditable = false)]
		[Column("cTelDurchwahl")]
		public string? DirectDiallingNumber { get; set; }

		[ListViewColumn("Ort", DisplayIndex = 7, IsEditable = false)]
		[Column("cOrt")]
		public string? Location { get; set; }

		[ListViewColumn("Eigene Lieferantennummer", DisplayIndex = 10, IsEditable = false)]
		[Column("cLiefNr")]
		public string? OwnSupplierId { get; set; }

		[ListViewColumn("Tel. Zentrale", DisplayIndex = 4, IsEditable = false)]
		[Column("cTelZentralle")]
		public string? Phonenumber { get; set; }

		[ListViewColumn("PLZ", DisplayIndex = 6, IsEditable = false)]
		[Column("cPLZ")]
		public string? Phostcode { get; set; }

		/// <summary>
		/// ValueType Decimal marks this float column as a decimal value for the list view.
		/// </summary>
		[ListViewColumn("Versandfrei ab", DisplayIndex = 9, IsEditable = false,
			ValueType = CYLATRO.Framework.Core.Attributes.Helper.Forms.ListViewValueType.Decimal)]
		[Column("fVersandfreiAb")]
		public float ShippingAmountOfExemption { get; set; }

		/// <summary>
		/// Unlike the other properties, the key has no ListViewColumn attribute, so it gets no
		/// header or display position and is only mapped from the database.
		/// </summary>
		[Column("kLieferant")] public int SupplierId { get; set; }

		[ListViewColumn("Lieferantennummer", DisplayIndex = 0, IsEditable = false)]
		[Column("cLieferantID")]
		public string? SupplierNumber { get; set; }
	}
}

/*
 * Wraps one business record of an Amazon offer reconciliation and exposes its values read-only, so
 * a list view can show them. Each column property carries a ListViewColumn attribute and a Display
 * attribute whose header text comes from MarktplatzAmazonResources. Every getter reads the wrapped
 * record when it is called and caches nothing. CompareTo orders rows: the same Id counts as equal,
 * otherwise rows sort by Itemname. The static GetPropertyName turns a list view column into its
 * property name, or null.
 */
using System;
using System.ComponentModel.DataAnnotations;

using CYLATRO.Framework.Core.Attributes.Helper.Forms;
using SortOrder = System.Windows.Forms.SortOrder;

using prireTec.classes.solsaTec;

using prireTec.BusinessLayer.Marktplatzverwaltung.AmazonAbgleichAngebotsListe;

using melveFen.Forms.Marktplatzverwaltung.Resources;

namespace melveFen.Forms.Marktplatzverwaltung.AmazonAbgleichAngebotsListe.Models
{
	/// <summary>
	/// Viewmodel für Amazon Angebote
	/// </summary>
	public class AmazonAbgleichAngebotViewModel : OverfillViewModelBase<AmazonAbgleichAngebotBase>, IComparable
	{
		/// <summary>
		/// The same business instance that is handed to the base constructor; every getter below
		/// reads from it.
		/// </summary>
		private readonly AmazonAbgleichAngebotBase _amazonAbgleichAngebotBase;

		/// <summary>
		/// Erstellt ein View Model auf Basis der Business
		/// </summary>
		/// <param name="business"></param>
		public AmazonAbgleichAngebotViewModel(AmazonAbgleichAngebotBase business) : base(business)
		{
			// The getters dereference this field without a check, so they need a non-null business
			// object.
			_amazonAbgleichAngebotBase = business;
		}

		/// <summary>
		/// Id
		/// </summary>
		public string Id
		{
			get
			{
				return _amazonAbgleichAngebotBase.Id;
			}
		}

		/// <summary>
		/// AmazonAngebotId
		/// </summary>
		public string AmazonAngebotId
		{
			get
			{
				return _amazonAbgleichAngebotBase.AmazonAngebotId;
			}
		}

		/// <summary>
		/// UserId
		/// </summary>
		public int UserId
		{
			get
			{
				return _amazonAbgleichAngebotBase.UserId;
			}
		}

		/// <summary>
		/// Itemname
		/// </summary>
		[ListViewColumn("Name", Width = 100, SortOrder = SortOrder.Ascending)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Name))]
		public string Itemname
		{
			get
			{
				return _amazonAbgleichAngebotBase.Itemname;
			}
		}

		/// <summary>
		/// SellerSku
		/// </summary>
		[ListViewColumn("Amazon SKU", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Amazon_SKU))]
		public string SellerSku
		{
			get
			{
				return _amazonAbgleichAngebotBase.SellerSku;
			}
		}

		/// <summary>
		/// ArtNr
		/// </summary>
		[ListViewColumn("Artikelnummer (Wawi)", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Artikelnummer_Wawi_Klein))]
		public string ArtNr
		{
			get
			{
				return _amazonAbgleichAngebotBase.ArtNr;
			}
		}

		/// <summary>
		/// Name
		/// </summary>
		[ListViewColumn("Account", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Account))]
		public string Name
		{
			get
			{
				return _amazonAbgleichAngebotBase.Name;
			}
		}

		/// <summary>
		/// Plattform
		/// </summary>
		[ListViewColumn("Marktplatz", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Marktplatz))]
		public cylatroPlattform.PlattformTyp Plattform
		{
			get
			{
				// A missing platform maps to KeinTyp rather than throwing, so the column always
				// gets an enum value.
				if (!_amazonAbgleichAngebotBase.Plattform.HasValue)
					return cylatroPlattform.PlattformTyp.KeinTyp;

				// The enum cast does not validate, so a stored number with no matching
				// PlattformTyp member passes through unchanged.
				return (cylatroPlattform.PlattformTyp)_amazonAbgleichAngebotBase.Plattform.Value;
			}
		}

		/// <summary>
		/// Asin1
		/// </summary>
		[ListViewColumn("ASIN", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_ASIN))]
		public string Asin1
		{
			get
			{
				return _amazonAbgleichAngebotBase.Asin1;
			}
		}

		/// <summary>
		/// Price
		/// </summary>
		[ListViewColumn("bisheriger Preis", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_bisheriger_Preis))]
		public decimal Price
		{
			get
			{
				// Non-nullable, unlike Preis, so the previous-price column always has a value.
				return _amazonAbgleichAngebotBase.Price;
			}
		}

		/// <summary>
		/// Preis
		/// </summary>
		[ListViewColumn("neuer Preis", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_neuer_Preis))]
		public decimal? Preis
		{
			get
			{
				// Nullable, so the new-price column can be empty while Price still holds the
				// previous one.
				return _amazonAbgleichAngebotBase.Preis;
			}
		}

		/// <summary>
		/// Waehrung
		/// </summary>
		[ListViewColumn("Währung", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Waehrung))]
		public string Waehrung
		{
			get
			{
				return _amazonAbgleichAngebotBase.Waehrung;
			}
		}

		/// <summary>
		/// Quantity
		/// </summary>
		[ListViewColumn("bisheriger Bestand Amazon", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_bisheriger_Bestand_Amazon))]
		public int? Quantity
		{
			get
			{
				return _amazonAbgleichAngebotBase.Quantity;
			}
		}

		/// <summary>
		/// MaxBestand
		/// </summary>
		[ListViewColumn("neuer Bestand Amazon", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_neuer_Bestand_Amazon))]
		public int? MaxBestand
		{
			get
			{
				// Nullable like Quantity, so either stock column can be empty independently of the
				// other.
				return _amazonAbgleichAngebotBase.MaxBestand;
			}
		}

		/// <summary>
		/// Kommentar
		/// </summary>
		[ListViewColumn("Kommentar", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_Kommentar))]
		public string Kommentar
		{
			get
			{
				return _amazonAbgleichAngebotBase.Kommentar;
			}
		}

		/// <summary>
		/// Versandkosten
		/// </summary>
		[ListViewColumn("neue Versandkosten", Width = 100)]
		[Display(ResourceType = typeof(MarktplatzAmazonResources), Name = nameof(MarktplatzAmazonResources.ListViewColumn_DisplayAttribute_neue_Versandkosten))]
		public decimal? Versandkosten
		{
			get
			{
				return _amazonAbgleichAngebotBase.Versandkosten;
			}
		}

		#region IComparable Members

		/// <summary>
		/// Vergleicht die Amazon Zeile mit der aktuellen.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		/// <exception cref="System.InvalidOperationException"></exception>
		public int CompareTo(object obj)
		{
			// Null also fails this type test, so CompareTo(null) throws instead of returning a
			// positive number.
			if (!(obj is AmazonAbgleichAngebotViewModel amazonAbgleichAngebotViewModel))
				throw new InvalidOperationException(string.Format("Objekt vom Typ {0} erwartet!", typeof(AmazonAbgleichAngebotViewModel).Name));

			// Rows with equal Id strings are equal whatever their names are, and two null Ids also
			// compare equal.
			if (Id == amazonAbgleichAngebotViewModel.Id)
				return 0;

			// Rows with different Ids but the same name still return 0. For example, Ids "1" and
			// "2" both named "Kabel" compare equal. A null Itemname sorts before any non-null
			// name, and the order depends on the current culture.
			return string.Compare(Itemname, amazonAbgleichAngebotViewModel.Itemname, StringComparison.CurrentCulture);
		}

		#endregion

		/// <summary>
		/// Ermittelt den Name der Eigenschaft für den ListViewColumn
		/// </summary>
		/// <param name="column"></param>
		/// <returns></returns>
		public static string GetPropertyName(IListViewColumn column)
		{
			// A null column gives null rather than an exception.
			if (column == null)
				return null;

			// An empty property name is folded into null, so callers only need a single null
			// check. For example, PropertyName "" returns null.
			if (string.IsNullOrEmpty(column.PropertyName))
				return null;

			return column.PropertyName;
		}
	}
}

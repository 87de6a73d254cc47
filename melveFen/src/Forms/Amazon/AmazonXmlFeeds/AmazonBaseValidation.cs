/*
 * Holds the state of checking one product record for an Amazon XML feed, mostly as pairs of a raw
 * string value and a boolean flag for that value. Every property setter is private, so only
 * members of this class can record values or results, while callers can read most of them. Until
 * something is assigned, every string reads null and every flag reads false, so an unchecked field
 * looks the same as a failed one. ProductIDComplete is the one derived property: it combines two
 * stored flags and keeps no state of its own. The digit pattern and the HTML document and node
 * list are private working state for the checks.
 */
namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
	using System.Collections.Generic;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.Xml;
	using melveFen.Databases;
	using melveFen.Transport.Amazon;

	using ListViewItem = System.Windows.Forms.ListViewItem;

	public partial class AmazonBaseValidation
	{
		#region digits

		/// <summary>
		/// Anchored at both ends, so the whole input must be one or more of the ASCII digits 0 to
		/// 9: "0042" matches, while "12a", "-5", " 7" and the empty string do not. Unlike \d in
		/// .NET, the class [0-9] also rejects other Unicode digits.
		/// </summary>
		private Regex regexDigits = new Regex(@"^[0-9]+$");
		#endregion

		#region HTML-Validation
		/// <summary>
		/// No initialiser, so this field is null until the class assigns a parsed document, and any
		/// use before that needs a null check.
		/// </summary>
		private XmlDocument htmlDoc;

		/// <summary>
		/// Created empty with the object, so the list is never null after construction, although it
		/// may hold no nodes.
		/// </summary>
		private List<XmlNode> htmlNodeList = new List<XmlNode>();
		#endregion

		#region SKU


		/// <summary>
		/// Null until a check assigns a message, so a null value cannot tell "no check run yet"
		/// apart from "no error".
		/// </summary>
		public string ErrorMessage { get; private set; }

		public string SKU { get; private set; }

		public bool SKUValid { get; private set; }
		#endregion

		#region ProductId

		public string ProductID { get; private set; }

		public bool ProductIDValid { get; private set; }

		public string ProductIDType { get; private set; }

		public bool ProductIDTypeValid { get; private set; }

		/// <summary>
		/// Evaluated on every read, with nothing stored: a valid ID whose type flag is still false
		/// gives false, and it turns true only once both ProductIDValid and ProductIDTypeValid are
		/// true.
		/// </summary>
		public bool ProductIDComplete
		{
			get { return this.ProductIDValid && this.ProductIDTypeValid; }
		}
		#endregion

		public string Preis { get; private set; }

		public bool PreisValid { get; private set; }

		public string Lagerbestand { get; private set; }

		public bool LagerbestandValid { get; private set; }

		#region Tax
		public string ProductTaxCode { get; private set; }

		public bool ProductTaxCodeValid { get; private set; }
		#endregion

		#region launch/release date
		/// <summary>
		/// Das Veröffentlichungsdatum eines bestimmten Produkts.
		/// </summary>
		public string ProductLaunchDate { get; private set; }


		/// <summary>
		/// Der Wert, der in einem bestimmten Feed-Datensatz gefunden wird, entspricht dem neuesten Veröffentlichungsdatum.
		/// </summary>
		public string LatestProductLaunchDate { get; private set; }


		public bool ProductLaunchDateValid { get; private set; }
		#endregion

		#region ParentChild

		#region VariantenPrüfen
		public string ParentChild { get; private set; }

		public bool ParentChildValid { get; private set; }

		public string ParentChildSKU { get; private set; }

		public string ParentChildRelationshipType { get; private set; }

		public string ParentChildVariationTheme { get; private set; }
		#endregion

		#region PrimeExclusive
		/// <summary>
		/// Unlike the other groups, these three properties are private in both getter and setter,
		/// so only members of this class can see the Prime exclusive value and its flags.
		/// </summary>
		private bool PrimeExclusiveBool { get; set; }

		private bool PrimeExclusiveValid { get; set; }

		private string PrimeExclusive { get; set; }
		#endregion

		#region sale-date
		/// <summary>
		/// Das Sale-price-Startdatum eines bestimmten Produkts.
		/// </summary>
		public string SalePriceStartDate { get; private set; }


		/// <summary>
		/// Das Sale-price-Enddatum eines bestimmten Produkts.
		/// </summary>
		public string SalePriceEndDate { get; private set; }


		/// <summary>
		/// Der Angebotspreis eines bestimmten Produkts. Hinweis: Dies ist der Preis, der dem Verkäufer normalerweise für das Produkt gutgeschrieben wird.
		/// Dieser Preis sowie die Start- und Enddaten für den Verkaufspreis sind die Transaktions-Timing-Elemente.
		/// </summary>
		public string SalePrice { get; private set; }


		public bool SalePriceEndDateValid { get; private set; }
		#endregion
		#endregion

		#region Brand
		public string ProductBrand { get; private set; }

		public bool ProductBrandValid { get; private set; }

		/// <summary>
		/// A second flag beside ProductBrandValid, so the brand carries two separate results that
		/// both start false.
		/// </summary>
		public bool ProductBrandStatus { get; private set; }
		#endregion

		#region Supplier
		public string ProductSupplier { get; private set; }

		public bool ProductSupplierValid { get; private set; }
		#endregion

		#region Manufactory
		public string ProductManufacturer { get; private set; }

		public bool ProductManufacturerValid { get; private set; }
		#endregion

		#region ProductName
		public string ProductName { get; private set; }

		public bool ProductNameValid { get; private set; }


		public bool ProductNameLengthValid { get; private set; }


		public bool ProductNameSmileyLengthValid { get; private set; }


		public string ProductNameShortened { get; private set; }
		#endregion

		#region Model
		public string ProductModel { get; private set; }

		public bool ProductModelValid { get; private set; }
		#endregion

		/// <summary>
		/// Setze fest ob Händlerversand oder Amazon Logistics
		/// </summary>
		public bool ProductHandlingTimeMerchant { get; private set; }

		#region Hersteller

		/// <summary>
		/// Hersteller - Name gesetzt
		/// </summary>
		public bool ProductManufacturerExists { get; private set; }


		/// <summary>
		/// Hersteller - Name
		/// </summary>
		public string ProductManufacturerName { get; private set; }


		/// <summary>
		/// Herstellercode gesetzt
		/// </summary>
		public bool ProductManufacturerPartNumberExists { get; private set; }


		/// <summary>
		/// Code für Hersteller
		/// </summary>
		public string ProductManufacturerPartNumber { get; private set; }
		#endregion

		/// <summary>
		/// Like the pairs above, the string keeps the raw value and the flag after it keeps the
		/// result, so each can be read on its own.
		/// </summary>
		public string ProductsClearance { get; private set; }

		public bool ProductsClearanceValid { get; private set; }

		public string ProductsCashOnDelivery { get; private set; }

		public bool ProductsCashOnDeliveryValid { get; private set; }

		public string CategoriesMapping { get; private set; }

		public bool CategoriesMappingValid { get; private set; }

		public bool ProductInfoValid { get; private set; }

		#region PZN
		/// <summary>
		/// The PZN, USK and FSK groups each add an Exists flag beside Valid, so "not present" and
		/// "present but invalid" can be told apart. Both flags start false.
		/// </summary>
		public string ProductPZN { get; private set; }

		public bool ProductPZNValid { get; private set; }

		public bool ProductPZNExists { get; private set; }
		#endregion

		#region USK
		public string ProductUSK { get; private set; }

		public bool ProductUSKValid { get; private set; }

		public bool ProductUSKExists { get; private set; }
		#endregion

		#region FSK
		public string ProductFSK { get; private set; }

		public bool ProductFSKValid { get; private set; }

		public bool ProductFSKExists { get; private set; }
		#endregion

		#region GenericType
		public string GenericType { get; private set; }

		public bool GenericTypeValid { get; private set; }
		#endregion

		#region GenericVideo
		public string GenericVideo { get; private set; }

		public bool GenericVideoValid { get; private set; }
		#endregion

		#region Medium
		public string ProductMediumType { get; private set; }

		public bool ProductMediumTypeValid { get; private set; }
		#endregion
	}
}

/*
 * Holds product feed values for validation as string or bool properties, each paired with a flag
 * saying whether it is valid, and only code inside this class can assign them. Composite getters
 * combine those flags. ItemDimension, PackageDimension, PackageWeight, PackageShippingWeight and
 * MSRPOK return true only when every value and its unit are valid. CPSIValid returns true when the
 * description and at least one warning are valid. The MissingInput getters detect a value given
 * without its unit, write ErrorMessage and return true, so reading them changes state.
 */
using prireTecAPI.CYLATROCommon;
using System.Security.Cryptography.X509Certificates;

using melveFen.Forms.Amazon.AmazonXmlFeeds;



namespace melveFen.Forms.Amazon.AmazonXmlFeeds
{
	public partial class AmazonBaseValidation
	{
		#region Item Dimension




		public bool ItemDimension
		{
			get
			{
				// All eight flags must be true; a single false flag, such as only the weight unit
				// being invalid, makes the whole item dimension fail.
				if (ItemDimensionHeightValid && ItemDimensionHeightUnitValid && ItemDimensionLengthValid && ItemDimensionLengthUnitValid && ItemDimensionWeightValid && ItemDimensionWeightUnitValid && ItemDimensionWidthValid && ItemDimensionWidthUnitValid)

				{
					return true;
				}

				return false;
			}
		}



		/// <summary>
		/// Each dimension is kept as raw text with separate flags for the number and for its unit,
		/// so the value and the unit are judged independently.
		/// </summary>
		public string PackageDimensionLength { get; private set; }
		public bool PackageDimensionLengthValid { get; private set; }
		public string PackageDimensionLengthUnit { get; private set; }
		public bool PackageDimensionLengthUnitValid { get; private set; }
		public string PackageDimensionWidth { get; private set; }
		public bool PackageDimensionWidthValid { get; private set; }
		public string PackageDimensionWidthUnit { get; private set; }
		public bool PackageDimensionWidthUnitValid { get; private set; }
		public string PackageDimensionHeight { get; private set; }
		public bool PackageDimensionHeightValid { get; private set; }
		public string PackageDimensionHeightUnit { get; private set; }
		public bool PackageDimensionHeightUnitValid { get; private set; }



		/// <summary>
		/// Checks length, then width, then height, and stops at the first valid value whose unit is
		/// invalid. With length valid and its unit invalid, ErrorMessage names Length and true is
		/// returned, even if width has the same gap. A false result leaves ErrorMessage as it was.
		/// </summary>
		public bool PackageDimensionMissingInput
		{

			get
			{
				if (PackageDimensionLengthValid && !PackageDimensionLengthUnitValid)
				{
					ErrorMessage = "Package Dimensions » Length " + Message.Missing;
					return true;
				}

				if (PackageDimensionWidthValid && !PackageDimensionWidthUnitValid)
				{

					ErrorMessage = "Package Dimensions » Width " + Message.Missing;
					return true;
				}

				if (PackageDimensionHeightValid && !PackageDimensionHeightUnitValid)
				{
					ErrorMessage = "Package Dimensions » Height " + Message.Missing;
					return true;
				}

				// Also false when a unit is valid but its value is not; only a value without its
				// unit counts as missing input here.
				return false;

			}


		}

		public bool PackageDimension
		{
			get
			{
				// Requires all three values and all three units, whereas the missing-input check
				// above reports only one gap per read.
				if (PackageDimensionLengthValid && PackageDimensionWidthValid && PackageDimensionHeightValid && PackageDimensionHeightUnitValid && PackageDimensionWidthUnitValid && PackageDimensionLengthUnitValid)
				{
					return true;
				}

				return false;
			}
		}


		public string PackageDimensionWeight { get; private set; }
		public bool PackageDimensionWeightValid { get; private set; }
		public string PackageDimensionWeightUnit { get; private set; }
		public bool PackageDimensionWeightUnitValid { get; private set; }


		public bool PackageWeightMissingInput
		{

			get
			{
				// Same value-without-unit test as for the dimensions, applied to the single weight
				// value.
				if (PackageDimensionWeightValid && !PackageDimensionWeightUnitValid)
				{
					ErrorMessage = "Product Dimensions » Weight " + Message.Missing;
					return true;
				}

				return false;
			}
		}


		public bool PackageWeight
		{

			get
			{
				if (PackageDimensionWeightValid && PackageDimensionWeightUnitValid)
				{

					return true;
				}
				return false;

			}



		}

		public string PackageDimensionShippingWeight { get; private set; }
		public string PackageDimensionShippingWeightUnit { get; private set; }
		public bool PackageDimensionShippingWeightValid { get; private set; }
		public bool PackageDimensionShippingWeightUnitValid { get; private set; }



		public bool PackageShippingWeightMissingInput
		{

			get
			{
				// Returning true overwrites ErrorMessage, so if several MissingInput getters are
				// read in a row, the last one that returns true decides the message.
				if (PackageDimensionShippingWeightValid && !PackageDimensionShippingWeightUnitValid)
				{
					ErrorMessage = "Package Dimensions » Shipping Weight " + Message.Missing;
					return true;
				}

				return false;
			}
		}


		public bool PackageShippingWeight
		{
			get
			{
				if (PackageDimensionShippingWeightUnitValid && PackageDimensionShippingWeightValid)
				{

					return true;
				}

				return false;
			}
		}

		#endregion Item Dimension

		#region ProductData
		public string MerchantCatalogNumber { get; private set; }
		public bool MerchantCatalogNUmberValid { get; private set; }
		public string MSRP { get; private set; }
		public bool MSRPValid { get; private set; }
		public string MSRPUnit { get; private set; }
		public bool MSRPUnitValid { get; private set; }

		#endregion


		#region MSRP

		public bool MSRPMissingInput

		{

			get
			{
				// A price given without its unit fails here, while a unit given without a price
				// does not.
				if (MSRPValid && !MSRPUnitValid)
				{
					ErrorMessage = "Price » Pricing Information/MSRP/Had the model MSRP " + Message.Missing;
					return true;
				}

				return false;

			}

		}

		public bool MSRPOK
		{


			get
			{
				if (MSRPValid && MSRPUnitValid)
				{
					return true;
				}

				return false;
			}

		}

		#endregion MSRP

		#region MaxOrderQuantity
		public string MaxOrderQuantity { get; private set; }
		public bool MaxOrderQuantityValid { get; private set; }
		#endregion MaxOrderQuantity

		#region SerialNumberRequired
		/// <summary>
		/// Boolean settings also keep a separate Valid flag beside the value, so a false value and
		/// an invalid value stay distinguishable.
		/// </summary>
		public bool SerialNumberRequired { get; private set; }
		public bool SerialNumberRequiredValid { get; private set; }
		#endregion SerialNumberRequired

		#region Prop65
		public bool Prop65 { get; private set; }
		public bool Prop65Valid { get; private set; }
		#endregion Prop65

		#region CPSIWarning1	[1 – 3] [CPSIArray][1 – 1][Cpsiwarning][1 – 1]

		public string CPSIWarning1 { get; private set; }
		public bool CPSIWarning1Valid { get; private set; }
		#endregion CPSIWarning1

		#region CPSIWarning2	[1 – 3] [CPSIArray][1 – 1][Cpsiwarning][1 – 1]
		public string CPSIWarning2 { get; private set; }
		public bool CPSIWarning2Valid { get; private set; }
		#endregion CPSIWarning2


		#region CPSIWarning3	[1 – 3] [CPSIArray][1 – 1][Cpsiwarning][1 – 1]
		public string CPSIWarning3 { get; private set; }
		public bool CPSIWarning3Valid { get; private set; }
		#endregion CPSIWarning3


		#region CPSIWarning4	[1 – 3] [CPSIArray][1 – 1][Cpsiwarning][1 – 1]
		public string CPSIWarning4 { get; private set; }
		public bool CPSIWarning4Valid { get; private set; }
		#endregion CPSIWarning4

		#region CPSIWarningDescription	[1 – 3] [CPSIArray][1 – 1][Cpsiwarning][1 – 1]
		public string CPSIWarningDescription { get; private set; }
		public bool CPSIWarningDescriptionValid { get; private set; }
		#endregion CPSIWarningDescription


		public bool CPSIValid
		{
			get
			{
				// A valid description plus any one valid warning is enough. For example, with the
				// description and only CPSIWarning3 valid the result is true, while an invalid
				// description gives false whatever the warnings are.
				if ((CPSIWarningDescriptionValid) && (CPSIWarning1Valid || CPSIWarning2Valid || CPSIWarning3Valid || CPSIWarning4Valid))
				{

					return true;
				}

				return false;
			}
		}

		#region LegalDisclaimer Description	[1 – 3] [CPSIArray][1 – 1][Cpsiwarning][1 – 1]

		public string LegalDisclaimer { get; private set; }
		public bool LegalDisclaimerValid { get; private set; }
		#endregion

		#region Manufacturer Name
		public string Manufacturer { get; private set; }
		public bool ManufacturerValid { get; private set; }
		#endregion Manufacturer Name

		#region Model Number Name
		public string MfrPartNumber { get; private set; }
		public bool MfrPartNumberValid { get; private set; }
		#endregion Model Number Name

		#region Search Terms
		/// <summary>
		/// Search terms are stored as numbered strings, and only the first one has a validity flag
		/// here.
		/// </summary>
		public string SearchTerms1 { get; private set; }
		public bool SearchTerms1Valid { get; private set; }
		public string SearchTerms2 { get; private set; }
		#endregion SearchTerms



	}
}

/*
 * Converts the letter insurance option between the view-model enum and the stored enum of the same
 * name. Each direction has one case per member: I25, I55 and None.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Mapper
{
	public static class ParcelOneLetterInsuranceTypesMapper
	{
		/// <summary>
		/// Any stored value without a case, such as a member added to the stored enum or an
		/// undefined number cast to it, throws ArgumentOutOfRangeException. So a new member needs a
		/// case here.
		/// </summary>
		public static ParcelOneLetterInsuranceTypes FromDb(prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes parcelOneLetterInsuranceType)
		{
			switch (parcelOneLetterInsuranceType)
			{
				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.I25:
					return ParcelOneLetterInsuranceTypes.I25;
				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.I55:
					return ParcelOneLetterInsuranceTypes.I55;
				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.None:
					return ParcelOneLetterInsuranceTypes.None;
				default:
					throw new System.ArgumentOutOfRangeException(nameof(parcelOneLetterInsuranceType));
			}
		}

		/// <summary>
		/// The mirror of FromDb. A value that has no case throws instead of falling back to None.
		/// </summary>
		public static prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes ToDb(ParcelOneLetterInsuranceTypes parcelOneLetterInsuranceType)
		{
			switch (parcelOneLetterInsuranceType)
			{
				case ParcelOneLetterInsuranceTypes.I25:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.I25;
				case ParcelOneLetterInsuranceTypes.I55:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.I55;
				case ParcelOneLetterInsuranceTypes.None:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneLetterInsuranceTypes.None;
				default:
					throw new System.ArgumentOutOfRangeException(nameof(parcelOneLetterInsuranceType));
			}
		}
	}
}

/*
 * Converts the ParcelOne product type between the view-model enum and the stored enum. Both enums
 * have the same nine member names: Basic, Eco and Plus, each with a Letter and a Z variant. Each
 * direction maps a member to the one with the same name and throws for anything else. The pair is
 * only a round trip while both switches cover the same members.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Mapper
{
	public static class ParcelOneProductTypesMapper
	{
		/// <summary>
		/// Matches on the stored value, so the conversion does not depend on the two enums having
		/// the same underlying numbers.
		/// </summary>
		public static ParcelOneProductTypes FromDb(prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes parcelOneProductType)
		{
			switch (parcelOneProductType)
			{
				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.Basic:
					return ParcelOneProductTypes.Basic;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.BasicLetter:
					return ParcelOneProductTypes.BasicLetter;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.BasicZ:
					return ParcelOneProductTypes.BasicZ;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.Eco:
					return ParcelOneProductTypes.Eco;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.EcoLetter:
					return ParcelOneProductTypes.EcoLetter;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.EcoZ:
					return ParcelOneProductTypes.EcoZ;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.Plus:
					return ParcelOneProductTypes.Plus;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.PlusLetter:
					return ParcelOneProductTypes.PlusLetter;

				case prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.PlusZ:
					return ParcelOneProductTypes.PlusZ;

				// A stored product with no case here throws ArgumentOutOfRangeException when the
				// configuration is loaded, so each new stored member needs a matching case.
				default:
					throw new System.ArgumentOutOfRangeException(nameof(parcelOneProductType));
			}
		}

		/// <summary>
		/// Eco and EcoLetter are listed in a different order than in FromDb. That does not matter,
		/// because each case is matched by value.
		/// </summary>
		public static prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes ToDb(ParcelOneProductTypes parcelOneProductType)
		{
			switch (parcelOneProductType)
			{
				case ParcelOneProductTypes.Basic:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.Basic;

				case ParcelOneProductTypes.BasicLetter:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.BasicLetter;

				case ParcelOneProductTypes.BasicZ:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.BasicZ;

				case ParcelOneProductTypes.EcoLetter:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.EcoLetter;

				case ParcelOneProductTypes.Eco:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.Eco;

				case ParcelOneProductTypes.EcoZ:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.EcoZ;

				case ParcelOneProductTypes.Plus:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.Plus;

				case ParcelOneProductTypes.PlusLetter:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.PlusLetter;

				case ParcelOneProductTypes.PlusZ:
					return prireTec.classes.Models.Shipping.Enum.ParcelOne.ParcelOneProductTypes.PlusZ;

				// A view-model value with no case throws here when the values are written back.
				default:
					throw new System.ArgumentOutOfRangeException(nameof(parcelOneProductType));
			}
		}
	}
}

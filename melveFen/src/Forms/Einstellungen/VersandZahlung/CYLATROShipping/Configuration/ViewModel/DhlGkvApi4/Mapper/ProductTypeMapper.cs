/*
 * Converts the product between the stored and the UI enum for five products: Paket,
 * PaketInternational, Europaket, Kleinpaket and WarenpostInternational, each to its namesake. Any
 * other value throws ArgumentOutOfRangeException, so both switches and both enums must be extended
 * together.
 */
using System;
using DbProductType = prireTec.classes.Models.Shipping.Enum.DhlGkvApi4.Product;
using UiProductType = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums.Product;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;

public static class ProductTypeMapper
{
	public static DbProductType ToDb(UiProductType productType)
	{
		return productType switch
		{
			UiProductType.Paket => DbProductType.Paket,
			UiProductType.PaketInternational => DbProductType.PaketInternational,
			UiProductType.Europaket => DbProductType.Europaket,
			UiProductType.Kleinpaket => DbProductType.Kleinpaket,
			UiProductType.WarenpostInternational => DbProductType.WarenpostInternational,
			_ => throw new ArgumentOutOfRangeException(nameof(productType))
		};
	}

	/// <summary>
	/// A stored product outside the five cases makes this throw rather than fall back to Paket.
	/// </summary>
	public static UiProductType FromDb(DbProductType productType)
	{
		return productType switch
		{
			DbProductType.Paket => UiProductType.Paket,
			DbProductType.PaketInternational => UiProductType.PaketInternational,
			DbProductType.Europaket => UiProductType.Europaket,
			DbProductType.Kleinpaket => UiProductType.Kleinpaket,
			DbProductType.WarenpostInternational => UiProductType.WarenpostInternational,
			_ => throw new ArgumentOutOfRangeException(nameof(productType))
		};
	}
}

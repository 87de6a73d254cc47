/*
 * Holds named text values as public static string fields, all filled by the static constructor,
 * which passes an integer key to ProtectedStrings.Decoder.GetString for each field. The runtime
 * runs that constructor once, before the first access to any field, so code outside it reads the
 * fields only after they are loaded. Many fields use the same key as another field, so whole
 * groups, such as the older and newer log-entry name sets, come from one source. The fields are
 * not readonly, so any code can overwrite a value after loading, and every later reader sees the
 * change.
 */
using System.Runtime.CompilerServices;

namespace melveFen.Forms.Preiskalkulation;

public static class PreiskalkulationResourcesTempHelperV2_Ex_DoNotUse
{
	/// <summary>
	/// Loaded with the same key as ZielpreisWaehrungKannNichtInDatenbankGefundenWerden, the next
	/// field.
	/// </summary>
	public static string PreisgrundlagenWaehrungKannNichtInDatenbankGefundenWerden;

	public static string ZielpreisWaehrungKannNichtInDatenbankGefundenWerden;

	public static string LogbuchEintragNeuPreisNameAmazonVk;

	/// <summary>
	/// Its key is also used by LogbucheintragAlterPreisNameAmazonApaMax and
	/// LogbucheintragNeuerPreisPreisNameAmazonApaMax, so three fields load from one key; the ApaMin
	/// field below follows the same pattern with its own key.
	/// </summary>
	public static string LogbuchEintragNeuPreisNameAmazonApaMax;

	public static string LogbuchEintragNeuPreisNameAmazonApaMin;

	/// <summary>
	/// This field and the following fields through BruttoDurchschnittlicherEk are loaded again
	/// under the same keys by the matching LogbucheintragNeuerPreis fields near the end of the
	/// class.
	/// </summary>
	public static string LogbuchEintragAltPreisNameBruttoWawiVk;

	public static string LogbuchEintragAltPreisNameNettoWawiVk;

	/// <summary>
	/// The one field in this group whose key no LogbucheintragNeuerPreis field reuses, so changing
	/// its key affects only this field.
	/// </summary>
	public static string LogbuchEintragAltPreisNameBruttoWawiAmazonVk;

	public static string LogbuchEintragAltPreisNameBruttoEbayVk;

	public static string LogbuchEintragAltPreisNameBruttoUvp;

	public static string LogbuchEintragAltPreisNameNettoDurchschnittlicherEk;

	public static string LogbuchEintragAltPreisNameBruttoDurchschnittlicherEk;

	/// <summary>
	/// The three BruttoAmazon fields starting here each use a key that no other field uses.
	/// </summary>
	public static string LogbuchEintragAltPreisNameBruttoAmazonVk;

	public static string LogbuchEintragAltPreisNameBruttoAmazonApaMin;

	public static string LogbuchEintragAltPreisNameBruttoAmazonApaMax;
	public static string AllgemeinerFehlerFehlermeldung;

	/// <summary>
	/// The LogbucheintragAlterPreis set from here on uses keys separate from the
	/// LogbuchEintragAltPreis set above, except its AmazonApaMin and AmazonApaMax fields, which
	/// reuse the keys of the LogbuchEintragNeuPreis fields.
	/// </summary>
	public static string LogbucheintragAlterPreisNameBruttoWawiVk;

	public static string LogbucheintragAlterPreisNameNettoWawiVk;

	public static string LogbucheintragAlterPreisNameEbayPreis;

	public static string LogbucheintragAlterPreisNameUvp;

	public static string LogbucheintragAlterPreisNameEkNetto;

	public static string LogbucheintragAlterPreisNameEkBrutto;

	public static string LogbucheintragAlterPreisNameAmazonPreis;

	public static string LogbucheintragAlterPreisNameAmazonApaMin;

	public static string LogbucheintragAlterPreisNameAmazonApaMax;

	public static string LogbucheintragAlterPreisNameBruttoGünstigsterEkAllerLieferanten;

	public static string LogbucheintragAlterPreisNameNettoGünstigsterEkAllerLieferanten;

	public static string LogbucheintragAlterPreisNameNettoDurchschnittlicherEkAllerLieferanten;

	public static string LogbucheintragAlterPreisNameBruttoDurchschnittlicherEkAllerLieferanten;

	public static string LogbuchEintragAltPreisNameBruttoAmazonVkImArtikel;

	/// <summary>
	/// The two Sonderpreis fields share their keys with the LogbucheintragNeuerPreis Sonderpreis
	/// fields at the end of the class.
	/// </summary>
	public static string LogbuchEintragAltPreisNameNettoSonderpreis;

	public static string LogbuchEintragAltPreisNameBruttoSonderpreis;

	public static string LogbucheintragNeuerPreisPreisNameAmazonVk;

	public static string LogbucheintragNeuerPreisPreisNameBruttoWawiVk;

	public static string LogbucheintragNeuerPreisPreisNameNettoWawiVk;

	public static string LogbucheintragNeuerPreisPreisNameBruttoEbayVk;

	public static string LogbucheintragNeuerPreisPreisNameBruttoUvp;

	public static string LogbucheintragNeuerPreisPreisNameNettoDurchschnittlicherEk;

	public static string LogbucheintragNeuerPreisPreisNameBruttoDurchschnittlicherEk;

	public static string LogbucheintragNeuerPreisPreisNameAmazonApaMax;

	public static string LogbucheintragNeuerPreisPreisNameAmazonApaMin;

	public static string LogbucheintragNeuerPreisPreisNameNettoSonderpreis;

	public static string LogbucheintragNeuerPreisPreisNameBruttoSonderpreis;
	/// <summary>
	/// The only LogbucheintragNeuerPreis field whose key no earlier field uses.
	/// </summary>
	public static string LogbucheintragNeuerPreisPreisNameModusShopKundenGruppe;

	/// <summary>
	/// Assignments run top to bottom, so if GetString throws partway, the type fails to initialize
	/// and every later access to any field throws TypeInitializationException.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static PreiskalkulationResourcesTempHelperV2_Ex_DoNotUse()
	{
		// Repeated keys below still make a separate GetString call for each field, not one shared
		// call.
		PreisgrundlagenWaehrungKannNichtInDatenbankGefundenWerden = ProtectedStrings.Decoder.GetString(1373074);
		ZielpreisWaehrungKannNichtInDatenbankGefundenWerden = ProtectedStrings.Decoder.GetString(1373074);
		LogbuchEintragNeuPreisNameAmazonVk = ProtectedStrings.Decoder.GetString(1373344);
		LogbuchEintragNeuPreisNameAmazonApaMax = ProtectedStrings.Decoder.GetString(1373366);
		LogbuchEintragNeuPreisNameAmazonApaMin = ProtectedStrings.Decoder.GetString(1373398);
		LogbuchEintragAltPreisNameBruttoWawiVk = ProtectedStrings.Decoder.GetString(1373430);
		LogbuchEintragAltPreisNameNettoWawiVk = ProtectedStrings.Decoder.GetString(1373466);
		LogbuchEintragAltPreisNameBruttoWawiAmazonVk = ProtectedStrings.Decoder.GetString(1373500);
		LogbuchEintragAltPreisNameBruttoEbayVk = ProtectedStrings.Decoder.GetString(1373554);
		LogbuchEintragAltPreisNameBruttoUvp = ProtectedStrings.Decoder.GetString(1373590);
		LogbuchEintragAltPreisNameNettoDurchschnittlicherEk = ProtectedStrings.Decoder.GetString(1373618);
		LogbuchEintragAltPreisNameBruttoDurchschnittlicherEk = ProtectedStrings.Decoder.GetString(1373646);
		LogbuchEintragAltPreisNameBruttoAmazonVk = ProtectedStrings.Decoder.GetString(1373676);
		LogbuchEintragAltPreisNameBruttoAmazonApaMin = ProtectedStrings.Decoder.GetString(1373712);
		LogbuchEintragAltPreisNameBruttoAmazonApaMax = ProtectedStrings.Decoder.GetString(1373758);
		AllgemeinerFehlerFehlermeldung = ProtectedStrings.Decoder.GetString(1373804);
		LogbucheintragAlterPreisNameBruttoWawiVk = ProtectedStrings.Decoder.GetString(1373916);
		LogbucheintragAlterPreisNameNettoWawiVk = ProtectedStrings.Decoder.GetString(1373948);
		LogbucheintragAlterPreisNameEbayPreis = ProtectedStrings.Decoder.GetString(1373978);
		LogbucheintragAlterPreisNameUvp = ProtectedStrings.Decoder.GetString(396120);
		LogbucheintragAlterPreisNameEkNetto = ProtectedStrings.Decoder.GetString(732360);
		LogbucheintragAlterPreisNameEkBrutto = ProtectedStrings.Decoder.GetString(1374002);
		LogbucheintragAlterPreisNameAmazonPreis = ProtectedStrings.Decoder.GetString(1374024);
		LogbucheintragAlterPreisNameAmazonApaMin = ProtectedStrings.Decoder.GetString(1373398);
		LogbucheintragAlterPreisNameAmazonApaMax = ProtectedStrings.Decoder.GetString(1373366);
		LogbucheintragAlterPreisNameBruttoGünstigsterEkAllerLieferanten = ProtectedStrings.Decoder.GetString(1374052);
		LogbucheintragAlterPreisNameNettoGünstigsterEkAllerLieferanten = ProtectedStrings.Decoder.GetString(1374138);
		LogbucheintragAlterPreisNameNettoDurchschnittlicherEkAllerLieferanten = ProtectedStrings.Decoder.GetString(1374222);
		LogbucheintragAlterPreisNameBruttoDurchschnittlicherEkAllerLieferanten = ProtectedStrings.Decoder.GetString(1374286);
		LogbuchEintragAltPreisNameBruttoAmazonVkImArtikel = ProtectedStrings.Decoder.GetString(1374352);
		LogbuchEintragAltPreisNameNettoSonderpreis = ProtectedStrings.Decoder.GetString(1374414);
		LogbuchEintragAltPreisNameBruttoSonderpreis = ProtectedStrings.Decoder.GetString(1374452);
		LogbucheintragNeuerPreisPreisNameAmazonVk = ProtectedStrings.Decoder.GetString(1373344);
		LogbucheintragNeuerPreisPreisNameBruttoWawiVk = ProtectedStrings.Decoder.GetString(1373430);
		LogbucheintragNeuerPreisPreisNameNettoWawiVk = ProtectedStrings.Decoder.GetString(1373466);
		LogbucheintragNeuerPreisPreisNameBruttoEbayVk = ProtectedStrings.Decoder.GetString(1373554);
		LogbucheintragNeuerPreisPreisNameBruttoUvp = ProtectedStrings.Decoder.GetString(1373590);
		LogbucheintragNeuerPreisPreisNameNettoDurchschnittlicherEk = ProtectedStrings.Decoder.GetString(1373618);
		LogbucheintragNeuerPreisPreisNameBruttoDurchschnittlicherEk = ProtectedStrings.Decoder.GetString(1373646);
		LogbucheintragNeuerPreisPreisNameAmazonApaMax = ProtectedStrings.Decoder.GetString(1373366);
		LogbucheintragNeuerPreisPreisNameAmazonApaMin = ProtectedStrings.Decoder.GetString(1373398);
		LogbucheintragNeuerPreisPreisNameNettoSonderpreis = ProtectedStrings.Decoder.GetString(1374414);
		LogbucheintragNeuerPreisPreisNameBruttoSonderpreis = ProtectedStrings.Decoder.GetString(1374452);
		LogbucheintragNeuerPreisPreisNameModusShopKundenGruppe = ProtectedStrings.Decoder.GetString(1374492);
	}
}

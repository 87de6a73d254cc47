/*
 * Maps a shop order's shipping and billing addresses onto Wawi address records.
 * ConvertToAuftragadresse builds an order address tied to the given order and customer and returns
 * it unsaved, while both SaveShippingAddress overloads build a customer address with type 0 and
 * save it at once. Missing phone and mobile numbers fall back to the customer's own values, and a
 * missing e-mail falls back to the billing address or the stored customer record. Several text
 * fields pass through CutString with a fixed length before assignment. PuzzleStreet rebuilds a
 * street string from its first half and its last word.
 */
using System;
using prireTec.classes.ConnectorClasses;
using CYLATRO.Wawi.Editors.Core.Contracts.TransferObjects;
using prireTec.classes.ConnectorClasses.AdditionalClasses;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Kunde;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.ControllerClasses.Connector.Abgleich.SaveClasses
{
	public partial class CustomerOrderSaver : EntitySaver
	{
		#region Methods

		/// <summary>
		/// The address type is stored as a byte cast of the enum, and the VAT id is taken from the
		/// billing address, not the shipping one.
		/// </summary>
		private cylatroAuftragadresse ConvertToAuftragadresse(CustomerOrderShippingAddress shippingAddress, CustomerOrderBillingAddress billingAddress, AdressTyp adressTyp, cylatroAuftrag auftrag, cylatroKunde kunde)
		{
			var adresse = new cylatroAuftragadresse();
			adresse.kAuftrag = auftrag.kAuftrag;
			adresse.nTyp = (byte)adressTyp;
			adresse.kKunde = kunde.kKunde;
			adresse.cVorname = shippingAddress.FirstName;
			adresse.cName = shippingAddress.LastName;
			adresse.cFirma = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Company, 128);
			adresse.cStrasse = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Street, 255);
			adresse.cPLZ = shippingAddress.ZipCode;
			adresse.cOrt = shippingAddress.City;
			// Country name and ISO code both come from the country looked up by the shop's ISO
			// value, which is fetched once per field.
			adresse.cLand = ConnectorSpecialValueGetter.Instance.GetCountry(shippingAddress.CountryIso).cName;
			adresse.cISO = ConnectorSpecialValueGetter.Instance.GetCountry(shippingAddress.CountryIso).cISO;
			// The fallback is picked before truncation, so a customer phone used as fallback is
			// also cut to 30 characters.
			adresse.cTel = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(shippingAddress.Phone) ? kunde.cTel : shippingAddress.Phone, 30);
			adresse.cFax = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Fax, 30);
			// Only null or empty counts as missing here, so a whitespace-only shipping e-mail is
			// kept rather than replaced by the billing one.
			adresse.cMail = string.IsNullOrEmpty(shippingAddress.EMail) ? billingAddress.EMail : shippingAddress.EMail;
			adresse.cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(shippingAddress.Salutation);
			adresse.cAdressZusatz = shippingAddress.ExtraAddressLine;
			adresse.cMobil = ConnectorSpecialValueGetter.Instance.CutString(string.IsNullOrEmpty(shippingAddress.Mobile) ? kunde.cMobil : shippingAddress.Mobile, 30);
			adresse.cZusatz = shippingAddress.DeliveryInstruction;
			adresse.cBundesland = shippingAddress.State;
			adresse.cTitel = shippingAddress.Title;
			adresse.cUstId = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.VatNumber, 20);
			return adresse;
		}

		/// <summary>
		/// Keeps the first half of the string (length / 2, rounded down) and appends everything
		/// from the last space on. For example, "Ring 5" has length 6, so "Rin" plus " 5" joined by
		/// a space gives "Rin  5".
		/// </summary>
		private string PuzzleStreet(string street)
		{
			// Strasse nach Wawi-Systhax umlegen
			if (string.IsNullOrEmpty(street) || street.Length <= 2)
			{
				// Null, empty and one- or two-character streets all yield an empty string.
				return string.Empty;
			}
			var iOrientation = street.Length / 2;
			var iNameEndOriginal = street.LastIndexOf(" ", StringComparison.Ordinal);
			string streetFirstPart = "";
			string streetSecondPart = "";

			streetFirstPart = street.Substring(0, iOrientation);

			// With no space, or a space only at index 0, the second part stays empty and just the
			// first half is returned.
			if (iNameEndOriginal > 0)
			{
				streetSecondPart = street.Substring(iNameEndOriginal);
			}

			return string.Format("{0} {1}",
								  streetFirstPart,
								  streetSecondPart).Trim();
		}

		/// <summary>
		/// Writes the shipping address as a customer address of type 0 and persists it immediately
		/// through Save.
		/// </summary>
		private void SaveShippingAddress(CustomerOrderShippingAddress shippingAddress, cylatroKunde kunde)
		{
			var kundenAdresse = new cylatroAdresse
			{
				nTyp = 0,
				kKunde = kunde.kKunde,
				cFirma = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Company, 128),
				cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(shippingAddress.Salutation),
				cTitel = shippingAddress.Title,
				cVorname = shippingAddress.FirstName,
				cName = shippingAddress.LastName,
				cStrasse = ConnectorSpecialValueGetter.Instance.CutString(shippingAddress.Street, 255),
				cPLZ = shippingAddress.ZipCode,
				cOrt = shippingAddress.City,
				cLand = ConnectorSpecialValueGetter.Instance.GetCountry(shippingAddress.CountryIso).cName,
				cISO = ConnectorSpecialValueGetter.Instance.GetCountry(shippingAddress.CountryIso).cISO,
				cTel = ConnectorSpecialValueGetter.Instance.CutString(
				  string.IsNullOrEmpty(shippingAddress.Phone) ? kunde.cTel : shippingAddress.Phone, 30),
				cZusatz = shippingAddress.DeliveryInstruction,
				cAdressZusatz = shippingAddress.ExtraAddressLine,
				cMobil = ConnectorSpecialValueGetter.Instance.CutString(
				  string.IsNullOrEmpty(shippingAddress.Mobile) ? kunde.cMobil : shippingAddress.Mobile, 30)
			};
			// Whitespace-only e-mails count as missing; the fallback loads the customer by key and
			// takes its stored e-mail.
			if(!string.IsNullOrWhiteSpace(shippingAddress.EMail))
			{
				kundenAdresse.cMail = shippingAddress.EMail;
			}
			else
			{
				var tmpKunde = new cylatroKunde(kundenAdresse.kKunde);
				kundenAdresse.cMail = tmpKunde.cEMail;
			}
			// Fax and state are copied as given, without length cuts.
			kundenAdresse.cFax = shippingAddress.Fax;
			kundenAdresse.cBundesland = shippingAddress.State;
			kundenAdresse.Save();
		}

		/// <summary>
		/// Same mapping as the shipping overload, but the phone is not truncated and the mobile is
		/// cut to 128 characters instead of 30; the record still gets type 0.
		/// </summary>
		private void SaveShippingAddress(CustomerOrderBillingAddress billingAddress, cylatroKunde kunde)
		{
			var kundenAdresse = new cylatroAdresse
			{
				nTyp = 0,
				kKunde = kunde.kKunde,
				cFirma = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Company, 128),
				cAnrede = ConnectorSpecialValueGetter.Instance.GetSalutationMappingForWawi(billingAddress.Salutation),
				cTitel = billingAddress.Title,
				cVorname = billingAddress.FirstName,
				cName = billingAddress.LastName,
				cStrasse = ConnectorSpecialValueGetter.Instance.CutString(billingAddress.Street, 255),
				cPLZ = billingAddress.ZipCode,
				cOrt = billingAddress.City,
				cLand = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cName,
				cISO = ConnectorSpecialValueGetter.Instance.GetCountry(billingAddress.CountryIso).cISO,
				cTel = string.IsNullOrEmpty(billingAddress.Phone) ? kunde.cTel : billingAddress.Phone,
				cZusatz = billingAddress.DeliveryInstruction,
				cAdressZusatz = billingAddress.ExtraAddressLine,
				cMobil = ConnectorSpecialValueGetter.Instance.CutString(
				  string.IsNullOrEmpty(billingAddress.Mobile) ? kunde.cMobil : billingAddress.Mobile, 128)
			};
			if(!string.IsNullOrWhiteSpace(billingAddress.EMail))
			{
				kundenAdresse.cMail = billingAddress.EMail;
			}
			else
			{
				var tmpKunde = new cylatroKunde(kundenAdresse.kKunde);
				kundenAdresse.cMail = tmpKunde.cEMail;
			}
			kundenAdresse.cFax = billingAddress.Fax;
			kundenAdresse.cBundesland = billingAddress.State;
			kundenAdresse.Save();
		}

		#endregion
	}
}

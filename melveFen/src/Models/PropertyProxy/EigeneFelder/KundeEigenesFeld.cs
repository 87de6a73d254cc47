/*
 * Exposes one custom attribute value of a cylatroKunde as a dynamic, typed property. The
 * constructor stores the customer as the proxied object, keeps the attribute mapping and copies
 * its key and name into Id and PropertyName. NamedPropertyInfo reports a CLR type chosen from
 * kFeldTyp. GetValue reads whichever value slot nDatenTyp selects. SetValue converts the input
 * according to kFeldTyp, writes it into the matching slot on Attribut and saves the attribute
 * straight away.
 */
using System;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;
using CYLATRO.Wawi.Mvvm.TransferObjects.PropertyConnection;
using lanvaFen.Attributes;
using lanvaFen.Reflection;

namespace melveFen.Models.PropertyProxy.EigeneFelder
{
	public class KundeEigenesFeld : PropertyProxyBaseClass<cylatroKunde>, IDynamicProperty, ICanUpdateParentAndSaveInDb
	{
        #region Felder

        /// <summary>
        /// Backing store for Attribut; it carries the field type, the data type and all value slots
        /// that GetValue and SetValue use.
        /// </summary>
        private ArtikelAttributeMapSpracheShop _attribut;


        #endregion

        #region Properties

        public ArtikelAttributeMapSpracheShop Attribut
		{
			get { return _attribut; }
			set { _attribut = value; }
		}

		public int Id { get; private set; }
		public string PropertyName { get; private set; }

		/// <summary>
		/// A new descriptor is built on each read, keyed by Id as a string and labelled with
		/// PropertyName; every branch uses the same ReadWrite, PreventColumnDragByUser and Hide
		/// flags, so only the CLR type differs, e.g. Ganzzahl gives int, Kommazahl or Waehrung give
		/// decimal, and unlisted field types fall back to string.
		/// </summary>
		public NamedPropertyInfo NamedPropertyInfo
		{
			get
			{

				var propertyName = PropertyName;
				switch (Attribut.kFeldTyp)
				{
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Zahl:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Text_mehrzeilig:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Auswahl:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Text_einzeilig:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Gef_HTML:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Gef_VersionMedien:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.EMailAdresse:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Wert_Dienstleistung:
						return new NamedPropertyInfo(typeof(string), Id.ToString(), propertyName, "", VisibleAttributeModes.ReadWrite | VisibleAttributeModes.PreventColumnDragByUser | VisibleAttributeModes.Hide);
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ganzzahl:
						return new NamedPropertyInfo(typeof(int), Id.ToString(), propertyName, "", VisibleAttributeModes.ReadWrite | VisibleAttributeModes.PreventColumnDragByUser | VisibleAttributeModes.Hide);
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ja_Nein:
						return new NamedPropertyInfo(typeof(bool), Id.ToString(), propertyName, "", VisibleAttributeModes.ReadWrite | VisibleAttributeModes.PreventColumnDragByUser | VisibleAttributeModes.Hide);
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Kommazahl:
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Waehrung:
						return new NamedPropertyInfo(typeof(decimal), Id.ToString(), propertyName, "", VisibleAttributeModes.ReadWrite | VisibleAttributeModes.PreventColumnDragByUser | VisibleAttributeModes.Hide);
					case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Datum:
						return new NamedPropertyInfo(typeof(DateTime), Id.ToString(), propertyName, "", VisibleAttributeModes.ReadWrite | VisibleAttributeModes.PreventColumnDragByUser | VisibleAttributeModes.Hide);
					default:
						return new NamedPropertyInfo(typeof(string), Id.ToString(), propertyName, "", VisibleAttributeModes.ReadWrite | VisibleAttributeModes.PreventColumnDragByUser | VisibleAttributeModes.Hide);
				}
			}
		}
        #endregion

        #region Ctor

        public KundeEigenesFeld(cylatroKunde kunde, ArtikelAttributeMapSpracheShop attribut)
        {
			// The customer is kept in the base class field as the proxied object.
			_proxyObject = kunde;

			Attribut = attribut;
			// The attribute key becomes the property identity, so kAttribut 12 yields the key
			// string "12" in NamedPropertyInfo.
			Id = attribut.kAttribut;
			PropertyName = attribut.cName;
		}
		#endregion
		#region Methods

		/// <summary>
		/// The slot is chosen by nDatenTyp, while SetValue writes by kFeldTyp, so both must agree
		/// for a written value to be read back.
		/// </summary>
		public object GetValue()
		{
			switch (Attribut.nDatenTyp)
			{
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Int:
					// A Ja_Nein value stored as an int reads as a bool: nWertInt 1 gives true, 0
					// or a negative number gives false.
					if (Attribut.kFeldTyp == CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ja_Nein)
						return Attribut.nWertInt > 0;
					return Attribut.nWertInt;
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Decimal:
					return Attribut.fWertDecimal;
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.String:
					return Attribut.cWertVarchar;
				case prireTec.classes.solsaTec.cylatroFeldtypBase.FeldDatenTyp.Date:
					return Attribut.dWertDateTime;
				// Unrecognised data types are read from the text slot.
				default:
					return Attribut.cWertVarchar;
			}
		}

		/// <summary>
		/// Every branch calls value.ToString(), so value must not be null; when parsing fails, the
		/// exception is thrown before the save, so the stored value stays as it was.
		/// </summary>
		public void SetValue(object value)
		{
			switch (Attribut.kFeldTyp)
			{
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Zahl:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Text_mehrzeilig:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Auswahl:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Text_einzeilig:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Gef_HTML:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Gef_VersionMedien:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.EMailAdresse:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Wert_Dienstleistung:
					// Text-like field types store the string form of whatever object is passed.
					Attribut.cWertVarchar = value.ToString();
					break;
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ganzzahl:
					int res = 0;
					// Only whole numbers parse: "42" stores 42, while "4.2" or "abc" throw.
					if (Int32.TryParse(value.ToString(), out res))
						Attribut.nWertInt = res;
					else
						throw new System.Configuration.SettingsPropertyWrongTypeException($"Der Wert '{value}' kann nicht in eine Ganzzahl konvertiert werden.");
					break;
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Ja_Nein:
					// Besides a bool, the text "Wahr" in any casing, "true" or an integer above 0
					// is true; anything else is stored as 0.
					if (value is bool)
					{
						if ((bool)value)
							Attribut.nWertInt = 1;
						else
							Attribut.nWertInt = 0;
					}
					else
						Attribut.nWertInt = value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) || bool.TryParse(value.ToString(), out var istWahr) && istWahr || int.TryParse(value.ToString(), out var wahrZahl) && wahrZahl > 0 ? 1 : 0;
					break;
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Kommazahl:
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Waehrung:
					double res2 = 0.0;
					// The current culture's number format applies, so whether "1,5" parses as one
					// and a half depends on the culture.
					if (double.TryParse(value.ToString(), out res2))
						Attribut.fWertDecimal = res2;
					else
						throw new System.Configuration.SettingsPropertyWrongTypeException($"Der Wert '{value}' kann nicht in ein Kommazahl konvertiert werden.");
					break;
				case CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp.Datum:
					DateTime res3 = DateTime.MinValue;
					// Date text is also parsed with the current culture's formats.
					if (DateTime.TryParse(value.ToString(), out res3))
						Attribut.dWertDateTime = res3;
					else
						throw new System.Configuration.SettingsPropertyWrongTypeException($"Der Wert '{value}' kann nicht in ein Datum konvertiert werden.");
					break;
				default:
					Attribut.cWertVarchar = value.ToString();
					break;
			}
			// Each successful SetValue persists at once, so one write to the store happens per
			// call.
			UpdateParentAndSaveInDb();
		}

		/// <summary>
		/// Only the attribute record is saved; the proxied customer object is not written here.
		/// </summary>
		public void UpdateParentAndSaveInDb()
		{ 
			Attribut.Save();
		}
        #endregion
    }
}

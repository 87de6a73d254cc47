/*
 * Exposes one custom field of a customer as a dynamic property that reads and writes the value
 * held in an attribute map object. The field type decides both the .NET type reported through
 * NamedPropertyInfo and how SetValue converts input into one of four value slots. GetValue instead
 * picks the slot by the stored data type. Each SetValue that does not throw ends by saving the
 * attribute map, so every accepted write is persisted right away.
 */
using System;
using System.Configuration;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;

namespace melveFen.Models.PropertyProxy.Kunde.EigeneFelder
{
    public class KundeEigenesFeld : PropertyProxyBaseClass<cylatroKunde>, IDynamicProperty, ICanUpdateParentAndSaveInDb
    {
        /// <summary>
        /// The parameterless constructor builds a fresh customer and a fresh attribute map, so Id
        /// and PropertyName take the values of a newly built map.
        /// </summary>
        public KundeEigenesFeld() : this(new cylatroKunde(), new ArtikelAttributeMapSpracheShop()) { }
        /// <summary>
        /// Id and PropertyName are copied once from the map here and have private setters, so
        /// replacing Attribut later does not change them.
        /// </summary>
        public KundeEigenesFeld(cylatroKunde kunde, ArtikelAttributeMapSpracheShop attribut)
        {
            _proxyObject = kunde;
            Attribut = attribut;
            Id = attribut.kAttribut;
            PropertyName = attribut.cName;
        }

        #region Properties

        public ArtikelAttributeMapSpracheShop Attribut { get; set; }

        #endregion // Properties

        #region Implementation of IDynamicProperty
        public int Id { get; private set; }
        public string PropertyName { get; private set; }
		
        /// <summary>
        /// Field types not listed here are reported as String, like the text types. ZAHL maps to
        /// Int32, CHECKBOX to Boolean, KOMMAZAHL and GEWICHT to Double, and DATUM to DateTime.
        /// </summary>
        public NamedPropertyInfo NamedPropertyInfo
        {
            get
            {
                string propertyName = this.PropertyName;
                string id = this.Id.ToString();
                switch (this.Attribut.kFeldTyp)
                {
                    case FeldTyp.TEXTFELD:
					case FeldTyp.MEHRZEILIG:
					case FeldTyp.DROPDOWN:
					case FeldTyp.FARBE_AUSWAHL:
					case FeldTyp.WERT_LISTE:
					case FeldTyp.WERT_LISTE_Ohne_Zahlen:
					case FeldTyp.WERT_LISTE_Multi:
					case FeldTyp.COLORSELECT:
						return new NamedPropertyInfo(typeof(System.String), id, propertyName, string.Empty, VisibleAttributeModes.Visible);						
					case FeldTyp.ZAHL:	
						return new NamedPropertyInfo(typeof(System.Int32), id, propertyName, string.Empty, VisibleAttributeModes.Visible);
					case FeldTyp.CHECKBOX:
						return new NamedPropertyInfo(typeof(System.Boolean), id, propertyName, string.Empty, VisibleAttributeModes.Visible);
					case FeldTyp.KOMMAZAHL:
					case FeldTyp.GEWICHT:	
						return new NamedPropertyInfo(typeof(System.Double), id, propertyName, string.Empty, VisibleAttributeModes.Visible);                       
					case FeldTyp.DATUM:						
						return new NamedPropertyInfo(typeof(System.DateTime), id, propertyName, string.Empty, VisibleAttributeModes.Visible);
					default:
						return new NamedPropertyInfo(typeof(System.String), id, propertyName, string.Empty, VisibleAttributeModes.Visible);
				}
            }
        }

        public object GetValue()
		{
			// Reads by nDatenTyp, not kFeldTyp. An INT slot is turned into a bool only for
			// checkboxes, e.g. a stored 2 returns true and 0 returns false.
			switch (Attribut.nDatenTyp) {
				case cylatroFeldtypBase.FeldDatenTyp.INT :
					if (this.Attribut.kFeldTyp == FeldTyp.CHECKBOX) {
						return Attribut.nWertInt > 0;
					}
					return Attribut.nWertInt;
				case cylatroFeldtypBase.FeldDatenTyp.DECIMAL :
					return this.Attribut.fWertDecimal;				
				case cylatroFeldtypBase.FeldDatenTyp.VARCHAR :
					return Attribut.cWertVarchar;					
				case cylatroFeldtypBase.FeldDatenTyp.DATETIME :
					return Attribut.dWertDateTime;					
				default :
					return Attribut.cWertVarchar;					
			}
		}
		
		public void SetValue (object value) {	
			
			switch (Attribut.kFeldTyp)
			{
				case FeldTyp.TEXTFELD:
				case FeldTyp.MEHRZEILIG:
				case FeldTyp.DROPDOWN:
				case FeldTyp.FARBE_AUSWAHL:
				case FeldTyp.WERT_LISTE:
				case FeldTyp.WERT_LISTE_Ohne_Zahlen:
				case FeldTyp.WERT_LISTE_Multi:
				case FeldTyp.COLORSELECT:				
					Attribut.cWertVarchar = value.ToString();
					break;   
				case FeldTyp.ZAHL:
					// Parsing goes through ToString, so a value of 5 or the text "5" both store 5.
					// The text "5.5" throws and leaves the stored value unchanged and unsaved.
					int intVal =0;
					if (int.TryParse(value.ToString(), out intVal))
					{
						Attribut.nWertInt = intVal;
					}
					else
					{
						throw new SettingsPropertyWrongTypeException(string.Format("{0} ist kein gültiger Integer Wert", value));                       
					}
					break;                   										
				case FeldTyp.CHECKBOX:
					if (value is bool) {
						
						// A bool true stores 1, false 0.
						if ((bool)value) {
							Attribut.nWertInt = 1;
						} else {
							Attribut.nWertInt = 0;
						}
						
					} else {
						// Other input stores 1 for the text "Wahr" in any casing, "true" or an integer above 0.
						Attribut.nWertInt = value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) || bool.TryParse(value.ToString(), out var istWahr) && istWahr || int.TryParse(value.ToString(), out var wahrZahl) && wahrZahl > 0 ? 1 : 0;
					}
					break;
				case FeldTyp.KOMMAZAHL:
				case FeldTyp.GEWICHT:
					// double.TryParse uses the current culture, so which decimal separator is
					// accepted depends on it.
					double dKommaZahl = 0;
					if (double.TryParse(value.ToString(), out dKommaZahl))
					{
					    Attribut.fWertDecimal = dKommaZahl;
					}
					else
					{
					    throw new SettingsPropertyWrongTypeException(string.Format("{0} ist kein gültiger Double Wert", value));
					}
					break;
				case FeldTyp.DATUM:
					DateTime dt = DateTime.MinValue;
					if (DateTime.TryParse(value.ToString(), out dt))
					{
						Attribut.dWertDateTime = dt;
					}
					else
					{
						throw new SettingsPropertyWrongTypeException (string.Format("{0} ist kein gültiger DateTime Wert", value));                       
					}
					break;                   
				// Unknown field types fall back to text storage, matching the String reported by
				// NamedPropertyInfo.
				default:
					Attribut.cWertVarchar = value.ToString();
					break;
			}			
			// Reached only when no case threw, so the save runs only after a slot was updated.
			UpdateParentAndSaveInDb();
		}

        #endregion // Implementation of IDynamicProperty

        #region Implementation of ICanUpdateParentAndSaveInDb
		
		/// <summary>
		/// Saves only the attribute map; the customer held as _proxyObject is not touched here.
		/// </summary>
		public void UpdateParentAndSaveInDb ()
		{
			Attribut.Save();
		}
        #endregion
	}
}

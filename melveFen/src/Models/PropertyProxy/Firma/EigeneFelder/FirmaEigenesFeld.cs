/*
 * Exposes one company free field, held as an ArtikelAttributeMapSpracheShop row, as a typed
 * dynamic property. NamedPropertyInfo derives the property's CLR type from the field type.
 * GetValue reads the stored column chosen by the data type. SetValue converts the input into the
 * column chosen by the field type and then saves the row through Attribut.Save. Id and
 * PropertyName are copied from the row at construction.
 */
using System;
using System.Configuration;
using System.Globalization;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using CYLATRO.Framework.Core.Tools.Reflection;
using prireTec;
using prireTec.classes.solsaTec;
using prireTec.classes.Models.Attribute;

namespace melveFen.Models.PropertyProxy.Firma.EigeneFelder
{
    public class FirmaEigenesFeld : PropertyProxyBaseClass<cylatroFirma>, IDynamicProperty
    {
        public FirmaEigenesFeld() : this(new cylatroFirma(),new ArtikelAttributeMapSpracheShop())
        {
        }

        public FirmaEigenesFeld(cylatroFirma firma, ArtikelAttributeMapSpracheShop attribut)
        {
            _proxyObject = firma;
            Attribut = attribut;
            // Captured once: assigning another Attribut later leaves Id and PropertyName at the
            // first row's kAttribut and cName.
            Id = attribut.kAttribut;
            PropertyName = attribut.cName;
        }

        public ArtikelAttributeMapSpracheShop Attribut { get; set; }
       

        #region IDynamicProperty Members

        public int Id { get; }

        public string PropertyName { get; }

        public NamedPropertyInfo NamedPropertyInfo
        {
            get
            {
                var propertyName = PropertyName;
                NamedPropertyInfo property;
                // The property is named by the attribute key in invariant digits: kAttribut 42
                // gives "42", the same string FirmaEigeneFelderGruppe.GetDynamicProperty(string)
                // parses back. Ganzzahl maps to int, Boolean to bool, Datum to DateTime, and both
                // decimal types to double.
                switch (Attribut.kFeldTyp)
                {
                    case FeldTyp.Ganzzahl:
                        property = new NamedPropertyInfo(typeof(int), Id.ToString(CultureInfo.InvariantCulture), propertyName, "");
                        break;
                    case FeldTyp.Boolean:
                        property = new NamedPropertyInfo(typeof(bool), Id.ToString(CultureInfo.InvariantCulture), propertyName, "");
                        break;
                    case FeldTyp.Datum:
                        property = new NamedPropertyInfo(typeof(DateTime), Id.ToString(CultureInfo.InvariantCulture), propertyName, "");
                        break;
                    case FeldTyp.Dezimal:
                    case FeldTyp.Dezimal2: 
                        property = new NamedPropertyInfo(typeof(double), Id.ToString(CultureInfo.InvariantCulture), propertyName, "");
                        break;
                    case FeldTyp.Varchar:
                    case FeldTyp.Text:
                    case FeldTyp.Einzelauswahl:
                    case FeldTyp.Mehrfachauswahl:
                    case FeldTyp.Url:
                    case FeldTyp.EMail:                    
                    case FeldTyp.ISBN:
                        property = new NamedPropertyInfo(typeof(string), Id.ToString(CultureInfo.InvariantCulture), propertyName, "");
                        break;

                    // These field types, and any unlisted value, are exposed as string, the same
                    // as the text types above.
                    case FeldTyp.VarSe:
                    case FeldTyp.Container:
                    case FeldTyp.Bild:
                    case FeldTyp.Video:
                    case FeldTyp.DroldownEditields:
                    default:
                        property = new NamedPropertyInfo(typeof(string), Id.ToString(CultureInfo.InvariantCulture), propertyName, "");
                        break;
                }

                return property;
            }
        }

        #endregion

       
        #region implemented abstract members of PropertyProxyClass

        public void UpdateParentAndSaveInDb(int parentPk)
        {
            throw new NotImplementedException();
        }

        public object GetValue()
        {
            // Chooses by nDatenTyp, not by kFeldTyp as SetValue does, so the column read depends
            // on the data type stored in the row.
            switch (Attribut.nDatenTyp)
            {
                case cylatroFeldtypBase.FeldDatenTyp.ganzzahl:
                    // A Boolean field is stored in the integer column. Any value above 0 reads as
                    // true, so 2 gives true, while 0 or a negative gives false.
                    if (Attribut.kFeldTyp == FeldTyp.Boolean)
                    {
                        return Attribut.nWertInt > 0;
                    }
                    return Attribut.nWertInt;
                case cylatroFeldtypBase.FeldDatenTyp.kommazahl:
                    return Attribut.fWertDecimal;
                case cylatroFeldtypBase.FeldDatenTyp.varchar:
                    return Attribut.cWertVarchar;                    
                case cylatroFeldtypBase.FeldDatenTyp.datum:
                    return Attribut.dWertDateTime;                    
                default:
                    return Attribut.cWertVarchar;
            }
        }

        public void SetValue(object value)
        {
            // A null value fails in every branch at value.ToString(), before anything is stored or
            // saved.
            switch (Attribut.kFeldTyp)
            {
                case FeldTyp.Varchar:
                case FeldTyp.Text:
                case FeldTyp.Einzelauswahl:
                case FeldTyp.Mehrfachauswahl:
                case FeldTyp.Url:   
                case FeldTyp.EMail:
                case FeldTyp.ISBN:
                    Attribut.cWertVarchar = value.ToString();
                    break;
                case FeldTyp.Ganzzahl:
                    var intVal = 0;
                    // Parsed with the current culture: "12" stores 12, while "12.5" or "abc"
                    // throws and leaves the old value.
                    if (int.TryParse(value.ToString(), out intVal))
                    {
                        Attribut.nWertInt = intVal;
                    }
                    else
                    {
                        // Throwing here skips the save at the end, so nothing is written.
                        throw new SettingsPropertyWrongTypeException(string.Format(CultureInfo.InvariantCulture, "{0} ist kein gültiger Integer Wert", value));
                    }
                    break;
                case FeldTyp.Boolean:
                    // Besides a real bool, the text "Wahr" in any casing, "true" or an integer
                    // above 0 sets true. Any other input is stored as 0 (false).
                    if (value is bool)
                    {
                        var val = (bool)value;
                        if (val)
                        {
                            Attribut.nWertInt = 1;
                        }
                        else
                        {
                            Attribut.nWertInt = 0;
                        }
                    }
                    else
                    {
                        Attribut.nWertInt = value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) || bool.TryParse(value.ToString(), out var istWahr) && istWahr || int.TryParse(value.ToString(), out var wahrZahl) && wahrZahl > 0 ? 1 : 0;
                    }
                    break;                
                case FeldTyp.Dezimal:
                case FeldTyp.Dezimal2:
                    var val2 = 0.0;
                    // double.TryParse uses the current culture, so which character is read as the
                    // decimal separator depends on that culture.
                    if (double.TryParse(value.ToString(), out val2))
                    {
                        Attribut.fWertDecimal = val2;
                    }
                    else
                    {
                        throw new SettingsPropertyWrongTypeException($"{value} ist kein gültiger Double Wert");
                    }
                    break;
                case FeldTyp.Datum:
                    var dtVal = DateTime.MinValue;
                    // Also parsed with the current culture; text that does not parse throws, and
                    // nothing is saved.
                    if (DateTime.TryParse(value.ToString(), out dtVal))
                    {
                        Attribut.dWertDateTime = dtVal;
                    }
                    else
                    {
                        throw new SettingsPropertyWrongTypeException(string.Format(CultureInfo.InvariantCulture, "{0} ist kein gültiger DateTime Wert", value));
                    }
                    break;
                case FeldTyp.VarSe:
                case FeldTyp.Container:
                case FeldTyp.Bild:
                case FeldTyp.Video:
                case FeldTyp.DroldownEditields:
                default:
                    // Like the text types, these store the value's string form in cWertVarchar.
                    Attribut.cWertVarchar = value.ToString();
                    break;
            }
            // Reached only after a value was stored, so every successful set is saved at once.
            UpdateParentAndSaveInDb();
        }

        #endregion
        #region ICanUpdateParentAndSaveInDb Members

        public void UpdateParentAndSaveInDb()
        {
            // Uses only the attribute row, not the company object.
            Attribut.Save();
        }

        #endregion
    }
}

/*
 * Exposes one custom field of an order as a dynamic, typed property, backed by the attribute
 * record handed in, which carries the field's id, name, field type, data type and one value slot
 * per kind of data. NamedPropertyInfo reports a CLR type chosen from the field type. GetValue
 * reads the slot chosen by the data type. SetValue parses the incoming value into the slot for the
 * field type. Every successful SetValue ends by saving the attribute record, and no value is
 * cached in this class.
 */
using System;
using System.Configuration;
using System.Globalization;
using CYLATRO.Data.Contracts.TransferObjects.Attribute;
using prireTec;
using prireTec.classes.Interfaces;
using prireTec.classes.solsaTec;
using prireTec.classes.virtualDBClasses;
using CYLATRO.Framework.Core.Tools.Attributes;
using CYLATRO.Framework.Core.Tools.Reflection;
using Attribut = prireTec.classes.Models.Attribute.ArtikelAttributeMapSpracheShop;
using DBAttribut = prireTec.classes.Models.Attribute.ArtikelAttributeMapSpracheShop;
using DBFirmaAttribut = prireTec.classes.Models.Attribute.FirmaAttributeMapSpracheShop;
using FeldTyp = CYLATRO.Data.Contracts.TransferObjects.Attribute.FeldTyp;
using VirtualFirma = prireTec.classes.virtualDBClasses.VirtualFirma;

namespace melveFen.Models.PropertyProxy.Auftrag.EigeneFelder
{
    /// <summary>
    /// Wraps a DispatchableAuftrag as the proxied object, but every value read or written goes
    /// through Attribut, not through that object.
    /// </summary>
    public class AuftragEigenesFeld : PropertyProxyBaseClass<DispatchableAuftrag>, IDynamicProperty, ICanUpdateParentAndSaveInDb
    {
        /// <summary>
        /// Chains to the main constructor with a new order and a new attribute, so Id and
        /// PropertyName come from that fresh attribute's kAttribut and cName.
        /// </summary>
        public AuftragEigenesFeld()
            : this(new DispatchableAuftrag(), new DBAttribut())
        {

        }


        public AuftragEigenesFeld(DispatchableAuftrag firma, Attribut attribut)
        {
            this._proxyObject = firma;
            this.Attribut = attribut;

            // Id and PropertyName are copied once here and have no setter, so assigning a
            // different Attribut later leaves them showing the first attribute's id and name.
            Id = attribut.kAttribut;
            PropertyName = attribut.cName;
        }

        /// <summary>
        /// The record whose kFeldTyp, nDatenTyp and value slots drive every member below; each
        /// member reads it at call time.
        /// </summary>
        public Attribut Attribut { get; set; }
    

        #region Implementation of IDynamicProperty

        public int Id { get; }

        public string PropertyName { get; }

        /// <summary>
        /// The CLR type is chosen by kFeldTyp, but GetValue picks by nDatenTyp. Both must agree, or
        /// the declared type and the returned value differ. DECIMAL and EURO are both declared as
        /// double, the type of fWertDecimal, and any unknown field type falls back to string.
        /// </summary>
        public NamedPropertyInfo NamedPropertyInfo
        {
            get
            {
                NamedPropertyInfo result;
                // Only the CLR type differs between the branches; the id text, the name and the
                // remaining arguments are the same in each.
                switch (this.Attribut.kFeldTyp)
                {
                    case FeldTyp.STRING:
                        result = new NamedPropertyInfo( typeof(string) , this.Id.ToString(),
                                                       this.PropertyName , "" ,
                                                       VisibleAttributeModes.DEFAULT , "" , "" );
                        break;
                    case FeldTyp.INTEGER:
                        result = new NamedPropertyInfo( typeof(Int32) , this.Id.ToString(),
                                                       this.PropertyName, "",
                                                       VisibleAttributeModes.DEFAULT, "", "");
                        break;
                    case FeldTyp.BOOLEAN:
                        result = new NamedPropertyInfo( typeof(bool) , this.Id.ToString(),
                                                       this.PropertyName, "",
                                                       VisibleAttributeModes.DEFAULT, "", "");
                        break;
                    case FeldTyp.DECIMAL:
                    case FeldTyp.EURO:
                        result = new NamedPropertyInfo( typeof( double ) , this.Id.ToString(),
                                                       this.PropertyName, "",
                                                       VisibleAttributeModes.DEFAULT, "", "");
                        break;
                    case FeldTyp.DATETIME:
                        result = new NamedPropertyInfo( typeof(DateTime) , this.Id.ToString(),
                                                       this.PropertyName, "",
                                                       VisibleAttributeModes.DEFAULT, "", "");
                        break;
                    // Field types that SetValue stores as text, such as DROPDOWN, EAN or TEXT,
                    // land here and are declared as string.
                    default:
                        result = new NamedPropertyInfo( typeof( string ) , this.Id.ToString(),
                                                       this.PropertyName, "",
                                                       VisibleAttributeModes.DEFAULT, "", "");
                        break;
                }
                return result;
            }
        }

        public object GetValue()
        {
            // A field whose nDatenTyp matches no case returns its cWertVarchar text, the same slot
            // as STRING_Wert.
            switch (this.Attribut.nDatenTyp)
            {
                case cylatroFeldtypBase.FeldDatenTyp.INT_Wert:
                    // Booleans are kept in the integer slot, so they are turned back into bool
                    // here. For example, nWertInt 1 or 2 gives true, and 0 or -1 gives false.
                    if (Attribut.kFeldTyp == FeldTyp.BOOLEAN)
                    {
                        return Attribut.nWertInt > 0;
                    }
                    return Attribut.nWertInt;
                case cylatroFeldtypBase.FeldDatenTyp.DOUBLE_Wert:
                    return Attribut.fWertDecimal;
                case cylatroFeldtypBase.FeldDatenTyp.STRING_Wert:
                    return Attribut.cWertVarchar;
                case cylatroFeldtypBase.FeldDatenTyp.DATE_Wert:
                    return Attribut.dWertDateTime;
                default:
                    return Attribut.cWertVarchar;
            }
        }

        /// <summary>
        /// A null value throws at its first ToString call, before anything is stored or saved.
        /// </summary>
        public void SetValue(object value)
        {
            // The slot is chosen by kFeldTyp, while GetValue reads by nDatenTyp. A value written
            // here is only read back if the two point to the same slot.
            switch (this.Attribut.kFeldTyp)
            {
                case FeldTyp.STRING:
                case FeldTyp.DROPDOWN:
                case FeldTyp.EAN:
                case FeldTyp.LIEFERANTEN:
                case FeldTyp.ARTIKELNUMMER:
                case FeldTyp.KATEGORIE:
                case FeldTyp.CMS_INHALT:
                case FeldTyp.TEXT:
                    // Any object is stored as its ToString text. For example, a DateTime passed in
                    // becomes its formatted string.
                    Attribut.cWertVarchar = value.ToString();
                    break;
                case FeldTyp.INTEGER:
                    int parsedIntVale = 0;
                    // The parse uses the current culture. Text such as "12.0" or "12,5" is not a
                    // valid integer, so it throws rather than being truncated.
                    if (Int32.TryParse(value.ToString(), out parsedIntVale))
                    {
                        Attribut.nWertInt = parsedIntVale;
                    }
                    else
                    {
                        // Throwing here skips the save at the end of the method, so both the
                        // stored value and the database stay unchanged.
                        throw new SettingsPropertyWrongTypeException( string.Format( CultureInfo.InvariantCulture , "{0} ist kein gültiger Integer Wert" , value ) );
                    }
                    break;
                case FeldTyp.BOOLEAN:
                    // A bool, or a value whose text parses as a bool or an integer (above 0 is
                    // true) or reads "Wahr" as the order's field list takes it, is accepted. Any
                    // other value is stored as 0 (false), as there.
                    if (value is Boolean)
                    {
                        var nValueBool = (bool)value;
                        if (nValueBool)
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
                        bool parsedBoolValue;
                        int parsedBoolIntValue;
                        if (Boolean.TryParse(value.ToString(), out parsedBoolValue))
                        {
                            Attribut.nWertInt = parsedBoolValue ? 1 : 0;
                        }
                        else if (Int32.TryParse(value.ToString(), out parsedBoolIntValue))
                        {
                            // An integer text counts as true only when above zero: "5" stores 1,
                            // while "0" or "-3" stores 0.
                            Attribut.nWertInt = parsedBoolIntValue > 0 ? 1 : 0;
                        }
                        else
                        {
                            // Text that is neither a bool nor an integer is not rejected. For
                            // example, "ja" stores 0, so only the integer and boolean parse
                            // failures differ from the other branches, which throw.
                            Attribut.nWertInt = value.ToString().Equals("Wahr", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
                        }
                    }
                    break;
                case FeldTyp.DECIMAL:
                case FeldTyp.EURO:
                    double parsedDoubleValue = 0;

                    // A double is parsed, the type the field is declared with. Values beyond
                    // double precision are rounded.
                    if (Double.TryParse(value.ToString(), out parsedDoubleValue))
                    {
                        // Parsing follows the current culture, so the decimal and thousands
                        // separators depend on the thread's settings.
                        Attribut.fWertDecimal = parsedDoubleValue;
                    }
                    else
                    {
                        throw new SettingsPropertyWrongTypeException(string.Format( "{0} ist kein gültiger Double Wert" , value));
                    }
                    break;
                case FeldTyp.DATETIME:
                    DateTime parsedDateValue = DateTime.MinValue;
                    // DateTime.TryParse also reads the text with the current culture. On failure
                    // the local MinValue is never stored, because the method throws.
                    if (DateTime.TryParse(value.ToString(), out parsedDateValue))
                    {
                        Attribut.dWertDateTime = parsedDateValue;
                    }
                    else
                    {
                        throw new SettingsPropertyWrongTypeException( string.Format( CultureInfo.InvariantCulture , "{0} ist kein gültiger DateTime Wert" , value ) );
                    }
                    break;

                default:
                    // Field types without a case of their own are stored as text, as the string
                    // group above is.
                    Attribut.cWertVarchar = value.ToString();
                    break;
            }
            // Reached only after a successful store, so each accepted SetValue writes to the
            // database at once and a failed parse writes nothing.
            this.UpdateParentAndSaveInDb();
        }

        #endregion

        /// <summary>
        /// Calls only Attribut.Save. The proxied order object is not touched by this method.
        /// </summary>
        public void UpdateParentAndSaveInDb()
        {
            this.Attribut.Save();
        }
    }
}

/*
 * Three nested helpers of the partial eBay helper class live here. The first holds the captions,
 * header ids and state of a grid that edits database fields, either for a mass update or as
 * options. The second builds SQL column expressions for list-view headers, reading from ebay_item,
 * from ebay_alienitem, or from a CASE over both when the list mixes the two. The third gathers
 * validation errors into a message box text and into separate error and warning lists. Its static
 * helpers check numeric text boxes and start and end dates and times.
 */
namespace melveFen.Classes
{
    using privaNix;
    using prireTec;
    using prireTec.classes.solsaTec;
    using lormeDor;
    using lanvaFen;
    using mellaRel;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Media;
    using talteNor;
    using talteNor.cylatroListViewEx;
    using talteNor.cylatroForm;


    public partial class EbayHelper
    {
        public partial class ListViewHelperMassenUpdate
        {
            /// <summary>
            /// Column captions of the three-column grid. Column 2 is headed either cOperation or
            /// cOption, as chosen by cOperationOption.
            /// </summary>
            public const string cDatenbankFeld = "Datenbankfeld";
            public const string cOperation = "Operation";
            public const string cOption = "Option";
            public const string cWert = "Wert";

            /// <summary>
            /// Display texts that pushBoolBinary maps the stored values "0" and "1" to.
            /// </summary>
            public const string cJa = "Ja";
            public const string cNein = "Nein";

            public const string cStandardVerkaufspreis = "Standard-Verkaufspreis";
            public const string cEbayVerkaufspreis = "eBay-Verkaufspreis";

            public const string cVersanddatenZahlungsmethodenNochKeineEingabeErfolgt = "Bitte doppelklicken für Eingabe (noch keine Eingabe erfolgt)!";
            public const string cBenutzerdefiniert = "benutzerdefiniert";
            public const string cGleichVerfuegbar = " = Verfügbar";


            /// <summary>
            /// Header ids of the three grid columns, numbered 1 to 3 in display order.
            /// </summary>
            public const int nHeaderIdDatenbankFeld = 1;
            public const int nHeaderIdOperationOption = 2;
            public const int nHeaderIdWert = 3;


            private cylatroListViewEx lv;
            private Mode oMode;
            private int? nPkSelectedEbayUserIn;
            private bool bOfferAngebotspreisMenge;
            private List<int> lPksEbayItem;
            private Encapsulator oEncapsulator;
            private DatenbankFeld eVorigesDatenbankFeld;
            private List<string> lFilterFelderIn;



            /// <summary>
            /// Rebuilt from the list view's objects on every read, so each access walks the whole
            /// list. Several rows with the same field collapse into one set entry.
            /// </summary>
            private HashSet<DatenbankFeld> sSelectedDatenbankFelder
            {
                get { return new HashSet<DatenbankFeld>(lv.DataObjectList.lObject.Select(oCylatroObject => getDatenbankFeldInfo(oCylatroObject).eDatenbankFeld)); }
            }

            /// <summary>
            /// A mass update labels the second column "Operation"; any other mode labels it
            /// "Option".
            /// </summary>
            private string cOperationOption
            {
                get { return (oMode.bMassenUpdate ? cOperation : cOption); }
            }
        } // endof class ListViewHelperMassenUpdate


        public partial class HeaderHelper
        {
            /// <summary>
            /// Filled at type initialisation through addKaeufer or addVerkaeufer, so "PLZ" becomes
            /// "PLZ (Käufer)". The "SA" names are the same buyer fields with that prefix.
            /// </summary>
            public static readonly string cHeaderNameNameKaeufer = addKaeufer("Name");
            public static readonly string cHeaderNameEbayNameVerkaeufer = addVerkaeufer("eBay-Name");
            public static readonly string cHeaderNameEbayNameKaeufer = addKaeufer("eBay-Name");
            public static readonly string cHeaderNameStrasseKaeufer = addKaeufer("Straße");
            public static readonly string cHeaderNameStrasse1Kaeufer = addKaeufer("Straße 1");
            public static readonly string cHeaderNameStrasse2Kaeufer = addKaeufer("Straße 2");
            public static readonly string cHeaderNameOrtKaeufer = addKaeufer("Ort");
            public static readonly string cHeaderNamePlzKaeufer = addKaeufer("PLZ");
            public static readonly string cHeaderNameLandKaeufer = addKaeufer("Land");
            public static readonly string cHeaderNameSaNameKaeufer = addKaeufer("SA Name");
            public static readonly string cHeaderNameSaStrasseKaeufer = addKaeufer("SA Straße");
            public static readonly string cHeaderNameSaStrasse1Kaeufer = addKaeufer("SA Straße 1");
            public static readonly string cHeaderNameSaStrasse2Kaeufer = addKaeufer("SA Straße 2");
            public static readonly string cHeaderNameSaOrtKaeufer = addKaeufer("SA Ort");
            public static readonly string cHeaderNameSaPlzKaeufer = addKaeufer("SA PLZ");
            public static readonly string cHeaderNameSaLandKaeufer = addKaeufer("SA Land");


            /// <summary>
            /// Defaults: the non-alien table is ebay_item, the CASE expression gets an AS alias,
            /// and the alien column has the same name as the non-alien one unless cFieldAlien is
            /// set.
            /// </summary>
            public class OptionalParameterCollection
            {
                public string cFieldAlien;
                public bool bUseAs = true;
                public string cTableNotAlien = "ebay_item";

                /// <summary>
                /// A null or empty cFieldAlien falls back to the given field. For example, with
                /// cFieldAlien unset, "title" stays "title".
                /// </summary>
                public string getFieldAlien(string cField)
                {
                    if (!String.IsNullOrEmpty(cFieldAlien))
                    {
                        return cFieldAlien;
                    }
                    return cField;
                }
            }

            /// <summary>
            /// Hands the finished header list lFinalHeaders to the list view in one call.
            /// </summary>
            public void setListViewHeader()
            {
                lv.setListViewHeader(lFinalHeaders);
            }


            /// <summary>
            /// The header's own SQL comes from getHeaderSql. When alien items are involved, two
            /// extra aliased selects are also registered for the header, one per table, each
            /// suffixed with nNewNumber. With the defaults, cField "price" and nNewNumber 3, they
            /// are "ebay_item.price AS ebay_item_price_3" and "ebay_alienitem.price AS
            /// ebay_alienitem_price_3". A null collection is replaced by a default one.
            /// </summary>
            private cylatroListViewExHeader getHeaderAndPrepareOverfillMemberAlien(int nHeaderId, int nHeaderSort, string cHeaderName, string cField, OptionalParameterCollection oOptionalParameterCollection = null)
            {
                if (oOptionalParameterCollection == null)
                {
                    oOptionalParameterCollection = new OptionalParameterCollection();
                }

                cylatroListViewExHeader oHeader = new cylatroListViewExHeader(nHeaderId, nHeaderSort, cHeaderName, getHeaderSql(cField, oOptionalParameterCollection));

                if (bIsEbayAlienItemAffected)
                {
                    dctHeadersToOverfillSqls.addToOrSetListValue(oHeader, String.Format("{0}.{1} AS {0}_{1}_{2}", oOptionalParameterCollection.cTableNotAlien, cField, nNewNumber));
                    dctHeadersToOverfillSqls.addToOrSetListValue(oHeader, String.Format("ebay_alienitem.{0} AS ebay_alienitem_{0}_{1}", oOptionalParameterCollection.getFieldAlien(cField), nNewNumber));
                }

                return oHeader;
            }

            /// <summary>
            /// Returns one of three expressions. A plain ebay_item list, or any list without alien
            /// items, reads table.field. A pure alien list reads ebay_alienitem.alienField. A mixed
            /// list gets a CASE that picks per row. A null collection is replaced by the defaults.
            /// </summary>
            public string getHeaderSql(string cField, OptionalParameterCollection oOptionalParameterCollection = null)
            {
                if (oOptionalParameterCollection == null)
                {
                    oOptionalParameterCollection = new OptionalParameterCollection();
                }

                string cFieldAlien = oOptionalParameterCollection.getFieldAlien(cField);

                // The ebay_item type check comes first, so such a list never gets the alien or
                // CASE form even when alien items are flagged.
                if (lv.cylatroObjectType == typeof(cylatroEbay_item) || !bIsEbayAlienItemAffected)
                {
                    return String.Format("{0}.{1}", oOptionalParameterCollection.cTableNotAlien, cField);
                }
                else if (lv.cylatroObjectType == typeof(cylatroEbay_alienitem))
                {
                    return String.Format("ebay_alienitem.{0}", cFieldAlien);
                }
                else
                {
                    // A row takes the non-alien column when its ebay_item key column is not null,
                    // and the alien column otherwise. The null test always names ebay_item, even
                    // if cTableNotAlien differs. With the defaults and cField "price", the result
                    // is "CASE WHEN ebay_item.<key> IS NOT NULL THEN ebay_item.price ELSE
                    // ebay_alienitem.price END AS price". Setting bUseAs to false drops the
                    // trailing alias.
                    return String.Format("CASE WHEN ebay_item.{1} IS NOT NULL THEN {0}.{2} ELSE ebay_alienitem.{3} END{4}"
                        , oOptionalParameterCollection.cTableNotAlien
                        , cAnyEbayItemField
                        , cField
                        , cFieldAlien
                        , oOptionalParameterCollection.bUseAs ? String.Format(" AS {0}", cField) : "");
                }
            }


            /// <summary>
            /// By default each key is pushed as the first argument and its value as the second.
            /// Passing false swaps them, so a dictionary can be used in either direction.
            /// </summary>
            private void pushValues(cylatroListViewExHeader oHeader, Dictionary<string, string> dct, bool bFirstKeySecondValue = true)
            {
                foreach (var kvp in dct)
                {
                    if (bFirstKeySecondValue)
                    {
                        oHeader.ValueMappings.pushValue(kvp.Key, kvp.Value);
                    }
                    else
                    {
                        oHeader.ValueMappings.pushValue(kvp.Value, kvp.Key);
                    }
                }
            }

            /// <summary>
            /// Maps the stored flags to display texts: "0" shows as "Nein" and "1" as "Ja".
            /// </summary>
            private void pushBoolBinary(cylatroListViewExHeader oHeader)
            {
                oHeader.ValueMappings.pushValue("0", ListViewHelperMassenUpdate.cNein);
                oHeader.ValueMappings.pushValue("1", ListViewHelperMassenUpdate.cJa);
            }


            /// <summary>
            /// Reorders lHeadersToSort in place to follow lHeadersSorted. A copy is taken first
            /// because the list is cleared before refilling. Headers missing from lHeadersSorted
            /// are dropped. Membership uses Contains, so a header listed twice in lHeadersSorted is
            /// added twice.
            /// </summary>
            private void sort(List<cylatroListViewExHeader> lHeadersToSort, List<cylatroListViewExHeader> lHeadersSorted)
            {
                List<cylatroListViewExHeader> lAvailableHeaders = new List<cylatroListViewExHeader>(lHeadersToSort);
                lHeadersToSort.Clear();
                foreach (var oHeader in lHeadersSorted)
                {
                    if (lAvailableHeaders.Contains(oHeader))
                    {
                        lHeadersToSort.Add(oHeader);
                    }
                }
            }

            private static string addKaeufer(string c)
            {
                return String.Format("{0} (Käufer)", c);
            }

            private static string addVerkaeufer(string c)
            {
                return String.Format("{0} (Verkäufer)", c);
            }
        } // endof class HeaderHelper


        /// <summary>
        /// Keeps two channels. The first is a message box text plus a failure flag, fed by
        /// appendMessage and appendErrorMessage. The second is a pair of error and warning lists,
        /// read by GetErrorAndWarningMessages.
        /// </summary>
        public class Validation
        {
            public const string cTimeInvalid = "Startzeit fehlt oder ist unzulässig";
            public const string cStartTimeNotInPast = "Startzeit darf nicht in der Vergangenheit liegen";
            public const string cShippingHome = "Inland-Versand ausgewählt, aber kein Inland-Versand angegeben.";
            public const string cShippingInternational = "Internationaler Versand ausgewählt, aber kein internationaler Versand angegeben.";
            public const string cVariationsFixedPriceItem = "Variationen nur bei Festpreisangeboten möglich!";
            /// <summary>
            /// Appended only by showMessageIfErrorsOccured, and only when bNoteEbayCategories is
            /// set and at least one error was recorded.
            /// </summary>
            private const string cNoteEbayCategories = "Bei den eBay-Kategorien wurde ggf. nur die maximal zulässige Anzahl von Werten gespeichert (Auswahl willkürlich).";

            public bool bNoteEbayCategories;

            /// <summary>
            /// Starts with its heading; each message adds a line of the form "* text\n".
            /// </summary>
            private StringBuilder oMessageBuilder = new StringBuilder("Folgende Fehler sind aufgetreten:\n\n");
            private bool _bNoValidationErrors = true;

            public bool bNoValidationErrors
            {
                get { return _bNoValidationErrors; }
                private set { _bNoValidationErrors = value; }
            }

            public class NumericTextBoxValidationResult
            {
                public ValidationResultType eValidationResultType;
                public double dValue;
                public string cMessageToAppend;

                public NumericTextBoxValidationResult(ValidationResultType eValidationResultType)
                {
                    this.eValidationResultType = eValidationResultType;
                }
            }

            public enum ValidationResultType
            {
                Ok = 0,
                Missing = 1,
                ViolatedConstraint = 2,
            }

            public enum ValidationType
            {
                None = 0,
                GreaterZero = 1,
                GreaterEqualZero = 2,
            }

            public enum NumericInequalityType
            {
                LessThan = 0,
                LessThanOrEqualTo = 1,
            }

            private readonly List<string> lErrorMessages = new List<string>();
            private readonly List<string> lWarningMessages = new List<string>();

            /// <summary>
            /// An error fails the run like appendMessage; a warning is only shown.
            /// </summary>
            public void appendErrorMessage(string cErrorMessage)
            {
                // Also goes to the message box text, so it sets bNoValidationErrors to false.
                lErrorMessages.Add(cErrorMessage);
                appendMessage(cErrorMessage);
            }

            /// <summary>
            /// Stored only in the warning list. It leaves the flag untouched, so warnings alone
            /// never make showMessageIfErrorsOccured show anything.
            /// </summary>
            public void appendWarningMessage(string cWarningMessage)
            {
                lWarningMessages.Add(cWarningMessage);
            }

            /// <summary>
            /// The counts, then the errors and the warnings, one "* " line each; empty when there are none.
            /// </summary>
            public string GetErrorAndWarningMessages()
            {
                if (lErrorMessages.Count == 0 && lWarningMessages.Count == 0)
                {
                    return String.Empty;
                }
                // The resource format receives the error count and then the warning count, and the
                // formatted heading is trimmed. Errors are listed before warnings.
                StringBuilder oBuilder = new StringBuilder(String.Format(melveFen.Forms.Ebay.Resources.EbayResources.Validation_GetErrorAndWarningMessages_, lErrorMessages.Count, lWarningMessages.Count).Trim());
                foreach (string cMessage in lErrorMessages.Concat(lWarningMessages))
                {
                    oBuilder.Append(Environment.NewLine + "* " + cMessage);
                }
                return oBuilder.ToString();
            }

            /// <summary>
            /// Nothing in this class sets the flag back to true, so one message marks the whole
            /// instance as failed.
            /// </summary>
            public void appendMessage(string cValidationMessage)
            {
                oMessageBuilder.Append("* " + cValidationMessage + "\n");
                bNoValidationErrors = false;
            }

            /// <summary>
            /// Returns true only when a box was shown. The category note goes under a "Hinweise"
            /// heading through appendMessage, so it gets the same "* " prefix as the errors.
            /// </summary>
            public bool showMessageIfErrorsOccured()
            {
                if (!bNoValidationErrors)
                {
                    if (bNoteEbayCategories)
                    {
                        oMessageBuilder.Append("\nHinweise:\n");
                        appendMessage(cNoteEbayCategories);
                    }
                    cylatroMessageBox.Show(oMessageBuilder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Yields one of three outcomes. An optional box that is empty is reported as Missing
            /// without parsing. Text that fails tb.validate is Missing. A parsed value that breaks
            /// the constraint is ViolatedConstraint, with dValue still set. In every non-Ok case,
            /// "0" is written to the bound object and the box is detached from the binding. For
            /// example, "0" with GreaterZero gives ViolatedConstraint and dValue 0.
            /// </summary>
            public static NumericTextBoxValidationResult validateNumericTextBoxBase(cylatroTextBox tb, ValidationType eValidationType, cylatroDataBinding oDataBinding)
            {
                if (!tb.Required && String.IsNullOrEmpty(tb.Text))
                {
                    processTextBoxValidationFailed(oDataBinding, tb);
                    return new NumericTextBoxValidationResult(ValidationResultType.Missing);
                }

                // A required box, even an empty one, reaches the box's own validation here.
                tb.validate();
                NumericTextBoxValidationResult oResult = new NumericTextBoxValidationResult(ValidationResultType.Ok);

                if (tb.ValidationSuccessful)
                {
                    oResult.dValue = tb.dParsedValue;
                    switch (eValidationType)
                    {
                        case ValidationType.None:
                            return oResult;
                        case ValidationType.GreaterZero:
                            if (tb.dParsedValue > 0d)
                            {
                                return oResult;
                            }
                            oResult.eValidationResultType = ValidationResultType.ViolatedConstraint;
                            break;
                        case ValidationType.GreaterEqualZero:
                            if (tb.dParsedValue >= 0d)
                            {
                                return oResult;
                            }
                            oResult.eValidationResultType = ValidationResultType.ViolatedConstraint;
                            break;
                    }
                }
                else
                {
                    oResult.eValidationResultType = ValidationResultType.Missing;
                }

                processTextBoxValidationFailed(oDataBinding, tb);
                return oResult;
            }

            /// <summary>
            /// The message is always stored in cMessageToAppend. It goes to the message box text
            /// only when bAppendValidationMessage is true, so a caller can decide later whether to
            /// add it. For example, label "Preis" with GreaterZero and input "-1" gives "Preis muss
            /// größer 0 sein."
            /// </summary>
            public NumericTextBoxValidationResult validateNumericTextBoxMessage(cylatroTextBox tb, ValidationType eValidationType, string cLabelTextBox, cylatroDataBinding oDataBinding, bool bAppendValidationMessage = true)
            {
                NumericTextBoxValidationResult oResult = validateNumericTextBoxBase(tb, eValidationType, oDataBinding);

                if (oResult.eValidationResultType == ValidationResultType.Missing)
                {
                    string cMessage = String.Format("{0} fehlt oder ist unzulässig.", cLabelTextBox);
                    oResult.cMessageToAppend = cMessage;
                    if (bAppendValidationMessage)
                    {
                        appendMessage(cMessage);
                    }
                }

                // ViolatedConstraint only comes from GreaterZero or GreaterEqualZero, so the
                // default branch's null leaves just the label and a trailing space.
                if (oResult.eValidationResultType == ValidationResultType.ViolatedConstraint)
                {
                    string cConstraint;
                    switch (eValidationType)
                    {
                        case ValidationType.GreaterZero:
                            cConstraint = "muss größer 0 sein.";
                            break;
                        case ValidationType.GreaterEqualZero:
                            cConstraint = "muss größer oder gleich 0 sein.";
                            break;
                        default:
                            cConstraint = null;
                            break;
                    }

                    string cMessage = String.Format("{0} {1}", cLabelTextBox, cConstraint);
                    oResult.cMessageToAppend = cMessage;
                    if (bAppendValidationMessage)
                    {
                        appendMessage(cMessage);
                    }
                }

                return oResult;
            }

            /// <summary>
            /// Returns true without any message when either result is null or not Ok. Only two
            /// valid values are compared, because the invalid ones were already reported. If the
            /// first value is not below the second, an error is appended and false returned.
            /// LessThanOrEqualTo lets equal values pass: 5 against 5 fails with LessThan but passes
            /// with LessThanOrEqualTo.
            /// </summary>
            public bool validateNumericTextBoxCompare(NumericTextBoxValidationResult oNumericTextBoxValidationResult1, string cLabelTextBox1, NumericTextBoxValidationResult oNumericTextBoxValidationResult2, string cLabelTextBox2, NumericInequalityType eNumericInequalityType = NumericInequalityType.LessThan)
            {
                if (oNumericTextBoxValidationResult1 == null
                    || oNumericTextBoxValidationResult2 == null
                    || oNumericTextBoxValidationResult1.eValidationResultType != ValidationResultType.Ok
                    || oNumericTextBoxValidationResult2.eValidationResultType != ValidationResultType.Ok)
                {
                    return true;
                }

                if (!(oNumericTextBoxValidationResult1.dValue < oNumericTextBoxValidationResult2.dValue))
                {
                    if (eNumericInequalityType == NumericInequalityType.LessThanOrEqualTo && oNumericTextBoxValidationResult1.dValue == oNumericTextBoxValidationResult2.dValue)
                    {
                        return true;
                    }
                    appendMessage(cLabelTextBox1 + " muss kleiner sein als " + cLabelTextBox2 + ".");
                    return false;
                }

                return true;
            }

            /// <summary>
            /// The "H:mm" format takes a one- or two-digit hour and exactly two minute digits, so
            /// "9:05" parses and "9:5" does not. Leading, trailing and inner whitespace is allowed.
            /// The null provider means the current culture is used.
            /// </summary>
            public static bool tryParseTime(string cTime, out DateTime dtResult)
            {
                return DateTime.TryParseExact(cTime, "H:mm", null, DateTimeStyles.AllowWhiteSpaces, out dtResult);
            }

            /// <summary>
            /// Compares against today's midnight, so any time today passes and yesterday fails. Any
            /// time part of dtDate is kept in the comparison.
            /// </summary>
            public static bool validateStartDate(DateTime dtDate, out string cMessage)
            {
                if (dtDate < toPureDate(DateTime.Now))
                {
                    cMessage = cStartTimeNotInPast;
                    return false;
                }
                cMessage = null;
                return true;
            }

            /// <summary>
            /// Joins the date with the hour and minute of dtTime, with zero seconds, and compares
            /// the result with the current instant. For example, today at 10:00 fails when it is
            /// already 10:00:30.
            /// </summary>
            public static bool validateStartDate(DateTime dtDate, DateTime dtTime, out string cMessage)
            {
                if (new DateTime(dtDate.Year, dtDate.Month, dtDate.Day, dtTime.Hour, dtTime.Minute, 0) < DateTime.Now)
                {
                    cMessage = cStartTimeNotInPast;
                    return false;
                }
                cMessage = null;
                return true;
            }

            /// <summary>
            /// Equal start and end times are accepted; only an end strictly before the start fails.
            /// </summary>
            public static bool validateStartEndDate(DateTime dtStart, DateTime dtEnd, out string cMessage)
            {
                if (!(dtStart <= dtEnd))
                {
                    cMessage = "Endzeit darf nicht vor der Startzeit liegen";
                    return false;
                }
                cMessage = null;
                return true;
            }

            /// <summary>
            /// Checks only the time format. The parsed value is discarded and the date is not
            /// considered.
            /// </summary>
            public static bool validateStartTime(string cTime, out string cMessage)
            {
                DateTime dtTime;
                if (!tryParseTime(cTime, out dtTime))
                {
                    cMessage = cTimeInvalid;
                    return false;
                }
                cMessage = null;
                return true;
            }

            /// <summary>
            /// A malformed time is reported before the date is looked at. Otherwise the combined
            /// date and time must not be in the past.
            /// </summary>
            public static bool validateStartDateTime(string cTime, DateTime dtDate, out string cMessage)
            {
                DateTime dtTime;
                if (!tryParseTime(cTime, out dtTime))
                {
                    cMessage = cTimeInvalid;
                    return false;
                }
                return validateStartDate(dtDate, dtTime, out cMessage);
            }

            /// <summary>
            /// Writes "0" into the bound object for this box and then removes the box from the
            /// binding, in that order.
            /// </summary>
            private static void processTextBoxValidationFailed(cylatroDataBinding oDataBinding, TextBox tb)
            {
                oDataBinding.setInObject(tb, "0", false);
                oDataBinding.unbindControl(tb);
            }

            /// <summary>
            /// Drops the time of day, keeping midnight of the same date.
            /// </summary>
            private static DateTime toPureDate(DateTime dt)
            {
                return new DateTime(dt.Year, dt.Month, dt.Day);
            }
        } // endof class Validation
    }
}
